/*
 * Defines a themable style object for a back-stage surface, whose colors, fonts and images live in
 * a property store rather than in fields. BackStageStyleInfoStore registers one StyleInfoProperty
 * per value in a single StaticData table. Each BackStageStyleInfo property reads or writes its
 * value through GetValue and SetValue, keyed by that registration. A lazily built DefaultStyle
 * instance holds preset values and is handed to the base class through GetDefaultStyle. The
 * ShouldSerialize methods report only values stored on the instance itself, and
 * BackStageStyleInfoIdentity is an identity that supplies no base styles.
 */
using System;
using Syncfusion.Styles;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.WinForms.Theme;
using System.Reflection;
using System.IO;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Wraps a BackStageStyleInfoStore. Each constructor ends with a store attached, either a new
    /// one or one passed in, so the typed properties below always have a store to read from and
    /// write to.
    /// </summary>
    public class BackStageStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Holds the Default BackStage StyleInfo.
        /// </summary>
        private static BackStageStyleInfo defaultStyle;

        /// <summary>
        /// Creates a style with a new, empty store and no identity. DefaultStyle is built through
        /// this constructor.
        /// </summary>
        public BackStageStyleInfo() :base(new BackStageStyleInfoStore())
        {        
        }

        /// <summary>
        /// Attaches the style to an identity but still gives it a new, empty store of its own.
        /// </summary>
        public BackStageStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new BackStageStyleInfoStore()) 
        {
        }

        /// <summary>
        /// Takes an existing store, so the style works over whatever values that store already
        /// holds instead of starting empty.
        /// </summary>
        public BackStageStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store)
		{
		}

        /// <summary>
        /// Gets and sets Default BackStage StyleInfo.
        /// </summary>
        public static BackStageStyleInfo DefaultStyle
        {
            // Built on the first read and cached in the static field. Later reads return the same
            // object, so changing a property on it changes what GetDefaultStyle hands to every
            // instance.
            get
            {
                // The field is assigned only inside this block, so once it is built the same
                // object is returned from then on.
                if (defaultStyle == null)
                {
                    // The assignments below go through the normal property setters, so every
                    // preset value lands in this object's own store.
                    defaultStyle = new BackStageStyleInfo();
                    // ColorTranslator.FromHtml parses a "#RRGGBB" string into an opaque color. For
                    // example, "#F3F3F3" gives red, green and blue components of 0xF3 (243) each.
                    defaultStyle.BackStageTitleColor = ColorTranslator.FromHtml("#444444");
                    // The caption color and the system button background are given the same value
                    // here, so they start equal until one of them is overridden.
                    defaultStyle.BackStageCaptionColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BackStageSystemButtonBackground = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BackStageSystemButtonHoverBackground = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.BackStageSystemButtonPressedBackground = ColorTranslator.FromHtml("#c7e0f4");
                    // The item fore color and the hover fore color start equal. Of the item color
                    // pairs set here, only the back colors (BackStageItemColor and
                    // BackStageItemHoverColor) differ between normal and hover.
                    defaultStyle.BackStageItemForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.BackStageItemHoverForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    // The disabled fore color is the only item fore color that starts different
                    // from the other two.
                    defaultStyle.BackStageItemDisabledForeColor = ColorTranslator.FromHtml("#71afe5");
                    defaultStyle.BackStageItemColor = ColorTranslator.FromHtml("#0078D4");
                    defaultStyle.BackStageItemHoverColor = ColorTranslator.FromHtml("#2B88D8");
                    defaultStyle.BackStageItemSelectionColor = ColorTranslator.FromHtml("#005a9e");
                    // BackStageDisabledColor starts with the same value as BackStageItemColor two
                    // lines above.
                    defaultStyle.BackStageDisabledColor = ColorTranslator.FromHtml("#0078D4");
                    defaultStyle.BackStageCloseButtonBackground = ColorTranslator.FromHtml("#f3f3f3");
                    // The hover and pressed close-button backgrounds share one value, while the
                    // plain close-button background starts from the system button background
                    // value.
                    defaultStyle.BackStageCloseButtonHoverBackground = ColorTranslator.FromHtml("#ED2300");
                    defaultStyle.BackStageCloseButtonPressedBackground = ColorTranslator.FromHtml("#ED2300");
                    // Both fonts are stored with the same family and Regular style, at 8.25 points
                    // for items and 10 points for the title. On read, the font getters may still
                    // swap the family and keep only the size and style from these values.
                    defaultStyle.BackStageItemFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    defaultStyle.BackStageTitleFont = new Font("Microsoft Sans Serif", 10f, FontStyle.Regular);
                    // Each image is decoded once here by its full manifest resource name and is
                    // then shared by every style that falls back on DefaultStyle.
                    defaultStyle.MinimizeSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office -16-38.png");
                    defaultStyle.MaximizeSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office -16-39(1).png");
                    defaultStyle.RestoreSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office -16-41.png");
                    defaultStyle.CloseSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office -16-40(1).png");
                    // The Inactive properties are a second set of images for the same four
                    // buttons, loaded the same way as the four above.
                    defaultStyle.InactiveMinimizeSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA White-43.png");
                    defaultStyle.InactiveMaximizeSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA White-44.png");
                    defaultStyle.InactiveRestoreSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA White-46.png");
                    defaultStyle.InactiveCloseSystemButtonImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.office 16_IA White-45.png");
                    // The navigation image is the last preset, so every preset property has a
                    // value once this block finishes.
                    defaultStyle.BackStageNavigationImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.BackStage1.png");

                }
                // On every call after the first, this is the only statement that runs.
                return defaultStyle;
            }
        }

        /// <summary>
        /// Returns null for a null or empty name without touching resources. Otherwise it opens the
        /// named manifest resource stream of the assembly that contains this code and decodes it
        /// with Image.FromStream.
        /// </summary>
        private static Image GetImage(string path)
        {
            //Loading Image from resource.
            Assembly assembly = Assembly.GetExecutingAssembly();
            if (assembly != null && !string.IsNullOrEmpty(path))
            {
                // GetManifestResourceStream matches the full resource name exactly, including the
                // namespace prefix and any spaces or parentheses in the name.
                Stream stream = assembly.GetManifestResourceStream(path);
                // The stream is left open here, as Image.FromStream requires the stream to stay
                // open for the lifetime of the image it returns.
                return Image.FromStream(stream);
            }
            // Reached only when the name is null or empty, or when no assembly was obtained.
            return null;
        }

        /// <summary>
        /// Specifies the Title color of BackStage.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the Title color of BackStage.")]  
        public Color BackStageTitleColor
        {
            // GetValue returns an object, so this cast relies on BackStageTitleColorProperty
            // having been registered with typeof(Color) in the store.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageTitleColorProperty)));
            }
            set
            {
                // The setter stores the value as given. From then on,
                // ShouldSerializeBackStageTitleColor reports true for this instance.
                SetValue(BackStageStyleInfoStore.BackStageTitleColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Caption color of the BackStage.
        /// </summary>
        [Description("Specifies the Caption color of the BackStage.")]
        [ThemeStudio]
        public Color BackStageCaptionColor
        {
            // Follows the same store pattern as the title color, keyed by
            // BackStageCaptionColorProperty.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageCaptionColorProperty)));
            }
            set
            {
                // Writing here makes ShouldSerializeBackStageCaptionColor return true for this
                // instance.
                SetValue(BackStageStyleInfoStore.BackStageCaptionColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the System Button back color of BackStage.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the System Button back color of BackStage.")]
        public Color BackStageSystemButtonBackground
        {
            // Reads the system button background, which DefaultStyle seeds with the same value as
            // the caption color.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageSystemButtonBackgroundProperty)));
            }
            set
            {
                // Stores only on this instance. DefaultStyle keeps its own value.
                SetValue(BackStageStyleInfoStore.BackStageSystemButtonBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Specifies the System Button Hover back color of the BackStage.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the System Button Hover back color of the BackStage.")]
        public Color BackStageSystemButtonHoverBackground
        {
            // Reads the system button hover color. It is one of three system button colors,
            // together with the plain background and the pressed color.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageSystemButtonHoverBackgroundProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageSystemButtonHoverBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Specifies the System Button Pressed back color of BackStage.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the System Button Pressed back color of BackStage.")]
        public Color BackStageSystemButtonPressedBackground
        {
            // Reads the system button pressed color. It uses its own property key, so it can
            // differ from the hover color.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageSystemButtonPressedBackgroundProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageSystemButtonPressedBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Close Button back color of BackStage.
        /// </summary>
        [Description("Specifies the Close Button back color of BackStage.")]
        [ThemeStudio]
        public Color BackStageCloseButtonBackground
        {
            // Reads the close-button background. This one is separate from the system button
            // background, although DefaultStyle starts both from the same value.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageCloseButtonBackgroundProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageCloseButtonBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Close Button Hover back color of the BackStage.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the Close Button Hover back color of the BackStage.")]
        public Color BackStageCloseButtonHoverBackground
        {
            // Reads the close-button hover color, which DefaultStyle sets equal to the pressed
            // color below.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageCloseButtonHoverBackgroundProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageCloseButtonHoverBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Close Button Pressed back color of BackStage.
        /// </summary>
        [Description("Specifies the Close Button Pressed back color of BackStage.")]
        [ThemeStudio]
        public Color BackStageCloseButtonPressedBackground
        {
            // Reads the close-button pressed color, keyed by
            // BackStageCloseButtonPressedBackgroundProperty.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageCloseButtonPressedBackgroundProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageCloseButtonPressedBackgroundProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Fore color of the BackStage.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the Fore color of the BackStage.")]
        public Color BackStageItemForeColor
        {
            // Reads the item fore color, which DefaultStyle sets equal to the hover fore color.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageItemForeColorProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Hover Fore color of BackStage.
        /// </summary>
        [Description("Specifies the Hover Fore color of BackStage.")]
        [ThemeStudio]
        public Color BackStageItemHoverForeColor
        {
            // Reads the item hover fore color, keyed by BackStageItemHoverForeColorProperty.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageItemHoverForeColorProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageItemHoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Disabled Fore color of the BackStage.
        /// </summary>
        [Description("Specifies the Disabled Fore color of the BackStage.")]
        [ThemeStudio]
        public Color BackStageItemDisabledForeColor
        {
            // Reads the disabled fore color. Unlike BackStageDisabledColor, it is public and
            // carries the ThemeStudio attribute.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageItemDisabledForeColorProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageItemDisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the back color of items in BackStage.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the back color of items in BackStage.")]
        public Color BackStageItemColor
        {
            // Reads the item back color. DefaultStyle gives BackStageDisabledColor the same value.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageItemColorProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageItemColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Hover back color of items in the BackStage.
        /// </summary>
        [Description("Specifies the Hover back color of items in the BackStage.")]
        [ThemeStudio]
        public Color BackStageItemHoverColor
        {
            // Reads the item hover back color. With the plain and selection colors, it is one of
            // three item back colors in DefaultStyle, each with a different value.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageItemHoverColorProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageItemHoverColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the selected back color of items in BackStage.
        /// </summary>
        [ThemeStudio]
        [Description("Specifies the selected back color of items in BackStage.")]
        public Color BackStageItemSelectionColor
        {
            // Reads the selected item back color, keyed by BackStageItemSelectionColorProperty.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageItemSelectionColorProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageItemSelectionColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled back color of items in BackStage.
        /// </summary>
        [Description("Specifies the disabled back color of items in BackStage.")]
        internal Color BackStageDisabledColor
        {
            // This property is internal and, unlike the other colors, has no ThemeStudio
            // attribute. It still has a ShouldSerialize method below and takes its default from
            // DefaultStyle.
            get
            {
                return ((Color)(GetValue(BackStageStyleInfoStore.BackStageDisabledColorProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageDisabledColorProperty, value);
            }
        }

        /// <summary>
        /// Browsable(false) hides the image from the property grid, and Hidden keeps the designer
        /// from writing it into generated code. No ShouldSerialize method exists for it, unlike the
        /// colors and fonts.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image BackStageNavigationImage
        {
            get
            {
                // The cast to Image matches the typeof(Image) registration of
                // BackStageNavigationImageProperty.
                return ((Image)(GetValue(BackStageStyleInfoStore.BackStageNavigationImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.BackStageNavigationImageProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Font of the BackStage.
        /// </summary>
        [Description("Specifies the Font of the BackStage.")]
        public Font BackStageItemFont
        {
            get
            {
                // When FontHelper allows an override and names a family, a new Font is built from
                // that family plus the stored font's size and style. For example, a stored 8.25pt
                // Regular font with override family F gives F at 8.25pt Regular. Each read on this
                // branch creates a new Font object and leaves the stored value unchanged.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    return new Font(FontHelper.FontFamily, (GetValue(BackStageStyleInfoStore.BackStageItemFontProperty) as Font).Size, (GetValue(BackStageStyleInfoStore.BackStageItemFontProperty) as Font).Style);
                // Without an override, the stored Font object is returned as it is.
                return ((Font)(GetValue(BackStageStyleInfoStore.BackStageItemFontProperty)));
            }
            set
            {
                // The font is stored as given. The family override is applied only when the value
                // is read.
                SetValue(BackStageStyleInfoStore.BackStageItemFontProperty, value);
            }
        }

        /// <summary>
        /// Specifies the title Font of the BackStage.
        /// </summary>
        [Description("Specifies the title Font of the BackStage.")]
        public Font BackStageTitleFont
        {
            get
            {
                // Uses the same family override as BackStageItemFont, built from the stored title
                // font's size and style. For example, the default 10pt Regular with family F gives
                // F at 10pt Regular.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    return new Font(FontHelper.FontFamily, (GetValue(BackStageStyleInfoStore.BackStageTitleFontProperty) as Font).Size, (GetValue(BackStageStyleInfoStore.BackStageTitleFontProperty) as Font).Style);
                return ((Font)(GetValue(BackStageStyleInfoStore.BackStageTitleFontProperty)));
            }
            set
            {
                // Stores the title font on this instance. ShouldSerializeBackStageTitleFont then
                // reports true.
                SetValue(BackStageStyleInfoStore.BackStageTitleFontProperty, value);
            }
        }

        /// <summary>
        /// Like the navigation image, this image is hidden from the property grid and from designer
        /// code generation.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image MinimizeSystemButtonImage
        {
            get
            {
                // Returns the stored image object itself. DefaultStyle loads it from a resource
                // once, so reads that fall back on the default share that one object.
                return ((Image)(GetValue(BackStageStyleInfoStore.MinimizeSystemButtonImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.MinimizeSystemButtonImageProperty, value);
            }
        }

        /// <summary>
        /// Reads the active maximize button image, keyed separately from the restore image below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image MaximizeSystemButtonImage
        {
            get
            {
                return ((Image)(GetValue(BackStageStyleInfoStore.MaximizeSystemButtonImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.MaximizeSystemButtonImageProperty, value);
            }
        }

        /// <summary>
        /// Reads the restore button image, which has its own key apart from the maximize image.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image RestoreSystemButtonImage
        {
            get
            {
                return ((Image)(GetValue(BackStageStyleInfoStore.RestoreSystemButtonImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.RestoreSystemButtonImageProperty, value);
            }
        }

        /// <summary>
        /// Reads the active close button image. It is a separate value from the close-button
        /// background colors.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image CloseSystemButtonImage
        {
            get
            {
                return ((Image)(GetValue(BackStageStyleInfoStore.CloseSystemButtonImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.CloseSystemButtonImageProperty, value);
            }
        }

        /// <summary>
        /// The inactive images are parallel properties with their own store keys, so each one can
        /// be set independently of its active counterpart.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image InactiveMinimizeSystemButtonImage
        {
            get
            {
                return ((Image)(GetValue(BackStageStyleInfoStore.InactiveMinimizeSystemButtonImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.InactiveMinimizeSystemButtonImageProperty, value);
            }
        }

        /// <summary>
        /// Reads the inactive maximize image, keyed by InactiveMaximizeSystemButtonImageProperty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image InactiveMaximizeSystemButtonImage
        {
            get
            {
                return ((Image)(GetValue(BackStageStyleInfoStore.InactiveMaximizeSystemButtonImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.InactiveMaximizeSystemButtonImageProperty, value);
            }
        }

        /// <summary>
        /// Reads the inactive restore image, keyed by InactiveRestoreSystemButtonImageProperty.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Image InactiveRestoreSystemButtonImage
        {
            get
            {
                return ((Image)(GetValue(BackStageStyleInfoStore.InactiveRestoreSystemButtonImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.InactiveRestoreSystemButtonImageProperty, value);
            }
        }

        /// <summary>
        /// Reads the inactive close image, keyed by InactiveCloseSystemButtonImageProperty.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Image InactiveCloseSystemButtonImage
        {
            get
            {
                return ((Image)(GetValue(BackStageStyleInfoStore.InactiveCloseSystemButtonImageProperty)));
            }
            set
            {
                SetValue(BackStageStyleInfoStore.InactiveCloseSystemButtonImageProperty, value);
            }
        }

        /// <summary>
        /// Hands the shared DefaultStyle to the base class as this type's default style. The first
        /// call also triggers building it.
        /// </summary>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// The designer finds this method by name, following the ShouldSerialize convention. It
        /// returns true only when this instance's own store holds the value, so values that exist
        /// only on DefaultStyle are not reported.
        /// </summary>
        private bool ShouldSerializeBackStageTitleColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageTitleColorProperty);
        }

        /// <summary>
        /// Reports whether the caption color was set on this instance's store.
        /// </summary>
        private bool ShouldSerializeBackStageCaptionColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageCaptionColorProperty);
        }

        /// <summary>
        /// Checks the store for an explicit system button background.
        /// </summary>
        private bool ShouldSerializeBackStageSystemButtonBackground()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageSystemButtonBackgroundProperty);
        }

        /// <summary>
        /// Checks the store for an explicit system button hover color.
        /// </summary>
        private bool ShouldSerializeBackStageSystemButtonHoverBackground()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageSystemButtonHoverBackgroundProperty);
        }

        /// <summary>
        /// Checks the store for an explicit system button pressed color.
        /// </summary>
        private bool ShouldSerializeBackStageSystemButtonPressedBackground()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageSystemButtonPressedBackgroundProperty);
        }

        /// <summary>
        /// Checks the store for an explicit close-button background.
        /// </summary>
        private bool ShouldSerializeBackStageCloseButtonBackground()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageCloseButtonBackgroundProperty);
        }

        /// <summary>
        /// Checks the store for an explicit close-button hover color.
        /// </summary>
        private bool ShouldSerializeBackStageCloseButtonHoverBackground()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageCloseButtonHoverBackgroundProperty);
        }

        /// <summary>
        /// Checks the store for an explicit close-button pressed color.
        /// </summary>
        private bool ShouldSerializeBackStageCloseButtonPressedBackground()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageCloseButtonPressedBackgroundProperty);
        }

        /// <summary>
        /// Checks the store for an explicit item fore color.
        /// </summary>
        private bool ShouldSerializeBackStageItemForeColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageItemForeColorProperty);
        }

        /// <summary>
        /// Checks the store for an explicit item hover fore color.
        /// </summary>
        private bool ShouldSerializeBackStageItemHoverForeColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageItemHoverForeColorProperty);
        }

        /// <summary>
        /// Checks the store for an explicit disabled fore color.
        /// </summary>
        private bool ShouldSerializeBackStageItemDisabledForeColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageItemDisabledForeColorProperty);
        }

        /// <summary>
        /// Checks the store for an explicit item back color.
        /// </summary>
        private bool ShouldSerializeBackStageItemColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageItemColorProperty);
        }

        /// <summary>
        /// Checks the store for an explicit item hover color.
        /// </summary>
        private bool ShouldSerializeBackStageItemHoverColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageItemHoverColorProperty);
        }

        /// <summary>
        /// Checks the store for an explicit selection color.
        /// </summary>
        private bool ShouldSerializeBackStageItemSelectionColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageItemSelectionColorProperty);
        }

        /// <summary>
        /// Applies to the internal disabled color as well, so this property follows the same rule
        /// as the public colors.
        /// </summary>
        private bool ShouldSerializeBackStageDisabledColor()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageDisabledColorProperty);
        }

        /// <summary>
        /// Tests the stored item font, not the font the getter may rebuild with an overridden
        /// family.
        /// </summary>
        private bool ShouldSerializeBackStageItemFont()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageItemFontProperty);
        }

        /// <summary>
        /// Tests the stored title font. The image properties have no counterpart to this method.
        /// </summary>
        private bool ShouldSerializeBackStageTitleFont()
        {
            return Store.HasValue(BackStageStyleInfoStore.BackStageTitleFontProperty);
        }
    }

    /// <summary>
    /// Represents the base class for BackStage StyleInfo's identity
    /// </summary>
    public class BackStageStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Passes null for both base constructor arguments.
        /// </summary>
        public BackStageStyleInfoIdentity()
            : base(null, null)
        {
        }

        /// <summary>
        /// Provides a way for you to influence the BaseStyle lookup mechanism
        /// </summary>
        /// <param name="thisStyleInfo"></param>
        /// <returns></returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null supplies no base styles for the given style.
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Adds nothing to the base behavior and only forwards the change notification.
            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// Represents the base class for BackStage StyleInfoStore
    /// </summary>
    [Serializable]
    public class BackStageStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// One table for the whole type. GetStaticData fills it on the first call, which comes from
        /// the first StyleInfoProperty field initializer below.
        /// </summary>
        private static StaticData staticData;

        public BackStageStyleInfoStore()
        {
        }
        /// <summary>
        /// Deserialization constructor used with the Serializable attribute. It passes the
        /// SerializationInfo and StreamingContext straight to the base store.
        /// </summary>
        protected BackStageStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            get
            {
                // Returns the table the StyleInfoProperty fields were created in. Static field
                // initializers run before any instance exists, so by the time an instance reads
                // this, the table has been built.
                return staticData;
            }
        }

        /// <summary>
        /// Get Static Data
        /// </summary>
        /// <returns></returns>
        static private StaticData GetStaticData()
        {
            // Static initializers run in textual order, and staticData has no initializer of its
            // own. The first property field therefore creates the table here, and every later
            // field reuses it, so all properties share one table.
            if (staticData == null)
                staticData = new StaticData(typeof(BackStageStyleInfoStore), typeof(BackStageStyleInfo), false);

            return staticData;
        }

        /// <summary>
        /// Register the <b>BackStageTitleColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageTitleColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageTitleColor");

        /// <summary>
        /// Register the <b>BackStageCaptionColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageCaptionColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageCaptionColor");

        /// <summary>
        /// Register the <b>BackStageSystemButtonBackground</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageSystemButtonBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageSystemButtonBackground");

        /// <summary>
        /// Register the <b>BackStageSystemButtonHoverBackground</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageSystemButtonHoverBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageSystemButtonHoverBackground");

        /// <summary>
        /// Register the <b>BackStageSystemButtonPressedBackground</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageSystemButtonPressedBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageSystemButtonPressedBackground");

        /// <summary>
        /// Register the <b>BackStageCloseButtonBackground</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageCloseButtonBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageCloseButtonBackground");

        /// <summary>
        /// Register the <b>BackStageCloseButtonHoverBackground</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageCloseButtonHoverBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageCloseButtonHoverBackground");

        /// <summary>
        /// Register the <b>BackStageCloseButtonPressedBackground</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageCloseButtonPressedBackgroundProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageCloseButtonPressedBackground");

        /// <summary>
        /// Register the <b>BackStageItemForeColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageItemForeColor");

        /// <summary>
        /// Register the <b>BackStageItemHoverForeColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageItemHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageItemHoverForeColor");

        /// <summary>
        /// Register the <b>BackStageItemDisabledForeColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageItemDisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageItemDisabledForeColor");

        /// <summary>
        /// Register the <b>BackStageItemColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageItemColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageItemColor");

        /// <summary>
        /// Register the <b>BackStageItemHoverColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageItemHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageItemHoverColor");

        /// <summary>
        /// Register the <b>BackStageItemSelectionColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageItemSelectionColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageItemSelectionColor");

        /// <summary>
        /// Register the <b>BackStageDisabledColor</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageDisabledColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackStageDisabledColor");

        /// <summary>
        /// Gets a static <see cref="StyleInfoProperty"/> object that you can 
        /// use to identify the BackStageItemFont property
        /// </summary>
        public readonly static StyleInfoProperty BackStageItemFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "BackStageItemFont");

        /// <summary>
        /// Gets a static <see cref="StyleInfoProperty"/> object that you can 
        /// use to identify the BackStageTitleFont property
        /// </summary>
        public readonly static StyleInfoProperty BackStageTitleFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "BackStageTitleFont");

        /// <summary>
        /// Register the <b>MinimizeSystemButtonImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty MinimizeSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MinimizeSystemButtonImage");

        /// <summary>
        /// Register the <b>MaximizeSystemButtonImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty MaximizeSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "MaximizeSystemButtonImage");

        /// <summary>
        /// Register the <b>RestoreSystemButtonImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty RestoreSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "RestoreSystemButtonImage");

        /// <summary>
        /// Register the <b>CloseSystemButtonImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty CloseSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "CloseSystemButtonImage");


        /// <summary>
        /// Register the <b>InactiveMinimizeSystemButtonImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty InactiveMinimizeSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveMinimizeSystemButtonImage");

        /// <summary>
        /// Register the <b>InactiveMaximizeSystemButtonImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty InactiveMaximizeSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveMaximizeSystemButtonImage");

        /// <summary>
        /// Register the <b>InactiveRestoreSystemButtonImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty InactiveRestoreSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveRestoreSystemButtonImage");

        /// <summary>
        /// Register the <b>InactiveCloseSystemButtonImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty InactiveCloseSystemButtonImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "InactiveCloseSystemButtonImage");

        /// <summary>
        /// Register the <b>BackStageNavigationImage</b> property with Windows Style Manager
        /// </summary>
        public readonly static StyleInfoProperty BackStageNavigationImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "BackStageNavigationImage");
    }
}
