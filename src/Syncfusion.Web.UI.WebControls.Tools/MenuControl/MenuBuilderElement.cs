#region Using Directives

using System;
using System.Xml;
#endregion


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/////////////////////////////////////////////////////////////////////
	/// 
	///		interface IMenuBuilderXMLElementWriteProcessor
	///
	/////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Will generate all XMl elements or other XML-based control states for saving during shut down.
	/// </summary>
	internal interface IMenuBuilderXMLElementWriteProcessor
	{
		#region Initialization Management


		/// <summary>
		/// This function template only writes the CONTENT of a <MenuSetup> element.
		/// The opening and the closing tags are also owend by the builder. 
		/// Each producer writes only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xeContent">The produced XmlElement containing all the raw menu data.</param>
		/// <param name="iMenuGenericData">Raw menu generic data.</param>
		/// <param name="iMenuRenderingData">Raw menu rendering data.</param>
		void WriteContentData( XmlElement xeContent,
			IMenuGenericData iMenuGenericData,
			IMenuRenderingData iMenuRenderingData);

		/// <summary>
		/// This function template only writes the CONTENT of a <RootPanel> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer writes only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xePanel">The produced XmlElement containing all the raw root panel data.</param>
		/// <param name="iPanelGenericData">Raw panel generic data.</param>
		/// <param name="iPanelRenderingData">Raw panel rendering data.</param>
		void WriteRootPanelData( 
			XmlElement xePanel,
			IPanelGenericData iPanelGenericData,
			IPanelRenderingData iPanelRenderingData);

		/// <summary>
		/// This function template only writes the CONTENT of a <Panel> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer writes only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xePanel">The produced XmlElement containing all the raw root panel data.</param>
		/// <param name="iPanelGenericData">Raw panel generic data.</param>
		/// <param name="iPanelRenderingData">Raw panel rendering data.</param>
		void WriteSubPanelData( 
			XmlElement xePanel,
			IPanelGenericData iPanelGenericData,
			IPanelRenderingData iPanelRenderingData);

		/// <summary>
		/// This function template only writes the CONTENT of a <Item> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer writes only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xeItem">The produced XmlElement containing all the raw MenuItem data.</param>
		/// <param name="iItemGenericData">Raw MenuItem generic data.</param>
		/// <param name="iItemRenderingData">Raw MenuItem rendering data.</param>
		void WriteMenuItemData( 
			XmlElement xeItem,
			IMenuItemGenericData iItemGenericData,
			IMenuItemRenderingData iItemRenderingData);

		/// <summary>
		/// This function template only writes the CONTENT of a <Item> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer writes only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xeItem">The produced XmlElement containing all the raw PanelItem data.</param>
		/// <param name="iPanelGenericData">Raw panel generic data.</param>
		/// <param name="iPanelRenderingData">Raw panel rendering data.</param>
		void WritePanelItemData(
			XmlElement xeItem,
			IPanelItemGenericData iPanelGenericData,
			IPanelItemRenderingData iPanelRenderingData);

		/// <summary>
		/// This function template only writes the CONTENT of a <MenuItemLooks>'s field subelements.
		/// The opening and the closing tags are also owend by the builder.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xeItemLooks">The produced XmlElement containing all raw MenuItemLook data.</param>
		/// <param name="iItemLooks">Raw MenuItemLook collection to read from.</param>
		void WriteItemLooksData( 
			XmlElement xeItemLooks,
			Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection iItemLooks);

		/// <summary>
		/// Used to fetch the writing procedure by the default MenuItemLooks collection
		/// </summary>
		/// <param name="xeDefaultItemLook">The produced XmlElement containing the default look data.</param>
		/// <param name="ilDefault">The default look to read from.</param>
		void WriteDefaultItemLookData( 
			XmlElement xeDefaultItemLook,
			MenuItemLookBase ilDefault);


		#endregion
	}


	/////////////////////////////////////////////////////////////////////
	/// 
	///		interface IMenuBuilderXMLElementReadProcessor
	///
	/////////////////////////////////////////////////////////////////////
	/// <summary>
	/// Must generate all menu-related objects from the XML that has been previously generated 
	/// only by a XMLElementWriteProcessor.
	/// </summary>
	internal interface IMenuBuilderXMLElementReadProcessor
	{
		#region Initialization Management


		/// <summary>
		/// This function template only reads the CONTENT of a <MenuSetup> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer reads only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xeMenu">The source XmlElement with all menu data</param>
		/// <param name="iMenuSetup">Target reference to the raw menu data that will be set.</param>
		void ProcessMenuSetup( XmlElement xeMenu,
			IMenuSetup iMenuSetup);

		/// <summary>
		/// This function template only reads the CONTENT of a <RootPanel> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer reads only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xePanel">The source XmlElement with all root panel data</param>
		/// <param name="iPanelSetup">Target reference to the raw panel data that will be set.</param>
		void ProcessRootPanelSetup(XmlElement xePanel,
			IPanelSetup iPanelSetup);

		/// <summary>
		/// This function template only reads the CONTENT of a <Panel> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer reads only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xePanel">The source XmlElement with all panel data</param>
		/// <param name="iPanelSetup">Target reference to the raw panel data that will be set.</param>
		void ProcessSubPanelSetup(XmlElement xePanel,
			IPanelSetup iPanelSetup);

		/// <summary>
		/// This function template only reads the CONTENT of a <Item> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer reads only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xeItem">The source XmlElement with all menu item data</param>
		/// <param name="iItemSetup">Target reference to the raw menu item data that will be set.</param>
		void ProcessMenuItemSetup(XmlElement xeItem,
			IMenuItemSetup iItemSetup);

		/// <summary>
		/// This function template only reads the CONTENT of a <Item> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer reads only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xeItem">The source XmlElement with all menu item data</param>
		/// <param name="iItemSetup">Target reference to the raw panel item data that will be set.</param>
		void ProcessPanelItemSetup(XmlElement xeItem,
			IPanelItemSetup iItemSetup);

		/// <summary>
		/// This function template only reads the CONTENT of a <MenuItemLooks> element.
		/// The opening and the closing tags are also owend by the builder.
		/// Each producer reads only a subelement.
		/// This function template also provides an abstraction in the case the actual
		/// XML persisting space is not an XmlElement, but maybe a String or a Document state queue.
		/// </summary>
		/// <param name="xeMenu">The source XmlElement with all menu look data</param>
		/// <param name="iItemLooks">Target reference to the raw MenuItemLook data that will be set.</param>
		void ProcessItemLooksSetup(XmlElement xeMenu,
			Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection iItemLooks);

		/// <summary>
		/// Used to fetch the reading procedure for the default MenuItemLooks collection
		/// </summary>
		/// <param name="xeMenu">Reference to assert the parent menu can be modified with the new IDs.</param>
		/// <param name="iItemLooks">Reference to assert the parent looks pool can be modified with the default ones.</param>
		void ProcessDefaultItemLooks(XmlElement xeMenu,
			Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection iItemLooks);

		#endregion
	}
}
