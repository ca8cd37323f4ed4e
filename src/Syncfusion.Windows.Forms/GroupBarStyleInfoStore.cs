/*
 * Registers the group bar's style properties in one shared static registry, each with its value
 * type and name, and exposes that registry to the base store. The first property field initializer
 * creates the registry, so every registration below goes into the same instance.
 */
using System;
using System.Runtime.Serialization;

namespace Syncfusion.Windows.Forms
{
    [Serializable]
    public class GroupBarStyleInfoStore:Syncfusion.Styles.VisualStyleInfoStore
    {
        /// <summary>
        /// Shared by all instances. It stays null until GetStaticData runs during the static field
        /// initializers.
        /// </summary>
        private static Syncfusion.Styles.StaticData staticData;

        public GroupBarStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor; hands the serialized data to the base store.
        /// </summary>
        protected GroupBarStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            get { return staticData; }
        }

        private static Syncfusion.Styles.StaticData GetStaticData()
        {
            // The first field initializer finds null and creates the registry; each later one
            // reuses it.
            if (staticData == null)
            {
                staticData = new Syncfusion.Styles.StaticData(typeof(GroupBarStyleInfoStore), typeof(GroupBarVisualStyle), false);
            }
            return staticData;
        }

        public static readonly Syncfusion.Styles.StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BackColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "BorderColor");

        public static readonly Syncfusion.Styles.StyleInfoProperty BorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderThickness");

        /// <summary>
        /// These remaining properties are registered with style classes as their value types,
        /// instead of Color or int.
        /// </summary>
        public static readonly Syncfusion.Styles.StyleInfoProperty ItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(GroupBarItemStyleInfo), "ItemStyle");

        public static readonly Syncfusion.Styles.StyleInfoProperty StackedViewStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(StackedViewGroupBarStyleInfo), "StackedViewStyle");

        public static readonly Syncfusion.Styles.StyleInfoProperty CollapsedViewStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(CollapsedViewGroupBarStyleInfo), "CollapsedViewStyle");

        public static readonly Syncfusion.Styles.StyleInfoProperty ToolTipStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ToolTipStyleInfo), "ToolTipStyle");
    }
}
