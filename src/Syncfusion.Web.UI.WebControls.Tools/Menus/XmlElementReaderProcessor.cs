/*
 * Declares how menu settings are read from XML. Each Process method takes an element and the setup
 * interface to fill, mirroring the write processor's methods.
 */
using System;
using System.Diagnostics;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// A per-item hook: SetupServicePorvider hands it an IServiceProvider, and Process receives an
	/// element together with the IMenuItemSetup to adjust.
	/// </summary>
	internal interface IMenuBuilderXmlElementPostProcessor
    {
		void SetupServicePorvider(IServiceProvider iServiceProvider);
		void Process( XmlElement xeCurrent, IMenuItemSetup iItemSetup );
	}

	internal interface IMenuBuilderXMLElementReadProcessor
    {
		void ProcessMenuSetup(XmlElement xeMenu, IMenuSetup iMenuSetup);
		void ProcessRootPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup);
		void ProcessSubPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup);
		void ProcessMenuItemSetup(XmlElement xeItem, IMenuItemSetup iItemSetup);
		void ProcessPanelItemSetup(XmlElement xeItem, IPanelItemSetup iItemSetup);
        /// <summary>
        /// Both look methods take the menu element itself, not a separate looks element.
        /// </summary>
        void ProcessItemLooksSetup(XmlElement xeMenu, IItemLookCollection iItemLooks);
		void ProcessDefaultItemLooks(XmlElement xeMenu, IItemLookCollection iItemLooks);
	}
}
