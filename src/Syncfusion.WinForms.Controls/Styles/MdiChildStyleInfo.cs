/*
 * Holds the appearance settings for an MDI child window's title bar: the bar and icon back colors,
 * icon alignment, title bar height, and per-state colors, images and sizes for the close,
 * maximize, minimize and help buttons. No property keeps its value in a field of this class. Each
 * one reads and writes through GetValue and SetValue, using a key declared on
 * MdiChildStyleInfoStore, so the data lives in the store that the constructors receive or create.
 * A lazily built, shared DefaultStyle holds the stock values, and GetDefaultStyle returns that
 * instance as this type's default. MakeCopy builds a new instance for another owner from a clone
 * of the store, and the ShouldSerialize methods tell the designer which button sizes hold a value.
 */
using Syncfusion.Styles;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
namespace Syncfusion.WinForms.Controls.Styles
{
    /// <summary>
    /// Builds on StyleInfoSubObjectBase, which provides GetValue, SetValue, HasValue and Store.
    /// This class only maps each public property to its store key and adds the default style, the
    /// copy logic and the designer serialization hooks.
    /// </summary>
    public class MdiChildStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Cache for the shared default instance. It stays null until DefaultStyle is first read.
        /// Being static, it is one object for the whole type, so every reader of DefaultStyle sees
        /// the same instance.
        /// </summary>
        private static MdiChildStyleInfo defaultStyle;
        /// <summary>
        /// Creates a standalone style with a new, empty store and no owner identity. DefaultStyle
        /// uses this form and then fills in its stock values through the setters.
        /// </summary>
        public MdiChildStyleInfo() : base(new MdiChildStyleInfoStore())
        {
        }
        /// <summary>
        /// Uses the given store as it is, under the given identity. MakeCopy relies on this to
        /// attach a cloned store to a new owner, and later writes through this object go into that
        /// same store.
        /// </summary>
        public MdiChildStyleInfo(StyleInfoSubObjectIdentity identity, MdiChildStyleInfoStore store) : base(identity, store)
        {
        }
        /// <summary>
        /// Gives an owned sub-object a new, empty store, so it starts with no values of its own
        /// while still being tied to the owner's identity.
        /// </summary>
        public MdiChildStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new MdiChildStyleInfoStore())
        {
        }
        public static MdiChildStyleInfo DefaultStyle
        {
            get
            {
                // Lazy construction: the first read creates the instance and fills it in, and
                // every later read skips this block and returns the cached object. The field is
                // assigned before the setters run, so each value below is written into the very
                // object that will be returned.
                if (defaultStyle == null)
                {
                    // Every stock value below goes through the public setters, so it lands in this
                    // instance's store under the same keys a user's own values would use.
                    defaultStyle = new MdiChildStyleInfo();
                    // The four normal-state fore colors share the value #333333. Only in the hover
                    // and pressed states does the close button get colors distinct from the other
                    // three buttons.
                    defaultStyle.CloseButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MaximizeButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MinimizeButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HelpButtonForeColor = ColorTranslator.FromHtml("#333333");
                    // Hover state: the close button uses Color.White on #A80000, while maximize,
                    // minimize and help keep #333333 on #E6E6E6. These match the DefaultValue
                    // attributes declared on the corresponding properties.
                    defaultStyle.CloseButtonHoverForeColor = Color.White;
                    defaultStyle.MaximizeButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MinimizeButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HelpButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.CloseButtonHoverBackColor = ColorTranslator.FromHtml("#A80000");
                    defaultStyle.MaximizeButtonHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.MinimizeButtonHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.HelpButtonHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    // Pressed state: the close button uses Color.White on #E81123, while the other
                    // three use Color.Black on #CCCCCC. Again these agree with the properties'
                    // DefaultValue attributes.
                    defaultStyle.CloseButtonPressedForeColor = Color.White;
                    defaultStyle.MaximizeButtonPressedForeColor = Color.Black;
                    defaultStyle.MinimizeButtonPressedForeColor = Color.Black;
                    defaultStyle.HelpButtonPressedForeColor = Color.Black;
                    defaultStyle.CloseButtonPressedBackColor = ColorTranslator.FromHtml("#E81123");
                    defaultStyle.MaximizeButtonPressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
                    defaultStyle.MinimizeButtonPressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
                    defaultStyle.HelpButtonPressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
                    // Height is a plain int. With the stock 28 and the 20-pixel-high buttons set
                    // below, the title bar has 28 - 20 = 8 pixels of spare height.
                    defaultStyle.TitleBarHeight = 28;
                    // The title bar and the icon area start with the same back color, #F2F2F2.
                    // Because they are stored under separate keys, changing one later leaves the
                    // other at #F2F2F2.
                    defaultStyle.TitleBarBackColor = ColorTranslator.FromHtml("#F2F2F2");
                    defaultStyle.IconBackColor = ColorTranslator.FromHtml("#F2F2F2");
                    // HorizontalAlignment comes from System.Windows.Forms, and VerticalAlignment
                    // from System.Windows.Forms.VisualStyles, as imported at the top of the file.
                    // Both start centered.
                    defaultStyle.IconHorizontalAlignment = HorizontalAlignment.Center;
                    defaultStyle.IconVerticalAlignment = VerticalAlignment.Center;
                    // All four buttons start at 20 by 20. Each is a separate Size value under its
                    // own key, so resizing one button later leaves the others alone.
                    defaultStyle.CloseButtonSize = new Size(20, 20);
                    defaultStyle.MaximizeButtonSize = new Size(20, 20);
                    defaultStyle.MinimizeButtonSize = new Size(20, 20);
                    // No image property is assigned here, so the default style carries whatever
                    // the store and base class report for an unset image key.
                    defaultStyle.HelpButtonSize = new Size(20, 20);
                }
                // Returns the same object on every call. Changing its properties changes the
                // defaults seen by every later reader of DefaultStyle and, through
                // GetDefaultStyle, by this type's base class.
                return defaultStyle;
            }
        }
        /// <summary>
        /// Indicates the titlebar back color in MDIChildsyte info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the back color of the  MDI form title bar.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#F2F2F2")]
        public Color TitleBarBackColor
        {
            get
            {
                // GetValue returns object, so the result is unboxed to Color. The unboxing cast
                // requires the stored value to be a boxed Color and throws for anything else,
                // including null.
                return (Color)GetValue(MdiChildStyleInfoStore.TitleBarBackColorProperty);
            }
            set
            {
                // SetValue stores the value under this property's key on MdiChildStyleInfoStore.
                // Every property in the class follows this one-key-per-property pattern, so adding
                // a property means adding a matching key to the store.
                SetValue(MdiChildStyleInfoStore.TitleBarBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the icon back color in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the back color of the MDI form icon.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#F2F2F2")]
        public Color IconBackColor
        {
            get
            {
                // Reads its own key, separate from TitleBarBackColorProperty, so the icon area can
                // be colored differently from the rest of the bar.
                return (Color)GetValue(MdiChildStyleInfoStore.IconBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.IconBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the icon horizontalalignment in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the horizontal alignment of the MDI form title bar icon.")]
        [System.ComponentModel.DefaultValue(typeof(HorizontalAlignment), "HorizontalAligment.Center")]
        public HorizontalAlignment IconHorizontalAlignment
        {
            get
            {
                // Unboxes to the Windows Forms HorizontalAlignment enum. As with the colors, the
                // stored value must be of exactly this type for the cast to succeed.
                return (HorizontalAlignment)GetValue(MdiChildStyleInfoStore.IconHorizontalAlignmentProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.IconHorizontalAlignmentProperty, value);
            }
        }
        /// <summary>
        /// Indicates the icon verticalalignment in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the vertical alignment of the MDI form title bar icon.")]
        [System.ComponentModel.DefaultValue(typeof(VerticalAlignment), "VerticalAlignment.Center")]
        public VerticalAlignment IconVerticalAlignment
        {
            get
            {
                // The VerticalAlignment used here is the VisualStyles enum imported at the top of
                // the file. Values must be of that enum type to unbox correctly.
                return (VerticalAlignment)GetValue(MdiChildStyleInfoStore.IconVerticalAlignmentProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.IconVerticalAlignmentProperty, value);
            }
        }

        /// <summary>
        /// Indicates the closebutton forecolor in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the fore color of the MDI form close button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#333333")]
        public Color CloseButtonForeColor
        {
            get
            {
                // This is the normal-state fore color. The hover and pressed fore colors further
                // down use separate keys, so setting this one does not change them.
                return (Color)GetValue(MdiChildStyleInfoStore.CloseButtonForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.CloseButtonForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the Maximize Button forecolor in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the fore color of the MDI form maximize button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#333333")]
        public Color MaximizeButtonForeColor
        {
            get
            {
                // Maximize, minimize and help follow the same pattern as the close button: one key
                // per button per state, each read and unboxed on its own.
                return (Color)GetValue(MdiChildStyleInfoStore.MaximizeButtonForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the Minimize Button forecolor in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the fore color of the MDI form minimize button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#333333")]
        public Color MinimizeButtonForeColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.MinimizeButtonForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the Help Button forecolor in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the fore color of the MDI form help button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#333333")]
        public Color HelpButtonForeColor
        {
            get
            {
                // The help button's fore color is independent of the other three buttons, even
                // though DefaultStyle starts all four at the same #333333.
                return (Color)GetValue(MdiChildStyleInfoStore.HelpButtonForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover forecolor of the close button in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover fore color of the MDI form close button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "White")]
        public Color CloseButtonHoverForeColor
        {
            get
            {
                // The attribute default White matches Color.White as assigned by DefaultStyle. The
                // designer can therefore treat the stock value as unchanged and skip persisting
                // it.
                return (Color)GetValue(MdiChildStyleInfoStore.CloseButtonHoverForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.CloseButtonHoverForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover fore color of the maximize button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover fore color of the MDI form maximize button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#333333")]
        public Color MaximizeButtonHoverForeColor
        {
            get
            {
                // Hover fore colors for maximize, minimize and help default to #333333, the same
                // as their normal state, so only the hover back color changes their look on hover.
                return (Color)GetValue(MdiChildStyleInfoStore.MaximizeButtonHoverForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonHoverForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover fore color of the minimize button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover fore color of the MDI form minimize button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#333333")]
        public Color MinimizeButtonHoverForeColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.MinimizeButtonHoverForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonHoverForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover fore color ot the help button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover fore color of the MDI form help button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#333333")]
        public Color HelpButtonHoverForeColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.HelpButtonHoverForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonHoverForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover back color of the close button in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover back color of the MDI form close button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#A80000")]
        public Color CloseButtonHoverBackColor
        {
            get
            {
                // The buttons have fore colors for the normal, hover and pressed states, but back
                // colors only for hover and pressed. This class declares no normal-state back
                // color for any button.
                return (Color)GetValue(MdiChildStyleInfoStore.CloseButtonHoverBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.CloseButtonHoverBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover back color of the Maximize button in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover back color of the MDI form maximize button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#E6E6E6")]
        public Color MaximizeButtonHoverBackColor
        {
            get
            {
                // The hover back color for maximize is stored separately from those of minimize
                // and help, although all three start at #E6E6E6.
                return (Color)GetValue(MdiChildStyleInfoStore.MaximizeButtonHoverBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonHoverBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover back color of the Minimize button in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover back color of the MDI form minimize button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#E6E6E6")]
        public Color MinimizeButtonHoverBackColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.MinimizeButtonHoverBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonHoverBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover back color of the Help button of MDIChild Syle Info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover back color of the MDI form help button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#E6E6E6")]
        public Color HelpButtonHoverBackColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.HelpButtonHoverBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonHoverBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed fore color of close button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed fore color of  the MDI form close button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "White")]
        public Color CloseButtonPressedForeColor
        {
            get
            {
                // The pressed fore color for the close button is its own key. It starts as
                // Color.White, unlike Color.Black for the other three buttons.
                return (Color)GetValue(MdiChildStyleInfoStore.CloseButtonPressedForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.CloseButtonPressedForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed fore color of the Maximize button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed fore color of the MDI form maximize button. ")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
        public Color MaximizeButtonPressedForeColor
        {
            get
            {
                // The pressed fore color is read independently of the hover fore color, so a
                // pressed button can use a different text color from a hovered one.
                return (Color)GetValue(MdiChildStyleInfoStore.MaximizeButtonPressedForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonPressedForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed fore color of the Minimize button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed fore color of the MDI form minimize button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
        public Color MinimizeButtonPressedForeColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.MinimizeButtonPressedForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonPressedForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed fore color of the Help button in the MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed fore color of the MDI form help button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "Black")]
        public Color HelpButtonPressedForeColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.HelpButtonPressedForeColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonPressedForeColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed backcolor of the close button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed back color of the MDI form close button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#E81123")]
        public Color CloseButtonPressedBackColor
        {
            get
            {
                // The pressed back color for the close button starts at #E81123, distinct from its
                // hover back color #A80000. Pressing and hovering therefore look different by
                // default.
                return (Color)GetValue(MdiChildStyleInfoStore.CloseButtonPressedBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.CloseButtonPressedBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed back color of the Maximize button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed back color of the MDI form maximize button. ")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#CCCCCC")]
        public Color MaximizeButtonPressedBackColor
        {
            get
            {
                // The pressed back colors for maximize, minimize and help all start at #CCCCCC,
                // with a separate key for each button.
                return (Color)GetValue(MdiChildStyleInfoStore.MaximizeButtonPressedBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonPressedBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed back color of the Minimize button in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed back color of the MDI form minimize button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#CCCCCC")]
        public Color MinimizeButtonPressedBackColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.MinimizeButtonPressedBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonPressedBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed back color of the help button in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed back color of the MDI form help button.")]
        [System.ComponentModel.DefaultValue(typeof(Color), "#CCCCCC")]
        public Color HelpButtonPressedBackColor
        {
            get
            {
                return (Color)GetValue(MdiChildStyleInfoStore.HelpButtonPressedBackColorProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonPressedBackColorProperty, value);
            }
        }
        /// <summary>
        /// Indicates the close button image in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the image for the MDI form close button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image CloseButtonImage
        {
            get
            {
                // Image is a reference type, so unlike the Color, int and Size getters, this cast
                // lets a null from GetValue pass through without throwing.
                return (Image)GetValue(MdiChildStyleInfoStore.CloseButtonImageProperty);
            }
            set
            {
                // The setter only calls SetValue. It neither disposes nor otherwise touches a
                // previously stored image.
                SetValue(MdiChildStyleInfoStore.CloseButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the hover close button image in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover image for the MDI form close button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image CloseButtonHoverImage
        {
            get
            {
                // Each button has three image keys, for normal, hover and pressed. Setting one
                // state's image leaves the other two as they were.
                return (Image)GetValue(MdiChildStyleInfoStore.CloseButtonHoverImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.CloseButtonHoverImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the pressed close button image in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed image for the MDI form close button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image CloseButtonPressedImage
        {
            get
            {
                // The pressed image is read under its own key, separate from the hover image, so
                // the two can show different pictures.
                return (Image)GetValue(MdiChildStyleInfoStore.CloseButtonPressedImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.CloseButtonPressedImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the maximize button image in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the image for the MDI form maximize button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image MaximizeButtonImage
        {
            get
            {
                // The maximize images mirror the close button's three states, each under its own
                // key.
                return (Image)GetValue(MdiChildStyleInfoStore.MaximizeButtonImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the maximize hover button image in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover image for the MDI form maximize button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image MaximizeButtonHoverImage
        {
            get
            {
                return (Image)GetValue(MdiChildStyleInfoStore.MaximizeButtonHoverImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonHoverImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the maximize pressed button image in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed image for the MDI form maximize button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image MaximizeButtonPressedImage
        {
            get
            {
                // The pressed image for the maximize button is independent of the close button's
                // pressed image, although both properties follow the same pattern.
                return (Image)GetValue(MdiChildStyleInfoStore.MaximizeButtonPressedImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonPressedImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the minimize button image in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the image for the MDI form minimize button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image MinimizeButtonImage
        {
            get
            {
                // The minimize images follow the same normal, hover and pressed trio, each stored
                // separately.
                return (Image)GetValue(MdiChildStyleInfoStore.MinimizeButtonImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the minimize hover button image in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover image for the MDI form minimize button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image MinimizeButtonHoverImage
        {
            get
            {
                return (Image)GetValue(MdiChildStyleInfoStore.MinimizeButtonHoverImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonHoverImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the minimize pressed button image in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed image for the MDI form minimize button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image MinimizeButtonPressedImage
        {
            get
            {
                return (Image)GetValue(MdiChildStyleInfoStore.MinimizeButtonPressedImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonPressedImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the help button image in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the image for the MDI form help button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image HelpButtonImage
        {
            get
            {
                // The help images complete the set: four buttons times three states gives twelve
                // image properties, none of which DefaultStyle assigns.
                return (Image)GetValue(MdiChildStyleInfoStore.HelpButtonImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the help hover button image in MDIChild syle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the hover image for the MDI form help button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image HelpButtonHoverImage
        {
            get
            {
                return (Image)GetValue(MdiChildStyleInfoStore.HelpButtonHoverImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonHoverImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the help pressed button image in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the pressed image for the MDI form help button")]
        [System.ComponentModel.DefaultValue(typeof(Image), "Null")]
        public Image HelpButtonPressedImage
        {
            get
            {
                // A null cast to Image is allowed here, since Image is a reference type. Only a
                // non-image object from GetValue would make this cast throw.
                return (Image)GetValue(MdiChildStyleInfoStore.HelpButtonPressedImageProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonPressedImageProperty, value);
            }
        }
        /// <summary>
        /// Indicates the title bar height in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the height of the MDI form title bar.")]
        [System.ComponentModel.DefaultValue(typeof(int), "28")]
        public int TitleBarHeight
        {
            get
            {
                // Unboxes to int. Nothing here checks the range, so a zero or negative height
                // reaches the store exactly as given.
                return (int)GetValue(MdiChildStyleInfoStore.TitleBarHeightProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.TitleBarHeightProperty, value);
            }
        }
        /// <summary>
        /// Indicates CloseButtonSize in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the size of the MDI form close button.")]
        public Size CloseButtonSize
        {
            get
            {
                // The Size properties carry no DefaultValue attribute, so the designer instead
                // uses the ShouldSerialize methods below, matched to each property by name.
                return (Size)GetValue(MdiChildStyleInfoStore.CloseButtonSizeProperty);
            }
            set
            {
                // Size is a struct, so the getter returns a copy. Changing the Width or Height of
                // a returned Size has no effect until the modified value is assigned back through
                // this setter.
                SetValue(MdiChildStyleInfoStore.CloseButtonSizeProperty, value);
            }
        }
        /// <summary>
        /// Indicates the Maximize Button Size in MDIChildStyle info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the size of the MDI form maximize button.")]
        public Size MaximizeButtonSize
        {
            get
            {
                // Reads the maximize button's own size key. Its value starts at 20 by 20, the same
                // as the other buttons, but is stored separately.
                return (Size)GetValue(MdiChildStyleInfoStore.MaximizeButtonSizeProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MaximizeButtonSizeProperty, value);
            }
        }
        /// <summary>
        /// Indicates the Minimize button size in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the size of the MDI form minimize button.")]
        public Size MinimizeButtonSize
        {
            get
            {
                // The minimize size follows the same pattern. A mismatched cast would throw if the
                // store held anything other than a boxed Size.
                return (Size)GetValue(MdiChildStyleInfoStore.MinimizeButtonSizeProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.MinimizeButtonSizeProperty, value);
            }
        }
        /// <summary>
        /// Indicates the help button size in MDIChild style info.
        /// </summary>
        [System.ComponentModel.Description("Specifies the size of the MDI form help button.")]
        public Size HelpButtonSize
        {
            get
            {
                // The help button's size is read from its own key, just like the other three
                // button sizes.
                return (Size)GetValue(MdiChildStyleInfoStore.HelpButtonSizeProperty);
            }
            set
            {
                SetValue(MdiChildStyleInfoStore.HelpButtonSizeProperty, value);
            }
        }
        /// <summary>
        /// The WinForms designer and PropertyGrid find a ShouldSerialize method for a property by
        /// its name through reflection. Returning HasValue means the close button size is written
        /// to designer code only when this style holds a value for that key.
        /// </summary>
        public bool ShouldSerializeCloseButtonSize()
        {
            return HasValue(MdiChildStyleInfoStore.CloseButtonSizeProperty);
        }
        /// <summary>
        /// Same rule for the maximize button: it is persisted only when HasValue reports a value
        /// for its key in this style.
        /// </summary>
        public bool ShouldSerializeMaximizeButtonSize()
        {
            return HasValue(MdiChildStyleInfoStore.MaximizeButtonSizeProperty);
        }
        /// <summary>
        /// Same rule for the minimize button size.
        /// </summary>
        public bool ShouldSerializeMinimizeButtonSize()
        {
            return HasValue(MdiChildStyleInfoStore.MinimizeButtonSizeProperty);
        }
        /// <summary>
        /// Same rule for the help button size. Together the four methods cover every Size property
        /// in the class.
        /// </summary>
        public bool ShouldSerializeHelpButtonSize()
        {
            return HasValue(MdiChildStyleInfoStore.HelpButtonSizeProperty);
        }
        /// <summary>
        /// Builds a copy for newOwner. CreateSubObjectIdentity ties the copy to the owner's
        /// property sip, and the copy gets a clone of the store instead of this instance's Store
        /// object. The cast requires Clone to return an MdiChildStyleInfoStore, and every
        /// constructor here supplies one as the original store.
        /// </summary>
        public override IStyleInfoSubObject MakeCopy(StyleInfoBase newOwner, StyleInfoProperty sip)
        {
            return new MdiChildStyleInfo(newOwner.CreateSubObjectIdentity(sip), (MdiChildStyleInfoStore)Store.Clone());
        }
        /// <summary>
        /// Overrides the base-class hook so that this type's defaults come from the shared
        /// DefaultStyle, which is built on the first call. The same instance is returned every
        /// time.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
    }
}
