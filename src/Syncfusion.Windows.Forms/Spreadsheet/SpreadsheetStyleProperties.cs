using System.Drawing;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents the identity of the spreadsheet visual style.
    /// </summary>
    public class SpreadsheetVisualStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private Spreadsheet spreadsheet;
        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetVisualStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="spread">The spreadsheet.</param>
        public SpreadsheetVisualStyleInfoIdentity(Spreadsheet spread)
            : base(null, null)
        {
            // Null is allowed. The style then stores values but triggers no repaint.
            spreadsheet = spread;
        }

        ///<inheritdoc/>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null means there are no parent styles, so lookups fall through only to the
            // owner's default style.
            return null;
        }

        ///<inheritdoc/>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // A repaint is done first, so the grid shows the new colour immediately, and the
            // change is then passed to the base notification.
            if (spreadsheet != null)
            {
                spreadsheet.Refresh();
            }

            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// It provides the style methods, properties of a SpreadsheetVisualStyleInfoStore.
    /// </summary>
    [System.Serializable]
    public class SpreadsheetVisualStyleInfoStore : VisualStyleInfoStore
    {
        #region Fields and Properties

        /// <summary>
        /// Store all static data for this object, that is properties,style info's and default values
        /// </summary>
        private static StaticData staticData;
        #endregion

        #region Initialization
        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetVisualStyleInfoStore"/> class.
        /// </summary>
        public SpreadsheetVisualStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetVisualStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">An object, which contains the data which are necessary to construct a serialized object.</param>
        /// <param name="context">A System.Runtime.Serialization.StreamingContext  structure that contains the source and destination of the serialized stream associated with the System.Runtime.Serialization.SerializationInfo object.</param>
        protected SpreadsheetVisualStyleInfoStore(
            System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        ///<inheritdoc/>
        protected override StaticData StaticDataStore
        {
            // staticData is filled by the static property initializers below through
            // GetStaticData, so it is not null by the time any instance reads it.
            get { return staticData; }
        }

        /// <summary>
        /// Creates the StaticData for this object
        /// </summary>
        private static StaticData GetStaticData()
        {
            // The static field initializers below call this before staticData has been assigned,
            // so it must create the store on first call and reuse it after that. The properties
            // register in the order they are declared.
            if (staticData == null)
            {
                // The second type links these property definitions to SpreadsheetVisualStyle, the
                // class that exposes them through GetValue and SetValue.
                staticData = new StaticData(typeof(SpreadsheetVisualStyleInfoStore), typeof(SpreadsheetVisualStyle), false);
            }

            return staticData;
        }
        #endregion 
        /// <summary>
        /// Property for Header Style Info.
        /// </summary>
        public static readonly StyleInfoProperty HeaderStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(SpreadsheetHeaderStyleInfo), "HeaderStyle");

        /// <summary>
        /// Property for Formula bar style info.
        /// </summary>
        public static readonly StyleInfoProperty FormulaBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(FormulaBarStyleInfo), "FormulaBarStyle");

        /// <summary>
        /// Property for Context menu style info.
        /// </summary>
        public static readonly StyleInfoProperty ContextMenuStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ContextMenuStyleInfo), "ContextMenuStyle");


        /// <summary>
        /// Property for GridLineColor.
        /// </summary>
        public static readonly StyleInfoProperty GridLineColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "GridLineColor");

        /// <summary>
        /// Property for SelectionBorderColor.
        /// </summary>
        public static readonly StyleInfoProperty SelectionBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectionBorderColor");

        /// <summary>
        /// Property for SelectionBackColor.
        /// </summary>
        public static readonly StyleInfoProperty SelectionBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectionBackColor");
    }

    /// <summary>
    /// Spreadsheet Info Sub Object Identity.
    /// </summary>
    public class SpreadsheetInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SpreadsheetInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The sip.</param>
        public SpreadsheetInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) 
            : base(owner, sip)
        {

        }
    }

}
