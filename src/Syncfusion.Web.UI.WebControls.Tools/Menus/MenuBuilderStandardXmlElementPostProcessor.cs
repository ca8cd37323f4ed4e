/*
 * Menu-item post-processor whose Process override leaves both the element and the item untouched.
 */
using System.Xml;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	internal class MenuBuilderStandardXmlElementPostProcessor : MenuBuilderXmlElementPostProcessor
	{
		#region IMenuBuilderXmlElementPostProcessor Implementations
		
		public override void Process(XmlElement xeCurrent, IMenuItemSetup iItemSetup) 
		{
			
		}

		#endregion IMenuBuilderXmlElementPostProcessor Members
	}
}
