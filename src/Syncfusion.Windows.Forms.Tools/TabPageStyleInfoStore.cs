/*
 * Defines the nine style properties that SplitterPageStyleInfo reads and writes: a font and colors
 * for inactive, active, disabled and focused page states. All stores of this type share one
 * property table. Each static property field is created through GetStaticData, which builds that
 * table on its first call, so the table exists before the first field registers into it.
 * StaticDataStore hands the same table to the base store.
 */
using Syncfusion.Styles;
using System;
using System.Drawing;
using System.Runtime.Serialization;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Summary description for TabPageStyleInfoStore.
    /// </summary>
    [System.Serializable()]
    public class TabPageStyleInfoStore : VisualStyleInfoStore
    {
        #region Constructors 

        public TabPageStyleInfoStore()
            : base()
        {

        }

        /// <summary>
        /// Deserialization constructor in the standard SerializationInfo pattern; the base class
        /// restores stored values from info.
        /// </summary>
        protected TabPageStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {

        }

        #endregion

        #region Static Members
        /// <summary>
        /// Shared by all instances; it has no initializer, so it stays null until the first
        /// property field below calls GetStaticData.
        /// </summary>
        private static StaticData staticData;

        #endregion

        #region Property Definitions
        /// <summary>
        /// Static field initializers run in textual order, so the properties are registered in the
        /// order written, Font first.
        /// </summary>
        public readonly static StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");
        public readonly static StyleInfoProperty InactiveBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InactiveBackColor");
        public readonly static StyleInfoProperty ActiveBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveBackColor");
        public readonly static StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");
        public readonly static StyleInfoProperty InactiveForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InactiveForeColor");
        public readonly static StyleInfoProperty ActiveForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ActiveForeColor");
        public readonly static StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");
        public readonly static StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public readonly static StyleInfoProperty FocusedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBorderColor");

        #endregion

        #region Overrided Properties
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Pairs this store type with SplitterPageStyleInfo as the style class that exposes
                // its properties.
                staticData = new StaticData(typeof(TabPageStyleInfoStore), typeof(SplitterPageStyleInfo), false);
            }
            return staticData;
        }
        #endregion
    }
}
