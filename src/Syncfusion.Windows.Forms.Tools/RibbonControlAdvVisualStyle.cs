using System;
using Syncfusion.Styles;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Xml.Serialization;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Resources;
using System.Reflection;
using Syncfusion.Serializer;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;
using System.Drawing;
using Syncfusion.Windows.Forms;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Controls.RibbonHeading;
using Syncfusion.CommandBar;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the RibbonControlAdvVisualStyle class.
    /// </summary>
    /// <seealso cref="Syncfusion.Styles.VisualStyleBase" />
    public class RibbonControlAdvVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Represents the defaultStyle.
        /// </summary>
        static RibbonControlAdvVisualStyle defaultStyle;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonControlAdvVisualStyle"/> class.
        /// </summary>
        public RibbonControlAdvVisualStyle()
                : base(new RibbonControlAdvStyleInfoStore())
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonControlAdvVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public RibbonControlAdvVisualStyle(RibbonControlAdvStyleInfoIdentity identity)
                : base(identity, new RibbonControlAdvStyleInfoStore())
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RibbonControlAdvVisualStyle"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public RibbonControlAdvVisualStyle(RibbonControlAdvStyleInfoIdentity identity, StyleInfoStore store)
                : base(identity, store)
        {

        }

        /// <summary>
        /// Gets the _default style.
        /// </summary>
        /// <value>
        /// The _default style.
        /// </value>
        public static RibbonControlAdvVisualStyle DefaultStyle
        {
            get
            {
                if (null == defaultStyle)
                {
                    // The default style is created on the first read of this property and kept in
                    // a static field, so every later read returns the same instance. Any setter
                    // called on that instance changes the fallback value for every style that
                    // resolves through GetDefaultStyle.
                    defaultStyle = new RibbonControlAdvVisualStyle();
                    // Every property the default style exposes is assigned here, so a style that
                    // holds no value of its own still resolves to a concrete font, color, image or
                    // sub-style instead of an empty store entry. A new property added to the class
                    // needs a matching assignment in this block.
                    defaultStyle.ContextMenuItemFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    defaultStyle.ContextMenuHeaderFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    defaultStyle.TitleFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
                    defaultStyle.TabFont = new Font("Microsoft Sans Serif", 10, FontStyle.Regular);
                    defaultStyle.HeaderColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.TitleColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.QuickDropDownBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.QuickDropDownPressedBackColor = ColorTranslator.FromHtml("#005a9e");
                    defaultStyle.QuickDropDownHoverBackColor = ColorTranslator.FromHtml("#2b88d8");
                    defaultStyle.ContextMenuBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.ContextMenuItemHoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.ContextMenuItemDisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ContextMenuForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.ContextMenuItemHoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.ContextMenuTitleBackground = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ContextMenuTitleForeground = ColorTranslator.FromHtml("#444444");
                    defaultStyle.RibbonDisplayOptionBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.RibbonDisplayOptionHoverColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.RibbonDisplayOptionForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.RibbonDisplayOptionHoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.CloseButtonBackground = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.CloseButtonHoverBackground = ColorTranslator.FromHtml("#ED2300");
                    defaultStyle.CloseButtonPressedBackground = ColorTranslator.FromHtml("#ED2300");
                    defaultStyle.TabBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.SelectedTabColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.CheckedTabColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.TabForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.CheckedTabForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverTabForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.SystemButtonBackground = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.SystemButtonHoverBackground = ColorTranslator.FromHtml("#2b88d8");
                    defaultStyle.SystemButtonPressedBackground = ColorTranslator.FromHtml("#005a9e");
                    defaultStyle.TabGroupColor = ColorTranslator.FromHtml("#005a9e");
                    defaultStyle.TabGroupForeColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.TabBottomLineColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.TabSeparatorColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.ContextMenuSeparatorColor = ColorTranslator.FromHtml("#D2D2D2");

                    // Images are read once, while the default style is built, and the same Image
                    // objects are then shared through the default style.
                    defaultStyle.MinimizeSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-21.png");
                    defaultStyle.MaximizeSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-22.png");
                    defaultStyle.RestoreSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-24.png");
                    defaultStyle.CloseSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-23.png");
                    defaultStyle.InactiveMinimizeSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA colorful-58.png");
                    defaultStyle.InactiveMaximizeSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA colorful-59.png");
                    defaultStyle.InactiveRestoreSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA colorful-61.png");
                    defaultStyle.InactiveCloseSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA colorful-60.png");
                    defaultStyle.RibbonDisplayOptionImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-20(2).png");
                    defaultStyle.InactiveRibbonDisplayOptionImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA colorful-57.png");
                    defaultStyle.AutoHideImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-32.png");
                    defaultStyle.ShowTabsImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-33.png");
                    defaultStyle.ShowTabsAndCommandsImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-34.png");
                    defaultStyle.AutoHideCheckedImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-29.png");
                    defaultStyle.ShowTabsCheckedImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-30.png");
                    defaultStyle.ShowTabsAndCommandsCheckedImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-31.png");
                    defaultStyle.TouchModeItemImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-26.png");
                    defaultStyle.MouseModeItemImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-25.png");
                    defaultStyle.TouchModeItemCheckedImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-27.png");
                    defaultStyle.MouseModeItemCheckedImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-28.png");
                    defaultStyle.SystemModeImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 2016-17.png");

                    // The nested styles are taken from their own shared DefaultStyle instances
                    // rather than built here, so the ribbon default and those types' defaults
                    // point at the same objects. A change made through one is seen through the
                    // other.
                    defaultStyle.RibbonPanelStyle = RibbonPanelStyleInfo.DefaultStyle;
                    defaultStyle.ToolStripExStyle = ToolStripExStyleInfo.DefaultStyle;
                    defaultStyle.BackStageStyle = BackStageStyleInfo.DefaultStyle;
                    defaultStyle.MoreCommandsStyle = MoreCommandsStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Represents the GetImage method.
        /// </summary>
        /// <param name="path">Type System.String    represents the path.</param>
        /// <returns>
        /// Returns image.
        /// </returns>
        private static Image GetImage(string path)
        {
            // Resources are looked up in the assembly that holds this class, so the images must be
            // embedded in that same assembly.
            System.Reflection.Assembly resourceAssembly = System.Reflection.Assembly.GetExecutingAssembly();
            // An empty or null path gives null and no stream is opened, so the property being
            // assigned holds null.
            if (resourceAssembly != null && !string.IsNullOrEmpty(path))
            {
                // The manifest resource name is the full dotted name, including folder path and
                // file name with any spaces. Renaming or moving an image file, or changing the
                // default namespace, changes that name, so the strings passed to this method must
                // change with it.
                return Image.FromStream(resourceAssembly.GetManifestResourceStream(path));
            }
            return null;
        }

        /// <summary>
        /// Gets or sets the font of items in the ContextMenu.
        /// The default value is Microsoft Sans Serif, 8.25, FontStyle.Regular.
        /// </summary>
        /// <value>
        /// The context menu item font.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the font of items in the ContextMenu.")]
        public Font ContextMenuItemFont
        {
            get
            {
                // The font family override applies only when both conditions hold: overriding is
                // allowed and a family is set. If either fails, the stored font is returned as it
                // is.
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                {
                    // Only the family is replaced. Size and style still come from the stored font.
                    // For example, a stored 8.25 pt Regular font with an override family set gives
                    // that family at 8.25 pt Regular. Each read builds a new Font, so two reads
                    // return different objects, and the stored value is never changed by the
                    // override.
                    return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemFontProperty) as Font).Size, (GetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemFontProperty) as Font).Style);
                }
                else
                {
                    // Without an override this returns the stored font object itself, not a copy.
                    return (Font)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemFontProperty);
                }
            }
            set
            {
                // The value is stored as given. The family override is applied only when the value
                // is read, so a font written here can come back with a different family.
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemFontProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the font of the ContextMenu Header.
        /// The default value is Microsoft Sans Serif, 8.25, FontStyle.Regular.
        /// </summary>
        /// <value>
        /// The context menu header font.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the font of the ContextMenu Header.")]
        public Font ContextMenuHeaderFont
        {
            get
            {
                // This uses the same override rule as ContextMenuItemFont. The family comes from
                // the helper, and size and style come from the stored header font.
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                {
                    // A new Font is built on every read. For example, a stored 8.25 pt Regular
                    // font keeps 8.25 pt and Regular under the override family.
                    return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(RibbonControlAdvStyleInfoStore.ContextMenuHeaderFontProperty) as Font).Size, (GetValue(RibbonControlAdvStyleInfoStore.ContextMenuHeaderFontProperty) as Font).Style);
                }
                else
                {
                    return (Font)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuHeaderFontProperty);
                }
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuHeaderFontProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Header color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the header.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Header color of RibbonControlAdv.")]
        public Color HeaderColor
        {
            get
            {
                // The unboxing cast to Color needs a Color in the store. Every color property is
                // given one in the default style, so a style without its own value resolves to
                // that one.
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.HeaderColorProperty);
            }
            set
            {
                // Setting a value makes the store hold it, so ShouldSerializeHeaderColor returns
                // true from then on, even when the value equals the default.
                SetValue(RibbonControlAdvStyleInfoStore.HeaderColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Tab bottom line color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the tab bottom line.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Tab bottom line color of RibbonControlAdv.")]
        public Color TabBottomLineColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.TabBottomLineColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TabBottomLineColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Title color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the title.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Title color of the RibbonControlAdv.")]
        public Color TitleColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.TitleColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TitleColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets The font of the RibbonControlAdv.
        /// The default value is Microsoft Sans Serif, 10, FontStyle.Regular.
        /// </summary>
        /// <value>
        /// The fonf of the title.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the font of the RibbonControlAdv.")]
        public Font TitleFont
        {
            get
            {
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                {
                    // Size and style come from the stored title font. With the default, 10 pt
                    // Regular is kept and only the family changes.
                    return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(RibbonControlAdvStyleInfoStore.TitleFontProperty) as Font).Size, (GetValue(RibbonControlAdvStyleInfoStore.TitleFontProperty) as Font).Style);
                }
                else
                {
                    return (Font)GetValue(RibbonControlAdvStyleInfoStore.TitleFontProperty);
                }
            }
            set
            {
                // The stored title font is what ShouldSerializeTitleFont checks, not the
                // overridden font that the getter returns.
                SetValue(RibbonControlAdvStyleInfoStore.TitleFontProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the font of the Tab items in RibbonControlAdv .
        /// The default value is Microsoft Sans Serif, 10, FontStyle.Regular.
        /// </summary>
        /// <value>
        /// The fonf of the tab.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the font of the Tab items in RibbonControlAdv.")]
        public Font TabFont
        {
            get
            {
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                {
                    // Size and style come from the stored tab font. With the default, 10 pt
                    // Regular is kept and only the family changes.
                    return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(RibbonControlAdvStyleInfoStore.TabFontProperty) as Font).Size, (GetValue(RibbonControlAdvStyleInfoStore.TabFontProperty) as Font).Style);
                }
                else
                {
                    return (Font)GetValue(RibbonControlAdvStyleInfoStore.TabFontProperty);
                }
            }
            set
            {
                // The stored tab font is what ShouldSerializeTabFont checks, not the overridden
                // font that the getter returns.
                SetValue(RibbonControlAdvStyleInfoStore.TabFontProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Tab Separator color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the tab separator.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Tab Separator color of the RibbonControlAdv.")]
        public Color TabSeparatorColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.TabSeparatorColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TabSeparatorColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the QuickDropDown back color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the quick drop down back.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the QuickDropDown back color of the RibbonControlAdv.")]
        public Color QuickDropDownBackColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.QuickDropDownBackColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.QuickDropDownBackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the QuickDropDown Pressed Back color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the quick drop down pressed back.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the QuickDropDown Pressed Back color of the RibbonControlAdv.")]
        public Color QuickDropDownPressedBackColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.QuickDropDownPressedBackColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.QuickDropDownPressedBackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the QuickDropDown Hover Back color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the quick drop down hover back.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the QuickDropDown Hover Back color of the RibbonControlAdv.")]
        public Color QuickDropDownHoverBackColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.QuickDropDownHoverBackColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.QuickDropDownHoverBackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ContextMenu Back color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the context menu back.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the ContextMenu Back color of the RibbonControlAdv.")]
        public Color ContextMenuBackColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuBackColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuBackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ContextMenu Hover Back color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the context menu item hover back.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the ContextMenu Hover Back color of the RibbonControlAdv.")]
        public Color ContextMenuItemHoverBackColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemHoverBackColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemHoverBackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ContextMenu Item Disabled Back color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the context menu item disabled back.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the ContextMenu Item Disabled Back color of the RibbonControlAdv.")]
        public Color ContextMenuItemDisabledBackColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemDisabledBackColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemDisabledBackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ContextMenu fore color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the context menu fore.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the ContextMenu fore color of the RibbonControlAdv.")]
        public Color ContextMenuForeColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuForeColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuForeColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ContextMenu Item Hover Fore color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the context menu item hover fore.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the ContextMenu Item Hover Fore color of the RibbonControlAdv.")]
        public Color ContextMenuItemHoverForeColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemHoverForeColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuItemHoverForeColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ContextMenu Title Background of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the context menu title background.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the ContextMenu Title Background of the RibbonControlAdv.")]
        public Color ContextMenuTitleBackground
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuTitleBackgroundProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuTitleBackgroundProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ContextMenu Title Fore color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the context menu title foreground.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the ContextMenu Title Fore color of the RibbonControlAdv.")]
        public Color ContextMenuTitleForeground
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuTitleForegroundProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuTitleForegroundProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the context menu Separator color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the context menu separator.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the context menu Separator color of the RibbonControlAdv.")]
        public Color ContextMenuSeparatorColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.ContextMenuSeparatorColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ContextMenuSeparatorColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Ribbon Display Option Back Color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the ribbon display option back.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Ribbon Display Option Back Color of the RibbonControlAdv.")]
        public Color RibbonDisplayOptionBackColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionBackColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionBackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Ribbon Display Option Hover Back Color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the ribbon display option hover.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Ribbon Display Option Hover Back Color of the RibbonControlAdv.")]
        public Color RibbonDisplayOptionHoverColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionHoverColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionHoverColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Ribbon Display Option fore Color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the ribbon display option fore.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Ribbon Display Option fore Color of the RibbonControlAdv.")]
        public Color RibbonDisplayOptionForeColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionForeColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionForeColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Ribbon Display Option Hover Fore Color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the ribbon display option hover fore.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Ribbon Display Option Hover Fore Color of the RibbonControlAdv.")]
        public Color RibbonDisplayOptionHoverForeColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionHoverForeColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionHoverForeColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Close Button Background color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the close button background.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Close Button Background color of the RibbonControlAdv.")]
        public Color CloseButtonBackground
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.CloseButtonBackgroundProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.CloseButtonBackgroundProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Close Button Hover Background of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the close button hover background.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Close Button Hover Background of the RibbonControlAdv.")]
        public Color CloseButtonHoverBackground
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.CloseButtonHoverBackgroundProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.CloseButtonHoverBackgroundProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Close Button Pressed Background color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the close button pressed background.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Close Button Pressed Background color of the RibbonControlAdv.")]
        public Color CloseButtonPressedBackground
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.CloseButtonPressedBackgroundProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.CloseButtonPressedBackgroundProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Tab Back color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the tab back.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Tab Back color of the RibbonControlAdv.")]
        public Color TabBackColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.TabBackColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TabBackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Selected Tab back color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the selected tab.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Selected Tab back color of the RibbonControlAdv.")]
        public Color SelectedTabColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.SelectedTabColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.SelectedTabColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Checked Tab back color color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the checked tab.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Checked Tab back color color of the RibbonControlAdv.")]
        public Color CheckedTabColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.CheckedTabColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.CheckedTabColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Tab Fore color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the tab fore.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Tab Fore color of the RibbonControlAdv.")]
        public Color TabForeColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.TabForeColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TabForeColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Checked Tab fore color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the checked tab fore.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Checked Tab fore color of the RibbonControlAdv.")]
        public Color CheckedTabForeColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.CheckedTabForeColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.CheckedTabForeColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Hover Tab fore color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the hover tab fore.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Hover Tab fore color of the RibbonControlAdv.")]
        public Color HoverTabForeColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.HoverTabForeColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.HoverTabForeColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the System Button Background of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the system button background.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the System Button Background of the RibbonControlAdv.")]
        public Color SystemButtonBackground
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.SystemButtonBackgroundProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.SystemButtonBackgroundProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the System Button Hover Background of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the system button hover background.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the System Button Hover Background of the RibbonControlAdv.")]
        public Color SystemButtonHoverBackground
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.SystemButtonHoverBackgroundProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.SystemButtonHoverBackgroundProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the System Button Pressed Background of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the system button pressed background.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the System Button Pressed Background of the RibbonControlAdv.")]
        public Color SystemButtonPressedBackground
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.SystemButtonPressedBackgroundProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.SystemButtonPressedBackgroundProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Tab Group Color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the tab group.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Tab Group Color of the RibbonControlAdv.")]
        public Color TabGroupColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.TabGroupColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TabGroupColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Tab Group fore color of the RibbonControlAdv.
        /// </summary>
        /// <value>
        /// The color of the tab group fore.
        /// </value>
        [ThemeStudioAttribute()]
        [Description("Specifies the Tab Group fore color of the RibbonControlAdv.")]
        public Color TabGroupForeColor
        {
            get
            {
                return (Color)GetValue(RibbonControlAdvStyleInfoStore.TabGroupForeColorProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TabGroupForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the Ribbon Panel Style Store.
        /// </summary>
        /// <value>
        /// The ribbon panel style.
        /// </value>
        [ThemeStudioAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonPanelStyleInfo RibbonPanelStyle
        {
            get
            {
                // The cast assumes the store holds a RibbonPanelStyleInfo for this property. A
                // value of another type would throw here.
                return (RibbonPanelStyleInfo)GetValue(RibbonControlAdvStyleInfoStore.RibbonPanelStyleProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.RibbonPanelStyleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the Tool Strip Ex Style Store.
        /// </summary>
        /// <value>
        /// The tool strip ex style.
        /// </value>
        [ThemeStudioAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolStripExStyleInfo ToolStripExStyle
        {
            get
            {
                // The cast assumes the store holds a ToolStripExStyleInfo for this property.
                return (ToolStripExStyleInfo)GetValue(RibbonControlAdvStyleInfoStore.ToolStripExStyleProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ToolStripExStyleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the  BackStage Style Store.
        /// </summary>
        /// <value>
        /// The back stage style.
        /// </value>
        [ThemeStudioAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BackStageStyleInfo BackStageStyle
        {
            get
            {
                // The cast assumes the store holds a BackStageStyleInfo for this property.
                return (BackStageStyleInfo)GetValue(RibbonControlAdvStyleInfoStore.BackStageStyleProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.BackStageStyleProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the More Commands Style Store.
        /// </summary>
        /// <value>
        /// The more commands style.
        /// </value>
        [ThemeStudioAttribute()]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MoreCommandsStyleInfo MoreCommandsStyle
        {
            get
            {
                // The cast assumes the store holds a MoreCommandsStyleInfo for this property.
                return (MoreCommandsStyleInfo)GetValue(RibbonControlAdvStyleInfoStore.MoreCommandsStyleProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.MoreCommandsStyleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the minimize system button image.
        /// </summary>
        /// <value>
        /// The minimize system button image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image MinimizeSystemButtonImage
        {
            get
            {
                // Image properties are hidden from the property grid and from designer
                // serialization, so they are never written out. They fall back to the embedded
                // images in the default style.
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.MinimizeSystemButtonImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.MinimizeSystemButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the maximize system button image.
        /// </summary>
        /// <value>
        /// The maximize system button image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image MaximizeSystemButtonImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.MaximizeSystemButtonImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.MaximizeSystemButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the restore system button image.
        /// </summary>
        /// <value>
        /// The restore system button image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image RestoreSystemButtonImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.RestoreSystemButtonImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.RestoreSystemButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the close system button image.
        /// </summary>
        /// <value>
        /// The close system button image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image CloseSystemButtonImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.CloseSystemButtonImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.CloseSystemButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the inactive minimize system button image.
        /// </summary>
        /// <value>
        /// The inactive minimize system button image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image InactiveMinimizeSystemButtonImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.InactiveMinimizeSystemButtonImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.InactiveMinimizeSystemButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the inactive maximize system button image.
        /// </summary>
        /// <value>
        /// The inactive maximize system button image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image InactiveMaximizeSystemButtonImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.InactiveMaximizeSystemButtonImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.InactiveMaximizeSystemButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the inactive restore system button image.
        /// </summary>
        /// <value>
        /// The inactive restore system button image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image InactiveRestoreSystemButtonImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.InactiveRestoreSystemButtonImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.InactiveRestoreSystemButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the inactive close system button image.
        /// </summary>
        /// <value>
        /// The inactive close system button image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image InactiveCloseSystemButtonImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.InactiveCloseSystemButtonImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.InactiveCloseSystemButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the ribbon display option image.
        /// </summary>
        /// <value>
        /// The ribbon display option image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image RibbonDisplayOptionImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the inactive ribbon display option image.
        /// </summary>
        /// <value>
        /// The inactive ribbon display option image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image InactiveRibbonDisplayOptionImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.InactiveRibbonDisplayOptionImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.InactiveRibbonDisplayOptionImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the autoHide image,this is used in ribbon display options menu item.
        /// </summary>
        /// <value>
        /// The automatic hide image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image AutoHideImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.AutoHideImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.AutoHideImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the show tabs image,this is used in ribbon display options menu item.
        /// </summary>
        /// <value>
        /// The show tabs image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image ShowTabsImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.ShowTabsImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ShowTabsImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the show tabs and commands image,this is used in ribbon display options menu item.
        /// </summary>
        /// <value>
        /// The show tabs and commands image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image ShowTabsAndCommandsImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.ShowTabsAndCommandsImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ShowTabsAndCommandsImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the autoHide checked image,this is used in ribbon display options appearance.
        /// </summary>
        /// <value>
        /// The automatic hide checked image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image AutoHideCheckedImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.AutoHideCheckedImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.AutoHideCheckedImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the show tabs checked image,this is used in ribbon display options menu item.
        /// </summary>
        /// <value>
        /// The show tabs checked image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image ShowTabsCheckedImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.ShowTabsCheckedImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ShowTabsCheckedImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the show tabs and commands checked image,this is used in ribbon display options menu item.
        /// </summary>
        /// <value>
        /// The show tabs and commands checked image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image ShowTabsAndCommandsCheckedImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.ShowTabsAndCommandsCheckedImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.ShowTabsAndCommandsCheckedImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the touch mode item image.
        /// </summary>
        /// <value>
        /// The touch mode item image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image TouchModeItemImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.TouchModeItemImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TouchModeItemImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the mouse mode item image.
        /// </summary>
        /// <value>
        /// The mouse mode item image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image MouseModeItemImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.MouseModeItemImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.MouseModeItemImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the touch mode item checked image.
        /// </summary>
        /// <value>
        /// The touch mode item checked image.
        /// </value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image TouchModeItemCheckedImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.TouchModeItemCheckedImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.TouchModeItemCheckedImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the mouse mode item checked image.
        /// </summary>
        /// <value>
        /// The mouse mode item checked image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image MouseModeItemCheckedImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.MouseModeItemCheckedImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.MouseModeItemCheckedImageProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the system mode image.
        /// </summary>
        /// <value>
        /// The system mode image.
        /// </value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image SystemModeImage
        {
            get
            {
                return (Image)GetValue(RibbonControlAdvStyleInfoStore.SystemModeImageProperty);
            }
            set
            {
                SetValue(RibbonControlAdvStyleInfoStore.SystemModeImageProperty, value);
            }
        }

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        /// <returns></returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Sub-objects of this style, such as the nested panel and toolstrip styles, get an
            // identity that refers back to this style and the given property.
            return new RibbonControlAdvInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns></returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Values this style does not hold are resolved from the shared default built in
            // DefaultStyle, which is what lets a new style start empty and still render.
            return DefaultStyle;
        }

        /// <summary>
        /// Shoulds the serialize header color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeHeaderColor()
        {
            // The designer finds this method by its name, ShouldSerialize followed by the property
            // name, so renaming the property means renaming this method too. It returns true only
            // when this store holds its own value, so values inherited from the default style are
            // not written out.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.HeaderColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize tab bottom line color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTabBottomLineColor()
        {
            // This returns true only for a value held by this style.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TabBottomLineColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize title color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTitleColor()
        {
            // This returns true only for a value held by this style.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TitleColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize quick drop down back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeQuickDropDownBackColor()
        {
            // This returns true only for a value held by this style.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.QuickDropDownBackColorProperty);
        }

        /// <summary>
        /// Shoulds the serialize quick drop down pressed back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeQuickDropDownPressedBackColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.QuickDropDownPressedBackColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize quick drop down hover back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeQuickDropDownHoverBackColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.QuickDropDownHoverBackColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuBackColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuBackColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu item hover back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuItemHoverBackColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuItemHoverBackColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu item disabled back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuItemDisabledBackColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuItemDisabledBackColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuForeColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuForeColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu item hover fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuItemHoverForeColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuItemHoverForeColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu item font.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuItemFont()
        {
            // This checks the store, not the getter, so a font family applied only through the
            // override never makes the font count as set.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuItemFontProperty);
        }
        /// <summary>
        /// Shoulds the serialize title font.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTitleFont()
        {
            // The stored title font decides serialization. An override family alone does not.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TitleFontProperty);
        }
        /// <summary>
        /// Shoulds the serialize tab font.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTabFont()
        {
            // The stored tab font decides serialization. An override family alone does not.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TabFontProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu title background.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuTitleBackground()
        {
            // This returns true only for a value held by this style.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuTitleBackgroundProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu title foreground.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuTitleForeground()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuTitleForegroundProperty);
        }
        /// <summary>
        /// Shoulds the serialize context menu header font.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuHeaderFont()
        {
            // The stored header font decides serialization. An override family alone does not.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuHeaderFontProperty);
        }
        /// <summary>
        /// Shoulds the serialize ribbon display option back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeRibbonDisplayOptionBackColor()
        {
            // This returns true only for a value held by this style.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionBackColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize ribbon display option hover color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeRibbonDisplayOptionHoverColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionHoverColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize ribbon display option fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeRibbonDisplayOptionForeColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionForeColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize ribbon display option hover fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeRibbonDisplayOptionHoverForeColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.RibbonDisplayOptionHoverForeColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize close button background.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeCloseButtonBackground()
        {
            // The close button colors are serialized separately, so setting only the hover color
            // leaves the normal and pressed colors inherited.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.CloseButtonBackgroundProperty);
        }
        /// <summary>
        /// Shoulds the serialize close button hover background.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeCloseButtonHoverBackground()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.CloseButtonHoverBackgroundProperty);
        }
        /// <summary>
        /// Shoulds the serialize close button pressed background.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeCloseButtonPressedBackground()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.CloseButtonPressedBackgroundProperty);
        }
        /// <summary>
        /// Shoulds the serialize tab back color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTabBackColor()
        {
            // The tab colors are serialized separately, so setting only the back color leaves the
            // selected and checked colors inherited.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TabBackColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize selected tab color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSelectedTabColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.SelectedTabColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize checked tab color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeCheckedTabColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.CheckedTabColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize tab fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTabForeColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TabForeColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize checked tab fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeCheckedTabForeColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.CheckedTabForeColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize hover tab fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeHoverTabForeColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.HoverTabForeColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize system button background.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSystemButtonBackground()
        {
            // The system button colors are serialized separately, so setting only the hover color
            // leaves the normal and pressed colors inherited.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.SystemButtonBackgroundProperty);
        }
        /// <summary>
        /// Shoulds the serialize system button hover background.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSystemButtonHoverBackground()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.SystemButtonHoverBackgroundProperty);
        }
        /// <summary>
        /// Shoulds the serialize system button pressed background.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeSystemButtonPressedBackground()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.SystemButtonPressedBackgroundProperty);
        }
        /// <summary>
        /// Shoulds the serialize tab group color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTabGroupColor()
        {
            // The group color and group fore color are independent, so changing one leaves the
            // other inherited.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TabGroupColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize tab group fore color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTabGroupForeColor()
        {
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TabGroupForeColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize tab separator color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeTabSeparatorColor()
        {
            // The tab separator color and the context menu separator color are stored under
            // different properties, even though both default to the same value.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.TabSeparatorColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize ContextMenu Separator color.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeContextMenuSeparatorColor()
        {
            // This returns true only when the context menu separator color was set on this style.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ContextMenuSeparatorColorProperty);
        }
        /// <summary>
        /// Shoulds the serialize ribbon panel style.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeRibbonPanelStyle()
        {
            // With Content visibility, the designer writes the nested style's members rather than
            // replacing the object. This check still gates whether anything is written at all.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.RibbonPanelStyleProperty);
        }
        /// <summary>
        /// Shoulds the serialize tool strip ex style.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeToolStripExStyle()
        {
            // Serialization is skipped while the toolstrip style is only inherited from the
            // default.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.ToolStripExStyleProperty);
        }
        /// <summary>
        /// Shoulds the serialize backstage style.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeBackStageStyle()
        {
            // Serialization is skipped while the backstage style is only inherited from the
            // default.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.BackStageStyleProperty);
        }
        /// <summary>
        /// Shoulds the serialize more commands style.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeMoreCommandsStyle()
        {
            // Serialization is skipped while the more commands style is only inherited from the
            // default.
            return Store.HasValue(RibbonControlAdvStyleInfoStore.MoreCommandsStyleProperty);
        }
    }

}
