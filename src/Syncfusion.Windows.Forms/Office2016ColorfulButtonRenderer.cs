/*
 * Paints a button control in a light, colourful theme. Render draws a fill and border that depend
 * on the button's state, then its text and image over them. FillBackground tests Pressed, then
 * Default, then MouseOver, and Drawborder tests Default, then MouseOver, so for a combined state
 * the first matching flag decides. Every FillBackground call disposes and rebuilds the shared
 * brush and pens, and Drawborder reads those pens afterwards in the same paint. DrawText picks a
 * colour from the state only when ForeColor has not been set explicitly.
 */
namespace Syncfusion.Windows.Forms
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Tools;
    internal class Office2016ColorfulButtonRenderer : ButtonRenderer
    {
        private Brush colorfulBrush;
        private Pen borderColor;
        private Pen hoverBorder;
        private Pen disabledBorder;
        private const ButtonAdvState HIGHTLIGHTED = ButtonAdvState.Default | ButtonAdvState.MouseOver | ButtonAdvState.Pressed;

        public Office2016ColorfulButtonRenderer(ButtonAdv button) : base(button)
        {
        }

        /// <summary>
        /// Disposes whatever the previous paint left before replacing it, so after each call there
        /// is one live brush and three live pens.
        /// </summary>
        private void CreateDrawingObjects()
        {
            if (this.colorfulBrush != null) this.colorfulBrush.Dispose();
            if (this.borderColor != null) this.borderColor.Dispose();
            if (this.hoverBorder != null) this.hoverBorder.Dispose();
            if (this.disabledBorder != null) this.disabledBorder.Dispose();
            this.colorfulBrush = new SolidBrush(ColorTranslator.FromHtml("#FDFDFD"));
            this.borderColor = new Pen(Office2016Colors.BordercolorColorful, 1);
            this.hoverBorder = new Pen(ColorTranslator.FromHtml("#92C0E0"));
            this.disabledBorder = new Pen(ColorTranslator.FromHtml("#e1e1e1"));
        }

        private void DrawBackground(Graphics g, Rectangle rect, ButtonAdvState state)
        {
            // Rectangle is a value type, so this only changes the local copy; the size check below
            // is what decides whether painting happens.
            rect.X = -1;
            // A zero or negative width or height skips both fill and border.
            if ((rect.Width <= 0) || (rect.Height <= 0))
                return;

            // Saving and restoring the state keeps the SmoothingMode change from carrying over to
            // the text and image drawn after this.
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
            // Rebuilds the pens that Drawborder uses later in the same DrawBackground call, so
            // this must stay ahead of the border drawing.
            CreateDrawingObjects();

            // The pressed, hover and disabled fills use the client area; the Default fill uses the
            // renderer's bounds instead.
            Rectangle backgroundRect = this.Button.ClientRectangle;

            if (enabled)
            {
                // Pressed and hover share the same light-blue fill; Pressed is tested first, so
                // Pressed|Default gets this fill rather than the Default brush.
                if ((state & ButtonAdvState.Pressed) == ButtonAdvState.Pressed)
                {
                    using (Brush buttonPressedBrush = new SolidBrush(ColorTranslator.FromHtml("#CDE6F7")))

                        g.FillRectangle(buttonPressedBrush, backgroundRect);

                }
                else if ((state & ButtonAdvState.Default) == ButtonAdvState.Default)
                {
                    // An enabled state with none of the three flags falls through every branch and
                    // gets no fill.
                    g.FillRectangle(this.colorfulBrush, this.bounds);
                    return;
                }
                else if ((state & ButtonAdvState.MouseOver) == ButtonAdvState.MouseOver)
                {
                    using (Brush buttonPressedBrush = new SolidBrush(ColorTranslator.FromHtml("#CDE6F7")))

                        g.FillRectangle(buttonPressedBrush, backgroundRect);
                    return;
                }
            }
            else
            {
                // A disabled button is filled white whatever flags its state carries.
                using (Brush buttonPressedBrush = new SolidBrush(Color.FromArgb(255,255,255)))

                    g.FillRectangle(buttonPressedBrush, backgroundRect);
                return;

            }
        }
        
        private void Drawborder(Graphics g, Rectangle rect, ButtonAdvState state, bool enabled)
        {
            if (enabled)
            {
                // Default is tested first, so Default|MouseOver keeps the normal border, and an
                // enabled state with only Pressed gets no border.
                if ((state & ButtonAdvState.Default) == ButtonAdvState.Default)
                {
                    // The one-pixel outline stays inside the area; for 75 by 23 bounds it runs
                    // from 0,0 to 74,22.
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
            if (!button.ShouldSerializeForeColor())
            {
                // With none of Default, MouseOver or Pressed set, the text is dark grey even when
                // the button is disabled. Otherwise black is used only if UseVisualStyle is on and
                // the button is enabled, and in any other case the passed colour stays.
                if ((button.State & (ButtonAdvState.Default | ButtonAdvState.MouseOver | ButtonAdvState.Pressed)) == 0)
                {
                    textColor = Color.FromArgb(68, 68, 68);
                }
                else if (button.UseVisualStyle && button.Enabled)
                {
                    textColor = Color.FromArgb(0, 0, 0);
                }
            }

            base.DrawText(g, textColor);
        }

        public override void Render(Graphics g)
        {
            // The background is painted first so the fill cannot hide the text and image drawn
            // afterwards.
            this.DrawBackground(g, this.bounds, this.Button.State);
            this.DrawTextAndImage(g);
        }
    }
}
