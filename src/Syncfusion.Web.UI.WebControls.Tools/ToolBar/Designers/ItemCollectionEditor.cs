/*
 * Type editor that edits a ToolBar in the designer form, working on a clone. It copies the clone
 * back with CopyFrom only when the dialog returns OK, and reports true in that case.
 */
using System.Web; 
using System.Web.UI;
using System.Windows.Forms;
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers
{
	public class ItemCollectionEditor : Syncfusion.Web.UI.WebControls.Tools.Common.UITypeEditorBase
	{
		public ItemCollectionEditor()
		{
		}
		
		protected override bool ShowDesignerEditorForm( System.Web.UI.Control ctrlControl )
		{
			bool bRetVal = false ;
			ToolBar tbControl = ctrlControl as ToolBar ;
			// Editing a clone keeps a cancelled dialog from leaving partial changes on the live
			// toolbar.
			ToolBar tbCloneControl = tbControl.Clone() ;

			ToolBarDesignerEditorForm form = new ToolBarDesignerEditorForm( new ToolBarFactory() , tbCloneControl ) ;
			if( DialogResult.OK == form.ShowDialog() )
			{
				bRetVal = true ;
				tbControl.CopyFrom( tbCloneControl ) ;
			}
			return bRetVal ;
		}
	}
}
