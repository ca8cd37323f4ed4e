using System.ComponentModel;
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl.Designers
{
    /// <summary>
    /// Smart-tag actions for the menu control, limited to the Build Menu wizard.
    /// </summary>
    internal class MenuDesignerActionList : DesignerActionList
    {
        private const string c_sMenuText_BuildMenu = "Build Menu...";


        /// <summary>
        /// Initializes a new instance of the <see cref="MenuDesignerActionList"/> class.
        /// </summary>
        /// <param name="component">The component.</param>
        public MenuDesignerActionList(IComponent component)
            :
            base(component)
        {
        }

        /// <summary>
        /// Builds the menu.
        /// </summary>
        public void BuildMenu()
        {
            // A fresh editor is made on each call, so no wizard state carries over between uses.
            MenuDesignerEditor editor = new MenuDesignerEditor();
            editor.EditComponent(Component);
        }

        /// <summary>
        /// Returns the collection of <see cref="T:System.ComponentModel.Design.DesignerActionItem" /> objects contained in the list.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.ComponentModel.Design.DesignerActionItemCollection" /> that contains the <see cref="T:System.ComponentModel.Design.DesignerActionItem" /> objects in the <see cref="T:System.ComponentModel.Design.DesignerActionList" />. Each item represents a combination of the <see cref="T:System.ComponentModel.Design.DesignerActionItem" /> object and the corresponding <see cref="T:System.ComponentModel.Design.DesignerActionGlyph" /> associated with the item based on the category.
        /// </returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection menuActions = new DesignerActionItemCollection();
            // The member name "BuildMenu" is resolved by reflection, so renaming that method
            // without updating this string silently drops the action. The final true also lists
            // the item as a context-menu verb.
            menuActions.Add(new DesignerActionMethodItem(this, "BuildMenu", c_sMenuText_BuildMenu, "Brings up the Menu Wizard to help you build the Menu.", true));
            return menuActions;
        }
    }
}
