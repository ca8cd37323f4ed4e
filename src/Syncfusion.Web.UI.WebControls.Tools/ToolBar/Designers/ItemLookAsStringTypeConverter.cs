/*
 * Supplies the base string converter with the IDs of the item looks defined on the toolbar that
 * owns a ToolBarItem. It returns null for any instance that is not a ToolBarItem.
 */
using System.Web;
using System.Web.UI;
using System.Collections;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers
{
	public class ItemLookAsStringTypeConverter : Syncfusion.Web.UI.WebControls.Tools.Common.StringTypeConverterBase
	{
		public ItemLookAsStringTypeConverter()
		{
		}

		protected override ICollection GetCollectionService( object oInstance )
		{
			ICollection ic = null ;
			ToolBarItem item = oInstance as ToolBarItem ;
			if( null != item )
			{
				// Assumes the item is attached, since a null ToolBar throws here.
				ItemLookCollection itl = item.ToolBar.ItemLooks ;
				ic = itl.GetIDs() ;
			}
			return ic ;
		}
	}
}
