/*
 * Copies the current shell and configuration state into the controls. The toggle images and yes/no
 * labels follow the live settings, and the check boxes follow the saved options. Of the Windows 11
 * menu buttons, only the one for the switch that is possible is enabled. Called at startup and
 * after each toggle.
 */
using System.Windows.Forms;
using _11MenuToggle.Properties;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        private void ActualizarEstadosComponentes()
        {
            pbExtension.BackgroundImage = Config.SeMuestranExtensiones() ? Resources.Si : Resources.No;
            pbOcultos.BackgroundImage = Config.SeMuestranOcultos() ? Resources.Si : Resources.No;
            // The bin image always returns to No. It only shows Si briefly while
            // ToggleVaciarPapelera runs.
            pbPapelera.BackgroundImage = Resources.No;

            lblEstadoExtensiones.Text = Config.SeMuestranExtensiones() ? Textos.Programa_Si : Textos.Programa_No;
            lblEstadoOcultos.Text = Config.SeMuestranOcultos() ? Textos.Programa_Si : Textos.Programa_No;

            // Handlers are detached while Checked is set, so loading values does not save the
            // configuration again, register startup or redraw the corners. They are reattached
            // right after.
            cbOcultos.CheckedChanged -= CheckOcultos;
            cbExtensiones.CheckedChanged -= CheckExtensiones;
            cbPapelera.CheckedChanged -= CheckVaciarPapelera;
            cbEjecutarAlInicio.CheckedChanged -= EjecutarAlInicio;
            cbBordesRedondeados.CheckedChanged -= CheckBordesRedondeados;

            cbOcultos.Checked = Config.ConfiguracionOcultos;
            cbExtensiones.Checked = Config.ConfiguracionExtensiones;
            cbPapelera.Checked = Config.ConfiguracionVaciarPapelera;
            cbEjecutarAlInicio.Checked = Config.EjecutarAlInicio;
            cbBordesRedondeados.Checked = Config.BordesRedondeados;

            cbOcultos.CheckedChanged += CheckOcultos;
            cbExtensiones.CheckedChanged += CheckExtensiones;
            cbPapelera.CheckedChanged += CheckVaciarPapelera;
            cbEjecutarAlInicio.CheckedChanged += EjecutarAlInicio;
            cbBordesRedondeados.CheckedChanged += CheckBordesRedondeados;

            // Outside Windows 11 both menu buttons stay disabled.
            if (Config.Windows11)
            {
                if (EsMenuClasico())
                {
                    btnMenuNuevo.Enabled = true;
                    btnMenuClasico.Enabled = false;
                }
                else
                {
                    btnMenuNuevo.Enabled = false;
                    btnMenuClasico.Enabled = true;
                }
            }
            else
            {
                btnMenuNuevo.Enabled = false;
                btnMenuClasico.Enabled = false;
            }
        }
    }
}
