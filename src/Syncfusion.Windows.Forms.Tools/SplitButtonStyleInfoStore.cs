/*
 * Declares the ten color properties that SplitButtonStyleInfo reads and writes: a background and a
 * text color for each of the normal, pressed, focused, hover and disabled states. Each static
 * field is created through GetStaticData, which makes the StaticData on its first call and returns
 * the same object after that. All ten therefore come from one shared table, which StaticDataStore
 * returns.
 */
using System;
using Syncfusion.Styles;
using System.Drawing;
namespace Syncfusion.Windows.Forms.Tools
{
   [Serializable]
    public class SplitButtonStyleInfoStore : VisualStyleInfoStore
    {
        private static StaticData staticData;

        public SplitButtonStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor for rebuilding a serialized store; it only defers to the
        /// base.
        /// </summary>
        protected SplitButtonStyleInfoStore(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        protected override StaticData StaticDataStore
        {
            get
            {
                // Read through the field rather than through GetStaticData. Touching a static
                // field runs the field initializers first, so the field is already set here.
                return SplitButtonStyleInfoStore.staticData;
            }
        }

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Pairs this store type with SplitButtonStyleInfo, the type whose properties read
                // from it.
                staticData = new StaticData(typeof(SplitButtonStyleInfoStore), typeof(SplitButtonStyleInfo), false);
            }

            return staticData;
        }

        #region StyleInfoProperty
        /// <summary>
        /// A style property that represents the ForeColor property of the <see cref="SplitButtonStyleInfo"/>.
        /// </summary>

        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");
        /// <summary>
        /// Field initializers run in textual order, so ForeColor above is created first, and each
        /// later field reuses the StaticData that call made.
        /// </summary>
        public static readonly StyleInfoProperty PressedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedForeColor");
        public static readonly StyleInfoProperty FocusedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedForeColor");

        public static readonly StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");
        public static readonly StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBackColor");
        public static readonly StyleInfoProperty FocusedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBackColor");

        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");
        #endregion
    }
}
