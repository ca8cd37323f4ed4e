using System.ComponentModel;
using System.ComponentModel.Design;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl.Designers
{
    /// <summary>
    /// Designer for the menu control that puts a Build Menu shortcut in the smart-tag panel and
    /// shows hint text while the menu is empty or unbound.
    /// </summary>
    internal class MenuDesigner : HierarchyControlDesigner
    {
        private const string c_sEmptyDesignTimeHtmlMessage = "Right-click and select Build Menu for a quick start.";
        private const string c_sEmptyDataBindingDesignTimeHtmlMessage = "Right-click and select MenuItem DataBindings for data binding.";

        /// <summary>
        /// Initializes a new instance of the <see cref="MenuDesigner"/> class.
        /// </summary>
        public MenuDesigner()
        {
        }

        /// <summary>
        /// Gets the action lists.
        /// </summary>
        /// <value>The action lists.</value>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection actionLists = base.ActionLists;
                // Inserting at index 0 puts the menu's own action list ahead of the lists from the
                // base designer, so Build Menu appears first in the panel.
                actionLists.Insert(0, new MenuDesignerActionList(Component));
                return actionLists;
            }
        }

        /// <summary>
        /// Gets the name of the edit databinding action.
        /// </summary>
        /// <value>The name of the edit databinding action.</value>
        public override string EditDatabindingActionName
        {
            // Display name of the data-binding action; it should match the wording the unbound
            // hint text tells the user to choose.
            get { return "Edit MenuItem Databindings..."; }
        }

        /// <summary>
        /// Returns markup that is used to initialize the control at design time when the control has no content.
        /// </summary>
        protected override string GetEmptyDesignTimeHtml()
        {
            // Shown when the menu has no content, pointing the user to Build Menu.
            return CreatePlaceHolderDesignTimeHtml(c_sEmptyDesignTimeHtmlMessage);
        }

        /// <summary>
        /// Gets the empty data binding design time HTML.
        /// </summary>
        protected override string GetEmptyDataBindingDesignTimeHtml()
        {
            // Shown when the menu is not yet bound to data, pointing the user to the data-binding
            // action.
            return CreatePlaceHolderDesignTimeHtml(c_sEmptyDataBindingDesignTimeHtmlMessage);
        }

    }
}
