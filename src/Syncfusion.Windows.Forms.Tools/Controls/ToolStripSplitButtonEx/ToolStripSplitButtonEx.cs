/*
 * Draws and runs a split tool strip item whose layout and behaviour depend on two rectangles.
 * ImageBounds and ButtonBounds split the item from TextImageRelation, Height, Width and Font. The
 * mouse handlers move the single buttonState field through SetState, which repaints only on a real
 * change. OnPaint reads that state to highlight the image part or the drop-down part. A press on
 * the drop-down part opens the menu at once and blocks OnClick, and only OnDropDownClosed returns
 * that press to Normal. The three accessible objects are created on first use and cached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A split button of a tool strip or ribbon group in two parts: the image part
    /// (<see cref="ImageBounds"/>) clicks the button, the part with the text and the arrow
    /// (<see cref="ButtonBounds"/>) drops the menu of its items. With the image above the text the
    /// parts lie one above the other (a large ribbon button), otherwise side by side.
    /// </summary>
    public class ToolStripSplitButtonEx : ToolStripDropDownItem
    {
        /// <summary>
        /// Which part the mouse is over or presses.
        /// </summary>
        public enum SplitButtonState
        {
            Normal,
            ImageSelected,
            ImagePressed,
            ButtonSelected,
            ButtonPressed
        }

        /// <summary>
        /// Changed only through SetState, so every change repaints.
        /// </summary>
        private SplitButtonState buttonState = SplitButtonState.Normal;
        /// <summary>
        /// These three stay null until their properties first create them, and are then reused.
        /// </summary>
        private AccessibleObject accessibility;
        private AccessibleObject pushButtonAccessibility;
        private AccessibleObject dropDownButtonAccessibility;

        public ToolStripSplitButtonEx()
        {
            // ImageAboveText makes Stacked true, so a new button uses the one-above-the-other
            // layout until TextImageRelation is changed.
            TextImageRelation = TextImageRelation.ImageAboveText;
        }

        public ToolStripSplitButtonEx(string text)
            : this()
        {
            Text = text;
        }

        /// <summary>Gets which part the mouse is over or presses.</summary>
        [Browsable(false)]
        public SplitButtonState ButtonState
        {
            get { return buttonState; }
        }

        private bool Stacked
        {
            get { return TextImageRelation == TextImageRelation.ImageAboveText; }
        }

        private int ArrowSize
        {
            // Twelve logical units, converted to device pixels by DpiAware, used for the arrow's
            // square and its reserved width.
            get { return (int)DpiAware.LogicalToDeviceUnits(12f); }
        }

        /// <summary>Gets the bounds of the part that clicks the button (in the item).</summary>
        [Browsable(false)]
        public Rectangle ImageBounds
        {
            get
            {
                // Stacked example: Height 70 with Font.Height 15 and non-empty text gives
                // TextPartHeight 34 and an image part 36 high. Side by side, Width 100 gives an
                // image part 84 wide. Math.Max keeps the size at zero or more when the item is
                // smaller.
                return Stacked
                    ? new Rectangle(0, 0, Width, Math.Max(0, Height - TextPartHeight))
                    : new Rectangle(0, 0, Math.Max(0, Width - ArrowSize - 4), Height);
            }
        }

        /// <summary>Gets the bounds of the part that drops the menu (in the item).</summary>
        [Browsable(false)]
        public Rectangle ButtonBounds
        {
            get
            {
                Rectangle image = ImageBounds;
                // Takes whatever ImageBounds leaves, starting at its bottom or right edge. The two
                // parts never overlap and together cover the item.
                return Stacked
                    ? new Rectangle(0, image.Bottom, Width, Height - image.Height)
                    : new Rectangle(image.Right, 0, Width - image.Width, Height);
            }
        }

        private int TextPartHeight
        {
            // Reserves two text lines for wrapping, or one when Text is empty, plus 4 pixels. With
            // Font.Height 15 this gives 34 or 19.
            get { return Font.Height * (string.IsNullOrEmpty(Text) ? 1 : 2) + 4; }
        }

        /// <summary>Gets the accessible object of the whole button.</summary>
        [Browsable(false)]
        public AccessibleObject ToolStripSplitButtonExAccessibility
        {
            get { return accessibility ?? (accessibility = new ToolStripSplitButtonExAccessibility(this)); }
        }

        /// <summary>Gets the accessible object of the image part.</summary>
        [Browsable(false)]
        public AccessibleObject PushButtonAccessibility
        {
            get { return pushButtonAccessibility ?? (pushButtonAccessibility = new ToolStripSplitButtonAccessibility(this)); }
        }

        /// <summary>Gets the accessible object of the drop-down part.</summary>
        [Browsable(false)]
        public AccessibleObject DropDownButtonAccessibility
        {
            get { return dropDownButtonAccessibility ?? (dropDownButtonAccessibility = new ToolStripSplitButtonDropDownAccessibility(this)); }
        }

        public override Size GetPreferredSize(Size constrainingSize)
        {
            // A null Text is measured as empty. A missing Image is sized as 16 by 16, so the
            // button keeps room for one.
            Size text = TextRenderer.MeasureText(Text ?? string.Empty, Font);
            Size image = Image != null ? Image.Size : new Size(16, 16);
            if (Stacked)
            {
                // Example: a 32 by 32 image, text 40 wide and ArrowSize 12 give width max(40, 60)
                // = 60 and height 32 + 8 + 34 = 74.
                return new Size(Math.Max(image.Width + 8, text.Width + ArrowSize + 8), image.Height + 8 + TextPartHeight);
            }
            // The 16 extra pixels cover the gaps around the image, the text and the arrow.
            return new Size(image.Width + text.Width + ArrowSize + 16, Math.Max(image.Height, text.Height) + 6);
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            // Returns the cached object, so the control and ToolStripSplitButtonExAccessibility
            // share one instance.
            return ToolStripSplitButtonExAccessibility;
        }

        private void SetState(SplitButtonState state)
        {
            // Skipping unchanged states stops every mouse move from repainting.
            if (buttonState != state)
            {
                buttonState = state;
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);
            // While a part is pressed the state is frozen, so dragging over the other part does
            // not move the pressed look.
            if (buttonState != SplitButtonState.ImagePressed && buttonState != SplitButtonState.ButtonPressed)
            {
                SetState(ImageBounds.Contains(mea.Location) ? SplitButtonState.ImageSelected : SplitButtonState.ButtonSelected);
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // While the menu is open, ButtonPressed stays shown after the mouse leaves.
            // OnDropDownClosed resets it instead.
            if (!DropDown.Visible)
            {
                SetState(SplitButtonState.Normal);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the left button presses a part. Other buttons leave the state unchanged.
            if (e.Button != MouseButtons.Left)
            {
                return;
            }
            if (ImageBounds.Contains(e.Location))
            {
                SetState(SplitButtonState.ImagePressed);
            }
            else
            {
                SetState(SplitButtonState.ButtonPressed);
                // The menu opens on mouse down, not on click.
                ShowDropDown();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Only an image press ends here. It becomes ImageSelected if released inside the image
            // part, else Normal. ButtonPressed lasts until the menu closes.
            if (buttonState == SplitButtonState.ImagePressed)
            {
                SetState(ImageBounds.Contains(e.Location) ? SplitButtonState.ImageSelected : SplitButtonState.Normal);
            }
        }

        /// <summary>
        /// A click counts only on the image part; the drop-down part drops the menu instead.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // This suppresses Click for a press on the drop-down part or while the menu is
            // showing, so only the image part raises it.
            if (buttonState != SplitButtonState.ButtonPressed && !DropDown.Visible)
            {
                base.OnClick(e);
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
            SetState(SplitButtonState.Normal);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle image = ImageBounds;
            Rectangle button = ButtonBounds;
            ProfessionalColorTable colors = new ProfessionalColorTable();
            // Nothing is highlighted when the button is disabled or not under the mouse.
            if (Enabled && buttonState != SplitButtonState.Normal)
            {
                bool imageActive = buttonState == SplitButtonState.ImageSelected || buttonState == SplitButtonState.ImagePressed;
                using (Brush selected = new SolidBrush(colors.ButtonSelectedHighlight))
                using (Brush pressed = new SolidBrush(colors.ButtonPressedHighlight))
                using (Pen border = new Pen(colors.ButtonSelectedHighlightBorder))
                {
                    g.FillRectangle(buttonState == SplitButtonState.ImagePressed ? pressed : imageActive ? selected : Brushes.Transparent, image);
                    g.FillRectangle(buttonState == SplitButtonState.ButtonPressed ? pressed : !imageActive ? selected : Brushes.Transparent, button);
                    // Width - 1 and Height - 1 keep the outline inside the item, because
                    // DrawRectangle includes its right and bottom edge.
                    g.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
                    if (Stacked)
                    {
                        // The divider runs along the shared edge of the two parts, horizontal when
                        // stacked and vertical otherwise.
                        g.DrawLine(border, 0, button.Y, Width, button.Y);
                    }
                    else
                    {
                        g.DrawLine(border, button.X, 0, button.X, Height);
                    }
                }
            }

            ToolStripRenderer renderer = Owner != null ? Owner.Renderer : null;
            Rectangle textBounds;
            Rectangle arrow;
            if (Stacked)
            {
                if (Image != null)
                {
                    // Centres the image in its part. Example: a 32-pixel image in a part 60 wide
                    // is drawn at x = 14.
                    g.DrawImage(Image, image.X + (image.Width - Image.Width) / 2, image.Y + (image.Height - Image.Height) / 2, Image.Width, Image.Height);
                }
                // The text gets two lines starting 2 pixels below the divider. The arrow sits in a
                // square at the bottom of the same part.
                textBounds = new Rectangle(button.X, button.Y + 2, button.Width, Font.Height * 2);
                arrow = new Rectangle(button.X + (button.Width - ArrowSize) / 2, button.Bottom - ArrowSize, ArrowSize, ArrowSize);
            }
            else
            {
                int x = 3;
                if (Image != null)
                {
                    g.DrawImage(Image, x, (Height - Image.Height) / 2, Image.Width, Image.Height);
                    x += Image.Width + 3;
                }
                // The text starts after the image and its 3-pixel gaps: with a 16-wide image, x is
                // 22. It is clipped to the image part, so it never runs under the arrow.
                textBounds = new Rectangle(x, 0, Math.Max(0, image.Width - x), Height);
                arrow = new Rectangle(button.X + (button.Width - ArrowSize) / 2, (Height - ArrowSize) / 2, ArrowSize, ArrowSize);
            }
            // Disabled text and the arrow both use GrayText.
            Color fore = Enabled ? ForeColor : SystemColors.GrayText;
            TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis;
            if (!Stacked)
            {
                // Side by side, the text is one vertically centred line without WordBreak, cut
                // with an ellipsis.
                flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
            }
            TextRenderer.DrawText(g, Text, Font, textBounds, fore, flags);
            if (renderer != null)
            {
                renderer.DrawArrow(new ToolStripArrowRenderEventArgs(g, this, arrow, fore, ArrowDirection.Down));
            }
        }
    }
}
