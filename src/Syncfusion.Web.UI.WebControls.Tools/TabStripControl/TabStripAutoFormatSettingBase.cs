/*
 * Supplies the fixed settings a tab strip uses for each auto-format look: CSS class names for the
 * root, table, panel, sub-panel and separators, flags for scrolling, separators and the close
 * button, tab and child layout, an image resource file number, and three close-button image file
 * names. The base class holds the default values and reads the separator classes from the hosted
 * TabStrip. Each subclass overrides only what differs, and every subclass except the plain default
 * one supplies its own root CSS class. When an item look is requested, GetAutoFormatItemLook takes
 * the common look from the shared base and then writes the close images into its default, hover
 * and pushed states.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
    using Syncfusion.Web.UI.WebControls.Tools.Common;
    using Syncfusion.Web.UI.WebControls.Shared;
    using Syncfusion.Web.UI.WebControls.Shared.Common;
    using Utilities = Syncfusion.Web.UI.WebControls.Shared.Utilities;

    /// <summary>
    /// Base of every tab strip look in this file. Its virtual members return the default look, and
    /// subclasses override only the members that change. Members that are not virtual
    /// (ScrollingType, ChildItemsPosition) keep the same value for every look.
    /// </summary>
    internal class TabStripAutoFormatSettingBase : Syncfusion.Web.UI.WebControls.Tools.Common.CommonAutoFormatSettingBase
    {
        /// <summary>
        /// Defaults for the scrolling and separator getters. ScrollingType is not virtual, so the
        /// Hover value holds for every subclass. The two flags are read through virtual getters and
        /// can be overridden.
        /// </summary>
        private const bool c_bScrollingEnabled = false;
        private const ScrollType c_bScrollingType = ScrollType.Hover;
        private const bool c_bShowSeparators = false;
        private const string c_sSubPanelCSSClass = "tabSubPanel";

        /// <summary>
        /// Passes the host to the shared base unchanged; this class stores no state of its own.
        /// </summary>
        public TabStripAutoFormatSettingBase(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        /// <summary>
        /// Views the auto-formatted control as a TabStrip. The as cast yields null for any other
        /// control type, and the three separator getters then throw a NullReferenceException, so
        /// these settings must be used with a TabStrip host.
        /// </summary>
        public TabStrip TabStrip
        {
            get { return AutoFormatControl as TabStrip; }
        }


        // Tabs Root styles 

        public virtual string FirstSeparatorCSS
        {
            // Unlike the other settings, the separator classes are not fixed per look. All three
            // are read from the live TabStrip on each call, so changes to the control's properties
            // take effect without touching these classes, and no subclass here overrides them.
            get { return TabStrip.FirstSeparatorCSS; }
        }

        public virtual string CenterSeparatorCSS
        {
            get { return TabStrip.CenterSeparatorCSS; }
        }

        public virtual string LastSeparatorCSS
        {
            get { return TabStrip.LastSeparatorCSS; }
        }

        /// <summary>
        /// Maps a separator position to its CSS class through the three virtual getters, so
        /// overriding a getter also changes the result here. Example: TabSeparators.Center returns
        /// whatever CenterSeparatorCSS yields, which in the base is TabStrip.CenterSeparatorCSS.
        /// </summary>
        internal string GetSeparatorCSSClass(TabSeparators eSep)
        {
            // Any enum value not matched by the switch leaves the result as this empty string
            // rather than throwing.
            string sCSSClass = "";
            switch (eSep)
            {
                case TabSeparators.First:
                    sCSSClass = FirstSeparatorCSS;
                    break;
                case TabSeparators.Center:
                    sCSSClass = CenterSeparatorCSS;
                    break;
                case TabSeparators.Last:
                    sCSSClass = LastSeparatorCSS;
                    break;
            }
            return sCSSClass;       
        }


        // Tabs Root styles 
        
        public override string ControlRootCssClass
        {
            // Default root class. Every subclass except the plain default one returns its own
            // class name instead.
            get { return "tabRoot"; }
        }

        public virtual string ControlRootTableCSSClass
        {
            // The table and panel class names are the same for every look, since no subclass
            // overrides them.
            get { return "tabRootTable"; }
        }

        public virtual string ControlRootPanelCSSClass
        {
            get { return "tabRootPanel"; }
        }

        public virtual string SubPanelCSSClass
        {
            get { return c_sSubPanelCSSClass; }
        }

        public virtual string ScrollDownLook
        {
            // Both scroll looks are empty in the base, and no subclass overrides them.
            get { return ""; }
        }

        public virtual string ScrollUpLook
        {
            get { return ""; }
        }

        /// <summary>
        /// False here and never overridden, so scrolling stays off for every look in this file.
        /// </summary>
        public virtual bool ScrollingEnabled
        {
            get { return c_bScrollingEnabled; }
        }

        /// <summary>
        /// Not virtual, so the result is Hover for every look, whatever a subclass overrides.
        /// </summary>
        public ScrollType ScrollingType
        {
            get { return c_bScrollingType; }
        }

        public virtual bool ShowSeparators
        {
            // Only the separators look overrides this to return true.
            get { return c_bShowSeparators; }
        }


        /// <summary>
        /// Not virtual: child items sit at the bottom for every look.
        /// </summary>
        public TabChildItemsPosition ChildItemsPosition
        {
            get { return TabChildItemsPosition.Bottom; }
        }

        /// <summary>
        /// Every override returns Horizontal as well, and ChildLayout is never overridden, so tabs
        /// and child items are laid out horizontally in all looks.
        /// </summary>
        public virtual TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public virtual TabLayout ChildLayout
        {
            get { return TabLayout.Horizontal; }
        }

        /// <summary>
        /// False here, so the plain default look and the look that overrides only its root class
        /// have no close button. All other subclasses return true.
        /// </summary>
        public virtual bool SupportCloseButton
        {
            get { return false; }
        }

        /// <summary>
        /// Also inherited by the look that overrides only its root class, so two looks share this
        /// value.
        /// </summary>
        public virtual int ImageResourceFileType
        {
            get { return 2; }  // 2 corresponds to 'Default' auto format look
        }

        /// <summary>
        /// These close image file names reach every look through GetAutoFormatItemLook, which does
        /// not check SupportCloseButton. The base look therefore gets close images even though its
        /// close button is off.
        /// </summary>
        public virtual string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public virtual string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public virtual string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }

        /// <summary>
        /// Builds the shared look first and then adds the close images. The cast assumes the
        /// factory produced a TabStripItemLookBase and throws InvalidCastException otherwise.
        /// </summary>
        internal override IItemLook GetAutoFormatItemLook(bool bDisabled, Syncfusion.Web.UI.WebControls.Tools.Common.IFactory iFactory)
        {
            // retrieve a regular look
            IItemLook objLook = base.GetAutoFormatItemLook(bDisabled, iFactory);

            // add close images to it
            TabStripItemLookBase objTabLook = (TabStripItemLookBase)objLook;
            // An empty default path leaves the default state's close image as the base look set
            // it.
            if (!Utilities.IsStringEmpty(this.CloseImageDefaultPath))
                objTabLook.StateDataDefault.CloseImageURL = this.CloseImageDefaultPath;
            // The hover image is written only when it is non-empty and differs from the default
            // image, compared by exact ordinal string equality. Example with the base values:
            // close_hover.gif differs from close.gif, so the hover state gets close_hover.gif. An
            // override returning close.gif for hover would leave that state as the base look built
            // it.
            if (!Utilities.IsStringEmpty(this.CloseImageHoverPath) &&
                this.CloseImageHoverPath != this.CloseImageDefaultPath )
                objTabLook.StateDataHover.CloseImageURL = this.CloseImageHoverPath;
            // The selected image goes to the pushed state, under the same rule as the hover image.
            if (!Utilities.IsStringEmpty(this.CloseImageSelectedPath) &&
                this.CloseImageSelectedPath != this.CloseImageDefaultPath )
                objTabLook.StateDataPushed.CloseImageURL = this.CloseImageSelectedPath;

            // Returns the object that was just changed, since objTabLook and objLook refer to the
            // same instance.
            return objLook;
        }
    }

    /// <summary>
    /// Adds nothing: every setting comes from the base, including the root class tabRoot, image
    /// file type 2 and no close button.
    /// </summary>
    internal class TabStripAutoFormatSetting_Default : TabStripAutoFormatSettingBase
    {
        public TabStripAutoFormatSetting_Default(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }
    }

    /// <summary>
    /// Close-button look. It turns the close button on and picks its own root class and image file
    /// type. It restates the base values for layout and the three close images, so
    /// GetAutoFormatItemLook gives it the same three images as the base.
    /// </summary>
    internal class TabStripAutoFormatSetting_MultiplePages : TabStripAutoFormatSettingBase
    {
        /// <summary>
        /// An instance field rather than a const, but nothing reassigns it, so each instance
        /// returns the same class name.
        /// </summary>
        private string c_sControlRootCssClass = "tabRoot_MultiplePages";

        public TabStripAutoFormatSetting_MultiplePages(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 5; }  // 5 corresponds to MultiplePages auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Same set of overrides as the multiple-pages look; only the root class and the image file
    /// type differ.
    /// </summary>
    internal class TabStripAutoFormatSetting_MSWindowsXP : TabStripAutoFormatSettingBase
    {
        /// <summary>
        /// Read only by the ControlRootCssClass override below.
        /// </summary>
        private string c_sControlRootCssClass = "tabRoot_MSWindowsXP";

        public TabStripAutoFormatSetting_MSWindowsXP(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 7; }  // 7 corresponds to MSWindowsXP auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look with the same overrides as the multiple-pages look, differing only in root
    /// class and image file type.
    /// </summary>
    internal class TabStripAutoFormatSetting_Office2000 : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_Office2000";

        public TabStripAutoFormatSetting_Office2000(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 8; }  // 8 corresponds to Office2000 auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Overrides only the root class. It therefore keeps the base's image file type 2, the close
    /// button stays off, and it inherits the base close images.
    /// </summary>
    internal class TabStripAutoFormatSetting_Office2000_2 : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_Office2000_2";

        public TabStripAutoFormatSetting_Office2000_2( Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost )
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }
    }

    /// <summary>
    /// Close-button look: horizontal layout, the base close images and its own image file type and
    /// root class.
    /// </summary>
    internal class TabStripAutoFormatSetting_Office2007LunaBlue : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_Office2007LunaBlue";

        public TabStripAutoFormatSetting_Office2007LunaBlue(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 9; }  // 9 corresponds to Office2007LunaBlue auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Same pattern as the look above; only the root class name and the image file type change.
    /// </summary>
    internal class TabStripAutoFormatSetting_Office2007Blue : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_Office2007Blue";

        public TabStripAutoFormatSetting_Office2007Blue(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base(iHost)
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 10; }  // 10 corresponds to Office2007Blue auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look following the shared pattern. Its image file type (12) and that of the
    /// next look (11) are not in class order, so match them by value rather than by position.
    /// </summary>
    internal class TabStripAutoFormatSetting_Office2007Black : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_Office2007Black";

        public TabStripAutoFormatSetting_Office2007Black(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base(iHost)
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 12; }  // 12 corresponds to Office2007Black auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look following the shared pattern, with image file type 11.
    /// </summary>
    internal class TabStripAutoFormatSetting_Office2007Silver : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_Office2007Silver";

        public TabStripAutoFormatSetting_Office2007Silver(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base(iHost)
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 11; }  // 11 corresponds to Office2007Silver auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look following the shared pattern. Its close image paths equal the base ones,
    /// so hover and selected images are both applied.
    /// </summary>
    internal class TabStripAutoFormatSetting_BlueXP : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_BlueXP";

        public TabStripAutoFormatSetting_BlueXP(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 13; }  // 13 corresponds to BlueXP auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look following the shared pattern, with its own root class and image file type.
    /// </summary>
    internal class TabStripAutoFormatSetting_OliverXP : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_OliverXP";

        public TabStripAutoFormatSetting_OliverXP(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 14; }  // 14 corresponds to OliverXP auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look following the shared pattern, with image file type 15.
    /// </summary>
    internal class TabStripAutoFormatSetting_SilverXP : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_SilverXP";

        public TabStripAutoFormatSetting_SilverXP(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 15; }  // 15 corresponds to SilverXP auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look following the shared pattern, with image file type 17.
    /// </summary>
    internal class TabStripAutoFormatSetting_WindowsClassic : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_WindowsClassic";

        public TabStripAutoFormatSetting_WindowsClassic(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 17; }  // 17 corresponds to WindowsClassic auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look following the shared pattern, with image file type 18.
    /// </summary>
    internal class TabStripAutoFormatSetting_LucentBlue : TabStripAutoFormatSettingBase
    {
        private string c_sControlRootCssClass = "tabRoot_LucentBlue";

        public TabStripAutoFormatSetting_LucentBlue(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 18; }  // 18 corresponds to LucentBlue auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }
    }

    /// <summary>
    /// Close-button look with the same overrides as the others, and image file type 19.
    /// </summary>
    internal class TabStripAutoFormatSetting_Vista : TabStripAutoFormatSettingBase
	{
		private string c_sControlRootCssClass = "tabRoot_Vista";
        public TabStripAutoFormatSetting_Vista(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base(iHost)
        {
        }

		public override string ControlRootCssClass
		{
			get { return c_sControlRootCssClass; }
		}

		public override TabLayout TabLayout
		{
			get { return TabLayout.Horizontal; }
		}

		public override bool SupportCloseButton
		{
			get { return true; }
		}

		public override int ImageResourceFileType
		{
			get { return 19; }  // 19 corresponds to Vista auto format look
		}

		public override string CloseImageDefaultPath
		{
			get { return "close.gif"; }
		}

		public override string CloseImageHoverPath
		{
			get { return "close_hover.gif"; }
		}

		public override string CloseImageSelectedPath
		{
			get { return "close_selected.gif"; }
		}
	}

    /// <summary>
    /// The only look that turns ShowSeparators on. It also enables the close button and uses the
    /// base close images.
    /// </summary>
    internal class TabStripAutoFormatSetting_Separators : TabStripAutoFormatSettingBase
    {
        /// <summary>
        /// Private constants here do not interact with the base's private ones of the same name;
        /// each is read only by its own class's getters.
        /// </summary>
        private const string c_sControlRootCssClass = "tabRoot_Separators";
        private const bool c_bShowSeparators = true;

        public TabStripAutoFormatSetting_Separators(Syncfusion.Web.UI.WebControls.Shared.Common.IAutoFormat iHost)
          : base( iHost )
        {
        }


        // Tabs Root styles 

        public override bool ShowSeparators
        {
            get { return c_bShowSeparators; }
        }

        public override TabLayout TabLayout
        {
            get { return TabLayout.Horizontal; }
        }

        public override bool SupportCloseButton
        {
            get { return true; }
        }

        public override int ImageResourceFileType
        {
            get { return 6; }  // 6 corresponds to Separators auto format look
        }

        public override string CloseImageDefaultPath
        {
            get { return "close.gif"; }
        }

        public override string CloseImageHoverPath
        {
            get { return "close_hover.gif"; }
        }

        public override string CloseImageSelectedPath
        {
            get { return "close_selected.gif"; }
        }

        public override string ControlRootCssClass
        {
            get { return c_sControlRootCssClass; }
        }
    }
}
