/*
 * Lets the designer edit a ToolBar without touching it until the user confirms.
 * ShowDesignerEditorForm clones the control and hands the clone to ToolBarDesignerEditorForm. Only
 * on DialogResult.OK does it attach the clone's data back through AttachCore and return true; on
 * Cancel the original is left as it was.
 */
using System.Windows.Forms;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers
{
	internal class ToolBarDesignerEditor : WebFormsComponentEditor
	{
		#region Constants
		private const string    c_sTransactionName_BuildToolbar       = "BuildToolbar";
		#endregion

		#region Overridables
		protected override string TransactionName
		{
			get 
			{
				return ToolBarDesignerEditor.c_sTransactionName_BuildToolbar;
			}
		}

		protected override bool ShowDesignerEditorForm(System.Web.UI.Control ctrlControl)
		{
			bool bOk = false;
			// The cast assumes the edited control is a ToolBar, and the clone keeps every edit
			// made in the dialog away from the original.
			ToolBar tbToolBar  = ctrlControl as ToolBar;
			ToolBar tbDummyToolBar  = tbToolBar.Clone();
			ToolBarDesignerEditorForm fmEditor = new ToolBarDesignerEditorForm(tbDummyToolBar);
			if (DialogResult.OK == fmEditor.ShowDialog())
			{
				bOk = true;
				tbToolBar.AttachCore(tbDummyToolBar);
			}
			return bOk;
		}
		#endregion
		#region Constructor
		public ToolBarDesignerEditor()
		{
		}
		#endregion
	}
}
