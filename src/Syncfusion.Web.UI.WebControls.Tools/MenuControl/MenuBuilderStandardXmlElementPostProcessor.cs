/*
 * A post-processor whose Process override leaves both the element and the item setup untouched.
 */
using System.Xml;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	internal class MenuBuilderStandardXmlElementPostProcessor :
		MenuBuilderXmlElementPostProcessor
	{
		public override void Process(XmlElement xeCurrent,
			IMenuItemSetup iItemSetup)
		{
		}
	}
}
