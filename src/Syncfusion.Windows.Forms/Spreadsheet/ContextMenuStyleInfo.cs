using System;
using System.Drawing;
using System.ComponentModel;
using Syncfusion.Styles;
using System.Runtime.Serialization;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Context Menu StyleInfo for spreadsheet.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ContextMenuStyleInfo : StyleInfoSubObjectBase
    {
        #region Fields
        /// <summary>
        /// Shared instance returned by DefaultStyle. It is created on first read and reused after
        /// that, so every instance that falls back to it sees the same values.
        /// </summary>
        private static ContextMenuStyleInfo defaultStyle;
        #endregion

        #region Constructor
        /// <summary>
        /// Initialize the new instance of the ContextMenuStyleInfo class.
        /// </summary>
        public ContextMenuStyleInfo()
            : base(new ContextMenuStyleInfoStore())
        {
        }

        /// <summary>
        /// Initialize the new instance of the ContextMenuStyleInfo class.
        /// </summary>
        /// <param name="identity">Style info sub object identity.</param>
        public ContextMenuStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ContextMenuStyleInfoStore())
        {
        }

        /// <summary>
        /// Initialize the new instance of the ContextMenuStyleInfo class.
        /// </summary>
        /// <param name="identity">Style info sub object identity.</param>
        /// <param name="store">Context Menu StyleInfo store.</param>
        public ContextMenuStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns default Context menu style.
        /// </summary>
        public static ContextMenuStyleInfo DefaultStyle
        {
            get
            {
                // Built once. Changing a value on the returned object changes the default for
                // every context menu style that leaves that property unset.
                if (defaultStyle == null)
                {
                    defaultStyle = new ContextMenuStyleInfo();
                    // FromHtml turns the hex strings into opaque colors: "#ffffff" becomes white
                    // and "#000000" becomes black.
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml("#000000");
                    // Only these three properties exist in ContextMenuStyleInfoStore, so this
                    // style sets a default for every one of them.
                    defaultStyle.TitleMenuBackColor = System.Drawing.ColorTranslator.FromHtml("#e6e6e6");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the back color for the context menu in the spreadsheet.
        /// </summary>
        [Description("Specifies the back color of the ContextMenu.")]
        internal Color BackColor
        {
            get
            {
                // The cast to Color assumes the property was registered with typeof(Color) in
                // ContextMenuStyleInfoStore. Registering it with another type would make this cast
                // throw.
                return (Color)GetValue(ContextMenuStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(ContextMenuStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the fore color for the context menu in the spreadsheet.
        /// </summary>
        [Description("Specifies the fore color of the ContextMenu.")]
        internal Color ForeColor
        {
            get
            {
                return (Color)GetValue(ContextMenuStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(ContextMenuStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the back color for the title context menu in the spreadsheet.
        /// </summary>
        [Description("Specifies the back color of the PasteTitleMenu.")]
        internal Color TitleMenuBackColor
        {
            get
            {
                return (Color)GetValue(ContextMenuStyleInfoStore.TitleMenuBackColorProperty);
            }
            set
            {
                SetValue(ContextMenuStyleInfoStore.TitleMenuBackColorProperty, value);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Retrieves the default context menu styleinfo.
        /// </summary>
        /// <returns>Returns default context menu styleinfo.</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // This is the default style the base class asks for. A property that is not set on
            // this instance can be resolved from the shared DefaultStyle.
            return DefaultStyle;
        }

        /// <summary>
        /// Serialization found by name follows the ShouldSerialize&lt;Property&gt; pattern, so the
        /// method name must match the property exactly. "new" hides a base member with the same
        /// name. Only values set on this instance are written, not values coming from DefaultStyle.
        /// </summary>
        private new bool ShouldSerializeBackColor()
        {
            return Store.HasValue(ContextMenuStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(ContextMenuStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeTitleMenuBackColor()
        {
            return Store.HasValue(ContextMenuStyleInfoStore.TitleMenuBackColorProperty);
        }
        #endregion
    }

    /// <summary>
    /// Context Menu StyleInfo Identity for spreadsheet.
    /// </summary>
    public class ContextMenuStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructor
        /// <summary>
        /// Initialize the new instance of the ContextMenuStyleInfoIdentity class.
        /// </summary>
        public ContextMenuStyleInfoIdentity()
            : base(null, null)
        {

        }
        #endregion

        #region Methods

        /// <summary>
        /// Retrieves the base style of context menu styleinfo.
        /// </summary>
        /// <param name="thisStyleInfo">Context menu styleinfo.</param>
        /// <returns>Returns base style.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Null means the style has no base styles to inherit from. Unset values come only from
            // the default style.
            return null;
        }
        /// <summary>
        /// Specifies when the style changed.
        /// </summary>
        /// <param name="style">Context menu style.</param>
        /// <param name="sip">Style information properties.</param>
        /// <remarks>This method may be overriden by components extended from ContextMenuStyleInfoIdentity to
        /// provide custom styleinfo handling.</remarks>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Only delegates to the base class. The override is kept so derived identities can add
            // their own change handling, as the remarks say.
            base.OnStyleChanged(style, sip);
        }



        #endregion
    }

    /// <summary>
    /// Context Menu StyleInfo Store for spreadsheet.
    /// </summary>
    [Serializable]
    public class ContextMenuStyleInfoStore : VisualStyleInfoStore
    {

        #region Construtor

        /// <summary>
        /// Initialize the new instance of the ContextMenuStyleInfoStore class.
        /// </summary>
        public ContextMenuStyleInfoStore()
        {
        }

        /// <summary>
        /// Context Menu StyleInfo Store's serialization constructor
        /// </summary>
        /// <param name="info">System.Runtime.Serialization.SerializationInfo</param>
        /// <param name="context">System.Runtime.Serialization.StreamingContext</param>
        protected ContextMenuStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region Static Members

        /// <summary>
        /// Static readonly fields are initialized in the order they are written. The first of these
        /// calls GetStaticData, which creates staticData before any property is registered.
        /// </summary>
        internal static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ForeColor");
       
        internal static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");

        /// <summary>
        /// Each property is registered once for the type, with its name and value type. The name is
        /// what ShouldSerialize&lt;Name&gt; and the wrapper properties rely on.
        /// </summary>
        internal static readonly StyleInfoProperty TitleMenuBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "TitleMenuBackColor");
        #endregion

        #region Properties
        /// <summary>
        /// Gets the context menu StaticData
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // Returns the field without calling GetStaticData. It is already set, because
            // initializing the static property fields creates it.
            get { return staticData; }
        }
        #endregion

        #region Method
        /// <summary>
        /// This field must stay without an initializer. An initializer here would run after the
        /// property fields above and overwrite the StaticData they were registered in.
        /// </summary>
        private static StaticData staticData;
        
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Links the store type with ContextMenuStyleInfo so the registered properties
                // belong to this pair only.
                staticData = new StaticData(typeof(ContextMenuStyleInfoStore), typeof(ContextMenuStyleInfo), false);
            }
            return staticData;
        }

        #endregion

    }
}
