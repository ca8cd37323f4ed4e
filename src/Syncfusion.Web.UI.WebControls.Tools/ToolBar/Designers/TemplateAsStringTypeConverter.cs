/*
 * Supplies the base string converter with the template IDs defined on the toolbar that owns a
 * ToolBarItem. It returns null for any instance that is not a ToolBarItem.
 */
using System.Web;
using System.Web.UI;
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers
{
	/// <summary>
	/// Summary description for TemplateCollectionEditor.
	/// </summary>
	public class TemplateAsStringTypeConverter : Syncfusion.Web.UI.WebControls.Tools.Common.StringTypeConverterBase
	{
		#region StringTypeConverterBase members

		protected override ICollection GetCollectionService( object oInstance )
		{
			ICollection ic = null ;
			ToolBarItem item = oInstance as ToolBarItem ;
			if( null != item )
			{
				// Assumes the item is attached, since a null ToolBar throws here.
				Tools.Common.ITemplateCollection tplSet = item.ToolBar.Templates ;
				ic = tplSet.GetIDs() ;
			}
			return ic ;
		}
		#endregion
	}
}
