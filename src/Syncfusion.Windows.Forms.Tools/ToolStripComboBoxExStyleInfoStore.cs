using System;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.Drawing;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    public class ToolStripComboBoxExStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Shared by all instances of this store. It is set by the first GetStaticData call during
        /// static field initialization.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripComboBoxExStyleInfoStore"/> class.
        /// </summary>
        public ToolStripComboBoxExStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripComboBoxExStyleInfoStore"/> class
        /// from serialized data.
        /// </summary>
        /// <param name="info">A <see cref="System.Runtime.Serialization.SerializationInfo"/> object.</param>
        /// <param name="context">A <see cref="System.Runtime.Serialization.StreamingContext"/> object.</param>
        protected ToolStripComboBoxExStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the <see cref="Syncfusion.Styles.StaticData"/> for the style info store.
        /// </summary>
        /// <remarks>
        /// The <see cref="Syncfusion.Styles.StaticData"/> class provides the storage for
        /// all properties in the <see cref="Syncfusion.Windows.Forms.Tools.ToolStripComboBoxExStyleInfoStore"/> class.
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
        /// Needed because the property field initializers below run before staticData has a value.
        /// Each of them gets the same instance from this method.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Pairs this store with ToolStripComboBoxExStyleInfo. The names registered below
                // are the property names that class exposes.
                staticData = new StaticData(typeof(ToolStripComboBoxExStyleInfoStore), typeof(ToolStripComboBoxExStyleInfo), false);
            }

            return staticData;
        }
        /// <summary>
        /// Both slots are Color. The style info getters cast to Color, so the registered type must
        /// stay the same.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty HoverBorderColorProperty =
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");

    }
}
