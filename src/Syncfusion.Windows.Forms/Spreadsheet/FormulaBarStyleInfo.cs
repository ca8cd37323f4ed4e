using System;
using System.ComponentModel;
using Syncfusion.Styles;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// FormulaBar StyleInfo for spreadsheet.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class FormulaBarStyleInfo : StyleInfoSubObjectBase
    {
        #region Fields
        /// <summary>
        /// Shared default instance, created on first use of DefaultStyle and returned by
        /// GetDefaultStyle.
        /// </summary>
        private static FormulaBarStyleInfo defaultStyle;
        #endregion

        #region Constructor
        /// <summary>
        /// Initialize the new instance of the FormulaBarStyleInfo class.
        /// </summary>
        public FormulaBarStyleInfo()
            : base(new FormulaBarStyleInfoStore())
        {           
        }

        /// <summary>
        /// Initialize the new instance of the FormulaBarStyleInfo class.
        /// </summary>
        /// <param name="identity">Style info sub object identity.</param>
        public FormulaBarStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new FormulaBarStyleInfoStore())
        {         
        }

        /// <summary>
        /// Initialize the new instance of the FormulaBarStyleInfo class.
        /// </summary>
        /// <param name="identity">Style info sub object identity.</param>
        /// <param name="store">FormulaBar StyleInfo store.</param>
        public FormulaBarStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {           
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns default FormulaBar style.
        /// </summary>
        public static FormulaBarStyleInfo DefaultStyle
        {
            get
            {
                // Lazily built once. Any change made to the returned object later affects every
                // formula bar style that relies on the default.
                if (defaultStyle == null)
                {
                    defaultStyle = new FormulaBarStyleInfo();
                    // Every one of the eight registered formula bar properties gets a default
                    // here. "#ffffff" is white, "#000000" is black, and "#d3d3d3" is a light gray
                    // used for the borders.
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.TextBoxBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.TextBoxForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
                    // The text box and the picture panel share the same border default, so both
                    // borders match unless one is set on its own.
                    defaultStyle.TextBoxBorderColor = System.Drawing.ColorTranslator.FromHtml("#d3d3d3");
                    defaultStyle.NameBoxBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.NameBoxForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
                    defaultStyle.PicturePanelBackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.PicturePanelBorderColor = System.Drawing.ColorTranslator.FromHtml("#d3d3d3");
                }
                return defaultStyle;
            }
        }       

        /// <summary>
        /// Gets or sets the back color for the formulabar in the spreadsheet.
        /// </summary>
        [Description("Specifies the back color of the FormulaBar.")]
        internal Color BackColor
        {
            get
            {
                // The value is cast to Color. This matches the typeof(Color) used when
                // BackColorProperty was registered in FormulaBarStyleInfoStore.
                return (Color)GetValue(FormulaBarStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(FormulaBarStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fore color for the formula textbox in the spreadsheet.
        /// </summary>
        [Description("Specifies the fore color of the FormulaTextBox.")]
        internal Color TextBoxForeColor
        {
            get
            {
                return (Color)GetValue(FormulaBarStyleInfoStore.TextBoxForeColorProperty);
            }
            set
            {
                SetValue(FormulaBarStyleInfoStore.TextBoxForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color for the formula textbox in the spreadsheet.
        /// </summary>
        [Description("Specifies the back color of the FormulaTextBox.")]
        internal Color TextBoxBackColor
        {
            get
            {
                return (Color)GetValue(FormulaBarStyleInfoStore.TextBoxBackColorProperty);
            }
            set
            {
                SetValue(FormulaBarStyleInfoStore.TextBoxBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color for the formula textbox in the spreadsheet.
        /// </summary>
        [Description("Specifies the border color of the FormulaTextBox.")]
        internal Color TextBoxBorderColor
        {
            get
            {
                return (Color)GetValue(FormulaBarStyleInfoStore.TextBoxBorderColorProperty);
            }
            set
            {
                SetValue(FormulaBarStyleInfoStore.TextBoxBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color for the NameBox in the FormulaBar in the spreadsheet.
        /// </summary>
        [Description("Specifies the back color of the NameBox.")]
        internal Color NameBoxBackColor
        {
            get
            {
                return (Color)GetValue(FormulaBarStyleInfoStore.NameBoxBackColorProperty);
            }
            set
            {
                SetValue(FormulaBarStyleInfoStore.NameBoxBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fore color for the NameBox in the FormulaBar in the spreadsheet.
        /// </summary>
        [Description("Specifies the fore color of the NameBox.")]
        internal Color NameBoxForeColor
        {
            get
            {
                return (Color)GetValue(FormulaBarStyleInfoStore.NameBoxForeColorProperty);
            }
            set
            {
                SetValue(FormulaBarStyleInfoStore.NameBoxForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color for the PicturePanel in the FormulaBar in the spreadsheet.
        /// </summary>
        [Description("Specifies the back color of the PicturePanel.")]
        internal Color PicturePanelBackColor
        {
            get
            {
                return (Color)GetValue(FormulaBarStyleInfoStore.PicturePanelBackColorProperty);
            }
            set
            {
                SetValue(FormulaBarStyleInfoStore.PicturePanelBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the border color for the PicturePanel in the FormulaBar in the spreadsheet.
        /// </summary>
        [Description("Specifies the border color of the PicturePanel.")]
        internal Color PicturePanelBorderColor
        {
            get
            {
                return (Color)GetValue(FormulaBarStyleInfoStore.PicturePanelBorderColorProperty);
            }
            set
            {
                SetValue(FormulaBarStyleInfoStore.PicturePanelBorderColorProperty, value);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Retrieves the default formulabar styleinfo.
        /// </summary>
        /// <returns>Returns default formulabar styleinfo.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Supplies DefaultStyle as the fallback for properties that are not set on this
            // instance.
            return DefaultStyle;
        }

        /// <summary>
        /// Designer serialization finds these methods by the name ShouldSerialize&lt;Property&gt;,
        /// so renaming a property means renaming its method too. "new" hides the inherited
        /// ShouldSerializeBackColor.
        /// </summary>
        private new bool ShouldSerializeBackColor()
        {
            return Store.HasValue(FormulaBarStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Each method checks only this instance's store, so values inherited from DefaultStyle are
        /// never written out.
        /// </summary>
        private bool ShouldSerializeTextBoxBackColor()
        {
            return Store.HasValue(FormulaBarStyleInfoStore.TextBoxBackColorProperty);
        }

        private bool ShouldSerializeTextBoxForeColor()
        {
            return Store.HasValue(FormulaBarStyleInfoStore.TextBoxForeColorProperty);
        }

        private bool ShouldSerializeTextBoxBorderColor()
        {
            return Store.HasValue(FormulaBarStyleInfoStore.TextBoxBorderColorProperty);
        }

        private bool ShouldSerializeNameBoxBackColor()
        {
            return Store.HasValue(FormulaBarStyleInfoStore.NameBoxBackColorProperty);
        }

        private bool ShouldSerializeNameBoxForeColor()
        {
            return Store.HasValue(FormulaBarStyleInfoStore.NameBoxForeColorProperty);
        }

        private bool ShouldSerializePicturePanelBackColor()
        {
            return Store.HasValue(FormulaBarStyleInfoStore.PicturePanelBackColorProperty);
        }

        private bool ShouldSerializePicturePanelBorderColor()
        {
            return Store.HasValue(FormulaBarStyleInfoStore.PicturePanelBorderColorProperty);
        }
        #endregion
    }

    /// <summary>
    /// FormulaBar StyleInfo Identity for spreadsheet.
    /// </summary>
    public class FormulaBarStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructor
        /// <summary>
        /// Initialize the new instance of the FormulaBarStyleInfoIdentity class.
        /// </summary>
        public FormulaBarStyleInfoIdentity()
            : base(null, null)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Retrieves the base style of formulabar styleinfo.
        /// </summary>
        /// <param name="thisStyleInfo">Formulabar styleinfo.</param>
        /// <returns>Returns base style.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles. The default style is the only source of inherited values.
            return null;
        }
        /// <summary>
        /// Specifies when the style changed.
        /// </summary>
        /// <param name="style">Formulabar style.</param>
        /// <param name="sip">Style information properties.</param>
        /// <remarks>This method may be overriden by components extended from FormulaBarStyleInfoIdentity to
        /// provide custom styleinfo handling.</remarks>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Passes straight to the base class. Kept as an extension point for derived
            // identities.
            base.OnStyleChanged(style, sip);
        }
        #endregion
    }

    /// <summary>
    /// FormulaBar StyleInfo Store for spreadsheet.
    /// </summary>
    [Serializable]
    public class FormulaBarStyleInfoStore : VisualStyleInfoStore
    {
        #region Construtor
        /// <summary>
        /// Initialize the new instance of the FormulaBarStyleInfoStore class.
        /// </summary>
        public FormulaBarStyleInfoStore()
        {
        }

        /// <summary>
        /// FormulaBar StyleInfo Store's serialization constructor
        /// </summary>
        /// <param name="info">System.Runtime.Serialization.SerializationInfo</param>
        /// <param name="context">System.Runtime.Serialization.StreamingContext</param>
        protected FormulaBarStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Static Members

        /// <summary>
        /// Static initializers run in the order they are written. This first registration calls
        /// GetStaticData, which creates staticData lazily for all the fields that follow.
        /// </summary>
        internal static readonly StyleInfoProperty TextBoxForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "TextBoxForeColor");

        internal static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");
        
        internal static readonly StyleInfoProperty TextBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "TextBoxBackColor");
        
        internal static readonly StyleInfoProperty TextBoxBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "TextBoxBorderColor");

        internal static readonly StyleInfoProperty NameBoxBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "NameBoxBackColor");

        internal static readonly StyleInfoProperty NameBoxForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "NameBoxForeColor");

        internal static readonly StyleInfoProperty PicturePanelBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PicturePanelBackColor");

        /// <summary>
        /// The names given here must match the wrapper properties and ShouldSerialize methods in
        /// FormulaBarStyleInfo.
        /// </summary>
        internal static readonly StyleInfoProperty PicturePanelBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PicturePanelBorderColor");

        #endregion

        #region Properties

        /// <summary>
        /// Gets the formulabar StaticData
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // Already set once the static property fields have run, because each of them goes
            // through GetStaticData.
            get { return staticData; }
        }
        #endregion

        #region Method
        /// <summary>
        /// Must have no initializer. One would run after the property registrations above and
        /// replace the populated StaticData.
        /// </summary>
        private static StaticData staticData;

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Ties FormulaBarStyleInfoStore to FormulaBarStyleInfo. These two types must stay
                // paired.
                staticData = new StaticData(typeof(FormulaBarStyleInfoStore), typeof(FormulaBarStyleInfo), false);
            }
            return staticData;
        }

        #endregion

    }
}
