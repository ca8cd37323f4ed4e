/*
 * Paints a ButtonAdv in its theme look. Render fills and outlines the background, then draws text
 * and image over it, taking every color from the button's ThemeStyle. Both the background and the
 * text check Enabled first, then the Pressed, Default and MouseOver flags in that order, so the
 * fill and the text color always match the same state. The button's State flags, its Enabled value
 * and the base renderer's bounds drive every choice.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// The base ButtonRenderer does the actual text and image output; this class only chooses
    /// colors and paints the background.
    /// </summary>
    internal class ButtonAdvThemeRenderer : ButtonRenderer
    {
        private const ButtonAdvState HIGHTLIGHTED = ButtonAdvState.Default | ButtonAdvState.MouseOver | ButtonAdvState.Pressed;

        internal ButtonAdvThemeRenderer(ButtonAdv button) : base(button)
        {
        }

        public override void DrawText(Graphics g, Color textColor)
        {
            ButtonAdv button = this.Button;

            // When the button has no serialized fore color and none of Default, MouseOver or
            // Pressed is set, the fallback becomes a fixed dark gray (RGB 68, 68, 68). This only
            // matters for the final else branch below, which is reached in exactly that flag case.
            if (!button.ShouldSerializeForeColor() && (button.State & (ButtonAdvState.Default | ButtonAdvState.MouseOver | ButtonAdvState.Pressed)) == 0)
                textColor = Color.FromArgb(68, 68, 68);

            // Disabled always wins. When enabled, Pressed outranks Default, which outranks
            // MouseOver. An enabled button with none of those three flags draws with textColor.
            if (Button.Enabled)
            {
                if ((Button.State & ButtonAdvState.Pressed) == ButtonAdvState.Pressed)
                    base.DrawText(g, Button.ThemeStyle.PressedForeColor);
                else if ((Button.State & ButtonAdvState.Default) == ButtonAdvState.Default)
                    base.DrawText(g, Button.ThemeStyle.ForeColor);
                else if((Button.State & ButtonAdvState.MouseOver) == ButtonAdvState.MouseOver)
                    base.DrawText(g, Button.ThemeStyle.HoverForeColor);
                else
                    base.DrawText(g, textColor);
            }
            else
            {
                base.DrawText(g,Button.ThemeStyle.DisabledForeColor);
            }

        }

        public override void Render(Graphics g)
        {
            // The background is painted first so the text and image land on top of it; swapping
            // the two calls would cover the text.
            DrawBackground(g, bounds, Button.State);
            
            DrawTextAndImage(g);
        }

        private void DrawBackground(Graphics g, Rectangle rect, ButtonAdvState state)
        {
            // A zero-width or zero-height rectangle skips painting entirely.
            if (rect.Width > 0 && rect.Height > 0)
            {
                // Saving and restoring around the border keeps the SmoothingMode change from
                // carrying over into the text drawing.
                GraphicsState gs = g.Save();
                g.SmoothingMode = SmoothingMode.Default;
                Drawborder(g, rect, state, Button.Enabled);
                g.Restore(gs);
            }
        }

        private void Drawborder(Graphics g, Rectangle rect, ButtonAdvState state, bool enabled)
        {
            rect.X = -1;
            if (rect.Width > 0 && rect.Height > 0)
            {
                g.Save();
                Rectangle target = Button.ClientRectangle;

                if (Button.Enabled)
                {
                    // An enabled button with none of the three flags gets no fill or border here.
                    if ((Button.State & ButtonAdvState.Pressed) == ButtonAdvState.Pressed)
                    {
                        using(SolidBrush ThemePressed = new SolidBrush(ColorTranslator.FromHtml("#CDE6F7")))
                            g.FillRectangle(new SolidBrush(Button.ThemeStyle.PressedBackColor), target);
                        // The outline is one pixel smaller than the area so the one-pixel pen
                        // stays inside it. For a 75 by 23 area it runs from (0,0) to (74,22),
                        // which are the last pixel column and row.
                        g.DrawRectangle(new Pen(Button.ThemeStyle.PressedBorderColor), 0, 0, bounds.Width - 1, target.Height - 1);
                    }
                    else if ((Button.State & ButtonAdvState.Default) == ButtonAdvState.Default)
                    {
                        g.FillRectangle(new SolidBrush(Button.ThemeStyle.BackColor), bounds);
                        // A focused button in the Default state is outlined in HoverBorderColor
                        // rather than BorderColor.
                        if (Button.Focused)
                        {
                            g.DrawRectangle(new Pen(Button.ThemeStyle.HoverBorderColor), 0, 0, bounds.Width - 1, target.Height - 1);
                        }

                        else
                        {
                            g.DrawRectangle(new Pen(Button.ThemeStyle.BorderColor), 0, 0, bounds.Width - 1, target.Height - 1);
                        }
                    }
                    else if ((Button.State & ButtonAdvState.MouseOver) == ButtonAdvState.MouseOver)
                    {
                        using (SolidBrush ThemePressed = new SolidBrush(ColorTranslator.FromHtml("#CDE6F7")))
                            g.FillRectangle(new SolidBrush(Button.ThemeStyle.HoverBackColor), target);                        
                        g.DrawRectangle(new Pen(Button.ThemeStyle.HoverBorderColor), 0, 0, bounds.Width - 1, target.Height - 1);
                    }
                }
                else
                {
                    // A disabled button ignores the state flags and uses only the Disabled back
                    // and border colors.
                    using (SolidBrush ThemePressed = new SolidBrush(Color.FromArgb(255, 255, 255)))
                        g.FillRectangle(new SolidBrush(Button.ThemeStyle.DisabledBackColor), target);
                    g.DrawRectangle(new Pen(Button.ThemeStyle.DisabledBorderColor), 0, 0, bounds.Width - 1, target.Height - 1); 
                }
            }
        }
    }
}
