/*
 * Shows the startup balloon for the configured time, and clicking it opens the form through
 * MostrarAplicacion.
 */
using System;
using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        private void MostrarNotificacionInicio()
        {
            iconoBandeja.BalloonTipClicked += LanzarDesdeBandeja;
            iconoBandeja.ShowBalloonTip(Config.TiempoMensajeInicial(), null, Textos.Programa_MensajeInicio, ToolTipIcon.None);
        }

        private void LanzarDesdeBandeja(object sender, EventArgs e)
            => MostrarAplicacion(sender, null);
    }
}
