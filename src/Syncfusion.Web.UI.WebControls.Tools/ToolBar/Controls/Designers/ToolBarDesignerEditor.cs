/*
 * Design-time component editor that opens the toolbar designer form on a clone of the ToolBar. The
 * clone is copied back into the real control only when the dialog returns OK, so a cancelled edit
 * leaves the control unchanged. The undo transaction is named "BuildToolbar".
 */
using System.Web.UI.Design;
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar.Controls.Designers
{
	internal class ToolBarDesignerEditor : Syncfusion.Web.UI.WebControls.Tools.Common.Designers.WebFormsComponentEditor
	{
		const string c_sTransactionName_BuildToolbar = "BuildToolbar" ;
		
		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		protected override bool ShowDesignerEditorForm( System.Web.UI.Control ctrlControl )
		{
			bool bRetVal = false ;
			// The as cast gives null for a control that is not a ToolBar, and Clone then throws
			// NullReferenceException.
			ToolBar tbControl = ctrlControl as ToolBar ;
			ToolBar tbCloneControl = tbControl.Clone() ;
			Tools.ToolBar.Designers.ToolBarDesignerEditorForm tbde = new Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers.ToolBarDesignerEditorForm( new ToolBarFactory() , tbCloneControl ) ;

			if( System.Windows.Forms.DialogResult.OK == tbde.ShowDialog() )
			{
				bRetVal = true ;
				tbControl.CopyFrom( tbCloneControl ) ;
			}
			return bRetVal ;
		}

		protected override string TransactionName
		{
			get
			{
				return c_sTransactionName_BuildToolbar ;
			}
		}
	}
}
