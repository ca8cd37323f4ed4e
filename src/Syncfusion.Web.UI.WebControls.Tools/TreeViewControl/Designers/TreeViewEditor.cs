using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl.Designers
{
	/// <summary>
	/// The Build TreeView action of the tree view's designer: the items designer on a copy of the
	/// tree, whose nodes the tree takes with OK.
	/// </summary>
	internal class TreeViewEditor : WebFormsComponentEditor
	{
		private const string c_sTransactionName_BuildTree = "BuildTree";

		protected override string TransactionName
		{
			get { return c_sTransactionName_BuildTree; }
		}

		protected override bool ShowDesignerEditorForm(Control ctrlControl)
		{
			return new ProcessShowDesignerEditorForm().ShowDesignerEditorForm(ctrlControl);
		}
	}
}
