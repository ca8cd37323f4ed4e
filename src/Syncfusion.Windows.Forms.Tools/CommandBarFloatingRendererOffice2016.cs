namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Drawing;
    using System.Drawing;

    /// <summary>
    /// Represents the CommandBarFloatingRendererOffice2016 class
    /// </summary>
    internal class CommandBarFloatingRendererOffice2016 : CommandBarFloatingRenderer
    {
        #region Fields

        /// <summary>
        /// The m_CommandFloatBarFore color
        /// </summary>
        private Color m_CommandFloatBarForeColor = ColorTranslator.FromHtml("#262626");

        /// <summary>
        /// The m_CommandFloatBarBack color
        /// </summary>
        private Color m_CommandFloatBarBackColor = ColorTranslator.FromHtml("#D1D3D4");

        /// <summary>
        /// The m_CommandDockBarBack color
        /// </summary>
        private Color m_CommandDockBarBackColor = ColorTranslator.FromHtml("#D1D3D4");

        /// <summary>
        /// The m_FloatingBorder color
        /// </summary>
        private Color m_FloatingBorderColor = ColorTranslator.FromHtml("#e2e4e7");

        /// <summary>
        /// The m_HoverDropDownButtonBorder color
        /// </summary>
        private Color m_HoverDropDownButtonBorderColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// The m_HoverDropDownButtonFill color
        /// </summary>
        private Color m_HoverDropDownButtonFillColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// The m_HoverDropDownButton color
        /// </summary>
        private Color m_HoverDropDownButtonColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// The m_PressedDropDownButtonBorder color
        /// </summary>
        private Color m_PressedDropDownButtonBorderColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The m_PressedDropDownButtonFill color
        /// </summary>
        private Color m_PressedDropDownButtonFillColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The m_PressedDropDownButton color
        /// </summary>
        private Color m_PressedDropDownButtonColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// The m_DefaultDropDownButton color
        /// </summary>
        private Color m_DefaultDropDownButtonColor = ColorTranslator.FromHtml("#727272");

        /// <summary>
        /// The m_DefaultDropDownButtonFill color
        /// </summary>
        private Color m_DefaultDropDownButtonFillColor = ColorTranslator.FromHtml("#e1e1e1");

        /// <summary>
        /// The m_DefaultDropDownButtonBorder color
        /// </summary>
        private Color m_DefaultDropDownButtonBorderColor = ColorTranslator.FromHtml("#e1e1e1");

        /// <summary>
        /// The m_HoverCloseButtonBorder color
        /// </summary>
        private Color m_HoverCloseButtonBorderColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// The m_HoverCloseButtonFill color
        /// </summary>
        private Color m_HoverCloseButtonFillColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// The m_HoverCloseButton color
        /// </summary>
        private Color m_HoverCloseButtonColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The m_PressedCloseButtonBorder color
        /// </summary>
        private Color m_PressedCloseButtonBorderColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The m_PressedCloseButtonFill color
        /// </summary>
        private Color m_PressedCloseButtonFillColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// The m_PressedCloseButton color
        /// </summary>
        private Color m_PressedCloseButtonColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// The m_DefaultCloseButton color
        /// </summary>
        private Color m_DefaultCloseButtonColor = Color.Black;

        /// <summary>
        /// The m_DefaultCloseButtonFill color
        /// </summary>
        private Color m_DefaultCloseButtonFillColor = ColorTranslator.FromHtml("#e1e1e1");

        /// <summary>
        /// The m_DefaultCloseButtonBorder color
        /// </summary>
        private Color m_DefaultCloseButtonBorderColor = ColorTranslator.FromHtml("#e1e1e1");

        /// <summary>
        /// The m_FloatingHeaderColor color
        /// </summary>
        private Color m_FloatingHeaderColor = ColorTranslator.FromHtml("#e1e1e1");
        /// <summary>
        /// The m_FloatingFooterColor color
        /// </summary>
        private Color m_FloatingFooterColor = ColorTranslator.FromHtml("#ffffff");
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandBarFloatingRendererOffice2016"/> class
        /// </summary>
        /// <param name="commandBar">The command bar</param>
        internal CommandBarFloatingRendererOffice2016(CommandBar commandBar)
            : base(commandBar)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the CommandFloatBarForeColor
        /// </summary>
        internal virtual Color CommandFloatBarForeColor
        {
            // DrawText paints the floating caption in this color; subclasses override it to match
            // their caption background.
            get
            {
                return m_CommandFloatBarForeColor;
            }
        }

        /// <summary>
        /// Gets the CommandFloatBarBackColor
        /// </summary>
        internal virtual Color CommandFloatBarBackColor
        {
            // Defaults to #D1D3D4, the same value as CommandDockBarBackColor, so floating and
            // docked bars match unless a subclass splits them.
            get
            {
                return m_CommandFloatBarBackColor;
            }
        }

        /// <summary>
        /// Gets the CommandDockBarBackColor
        /// </summary>
        internal virtual Color CommandDockBarBackColor
        {
            get
            {
                return m_CommandDockBarBackColor;
            }
        }

        /// <summary>
        /// Gets the FloatingBorderColor
        /// </summary>
        internal virtual Color FloatingBorderColor
        {
            get
            {
                return m_FloatingBorderColor;
            }
        }

        /// <summary>
        /// Gets the HoverDropDownButtonBorderColor
        /// </summary>
        internal virtual Color HoverDropDownButtonBorderColor
        {
            // Border and fill share #c5c5c5 for hover, so the button edge blends into its fill; a
            // subclass changing one should consider the other.
            get
            {
                return m_HoverDropDownButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the HoverDropDownButtonFillColor
        /// </summary>
        internal virtual Color HoverDropDownButtonFillColor
        {
            get
            {
                return m_HoverDropDownButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the HoverDropDownButtonColor
        /// </summary>
        internal virtual Color HoverDropDownButtonColor
        {
            get
            {
                return m_HoverDropDownButtonColor;
            }
        }
        /// <summary>
        /// Gets the PressedDropDownButtonBorderColor
        /// </summary>
        internal virtual Color PressedDropDownButtonBorderColor
        {
            get
            {
                return m_PressedDropDownButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the PressedDropDownButtonFillColor
        /// </summary>
        internal virtual Color PressedDropDownButtonFillColor
        {
            // Pressed border and fill both use #969696, again giving a borderless-looking pressed
            // button.
            get
            {
                return m_PressedDropDownButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the PressedDropDownButtonColor
        /// </summary>
        internal virtual Color PressedDropDownButtonColor
        {
            get
            {
                return m_PressedDropDownButtonColor;
            }
        }

        /// <summary>
        /// Gets the DefaultDropDownButtonColor
        /// </summary>
        internal virtual Color DefaultDropDownButtonColor
        {
            get
            {
                return m_DefaultDropDownButtonColor;
            }
        }

        /// <summary>
        /// Gets the DefaultDropDownButtonFillColor
        /// </summary>
        internal virtual Color DefaultDropDownButtonFillColor
        {
            // The idle #e1e1e1 fill equals FloatingHeaderColor, so an idle button merges into the
            // caption strip.
            get
            {
                return m_DefaultDropDownButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the DefaultDropDownButtonBorderColor
        /// </summary>
        internal virtual Color DefaultDropDownButtonBorderColor
        {
            get
            {
                return m_DefaultDropDownButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the HoverCloseButtonBorderColor
        /// </summary>
        internal virtual Color HoverCloseButtonBorderColor
        {
            get
            {
                return m_HoverCloseButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the HoverCloseButtonFillColor
        /// </summary>
        internal virtual Color HoverCloseButtonFillColor
        {
            get
            {
                return m_HoverCloseButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the HoverCloseButtonColor
        /// </summary>
        internal virtual Color HoverCloseButtonColor
        {
            get
            {
                return m_HoverCloseButtonColor;
            }
        }

        /// <summary>
        /// Gets the PressedCloseButtonBorderColor
        /// </summary>
        internal virtual Color PressedCloseButtonBorderColor
        {
            get
            {
                return m_PressedCloseButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the PressedCloseButtonFillColor
        /// </summary>
        internal virtual Color PressedCloseButtonFillColor
        {
            get
            {
                return m_PressedCloseButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the PressedCloseButtonColor
        /// </summary>
        internal virtual Color PressedCloseButtonColor
        {
            get
            {
                return m_PressedCloseButtonColor;
            }
        }

        /// <summary>
        /// Gets the DefaultCloseButtonColor
        /// </summary>
        internal virtual Color DefaultCloseButtonColor
        {
            // Black is the only default here not read from a hex string; an idle close cross is
            // drawn in pure black on the #e1e1e1 fill.
            get
            {
                return m_DefaultCloseButtonColor;
            }
        }

        /// <summary>
        /// Gets the DefaultCloseButtonFillColor
        /// </summary>
        internal virtual Color DefaultCloseButtonFillColor
        {
            get
            {
                return m_DefaultCloseButtonFillColor;
            }
        }

        /// <summary>
        /// Gets the DefaultCloseButtonBorderColor
        /// </summary>
        internal virtual Color DefaultCloseButtonBorderColor
        {
            get
            {
                return m_DefaultCloseButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the FloatingHeaderColor
        /// </summary>
        internal virtual Color FloatingHeaderColor
        {
            // DrawBackground paints the caption strip with this color.
            get
            {
                return m_FloatingHeaderColor;
            }
        }
        /// <summary>
        /// Gets the FloatingFooterColor
        /// </summary>
        internal virtual Color FloatingFooterColor
        {
            // DrawBackground passes this color for both the content area and the footer, so
            // overriding it recolors both.
            get
            {
                return m_FloatingFooterColor;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Paints the text
        /// </summary>
        /// <param name="g">The  graphics</param>
        /// <param name="rect">The rectangle</param>
        /// <param name="bRTL">The bRTL</param>
        /// <param name="bVertical">The bVertical</param>
        protected override void DrawText(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            // Only bRTL reaches the painter; bVertical is ignored, so the caption is drawn the
            // same way for vertical bars.
            string strCaption = CmdBar.Text;
            Color textColor = this.CommandFloatBarForeColor;
            // The font comes from the command bar, so caption font changes belong there rather
            // than in this renderer.
            Font font = CmdBar.GetFloatinCaptionFont();
            CommandBarPainter.PaintFloatingText(g, rect, strCaption, font, textColor, bRTL);
        }

        /// <summary>
        /// Paints the background
        /// </summary>
        /// <param name="g">The  graphics</param>
        /// <param name="rect">The rectangle</param>
        /// <param name="bRTL">The bRTL</param>
        /// <param name="bVertical">The bVertical</param>
        protected override void DrawBackground(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
            // The colors are read through the virtual properties so theme subclasses change the
            // background without overriding this method.
            Color headerColor = FloatingHeaderColor;
            Color contentColor = this.FloatingFooterColor;
            Color footerColor = this.FloatingFooterColor;
            Color borderColor = this.FloatingBorderColor;
            Rectangle captionRect = CmdBar.CaptionRect;
            // The content area starts one pixel in from the left and one pixel below the caption.
            // For example, a rect at 0,0 of 200x100 with a 20-pixel caption gives 1,21 at 198x98.
            Rectangle contentRect = new Rectangle(rect.Left + 1, rect.Top + captionRect.Height + 1, rect.Width - 2, rect.Height - 2);
            CommandBarPainter.PaintFloatingBackground(g, rect, contentRect, headerColor, borderColor, contentColor, footerColor);
        }

        /// <summary>
        /// Paints the ChevronState
        /// </summary>
        /// <param name="g">The  graphics</param>
        /// <param name="rect">The  Rectangle</param>
        /// <param name="bRTL">The bRTL</param>
        /// <param name="bVertical">The bVertical</param>
        /// <param name="state">The state</param>
        /// <param name="bShowChevron">The show chevron</param>
        /// <param name="bShowArrow">The bShowArrow</param>
        protected override void DrawDropDown(Graphics g, Rectangle rect, bool bRTL, bool bVertical, CBButtonState state, bool bShowChevron, bool bShowArrow)
        {
            // These Empty values never reach the painter, because every state, including the
            // default branch, assigns all three colors.
            Color borderColor = Color.Empty;
            Color fillColor = Color.Empty;
            Color cheveronColor = Color.Empty;
            switch (state)
            {
                // Hot is the hover state; its colors are read through virtual properties so
                // subclasses recolor it.
                case CBButtonState.Hot:
                    {
                        borderColor = this.HoverCloseButtonBorderColor;
                        fillColor = this.HoverCloseButtonFillColor;
                        cheveronColor = this.HoverCloseButtonColor;
                        break;
                    }

                case CBButtonState.Pressed:
                    {
                        borderColor = this.PressedCloseButtonBorderColor;
                        fillColor = this.PressedCloseButtonFillColor;
                        cheveronColor = this.PressedCloseButtonColor;
                        break;
                    }

                // Any state other than Hot and Pressed gets the idle colors, including enum values
                // added later.
                default:
                    {
                        borderColor = this.DefaultCloseButtonBorderColor;
                        fillColor = this.DefaultCloseButtonFillColor;
                        cheveronColor = this.DefaultCloseButtonColor;
                        break;
                    }
            }
            // bRTL, bVertical, bShowChevron and bShowArrow are not passed on, so the painter draws
            // the same button whatever their values.
            CommandBarPainter.PaintFloatingDropDownButton(g, rect, borderColor, fillColor, cheveronColor);
        }

        /// <summary>
        /// Paints the gripper
        /// </summary>
        /// <param name="g">The  graphics</param>
        /// <param name="rect">The  Rectangle</param>
        /// <param name="bRTL">The bRTL</param>
        /// <param name="bVertical">The bVertical</param>
        protected override void DrawGripper(Graphics g, Rectangle rect, bool bRTL, bool bVertical)
        {
        }

        /// <summary>
        /// Paints the CloseButton
        /// </summary>
        /// <param name="g">The graphics</param>
        /// <param name="rect">The rectangle</param>
        /// <param name="state">The state</param>
        protected override void DrawCloseButton(Graphics g, Rectangle rect, CBButtonState state)
        {
            Color borderColor = Color.Empty;
            Color fillColor = Color.Empty;
            Color crossColor = Color.Empty;
            // Same three-state mapping as the drop-down button; a state other than Hot or Pressed
            // falls to the idle colors.
            switch (state)
            {
                case CBButtonState.Hot:
                    {
                        borderColor = this.HoverCloseButtonBorderColor;
                        fillColor = this.HoverCloseButtonFillColor;
                        crossColor = this.HoverCloseButtonColor;
                        break;
                    }

                case CBButtonState.Pressed:
                    {
                        borderColor = this.PressedCloseButtonBorderColor;
                        fillColor = this.PressedCloseButtonFillColor;
                        crossColor = this.PressedCloseButtonColor;
                        break;
                    }

                default:
                    {
                        borderColor = this.DefaultCloseButtonBorderColor;
                        fillColor = this.DefaultCloseButtonFillColor;
                        crossColor = this.DefaultCloseButtonColor;
                        break;
                    }
            }
            // The cross is drawn in crossColor over fillColor inside borderColor, so the three
            // values for one state should contrast with one another.
            CommandBarPainter.PaintFloatingCloseButton(g, rect, borderColor, fillColor, crossColor);
        }

        /// <summary>
        /// Creates the color table
        /// </summary>
        /// <param name="style">The office style</param>
        /// <returns>Bar renderer</returns>
        internal static CommandBarFloatingRendererOffice2016 GetColortable(VisualStyle style)
        {
            // Each call builds a new CommandBar, so the returned renderer is bound to that bar,
            // not to any bar the caller holds, and CmdBar reads inside it see the new bar.
            CommandBar cmdBar = new CommandBar();
            CommandBarFloatingRendererOffice2016 colorTab = null;
            // Each theme class must derive from this class to be assigned to colorTab; Colorful
            // uses this class's own colors directly.
            switch (style)
            {
                case VisualStyle.Office2016Colorful:
                    colorTab = new CommandBarFloatingRendererOffice2016(cmdBar);
                    break;
                case VisualStyle.Office2016Black:
                    colorTab = new CommandBarFloatingRendererOffice2016Black(cmdBar);
                    break;
                case VisualStyle.Office2016White:
                    colorTab = new CommandBarFloatingRendererOffice2016White(cmdBar);
                    break;
                case VisualStyle.Office2016DarkGray:
                    colorTab = new CommandBarFloatingRendererOffice2016DarkGray(cmdBar);
                    break;
                // Any style other than the four Office 2016 values returns null, so callers must
                // check the result before use.
                default:
                    colorTab = null;
                    break;
            }
            return colorTab;
        }

        #endregion
    }
}
