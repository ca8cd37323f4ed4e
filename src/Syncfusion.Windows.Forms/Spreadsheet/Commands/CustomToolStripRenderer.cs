/*
 * Paints checked toolbar buttons with a solid light blue fill over their whole bounds, and passes
 * unchecked buttons to the default professional renderer.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Spreadsheet.Commands
{
    internal class CustomToolStripRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            var button = e.Item as ToolStripButton;
            Rectangle rect = new Rectangle(Point.Empty, button.Size);
            // The checked state alone picks the fill, so a checked button keeps the same flat blue
            // whether or not it is hovered or pressed.
            if (button.Checked)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(177, 214, 240)), rect);
            }
            else
            {
                base.OnRenderButtonBackground(e);
            }
        }
    }
}
