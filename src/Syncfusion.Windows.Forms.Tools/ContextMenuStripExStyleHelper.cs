/*
 * Builds a closed rounded-rectangle GraphicsPath for a bounds rectangle, tracing it clockwise from
 * the top-left corner as four quarter arcs joined by four straight edges; the caller owns the
 * returned path and must dispose it.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using System.Drawing.Drawing2D;
    using Syncfusion.Drawing;

    internal static class ContextMenuStripExStyleHelper
    {
        internal static GraphicsPath CalculateCornerRadiusPath(RectangleF Bounds, int CornerRadius)
        {
            // CornerRadius is the arc's diameter, so each edge is shortened by half of it at both
            // ends; with Bounds 0,0,100,50 and CornerRadius 10 the top edge runs from x=5 to x=95.
            float divisor = CornerRadius / 2.0F;
            GraphicsPath roundedRect = new GraphicsPath();
            // Sweeps start at 180, 270, 0 and 90 degrees in turn, giving the top-left, top-right,
            // bottom-right and bottom-left corners.
            roundedRect.AddArc(Bounds.X, Bounds.Y, CornerRadius, CornerRadius, 180, 90);
            roundedRect.AddLine(Bounds.X + divisor, Bounds.Y, Bounds.X + Bounds.Width - divisor, Bounds.Y);
            roundedRect.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y, CornerRadius, CornerRadius, 270, 90);
            roundedRect.AddLine(Bounds.X + Bounds.Width, Bounds.Y + divisor, Bounds.X + Bounds.Width, Bounds.Y + Bounds.Height - divisor);
            roundedRect.AddArc(Bounds.X + Bounds.Width - CornerRadius, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 0, 90);
            roundedRect.AddLine(Bounds.X + Bounds.Width - divisor, Bounds.Y + Bounds.Height, Bounds.X + divisor, Bounds.Y + Bounds.Height);
            roundedRect.AddArc(Bounds.X, Bounds.Y + Bounds.Height - CornerRadius, CornerRadius, CornerRadius, 90, 90);
            roundedRect.AddLine(Bounds.X, Bounds.Y + Bounds.Height - divisor, Bounds.X, Bounds.Y + divisor);
            // Closes the final left edge back onto the first arc's start point.
            roundedRect.CloseFigure();
            return roundedRect;
        }
    }
}
