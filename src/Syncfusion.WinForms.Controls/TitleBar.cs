/*
 * Paints a custom caption for an SfForm and records where each caption part ended up, so other
 * code can read the button areas through the Rect properties. DrawCaption is the entry point. It
 * fills the caption bar, plus a second strip below it when the form is an MDI container whose
 * active child is maximized. It then draws the text, the close, maximize, minimize and help
 * buttons, the icon and any caption images, in that order. Because the rectangles are written
 * while painting, they describe the last paint and stay Rectangle.Empty until the first one.
 * DrawCaptionBar must run before DrawMdiButtons, since it sets the strip that the MDI buttons are
 * laid out from.
 */
namespace Syncfusion.WinForms.Controls
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using System.Windows.Forms.VisualStyles;
    using Syncfusion.WinForms.Core;
    using Syncfusion.WinForms.Core.Utils;

    /// <summary>
    /// Holds only a form reference and layout rectangles. Disposing just drops the form reference,
    /// and every drawing and layout method reads that form, so none of them can be called after
    /// Dispose.
    /// </summary>
    internal class TitleBar : IDisposable
    {
        /// <summary>
        /// Owning form. Sizes, styles, window state and flags are read from it on every call rather
        /// than cached here.
        /// </summary>
        private SfForm sfForm = null;
        /// <summary>
        /// Hit areas of the title-bar buttons, rewritten each time DrawCaptionButtons runs with a
        /// visible control box.
        /// </summary>
        private Rectangle closeRect = Rectangle.Empty;
        private Rectangle maximizeRect = Rectangle.Empty;
        private Rectangle minimizeRect = Rectangle.Empty;
        private Rectangle helpRect = Rectangle.Empty;
        private Rectangle iconRect = Rectangle.Empty;
        /// <summary>
        /// Button areas inside the MDI strip. They are set only while an active child is maximized;
        /// otherwise they keep whatever value they last had.
        /// </summary>
        private Rectangle mdiCloseRect = Rectangle.Empty;
        private Rectangle mdiMaximizeRect = Rectangle.Empty;
        private Rectangle mdiMinimizeRect = Rectangle.Empty;
        private Rectangle mdiHelpRect = Rectangle.Empty;
        private Rectangle mdiIconRect = Rectangle.Empty;
        /// <summary>
        /// Caption text area built in DrawCaption; DrawCaptionText narrows it further before
        /// drawing.
        /// </summary>
        private Rectangle textRect = Rectangle.Empty;
        
        /// <summary>
        /// Glyph areas inside the buttons: the close cross, the maximize square and the restore
        /// squares. maxIconRect is shifted and then shifted back during drawing, so its stored
        /// value must end up unchanged.
        /// </summary>
        private Rectangle closeIconRect = Rectangle.Empty;
        private Rectangle maxIconRect = Rectangle.Empty;
        private Rectangle restoreIconRect = Rectangle.Empty;
        /// <summary>
        /// Strip below the main caption that hosts a maximized child's buttons. DrawCaptionBar sets
        /// it and CalculateMdiButtonsRect reads only its width.
        /// </summary>
        private Rectangle mdiCaptionRect = Rectangle.Empty;
        

        /// <summary>
        /// Initializes a new instance of the TitleBar class.
        /// </summary>
        /// <param name="form">SfForm </param>
        public TitleBar(SfForm form)
        {
            this.sfForm = form;
        }

        /// <summary>
        /// This is the rectangle in which the close button will be displayed.
        /// </summary>
        internal Rectangle CloseRect
        {
            // Reflects the last DrawCaptionButtons call. It is not refreshed while ControlBox is
            // false or the border style is None.
            get
            {
                return this.closeRect;
            }
        }

        /// <summary>
        /// This is the rectangle in which the maximize button will be displayed.
        /// </summary>
        internal Rectangle MaximizeRect
        {
            // The X set by CalculateMaximizeRect can be overwritten in DrawCaptionButtons when the
            // close button is hidden, so the value is final only after that method has run.
            get
            {
                return this.maximizeRect;
            }
        }

        /// <summary>
        /// This is the rectangle in which the minimize button will be displayed.
        /// </summary>
        internal Rectangle MinimizeRect
        {
            get
            {
                return this.minimizeRect;
            }
        }

        /// <summary>
        /// This is the rectangle in which the help button will be displayed.
        /// </summary>
        internal Rectangle HelpRect
        {
            get
            {
                return this.helpRect;
            }
        }

        /// <summary>
        /// This is the rectangle in which the icon will be displayed.
        /// </summary>
        internal Rectangle IconRect
        {
            // Set only when ShowIcon and ControlBox are both true; otherwise it keeps its last
            // value.
            get
            {
                return this.iconRect;
            }
        }

        /// <summary>
        /// This is the rectangle in which the close button in the mdi child form will be displayed.
        /// </summary>
        internal Rectangle MdiCloseRect
        {
            get
            {
                return this.mdiCloseRect;
            }
        }

        /// <summary>
        /// This is the rectangle in which the maximize button in the mdi child form will be displayed.
        /// </summary>
        internal Rectangle MdiMaximizeRect
        {
            get
            {
                return this.mdiMaximizeRect;
            }
        }

        /// <summary>
        /// This is the rectangle in which the minimize button in the mdi child form will be displayed.
        /// </summary>
        internal Rectangle MdiMinimizeRect
        {
            get
            {
                return this.mdiMinimizeRect;
            }
        }

        /// <summary>
        /// This is the rectangle in which the help button in the mdi child form will be displayed.
        /// </summary>
        internal Rectangle MdiHelpRect
        {
            get
            {
                return this.mdiHelpRect;
            }
        }

        /// <summary>
        /// Called while disposing the instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The class declares no finalizer, so this call matters only for a subclass that adds
            // one.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This will used to draw title bar of the form.
        /// </summary>
        /// <param name="graphics">Graphics instance</param>
        /// <param name="rect">rect to draw the title bar</param>
        internal void DrawCaption(Graphics graphics, Rectangle rect)
        {
            // The border width depends on focus: the active style's width is used while the form
            // contains focus, and the inactive style's width otherwise. Every layout method
            // repeats this choice so that positions stay consistent.
            float borderThickness = (this.sfForm.ContainsFocus) ? this.sfForm.Style.Border.Width : this.sfForm.Style.InactiveBorder.Width;
            int captionHeight = this.sfForm.GetCaptionBarHeight();
            Form childForm = this.sfForm.ActiveMdiChild;
            SfForm sfMdiForm = childForm as SfForm;
            int mdiCaptionheight = this.sfForm.GetMdiCaptionBarHeight();
            Color titleBarBackColor = this.sfForm.Style.TitleBar.BackColor;
            Color mdiTitleBarBackColor = this.sfForm.Style.MdiChild.TitleBarBackColor;
            bool isWindows11 = this.sfForm.IsWindows11;
            // The text box starts 20 px past the border plus the left padding. Its top padding is
            // dropped for rounded Windows 11 frames that are not MDI children. For example, with
            // width 800, border 1 and zero padding, the box is X 21, width 774 and height equal to
            // the caption height.
            this.textRect = new Rectangle((int)borderThickness + 20 + this.sfForm.Style.TitleBar.Padding.Left, (int)borderThickness + ((this.sfForm.AllowRoundedCorners && isWindows11 && !this.sfForm.IsMdiChild) ? 0 :  this.sfForm.Style.TitleBar.Padding.Top), rect.Width - (25 + (int)borderThickness + this.sfForm.Style.TitleBar.Padding.Right), captionHeight - this.sfForm.Style.TitleBar.Padding.Bottom);

            // The main bar is painted first so that every later part draws over its fill. This
            // call also stores mdiCaptionRect, which DrawMdiButtons reads later.
            this.DrawCaptionBar(graphics, this.CalculateTitleBarRectangle(rect, captionHeight), titleBarBackColor);
            if (this.sfForm.IsMdiContainer && childForm != null && childForm.WindowState == FormWindowState.Maximized)
            {
                // The MDI strip sits directly under the main bar. It uses the same 4 px top offset
                // that CalculateTitleBarRectangle applies to non-rounded frames.
                this.DrawCaptionBar(graphics, new Rectangle((int)borderThickness, 4 + (int)borderThickness + captionHeight, rect.Width - (int)borderThickness, mdiCaptionheight), mdiTitleBarBackColor);
            }

            this.DrawCaptionText(graphics, this.textRect);

            // Button layout runs before the icon is drawn, and it ends by drawing the MDI buttons,
            // which needs mdiCaptionRect from the step above.
            this.DrawCaptionButtons(graphics, new Rectangle(0, 0, rect.Width, captionHeight));

            // The icon is drawn after the bar fill so that its optional back color and image sit
            // on top of the bar.
            this.DrawCaptionIcon(graphics, new Rectangle(0, 0, rect.Width, captionHeight));

            // The container's own caption image is drawn at its configured location with no
            // vertical offset.
            this.DrawCaptionImage(graphics, this.sfForm, 0);
            // Only an SfForm child has a style with a caption image. Its image is pushed down by
            // captionHeight so that it lands in the MDI strip.
            if (this.sfForm.IsMdiContainer && sfMdiForm != null && childForm.WindowState == FormWindowState.Maximized)
            {
                this.DrawCaptionImage(graphics, sfMdiForm, captionHeight);
            }
        }

        /// <summary>
        /// Draws the close button in the title bar.
        /// </summary>
        /// <param name="g">Graphics instance</param>
        /// <param name="backColor">BackColor of the button</param>
        /// <param name="buttonColor">ForeColor of ther button</param>
        /// <param name="image">Background image</param>
        internal void DrawCloseButton(Graphics g, Color backColor, Color buttonColor, Image image)
        {
            // When this form is a maximized MDI child, no title-bar buttons are drawn for it; the
            // container draws the child's buttons in its strip through DrawMdiButtons.
            if (this.sfForm.IsMdiChild && this.sfForm.WindowState == FormWindowState.Maximized)
            {
                return;
            }

            // The one-unit pen width is scaled to device units so that the cross keeps a
            // consistent weight at higher DPI.
            using (Pen pen = new Pen(buttonColor, (int)DpiAware.LogicalToDeviceUnits(1f)))
            {
                // The button area is filled first, so an image or glyph is drawn over the
                // title-bar color.
                g.FillRectangle(new SolidBrush(backColor), this.closeRect);
                if (image != null)
                {
                    // A supplied image is stretched to the whole button and replaces the drawn
                    // glyph.
                    g.DrawImage(image, this.closeRect);
                }
                else
                {
                    // Two diagonals across closeIconRect form the cross. closeIconRect must
                    // already be set by DrawCaptionButtons.
                    g.DrawLine(pen, this.closeIconRect.X, this.closeIconRect.Y, this.closeIconRect.Right, this.closeIconRect.Bottom);
                    g.DrawLine(pen, this.closeIconRect.X + this.closeIconRect.Width, this.closeIconRect.Y, this.closeIconRect.X, this.closeIconRect.Bottom);
                }
            }
        }

        /// <summary>
        /// Draws the help button in the title bar.
        /// </summary>
        /// <param name="g">Graphics instance</param>
        /// <param name="backColor">BackColor of the button</param>
        /// <param name="buttonColor">ForeColor of ther button</param>
        /// <param name="image">Background image</param>
        internal void DrawHelpButton(Graphics g, Color backColor, Color buttonColor, Image image)
        {
            if (this.sfForm.IsMdiChild && this.sfForm.WindowState == FormWindowState.Maximized)
            {
                return;
            }

            // The help button is filled and then drawn with either a stretched image or a centred
            // "?" glyph.
            g.FillRectangle(new SolidBrush(backColor), this.helpRect);
            if (image != null)
            {
                g.DrawImage(image, this.helpRect);
            }
            else
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;

                // The glyph is a question mark in 14-point Segoe UI, centred both ways inside
                // helpRect.
                g.DrawString("?", new Font("Segoe UI", 14, FontStyle.Regular), new SolidBrush(buttonColor), this.helpRect, strFormat);
            }
        }

        /// <summary>
        /// Draws the minimize button as either a stretched image, a horizontal bar or, for a
        /// minimized MDI child, a restore glyph made of two overlapping squares.
        /// </summary>
        internal void DrawMinimizeButton(Graphics g, Color backColor, Color buttonColor, Image image)
        {
            int buttonWidth = this.sfForm.GetMinButtonSize().Width;
            // Inner glyph width. The bar is inset by (buttonWidth - padding) / 2 on each side.
            int padding = (int)DpiAware.LogicalToDeviceUnits(10);
            if (this.sfForm.IsMdiChild && this.sfForm.WindowState == FormWindowState.Maximized)
            {
                return;
            }

            using (Pen pen = new Pen(buttonColor))
            {
                pen.Width = (int)DpiAware.LogicalToDeviceUnits(1f);
                g.FillRectangle(new SolidBrush(backColor), this.minimizeRect);
                if (image != null)
                {
                    g.DrawImage(image, this.minimizeRect);
                }
                else if (this.sfForm.WindowState == FormWindowState.Minimized && this.sfForm.IsMdiChild)
                {
                    // Square of 9 logical units, centred in the button and nudged down 1 px. The
                    // two squares are offset by 2 units.
                    int padding1 = (int)DpiAware.LogicalToDeviceUnits(9);
                    int padding2 = (int)DpiAware.LogicalToDeviceUnits(2);
                    this.restoreIconRect = new Rectangle(this.minimizeRect.X + (this.minimizeRect.Width - padding1) / 2, this.minimizeRect.Y + 1 + (this.minimizeRect.Height - padding1) / 2, padding1, padding1);
                
                    g.FillRectangle(new SolidBrush(backColor), this.minimizeRect);
                    // The back square is drawn shifted right and up. The rectangle is then shifted
                    // back, filled with the back color to erase the overlapped lines, and outlined
                    // as the front square.
                    this.restoreIconRect.X += padding2;
                    this.restoreIconRect.Y -= padding2;
                    g.DrawRectangle(pen, this.restoreIconRect);
                    this.restoreIconRect.X -= padding2;
                    this.restoreIconRect.Y += padding2;
                    g.FillRectangle(new SolidBrush(backColor), this.restoreIconRect);
                    g.DrawRectangle(pen, this.restoreIconRect);
                }
                else
                {
                    // A horizontal line across the vertical middle. For example, with a 46 px
                    // button and padding 10, the line is inset 18 px from each side, leaving it 10
                    // px long.
                    g.DrawLine(pen, this.minimizeRect.X + ((buttonWidth - padding) / 2), this.minimizeRect.Y + (this.minimizeRect.Height / 2), this.minimizeRect.Right - ((buttonWidth - padding) / 2), this.minimizeRect.Y + (this.minimizeRect.Height / 2));
                }
            }
        }

        /// <summary>
        /// Draws the maximize button: one square in the normal or minimized state, and two
        /// overlapping squares (restore) when maximized.
        /// </summary>
        internal void DrawMaximizeButton(Graphics g, Color backColor, Color buttonColor, Image image)
        {
            if (this.sfForm.IsMdiChild && this.sfForm.WindowState == FormWindowState.Maximized)
            {
                return;
            }

            g.FillRectangle(new SolidBrush(backColor), this.maximizeRect);
            if (image != null)
            {
                g.DrawImage(image, this.maximizeRect);
            }
            else
            {
                using (Pen pen = new Pen(buttonColor))
                {
                    // Offset between the two restore squares, in device units.
                    int distance = (int)DpiAware.LogicalToDeviceUnits(2f);
                    pen.Width = DpiAware.LogicalToDeviceUnits(1f);
                    if (this.sfForm.WindowState == FormWindowState.Normal || this.sfForm.WindowState == FormWindowState.Minimized)
                    {
                        g.DrawRectangle(pen, this.maxIconRect);
                    }
                    else if (this.sfForm.WindowState == FormWindowState.Maximized)
                    {
                        // The back square is drawn shifted right and up. maxIconRect is then
                        // restored, filled to hide the lines behind it, and outlined as the front
                        // square. The restore keeps the field stable for later paints.
                        this.maxIconRect.X += distance;
                        this.maxIconRect.Y -= distance;
                        g.DrawRectangle(pen, this.maxIconRect);
                        this.maxIconRect.X -= distance;
                        this.maxIconRect.Y += distance;
                        g.FillRectangle(new SolidBrush(backColor), this.maxIconRect);
                        g.DrawRectangle(pen, this.maxIconRect);
                    }
                }
            }
        }

        /// <summary>
        /// Draws button in the title bar.
        /// </summary>
        /// <param name="g">Graphics instance</param>
        /// <param name="rect">button rect</param>
        internal void DrawCaptionButtons(Graphics g, Rectangle rect)
        {
            // Title-bar buttons are laid out and drawn only when the control box is shown and the
            // form has a border. The MDI strip buttons at the end are handled regardless of these
            // flags.
            if (this.sfForm.ControlBox && this.sfForm.FormBorderStyle != FormBorderStyle.None)
            {
                bool isWindows11 = this.sfForm.IsWindows11;
                Size closeButtonSize = this.sfForm.GetCloseButtonSize();
                Size maximizeButtonSize = this.sfForm.GetMaxButtonSize();
                Size minimizeButtonSize = this.sfForm.GetMinButtonSize();
                Size helpButtonSize = this.sfForm.GetHelpButtonSize();
                int closeButtonWidth = closeButtonSize.Width;
                int closeButtonHeight = closeButtonSize.Height;
                int maxButtonWidth = maximizeButtonSize.Width;
                int maxButtonHeight = maximizeButtonSize.Height;
                int minButtonWidth = minimizeButtonSize.Width;
                int minButtonHeight = minimizeButtonSize.Height;
                int helpButtonWidth = helpButtonSize.Width;
                int helpButtonHeight = helpButtonSize.Height;

                int padding = (int)DpiAware.LogicalToDeviceUnits(10);
                Color titleBarBackColor = this.sfForm.Style.TitleBar.BackColor;
                float borderThickness = (this.sfForm.ContainsFocus) ? this.sfForm.Style.Border.Width : this.sfForm.Style.InactiveBorder.Width;
                int MinButtonY;
                // A minimized form uses the MDI button heights, reduced by twice the border when
                // the border is not 1. For example, with border 2, Y is 4 and each height shrinks
                // by 4; with border 1, Y is 6 and the heights are unchanged.
                if (this.sfForm.WindowState == FormWindowState.Minimized)
                {
                    int newBorderThickness = 0;
                    if (borderThickness != 1)
                    {
                        newBorderThickness = 2 * (int)borderThickness;
                        MinButtonY = 2 * (int)borderThickness;
                    }
                    else
                    {
                        MinButtonY = 5 + (int)borderThickness;
                    }

                    closeButtonHeight = this.sfForm.GetMdiCloseButtonSize().Height - newBorderThickness;
                    maxButtonHeight = this.sfForm.GetMdiMaxButtonSize().Height - newBorderThickness;
                    minButtonHeight = this.sfForm.GetMdiMinButtonSize().Height - newBorderThickness;
                }
                else
                {
                    // In the normal layout, buttons sit 5 px below the border. Rounded Windows 11
                    // frames that are not MDI children sit flush against the border.
                    MinButtonY = ((this.sfForm.AllowRoundedCorners && isWindows11 && !this.sfForm.IsMdiChild) ? 0 : 5)  + (int)borderThickness;
                }

                // Each button is placed relative to the one before it, starting from close. For
                // example, with width 800, border 1 and 46 px buttons, the X positions are close
                // 752, maximize 706, minimize 660 and help 614.
                this.closeRect = this.CalculateCloseRect(rect, borderThickness, closeButtonWidth, closeButtonHeight, MinButtonY);

                this.maximizeRect = this.CalculateMaximizeRect(this.closeRect, maxButtonWidth, maxButtonHeight, MinButtonY);

                 this.minimizeRect = this.CalculateMinimizeRect(this.maximizeRect, minButtonWidth, minButtonHeight, MinButtonY);

                this.helpRect = this.CalculateHelpRect(this.minimizeRect, helpButtonWidth, helpButtonHeight, MinButtonY);

                // The cross is a padding-sized square centred in the close button. For example,
                // with a 46x30 button and padding 10, it is offset 18 right and 10 down.
                this.closeIconRect = new Rectangle(this.closeRect.X + ((closeButtonWidth - padding) / 2),
                                this.closeRect.Y + ((closeButtonHeight - padding) / 2), padding, padding);

                if (this.sfForm.CloseButtonVisible)
                {
                    this.DrawCloseButton(g, titleBarBackColor, this.sfForm.Style.TitleBar.CloseButtonForeColor, this.sfForm.Style.TitleBar.CloseButtonImage);
                }

                if (this.sfForm.MaximizeBox)
                {
                    if (this.sfForm.CloseButtonVisible)
                    {
                        // The position is recomputed so that a hidden button leaves no gap.
                        // Without a visible close button, maximize takes the close slot; under
                        // right-to-left layout it moves right instead of left.
                        this.maximizeRect.X = this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true ? this.closeRect.X + maxButtonWidth : this.closeRect.X - maxButtonWidth;
                    }
                    else
                    {
                        this.maximizeRect.X = this.closeRect.X;
                    }

                    // Horizontal centring uses a 12-unit width, while the square itself is
                    // padding-sized, so the glyph sits slightly left of centre.
                    this.maxIconRect = new Rectangle(this.maximizeRect.X + ((maxButtonWidth - (int)DpiAware.LogicalToDeviceUnits(12)) / 2),
                                                this.maximizeRect.Y + ((maxButtonHeight - padding) / 2), padding, padding);

                    this.DrawMaximizeButton(g, titleBarBackColor, this.sfForm.Style.TitleBar.MaximizeButtonForeColor, this.sfForm.Style.TitleBar.MaximizeButtonImage);
                }

                if (this.sfForm.MinimizeBox)
                {
                    // Minimize follows the nearest visible button to its right: maximize first,
                    // then close. If neither is shown, it takes the close slot.
                    if (this.sfForm.MaximizeBox)
                    {
                        this.minimizeRect.X = this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true ? this.maximizeRect.X + minButtonWidth : this.maximizeRect.X - minButtonWidth;
                    }
                    else if (this.sfForm.CloseButtonVisible)
                    {
                        this.minimizeRect.X = this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true ? this.closeRect.X + minButtonWidth : this.closeRect.X - minButtonWidth;
                    }
                    else
                    {
                        this.minimizeRect.X = this.closeRect.X;
                    }

                    this.DrawMinimizeButton(g, titleBarBackColor, this.sfForm.Style.TitleBar.MinimizeButtonForeColor, this.sfForm.Style.TitleBar.MinimizeButtonImage);
                }

                if (this.sfForm.HelpButton)
                {
                    // Help follows the nearest visible of minimize, maximize and close. This
                    // reuses X values that were already adjusted above, so the order of these
                    // blocks matters.
                    if (this.sfForm.MinimizeBox)
                    {
                        this.helpRect.X = this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true ? this.minimizeRect.X + helpButtonWidth : this.minimizeRect.X - helpButtonWidth;
                    }
                    else if (this.sfForm.MaximizeBox)
                    {
                        this.helpRect.X = this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true ? this.maximizeRect.X + helpButtonWidth : this.maximizeRect.X - helpButtonWidth;
                    }
                    else if (this.sfForm.CloseButtonVisible)
                    {
                        this.helpRect.X = this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true ? this.closeRect.X + helpButtonWidth : this.closeRect.X - helpButtonWidth;
                    }
                    else
                    {
                        this.helpRect.X = this.closeRect.X;
                    }

                    this.DrawHelpButton(g, titleBarBackColor, this.sfForm.Style.TitleBar.HelpButtonForeColor, this.sfForm.Style.TitleBar.HelpButtonImage);
                }
            }

            // Runs even when the control box is hidden, since the MDI strip belongs to the active
            // child rather than to this form's own buttons.
            this.DrawMdiButtons(g);
        }

        /// <summary>
        /// Draws the MDI help button as either a stretched image or a centred "?" glyph.
        /// </summary>
        internal void DrawMdiHelpButton(Graphics g, Color foreColor, Image image)
        {
            if (image != null)
            {
                g.DrawImage(image, this.MdiHelpRect);
            }
            else
            {
                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;
                // The MDI strip glyph uses a smaller 9-point Times New Roman font, centred in
                // mdiHelpRect.
                g.DrawString("?", new Font("Times New Roman", 9, FontStyle.Regular), new SolidBrush(foreColor), this.mdiHelpRect, strFormat);
            }
        }

        /// <summary>
        /// Draws the MDI close button as either a stretched image or a cross.
        /// </summary>
        internal void DrawMdiCloseButton(Graphics g, Color foreColor, Image image)
        {
            Size closeButtonSize = this.sfForm.GetMdiCloseButtonSize();
            int closeButtonWidth = closeButtonSize.Width;
            int closeButtonHeight = closeButtonSize.Height;
            if (image != null)
            {
                g.DrawImage(image, this.mdiCloseRect);
            }
            else
            {
                using (Pen pen = new Pen(foreColor))
                {
                    int padding = (int)DpiAware.LogicalToDeviceUnits(8);
                    pen.Width = DpiAware.LogicalToDeviceUnits(1f);
                    // The cross is an 8-unit square centred using the MDI close button size, not
                    // the stored rectangle's size; the two are equal right after
                    // CalculateMdiButtonsRect.
                    Rectangle rect = new Rectangle(this.mdiCloseRect.X + ((closeButtonWidth - padding) / 2),
                                                   this.mdiCloseRect.Y + ((closeButtonHeight - padding) / 2), padding, padding);
                    g.DrawLine(pen, rect.X, rect.Y, rect.Right, rect.Bottom);
                    g.DrawLine(pen, rect.X + rect.Width, rect.Y, rect.X, rect.Bottom);
                }
            }
        }

        /// <summary>
        /// Draws the MDI maximize button as either a stretched image or a restore glyph.
        /// </summary>
        internal void DrawMdiMaximizeButton(Graphics g, Color backColor, Color foreColor, Image image)
        {
            Size maximizeButtonSize = this.sfForm.GetMdiMaxButtonSize();
            int maxButtonWidth = maximizeButtonSize.Width;
            int maxButtonHeight = maximizeButtonSize.Height;

            if (image != null)
            {
                g.DrawImage(image, this.MdiMaximizeRect);
            }
            else
            {
                using (Pen pen = new Pen(foreColor))
                {
                    int padding = (int)DpiAware.LogicalToDeviceUnits(7);
                    int distance = (int)DpiAware.LogicalToDeviceUnits(2);
                    pen.Width = DpiAware.LogicalToDeviceUnits(1f);
                    // A 7-unit square is centred in the button and outlined as the back square. It
                    // is then moved left and down by 2, filled with backColor and outlined again,
                    // so the front square covers the lower left.
                    Rectangle rect = new Rectangle(this.mdiMaximizeRect.X + ((maxButtonWidth - padding) / 2),
                                                   this.mdiMaximizeRect.Y + ((maxButtonHeight - padding) / 2),
                                                   padding, padding);
                    g.DrawRectangle(pen, rect);
                    rect.X -= distance;
                    rect.Y += distance;
                    g.FillRectangle(new SolidBrush(backColor), rect);
                    g.DrawRectangle(pen, rect);
                }
            }
        }

        /// <summary>
        /// Draws the MDI minimize button as either a stretched image or a horizontal bar.
        /// </summary>
        internal void DrawMdiMinimizeButton(Graphics g, Color foreColor, Image image)
        {
            int buttonWidth = this.sfForm.GetMdiMinButtonSize().Width;

            if (image != null)
            {
                g.DrawImage(image, this.MdiMinimizeRect);
            }
            else
            {
                using (Pen pen = new Pen(foreColor))
                {
                    int padding = (int)DpiAware.LogicalToDeviceUnits(8);
                    pen.Width = DpiAware.LogicalToDeviceUnits(1f);
                    // A horizontal bar at mid-height, inset by (width - 8 units) / 2 on each side.
                    g.DrawLine(pen, this.mdiMinimizeRect.X + ((buttonWidth - padding) / 2), this.mdiMinimizeRect.Y + (this.mdiMinimizeRect.Height / 2), this.mdiMinimizeRect.Right - ((buttonWidth - padding) / 2), this.mdiMinimizeRect.Y + (this.mdiMinimizeRect.Height / 2));
                }
            }
        }

        internal void DrawMdiButtons(Graphics g)
        {
            Form childForm = this.sfForm.ActiveMdiChild;
            // MDI buttons are needed only while this form is a container and its active child is
            // maximized, which is when the child's own caption is not painted.
            if (childForm != null && childForm.WindowState == FormWindowState.Maximized && this.sfForm.IsMdiContainer)
            {
                // Lays out the MDI buttons from the strip stored by DrawCaptionBar, so they
                // reflect the current strip width.
                this.CalculateMdiButtonsRect(this.mdiCaptionRect);

                this.DrawMdiCloseButton(g, this.sfForm.Style.MdiChild.CloseButtonForeColor, this.sfForm.Style.MdiChild.CloseButtonImage);

                this.DrawMdiMaximizeButton(g, this.sfForm.Style.MdiChild.TitleBarBackColor, this.sfForm.Style.MdiChild.MaximizeButtonForeColor, this.sfForm.Style.MdiChild.MaximizeButtonImage);

                this.DrawMdiMinimizeButton(g, this.sfForm.Style.MdiChild.MinimizeButtonForeColor, this.sfForm.Style.MdiChild.MinimizeButtonImage);

                // The help glyph follows the child's HelpButton flag, which matches the condition
                // under which mdiHelpRect was refreshed.
                if (childForm.HelpButton)
                {
                    this.DrawMdiHelpButton(g, this.sfForm.Style.MdiChild.HelpButtonForeColor, this.sfForm.Style.MdiChild.HelpButtonImage);
                }
            }
        }

        protected void Dispose(bool dispose)
        {
            if (!dispose)
            {
                return;
            }

            // Releasing the form reference is the only cleanup; the rectangles are plain values.
            this.sfForm = null;
        }

        private Rectangle CalculateCloseRect(Rectangle rect, float borderThickness, int buttonWidth, int buttonHeight, int y)
        {
            // The close button is right-aligned, 1 px plus the border width in from the right
            // edge.
            Rectangle btnRect = new Rectangle(rect.Width - (buttonWidth + 1 + (int)borderThickness), y, buttonWidth, buttonHeight);
            if (this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true)
            {
                // Under mirrored right-to-left layout, close moves to the left edge just inside
                // the border.
                btnRect.X = rect.Left + (int)borderThickness;
            }

            return btnRect;
        }

        private Rectangle CalculateMaximizeRect(Rectangle closeRect, int buttonWidth, int buttonHeight, int y)
        {
            // Placed immediately left of close, or immediately right of it when mirrored; the same
            // rule applies to minimize and help below.
            Rectangle btnRect = new Rectangle(closeRect.Left - buttonWidth, y, buttonWidth, buttonHeight);
            if (this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true)
            {
                btnRect.X = closeRect.X + buttonWidth;
            }

            return btnRect;
        }

        private Rectangle CalculateMinimizeRect(Rectangle maximizeRect, int buttonWidth, int buttonHeight, int y)
        {
            Rectangle btnRect = new Rectangle(maximizeRect.Left - buttonWidth, y, buttonWidth, buttonHeight);
            if (this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true)
            {
                btnRect.X = maximizeRect.X + buttonWidth;
            }

            return btnRect;
        }

        private Rectangle CalculateHelpRect(Rectangle minimizeRect, int buttonWidth, int buttonHeight, int y)
        {
            Rectangle btnRect = new Rectangle(minimizeRect.Left - buttonWidth, y, buttonWidth, buttonHeight);
            if (this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true)
            {
                btnRect.X = minimizeRect.X + buttonWidth;
            }

            return btnRect;
        }

        private void CalculateMdiButtonsRect(Rectangle mdiCaptionRect)
        {
            int captionHeight = this.sfForm.GetCaptionBarHeight();
            int mdiCaptionheight = this.sfForm.GetMdiCaptionBarHeight();
            float borderThickness = (this.sfForm.ContainsFocus) ? this.sfForm.Style.Border.Width : this.sfForm.Style.InactiveBorder.Width;
            Form childForm = this.sfForm.ActiveMdiChild;
            Size closeButtonSize = this.sfForm.GetMdiCloseButtonSize();
            Size maxButtonSize = this.sfForm.GetMdiMaxButtonSize();
            Size minButtonSize = this.sfForm.GetMdiMinButtonSize();
            Size helpButtonSize = this.sfForm.GetMdiHelpButtonSize();
            // The bottom edge of the MDI strip, measured from the top of the form.
            int mdiCaptionY = captionHeight + mdiCaptionheight;

            // Each MDI button is bottom-aligned 4 px above the strip's bottom edge, and close is
            // 10 px in from the right. For example, with caption 31, strip 24, border 1 and a 20
            // px tall button, Y is 31 + 24 + 1 - 20 - 4 = 32.
            this.mdiCloseRect = new Rectangle(mdiCaptionRect.Width - closeButtonSize.Width - 10, mdiCaptionY + (int)borderThickness - closeButtonSize.Height - 4, closeButtonSize.Width, closeButtonSize.Height);
            this.mdiMaximizeRect = new Rectangle(this.mdiCloseRect.Left - maxButtonSize.Width, mdiCaptionY + (int)borderThickness - maxButtonSize.Height - 4, maxButtonSize.Width, maxButtonSize.Height);
            this.mdiMinimizeRect = new Rectangle(this.mdiMaximizeRect.Left - minButtonSize.Width, mdiCaptionY + (int)borderThickness - minButtonSize.Height - 4, minButtonSize.Width, minButtonSize.Height);
            // The help area is computed only when the child shows a help button; otherwise the
            // previous value is left alone.
            if (childForm != null && childForm.HelpButton)
            {
                this.mdiHelpRect = new Rectangle(this.mdiMinimizeRect.Left - helpButtonSize.Width, mdiCaptionY + (int)borderThickness - helpButtonSize.Height - 4, helpButtonSize.Width, helpButtonSize.Height);
            }

            // Mirrored layout runs left to right from X 10: close, then maximize, minimize and
            // help, each directly after the previous one.
            if (this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true)
            {
                this.mdiCloseRect.X = 10;
                this.mdiMaximizeRect.X = this.mdiCloseRect.X + this.mdiCloseRect.Width;
                this.mdiMinimizeRect.X = this.mdiMaximizeRect.X + this.mdiMaximizeRect.Width;
                if (childForm != null && childForm.HelpButton)
                {
                    this.mdiHelpRect.X = this.mdiMinimizeRect.X + this.mdiMinimizeRect.Width;
                }
            }
        }

        private Rectangle CalculateTitleBarRectangle(Rectangle rect, int captionHeight)
        {
            float borderThickness = (this.sfForm.ContainsFocus) ? this.sfForm.Style.Border.Width : this.sfForm.Style.InactiveBorder.Width;
            bool isWindows11 = this.sfForm.IsWindows11;
            // The bar spans from the border to the right edge, at caption height. It drops 4 px
            // except for rounded Windows 11 frames that are not MDI children.
            return new Rectangle((int)borderThickness, (int)borderThickness + ((this.sfForm.AllowRoundedCorners && isWindows11  && !this.sfForm.IsMdiChild) ?  0 : 4), rect.Width - (int)borderThickness, captionHeight);
        }

        private void DrawCaptionIcon(Graphics g, Rectangle rect)
        {
            // The icon and any icon back fill are drawn only with both ShowIcon and ControlBox
            // set.
            if (this.sfForm.ShowIcon && this.sfForm.ControlBox)
            {
                this.iconRect = this.CalculateIconRectangle(rect);
                Form child = this.sfForm.ActiveMdiChild;
                float borderThickness = (this.sfForm.ContainsFocus) ? this.sfForm.Style.Border.Width : this.sfForm.Style.InactiveBorder.Width;
                if (this.sfForm.IsMdiContainer && child != null && child.WindowState == FormWindowState.Maximized)
                {
                    // The child icon's position depends on iconRect, which was just computed, when
                    // the child is not an SfForm.
                    this.CalculateMdiIconRectangle();
                    // The strip's icon background is filled only when a value has been stored for
                    // the MDI icon back color. It spans from X 1 to 5 px past the icon.
                    if (this.sfForm.Style.MdiChild.HasValue(Styles.MdiChildStyleInfoStore.IconBackColorProperty))
                    {
                        g.FillRectangle(new SolidBrush(this.sfForm.Style.MdiChild.IconBackColor),
                                        new Rectangle(1,
                                                      this.sfForm.GetCaptionBarHeight() + 4 + (int)borderThickness,
                                                      this.mdiIconRect.Right + 5, this.sfForm.GetMdiCaptionBarHeight()));
                    }

                    // The maximized child's own icon is drawn in the MDI strip.
                    g.DrawIcon(child.Icon, this.mdiIconRect);
                }

                bool isWindows11 = this.sfForm.IsWindows11;

                // The title-bar icon fill follows the same stored-value check. It uses the same 0
                // or 4 px top offset as the bar and extends 4 px past the icon.
                if (this.sfForm.Style.TitleBar.HasValue(Styles.TitleBarStyleInfoStore.IconBackColorProperty))
                {
                    g.FillRectangle(new SolidBrush(this.sfForm.Style.TitleBar.IconBackColor),
                                    new Rectangle(1,
                                                  ((this.sfForm.AllowRoundedCorners && isWindows11 && !this.sfForm.IsMdiChild) ? 0 : 4) + (int)borderThickness,
                                                  this.iconRect.Right + 4, rect.Height));
                }

                g.DrawIcon(this.sfForm.Icon, this.iconRect);
            }
        }

        private Rectangle CalculateIconRectangle(Rectangle rect)
        {
            int X = 0;
            int Y = 0;
            float borderThickness = (this.sfForm.ContainsFocus) ? this.sfForm.Style.Border.Width : this.sfForm.Style.InactiveBorder.Width;
            int captionHeight = this.sfForm.GetCaptionBarHeight();

            if (this.sfForm.Style.TitleBar.IconVerticalAlignment == VerticalAlignment.Center)
            {
                bool isWindows11 = this.sfForm.IsWindows11;
                // Centred: half the space left after the icon, plus the 4 px bar offset. For
                // example, with caption 31 and icon 16, Y = 7 + 4, then 12 after adding a border
                // of 1.
                Y = ((captionHeight - this.sfForm.IconSize.Height) / 2) + ((this.sfForm.AllowRoundedCorners && isWindows11 && !this.sfForm.IsMdiChild) ? 0 : 4);
            }
            else if (this.sfForm.Style.TitleBar.IconVerticalAlignment == VerticalAlignment.Bottom)
            {
                bool isWindows11 = this.sfForm.IsWindows11;
                // Bottom-aligned to the caption height. Rounded Windows 11 frames that are not MDI
                // children are lifted 4 px.
                Y = captionHeight - this.sfForm.IconSize.Height - ((this.sfForm.AllowRoundedCorners && isWindows11 && !this.sfForm.IsMdiChild) ? 4 : 0);
            }
            else
            {
                bool isWindows11 = this.sfForm.IsWindows11;
                // Top and any other value use a fixed offset: 6 on rounded Windows 11 frames that
                // are not MDI children, 10 otherwise.
                Y = ((this.sfForm.AllowRoundedCorners && isWindows11 && !this.sfForm.IsMdiChild) ? 6 : 10);
            }

            // Left gives 6, Right gives 15 and any other value gives 10. These are logical offsets
            // measured from the border.
            if (this.sfForm.Style.TitleBar.IconHorizontalAlignment == HorizontalAlignment.Left)
            {
                X = 6;
            }
            else if (this.sfForm.Style.TitleBar.IconHorizontalAlignment == HorizontalAlignment.Right)
            {
                X = 15;
            }
            else
            {
                X = 10;
            }

            X += (int)borderThickness;
            Y += (int)borderThickness;
            // Only X is converted to device units; Y and the icon size are used as they are.
            rect = new Rectangle((int)DpiAware.LogicalToDeviceUnits(X), Y, this.sfForm.IconSize.Width, this.sfForm.IconSize.Height);
            return rect;
        }

        private void CalculateMdiIconRectangle()
        {
            int X = 0;
            int Y = 0;
            float borderThickness = (this.sfForm.ContainsFocus) ? this.sfForm.Style.Border.Width : this.sfForm.Style.InactiveBorder.Width;
            int captionHeight = this.sfForm.GetCaptionBarHeight();
            int mdiCaptionheight = this.sfForm.GetMdiCaptionBarHeight();
            SfForm sfmdiChild = this.sfForm.ActiveMdiChild as SfForm;

            if (sfmdiChild != null)
            {
                // The child icon is one pixel smaller than the source size in each direction. An
                // SfForm child supplies its own IconSize; otherwise the container's iconRect size
                // is used.
                this.mdiIconRect.Size = new Size(sfmdiChild.IconSize.Width - 1, sfmdiChild.IconSize.Height -  1);
            }
            else
            {
                this.mdiIconRect.Size = new Size(this.iconRect.Width - 1, this.iconRect.Height - 1);
            }

            if (this.sfForm.Style.MdiChild.IconVerticalAlignment == VerticalAlignment.Center)
            {
                // Centred within the strip below the caption, plus 4 px. For example, with caption
                // 31, strip 24 and a 15 px icon, Y = 31 + 12 - 7 + 4 = 40, before the border is
                // added.
                Y = (captionHeight) + (mdiCaptionheight / 2) - (this.mdiIconRect.Height / 2) + 4;
            }
            else if (this.sfForm.Style.MdiChild.IconVerticalAlignment == VerticalAlignment.Bottom)
            {
                // Bottom alignment subtracts the container's IconSize height, not the reduced
                // mdiIconRect height.
                Y = captionHeight + mdiCaptionheight - this.sfForm.IconSize.Height;
            }
            else
            {
                Y = captionHeight + 4;
            }

            // Uses the same 6/15/10 horizontal offsets as the title-bar icon, without device-unit
            // scaling.
            if (this.sfForm.Style.MdiChild.IconHorizontalAlignment == HorizontalAlignment.Left)
            {
                X = 6;
            }
            else if (this.sfForm.Style.MdiChild.IconHorizontalAlignment == HorizontalAlignment.Right)
            {
                X = 15;
            }
            else
            {
                X = 10;
            }

            this.mdiIconRect.X = X + (int)borderThickness;
            this.mdiIconRect.Y = Y + (int)borderThickness;
        }

        private void DrawCaptionBar(Graphics g, Rectangle rect, Color color)
        {
            int mdiCaptionheight = this.sfForm.GetMdiCaptionBarHeight();
            // A maximized MDI child paints no bar of its own. In that case mdiCaptionRect is left
            // as it was.
            if (this.sfForm.IsMdiChild && this.sfForm.WindowState == FormWindowState.Maximized)
            {
                return;
            }

            var solidBrush = new SolidBrush(color);
            // The strip rectangle starts at the caption height and matches this bar's left edge
            // and width.
            this.mdiCaptionRect = new Rectangle(rect.Left, this.sfForm.GetCaptionBarHeight(), rect.Width, mdiCaptionheight);
            g.FillRectangle(solidBrush, rect);
            // A one-pixel line along the bar's bottom edge, in the title-bar bottom border color.
            g.DrawLine(new Pen(this.sfForm.Style.TitleBar.BottomBorderColor), rect.Left, rect.Bottom, rect.Right, rect.Bottom);
            solidBrush.Dispose();
        }

        private void DrawCaptionText(Graphics g, Rectangle rect)
        {
            // The incoming box is narrowed for the icon, caption image and visible buttons before
            // anything is drawn.
            rect = this.CalculateTextRectangle(rect);
            StringFormat strFormat = new StringFormat();
            switch (this.sfForm.Style.TitleBar.TextHorizontalAlignment)
            {
                case HorizontalAlignment.Left:
                    strFormat.Alignment = StringAlignment.Near;
                    break;
                case HorizontalAlignment.Center:
                    strFormat.Alignment = StringAlignment.Center;
                    break;
                case HorizontalAlignment.Right:
                    strFormat.Alignment = StringAlignment.Far;
                    break;
            }

            switch (this.sfForm.Style.TitleBar.TextVerticalAlignment)
            {
                case VerticalAlignment.Top:
                    strFormat.LineAlignment = StringAlignment.Near;
                    break;
                case VerticalAlignment.Center:
                    strFormat.LineAlignment = StringAlignment.Center;
                    break;
                case VerticalAlignment.Bottom:
                    strFormat.LineAlignment = StringAlignment.Far;
                    break;
            }

            // Long titles are cut with an ellipsis on a single line.
            strFormat.Trimming = StringTrimming.EllipsisCharacter;
            strFormat.FormatFlags = StringFormatFlags.NoWrap;

            if (this.sfForm.RightToLeft == RightToLeft.Yes)
            {
                // This assignment replaces the NoWrap flag rather than adding to it.
                strFormat.FormatFlags = StringFormatFlags.DirectionRightToLeft;
            }

            // A custom text control, when set, takes the place of drawn text. It is positioned
            // inside the text area on every paint.
            if (this.sfForm.TitleBarTextControl != null)
            {
                this.sfForm.Controls.Add(this.sfForm.TitleBarTextControl);
                if (this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true)
                {
                    // Mirrored placement starts just past the icon. A maximized top-level form is
                    // pulled 8 px left, and the top padding is added only for rounded Windows 11
                    // MDI children.
                    this.sfForm.TitleBarTextControl.Location = new Point(this.sfForm.IconSize.Width + 15 - ((this.sfForm.WindowState == FormWindowState.Maximized && !this.sfForm.IsMdiChild) ? 8 : 0), rect.Y + ((this.sfForm.AllowRoundedCorners && this.sfForm.IsWindows11 && this.sfForm.IsMdiChild) ? this.sfForm.Style.TitleBar.Padding.Top :  0));
                }
                else
                {
                    this.sfForm.TitleBarTextControl.Location = new Point(rect.X - ((this.sfForm.WindowState == FormWindowState.Maximized && !this.sfForm.IsMdiChild) ? 8 : 0), rect.Y + ((this.sfForm.AllowRoundedCorners && this.sfForm.IsWindows11 && !this.sfForm.IsMdiChild) ? this.sfForm.Style.TitleBar.Padding.Top : 0));
                }

                // The control cannot grow past the text area. A control narrower than the area is
                // set to the form's ButtonWidth; otherwise it is clamped to the area width.
                this.sfForm.TitleBarTextControl.MaximumSize = rect.Size;
                if (this.sfForm.TitleBarTextControl.Width < rect.Width)
                {
                    this.sfForm.TitleBarTextControl.Width = this.sfForm.ButtonWidth;
                }
                else
                {
                    this.sfForm.TitleBarTextControl.Width = rect.Width;
                }
            }
            else
            {
                if (this.sfForm.Style.TitleBar.AllowRichText)
                {
                    // Rich text is drawn only when the measured size is not empty; otherwise the
                    // title is left blank.
                    var richTextSize = TextPainter.GetRichTextSize(this.sfForm.Text, new Size(rect.Width, rect.Height), this.sfForm.Style.TitleBar.Font, false, this.sfForm.RightToLeft);
                    if (richTextSize != Size.Empty)
                    {
                        this.DrawRichText(g, this.sfForm.Text, rect);
                    }
                }
                else
                {
                    // Plain text uses the title-bar font and fore color, with the alignment and
                    // trimming set above.
                    g.DrawString(this.sfForm.Text, this.sfForm.Style.TitleBar.Font, new SolidBrush(this.sfForm.Style.TitleBar.ForeColor), rect, strFormat);
                }
            }
        }

        private Rectangle CalculateTextRectangle(Rectangle rect)
        {
            int MaxButtonWidth = this.sfForm.GetMaxButtonSize().Width;
            int closeButtonWidth = this.sfForm.GetCloseButtonSize().Width;
            int minButtonWidth = this.sfForm.GetMinButtonSize().Width;
            int helpButtonWidth = this.sfForm.GetHelpButtonSize().Width;
            if (this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true)
            {
                // Mirrored text starts at X 8, and the width is reduced by 5 plus the icon width
                // less 10.
                rect.X = 8;
                rect.Width -= 5;

                if (this.sfForm.ShowIcon && this.sfForm.ControlBox)
                {
                    rect.Width = rect.Width - (this.sfForm.IconSize.Width - 10);
                }
            }
            else
            {
                if (this.sfForm.Style.TitleBar.CaptionImage != null)
                {
                    // A caption image pushes the text start to 5 px past the image's right edge;
                    // the width is not reduced in this case.
                    rect.X = this.sfForm.Style.TitleBar.CaptionImageLocation.X + this.sfForm.Style.TitleBar.CaptionImage.Width + 5;
                }
                else if (this.sfForm.ShowIcon && this.sfForm.ControlBox)
                {
                    // With an icon, the start moves right by the icon width less 5 and the width
                    // shrinks by the icon width plus 5. For example, with a 16 px icon, X grows by
                    // 11 and the width shrinks by 21.
                    rect.X = rect.X + (this.sfForm.IconSize.Width - 5);
                    rect.Width = rect.Width - (this.sfForm.IconSize.Width + 5);
                }
                else
                {
                    // With neither an image nor an icon, the text starts at a fixed 11 units.
                    rect.X = (int)DpiAware.LogicalToDeviceUnits(11f);
                }
            }

            // Each visible button's width is removed from the text width. For example, three 46 px
            // buttons remove 138 px.
            if (this.sfForm.CloseButtonVisible)
            {
                rect.Width -= closeButtonWidth;
            }

            if (this.sfForm.MaximizeBox)
            {
                rect.Width -= MaxButtonWidth;
            }

            if (this.sfForm.MinimizeBox)
            {
                rect.Width -= minButtonWidth;
            }

            if (this.sfForm.HelpButton)
            {
                rect.Width -= helpButtonWidth;
            }

            // Under mirrored layout the buttons sit on the left, so the start is shifted right by
            // the same widths.
            if (this.sfForm.RightToLeft == RightToLeft.Yes && this.sfForm.RightToLeftLayout == true)
            {
                if (this.sfForm.CloseButtonVisible)
                {
                    rect.X += closeButtonWidth;
                }

                if (this.sfForm.MaximizeBox)
                {
                    rect.X += MaxButtonWidth;
                }

                if (this.sfForm.MinimizeBox)
                {
                    rect.X += minButtonWidth;
                }

                if (this.sfForm.HelpButton)
                {
                    rect.X += helpButtonWidth;
                }
            }

            return rect;
        }

        private void DrawCaptionImage(Graphics g, SfForm form, int captionHeight)
        {
            // Nothing is drawn without a style or a caption image.
            if (form.Style == null || form.Style.TitleBar.CaptionImage == null)
            {
                return;
            }

            // The image is drawn at its own size at the configured location, shifted down by
            // captionHeight.
            g.DrawImage(form.Style.TitleBar.CaptionImage, new Rectangle(form.Style.TitleBar.CaptionImageLocation.X, form.Style.TitleBar.CaptionImageLocation.Y + captionHeight, form.Style.TitleBar.CaptionImage.Size.Width, form.Style.TitleBar.CaptionImage.Size.Height));
        }

        private void DrawRichText(Graphics graphics, string rtfText, Rectangle textRect)
        {
            // A temporary rich text box renders the RTF directly onto the device context, using
            // the title-bar font, color and direction. It is disposed at the end.
            var richTextBox = new RichTextBoxExt();
            richTextBox.WordWrap = false;
            richTextBox.Font = this.sfForm.Style.TitleBar.Font;
            richTextBox.ForeColor = this.sfForm.Style.TitleBar.ForeColor;
            richTextBox.RightToLeft = this.sfForm.RightToLeft;

            // While the HDC is held, the Graphics object must not be used until ReleaseHdc runs
            // below.
            IntPtr hdc = graphics.GetHdc();
            // The title text is applied as RTF only when it differs from the box's current
            // content.
            if (richTextBox.Rtf != rtfText)
            {
                richTextBox.Rtf = rtfText;
            }

            switch (this.sfForm.Style.TitleBar.TextHorizontalAlignment)
            {
                case HorizontalAlignment.Center:
                    richTextBox.SelectionAlignment = HorizontalAlignment.Center;
                    break;
                case HorizontalAlignment.Left:
                    richTextBox.SelectionAlignment = HorizontalAlignment.Left;
                    break;
                case HorizontalAlignment.Right:
                    richTextBox.SelectionAlignment = HorizontalAlignment.Right;
                    break;
            }

            NativePaint.RECT lpRect = default(NativePaint.RECT);
            NativeMethods.GetWindowRect(this.sfForm.Handle, ref lpRect);

            float borderThickness = (this.sfForm.ContainsFocus) ? this.sfForm.Style.Border.Width : this.sfForm.Style.InactiveBorder.Width;
            int captionHeight = this.sfForm.GetCaptionBarHeight();

            // textRect here is the parameter, a value copy that hides the field, so these
            // adjustments do not change the stored text area.
            textRect.X += 2;
            
            switch (this.sfForm.Style.TitleBar.TextVerticalAlignment)
            {
                case VerticalAlignment.Center:
                    // Vertically centred for an 18 px line, plus half the border using integer
                    // division. For example, with caption 31 and border 1, Y = 0 + 6 = 6. Top
                    // keeps the Y passed in.
                    textRect.Y = (int)borderThickness / 2 + (captionHeight - 18) / 2;
                    break;
                case VerticalAlignment.Bottom:
                    textRect.Y = (int)borderThickness / 2 + captionHeight - richTextBox.Font.Height;
                    break;
                case VerticalAlignment.Top:
                    break;
            }

            // The RTF is drawn into the adjusted box on the form's device context. The context is
            // then released before the Graphics object is used again.
            richTextBox.DrawRichText(hdc, Rectangle.Ceiling(textRect));
            graphics.ReleaseHdc();
            richTextBox.Dispose();
        }
    }
}
