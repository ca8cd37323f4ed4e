/*
 * Contract for turning a menu XML element into an item through IMenuItemSetup, with a separate
 * call that supplies an IServiceProvider.
 */
using System;
using System.Drawing.Design;
using System.Xml;
using System.Web.UI;
using System.Web.UI.WebControls;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	internal interface IMenuBuilderXmlElementPostProcessor {
		void SetupServiceProvider(IServiceProvider iServiceProvider);
		void Process(XmlElement xeCurrent, IMenuItemSetup iItemSetup);
	}
}
