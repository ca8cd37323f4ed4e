/*
 * Holds the arrow and back colour values of a scroll button style in a style store. Both
 * properties are registered on one StaticData instance, which is created on first use. Clone
 * returns a new store of the same type.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The store of the values of a <see cref="ScrollButtonStyleInfo"/>: the arrow and background
    /// colours of the scroll buttons of a tabbed form.
    /// </summary>
    [Serializable]
    public class ScrollButtonStyleInfoStore : StyleInfoStore
    {
        public ScrollButtonStyleInfoStore()
        {
        }

        protected ScrollButtonStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static StaticData staticData;

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(ScrollButtonStyleInfoStore), typeof(ScrollButtonStyleInfo), false);
            }
            return staticData;
        }

        protected override StaticData StaticDataStore
        {
            // Reads the field directly instead of calling GetStaticData; the static initializers
            // of the two property fields below have already set it before any instance exists.
            get { return staticData; }
        }

        public override object Clone()
        {
            StyleInfoStore copy = new ScrollButtonStyleInfoStore();
            CopyTo(copy);
            return copy;
        }

        /// <summary>
        /// Calling GetStaticData here is what creates the shared StaticData during type
        /// initialization.
        /// </summary>
        public static readonly StyleInfoProperty ArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowColor");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
    }
}
