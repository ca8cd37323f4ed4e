/*
 * Is an abstract base for the item structure of a panel. Its only state is the public hcItem
 * field, which starts as null, and its protected constructor means only subclasses can create an
 * instance.
 */
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	internal abstract class PanelItemControlParts : IPanelItemStructure
	{
		// ************************************************************************
		// ************************************************************************

		protected PanelItemControlParts()
		{
		}

		// ************************************************************************
		// ************************************************************************

		public HtmlControl					hcItem					= null;
	}
}
