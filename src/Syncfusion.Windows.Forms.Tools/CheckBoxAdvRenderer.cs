/*
 * Paints the square tick box of a CheckBoxAdv in Office 2016 themes. DrawOffice2016Style picks one
 * of four states (disabled, pressed, hovered, or otherwise normal), fills the box background,
 * draws a check or indeterminate mark, and strokes the border last so it sits on top. Every color
 * comes from a virtual property, so the theme subclasses change only colors and reuse this
 * painting code. GetColorTable maps a theme name to the matching renderer instance.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    internal class CheckBoxAdvRenderer
    {
        /// <summary>
        /// Tick polyline, rebuilt from the box rectangle at the start of every DrawTick call; its
        /// earlier value is never read.
        /// </summary>
        private Point[] tickPositions;

        /// <summary>
        /// Each color property is virtual and parses its hex string again on every read; subclasses
        /// override them to retheme the same drawing code.
        /// </summary>
        internal virtual Color CheckBoxAdvBackColor => ColorTranslator.FromHtml("#ffffff");

        internal virtual Color CheckBoxAdvForeColor => ColorTranslator.FromHtml("#2b2b2b");

        internal virtual Color CheckBoxAdvBorderColor => ColorTranslator.FromHtml("#c5c5c5");

        internal virtual Color CheckBoxAdvHotBorderColor => ColorTranslator.FromHtml("#969696");

        internal virtual Color CheckBoxAdvTickColor => ColorTranslator.FromHtml("#969696");

        internal virtual Color CheckBoxAdvPressedTickColor => ColorTranslator.FromHtml("#505050");

        internal virtual Color CheckBoxAdvTickHoverColor => ColorTranslator.FromHtml("#505050");

        internal virtual Color CheckBoxAdvDisabledTickBoxBackColor => ColorTranslator.FromHtml("#ffffff");

        internal virtual Color CheckBoxAdvTickBackgroundColor => ColorTranslator.FromHtml("#ffffff");

        internal virtual Color CheckBoxAdvTickBoxHoverBackgroundColor => ColorTranslator.FromHtml("#c5c5c5");

        internal virtual Color CheckBoxAdvTickBoxPressedBackgroundColor => ColorTranslator.FromHtml("#969696");

        internal virtual Color CheckBoxAdvTickBoxBorderColor => ColorTranslator.FromHtml("#666666");

        internal virtual Color CheckBoxAdvTickBoxDisabledBorderColor => ColorTranslator.FromHtml("#e1e1e1");

        internal virtual Color CheckBoxAdvTickBoxHoverBorderColor => ColorTranslator.FromHtml("#969696");

        internal virtual Color CheckBoxAdvTickBoxPressedBorderColor => ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// States are tested in order, so disabled wins over pressed and pressed wins over hover.
        /// In each state the background goes first, then the mark, then the border on top. In the
        /// disabled and pressed states an Indeterminate box gets only background and border, with
        /// no inner mark.
        /// </summary>
        internal void DrawOffice2016Style(Graphics g, CheckBoxAdv checkBox)
        {
            if (!checkBox.Enabled)
            {
                this.DrawOffice2016DisabledBackground(g, checkBox.TickBoxRect);
                if (checkBox.CheckState == CheckState.Checked)
                {
                    this.DrawTick(g, this.CheckBoxAdvTickColor, checkBox.TickBoxRect);
                }

                this.DrawBorder(g, this.CheckBoxAdvTickBoxDisabledBorderColor, checkBox.TickBoxRect);
            }
            else if (checkBox.IsMouseDown)
            {
                this.DrawOffice2016PushedBackground(g, checkBox.TickBoxRect);
                if (checkBox.CheckState == CheckState.Checked)
                {
                    this.DrawTick(g, this.CheckBoxAdvPressedTickColor, checkBox.TickBoxRect);
                }

                this.DrawBorder(g, this.CheckBoxAdvTickBoxPressedBorderColor, checkBox.TickBoxRect);
            }
            else if (checkBox.IsMouseHover)
            {
                this.DrawTickBoxHoverBackground(g, checkBox.TickBoxRect);
                if (checkBox.CheckState == CheckState.Checked)
                {
                    this.DrawTick(g, this.CheckBoxAdvTickHoverColor, checkBox.TickBoxRect);
                }
                else if (checkBox.CheckState == CheckState.Indeterminate)
                {
                    this.DrawOffice2016IndeterminateRectangle(g, checkBox);
                }

                this.DrawBorder(g, this.CheckBoxAdvTickBoxHoverBorderColor, checkBox.TickBoxRect);
            }
            else
            {
                this.DrawOffice2016SelectedBackground(g, checkBox.TickBoxRect);
                if (checkBox.CheckState == CheckState.Indeterminate)
                {
                    this.DrawOffice2016IndeterminateRectangle(g, checkBox);
                }
                else if (checkBox.CheckState == CheckState.Checked)
                {
                    this.DrawTick(g, this.CheckBoxAdvTickColor, checkBox.TickBoxRect);
                }

                this.DrawBorder(g, this.CheckBoxAdvTickBoxBorderColor, checkBox.TickBoxRect);
            }
        }

        private void DrawOffice2016SelectedBackground(Graphics g, Rectangle mrectBox)
        {
            using (Brush b = new SolidBrush(CheckBoxAdvTickBackgroundColor))
            {
                g.FillRectangle(b, mrectBox);
            }
        }

        /// <summary>
        /// The indeterminate mark is a solid square inset 4 px on each side: a 14x14 box at (0,0)
        /// gives a fill of (4,4,6,6). The color follows IsMouseHover, so a call from the normal
        /// branch, where hover is false, always uses the tick color.
        /// </summary>
        private void DrawOffice2016IndeterminateRectangle(Graphics g, CheckBoxAdv checkBoxAdv)
        {
            Rectangle rectangle = checkBoxAdv.TickBoxRect;
            rectangle.Inflate(-4, -4);
            if (checkBoxAdv.IsMouseHover)
            {
                using (Brush b = new SolidBrush(CheckBoxAdvTickHoverColor))
                {
                    g.FillRectangle(b, rectangle);
                }
            }
            else
            {
                using (Brush b = new SolidBrush(CheckBoxAdvTickColor))
                {
                    g.FillRectangle(b, rectangle);
                }
            }
        }

        private void DrawTickBoxHoverBackground(Graphics g, Rectangle mrectBox)
        {
            using (Brush b = new SolidBrush(CheckBoxAdvTickBoxHoverBackgroundColor))
            {
                g.FillRectangle(b, mrectBox);
            }
        }

        private void DrawOffice2016PushedBackground(Graphics g, Rectangle mrectBox)
        {
            using (Brush b = new SolidBrush(CheckBoxAdvTickBoxPressedBackgroundColor))
            {
                g.FillRectangle(b, mrectBox);
            }
        }

        /// <summary>
        /// Draws the check as two joined 2 px strokes: from the left middle, down to near the
        /// bottom-left, then up to near the top-right. For a 14x14 box at (0,0) the points are
        /// (3,7), (5,10) and (10,2).
        /// </summary>
        private void DrawTick(Graphics g, Color tickColor, Rectangle mrectBox)
        {
            // Not indeterminate tick
            this.tickPositions = new Point[3]
            {
                new Point(mrectBox.X + 3, mrectBox.Y + (mrectBox.Height / 2)),
                new Point(mrectBox.X + 5, mrectBox.Bottom - 4),
                new Point(mrectBox.Right - 4, mrectBox.Y + 2)
            };
            // Antialiasing smooths the diagonal strokes; the mode is set back to Default
            // afterwards because the same Graphics is used for the rest of the paint.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Pen hilightPen = new Pen(SystemColors.Window, 4.0f))
            {
                using (Pen pen = new Pen(tickColor, 2.0f))
                {
                    g.DrawLines(pen, this.tickPositions);
                }
            }

            g.SmoothingMode = SmoothingMode.Default;
        }

        /// <summary>
        /// Width and height shrink by 1 because DrawRectangle with a 1 px pen reaches one pixel
        /// past the right and bottom edges; a 14x14 box at (0,0) is then outlined on pixels 0
        /// through 13.
        /// </summary>
        private void DrawBorder(Graphics g, Color color1, Rectangle mrectBox)
        {
            Rectangle out1 = new Rectangle(mrectBox.X, mrectBox.Y, mrectBox.Width - 1, mrectBox.Height - 1);
            using (Pen pen = new Pen(color1))
            {
                g.DrawRectangle(pen, out1);
            }
        }

        /// <summary>
        /// Insets 2 px on each side, then takes 1 more from width and height, so the fill stays
        /// inside the border: (0,0,14,14) becomes (2,2,10,10) and then (2,2,9,9). The ring between
        /// this fill and the border keeps whatever was painted beneath it.
        /// </summary>
        private void DrawOffice2016DisabledBackground(Graphics g, Rectangle tickRect)
        {
            Rectangle rectangle = tickRect;
            rectangle.Inflate(-2, -2);

            using (SolidBrush solidBrush = new SolidBrush(CheckBoxAdvDisabledTickBoxBackColor))
            {
                rectangle = new Rectangle(rectangle.X, rectangle.Y, rectangle.Width - 1, rectangle.Height - 1);
                g.FillRectangle(solidBrush, rectangle);
            }
        }

        /// <summary>
        /// Matches the theme name exactly and case-sensitively; Office2016Colorful gets the base
        /// renderer with its own colors. Any other name, null included, falls to the default case
        /// and returns null, so callers get no renderer for unlisted themes.
        /// </summary>
        internal static CheckBoxAdvRenderer GetColorTable(string theme)
        {
            CheckBoxAdvRenderer colorTable = null;
            switch (theme)
            {
                case "Office2016Colorful":
                    colorTable = new CheckBoxAdvRenderer();
                    break;
                case "Office2016White":
                    colorTable = new Office2016WhiteCheckBoxAdvRenderer();
                    break;
                case "Office2016DarkGray":
                    colorTable = new Office2016DarkGrayCheckBoxAdvRenderer();
                    break;
                case "Office2016Black":
                    colorTable = new Office2016BlackCheckBoxAdvRenderer();
                    break;
                default:
                    colorTable = null;
                    break;
            }

            return colorTable;
        }
    }
}
