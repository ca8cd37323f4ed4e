using System;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Top-level style for the navigation view. It holds three nested styles (drop-down, bar, text
    /// box) plus its own colors and font. ExpandableObjectConverter lets a property grid expand it
    /// and its nested styles in place. The internal size and offset fields are plain per-instance
    /// fields, not store properties, so DefaultStyle and the ShouldSerialize methods do not apply
    /// to them. With NavigationViewHeight at 24, every button height matches the bar. The drop-down
    /// buttons are 18 wide, against 24 for back, forward and up.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NavigationViewVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Filled on the first read of DefaultStyle and then reused for every later read.
        /// </summary>
        private static NavigationViewVisualStyle defaultStyle;

        /// <summary>
        /// Backward Button size in history mode.
        /// </summary>
        internal System.Drawing.Size HistoryBackButtonSize = new System.Drawing.Size(24, 24);

        /// <summary>
        ///  Forward Button size in history mode.
        /// </summary>
        internal System.Drawing.Size HistoryForwardButtonSize = new System.Drawing.Size(24, 24);

        /// <summary>
        /// DropDown Button size in history mode.
        /// </summary>
        internal System.Drawing.Size HistoryDropDownButtonSize = new System.Drawing.Size(18, 24);

        /// <summary>
        /// UpArrow Button size in history mode.
        /// </summary>
        internal System.Drawing.Size HistoryUpArrowButtonSize = new System.Drawing.Size(24, 24);

        /// <summary>
        /// Size of the DropDown Button.
        /// </summary>
        internal System.Drawing.Size DropDownButtonSize = new System.Drawing.Size(18, 24);

        /// <summary>
        /// Size of the NavigationDropDown button.
        /// </summary>
        internal System.Drawing.Size NavigationDropDownButtonSize = new System.Drawing.Size(18, 24);

        /// <summary>
        /// Height of the Control once it is shown/initialized.
        /// </summary>
        internal int NavigationViewHeight = 24;

        /// <summary>
        /// Buttons offset along the X-axis with respect to layoutbounds.
        /// </summary>
        internal int HistoryButtonsOffset = 6;

        /// <summary>
        /// Offset of the control along the X-axis.
        /// </summary>
        internal int LayoutBoundsOffset = 4;

        /// <summary>
        /// Constructor for the Navigation View.
        /// </summary>
		public NavigationViewVisualStyle()
            : base(new NavigationViewVisualStyleInfoStore())
        {
        }



        /// <summary>
        /// Constructor for the Navigation View.
        /// </summary>
        public NavigationViewVisualStyle(NavigationViewVisualStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Constructor for the Navigation View.
        /// </summary>
        public NavigationViewVisualStyle(NavigationViewVisualStyleInfoIdentity identity)
            : base(identity, new NavigationViewVisualStyleInfoStore())
        {
        }

        /// <summary>
        /// Constructor for the Navigation View.
        /// </summary>
        public NavigationViewVisualStyle(NavigationViewVisualStyleInfoIdentity identity, NavigationViewVisualStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default style value of NavigationView.
        /// </summary>
        [Description("Gets the default style value of NavigationView.")]
        public static NavigationViewVisualStyle DefaultStyle
        {
            // Built once and cached, so every caller gets the same instance. GetDefaultStyle
            // returns it, so a change made to it changes what every style that has not set a value
            // itself falls back to.
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new NavigationViewVisualStyle();
                    // The nested defaults are the cached DefaultStyle objects of each sub-style
                    // class. Each one is built here too if this is its first read.
                    defaultStyle.DropDownStyle = NavigationDropDownStyleInfo.DefaultStyle;
                    defaultStyle.NavigationBarStyle = NavigationBarStyleInfo.DefaultStyle;
                    defaultStyle.TextBoxStyle = NavigationTextBoxStyleInfo.DefaultStyle;
                    defaultStyle.BackColor = System.Drawing.Color.White;
                    defaultStyle.IconBackColor = Color.Transparent;
                    // Icon colors step from dark to light by state: hover is 0x44 per channel,
                    // normal is 0x6d and disabled is 0xd2. Hover therefore darkens the icon and
                    // disabled fades it.
                    defaultStyle.IconForeColor = ColorTranslator.FromHtml("#6d6d6d");
                    defaultStyle.IconHoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledIconForeColor = ColorTranslator.FromHtml("#d2d2d2");
                    // 8.25 points is the usual Windows Forms default size. This Font lives as long
                    // as the cached default and is not disposed here.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the apearance of the dropdown button of NavigationView.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public NavigationDropDownStyleInfo DropDownStyle
        {
            get
            {
                // The cast requires the stored value to be a NavigationDropDownStyleInfo.
                // DesignerSerializationVisibility.Content makes the designer write the nested
                // style's own properties instead of assigning a new object. The same holds for
                // NavigationBarStyle and TextBoxStyle below.
                return (NavigationDropDownStyleInfo)GetValue(NavigationViewVisualStyleInfoStore.DropDownStyleProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.DropDownStyleProperty, value);
            }
        }

        /// <summary>
        /// Specifies the styles of the folder,backward,forward and up buttons of NavigationView.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public NavigationBarStyleInfo NavigationBarStyle
        {
            get
            {
                return (NavigationBarStyleInfo)GetValue(NavigationViewVisualStyleInfoStore.NavigationBarStyleProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.NavigationBarStyleProperty, value);
            }
        }

        /// <summary>
        /// Specifies the styles of the textbox of NavigationView.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public NavigationTextBoxStyleInfo TextBoxStyle
        {
            get
            {
                return (NavigationTextBoxStyleInfo)GetValue(NavigationViewVisualStyleInfoStore.TextBoxStyleProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.TextBoxStyleProperty, value);
            }
        }


        /// <summary>
        /// Specifies the back color of the control.
        /// </summary>
        [Description("Specifies the back color of the control.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(NavigationViewVisualStyleInfoStore.BackColorProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the font of the NavigationView.
        /// </summary>
        [Description("Specifies the font of the NavigationView.")]
        public Font Font
        {
            get
            {
                // When a font family override is active, only the family is replaced; size and
                // style still come from the stored font. For example, a stored 8.25 pt Bold font
                // with an override family returns that family at 8.25 pt Bold.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // This branch creates a new Font on every read, so two reads never return the
                    // same object. The stored value is looked up twice and must be a Font;
                    // otherwise the 'as' cast yields null and reading Size throws.
                    return new Font(FontHelper.FontFamily, (GetValue(NavigationViewVisualStyleInfoStore.FontProperty) as Font).Size, (GetValue(NavigationViewVisualStyleInfoStore.FontProperty) as Font).Style);
                }
                // Without the override, the stored Font object itself is returned.
                return (Font)GetValue(NavigationViewVisualStyleInfoStore.FontProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.FontProperty, value);
            }
        }

        /// <summary>
        /// Specifies the icon back color of the control.
        /// </summary>
        [Description("Specifies the icon back color of the control.")]
        [ThemeStudio]
        internal Color IconBackColor
        {
            get
            {
                return (Color)GetValue(NavigationViewVisualStyleInfoStore.IconBackColorProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.IconBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the icon fore color of the control.
        /// </summary>
        [Description("Specifies the icon fore color of the control.")]
        [ThemeStudio]
        internal Color IconForeColor
        {
            get
            {
                return (Color)GetValue(NavigationViewVisualStyleInfoStore.IconForeColorProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.IconForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the icon hover fore color of the control.
        /// </summary>
        [Description("Specifies the icon hover fore color of the control.")]
        [ThemeStudio]
        internal Color IconHoverForeColor
        {
            get
            {
                return (Color)GetValue(NavigationViewVisualStyleInfoStore.IconHoverForeColorProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.IconHoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the icon disabled fore color of the control.
        /// </summary>
        [Description("Specifies the icon disabled fore color of the control.")]
        [ThemeStudio]
        internal Color DisabledIconForeColor
        {
            get
            {
                return (Color)GetValue(NavigationViewVisualStyleInfoStore.DisabledIconForeColorProperty);
            }

            set
            {
                SetValue(NavigationViewVisualStyleInfoStore.DisabledIconForeColorProperty, value);
            }
        }


        /// <summary>
        /// Each nested style gets an identity that links it to this style and to the property it
        /// sits under.
        /// </summary>
        public override Syncfusion.Styles.StyleInfoSubObjectIdentity CreateSubObjectIdentity(Syncfusion.Styles.StyleInfoProperty sip)
        {
            return new NavigationViewInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Values this style has not set itself are looked up on the shared DefaultStyle.
        /// </summary>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// The designer finds ShouldSerialize methods by name. Returning true only when this store
        /// holds its own value keeps values that come from DefaultStyle out of generated code.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(NavigationViewVisualStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Same rule as for BackColor: the font is written only when set on this instance.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return this.Store.HasValue(NavigationViewVisualStyleInfoStore.FontProperty);
        }

        /// <summary>
        /// Determines whether the icon fore color has a value to serialize.
        /// </summary>
        private bool ShouldSerializeIconForeColor()
        {
            return this.Store.HasValue(NavigationViewVisualStyleInfoStore.IconForeColorProperty);
        }

        /// <summary>
        /// Determines whether the icon hover fore color has a value to serialize.
        /// </summary>
        private bool ShouldSerializeIconHoverForeColor()
        {
            return this.Store.HasValue(NavigationViewVisualStyleInfoStore.IconHoverForeColorProperty);
        }

        /// <summary>
        /// Determines whether the disabled icon fore color has a value to serialize.
        /// </summary>
        private bool ShouldSerializeIconDisabledForeColor()
        {
            return this.Store.HasValue(NavigationViewVisualStyleInfoStore.DisabledIconForeColorProperty);
        }

        /// <summary>
        /// Determines whether the icon back color has a value to serialize.
        /// </summary>
        private bool ShouldSerializeIconBackColor()
        {
            return this.Store.HasValue(NavigationViewVisualStyleInfoStore.IconBackColorProperty);
        }

    }

    /// <summary>
    /// Store class for <see cref="NavigationViewVisualStyle"/>.
    /// </summary>
    /// <remarks>
    /// This class holds all properties for a <see cref="NavigationViewVisualStyle"/> instance.
    /// </remarks>
    /// <seealso cref="NavigationViewVisualStyle"/>
    [Serializable]
    public class NavigationViewVisualStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Constructor for the <see cref="NavigationViewVisualStyleInfoStore"/> class.</summary>
        public NavigationViewVisualStyleInfoStore()
        {
        }

        /// <summary>
        /// Protected constructor that takes serialization state.
        /// </summary>
        /// <remarks>
        /// Store classes are <see cref="System.Runtime.Serialization.ISerializable"/> because they may be cloned or persisted or passed
        /// through .NET Remoting. Classes that inherit from this class should override this constructor
        /// as well. Classes should also have a corresponding <see cref="GetObjectData"/> function that
        /// should be overriden to save state. Failure to override both of these methods will result
        /// in errors.
        /// </remarks>
        protected NavigationViewVisualStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The <see cref="StaticData"/> object for this class.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Reading the static field runs the type's static initializers first, so the
                // property fields are registered before this returns.
                return staticData;
            }
        }

        /// <summary>
        /// Specifies the static data for this class.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Same lazy pattern as the other stores. The property fields below create the StaticData
        /// on the first call and then all register on it, in declaration order.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Pairs this store type with NavigationViewVisualStyle, the style class that reads
                // its properties.
                staticData = new StaticData(typeof(NavigationViewVisualStyleInfoStore), typeof(NavigationViewVisualStyle), false);
            }

            return staticData;
        }

        /// <summary>
        /// Specifies the <see cref="NavigationDropDownStyleInfo"/> that stores the dropdown button color styles of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty DropDownStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(NavigationDropDownStyleInfo), "DropDownStyle");

        /// <summary>
        /// Specifies the <see cref="NavigationBarStyleInfo"/> that stores the colors of folder,backward,forward and up buttons of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty NavigationBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(NavigationBarStyleInfo), "NavigationBarStyle");

        /// <summary>
        /// Specifies the <see cref="NavigationTextBoxStyleInfo"/> that stores the textbox color styles of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty TextBoxStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(NavigationTextBoxStyleInfo), "TextBoxStyle");

        /// <summary>
        /// Specifies the back color of the NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Specifies the font of the NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Specifies the icon back color of the control.
        /// </summary>
        internal static readonly StyleInfoProperty IconBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "IconBackColor");

        /// <summary>
        /// Specifies the icon fore color of the control.
        /// </summary>
        internal static readonly StyleInfoProperty IconForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "IconForeColor");


        /// <summary>
        /// Specifies the icon hover fore color of the control.
        /// </summary>
        internal static readonly StyleInfoProperty IconHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "IconHoverForeColor");

        /// <summary>
        /// Specifies the icon disabled fore color of the control.
        /// </summary>
        internal static readonly StyleInfoProperty DisabledIconForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledIconForeColor");


    }
}
