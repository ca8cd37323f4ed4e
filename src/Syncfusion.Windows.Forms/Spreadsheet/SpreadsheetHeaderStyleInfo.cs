using System;
using System.ComponentModel;
using Syncfusion.Styles;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// CellHeader StyleInfo for spreadsheet.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SpreadsheetHeaderStyleInfo : StyleInfoSubObjectBase
    {
        #region Fields

        /// <summary>
        /// One shared default header style, created on first access to DefaultStyle.
        /// </summary>
        private static SpreadsheetHeaderStyleInfo defaultStyle;
        #endregion

        #region Constructor
        /// <summary>
        /// Initialize the new instance of the  SpreadsheetHeaderStyleInfo class.
        /// </summary>
        public SpreadsheetHeaderStyleInfo()
            : base(new SpreadsheetHeaderStyleInfoStore())
        {
        }

        /// <summary>
        /// Initialize the new instance of the SpreadsheetHeaderStyleInfo class.
        /// </summary>
        /// <param name="identity">Style info sub object identity.</param>
        public SpreadsheetHeaderStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new SpreadsheetHeaderStyleInfoStore())
        {
        }

        /// <summary>
        /// Initialize the new instance of the SpreadsheetHeaderStyleInfo class.
        /// </summary>
        /// <param name="identity">Style info sub object identity.</param>
        /// <param name="store">SprdHeader StyleInfo Store.</param>
        public SpreadsheetHeaderStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns default cell header style.
        /// </summary>
        public static SpreadsheetHeaderStyleInfo DefaultStyle
        {
            get
            {
                // Created once and then reused. A change to the returned instance changes the
                // header default for every style that falls back to it.
                if (defaultStyle == null)
                {
                    defaultStyle = new SpreadsheetHeaderStyleInfo();
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
                    defaultStyle.SelectionBackColor = System.Drawing.ColorTranslator.FromHtml("#e7e7e7");
                    // Given as ARGB: alpha 255 (fully opaque), red 43, green 87, blue 154. The
                    // other three defaults are hex strings read by FromHtml.
                    defaultStyle.SelectionForeColor = Color.FromArgb(255, 43, 87, 154);

                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the back color for header cell in the spreadsheet.
        /// </summary>
        [Description("Specifies the back color of the HeaderCell.")]
        [ThemeStudio()]
        public Color BackColor
        {
            get
            {
                // The cast to Color relies on BackColorProperty being registered with
                // typeof(Color).
                return (Color)GetValue(SpreadsheetHeaderStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(SpreadsheetHeaderStyleInfoStore.BackColorProperty, value);
            }
        }
        /// <summary>
        /// Gets or sets the fore color for header cell in the spreadsheet.
        /// </summary>
        [Description("Specifies the fore color of the HeaderCell.")]
        [ThemeStudio()]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(SpreadsheetHeaderStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(SpreadsheetHeaderStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Internal, with no Description or ThemeStudio attribute, so it is not exposed the way
        /// BackColor and ForeColor are.
        /// </summary>
        internal Color SelectionBackColor
        {
            get
            {
                return (Color)GetValue(SpreadsheetHeaderStyleInfoStore.SelectionBackColorProperty);
            }
            set
            {
                SetValue(SpreadsheetHeaderStyleInfoStore.SelectionBackColorProperty, value);
            }
        }

        internal Color SelectionForeColor
        {
            get
            {
                return (Color)GetValue(SpreadsheetHeaderStyleInfoStore.SelectionForeColorProperty);
            }
            set
            {
                SetValue(SpreadsheetHeaderStyleInfoStore.SelectionForeColorProperty, value);
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Retrieves the default spreadsheetheader styleinfo.
        /// </summary>
        /// <returns>Returns default spreadsheetheader styleinfo.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Makes DefaultStyle the fallback for header properties that are not set on this
            // instance.
            return DefaultStyle;
        }

        /// <summary>
        /// Found by name through the ShouldSerialize&lt;Property&gt; pattern. It writes only values
        /// set on this instance. "new" hides the inherited method with the same name.
        /// </summary>
        private new bool ShouldSerializeBackColor()
        {
            return Store.HasValue(SpreadsheetHeaderStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(SpreadsheetHeaderStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeSelectionBackColor()
        {
            return Store.HasValue(SpreadsheetHeaderStyleInfoStore.SelectionBackColorProperty);
        }

        private bool ShouldSerializeSelectionForeColor()
        {
            return Store.HasValue(SpreadsheetHeaderStyleInfoStore.SelectionForeColorProperty);
        }
        #endregion
    }

    /// <summary>
    /// CellHeader StyleInfo Identity for spreadsheet.
    /// </summary>
    public class SpreadsheetHeaderStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructor
        /// <summary>
        /// Initialize the new instance of the SpreadsheetHeaderStyleInfoIdentity class.
        /// </summary>
        public SpreadsheetHeaderStyleInfoIdentity()
            : base(null, null)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Retrieves the base style of spreadsheetheader styleinfo.
        /// </summary>
        /// <param name="thisStyleInfo">SpreadsheetHeader styleinfo.</param>
        /// <returns>Returns base style.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Null base styles. Unset values resolve only against DefaultStyle.
            return null;
        }
        /// <summary>
        /// Specifies when the style changed.
        /// </summary>
        /// <param name="style">SpreadsheetHeader style.</param>
        /// <param name="sip">Style information properties.</param>
        /// <remarks>This method may be overriden by components extended from SpreadsheetHeaderStyleInfoIdentity to
        /// provide custom styleinfo handling.</remarks>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Delegates unchanged. Derived identities can override this to react to changes.
            base.OnStyleChanged(style, sip);

        }
        #endregion
    }

    /// <summary>
    /// SpreadsheetHeader StyleInfo Store for spreadsheet.
    /// </summary>
    [Serializable]
    public class SpreadsheetHeaderStyleInfoStore : VisualStyleInfoStore
    {
        #region Static Members
        /// <summary>
        /// These fields come before the constructors, but static initializers still run in the
        /// order written. ForeColorProperty is registered first and creates staticData through
        /// GetStaticData.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ForeColor");
        /// <summary>
        /// These two fields are public so code outside the assembly can refer to the header back
        /// and fore colors. The selection colors stay internal.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");
        internal static readonly StyleInfoProperty SelectionBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "SelectionBackColor");
        internal static readonly StyleInfoProperty SelectionForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "SelectionForeColor");

        #endregion

        #region Constructor
        /// <summary>
        /// Initialize the new instance of the SpreadsheetHeaderStyleInfoStore class.
        /// </summary>
        public SpreadsheetHeaderStyleInfoStore()
        {
        }

        /// <summary>
        /// SpreadsheetHeader StyleInfo Store's serialization constructor
        /// </summary>
        /// <param name="info">System.Runtime.Serialization.SerializationInfo</param>
        /// <param name="context">System.Runtime.Serialization.StreamingContext</param>
        protected SpreadsheetHeaderStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the SpreadsheetHeader StaticData
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Not null here, because the static property fields above have already forced
                // GetStaticData to run.
                return staticData;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// Declared after the property fields and without an initializer. An initializer would
        /// reset it after the properties were registered.
        /// </summary>
        private static StaticData staticData;

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Pairs SpreadsheetHeaderStyleInfoStore with SpreadsheetHeaderStyleInfo. The
                // properties created above belong to this pair only.
                staticData = new StaticData(typeof(SpreadsheetHeaderStyleInfoStore), typeof(SpreadsheetHeaderStyleInfo), false);
            }
            return staticData;
        }
        #endregion
    }
}
