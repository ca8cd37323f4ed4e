using System;
using System.Runtime.Serialization;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Style Info Store for the ComboBoxAdv.
    /// </summary>
    [Serializable()]
    public class ComboBoxAdvStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Indicates the style of the drop down button on the ComboBoxAdv.
        /// </summary>
        public static readonly StyleInfoProperty DropDownButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MultiColumnComboDropDownButtonStyleInfo), "DropDownButtonStyle");

        /// <summary>
        /// Indicates the style of the editor part of the ComboBoxAdv.
        /// </summary>
        public static readonly StyleInfoProperty EditorStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MultiColumnComboEditorStyleInfo), "EditorStyle");

        /// <summary>
        /// Indicates the drop down (list) style of the ComboBoxAdv.
        /// </summary>
        public static readonly StyleInfoProperty DropDownStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(DropDownStyleInfo), "DropDownStyle");

        private static StaticData staticData;

        public ComboBoxAdvStyleInfoStore()
            : base()
        {
        }

        protected ComboBoxAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        protected static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(ComboBoxAdvStyleInfoStore), typeof(ComboBoxAdvVisualStyle), false);
            }

            return staticData;
        }
    }
}
