/*
 * Flips the hidden-files and extensions settings and empties the recycle bin. Each image button on
 * the form flips one setting. A left click on the tray icon applies every action enabled in the
 * tray options. Each path then refreshes the controls and plays a sound.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using static _11MenuToggle.OsShell;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        private static void ToggleHidden()
        {
            // The value written is the inverse of the current state. ToggleExt uses the opposite
            // encoding: it writes 1 when extensions are shown, where this writes 0.
            var show = Config.SeMuestranOcultos();
            Config.EscribirOcultos(show ? 0 : 1);
            OsShell.ToggleOcultos(!show);
            Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, (!show).ToString());
        }

        private static void ToggleExt()
        {
            var show = Config.SeMuestranExtensiones();
            Config.EscribirExtension(show ? 1 : 0);
            OsShell.ToggleExtensiones(!show);
            Log.EscribirError(MethodBase.GetCurrentMethod()?.Name, (!show).ToString());
        }

        private void ToggleOcultos(object sender, EventArgs e)
        {
            ToggleHidden();
            ActualizarEstadosComponentes();
            Config.ReproducirSonido();
        }

        private void ToggleExtensiones(object sender, EventArgs e)
        {
            ToggleExt();
            ActualizarEstadosComponentes();
            Config.ReproducirSonido();
        }

        private void Toggle(object sender, MouseEventArgs e)
        {
            // Right clicks are ignored here so the tray icon's context menu can open.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            Log.EscribirError(MethodBase.GetCurrentMethod()?.Name);

            if (Config.ConfiguracionOcultos)
            {
                ToggleHidden();
            }

            if (Config.ConfiguracionExtensiones)
            {
                ToggleExt();
            }

            if (Config.ConfiguracionVaciarPapelera)
            {
                CleanBin();
            }

            ActualizarEstadosComponentes();
            Config.ReproducirSonido();
        }

        private static void CleanBin()
        {
            VaciarPapelera();
            Log.EscribirError(MethodBase.GetCurrentMethod()?.Name);
        }
    }
}
