using System;
using Syncfusion.Styles;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Holds the fontlist box visual style information like style properties,trait, traitvalue
    /// </summary>
    [Serializable]
    public class FontListBoxStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Property BorderColorProperty
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");
        /// <summary>
        /// Property BackColorProperty
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");

        /// <summary>
        /// Property ListItemStyleProperty
        /// </summary>
        public static readonly StyleInfoProperty ListItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ListItemStyleInfo), "ListItemStyle");
      
        /// <summary>
        /// Shared property table, filled by the static field initializers above it through
        /// GetStaticData.
        /// </summary>
        private static StaticData sd;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontListBoxStyleInfoStore"/> class.
        /// </summary>
        public FontListBoxStyleInfoStore()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontListBoxStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected FontListBoxStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        /// <value>The static data store.</value>
        protected override StaticData StaticDataStore
        {
            get { return sd; }
        }

        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <returns></returns>
        private static StaticData GetStaticData()
        {
            // Created on first use, because the field initializers run before any other static
            // setup.
            if (sd == null)
            {
                // Maps this store to FontListBoxVisualStyle.
                sd = new StaticData(typeof(FontListBoxStyleInfoStore), typeof(FontListBoxVisualStyle), false);
            }

            return sd;
        }
    }
}
