using System;
using System.Drawing;

using Syncfusion.Styles;
using System.Runtime.Serialization;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    public class ToolStripDropDownStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// One StaticData per store type, shared by all instances. It is filled by the first
        /// property field initializer.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripDropDownStyleInfoStore"/> class.
        /// </summary>
        public ToolStripDropDownStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripDropDownStyleInfoStore"/> class
        /// from serialized data.
        /// </summary>
        /// <param name="info">A <see cref="System.Runtime.Serialization.SerializationInfo"/> object.</param>
        /// <param name="context">A <see cref="System.Runtime.Serialization.StreamingContext"/> object.</param>
        protected ToolStripDropDownStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the <see cref="Syncfusion.Styles.StaticData"/> for the style info store.
        /// </summary>
        /// <remarks>
        /// The <see cref="Syncfusion.Styles.StaticData"/> class provides the storage for
        /// all properties in the <see cref="Syncfusion.Windows.Forms.Tools.ToolStripDropDownStyleInfoStore"/> class.
        /// </remarks>
        /// <seealso cref="Syncfusion.Styles.StaticData"/>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }
        /// <summary>
        /// Lazy creation lets each static property initializer below register on the same
        /// StaticData even though it runs before staticData is assigned.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Pairs this store with ToolStripDropDownStyleInfo, whose getters and setters use
                // the property fields below.
                staticData = new StaticData(typeof(ToolStripDropDownStyleInfoStore), typeof(ToolStripDropDownStyleInfo), false);
            }

            return staticData;
        }
        /// <summary>
        /// All four slots are Color and are registered in declaration order. The style info getters
        /// cast to Color, so the type must not change.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty BorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty HoverItemBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverItemBackColor");
        public static readonly StyleInfoProperty DisabledItemBackColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledItemBackColor");

    }
}
