/*
 * Type editor that opens the item-looks collection form for a ToolBar's ItemLooks. When the dialog
 * returns OK, it fills the toolbar's collection through CopyFrom and reports true.
 */
using System.Web;
using System.Web.UI;
using System.Windows.Forms;
using System.ComponentModel.Design;
using WGDefaults = Syncfusion.Web.UI.WebControls.Tools.ToolBar.ToolBarDefaults ;
using Syncfusion.Web.UI.WebControls.Tools.Common ;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers
{
	/// <summary>
	/// Summary description for ItemLooksCollectionEditor.
	/// </summary>
	public class ItemLookTypeEditor : Syncfusion.Web.UI.WebControls.Tools.Common.UITypeEditorBase
	{
		public ItemLookTypeEditor()
		{
		}

		protected override bool ShowDesignerEditorForm( System.Web.UI.Control ctrlControl )
		{
			bool bRetVal = false ;
			ToolBar tbControl = ctrlControl as ToolBar ;
			// The as cast gives null for a control that is not a ToolBar, and this property access
			// then throws; a null collection simply returns false.
			Tools.Common.IItemLookCollection itlCollection = tbControl.ItemLooks ;

			if( null != itlCollection )
			{
				ItemLooksCollectionEditorForm itlCloneCollection = new ItemLooksCollectionEditorForm( new ToolBarFactory() ) ;
				itlCloneCollection.StartPosition = FormStartPosition.CenterParent ;
				// The form receives the live collection, and on OK the live collection is refilled
				// from whatever the form's ItemLooks then returns.
				itlCloneCollection.ItemLooks = itlCollection ;
				if( DialogResult.OK == itlCloneCollection.ShowDialog() )
				{
					itlCollection.CopyFrom( itlCloneCollection.ItemLooks ) ;
					bRetVal = true ;
				}
			}
			return bRetVal ;
		}
	}
}
