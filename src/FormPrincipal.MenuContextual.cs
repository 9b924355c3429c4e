/*
 * Switches between the Windows 11 context menu and the classic one after a yes/no confirmation,
 * then swaps which of the two buttons is enabled. Each handler returns early when the menu is
 * already in its target mode.
 */
using Microsoft.Win32;
using System;
using System.Windows.Forms;
using _11MenuToggle.Properties;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        private void Menu11(object sender, EventArgs e)
        {
            if (!EsMenuClasico())
            {
                return;
            }

            // Resource texts hold a literal backslash-n, replaced here with real line breaks.
            if (MessageBox.Show(Textos.Programa_VolverMenu11.Replace(@"\n", "\n"), Textos.Programa_Titulo, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            Config.Menu11();
            btnMenuNuevo.Enabled = false;
            btnMenuClasico.Enabled = true;
        }

        private void MenuClasico(object sender, EventArgs e)
        {
            if (EsMenuClasico())
            {
                return;
            }

            if (MessageBox.Show(Textos.Programa_ReinicioExplorer.Replace(@"\n", "\n"), Textos.Programa_Titulo, 
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            // Only the switch to the classic menu restarts Explorer.
            Config.MenuClasico();
            Config.ReiniciarExplorer();
            btnMenuNuevo.Enabled = true;
            btnMenuClasico.Enabled = false;
        }

        public bool EsMenuClasico()
            => Config.EsMenuClasico();
    }
}
