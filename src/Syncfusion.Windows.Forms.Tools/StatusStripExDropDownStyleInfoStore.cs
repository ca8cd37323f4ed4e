using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Tools.XPMenus;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Declaration of the store and its properties, methods and events.
    /// </summary>
    [Serializable]
    public class StatusStripExDropDownStyleInfoStore : VisualStyleInfoStore
    {
        #region Fields
        /// <summary>
        /// The property registry is kept apart from the button store's, so the two classes'
        /// property sets never mix.
        /// </summary>
        static Syncfusion.Styles.StaticData staticData;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the StatusStripExDropDownStyleInfoStore class.
        /// </summary>
        public StatusStripExDropDownStyleInfoStore()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the StatusStripExDropDownStyleInfoStore class.
        /// </summary>
        /// <param name="info">The System.Runtime.Serialization.SerializationInfo</param>
        /// <param name="context">The System.Runtime.Serialization.StreamingContext</param>
        protected StatusStripExDropDownStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region Overridden properties

        /// <summary>
        /// Gets the StaticData for the current instance.
        /// </summary>
        /// <value>The StaticData.</value>
        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            // Gives the base store this class's property set for lookups and serialization.
            get { return staticData; }
        }

        /// <summary>
        /// Every property initializer below goes through this method. The first call creates the
        /// registry, and each registration after that adds one more entry to it.
        /// </summary>
        private static Syncfusion.Styles.StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Pairs this store with StatusStripExDropDownStyleInfo. Passing a different style
                // type would expose these properties on the wrong class.
                staticData = new Syncfusion.Styles.StaticData(typeof(StatusStripExDropDownStyleInfoStore), typeof(StatusStripExDropDownStyleInfo), false);
            }
            return staticData;
        }
        #endregion

        #region Style Info Properties
        /// <summary>
        /// Specifies the StyleInfoProperty for the BackColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");
        /// <summary>
        /// Specifies the StyleInfoProperty for HoverItemBackColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty HoverItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverItemBackColor");
        /// <summary>
        /// Specifies the StyleInfoProperty for the ItemForeColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty ItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ItemForeColor");
        /// <summary>
        /// Specifies the StyleInfoProperty for the DisabledItemForeColor. This field is read-only.
        /// </summary>
        public static readonly StyleInfoProperty DisabledItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledItemForeColor");


        #endregion
    }
}
