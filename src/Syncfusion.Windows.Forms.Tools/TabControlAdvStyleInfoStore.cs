using System;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Specifies the style information for TabControlAdv at run time.
    /// </summary>
    [Serializable]
    public class TabControlAdvStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Constructs a new instance of <see cref="TabControlAdvStyleInfoStore"/>.
        /// </summary>
        public TabControlAdvStyleInfoStore()
            : base()
        {
        }

        #region Protected Deserialization Constructor

        /// <summary>
        /// Constructs a new instance of the TabControlAdvStyleInfoStore class with the serialization data.
        /// </summary>
        /// <param name="info">The SerializationInfo instance containing the serialized object data.</param>
        /// <param name="context">The StreamingContext instance for the serialization.</param>
        /// <remarks>This constructor is protected for the sake of deserialization.</remarks>
        /// <seealso cref="System.Runtime.Serialization.ISerializable" />
        protected TabControlAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        #endregion

        #region StaticDataStore & Types

        /// <summary>
        /// Gets the style info static properties.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            // This returns the shared field without initializing it. It is non-null once any
            // property field below has been initialized.
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// This field must not get an initializer. The property fields below run GetStaticData
        /// during type initialization, and a later "= null" would discard the data they registered.
        /// </summary>
        private static StaticData staticData;
       
        /// <summary>
        /// Gets the static data of the control style.
        /// </summary>
        /// <returns>The static data of the control style.</returns>
        /// <remarks>This method is used to access the static data of the control style.</remarks>
        private static StaticData GetStaticData()
        {
            // The first property field creates the registry and every later one reuses it, so all
            // of them share one StaticData.
            if (staticData == null)
            {
                // This links the store to TabControlAdvVisualStyle, the class whose properties
                // read and write these entries. The third argument is passed as false.
                staticData = new StaticData(typeof(TabControlAdvStyleInfoStore), typeof(TabControlAdvVisualStyle), false/* deep*/);
            }
            return staticData;
        }

        #endregion

        #region Dynamic Properties

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.BorderColor"/> property.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.BackColor"/> property.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.DisabledBackColor"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledBackColor");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.TabPanelBackColor"/> property.
        /// </summary>
        public static readonly StyleInfoProperty TabPanelBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "TabPanelBackColor");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.BorderFillColor"/> property.
        /// </summary>
        public static readonly StyleInfoProperty BorderFillColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderFillColor");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.DisabledTabPanelBackColor"/> property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledTabPanelBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledTabPanelBackColor");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.TabStyle"/> property.
        /// </summary>
        public static readonly StyleInfoProperty TabStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TabStyleInfo), "TabStyle");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.PrimitiveButtonStyle"/> property.
        /// </summary>
        public static readonly StyleInfoProperty PrimitiveButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TabControlPrimitiveButtonStyleInfo), "PrimitiveButtonStyle");

        /// <summary>
        /// The dynamic property that represents the <see cref="TabControlAdvVisualStyle.EditableTabStyle"/> property.
        /// </summary>
        public static readonly StyleInfoProperty EditableTabStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(EditableTabStyleInfo), "EditableTabStyle");

        #endregion
    }

    /// <summary>
    /// Specifies the additional style information for the TabControlAdv's StyleInfo. 
    /// </summary>
    public class TabControlAdvInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the TabControlAdvInfoSubObjectIdentity class.
        /// </summary>
        /// <param name="owner">The owner style info.</param>
        /// <param name="sip">One of the static TabControlAdvStyleInfoStore.*Property values.</param>
        public TabControlAdvInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {

        }        
    }
}
