/*
 * Paints a button control in a dark-grey theme. Render draws a state-dependent fill and border,
 * then its text and image on top. FillBackground tests Pressed, then Default, then MouseOver, and
 * Drawborder tests Default, then MouseOver, so the first matching flag decides how a combined
 * state looks. Each FillBackground call disposes and recreates the shared brush and pens, which
 * Drawborder then uses in the same paint. DrawText chooses a colour from the state only while
 * ForeColor has not been set explicitly.
 */
namespace Syncfusion.Windows.Forms
{
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Tools;
    internal class Office2016DarkgrayButtonRenderer : ButtonRenderer
    {
        private Brush darkgrayBrush;
        private Pen borderColor;
        private Pen hoverBorder;
        private Pen disabledBorder;
        private const ButtonAdvState HIGHTLIGHTED = ButtonAdvState.Default | ButtonAdvState.MouseOver | ButtonAdvState.Pressed;

        public Office2016DarkgrayButtonRenderer(ButtonAdv button) : base(button)
        {
        }

        /// <summary>
        /// Disposes the objects from the previous paint before replacing them, so repeated paints
        /// keep just one brush and three pens alive.
        /// </summary>
        private void CreateDrawingObjects()
        {
            if (this.darkgrayBrush != null) this.darkgrayBrush.Dispose();
            if (this.borderColor != null) this.borderColor.Dispose();
            if (this.hoverBorder != null) this.hoverBorder.Dispose();
            if (this.disabledBorder != null) this.disabledBorder.Dispose();
            this.darkgrayBrush = new SolidBrush(Color.FromArgb(212, 212, 212));
            this.borderColor = new Pen(Office2016Colors.Bordercolordarkgray, 1);
            this.hoverBorder = new Pen(Color.FromArgb(146, 192, 224));
            this.disabledBorder = new Pen(Color.FromArgb(225, 225, 225));
        }
        
        private void DrawBackground(Graphics g, Rectangle rect, ButtonAdvState state)
        {
            // Rectangle is a value type, so only this local copy changes; the renderer's bounds
            // stay as they were.
            rect.X = -1;
            // A zero or negative size ends painting here, before the graphics state is saved.
            if ((rect.Width <= 0) || (rect.Height <= 0))
                return;

            // Restoring this saved state at the end keeps the SmoothingMode change from affecting
            // the text and image drawn after the background.
            GraphicsState gs = g.Save();
            g.SmoothingMode = SmoothingMode.Default;
            this.FillBackground(g, rect, state, this.Button.Enabled);
            // With BorderStyleAdv set to None, the border step is skipped and only the fill shows.
            if (this.Button.BorderStyleAdv != ButtonAdvBorderStyle.None)
            {
                this.Drawborder(g, rect, state, Button.Enabled);
            }

            g.Restore(gs);
        }


        private void FillBackground(Graphics g, Rectangle rect, ButtonAdvState state, bool enabled)
        {
            // Creates the pens that Drawborder needs later in this paint, so it has to run before
            // the border is drawn.
            CreateDrawingObjects();

            // The pressed, hover and disabled fills cover the client area, while the Default fill
            // covers the renderer's bounds.
            Rectangle backgroundRect = this.Button.ClientRectangle;

            if (enabled)
            {
                // Pressed is tested first, so Pressed|Default or Pressed|MouseOver gets the
                // pressed fill, which uses the same colour as the hover border pen.
                if ((state & ButtonAdvState.Pressed) == ButtonAdvState.Pressed)
                {
                    using (Brush buttonPressedBrush = new SolidBrush(Color.FromArgb(146, 192, 224)))

                        g.FillRectangle(buttonPressedBrush, backgroundRect);
                       
                }
                else if ((state & ButtonAdvState.Default) == ButtonAdvState.Default)
                {
                    // An enabled state without Pressed, Default or MouseOver set gets no fill at
                    // all.
                    g.FillRectangle(this.darkgrayBrush, this.bounds);
                    return;
                }
                else if ((state & ButtonAdvState.MouseOver) == ButtonAdvState.MouseOver)
                {
                    using (Brush buttonPressedBrush = new SolidBrush(Color.FromArgb(205, 230, 247)))
                        g.FillRectangle(buttonPressedBrush, backgroundRect);
                    return;
                }
            }
            else
            {
                // A disabled button gets a light grey fill whatever flags its state carries.
                using (Brush buttonPressedBrush = new SolidBrush(Color.FromArgb(240, 240, 240)))

                    g.FillRectangle(buttonPressedBrush, backgroundRect);
                return;

            }
        }
       
        private void Drawborder(Graphics g, Rectangle rect, ButtonAdvState state,bool enabled)
        {
            if (enabled)
            {
                // Default is tested first, so Default|MouseOver keeps the normal border, and an
                // enabled state with only Pressed gets no outline.
                if ((state & ButtonAdvState.Default) == ButtonAdvState.Default)
                {

                    // Width - 1 and Height - 1 keep the one-pixel outline inside the area; for 75
                    // by 23 bounds it runs from 0,0 to 74,22.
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
                // With none of the three flags set, the text is dark grey even on a disabled
                // button. Otherwise black is used only when UseVisualStyle is on and the button is
                // enabled, and in any other case the passed colour is kept.
                if ((button.State & (ButtonAdvState.Default | ButtonAdvState.MouseOver | ButtonAdvState.Pressed)) == 0)
                {
                    textColor = Color.FromArgb(38, 38, 38);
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
            // Painting the background first keeps the fill from covering the text and image drawn
            // after it.
            this.DrawBackground(g, this.bounds, this.Button.State);
            this.DrawTextAndImage(g);
        }
    }
}
