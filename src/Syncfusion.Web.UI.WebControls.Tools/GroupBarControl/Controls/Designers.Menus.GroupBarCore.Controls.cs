/*
 * Naming-container control holding one group bar item so that a template instantiated inside it
 * can bind to that item.
 */
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Controls
{
	[ToolboxItem(false)]
	public class GroupBarItemTemplateContainer : Control, INamingContainer 
	{
		private Tools.GroupBarItem	gb_Item;

		public					Tools.GroupBarItem GroupBarItem
		{
			get	
			{
				return gb_Item;
			}
			set
			{
				gb_Item	= value;
			}
		}

		
		public GroupBarItemTemplateContainer(Tools.GroupBarItem gbBarItem)
		{
			gb_Item = gbBarItem;
		}

	}
}
