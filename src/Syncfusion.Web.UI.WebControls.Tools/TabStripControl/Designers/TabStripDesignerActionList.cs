#region Using Statements
using System.ComponentModel.Design;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers
{
    /// <summary>
    /// This creates an action list for the control that has all the available actions.
    /// When the designer is loaded, a tab strip control will have a (>) following it.
    /// On clicking this action item, all the available actions for a tab strip will be listed.
    /// </summary>
    internal class TabStripDesignerActionList : DesignerActionList
    {
        #region Private data members

        /// <summary>
        /// This text is the label shown for the smart-tag entry; the method name registered with it
        /// is matched by reflection and must stay "BuildTabStrip".
        /// </summary>
        private const string c_sTabStripText_BuildTabStrip = "Build TabStrip...";

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the TabStripDesignerActionList that creates the necessary DesignerActionItemCollection.
        /// </summary>
        /// <param name="component"></param>
        public TabStripDesignerActionList(
            System.ComponentModel.IComponent component)
            : base(component)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// A method to build the tab strip using the designer's editor.
        /// </summary>
        public void BuildTabStrip()
        {           
            // A new editor is made per click, so no state is kept between wizard runs.
            TabStripDesignerEditor oDesignerEditor = new TabStripDesignerEditor();
            oDesignerEditor.EditComponent(this.Component);
        }

        #endregion

        #region Overriden methods

        /// <summary>
        /// An overriden method to retrive the available actions for the tab strip in a sorted manner.
        /// </summary>
        /// <returns></returns>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            // Only one action is offered, so the collection is rebuilt on each call rather than
            // cached.
            DesignerActionItemCollection oActionCollection = new DesignerActionItemCollection();

            // Add the BuildTabStrip action which calls the show designer editor form of TabStripDesigner class.
            oActionCollection.Add(new DesignerActionMethodItem(this, "BuildTabStrip", c_sTabStripText_BuildTabStrip, "Brings up the TabStrip Wizard to help you add tabs.", true));

            // The final true passes includeAsDesignerVerb, so the same action also appears as a
            // designer verb.
            return oActionCollection;
        }

        #endregion
    }
}
