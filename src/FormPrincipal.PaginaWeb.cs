/*
 * Opens the program's web page when the update link is clicked.
 */
using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        private static void AbrirPaginaWeb(object sender, LinkLabelLinkClickedEventArgs e)
            => Config.PaginaWeb();
    }
}
