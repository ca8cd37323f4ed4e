/*
 * Provides the designer's collection editor for toolbar item collections. It offers a fixed set of
 * bar item types to add, uses the base bar item as the default item type, labels each entry by its
 * BarName property or else its type name, and turns off multi-selection. A nested factory,
 * exported under an editor name, builds the editor from the service provider and collection type
 * it is given.
 */
using System;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class XPToolBarCollectionEditor : Microsoft.DotNet.DesignTools.Editors.CollectionEditor
    {
        public XPToolBarCollectionEditor(IServiceProvider serviceProvider, Type collectionType) : base(serviceProvider, collectionType)
        {
        }

        /// <summary>
        /// <see cref="Designer.CollectionEditor(Type)"/>.
        /// </summary>
        /// <returns>returns  <see cref="Type"/></returns>
        protected override Type[] CreateNewItemTypes()
        {
            // Only these nine item types can be added from the editor.
            return new Type[] {
                    typeof(BarItem),
                    typeof(ParentBarItem),
                    typeof(DropDownBarItem),
                    typeof(ComboBoxBarItem),
					typeof(ListBarItem),
					typeof(StaticBarItem),
                    typeof(MdiListBarItem),
                    typeof(ToolbarListBarItem),
					typeof(TextBoxBarItem)};
        }

        /// <summary>
        /// <see cref="Designer.CollectionEditor(Type)"/>.
        /// </summary>
        /// <returns>returns  <see cref="Type"/></returns>
        protected override Type CreateCollectionItemType()
        {
            return typeof(BarItem);
        }

        protected override string GetDisplayText(object value)
        {
            // Looking the property up by name lets any item type with a public BarName supply its
            // label.
            System.Reflection.PropertyInfo pi = value.GetType().GetProperty("BarName");
            if (pi != null)
            {
                string str = pi.GetValue(value) as string;
                // A null, non-string or empty BarName falls through. For example, a
                // ComboBoxBarItem with an empty BarName is shown as "ComboBoxBarItem".
                if (!string.IsNullOrEmpty(str))
                    return str;
            }

            return value.GetType().Name;
        }

        /// <summary>
        /// Returning false means the item list allows only one item to be selected at a time.
        /// </summary>
        protected override bool CanSelectMultipleInstances() { return false; }

        /// <summary>
		/// Factory to create <see cref="XPToolBarCollectionEditor"/>.
		/// </summary>
        [Microsoft.DotNet.DesignTools.Editors.ExportCollectionEditorFactory("XPToolBarCollectionEditor")]
		private class Factory : Microsoft.DotNet.DesignTools.Editors.CollectionEditorFactory<XPToolBarCollectionEditor>
		{
			/// <summary>
			/// Each call builds a new editor bound to the supplied service provider and collection
			/// type.
			/// </summary>
			protected override XPToolBarCollectionEditor CreateCollectionEditor(IServiceProvider serviceProvider, Type collectionType)
			{
				return new XPToolBarCollectionEditor(serviceProvider, collectionType);
			}
        }      
    }
}
