/*
 * Clips the form to a rounded rectangle sized to its current Width and Height, and rebuilds that
 * shape when the option changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace _11MenuToggle
{
    partial class FormPrincipal
    {
        public void BordesRedondeados()
        {
            // The radius is the size of each corner arc's bounding box, and with 1 the corners are
            // square. For example, at width 320 the right-hand arcs start at x 302.
            var radius = Config.BordesRedondeados ? 18 : 1;
            var bounds = new Rectangle(0, 0, Width, Height);
            var gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddArc(bounds.X, bounds.Y, radius, radius, 180, 90);
            gp.AddArc(bounds.X + bounds.Width - radius, bounds.Y, radius, radius, 270, 90);
            gp.AddArc(bounds.X + bounds.Width - radius, bounds.Y + bounds.Height - radius, radius, radius, 0, 90);
            gp.AddArc(bounds.X, bounds.Y + bounds.Height - radius, radius, radius, 90, 90);
            gp.CloseAllFigures();
            Region = new Region(gp);
            gp.Dispose();
        }

        private void CheckBordesRedondeados(object sender, EventArgs e)
        {
            Config.BordesRedondeados = cbBordesRedondeados.Checked;
            Config.GuardarConfiguracion();
            BordesRedondeados();
        }

    }
}
