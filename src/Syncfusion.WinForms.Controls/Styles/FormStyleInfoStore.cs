/*
 * Holds the property table for form visual styles. Each static property field, when the class
 * initializes, gets the one shared StaticData from GetStaticData and registers a typed, named
 * property in it. Instances reach that table through StaticDataStore, and the serialization
 * constructor hands stored values to the base class.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.WinForms.Controls.Styles
{
    [Serializable]
    public class FormStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Has no initializer, so nothing resets it after the property fields below have filled it
        /// through GetStaticData.
        /// </summary>
        private static StaticData staticData;

        public FormStyleInfoStore()
            : base()
        {
        }

        protected FormStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Reads the field directly; static initializers finish before any instance exists, so it
        /// is already set.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// Creates the table on the first call only, so every property below registers in one
        /// table.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(FormStyleInfoStore), typeof(FormVisualStyle),false);
            }

            return staticData;
        }

        public static readonly StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"ForeColor");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color),"BackColor");
        public static readonly StyleInfoProperty BorderProperty = GetStaticData().CreateStyleInfoProperty(typeof(Pen),"Border");
        public static readonly StyleInfoProperty InactiveBorderProperty = GetStaticData().CreateStyleInfoProperty(typeof(Pen), "InactiveBorder");
        public static readonly StyleInfoProperty ShadowOpacityProperty = GetStaticData().CreateStyleInfoProperty(typeof(byte), "ShadowOpacity");
        public static readonly StyleInfoProperty InactiveShadowOpacityProperty = GetStaticData().CreateStyleInfoProperty(typeof(byte), "InactiveShadowOpacity");
        public static readonly StyleInfoProperty TitleBarProperty = GetStaticData().CreateStyleInfoProperty(typeof(TitleBarStyleInfo),"TitleBar");
        public static readonly StyleInfoProperty MdiChildProperty = GetStaticData().CreateStyleInfoProperty(typeof(MdiChildStyleInfo),"MdiChild");

        /// <summary>
        /// Registered in the same table but internal, so outside code cannot use them.
        /// </summary>
        internal static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        internal static readonly StyleInfoProperty InactiveBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "InactiveBorderColor");
    }
}
