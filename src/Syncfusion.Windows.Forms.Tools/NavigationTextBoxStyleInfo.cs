using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Text box style, nested under NavigationViewVisualStyle.TextBoxStyle. Its values live in a
    /// NavigationTextBoxStyleInfoStore. Any value not set on an instance falls back to DefaultStyle
    /// through GetDefaultStyle.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NavigationTextBoxStyleInfo : StyleInfoSubObjectBase
    {
        private static NavigationTextBoxStyleInfo defaultStyle;

        #region Constructor

        /// <summary>
        /// Constructs a <see cref="NavigationTextBoxStyleInfo"/> object.
        /// </summary>
        public NavigationTextBoxStyleInfo()
            : base(new NavigationTextBoxStyleInfoStore())
        {
        }

        /// <summary>
        /// Constructs a <see cref="NavigationTextBoxStyleInfo"/> object.
        /// </summary>
        public NavigationTextBoxStyleInfo(NavigationTextBoxStyleInfo style)
            : base(style.Store)
        {
        }

        /// <summary>
        /// Constructs a <see cref="NavigationTextBoxStyleInfo"/> object.
        /// </summary>
        public NavigationTextBoxStyleInfo(NavigationTextBoxStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Constructs a <see cref="NavigationTextBoxStyleInfo"/> object with a <see cref="StyleInfoSubObjectIdentity"/>.
        /// </summary>
        public NavigationTextBoxStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new NavigationTextBoxStyleInfoStore())
        {
        }

        /// <summary>
        /// Constructs a <see cref="NavigationTextBoxStyleInfo"/> object with a <see cref="StyleInfoSubObjectIdentity"/>.
        /// </summary>
        public NavigationTextBoxStyleInfo(StyleInfoSubObjectIdentity identity, NavigationTextBoxStyleInfoStore store)
            : base(identity, store)
        {
        }
        #endregion

        /// <summary>
        /// Built once on first read and cached. NavigationViewVisualStyle.DefaultStyle also reads
        /// this property when it builds its own default.
        /// </summary>
        public static NavigationTextBoxStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new NavigationTextBoxStyleInfo();
                    // Normal and focused back colors are the same white, so focus shows only
                    // through the border: 0xABABAB normally and 0x0078d4 when focused.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.FocusedBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    // The disabled state lightens both fill and border: the fill goes from 0xFF to
                    // 0xF3 per channel, and the border from 0xAB to 0xD2.
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
                    // Default border is one unit thick. It is stored as a boxed int and read back
                    // with an (int) cast.
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.FocusedBorderColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                }
                return defaultStyle;
            }
        }

        #region Public properties

        /// <summary>
        /// Specifies the back color of the textbox in NavigationView.
        /// </summary>
        [Description("Specifies the back color of the textbox in NavigationView.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                // Unboxing with (Color) needs a Color in the store, matching the type
                // BackColorProperty is registered with. The other color getters rely on the same
                // rule.
                return (Color)GetValue(NavigationTextBoxStyleInfoStore.BackColorProperty);
            }

            set
            {
                SetValue(NavigationTextBoxStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the background color of textbox in the focused state in NavigationView.
        /// </summary>
        [Description("Specifies the background color of textbox in the focused state in NavigationView.")]
        [ThemeStudio]
        public Color FocusedBackColor
        {
            get
            {
                return (Color)GetValue(NavigationTextBoxStyleInfoStore.FocusedBackColorProperty);
            }

            set
            {
                SetValue(NavigationTextBoxStyleInfoStore.FocusedBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the back color of textbox in the disabled state in NavigationView.
        /// </summary>
        [Description("Specifies the back color of textbox in the disabled state in NavigationView.")]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(NavigationTextBoxStyleInfoStore.DisabledBackColorProperty);
            }

            set
            {
                SetValue(NavigationTextBoxStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the fore color of textbox in NavigationView.
        /// </summary>
        [Description("Specifies the fore color of textbox in NavigationView.")]
        [ThemeStudio]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(NavigationTextBoxStyleInfoStore.ForeColorProperty);
            }

            set
            {
                SetValue(NavigationTextBoxStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of textbox in NavigationView.
        /// </summary>
        [Description("Specifies the border color of textbox in NavigationView.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(NavigationTextBoxStyleInfoStore.BorderColorProperty);
            }

            set
            {
                SetValue(NavigationTextBoxStyleInfoStore.BorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border thickness of textbox in NavigationView.
        /// </summary>
        [Description("Specifies the border thickness of textbox in NavigationView.")]
        [ThemeStudio]
        public int BorderThickness
        {
            get
            {
                // Unboxing with (int) needs the stored value to be exactly an int, which is why
                // BorderThicknessProperty is registered with typeof(int).
                return (int)GetValue(NavigationTextBoxStyleInfoStore.BorderThicknessProperty);
            }

            set
            {
                SetValue(NavigationTextBoxStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of textbox in the focused state in NavigationView.
        /// </summary>
        [Description("Specifies the border color of textbox in the focused state in NavigationView.")]
        [ThemeStudio]
        public Color FocusedBorderColor
        {
            get
            {
                return (Color)GetValue(NavigationTextBoxStyleInfoStore.FocusedBorderColorProperty);
            }

            set
            {
                SetValue(NavigationTextBoxStyleInfoStore.FocusedBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of textbox in the disabled state in NavigationView.
        /// </summary>
        [Description("Specifies the border color of textbox in the disabled state in NavigationView.")]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(NavigationTextBoxStyleInfoStore.DisabledBorderColorProperty);
            }

            set
            {
                SetValue(NavigationTextBoxStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }
        #endregion

        #region Serialization related members

        /// <summary>
        /// Unset values fall back to the cached DefaultStyle above.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Found by name by the designer. A value is written to generated code only when this
        /// instance's store holds its own value, not when it comes from DefaultStyle. The other
        /// ShouldSerialize methods below follow the same rule.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(NavigationTextBoxStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeFocusedBackColor()
        {
            return this.Store.HasValue(NavigationTextBoxStyleInfoStore.FocusedBackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(NavigationTextBoxStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return this.Store.HasValue(NavigationTextBoxStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return this.Store.HasValue(NavigationTextBoxStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeFocusedBorderColor()
        {
            return this.Store.HasValue(NavigationTextBoxStyleInfoStore.FocusedBorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return this.Store.HasValue(NavigationTextBoxStyleInfoStore.DisabledBorderColorProperty);
        }

        private bool ShouldSerializeBorderThickness()
        {
            return this.Store.HasValue(NavigationTextBoxStyleInfoStore.BorderThicknessProperty);
        }



        #endregion
    }

    /// <summary>
    /// Store class for <see cref="NavigationTextBoxStyleInfo"/>.
    /// </summary>
    /// <remarks>
    /// This class holds all properties for a <see cref="NavigationTextBoxStyleInfo"/> instance.
    /// </remarks>
    /// <seealso cref="NavigationTextBoxStyleInfo"/>
    [Serializable]
    public class NavigationTextBoxStyleInfoStore : StyleInfoStore
    {
        /// <summary>
        /// Constructor for the <see cref="NavigationTextBoxStyleInfoStore"/> class.</summary>
        public NavigationTextBoxStyleInfoStore()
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
        protected NavigationTextBoxStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            new NavigationTextBoxStyleInfoStore();
        }

        /// <summary>
        /// The <see cref="StaticData"/> object for this class.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Reading sd runs this type's static initializers first, so the property fields
                // are registered before the base store uses this.
                return sd;
            }
        }

        /// <summary>
        /// No initializer: one placed after the property fields would run after them in textual
        /// order and discard the StaticData they registered on.
        /// </summary>
        private static StaticData sd;

        /// <summary>
        /// Clones a <see cref="NavigationTextBoxStyleInfoStore"/>.
        /// </summary>
        /// <returns>The cloned object</returns>
        public override object Clone()
        {
            // The copy is created as this concrete store type. Its StaticDataStore is then the
            // same sd, and the values CopyTo transfers resolve to the same properties.
            StyleInfoStore store = new NavigationTextBoxStyleInfoStore();
            this.CopyTo(store);
            return store;
        }

        /// <summary>
        /// The property fields below call this from their static initializers. The first call
        /// creates the StaticData, and all of them register on that one instance in declaration
        /// order.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (sd == null)
            {
                sd = new StaticData(typeof(NavigationTextBoxStyleInfoStore), typeof(NavigationTextBoxStyleInfo), false);
            }

            return sd;
        }

        /// <summary>
        /// Specifies the textbox back color of NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Specifies the background color of the textbox in focus in NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty FocusedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBackColor");

        /// <summary>
        /// Specifies the back color of the disabled textbox in NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Specifies the border color of the textbox in NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        /// <summary>
        /// Specifies the border color of the textbox in focus in NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty FocusedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBorderColor");

        /// <summary>
        /// Specifies the border color of the disabled textbox in NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// Specifies the fore color of the textbox in NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        /// <summary>
        /// Specifies the border thickness of textbox in NavigationView.
        /// </summary>
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
    }
}
