/*
 * Paints a colour picker's background, group headers and colour swatches with GDI+ fills and pens,
 * and takes every colour from virtual properties that subclasses override. Create picks the
 * subclass once, from the control's Style. The control then calls DrawBackground, then
 * DrawGroupHeader for each group, then DrawItem for each swatch, passing its own Graphics and the
 * hover and selection state of each swatch.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Draws a <see cref="ColorPickerUIAdv"/>: its background, group headers and swatches (a
    /// border around each, another around the one under the mouse and the selected one). The
    /// colours are the Office 2016 Colorful ones; the White, DarkGray and Black renderers override them.
    /// </summary>
    internal class ColorPickerUIAdvRendererBase
    {
        /// <summary>
        /// Read only by HighlightedBorderColor, which follows the control's MetroColor.
        /// </summary>
        private readonly ColorPickerUIAdv control;

        internal ColorPickerUIAdvRendererBase(ColorPickerUIAdv control)
        {
            this.control = control;
        }

        internal virtual Color BackColor
        {
            get { return Color.White; }
        }

        internal virtual Color ForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        internal virtual Color GroupHeaderBackColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }

        internal virtual Color ItemBorderColor
        {
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }

        internal virtual Color HighlightedBorderColor
        {
            // Uses the control's MetroColor, unless it is unset (Empty) or exactly Color.White; in
            // either of those cases the fixed hover colour is used instead.
            get { return control.MetroColor.IsEmpty || control.MetroColor == Color.White ? ColorTranslator.FromHtml("#f29536") : control.MetroColor; }
        }

        internal virtual Color SelectedBorderColor
        {
            get { return ColorTranslator.FromHtml("#e25a1c"); }
        }

        internal virtual Color SelectedHighlightedBorderColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        /// <summary>
        /// The renderer of a look.
        /// </summary>
        internal static ColorPickerUIAdvRendererBase Create(ColorPickerUIAdv control)
        {
            // Every style not listed here, Office2016Colorful included, gets this base renderer
            // with its own colours.
            switch (control.Style)
            {
                case ColorPickerUIAdv.visualstyle.Office2016White:
                    return new Office2016WhiteColorPickerUIAdvRenderer(control);
                case ColorPickerUIAdv.visualstyle.Office2016DarkGray:
                    return new Office2016DarkGrayColorPickerUIAdvRenderer(control);
                case ColorPickerUIAdv.visualstyle.Office2016Black:
                    return new Office2016BlackColorPickerUIAdvRenderer(control);
                default:
                    return new ColorPickerUIAdvRendererBase(control);
            }
        }

        internal void DrawBackground(Graphics g, Rectangle bounds)
        {
            using (Brush brush = new SolidBrush(BackColor))
            {
                g.FillRectangle(brush, bounds);
            }
        }

        internal void DrawGroupHeader(Graphics g, ColorUIAdvGroup group, Font font)
        {
            // The header strip spans the group's full width but only ColorPickerUIAdv.HeaderHeight
            // pixels down from its top, whatever the group's own height.
            Rectangle header = new Rectangle(group.Bounds.X, group.Bounds.Y, group.Bounds.Width, ColorPickerUIAdv.HeaderHeight);
            using (Brush brush = new SolidBrush(GroupHeaderBackColor))
            {
                g.FillRectangle(brush, header);
            }
            // Shrinking by 4 on each side insets the name 4 pixels from both ends of the strip;
            // the fill above has already covered the full width.
            header.Inflate(-4, 0);
            using (Font bold = new Font(font, FontStyle.Bold))
            {
                TextRenderer.DrawText(g, group.Name, bold, header, ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
        }

        internal void DrawItem(Graphics g, ColorItem item, bool highlighted, bool selected)
        {
            Rectangle swatch = item.Bounds;
            using (Brush brush = new SolidBrush(item.Color))
            {
                g.FillRectangle(brush, swatch);
            }
            // The order of precedence is selected and highlighted together, then selected, then
            // highlighted, then the plain border.
            Color border = selected && highlighted ? SelectedHighlightedBorderColor : selected ? SelectedBorderColor : highlighted ? HighlightedBorderColor : ItemBorderColor;
            using (Pen pen = new Pen(border))
            {
                // DrawRectangle covers width + 1 pixels, so subtracting 1 keeps this border on the
                // swatch's own edge pixels: a 16-pixel swatch at X gets a line from X to X + 15.
                g.DrawRectangle(pen, swatch.X, swatch.Y, swatch.Width - 1, swatch.Height - 1);
                if (selected || highlighted)
                {
                    // A second ring one pixel outside the swatch makes the hover and selection
                    // borders two pixels thick; for the 16-pixel swatch it runs from X - 1 to X +
                    // 16.
                    g.DrawRectangle(pen, swatch.X - 1, swatch.Y - 1, swatch.Width + 1, swatch.Height + 1);
                }
            }
        }
    }
}
