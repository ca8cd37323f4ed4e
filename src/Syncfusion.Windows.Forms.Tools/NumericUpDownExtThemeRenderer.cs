/*
 * Paints the themed spin buttons of a NumericUpDownExt, taking every color from that control's
 * ThemeStyle. Render is the entry point: it fills each button through DrawScrollButton and
 * DrawScrollButtonBackground, draws border lines through DrawScrollButtonBorder and GetBorderPen,
 * and finally has DrawUpDownButton paint icon-font chevrons. Handlers on the inner text box set
 * m_mouseOver and invalidate the control with its children, so Render runs again. UpDownControl,
 * UpDownTextBox, UpDownButtons and the button rectangles come from the UpDownRenderer base.
 */
namespace Syncfusion.Windows.Forms.Tools
{

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms;
    using Syncfusion.Windows.Forms.Helper;

    internal class NumericUpDownExtThemeRenderer : UpDownRenderer
    {
        #region "Private Members"
        /// <summary>
        /// Source of ThemeStyle, RightToLeft, UpDownAlign and Height for all drawing. It is
        /// assigned once, in the constructor.
        /// </summary>
        internal NumericUpDownExt numericExt;
        /// <summary>
        /// Added to the computed horizontal glyph offset in DrawUpDownButton.
        /// </summary>
        private const int fontIconPadding = 1;
        /// <summary>
        /// Used as the em size of the icon font, so the chevrons are drawn at size 4 in the Font's
        /// default unit.
        /// </summary>
        private int imageWidth = 4;
        /// <summary>
        /// Read only by the first test in Render. Every handler below sets it to true.
        /// </summary>
        private bool m_mouseOver = true;
        #endregion

        #region Constructor
        /// <summary>
        /// One handler serves Validated, Enter and MouseEnter. No handler is removed in this class.
        /// </summary>
        internal NumericUpDownExtThemeRenderer(UpDownBase upDownControl, NumericUpDownExt numericUpDownExt) :
                    base(upDownControl)
        {
            this.numericExt = numericUpDownExt;
            this.UpDownTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UpDownTextBox_MouseMove);
            this.UpDownTextBox.MouseLeave += new System.EventHandler(this.UpDownTextBox_MouseLeave);
            this.UpDownTextBox.Validated += new System.EventHandler(this.UpDownTextBox_ValidatedEnter);
            this.UpDownTextBox.Enter += new System.EventHandler(this.UpDownTextBox_ValidatedEnter);
            this.UpDownTextBox.MouseEnter += new System.EventHandler(this.UpDownTextBox_ValidatedEnter);
        }
        #endregion

        #region "UpDownTextBox Events"
        internal void UpDownTextBox_MouseMove(object sender, MouseEventArgs e)
        {
            this.m_mouseOver = true;
        }

        internal void UpDownTextBox_MouseLeave(object sender, EventArgs e)
        {
            this.m_mouseOver = true;
            // Invalidate(true) also invalidates child controls, so the buttons are repainted
            // together with the text area.
            this.UpDownControl.Invalidate(true);
        }

        internal void UpDownTextBox_ValidatedEnter(object sender, EventArgs e)
        {
            this.m_mouseOver = true;
            this.UpDownControl.Invalidate(true);
        }
        #endregion

        #region "Private Methods"
        /// <summary>
        /// Draws on a Graphics created from UpDownButtons, not on the Graphics passed to Render.
        /// The color is chosen by precedence: a disabled control always takes the disabled color,
        /// Normal takes the hover color, Pushed takes the pressed color, and Flat or Inactive keep
        /// UpDownForeColor.
        /// </summary>
        private void DrawUpDownButton(Rectangle buttonrect, ButtonID buttonID, ButtonState buttonsState)
        {
            Graphics gr = this.UpDownButtons.CreateGraphics();
            Color foreColor = this.numericExt.ThemeStyle.UpDownForeColor;
            if (!this.UpDownControl.Enabled)
            {
                foreColor = this.numericExt.ThemeStyle.DisabledUpDownForeColor;
            }
            else if (buttonsState == ButtonState.Normal)
            {
                foreColor = this.numericExt.ThemeStyle.HoverUpDownForeColor;
            }
            else if (buttonsState == ButtonState.Pushed)
            {
                foreColor = this.numericExt.ThemeStyle.PressedUpDownForeColor;
            }
            using (Brush ArrowBrush = new SolidBrush(foreColor))
            {
                Font Arrowfont = new Font(IconFontHelper.FontFamilies[0], imageWidth, FontStyle.Regular);
                // Only the chevronUp glyph is measured, and that size positions both the up and
                // the down glyph.
                SizeF btnsize = gr.MeasureString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.chevronUp), Arrowfont);

                float iconWidth, iconHeight;

                // Example: a 16 wide rectangle at Y=10 with height 10, and a glyph measured at 8
                // by 6, gives x = 8 - 4 + 1 = 5 and y = 10 + 5 - 3 = 12. The x offset is relative
                // to the surface's left edge, while y adds buttonrect.Y.
                iconWidth = buttonrect.Width / 2f - ((float)btnsize.Width / 2) + fontIconPadding;
                iconHeight = buttonrect.Y + (buttonrect.Height / 2f) - ((float)btnsize.Height / 2);
                switch (buttonID)
                {
                    case ButtonID.Increment:
                        gr.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.chevronUp), Arrowfont, ArrowBrush, iconWidth, iconHeight);
                        break;
                    case ButtonID.Decrement:
                        // The decrement button uses the dropdown glyph rather than a second
                        // chevron.
                        gr.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.dropdown), Arrowfont, ArrowBrush, iconWidth, iconHeight);
                        break;
                }
                Arrowfont.Dispose();
            }
            gr.Dispose();
        }
        #endregion

        #region "Public Methods"
        /// <summary>
        /// Calls to DrawArrow draw nothing. The arrows come from DrawUpDownButton at the end of
        /// Render.
        /// </summary>
        public override void DrawArrow(Graphics g, Rectangle buttonRectangle, ButtonState buttonState, bool upper)
        {

        }

        #endregion
        #region "Public Methods"
        public override void Render(Graphics g, ButtonState upButtonState, ButtonState downButtonState)
        {
            // True only when both buttons are Flat.
            bool backImage = (upButtonState == ButtonState.Flat && downButtonState == ButtonState.Flat);
            bool hasFocus = UpDownTextBox.Focused;
            bool isEnabled = UpDownControl.Enabled;
            // Takes the short path when m_mouseOver is false and either the text box is unfocused
            // with both buttons Flat, or the control is disabled. It draws only borders, and only
            // if the buttons control is enabled.
            if ((!m_mouseOver && ((!hasFocus) && backImage || (!isEnabled))))
            {
                if (UpDownButtons.Enabled)
                {
                    SolidBrush foreBrush = new SolidBrush(System.Drawing.Color.White);
                    this.DrawScrollButtonBorder(g, this.UpButtonRectangle, upButtonState);
                    this.DrawScrollButtonBorder(g, this.DownButtonRectangle, downButtonState);
                    foreBrush.Dispose();
                    return;
                }
                return;
            }
            // Painting also sets the control's BackColor, but only while it is editable and
            // enabled.
            if (!this.UpDownControl.ReadOnly && this.UpDownControl.Enabled)
                this.UpDownControl.BackColor = this.numericExt.ThemeStyle.BackColor;
            Rectangle upDownRect = UpDownButtons.ClientRectangle;
            this.DrawScrollButton(g, this.UpButtonRectangle, upButtonState, ButtonID.Increment);
            // The down fill covers one extra pixel above and one below. Example: (0,10,16,10)
            // becomes (0,9,16,12).
            Rectangle downButtonRect = new Rectangle(this.DownButtonRectangle.X, this.DownButtonRectangle.Y - 1, this.DownButtonRectangle.Width, this.DownButtonRectangle.Height + 2);
            this.DrawScrollButton(g, downButtonRect, downButtonState, ButtonID.Decrement);

            // Both buttons get a border only when both are Flat or both are Inactive. Otherwise a
            // hot or pressed up button alone gets one, and failing that a hot or pressed down
            // button alone gets one.
            if ((upButtonState == ButtonState.Flat && downButtonState == ButtonState.Flat) ||
                 (upButtonState == ButtonState.Inactive && downButtonState == ButtonState.Inactive))
            {
                this.DrawScrollButtonBorder(g, this.UpButtonRectangle, upButtonState);
                this.DrawScrollButtonBorder(g, this.DownButtonRectangle, downButtonState);
            }
            else if (upButtonState == ButtonState.Normal || upButtonState == ButtonState.Pushed)
            {
                this.DrawScrollButtonBorder(g, this.UpButtonRectangle, upButtonState);

            }
            else if (downButtonState == ButtonState.Normal || downButtonState == ButtonState.Pushed)
            {
                this.DrawScrollButtonBorder(g, this.DownButtonRectangle, downButtonState);
            }
            // The glyphs are drawn after all fills and borders.
            this.DrawUpDownButton(this.UpButtonRectangle, ButtonID.Increment, upButtonState);
            this.DrawUpDownButton(this.DownButtonRectangle, ButtonID.Decrement, downButtonState);
        }

        public override void DrawScrollButton(Graphics g, Rectangle buttonRectangle,
                        ButtonState buttonState, ButtonID buttonID)
        {
            // Flat fills the whole rectangle with UpDownBackColor. Every other state goes to
            // DrawScrollButtonBackground, which shrinks the rectangle first.
            if (buttonState == ButtonState.Flat)
            {
                SolidBrush BackBrush = new SolidBrush(this.numericExt.ThemeStyle.UpDownBackColor);
                int radius = buttonRectangle.Height / 2;
                g.FillRectangle(BackBrush, buttonRectangle);
            }
            else
                DrawScrollButtonBackground(g, buttonRectangle, buttonState);

        }

        public override void DrawScrollButtonBackground(Graphics g, Rectangle buttonRectangle, ButtonState buttonState)
        {
            // Shrinks each side by one DPI-scaled logical pixel. At 100% scaling, (0,0,16,10)
            // becomes (1,1,14,8). Flat has no case here, so a Flat state would fill nothing.
            buttonRectangle.Inflate((int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(-1f), (int)Syncfusion.Windows.Forms.DpiAware.LogicalToDeviceUnits(-1f));
            switch (buttonState)
            {
                case ButtonState.Inactive:

                    this.DrawDisabledBackground(g, buttonRectangle);
                    break;

                case ButtonState.Normal:

                    this.DrawHotBackground(g, buttonRectangle);
                    break;

                case ButtonState.Pushed:

                    this.DrawPressedBackground(g, buttonRectangle);
                    break;
            }

        }

        private void DrawPressedBackground(Graphics g, Rectangle buttonRectangle)
        {
            using (SolidBrush pressedBrush = new SolidBrush(this.numericExt.ThemeStyle.PressedUpDownBackColor))
            {
                g.FillRectangle(pressedBrush, buttonRectangle);
            }
        }

        /// <summary>
        /// Besides the hover fill, this sets the control's ForeColor to the theme ForeColor.
        /// </summary>
        private void DrawHotBackground(Graphics g, Rectangle buttonRectangle)
        {
            using (SolidBrush hoverBrush = new SolidBrush(this.numericExt.ThemeStyle.HoverUpDownBackColor))
            {
                g.FillRectangle(hoverBrush, buttonRectangle);
            }
            this.UpDownControl.ForeColor = this.numericExt.ThemeStyle.ForeColor;
        }

        private void DrawDisabledBackground(Graphics g, Rectangle buttonRectangle)
        {
            SolidBrush b = new SolidBrush(this.numericExt.ThemeStyle.DisabledUpDownBackColor);
            g.FillRectangle(b, buttonRectangle);
            b.Dispose();
        }

        /// <summary>
        /// Width and Height are reduced by 1 so lines drawn at those coordinates fall inside the
        /// rectangle. With right-to-left or left alignment, a vertical line is drawn at x = Width
        /// from the top down to the control's height, plus a bottom line. Otherwise the first line
        /// runs from the origin to (X, control height).
        /// </summary>
        public override void DrawScrollButtonBorder(Graphics g, Rectangle buttonRectangle, ButtonState buttonState)
        {
            buttonRectangle.Width -= 1;
            buttonRectangle.Height -= 1;
            Pen borderPen = this.GetBorderPen(buttonState);
            if (this.numericExt.RightToLeft == RightToLeft.Yes || this.numericExt.UpDownAlign == LeftRightAlignment.Left)
            {
                g.DrawLine(borderPen, new PointF(buttonRectangle.Width, 0), new PointF(buttonRectangle.Width, this.numericExt.Height));
                g.DrawLine(borderPen, new PointF(buttonRectangle.X, buttonRectangle.Height), new PointF(buttonRectangle.Width, buttonRectangle.Height));
            }
            else
            {
                g.DrawLine(borderPen, new PointF(0, 0), new PointF(buttonRectangle.X, this.numericExt.Height));
                g.DrawLine(borderPen, new PointF(buttonRectangle.X, buttonRectangle.Height), new PointF(buttonRectangle.Width, buttonRectangle.Height));
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Maps a button state to a ThemeStyle border color. Flat and any unlisted state both get
        /// BorderColor. A new Pen is created on every call.
        /// </summary>
        private Pen GetBorderPen(ButtonState buttonState)
        {
            Pen borderpen;
            switch (buttonState)
            {
                case ButtonState.Flat:
                    borderpen = new Pen(this.numericExt.ThemeStyle.BorderColor);
                    break;
                case ButtonState.Pushed:
                    borderpen = new Pen(this.numericExt.ThemeStyle.PressedBorderColor);
                    break;
                case ButtonState.Inactive:
                    borderpen = new Pen(this.numericExt.ThemeStyle.DisabledBorderColor);
                    break;
                case ButtonState.Normal:
                    borderpen = new Pen(this.numericExt.ThemeStyle.HoverBorderColor);
                    break;
                default:
                    borderpen = new Pen(this.numericExt.ThemeStyle.BorderColor);
                    break;
            }
            return borderpen;
        }
        #endregion
    }
}
