/*
 * Paints a command bar through overridable steps. Draw calls background, gripper, text and
 * drop-down in that order, each later part painted over the earlier ones, and the bar's flags
 * decide which steps run. Subclasses change only the colours or, for a floating bar, which parts
 * appear and where; the shapes themselves come from CommandBarPainter. The renderer keeps only the
 * bar it draws and reads that bar's rectangles and states fresh on every call.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Draws a docked <see cref="CommandBar"/>: its background, gripper, text (when it holds no
    /// control) and drop-down button. This base draws in the system colours; the styles of the
    /// controller override the parts.
    /// </summary>
    internal class CommandBarRenderer
    {
        /// <summary>
        /// Set once in the constructor. Every step reads the bar's current rectangles, font and
        /// state from it, so a renderer holds no layout of its own.
        /// </summary>
        private readonly CommandBar commandBar;

        public CommandBarRenderer(CommandBar commandBar)
        {
            this.commandBar = commandBar;
        }

        /// <summary>
        /// The bar drawn.
        /// </summary>
        protected CommandBar CmdBar
        {
            get { return commandBar; }
        }

        /// <summary>
        /// Whether the bar holds the form's main menu: it is drawn without a background of its own.
        /// </summary>
        protected bool IsMainCommandBar()
        {
            return commandBar.IsMainMenu;
        }

        /// <summary>
        /// Draws the parts of the bar.
        /// </summary>
        internal virtual void Draw(Graphics g)
        {
            // Right-to-left and vertical orientation are read once and passed to every step, so
            // all parts agree on direction.
            bool rtl = commandBar.IsRTL;
            bool vertical = commandBar.IsVertical;
            DrawBackground(g, commandBar.ClientRectangle, rtl, vertical);
            if (!commandBar.bHideGripper)
            {
                DrawGripper(g, commandBar.GripperRect, rtl, vertical);
            }
            if (commandBar.IsShowText())
            {
                DrawText(g, commandBar.GetTextRectangle(), rtl, vertical);
            }
            if (!commandBar.bHideDropDown)
            {
                // The last argument asks for the arrow whenever quick customizing or an external
                // popup menu is available from the button.
                DrawDropDown(g, commandBar.DropDownRect, rtl, vertical, commandBar.GetDropDownState(), commandBar.IsShowChevron(),
                    commandBar.AllowQuickCustomizing || commandBar.HasExternalPopupMenu);
            }
        }

        protected virtual void DrawBackground(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            g.FillRectangle(SystemBrushes.Control, rect);
            // The main menu bar gets the flat fill only; other bars also get a raised inner 3D
            // border around the whole client rectangle.
            if (!IsMainCommandBar())
            {
                ControlPaint.DrawBorder3D(g, rect, Border3DStyle.RaisedInner);
            }
        }

        protected virtual void DrawGripper(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            CommandBarPainter.PaintGripper(g, rect, bRTL, bVertical, SystemColors.ControlLightLight, SystemColors.ControlDark);
        }

        protected virtual void DrawText(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            CommandBarPainter.PaintDockedText(g, rect, CmdBar.Text, CmdBar.Font, CmdBar.ForeColor, bRTL, bVertical);
        }

        protected virtual void DrawDropDown(Graphics g, Rectangle rect, bool bRTL, bool bVertical, CBButtonState state, bool bShowChevron, bool bShowArrow)
        {
            // Pressed wins over hot, and any other state falls back to the plain control colour.
            // The chosen colour is passed twice, once for each of the painter's two colour
            // arguments.
            Color back = state == CBButtonState.Pressed ? SystemColors.ControlDark : state == CBButtonState.Hot ? SystemColors.ControlLight : SystemColors.Control;
            CommandBarPainter.PaintDropDownButton(g, rect, bRTL, bVertical, bShowChevron, back, back, CmdBar.ChevronColor, bShowArrow);
        }
    }

    /// <summary>
    /// Draws a docked command bar in an Office 2016 colour scheme; this base is the colourful one.
    /// </summary>
    internal class CommandBarRendererOffice2016 : CommandBarRenderer
    {
        public CommandBarRendererOffice2016(CommandBar commandBar)
            : base(commandBar)
        {
        }

        /// <summary>
        /// The colours are virtual, so a derived scheme can replace any one of them without
        /// overriding the drawing steps. Each get builds a new Color from its string.
        /// </summary>
        internal virtual Color CommandBarBackColor
        {
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }

        internal virtual Color DropDownHoverColor
        {
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }

        internal virtual Color DropDownSelectionColor
        {
            get { return ColorTranslator.FromHtml("#969696"); }
        }

        internal virtual Color CommandDockBarForeColor
        {
            get { return ColorTranslator.FromHtml("#262626"); }
        }

        protected override void DrawBackground(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            // The brush is created on every paint and disposed by using. Unlike the base, no 3D
            // border is drawn, whether or not the bar is the main menu.
            using (Brush brush = new SolidBrush(CommandBarBackColor))
            {
                g.FillRectangle(brush, rect);
            }
        }

        protected override void DrawGripper(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            CommandBarPainter.PaintGripper(g, rect, bRTL, bVertical, CommandBarBackColor, CommandDockBarForeColor);
        }

        protected override void DrawText(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            CommandBarPainter.PaintDockedText(g, rect, CmdBar.Text, CmdBar.Font, CommandDockBarForeColor, bRTL, bVertical);
        }

        protected override void DrawDropDown(Graphics g, Rectangle rect, bool bRTL, bool bVertical, CBButtonState state, bool bShowChevron, bool bShowArrow)
        {
            // Keeps the base's state order: pressed, then hot, then the bar's back colour, so an
            // idle button blends into the bar.
            Color back = state == CBButtonState.Pressed ? DropDownSelectionColor : state == CBButtonState.Hot ? DropDownHoverColor : CommandBarBackColor;
            CommandBarPainter.PaintDropDownButton(g, rect, bRTL, bVertical, bShowChevron, back, back, CommandDockBarForeColor, bShowArrow);
        }
    }

    /// <summary>
    /// Draws a floating command bar: its frame and caption with the close and drop-down buttons.
    /// This base draws in the system colours.
    /// </summary>
    internal class CommandBarFloatingRenderer : CommandBarRenderer
    {
        public CommandBarFloatingRenderer(CommandBar commandBar)
            : base(commandBar)
        {
        }

        /// <summary>
        /// A floating bar is always laid out horizontally, draws no gripper and always draws its
        /// caption text. It adds a close button after the drop-down.
        /// </summary>
        internal override void Draw(Graphics g)
        {
            bool rtl = CmdBar.IsRTL;
            DrawBackground(g, CmdBar.ClientRectangle, rtl, false);
            DrawText(g, CmdBar.GetTextRectangle(), rtl, false);
            if (!CmdBar.bHideDropDown)
            {
                DrawDropDown(g, CmdBar.DropDownRect, rtl, false, CmdBar.GetDropDownState(), CmdBar.IsShowChevron(),
                    CmdBar.AllowQuickCustomizing || CmdBar.HasExternalPopupMenu);
            }
            DrawCloseButton(g, CmdBar.CloseButtonRect, CmdBar.GetCloseButtonState());
        }

        protected override void DrawBackground(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            Rectangle caption = CmdBar.CaptionRect;
            // The content area starts under the caption and is inset one pixel on the left, right
            // and bottom: rect 0,0 to 200,100 with caption bottom 20 gives 1,20 to 199,99.
            Rectangle content = Rectangle.FromLTRB(rect.Left + 1, caption.Bottom, rect.Right - 1, rect.Bottom - 1);
            CommandBarPainter.PaintFloatingBackground(g, rect, content, SystemColors.ActiveCaption, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control);
        }

        protected override void DrawText(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            CommandBarPainter.PaintFloatingText(g, rect, CmdBar.Text, CmdBar.GetFloatinCaptionFont(), SystemColors.ActiveCaptionText, bRTL);
        }

        protected override void DrawDropDown(Graphics g, Rectangle rect, bool bRTL, bool bVertical, CBButtonState state, bool bShowChevron, bool bShowArrow)
        {
            // Any state other than Normal, hot or pressed, gets the light fill. The chevron and
            // arrow flags are not used by the floating button.
            Color fill = state == CBButtonState.Normal ? SystemColors.ActiveCaption : SystemColors.ControlLight;
            CommandBarPainter.PaintFloatingDropDownButton(g, rect, fill, fill, SystemColors.ActiveCaptionText);
        }

        /// <summary>
        /// Uses the same two-state fill as the floating drop-down, so both caption buttons
        /// highlight alike.
        /// </summary>
        protected virtual void DrawCloseButton(Graphics g, Rectangle rect, CBButtonState state)
        {
            Color fill = state == CBButtonState.Normal ? SystemColors.ActiveCaption : SystemColors.ControlLight;
            CommandBarPainter.PaintFloatingCloseButton(g, rect, fill, fill, SystemColors.ActiveCaptionText);
        }
    }
}
