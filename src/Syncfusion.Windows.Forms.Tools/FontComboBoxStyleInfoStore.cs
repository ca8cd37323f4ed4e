using System;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    #region FontComboBoxStyleInfoStore

    /// <summary>
    /// Style Info Store for the FontComboBox.
    /// </summary>
    [Serializable()]
    public class FontComboBoxStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Indicates the style of the drop down button on the FontComboBox.
        /// </summary>
        public static readonly StyleInfoProperty DropDownButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MultiColumnComboDropDownButtonStyleInfo), "DropDownButtonStyle");

        /// <summary>
        /// Indicates the style of the editor part of the FontComboBox.
        /// </summary>
        public static readonly StyleInfoProperty EditorStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(MultiColumnComboEditorStyleInfo), "EditorStyle");

        /// <summary>
        /// Indicates the drop down style of the FontComboBox.
        /// </summary>
        public static readonly StyleInfoProperty DropDownStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(DropDownStyleInfo), "DropDownStyle");

        /// <summary>
        /// Indicates the scroll bar style of the FontComboBox.
        /// </summary>
        public static readonly StyleInfoProperty ScrollBarStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ScrollBarStyleInfo), "ScrollBarStyle");

        /// <summary>
        /// Created on first call to GetStaticData from the static field initializers below.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontComboBoxStyleInfoStore"/> class.
        /// </summary>
        public FontComboBoxStyleInfoStore()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontComboBoxStyleInfoStore"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected FontComboBoxStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the static data store.
        /// </summary>
        /// <value>The static data store.</value>
        protected override StaticData StaticDataStore
        {
            // Every instance of this store shares one property table.
            get { return staticData; }
        }

        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <returns></returns>
        protected static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Ties this store to FontComboBoxVisualStyle for property lookup.
                staticData = new StaticData(typeof(FontComboBoxStyleInfoStore), typeof(FontComboBoxVisualStyle), false);               
            }

            return staticData;
        }

       
    }

    #endregion
}
