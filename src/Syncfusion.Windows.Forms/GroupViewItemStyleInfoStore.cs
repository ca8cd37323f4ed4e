/*
 * Defines the registered properties that GroupViewItemStyleInfo reads and writes, with each static
 * field pairing a value type with a name in one shared registry. Every field initializer goes
 * through GetStaticData, so the first one creates the registry and the rest add to it.
 * StaticDataStore hands that registry to the base store. GroupViewItemStyleInfo creates one of
 * these stores per instance unless given one.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms
{
    [Serializable]
    public class GroupViewItemStyleInfoStore:Syncfusion.Styles.VisualStyleInfoStore
    {
        /// <summary>
        /// Null until the first property field initializer runs; from then on it is shared by every
        /// store instance.
        /// </summary>
        private static Syncfusion.Styles.StaticData staticData;

        public GroupViewItemStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor; passes the serialized data to the base store.
        /// </summary>
        protected GroupViewItemStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            // Returns the field directly. Reading this static field first runs the type's static
            // initializers, so all properties below are registered by then.
            get { return staticData; }
        }

        private static Syncfusion.Styles.StaticData GetStaticData()
        {
            // Created once with this store type and GroupViewItemStyleInfo; later calls return the
            // same object.
            if (staticData == null)
            {
                staticData = new Syncfusion.Styles.StaticData(typeof(GroupViewItemStyleInfoStore),
                                                              typeof(GroupViewItemStyleInfo), false);
            }
            return staticData;
        }

        /// <summary>
        /// Registered as Font. The Font getter in GroupViewItemStyleInfo reads it both by direct
        /// cast and by an as-cast that takes its size and style.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty FontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "Font");

        /// <summary>
        /// Each color property is registered as Color, and the getters unbox with (Color), so the
        /// type here and the cast there must stay in step.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty SelectedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedBackColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty SelectedHoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedHoverBackColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty SelectedHoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedHoverForeColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty SelectedHoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedHoverBorderColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty SelectedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedBorderColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty ForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ForeColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty HoverForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverForeColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty SelectedForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedForeColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty DisabledForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledForeColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// The three tooltip colors sit beside the item colors in this registry and are not a
        /// separate style object.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty ToolTipBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ToolTipBackColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty ToolTipForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ToolTipForeColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty ToolTipBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ToolTipBorderColor");

        /// <summary>
        /// Registered as int to match the (int) cast in BorderThickness. Fields are registered in
        /// declaration order, so this one is registered last.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");
    }
}
