/*
 * Declares the style properties a StatusBarAdvVisualStyle can hold and the shared metadata that
 * registers them. Each static StyleInfoProperty is created through GetStaticData, which lazily
 * builds one StaticData pairing this store with StatusBarAdvVisualStyle. StaticDataStore then
 * hands that same instance to the base store. The constructors keep no state of their own, and the
 * serialization constructor lets stored values round-trip through the base class.
 */
using System;
using System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    public class StatusBarAdvStyleInfoStore : VisualStyleInfoStore
    {
        #region StyleInfoProperties
        /// <summary>
        /// Static initializers run in textual order, so creating this first property also creates
        /// staticData. All twelve properties then register with that one instance.
        /// </summary>
        public static readonly StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");
        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");
        public static readonly StyleInfoProperty SizeGripColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SizeGripColor");
        public static readonly StyleInfoProperty DisabledSizeGripColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledSizeGripColor");
        /// <summary>
        /// Internal, so only code in this assembly can reach the grip image property.
        /// </summary>
        internal static readonly StyleInfoProperty GripImageProperty = GetStaticData().CreateStyleInfoProperty(typeof(Image), "GripImage");
        public static readonly StyleInfoProperty StatusBarPanelItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(StatusBarPanelItemStyleInfo), "StatusBarPanelItemStyle");
        #endregion

        #region Private Members
        /// <summary>
        /// Must stay without an initializer. An initializer would run after the property fields
        /// above and would replace the StaticData they registered with.
        /// </summary>
        static StaticData staticData;
        #endregion

        #region	Constructors

        public StatusBarAdvStyleInfoStore()
        { }

        /// <summary>
        /// Deserialization constructor. The base class restores the stored values.
        /// </summary>
        protected StatusBarAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }
        #endregion

        #region Protected Members
        /// <summary>
        /// Returns the instance built while the static properties were created. It is already set
        /// before any instance exists, because static initializers finish before a constructor
        /// runs.
        /// </summary>
        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }
        #endregion

        #region Private Methods
        private static StaticData GetStaticData()
        {
            // The lazy check lets each property initializer call this in turn. Only the first call
            // constructs the StaticData.
            if (staticData == null)
            {
                staticData = new StaticData(typeof(StatusBarAdvStyleInfoStore), typeof(StatusBarAdvVisualStyle), false);
            }
            return staticData;
        }
        #endregion
    }
}
