/*
 * Registers the three sub-style properties of TabbedFormVisualStyle (tab, scroll button and tab
 * primitive) with the style framework, and holds their values. Each public StyleInfoProperty is
 * created through one shared StaticData built for this store and TabbedFormVisualStyle.
 */
using System;

using Syncfusion.Styles;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    public class TabbedFormVisualStyleInfoStore : VisualStyleInfoStore
    {
        #region .ctor
        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedFormVisualStyleInfoStore"/> class.
        /// </summary>
        public TabbedFormVisualStyleInfoStore() { }
        /// <summary>
        /// This constructor runs when the serializable store is deserialized, and it passes the
        /// data straight to the base constructor.
        /// </summary>
        protected TabbedFormVisualStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context) { }
        #endregion

        #region StaticData/StaticDataStore
        private static StaticData staticData;
        protected override StaticData StaticDataStore
        {
            get { return TabbedFormVisualStyleInfoStore.staticData; }
        }

        /// <summary>
        /// Gets the static data.
        /// </summary>
        private static StaticData GetStaticData()
        {
            // Static field initializers run in declaration order, so the first property below
            // creates staticData here and the other two reuse it. StaticDataStore reads the field
            // directly and relies on that having already happened.
            if (staticData == null) staticData = new StaticData(typeof(TabbedFormVisualStyleInfoStore), typeof(TabbedFormVisualStyle), false);
            return staticData;
        }

        public static readonly StyleInfoProperty TabStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TabbedFormStyleInfo), "TabStyle");
        public static readonly StyleInfoProperty ScrollButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ScrollButtonStyleInfo), "ScrollButtonStyle");
        public static readonly StyleInfoProperty TabPrimitiveStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(TabPrimitiveStyleInfo), "TabPrimitiveStyle");
        #endregion
    }
}
