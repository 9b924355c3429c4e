/*
 * Builds the tray icon's two-item context menu. The first, default item shows the form through
 * MostrarAplicacion. The second sets the exit flag and closes the application through
 * CerrarAplicacionTray. The new menu replaces any menu the icon already had.
 */
using System;
using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        private void CreaMenuTray()
        {
            var iconoBandejaContextMenuSistema = new ContextMenu();
            var iconoBandejaMenuItem0Sistema = new MenuItem();
            var iconoBandejaMenuItem1Sistema = new MenuItem();
            iconoBandejaMenuItem0Sistema.Index = 0;
            iconoBandejaMenuItem0Sistema.Text = Textos.Programa_Titulo;
            iconoBandejaMenuItem0Sistema.DefaultItem = true;
            iconoBandejaMenuItem0Sistema.Click += new EventHandler(MostrarAplicacion);
            iconoBandejaMenuItem1Sistema.Index = 1;
            iconoBandejaMenuItem1Sistema.Text = Textos.Programa_Salir;
            iconoBandejaMenuItem1Sistema.Click += new EventHandler(CerrarAplicacionTray);
            iconoBandejaContextMenuSistema.MenuItems.AddRange(new MenuItem[] { iconoBandejaMenuItem0Sistema, iconoBandejaMenuItem1Sistema });
            iconoBandeja.ContextMenu = iconoBandejaContextMenuSistema;
        }
    }
}
