/*
 * Declares the tab strip type and the two tab node kinds, panel and tab item.
 */
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils
{
	public enum TabStripType 
	{
		StdTabStrip
	}

	public enum TabItemType 
	{
		Panel,
		TabItem
	}
}
