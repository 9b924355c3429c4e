using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        /// <summary>
        /// Without the exit flag, closing only hides the form and cancels the close, keeping the
        /// tray icon alive. Logging off or shutting down sets the flag, so the session can end.
        /// </summary>
        private void CerrarAplicacion(object sender, FormClosingEventArgs e)
        {
            if (e?.CloseReason == CloseReason.WindowsShutDown) Config.CerrarAplicacion = true;
            if (Config.CerrarAplicacion)
            {
                // Mono's NotifyIcon does not join the form's components, so nothing else removes it:
                // left to its finalizer at exit, it waits on the X server for good.
                iconoBandeja.Dispose();
                // Application.Exit raises FormClosing again. Mono's Exit, unlike .NET's, does not
                // ignore that nested call and recurses until the stack overflows.
                if (e?.CloseReason != CloseReason.ApplicationExitCall) Application.Exit();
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
