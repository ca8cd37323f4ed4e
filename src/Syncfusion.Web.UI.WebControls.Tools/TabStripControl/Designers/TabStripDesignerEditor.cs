#region Using Statements
using System.Web.UI;
using System.ComponentModel.Design;
using System.Diagnostics;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers
{
    /// <summary>
    /// This designer editor class creates the designerhost and transaction.
    /// </summary>
    internal class TabStripDesignerEditor : WebFormsComponentEditor
    {
        #region Private data members

        /// <summary>
        /// This name labels the single undo unit that wraps every change the wizard makes.
        /// </summary>
        private const string c_sTransactionName_BuildTabStrip = "BuildTabStrip";

        #endregion

        #region Overriden methods

        /// <summary>
        /// The TransactionName to change at the outset of the 
        /// transaction for batching multiple undo/redo steps
        /// into one logical change.
        /// </summary>
        protected override string TransactionName
        {
            // The base editor reads this when it opens the designer transaction, so all tab
            // additions undo in one step.
            get
            {
                return c_sTransactionName_BuildTabStrip;
            }
        }

        /// <summary>
        /// Show the component editor. It calls the ShowDesignerEditor from TabStripDesigner class.
        /// </summary>
        /// <param name="ctrlControl"></param>
        /// <returns></returns>
        protected override bool ShowDesignerEditorForm(Control ctrlControl)
        {
            // The returned flag is passed back unchanged; the base editor uses it to decide
            // whether the transaction is committed or cancelled.
            ProcessShowDesignerEditorForm oProcess = new ProcessShowDesignerEditorForm();

            //Process that shows the Wizard form which helps you add Tabs.
            bool bFormResult = oProcess.ShowDesignerEditorForm(ctrlControl);

            return bFormResult;
        }        
        #endregion
    }
}
