/*
 * Saves each tray option as soon as its check box changes, and handles the tray menu's show and
 * exit items.
 */
using System;
using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        private void CheckOcultos(object sender, EventArgs e)
        {
            Config.ConfiguracionOcultos = cbOcultos.Checked;
            Config.GuardarConfiguracion();
        }

        private void CheckExtensiones(object sender, EventArgs e)
        {
            Config.ConfiguracionExtensiones = cbExtensiones.Checked;
            Config.GuardarConfiguracion();
        }

        private void CheckVaciarPapelera(object sender, EventArgs e)
        {
            Config.ConfiguracionVaciarPapelera = cbPapelera.Checked;
            Config.GuardarConfiguracion();
        }

        private void CerrarAplicacionTray(object sender, EventArgs e)
        {
            // Setting the exit flag first makes CerrarAplicacion dispose the tray icon and call
            // Application.Exit instead of hiding. The null arguments make its CloseReason checks
            // yield null.
            Config.CerrarAplicacion = true;
            Log.EscribirError(Textos.Programa_Titulo.ToUpper(), Textos.Log_Fin.ToUpper());
            CerrarAplicacion(null, null);
        }

        private void MostrarAplicacion(object sender, EventArgs e)
        {
            OsShell.RestaurarVentana(this);
            Visible = true;
        }
    }
}
