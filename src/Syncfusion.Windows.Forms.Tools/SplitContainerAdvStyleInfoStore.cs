/*
 * Registers the splitter style properties in one shared StaticData table and hands that table to
 * the VisualStyleInfoStore base, which keeps the per-instance values. Each static property field
 * below is built by calling GetStaticData, so the first field initializer creates the table and
 * every later one adds to that same instance. SplitContainerAdvVisualStyle wraps a store of this
 * type and reads and writes values through these property keys.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.Drawing;
    using System.Runtime.Serialization;
    using Syncfusion.Styles;

    [Serializable]
    public class SplitContainerAdvStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Has no initializer, so it is null until the first GetStaticData call. Static
        /// initializers run in declaration order, so an initializer placed after the property
        /// fields would replace the table they were registered in.
        /// </summary>
        private static StaticData sd;

        #region Constructors

        public SplitContainerAdvStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor that goes with the Serializable attribute; it only forwards
        /// the saved data to the base store.
        /// </summary>
        protected SplitContainerAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base( info, context )
        {
        }

        #endregion Constructors

        #region Property Overrides

        /// <summary>
        /// Because sd is static, every instance of this store gives the base class the same
        /// property table.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return sd;
            }
        }

        #endregion Property Overrides

        #region Static Methods

        /// <summary>
        /// The first caller builds the table for this store type and SplitContainerAdvVisualStyle,
        /// and every later caller gets that same object back.
        /// </summary>
        static StaticData GetStaticData()
        {
            if (sd == null)
            {
                sd = new StaticData(typeof(SplitContainerAdvStyleInfoStore), typeof(SplitContainerAdvVisualStyle), false);
            }

            return sd;
        }

        #endregion Static Methods

        #region Style Properties

        /// <summary>
        /// Each key is created once, in declaration order, when the type is initialized. The type
        /// passed here must match the cast in the matching SplitContainerAdvVisualStyle getter, for
        /// example int here and (int) there.
        /// </summary>
        public static readonly StyleInfoProperty SplitterThicknessProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(int), "SplitterThickness");
        
        
        public static readonly StyleInfoProperty BackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        
        public static readonly StyleInfoProperty DisabledBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");
        
        public static readonly StyleInfoProperty SplitterBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "SplitterBackColor");
        
        public static readonly StyleInfoProperty HoverSplitterBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverSplitterBackColor");
        
        public static readonly StyleInfoProperty SplitterForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "SplitterForeColor");
        
        public static readonly StyleInfoProperty HoverSplitterForeColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverSplitterForeColor");
        
        internal static readonly StyleInfoProperty SplitterBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "SplitterBorderColor");
        
        internal static readonly StyleInfoProperty HoverSplitterBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverSplitterBorderColor");

        internal static readonly StyleInfoProperty DisabledSplitterBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledSplitterBorderColor");

        internal static readonly StyleInfoProperty BorderThicknessProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        public static readonly StyleInfoProperty GripperSizeProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(float), "GripperSize");
        
        internal static readonly StyleInfoProperty ShowBorderProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(bool), "ShowBorder");
        
        #endregion
    }
}
