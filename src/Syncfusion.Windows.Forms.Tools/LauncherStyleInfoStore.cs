using System;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.Drawing;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    [Serializable]
    public class LauncherStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// One StaticData per store type, shared by all instances. It is created by the first
        /// property field initializer through GetStaticData.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Initializes a new instance of the <see cref="LauncherStyleInfoStore"/> class.
        /// </summary>
        public LauncherStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LauncherStyleInfoStore"/> class
        /// from serialized data.
        /// </summary>
        /// <param name="info">A <see cref="System.Runtime.Serialization.SerializationInfo"/> object.</param>
        /// <param name="context">A <see cref="System.Runtime.Serialization.StreamingContext"/> object.</param>
        protected LauncherStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the <see cref="Syncfusion.Styles.StaticData"/> for the style info store.
        /// </summary>
        /// <remarks>
        /// The <see cref="Syncfusion.Styles.StaticData"/> class provides the storage for
        /// all properties in the <see cref="Syncfusion.Windows.Forms.Tools.LauncherStyleInfoStore"/> class.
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
        /// Lazy creation is needed because the static readonly property fields call this during
        /// type initialization, while staticData is still null.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Links this store to LauncherStyleInfo. The names registered below must match
                // that class's property names, because GetValue and SetValue reach the values
                // through these fields.
                staticData = new StaticData(typeof(LauncherStyleInfoStore), typeof(LauncherStyleInfo), false);
            }

            return staticData;
        }
        /// <summary>
        /// Each field registers a Color-typed slot. The matching property in LauncherStyleInfo
        /// casts the stored value back to Color.
        /// </summary>
        public static readonly StyleInfoProperty ForeColorProperty = 
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        public static readonly StyleInfoProperty HoverForeColorProperty = 
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");
        public static readonly StyleInfoProperty HoverBackColorProperty = 
            GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");

    }
}
