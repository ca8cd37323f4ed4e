/*
 * Holds the colors a ribbon uses when it draws in this style, each kept in a private field with a
 * default set by its initializer and exposed through a property. The Windows Forms designer reads
 * the public properties, and each ResetX and ShouldSerializeX pair lets it restore a default and
 * write only values that differ from it. For that to work, each default must be the same in three
 * places: the field initializer, the Reset method and the ShouldSerialize method. An owning ribbon
 * can be attached through the internal constructor or SetOwner, and NotifyOwner asks that owner to
 * lay out its header again. Setters only store the value.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using System.ComponentModel;

    /// <summary>
    /// Sets the color for all RibbonItem in the ribbon.
    /// </summary>
    public class Office2013ColorTable
    {
       #region Fields

	    /// <summary>
	    /// Ribbon this table belongs to. It stays null for a table built with the public
	    /// constructor until SetOwner runs. Only NotifyOwner reads it, and that method checks for
	    /// null first.
	    /// </summary>
	    private RibbonControlAdv Owner;
        /// <summary>
        /// Color.Empty here is also the value used by ResetSystemButtonBackground and
        /// ShouldSerializeSystemButtonBackground, so an untouched value is never written by the
        /// designer.
        /// </summary>
        private Color systemButtonBackground = Color.Empty;

        /// <summary>
        /// These five fields have no initializer, so they start as default(Color), which equals
        /// Color.Empty, until internal code assigns them through the internal properties below.
        /// </summary>
        private Color backStageButtonColor, backStageButtonHoverColor,
            backStageTabColor, backStageTabForeColor, backStageTabHoverColor;

        /// <summary>
        /// Default White. ResetBackStageCaptionColor and ShouldSerializeBackStageCaptionColor
        /// repeat it; if one of the three changes alone, the designer marks the default as modified
        /// or drops a real change.
        /// </summary>
        Color m_BackStageCaptionColor = Color.White;

        /// <summary>
        /// Backs the internal MenuColor. No Reset or ShouldSerialize method exists for it, so it
        /// keeps this parsed value until internal code sets it.
        /// </summary>
        Color m_MenuColor = ColorTranslator.FromHtml("#0072C6");

        /// <summary>
        /// Default White, unlike its backstage siblings above, which start as Color.Empty.
        /// </summary>
        private Color backStageButtonForeColor = Color.White;
        private Color  captionBackColor = Color.White;
        /// <summary>
        /// The same string is parsed again in ResetCaptionForeColor and
        /// ShouldSerializeCaptionForeColor, so all three must match exactly.
        /// </summary>
        private Color captionForeColor = ColorTranslator.FromHtml("#666666");
        private Color contextMenuBackColor = Color.White;
        private Color toolStripSpliterColor = Color.LightGray;
        private Color toolStripBorderColor = Color.White;
        /// <summary>
        /// ControlPaint.LightLight derives a much lighter color from the parsed one. The matching
        /// Reset and ShouldSerialize methods recompute it from the same string, so the comparison
        /// sees an equal value as long as the inputs stay identical.
        /// </summary>
        private Color contextMenuItemSelected = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        private Color splitButtonBackgroundSelected = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        private Color splitButtonBackgroundPressed = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        /// <summary>
        /// Backs the public LauncherBackColorSelected property, not a property named after this
        /// field. The Reset and ShouldSerialize methods follow the property name.
        /// </summary>
        private Color launcherColorChecked = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        /// <summary>
        /// Backs LauncherColorSelected. Unlike launcherColorChecked above, it uses the parsed color
        /// without lightening it.
        /// </summary>
        private Color  launcherColorSelected = ColorTranslator.FromHtml("#87CEFF");
        /// <summary>
        /// Backs LauncherColorNormal, whose Reset and ShouldSerialize methods parse the same string
        /// again.
        /// </summary>
        private Color launcherColor = ColorTranslator.FromHtml("#999999");
        private Color toolStripBackColor = Color.White;
        /// <summary>
        /// Internal, so TypeDescriptor does not list it and it never appears in the property grid
        /// or in designer-generated code.
        /// </summary>
        internal Color MenuColor
        {
            get
            {
                return m_MenuColor;
            }
            set
            {
                m_MenuColor = value;
            }
        }


        /// <summary>
        /// The two button background defaults use the same lightened color as the split button and
        /// context menu fields. ResetButtonBackgroundSelected and ResetButtonBackgroundPressed
        /// rebuild it the same way.
        /// </summary>
        private Color buttonBackgroundSelected = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        private Color buttonBackgroundPressed = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        private Color toolstripitemforecolor = ColorTranslator.FromHtml("#666666");
        /// <summary>
        /// Transparent is a named known color. Only a value equal to Color.Transparent itself
        /// counts as the default in ShouldSerializeRibbonPanelBorderColor.
        /// </summary>
        private Color ribbonPanelBorderColor = Color.Transparent;
        /// <summary>
        /// Color.Empty default, repeated in ResetUpDownButtonBackColor and
        /// ShouldSerializeUpDownButtonBackColor.
        /// </summary>
        private Color upDownButtonBackColor = Color.Empty;
        private Color hovertabForeColor = ColorTranslator.FromHtml("#0072C6");
        /// <summary>
        /// This string is passed to ColorTranslator.FromHtml again in ResetTabForeColor and
        /// ShouldSerializeTabForeColor. Any edit must be made in all three places, or the default
        /// will compare unequal to itself.
        /// </summary>
        private Color tabForeColor = ColorTranslator.FromHtml("#22222");
        private Color checkedTabForeColor = ColorTranslator.FromHtml("#0072C6");
        private Color tabBackColor = Color.White;
        private Color panelBackColor = Color.White;
        private Color selectedTabColor = Color.White;
        /// <summary>
        /// Of the four window button colors, only minimize and close have Reset and ShouldSerialize
        /// methods.
        /// </summary>
        private Color minimizeButtonColor = Color.Black;
        private Color maximizeButtonColor = Color.Black;
        private Color restoreButtonColor = Color.Black;
        private Color  closeButtonColor = Color.Black;
        private Color selectedTabBorderColor = Color.Gray;
        private Color checkedTabColor = Color.White;
        private Color fileMenuForeColor = Color.White;
        private Color fileMenuHoverForeColor = Color.White;
        private Color headerColor = Color.White;
        /// <summary>
        /// SystemColors.ActiveCaptionText is a known system color. Color equality compares the
        /// known-color identity rather than the current ARGB, so ShouldSerializeTitleColor stays
        /// false for the default even after the system theme changes that color.
        /// </summary>
        private Color titlecolor = SystemColors.ActiveCaptionText;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the value of the SystemButtonBackground.
        /// </summary>
		[Description("Gets or sets the value of the SystemButtonBackground.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color SystemButtonBackground
        {
            get
            {
                return systemButtonBackground;
            }
            set
            {
                // The comparison only skips storing an identical value. No event, invalidation or
                // layout follows either way, and the same holds for every setter in this class.
                if (systemButtonBackground != value)
                {
                    systemButtonBackground = value;
                }
            }
        }                

        /// <summary>
        /// Gets or sets the Caption color for the Backstage.
        /// </summary>
		[Description("Gets or sets the Caption color for the Backstage.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color BackStageCaptionColor
        {
            get
            {
                return this.m_BackStageCaptionColor;
            }
            set
            {
                // Same pattern as SystemButtonBackground: the value is stored and nothing else
                // happens.
                if (value != this.m_BackStageCaptionColor)
                {
                    this.m_BackStageCaptionColor = value;
                }
            }
        }
        /// <summary>
        /// Browsable(false) together with Hidden keeps these internal backstage colors out of the
        /// property grid and out of designer-generated code. They read Color.Empty until internal
        /// code assigns them.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Color BackStageButtonColor
        {
            get
            {
                return this.backStageButtonColor;
            }
            set
            {
                if (value != this.backStageButtonColor)
                {
                    this.backStageButtonColor = value;
                }
            }
        }

        /// <summary>
        /// Only this backstage color starts as White; the other internal backstage colors start as
        /// Color.Empty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Color BackStageButtonForeColor
        {
            get
            {
                return this.backStageButtonForeColor;
            }
            set
            {
                // These internal setters assign without an equality check. The result is the same
                // as with the guarded setters.
                this.backStageButtonForeColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Color BackStageButtonHoverColor
        {
            get
            {
                return this.backStageButtonHoverColor;
            }
            set
            {
                this.backStageButtonHoverColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Color BackStageTabColor
        {
            get
            {
                return this.backStageTabColor;
            }
            set
            {
                this.backStageTabColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Color BackStageTabForeColor
        {
            get
            {
                return this.backStageTabForeColor;
            }
            set
            {
                this.backStageTabForeColor = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Color BackStageTabHoverColor
        {
            get
            {
                return this.backStageTabHoverColor;
            }
            set
            {
                this.backStageTabHoverColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the CaptionBackColor.
        /// </summary>
        [Browsable(true)]
		[Description("Gets or sets the value of the CaptionBackColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color CaptionBackColor
        {
            // Default White, shared with ResetCaptionBackColor and
            // ShouldSerializeCaptionBackColor, which decide whether the designer writes a new
            // value.
            get { return captionBackColor; }
            set
            {
                if (captionBackColor != value)
                {
                    captionBackColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the CaptionForeColor.
        /// </summary>
        [Browsable(true)]
		[Description("Gets or sets the value of the CaptionForeColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color CaptionForeColor
        {
            // The getter returns the field directly. Nothing caches or derives this color.
            get { return captionForeColor; }
            set
            {
                if (captionForeColor != value)
                {
                    captionForeColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the ContextMenuBackColor.
        /// </summary>
		[Description("Gets or sets the value of the ContextMenuBackColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ContextMenuBackColor
        {
            get { return contextMenuBackColor; }
            set
            {
                if (contextMenuBackColor != value)
                {
                    contextMenuBackColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the ToolStripSpliterColor.
        /// </summary>
		[Description("Gets or sets the value of the ToolStripSpliterColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ToolStripSpliterColor
        {
            // Default Color.LightGray, matched by ResetToolStripSpliterColor and
            // ShouldSerializeToolStripSpliterColor.
            get { return toolStripSpliterColor; }
            set
            {
                if (toolStripSpliterColor != value)
                {
                    toolStripSpliterColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the ToolStripBorderColor.
        /// </summary>
        [Browsable(false)]
		[Description("Gets or sets the value of the ToolStripBorderColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ToolStripBorderColor
        {
            // Browsable(false) hides this from the property grid.
            // DesignerSerializationVisibility.Visible still lets the designer write it whenever
            // ShouldSerializeToolStripBorderColor returns true.
            get { return toolStripBorderColor; }
            set
            {
                if (toolStripBorderColor != value)
                {
                    toolStripBorderColor = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value of the ContextMenuItemSelected.
        /// </summary>
		[Description("Gets or sets the value of the ContextMenuItemSelected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ContextMenuItemSelected
        {
            // Starts with the same lightened color as the split button and launcher back colors.
            // Each of these fields is independent, so changing one leaves the others alone.
            get { return contextMenuItemSelected; }
            set
            {
                if (contextMenuItemSelected != value)
                {
                    contextMenuItemSelected = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the SplitButtonBackgroundSelected.
        /// </summary>
		[Description("Gets or sets the value of the SplitButtonBackgroundSelected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color SplitButtonBackgroundSelected
        {
            get { return splitButtonBackgroundSelected; }
            set
            {
                if (splitButtonBackgroundSelected != value)
                {
                    splitButtonBackgroundSelected = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the SplitButtonBackgroundPressed.
        /// </summary>
		[Description("Gets or sets the value of the SplitButtonBackgroundPressed.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color SplitButtonBackgroundPressed
        {
            get { return splitButtonBackgroundPressed; }
            set
            {
                if (splitButtonBackgroundPressed != value)
                {
                    splitButtonBackgroundPressed = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the LauncherBackColorSelected.
        /// </summary>
		[Description("Gets or sets the value of the LauncherBackColorSelected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color LauncherBackColorSelected
        {
            // Reads and writes launcherColorChecked. ResetLauncherBackColorSelected and
            // ShouldSerializeLauncherBackColorSelected are named after this property, which is how
            // the designer finds them.
            get { return launcherColorChecked; }
            set
            {
                if (launcherColorChecked != value)
                {
                    launcherColorChecked = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the LauncherColorSelected.
        /// </summary>
		[Description("Gets or sets the value of the LauncherColorSelected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color LauncherColorSelected
        {
            get { return launcherColorSelected; }
            set
            {
                if (launcherColorSelected != value)
                {
                    launcherColorSelected = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the LauncherColorNormal.
        /// </summary>
		[Description("Gets or sets the value of the LauncherColorNormal.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color LauncherColorNormal
        {
            // Backed by launcherColor. Reset and ShouldSerialize use the property name
            // LauncherColorNormal.
            get { return launcherColor; }
            set
            {
                if (launcherColor != value)
                {
                    launcherColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the ToolStripBackColor.
        /// </summary>
		[Description("Gets or sets the value of the ToolStripBackColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ToolStripBackColor
        {
            get { return toolStripBackColor; }
            set
            {
                if (toolStripBackColor != value)
                {
                    toolStripBackColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the ButtonBackgroundSelected.
        /// </summary>
        [Browsable(false)]
		[Description("Gets or sets the value of the ButtonBackgroundSelected.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ButtonBackgroundSelected
        {
            // Hidden from the grid like ToolStripBorderColor, but still serialized when it differs
            // from the lightened default.
            get { return buttonBackgroundSelected; }
            set
            {
                if (buttonBackgroundSelected != value)
                {
                    buttonBackgroundSelected = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the ButtonBackgroundPressed.
        /// </summary>
        [Browsable(false)]
		[Description("Gets or sets the value of the ButtonBackgroundPressed.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color ButtonBackgroundPressed
        {
            get { return buttonBackgroundPressed; }
            set
            {
                if (buttonBackgroundPressed != value)
                {
                    buttonBackgroundPressed = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the ToolStripItemForeColor.
        /// </summary>
		[Description("Gets or sets the value of the ToolStripItemForeColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ToolStripItemForeColor
        {
            // Marked Hidden, so designer code generation does not write this property, whatever
            // ShouldSerializeToolStripItemForeColor returns. The Reset method still works from the
            // grid.
            get { return toolstripitemforecolor; }
            set
            {
                if (toolstripitemforecolor != value)
                {
                    toolstripitemforecolor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the RibbonPanelBorderColor.
        /// </summary>
		[Description("Gets or sets the value of the RibbonPanelBorderColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color RibbonPanelBorderColor
        {
            get { return ribbonPanelBorderColor; }
            set
            {
                if (ribbonPanelBorderColor != value)
                {
                    ribbonPanelBorderColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the UpDownButtonBackColor.
        /// </summary>
        [Browsable(false)]
		[Description("Gets or sets the value of the UpDownButtonBackColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color UpDownButtonBackColor
        {
            // Hidden from the grid. The default Color.Empty means no color has been set, and
            // ShouldSerializeUpDownButtonBackColor treats only that value as the default.
            get { return upDownButtonBackColor; }
            set
            {
                if (upDownButtonBackColor != value)
                {
                    upDownButtonBackColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the HoverTabForeColor.
        /// </summary>
		[Description("Gets or sets the value of the HoverTabForeColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color HoverTabForeColor
        {
            get { return hovertabForeColor; }
            set
            {
                if (hovertabForeColor != value)
                {
                    hovertabForeColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the TabForeColor.
        /// </summary>
		[Description("Gets or sets the value of the TabForeColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TabForeColor
        {
            // The getter returns the color parsed from the field initializer until the property is
            // set or reset.
            get { return tabForeColor; }
            set
            {
                if (tabForeColor != value)
                {
                    tabForeColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the CheckedTabForeColor.
        /// </summary>
		[Description("Gets or sets the value of the CheckedTabForeColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color CheckedTabForeColor
        {
            get { return checkedTabForeColor; }
            set
            {
                if (checkedTabForeColor != value)
                {
                    checkedTabForeColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the PanelBackColor.
        /// </summary>
		[Description("Gets or sets the value of the PanelBackColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color PanelBackColor
        {
            get { return panelBackColor; }
            set
            {
                if (panelBackColor != value)
                {
                    panelBackColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the TabBackColor.
        /// </summary>
		[Description("Gets or sets the value of the TabBackColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TabBackColor
        {
            get { return tabBackColor; }
            set
            {
                if (tabBackColor != value)
                {
                    tabBackColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the SelectedTabColor.
        /// </summary>
		[Description("Gets or sets the value of the SelectedTabColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color SelectedTabColor
        {
            // Default White, repeated in ResetSelectedTabColor and
            // ShouldSerializeSelectedTabColor.
            get { return this.selectedTabColor; }
            set
            {
                if (value != this.selectedTabColor)
                {
                    this.selectedTabColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the MinimizeButtonColor.
        /// </summary>
        [Browsable(false)]
		[Description("Gets or sets the value of the MinimizeButtonColor.")]
        public Color MinimizeButtonColor
        {
            // Browsable(false) with no DesignerSerializationVisibility attribute, so serialization
            // visibility defaults to Visible and the designer writes any value other than Black.
            get { return minimizeButtonColor; }
            set
            {
                if (minimizeButtonColor != value)
                {
                    minimizeButtonColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the MaximizeButtonColor.
        /// </summary>
        [Browsable(false)]
		[Description("Gets or sets the value of the MaximizeButtonColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color MaximizeButtonColor
        {
            // Hidden from both the grid and the generated code, and no Reset or ShouldSerialize
            // methods exist for it, so it changes only through code.
            get { return maximizeButtonColor; }
            set
            {
                if (maximizeButtonColor != value)
                {
                    maximizeButtonColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the RestoreButtonColor.
        /// </summary>
        [Browsable(false)]
		[Description("Gets or sets the value of the RestoreButtonColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color RestoreButtonColor
        {
            // Like MaximizeButtonColor, this is hidden from the grid and from the generated code
            // and has no Reset or ShouldSerialize pair.
            get { return restoreButtonColor; }
            set
            {
                if (restoreButtonColor != value)
                {
                    restoreButtonColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the CloseButtonColor.
        /// </summary>
        [Browsable(false)]
		[Description("Gets or sets the value of the CloseButtonColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color CloseButtonColor
        {
            get { return closeButtonColor; }
            set
            {
                if (closeButtonColor != value)
                {
                    closeButtonColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the SelectedTabBorderColor.
        /// </summary>
		[Description("Gets or sets the value of the SelectedTabBorderColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color SelectedTabBorderColor
        {
            // Default Color.Gray, shared with ResetSelectedTabBorderColor and
            // ShouldSerializeSelectedTabBorderColor.
            get { return selectedTabBorderColor; }
            set
            {
                if (selectedTabBorderColor != value)
                {
                    selectedTabBorderColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the CheckedTabColor.
        /// </summary>
		[Description("Gets or sets the value of the CheckedTabColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color CheckedTabColor
        {
            get { return checkedTabColor; }
            set
            {
                if (checkedTabColor != value)
                {
                    checkedTabColor = value;
                }
            }
        }

        /// <summary>
        /// Has no attributes, so it is browsable in the grid's default category, has no
        /// description, and is serialized according to ShouldSerializeFileMenuForeColor.
        /// </summary>
        public Color FileMenuForeColor
        {
            get { return fileMenuForeColor; }
            set {
                if (fileMenuForeColor != value)
                {
                    fileMenuForeColor = value;
                }
            }
        }

        /// <summary>
        /// Also has no attributes. Default White, as in ResetFileMenuHoverForeColor.
        /// </summary>
        public Color FileMenuHoverForeColor
        {
            get { return fileMenuHoverForeColor; }
            set {
                if (fileMenuHoverForeColor != value)
                {
                    fileMenuHoverForeColor = value;
                }
            }
        }


        /// <summary>
        /// Gets or sets the value of the HeaderColor.
        /// </summary>
        [Browsable(true)]
		[Description("Gets or sets the value of the HeaderColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color HeaderColor
        {
            // Default White. The grid shows it in bold and the designer writes it whenever
            // ShouldSerializeHeaderColor returns true.
            get { return headerColor; }
            set {
                if (headerColor != value)
                {
                    headerColor = value;
                }
            }
        }
        /// <summary>
        /// Gets or sets the value of the TitleColor.
        /// </summary>
		[Description("Gets or sets the value of the TitleColor.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Color TitleColor
        {
            get { return titlecolor; }
            set {
                if (titlecolor != value)
                {
                    titlecolor = value;
                }
            }
        }

        /// <summary>
        /// The designer finds ResetX and ShouldSerializeX by name through reflection, including
        /// non-public methods. Reset enables the grid's Reset command, and ShouldSerialize decides
        /// bold display and code generation.
        /// </summary>
        internal void ResetHeaderColor()
        {
            headerColor = Color.White;
        }
        private bool ShouldSerializeHeaderColor()
        {
            // Color equality also checks whether the color is named. A color chosen as ARGB
            // 255,255,255,255 is not equal to Color.White, so it returns true and the designer
            // writes it.
            return headerColor != Color.White;
        }
        internal void ResetTitleColor()
        {
            // Restores the known system color itself rather than its current ARGB value, so the
            // value keeps following the system setting.
            titlecolor = SystemColors.ActiveCaptionText;
        }
        private bool ShouldSerializeTitleColor()
        {
            // False only for the known system color. An ARGB copy of the same shade still counts
            // as a change.
            return titlecolor != SystemColors.ActiveCaptionText;
        }
        internal void ResetCheckedTabColor()
        {
            checkedTabColor = Color.White;
        }
        
        private bool ShouldSerializeCheckedTabColor()
        {
            // White is the only value treated as unchanged for CheckedTabColor.
            return checkedTabColor != Color.White;
        }
        internal void ResetSelectedTabBorderColor()
        {
            selectedTabBorderColor = Color.Gray;
        }
        
        private bool ShouldSerializeSelectedTabBorderColor()
        {
            // Compares against the named Color.Gray used by the field initializer and
            // ResetSelectedTabBorderColor.
            return selectedTabBorderColor != Color.Gray;
        }
       
        internal void ResetFileMenuForeColor()
        {
            fileMenuForeColor = Color.White;
        }
        private bool ShouldSerializeFileMenuForeColor()
        {
            return fileMenuForeColor != Color.White;
        }
        internal void ResetFileMenuHoverForeColor()
        {
            fileMenuHoverForeColor = Color.White;
        }
        private bool ShouldSerializeFileMenuHoverForeColor()
        {
            return fileMenuHoverForeColor != Color.White;
        }
        internal void ResetCloseButtonColor()
        {
            closeButtonColor = Color.White;
        }
        private bool ShouldSerializeCloseButtonColor()
        {
            return closeButtonColor != Color.White;
        }
        internal void ResetSelectedTabColor()
        {
            selectedTabColor = Color.White;
        }
        
        private bool ShouldSerializeSelectedTabColor()
        {
            return selectedTabColor != Color.White;
        }
        internal void ResetPanelBackColor()
        {
            panelBackColor = Color.White;
        }
        
        private bool ShouldSerializePanelBackColor()
        {
            return panelBackColor != Color.White;
        }
      
        internal void ResetCheckedTabForeColor()
        {
            // ColorTranslator.FromHtml parses the hex string into an unnamed ARGB color. Each call
            // yields an equal value, so the fresh parse in ShouldSerializeCheckedTabForeColor
            // matches the stored default.
            checkedTabForeColor = ColorTranslator.FromHtml("#0072C6");
        }
        private bool ShouldSerializeCheckedTabForeColor()
        {
            // A fresh parse on every call. Equality holds because two unnamed colors with the same
            // ARGB compare equal.
            return checkedTabForeColor != ColorTranslator.FromHtml("#0072C6");
        }
        internal void ResetTabForeColor()
        {
            tabForeColor = ColorTranslator.FromHtml("#22222");
        }
        private bool ShouldSerializeTabForeColor()
        {
            // The string must match the field initializer and ResetTabForeColor character for
            // character.
            return tabForeColor != ColorTranslator.FromHtml("#22222");
        }
       
        internal void ResetHoverTabForeColor()
        {
            hovertabForeColor = ColorTranslator.FromHtml("#0072C6");
        }
        private bool ShouldSerializeHoverTabForeColor()
        {
            return hovertabForeColor != ColorTranslator.FromHtml("#0072C6");
        }
       
        internal void ResetUpDownButtonBackColor()
        {
            upDownButtonBackColor = Color.Empty;
        }
        private bool ShouldSerializeUpDownButtonBackColor()
        {
            // Any assigned color, even a transparent one, differs from Color.Empty and is written
            // by the designer.
            return upDownButtonBackColor != Color.Empty;
        }
        
        internal void ResetRibbonPanelBorderColor()
        {
            ribbonPanelBorderColor = Color.Transparent;
        }
        private bool ShouldSerializeRibbonPanelBorderColor()
        {
            return ribbonPanelBorderColor != Color.Transparent;
        }
        internal void ResetToolStripItemForeColor()
        {
            toolstripitemforecolor = ColorTranslator.FromHtml("#666666");
        }
        private bool ShouldSerializeToolStripItemForeColor()
        {
            return toolstripitemforecolor != ColorTranslator.FromHtml("#666666");
        }
       
        internal void ResetButtonBackgroundPressed()
        {
            // Recomputes the lightened default instead of keeping a copy.
            // ShouldSerializeButtonBackgroundPressed does the same, and that keeps the two in
            // step.
            buttonBackgroundPressed = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
        private bool ShouldSerializeButtonBackgroundPressed()
        {
            // LightLight is deterministic for the same input, so an untouched field compares equal
            // and the property is not written.
            return buttonBackgroundPressed != ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }

        internal void ResetButtonBackgroundSelected()
        {
            buttonBackgroundSelected = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
        private bool ShouldSerializeButtonBackgroundSelected()
        {
            return buttonBackgroundSelected != ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
      
        internal void ResetToolStripBackColor()
        {
            toolStripBackColor = Color.White;
        }
        private bool ShouldSerializeToolStripBackColor()
        {
            return toolStripBackColor != Color.White;
        }
        
        internal void ResetTabBackColor()
        {
            tabBackColor = Color.White;
        }
        private bool ShouldSerializeTabBackColor()
        {
            return tabBackColor != Color.White;
        }
      
        internal void ResetLauncherColorNormal()
        {
            launcherColor = ColorTranslator.FromHtml("#999999");
        }
        /// <summary>
        /// The method name follows the property LauncherColorNormal, not the field launcherColor.
        /// Renaming the property without renaming this method would hide it from the designer.
        /// </summary>
        private bool ShouldSerializeLauncherColorNormal()
        {
            return launcherColor != ColorTranslator.FromHtml("#999999");
        }
      
        internal void ResetLauncherColorSelected()
        {
            launcherColorSelected = ColorTranslator.FromHtml("#87CEFF");
        }
        private bool ShouldSerializeLauncherColorSelected()
        {
            return launcherColorSelected != ColorTranslator.FromHtml("#87CEFF");
        }
    
        internal void ResetLauncherBackColorSelected()
        {
            // Resets launcherColorChecked, the field behind LauncherBackColorSelected, to the
            // lightened default.
            launcherColorChecked = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
        private bool ShouldSerializeLauncherBackColorSelected()
        {
            return launcherColorChecked != ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
       
        internal void ResetSplitButtonBackgroundPressed()
        {
            splitButtonBackgroundPressed = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
        private bool ShouldSerializeSplitButtonBackgroundPressed()
        {
            return splitButtonBackgroundPressed != ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
       
        internal void ResetSplitButtonBackgroundSelected()
        {
            splitButtonBackgroundSelected = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
        private bool ShouldSerializeSplitButtonBackgroundSelected()
        {
            return splitButtonBackgroundSelected != ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
       
        internal void ResetContextMenuItemSelected()
        {
            contextMenuItemSelected = ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
        private bool ShouldSerializeContextMenuItemSelected()
        {
            return contextMenuItemSelected != ControlPaint.LightLight(ColorTranslator.FromHtml("#87CEFF"));
        }
       
        internal void ResetToolStripBorderColor()
        {
            toolStripBorderColor = Color.White;
        }
        private bool ShouldSerializeToolStripBorderColor()
        {
            return toolStripBorderColor != Color.White;
        }
       
        internal void ResetToolStripSpliterColor()
        {
            toolStripSpliterColor = Color.LightGray;
        }
        private bool ShouldSerializeToolStripSpliterColor()
        {
            // LightGray is a named color, so only Color.LightGray itself counts as the default.
            return toolStripSpliterColor != Color.LightGray;
        }
      
        internal void ResetContextMenuBackColor()
        {
            contextMenuBackColor = Color.White;
        }
        private bool ShouldSerializeContextMenuBackColor()
        {
            return contextMenuBackColor != Color.White;
        }
       
        internal void ResetCaptionForeColor()
        {
            captionForeColor = ColorTranslator.FromHtml("#666666");
        }
        private bool ShouldSerializeCaptionForeColor()
        {
            return captionForeColor != ColorTranslator.FromHtml("#666666");
        }
        
        internal void ResetCaptionBackColor()
        {
            captionBackColor = Color.White;
        }
        private bool ShouldSerializeCaptionBackColor()
        {
            return captionBackColor != Color.White;
        }
       
        internal void ResetBackStageCaptionColor()
        {
            // Writes the m_BackStageCaptionColor field directly. BackStageCaptionColor's setter
            // would store the same value.
            m_BackStageCaptionColor = Color.White;
        }
        private bool ShouldSerializeBackStageCaptionColor()
        {
            return m_BackStageCaptionColor != Color.White;
        }
        
        internal void ResetMinimizeButtonColor()
        {
            // Goes through the property setter rather than the field. The result is the same
            // stored value.
            this.MinimizeButtonColor = Color.Black;
        }
        private bool ShouldSerializeMinimizeButtonColor()
        {
            // Reads through the property. Any value other than the named Color.Black is
            // serialized, since MinimizeButtonColor's serialization visibility is Visible by
            // default.
            return this.MinimizeButtonColor != Color.Black;
        }
        /// <summary>
        /// Private, yet the designer still finds it by name and offers Reset for
        /// SystemButtonBackground.
        /// </summary>
        private void ResetSystemButtonBackground()
        {
            systemButtonBackground = Color.Empty;
        }
        private bool ShouldSerializeSystemButtonBackground()
        {
            return systemButtonBackground != Color.Empty;
        }

        #endregion

		#region Constructor
		/// <summary>
        /// Initializes a new instance of the <see cref="Office2013ColorTable"/> class.
        /// </summary>
        public Office2013ColorTable()
        {
         }

		/// <summary>
		/// Used by internal code to bind the table to its ribbon at creation. The public
		/// constructor leaves Owner null.
		/// </summary>
		internal Office2013ColorTable(RibbonControlAdv ribbon)
		{
			Owner = ribbon;
		}
		#endregion

        #region internal methods

		/// <summary>
		/// Replaces any earlier owner and accepts null, which turns NotifyOwner into a no-op.
		/// </summary>
		[Browsable(false)]
		internal void SetOwner(RibbonControlAdv value)
		{
			Owner = value;
		}
       
		/// <summary>
		/// Does nothing without an owner. With one, it asks the owner's HeaderInternal to
		/// PerformLayout so the header is arranged again.
		/// </summary>
		private void NotifyOwner()
        {
            if (Owner != null)
            {
				Owner.HeaderInternal.PerformLayout(); 
			}
		}
		/// <summary>
		/// Reads and writes the mName field with no checks, so null or duplicate names are stored
		/// as given. Being internal, it never appears in the property grid.
		/// </summary>
		[Browsable(false)]
		internal string Name
		{
			get
			{
				return mName;
			}
			set
			{
				mName = value;
			}
		}
		

		/// <summary>
		/// Work around property to store instance names.
		/// </summary>
        [Browsable(true)]
        [Category("Design")]
        [Description("Instance Name.")]
		string mName;
        #endregion

    }
 
}
