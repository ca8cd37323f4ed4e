using System;
using Syncfusion.Styles;
using System.Runtime.Serialization;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// StyleInfoStore for  MultiColumnCombobox
    /// </summary>
    [Serializable]
    public class MultiColumnComboBoxStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Indicates the default style for dropdown button of the multicolumstyle combobox box.
        /// </summary>
        public static readonly StyleInfoProperty DropDownButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MultiColumnComboDropDownButtonStyleInfo), "DropDownButtonStyle");

        /// <summary>
        /// Indicates default style for editor.
        /// </summary>
        public static readonly StyleInfoProperty EditorStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MultiColumnComboEditorStyleInfo), "EditorStyle");
      

        /// <summary>
        /// Singleton instance of StaticData
        /// </summary>
        private static StaticData staticData;
     
        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxStyleInfoStore"/> class.
        /// </summary>
        public MultiColumnComboBoxStyleInfoStore()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected MultiColumnComboBoxStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        /// <value>The static data store.</value>
        protected override StaticData StaticDataStore
        {
            // Shared by all instances of this store.
            get { return staticData; }
        }

        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <returns></returns>
        protected static StaticData GetStaticData()
        {
            // The static field initializers call this before the field would otherwise be set, so
            // it is created lazily.
            if (staticData == null)
            {
                // Maps this store to MultiColumnComboBoxVisualStyle.
                staticData = new StaticData(typeof(MultiColumnComboBoxStyleInfoStore), typeof(MultiColumnComboBoxVisualStyle), false);                
            }

            return staticData;
        }

    }
}
