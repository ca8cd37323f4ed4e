/*
 * Reads and writes the image and look attributes of standard menu items in the XML menu
 * description, on top of the base processor. ProcessPanelItemSetup lets the base handle the common
 * attributes first, then copies the image and look attributes into the item's setup.
 * WritePanelItemData does the reverse, from rendering data back into the element. Root and sub
 * panel setup pass straight to the base.
 */
using System.Xml;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuBuilderXMLElementProcessor.
	/// </summary>
	internal class MenuBuilderXMLElementProcessor : MenuBuilderXMLElementProcessorBase
	{
		public MenuBuilderXMLElementProcessor() {}

		public override void ProcessRootPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup)
		{
			base.ProcessRootPanelSetup (xePanel, iPanelSetup);
		}
		

		public override void ProcessSubPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup)
		{
			base.ProcessSubPanelSetup (xePanel, iPanelSetup);
		}
		

		public override void ProcessPanelItemSetup(XmlElement xeItem, IPanelItemSetup iItemSetup)
		{
			base.ProcessPanelItemSetup (xeItem, iItemSetup);

			// Precondition: the setup must implement IStandardPanelItemSetup; otherwise this is
			// null and the first call for a present attribute fails.
			IStandardPanelItemSetup iStandardItemSetup = iItemSetup as IStandardPanelItemSetup;

			// Each attribute is applied only when present, so a missing attribute leaves the
			// setup's existing value untouched.
			string sImage = XMLConstants.GetAttribute (xeItem, XMLConstants.EAttribute.Image);
			if (sImage != null)
			{
				iStandardItemSetup.SetImagePath (sImage);
			}

			string sImageHover = XMLConstants.GetAttribute (xeItem, XMLConstants.EAttribute.ImageHover);
			if (sImageHover != null)
			{
				iStandardItemSetup.SetImageHoverPath (sImageHover);
			}

			string sLook = XMLConstants.GetAttribute (xeItem, XMLConstants.EAttribute.Look);
			if (sLook != null)
			{
				iStandardItemSetup.SetLook (sLook);
			}

			string sLookDisabled = XMLConstants.GetAttribute (xeItem, XMLConstants.EAttribute.LookDisabled);
			if (sLookDisabled != null)
			{
				iStandardItemSetup.SetLookDisabled (sLookDisabled);
			}
		}
		

		public override void WritePanelItemData(XmlElement xeItem, IPanelItemGenericData iItemGenericData, IPanelItemRenderingData iItemRenderingData)
		{
			base.WritePanelItemData (xeItem, iItemGenericData, iItemRenderingData);

			IStandardPanelItemRenderingData iStandardItemRenderingData = iItemRenderingData as IStandardPanelItemRenderingData;

			// The image and hover image are written as a pair, and only when the item has an
			// image.
			if (iStandardItemRenderingData.HasImage)
			{
				XMLConstants.SetAttribute (xeItem, XMLConstants.EAttribute.Image, iStandardItemRenderingData.GetImagePath ());
				XMLConstants.SetAttribute (xeItem, XMLConstants.EAttribute.ImageHover, iStandardItemRenderingData.GetImageHoverPath ());
			}

			string sLook = iStandardItemRenderingData.GetLook ();
			// An empty look counts as unset and writes no attribute, so a later read of this
			// element leaves the setup's look unchanged.
			if ("" != sLook)
			{
				XMLConstants.SetAttribute (xeItem, XMLConstants.EAttribute.Look, sLook);
			}

			string sLookDisabled = iStandardItemRenderingData.GetLookDisabled ();
			if ("" != sLookDisabled)
			{
				XMLConstants.SetAttribute (xeItem, XMLConstants.EAttribute.LookDisabled, sLookDisabled);
			}
		}
	}
}
