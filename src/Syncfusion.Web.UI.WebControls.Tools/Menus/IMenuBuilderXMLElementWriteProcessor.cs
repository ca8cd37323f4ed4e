/*
 * Declares how menu data is written into XML. Each method receives the target XmlElement and the
 * data to write, usually as a generic view and a rendering view of the same menu part.
 */
using System.Xml;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	internal interface IMenuBuilderXMLElementWriteProcessor
    {
		void WriteContentData(XmlElement xeContent, IMenuGenericData iMenuGenericData, IMenuRenderingData iMenuRenderingData);
		/// <summary>
		/// Root panels and sub panels take the same arguments, and the two methods let each be
		/// written differently.
		/// </summary>
		void WriteRootPanelData(XmlElement xePanel, IPanelGenericData iPanelGenericData, IPanelRenderingData iPanelRenderingData);
		void WriteSubPanelData(XmlElement xePanel, IPanelGenericData iPanelGenericData, IPanelRenderingData iPanelRenderingData);
		void WriteMenuItemData(XmlElement xeItem, IMenuItemGenericData iItemGenericData, IMenuItemRenderingData iItemRenderingData);
		void WritePanelItemData(XmlElement xeItem, IPanelItemGenericData iPanelGenericData, IPanelItemRenderingData iPanelRenderingData);
        void WriteItemLooksData(XmlElement xeItemLooks, IItemLookCollection iItemLooks);
		void WriteDefaultItemLookData(XmlElement xeDefaultItemLook, ItemLook ilDefault);
	}
}
