using System.Windows.Forms;
using static _11MenuToggle.FormPrincipal;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        /// <summary>
        /// Without the exit flag, closing only hides the form and cancels the close, keeping the
        /// tray icon alive.
        /// </summary>
        private void CerrarAplicacion(object sender, FormClosingEventArgs e)
        {
            if (Config.CerrarAplicacion)
            {
                Application.Exit();
            }
            else
            {
                Hide();
                e.Cancel = true;
                MostrarAvisoMinimizar();
            }

            Config.GuardarConfiguracion();
        }
    }
}
