/*
 * Moves the borderless form on a left-button press, and shows the tray balloon when the form is
 * hidden instead of closed.
 */
using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {

        private void ArrastrarVentana(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            Cursor = Cursors.SizeAll;
            OsShell.ReleaseCapture();
            OsShell.SendMessage(Handle, 0xA1, 0x2, 0);
            Cursor = Cursors.Default;
        }

        private void MostrarAvisoMinimizar()
        {
            // The count is saved before the check, so every hide counts. The balloon shows on
            // counts 1, 2 and each multiple of 10. At 1000 the count drops back to 3.
            Config.CantidadNotificacionesMostradas++;
            Config.GuardarConfiguracion();
            if (Config.CantidadNotificacionesMostradas > 2 && Config.CantidadNotificacionesMostradas % 10 != 0)
            {
                return;
            }

            iconoBandeja.BalloonTipText = $"{Textos.Programa_Titulo} {Textos.Programa_AbiertoEnTray}";
            iconoBandeja.ShowBalloonTip(2000);
            if (Config.CantidadNotificacionesMostradas >= 1000)
            {
                Config.CantidadNotificacionesMostradas = 3;
            }
        }
    }
}
