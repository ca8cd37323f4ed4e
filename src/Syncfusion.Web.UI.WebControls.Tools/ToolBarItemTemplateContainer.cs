/*
 * Wraps one toolbar item as a template's container, storing and reading it through the base
 * class's SetItem and GetItem.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using System.Web;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region class ToolBarItemTemplateContainer
	/// <summary>
	/// Represents the template container of a toolbar item.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class ToolBarItemTemplateContainer : CommonItemTemplateContainer
	{
		#region Properties...

		#region ToolBarItem
		public ToolBarItem ToolBarItem
		{
			get
			{
				ICommonItem cti= GetItem();
				// A stored item of any other ICommonItem type makes this cast throw
				// InvalidCastException, while a null item comes back as null.
				ToolBarItem tii = (ToolBarItem) cti;
				return tii;
			}
			set	{SetItem(value);}
		}
		#endregion
		#endregion


		#region Constructors...

		public ToolBarItemTemplateContainer(ToolBarItem tbiToolBarItem):base(tbiToolBarItem)
		{
		}

		#endregion
	}
	#endregion
}
