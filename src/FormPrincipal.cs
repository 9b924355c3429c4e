/*
 * Shows the update message text at once, awaits the update check and reveals the link only when an
 * update exists.
 */
using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        internal static async void BuscarActualizaciones(LinkLabel linkLabel)
        {
            linkLabel.Text = Textos.Programa_ActualizarAplicacionMensaje;
            var hayActualizacion = await Config.BuscarActualizaciones();
            linkLabel.Visible = hayActualizacion;
        }
    }
}
