/*
 * Paints a button control in a dark theme. Render draws a fill and border that depend on the
 * button's state, then its text and image on top. FillBackground tests Pressed, then Default, then
 * MouseOver, and Drawborder tests Default, then MouseOver, so for a combined state the first flag
 * that matches decides the look. The default brush and the three border pens are created once and
 * reused. The pressed, hover and disabled fills use short-lived brushes that are disposed straight
 * after use. Saving the graphics state around the background keeps its smoothing setting away from
 * the text drawing.
 */
namespace Syncfusion.Windows.Forms
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Tools;
    internal class Office2016BlackButtonRenderer : ButtonRenderer
    {
        /// <summary>
        /// Default-state fill, shared across paints; CreateDrawingObjects treats it as the marker
        /// for whether the pens exist yet.
        /// </summary>
        private Brush blackBrush;
        private Pen borderColor;
        private Pen hoverBorder;
        private Pen disabledBorder;
        private const ButtonAdvState HIGHTLIGHTED = ButtonAdvState.MouseOver | ButtonAdvState.Pressed;

        public Office2016BlackButtonRenderer(ButtonAdv button) : base(button)
        {
        }

        /// <summary>
        /// Builds the brush and pens in this theme's colours on the first call and reuses them
        /// on later paints.
        /// </summary>
        private void CreateDrawingObjects()
        {
            if (this.blackBrush != null)
                return;
            this.blackBrush = new SolidBrush(Color.FromArgb(54, 54, 54));
            this.borderColor = new Pen(Office2016Colors.Bordercolorblack, 1);
            this.hoverBorder = new Pen(Color.FromArgb(146, 192, 224));
            this.disabledBorder = new Pen(Color.FromArgb(75, 75, 75));
        }

        private void DrawBackground(Graphics g, Rectangle rect, ButtonAdvState state)
        {
            // Rectangle is a value type, so this change only affects the local copy and never the
            // renderer's bounds.
            rect.X = -1;
            // A zero or negative size, such as a 0-wide button, skips both fill and border before
            // the graphics state is touched.
            if ((rect.Width <= 0) || (rect.Height <= 0))
                return;

            // Restoring this saved state at the end keeps the SmoothingMode change from reaching
            // the text and image that Render draws next.
            GraphicsState gs = g.Save();
            g.SmoothingMode = SmoothingMode.Default;
            this.FillBackground(g, rect, state, this.Button.Enabled);
            // With BorderStyleAdv set to None, only the fill is painted.
            if (this.Button.BorderStyleAdv != ButtonAdvBorderStyle.None)
            {
                this.Drawborder(g, rect, state, Button.Enabled);
            }

            g.Restore(gs);
        }
        
        private void FillBackground(Graphics g, Rectangle rect, ButtonAdvState state, bool enabled)
        {
            // Must run before any shared brush or pen is used; Drawborder relies on this call
            // having already created its pens.
            CreateDrawingObjects();

            // The pressed, hover and disabled fills cover the whole client area, while the Default
            // fill uses the renderer's bounds.
            Rectangle backgroundRect = this.Button.ClientRectangle;

            if (enabled)
            {
                // Pressed outranks every other flag, so a Pressed|MouseOver state takes this
                // branch and gets white text right after the blue fill.
                if ((state & ButtonAdvState.Pressed) == ButtonAdvState.Pressed)
                {
                    using (Brush buttonPressedBrush = new SolidBrush(Color.FromArgb(0, 103, 176)))

                        g.FillRectangle(buttonPressedBrush, backgroundRect);
                    base.DrawText(g, Color.White);

                    return;
                }

                // An enabled button with none of Pressed, Default or MouseOver set gets no fill
                // here.
                if ((state & ButtonAdvState.Default) == ButtonAdvState.Default)
                {
                    g.FillRectangle(this.blackBrush, this.bounds);
                    return;
                }
                else if ((state & ButtonAdvState.MouseOver) == ButtonAdvState.MouseOver)
                {
                    using (Brush buttonPressedBrush = new SolidBrush(Color.FromArgb(0, 114, 198)))
                        g.FillRectangle(buttonPressedBrush, backgroundRect);
                    base.DrawText(g, Color.FromArgb(136, 136, 136));
                    return;
                }
            }
            else
            {
                // A disabled button gets the same grey as the Default brush over its client area,
                // whatever flags the state carries.
                using (Brush buttonPressedBrush = new SolidBrush(Color.FromArgb(54, 54, 54)))

                    g.FillRectangle(buttonPressedBrush, backgroundRect);
                return;

            }
        }
        
        private void Drawborder(Graphics g, Rectangle rect, ButtonAdvState state, bool enabled)
        {
            // Default is tested first, so Default|MouseOver keeps the normal border, and an
            // enabled state carrying only Pressed gets no border.
            if (enabled)
            {
                if ((state & ButtonAdvState.Default) == ButtonAdvState.Default)
                {
                    // Width - 1 and Height - 1 keep the one-pixel outline inside the area; for 75
                    // by 23 bounds the rectangle runs from 0,0 to 74,22.
                    g.DrawRectangle(this.borderColor, 0, 0, this.bounds.Width - 1, this.bounds.Height - 1);
                    return;
                }

                if ((state & ButtonAdvState.MouseOver) == ButtonAdvState.MouseOver)
                {
                    g.DrawRectangle(this.hoverBorder, 0, 0, this.bounds.Width - 1, this.bounds.Height - 1);
                }
            }
            else
            {
                g.DrawRectangle(this.disabledBorder, 0, 0, this.bounds.Width - 1, this.bounds.Height - 1);  
            }
        }

        public override void DrawText(Graphics g, Color textColor)
        {
            ButtonAdv button = this.Button;
            // The colour changes only when ForeColor was never set explicitly; an enabled button
            // then gets white text, and a disabled one keeps the colour passed in.
            if (!button.ShouldSerializeForeColor())
            {
                if (button.Enabled)
                {
                    textColor = Color.FromArgb(255, 255, 255);
                }
            }

            base.DrawText(g, textColor);
        }

        public override void Render(Graphics g)
        {
            // The background is drawn first so the fill cannot cover the text and image painted
            // after it.
            this.DrawBackground(g, this.bounds, this.Button.State);
            this.DrawTextAndImage(g);
        }
    }
}
