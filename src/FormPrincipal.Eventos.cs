/*
 * Handles the form's own buttons: expanding and collapsing the width, emptying the bin, the
 * run-at-startup option, hiding at launch and opening the program's web links. Closing goes
 * through Close, so FormClosing decides whether to hide or exit.
 */
using System;
using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        private void ToggleForm(object sender, EventArgs e)
        {
            // Collapses to AnchoForm when wider, otherwise widens to 650. For example, at 650 the
            // close button moves to x 620. The corners are rebuilt because the region was sized to
            // the old width.
            Width = Width > Config.AnchoForm ? Config.AnchoForm : 650;
            pbExpandirContraer.BackgroundImage = Width > Config.AnchoForm ? Properties.Resources.Contraer : Properties.Resources.Expandir;
            toolTipPrincipal.SetToolTip(pbExpandirContraer, Width > Config.AnchoForm ? Textos.Tooltip_Contraer : Textos.Tooltip_Expandir);
            pbCerrar.Location = new System.Drawing.Point(Width - 30, 7);
            BordesRedondeados();
        }

        private void ToggleVaciarPapelera(object sender, EventArgs e)
        {
            pbPapelera.BackgroundImage = Properties.Resources.Si;
            CleanBin();
            Config.ReproducirSonido();
            // After 220 ms, ActualizarEstadosComponentes runs on the UI thread through the
            // captured synchronization context and resets the bin image to No.
            System.Threading.Tasks.Task.Delay(220).ContinueWith(t =>
            {
                ActualizarEstadosComponentes();
            }, System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void EjecutarAlInicio(object sender, EventArgs e)
        {
            Log.EscribirError(Textos.Log_EjecutarAlInicio.ToUpper(), cbEjecutarAlInicio.Checked.ToString());
            Config.EjecutarAlInicio = cbEjecutarAlInicio.Checked;
            Config.IniciarConWindows(Config.EjecutarAlInicio);
        }

        private void MinimizarAlInicio()
        {
            if (!Config.EjecutarMinimizado)
            {
                return;
            }

            Hide();
        }

        private void IrAPayPal(object sender, EventArgs e)
            => Config.NavegarHacia(Config.PayPal);

        private void IrAInstagram(object sender, EventArgs e)
            => Config.NavegarHacia(Config.Instagram);

        private void ClicEnLogo(object sender, EventArgs e)
            => Config.PaginaWeb();

        /// <summary>
        /// Close raises FormClosing, which hides the form unless the exit flag is set.
        /// </summary>
        private void Cerrar(object sender, EventArgs e)
            => Close();

        private void HomePage(object sender, EventArgs e)
            => Config.PaginaWeb();

        private void FenmevelWeb(object sender, EventArgs e)
            => Config.NavegarHacia(Config.FenmevelHomePage);
    }
}
