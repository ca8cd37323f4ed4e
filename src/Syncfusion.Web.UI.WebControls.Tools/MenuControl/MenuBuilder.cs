/*
 * Converts a menu between its object tree (a MenuCore with panels and MenuNode items) and XML, by
 * overriding the hooks of HierarchyBuilder. Loading accepts a Menu or Content root and Item
 * children found with one XPath. OnLoadRootElement configures the MenuCore, its root panel and
 * item looks, and OnLoadElement configures each node as a menu item, a panel item and the owner of
 * a sub panel. Storing writes the root, then each node, and OnAfterXMLStore appends the look
 * elements. The static helpers create and remove panels and items, and map XML attribute enums to
 * menu enums and back. Every stage wraps its failure in a HierarchyBuilderException naming the
 * stage.
 */
using System;
using System.Collections;
using System.Xml;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	internal class MenuBuilder : HierarchyBuilder
	{
		/// <summary>
		/// Every parent uses the same ItemsXPath filter whatever the context or parent, so nested
		/// items are found the same way at each depth.
		/// </summary>
		protected override string GetChildNodeFilter(Context oContext, XmlElement xeParent)
		{
			return XMLConstants.ItemsXPath;
		}
		
		/// <summary>
		/// On store, the root is written under the encoded Menu name and every other node under the
		/// encoded Item name. IsRootElementValid and IsSubElementValid accept these names on
		/// reload, and the root check also accepts Content.
		/// </summary>
		protected override string GetElementName(Context oContext, bool bRoot)
		{
			string sName = bRoot ? GetRootXMLElementName() : GetChildXMLElementName();
			return sName;
		}
		
		/// <summary>
		/// Each node the builder creates is a new MenuItem, returned through the MenuNode and
		/// IHierarchyNode types.
		/// </summary>
		protected override IHierarchyNode OnCreateHierarchyNode(Context oContext)
		{
			MenuNode mnResultNode = new MenuItem();
			return mnResultNode;
		}

		/// <summary>
		/// The root panel itself serves as the list of root-level nodes. The cast expects
		/// oContext.Instance to be a MenuCore.
		/// </summary>
		protected override IList GetRootNodeListFromContext(HierarchyBuilder.Context oContext)
		{
			MenuCore mcOwner = oContext.Instance as MenuCore;
			PanelBase pbRoot = mcOwner.RootPanel;
			IList pbRootItems = pbRoot;
			return pbRootItems;
		}

		/// <summary>
		/// Chooses the root check or the item check by bRoot. Any element name those checks do not
		/// accept gives false.
		/// </summary>
		protected override bool IsElementValid(Context oContext, XmlElement xeEl,
			bool bRoot)
		{
			bool bValid = false;
			if (bRoot)
			{
				bValid = IsRootElementValid(xeEl);
			}
			else
			{
				bValid = IsSubElementValid(xeEl);
			}
			return bValid;
		}

		/// <summary>
		/// Loads one item element into oContext.CurrentNode in three fixed stages: menu-item
		/// settings, then panel-item settings, then the settings of its sub panel. The base class
		/// runs first. A failure in any stage is rethrown with the stage name and the item's text,
		/// and the original exception is kept as the inner exception.
		/// </summary>
		protected override void OnLoadElement(Context oContext, XmlElement xeEl)
		{
			base.OnLoadElement(oContext, xeEl);

			// GetXMLElementReadProcessor builds a new processor on every call, so nothing carries
			// over from one element to the next.
			IMenuBuilderXMLElementReadProcessor xrepCurrentProcessor = GetXMLElementReadProcessor();

			MenuNode mnParentOwner = oContext.CurrentNode as MenuNode;

			IMenuItemSetup mnParent = mnParentOwner;
			try
			{
				xrepCurrentProcessor.ProcessMenuItemSetup(xeEl, mnParent);
			}
			catch (Exception oException)
			{ 
				string sText = GetTextFromNode(oContext.CurrentNode);
				throw new HierarchyBuilder.HierarchyBuilderException(
					String.Format("ProcessMenuItemSetup failed. Item \"{0}\".", sText), oException);
			}
			// The same node is passed again, now through its IPanelItemSetup view.
			IPanelItemSetup pmParent = mnParentOwner as IPanelItemSetup;
			try
			{
				xrepCurrentProcessor.ProcessPanelItemSetup(xeEl, pmParent);
			}
			catch (Exception oException)
			{
				string sText = GetTextFromNode(oContext.CurrentNode);
				throw new HierarchyBuilder.HierarchyBuilderException(
					String.Format("ProcessPanelItemSetup failed. Item \"{0}\".", sText), oException);
			}
			
			// The sub-panel stage writes into the node's SubPanel, reached by treating the node as
			// a PanelItemBase.
			PanelItemBase piParent = mnParentOwner as PanelItemBase;
			IPanelSetup psParent = piParent.SubPanel;
			try
			{
				xrepCurrentProcessor.ProcessSubPanelSetup(xeEl, psParent);
			}
			catch (Exception oException)
			{
				string sText = GetTextFromNode(oContext.CurrentNode);
				throw new HierarchyBuilder.HierarchyBuilderException(
					String.Format("ProcessSubPanelSetup failed. Item \"{0}\".", sText), oException);
			}
		}

		/// <summary>
		/// Loads the root element in order: menu-wide settings onto the MenuCore, then root panel
		/// settings, then the item looks. Root failures carry only the stage name because there is
		/// no item text to report.
		/// </summary>
		protected override void OnLoadRootElement(Context oContext, XmlElement xeEl)
		{
			base.OnLoadRootElement(oContext, xeEl);

			MenuCore mcParentOwner = oContext.Instance as MenuCore;
			IMenuBuilderXMLElementReadProcessor xrepCurrentProcessor = GetXMLElementReadProcessor();
			try
			{
				xrepCurrentProcessor.ProcessMenuSetup(xeEl, mcParentOwner);
			}
			catch (Exception oException)
			{
				throw new HierarchyBuilder.HierarchyBuilderException("ProcessMenuSetup failed. ", oException);
			}
			PanelBase pbParent = mcParentOwner.RootPanel;
			IPanelSetup psParent = pbParent;
			try
			{
				xrepCurrentProcessor.ProcessRootPanelSetup(xeEl, psParent);
			}
			catch (Exception oException)
			{
				throw new HierarchyBuilder.HierarchyBuilderException("ProcessRootPanelSetup failed. ", oException);
			}
			// The look collection comes from the MenuCore's service lookup. When no
			// IItemLookCollection is provided, both look stages are skipped without error.
			IItemLookCollection ilcCollection = mcParentOwner.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			if (ilcCollection != null)
			{
				try
				{
					xrepCurrentProcessor.ProcessItemLooksSetup(xeEl, ilcCollection);
				}
				catch (Exception oException)
				{
					throw new HierarchyBuilder.HierarchyBuilderException("ProcessItemLooksSetup failed. ", oException);
				}
				try
				{
					// Default looks are processed after ProcessItemLooksSetup, on the same
					// collection.
					xrepCurrentProcessor.ProcessDefaultItemLooks(xeEl, ilcCollection);
				}
				catch (Exception oException)
				{
					throw new HierarchyBuilder.HierarchyBuilderException("ProcessDefaultItemLooks failed. ", oException);
				}
			}
		}

		/// <summary>
		/// Writes the current node into xeElement: menu item data, then panel item data, then sub
		/// panel data. Each interface view is taken with an as-cast, and a view the node does not
		/// implement reaches the write processor as null.
		/// </summary>
		protected override void OnStoreElement(Context oContext, XmlElement xeElement)
		{
			base.OnStoreElement (oContext, xeElement);

			MenuNode mnCurrentNodeOwner = oContext.CurrentNode as MenuNode;

			IMenuBuilderXMLElementWriteProcessor xrepCurrentProcessor =
				GetXMLElementWriteProcessor();

			IMenuItemGenericData mgdInput = mnCurrentNodeOwner;
			IMenuItemRenderingData mrdInput = mnCurrentNodeOwner as IMenuItemRenderingData;
			try
			{
				xrepCurrentProcessor.WriteMenuItemData(xeElement, mgdInput, mrdInput);
			}
			catch (Exception oException)
			{
				string sText = GetTextFromNode(oContext.CurrentNode);
				throw new HierarchyBuilder.HierarchyBuilderException(
					String.Format("WriteMenuItemData failed. Item \"{0}\".", sText), oException);
			}
			IPanelItemGenericData pdiInput = mnCurrentNodeOwner as IPanelItemGenericData;
			IPanelItemRenderingData pdirInput = mnCurrentNodeOwner as IPanelItemRenderingData;
			try
			{
				xrepCurrentProcessor.WritePanelItemData(xeElement, pdiInput, pdirInput);
			}
			catch (Exception oException)
			{
				string sText = GetTextFromNode(oContext.CurrentNode);
				throw new HierarchyBuilder.HierarchyBuilderException(
					String.Format("WritePanelItemData failed. Item \"{0}\"", sText), oException);
			}
			// A node without a submenu gets no sub panel data at all.
			if (mnCurrentNodeOwner.HasSubmenu)
			{
				IPanelGenericData pgInput = mnCurrentNodeOwner.SubMenu as IPanelGenericData;
				IPanelRenderingData prInput = mnCurrentNodeOwner.SubMenu as IPanelRenderingData;
				try
				{
					xrepCurrentProcessor.WriteSubPanelData(xeElement, pgInput, prInput);
				}
				catch (Exception oException)
				{
					string sText = GetTextFromNode(oContext.CurrentNode);
					throw new HierarchyBuilder.HierarchyBuilderException(
						String.Format("WriteSubPanelData failed. Item \"{0}\".", sText), oException);
				}
			}
		}

		/// <summary>
		/// Writes menu-wide data onto the root element, then root panel data taken from TreeRoot. A
		/// failure in the first step stops the second.
		/// </summary>
		protected override void OnStoreRootElement(Context oContext, XmlElement xeRoot)
		{
			base.OnStoreRootElement (oContext, xeRoot);

			MenuCore mcRootOwner = oContext.Instance as MenuCore;

			IMenuBuilderXMLElementWriteProcessor xrepCurrentProcessor =
				GetXMLElementWriteProcessor();

			IMenuGenericData mgInput = mcRootOwner;
			IMenuRenderingData mrInput = mcRootOwner;
			IPanelGenericData pgRoot = mcRootOwner.TreeRoot as IPanelGenericData;
			IPanelRenderingData prRoot = mcRootOwner.TreeRoot as IPanelRenderingData;
			try
			{
				xrepCurrentProcessor.WriteContentData(xeRoot, mgInput, mrInput);
			}
			catch (Exception oException)
			{
				throw new HierarchyBuilder.HierarchyBuilderException(
					"WriteContentData failed.", oException);
			}
			try
			{
				xrepCurrentProcessor.WriteRootPanelData(xeRoot, pgRoot, prRoot);
			}
			catch (Exception oException)
			{
				throw new HierarchyBuilder.HierarchyBuilderException(
					"WriteRootPanelData failed.", oException);
			}
		}

		/// <summary>
		/// After the tree is stored, appends three children to the root in this order:
		/// DefaultItemLook, DefaultItemLookDisabled, ItemLooks. Each element is created from the
		/// root's owner document, filled, and only then appended, so an element whose write throws
		/// is never attached. The looks come from the ItemLookCollection property, not from the
		/// service lookup used when loading.
		/// </summary>
		protected override void OnAfterXMLStore(Context oContext, XmlElement xeRoot)
		{
			base.OnAfterXMLStore (oContext, xeRoot);

			MenuCore mcOwnerCore = oContext.Instance as MenuCore;
			IMenuBuilderXMLElementWriteProcessor xrepCurrentProcessor =
				GetXMLElementWriteProcessor();
			XmlDocument xdOwnerDocument = xeRoot.OwnerDocument;
			XmlElement xeDefaultItemLook = xdOwnerDocument.CreateElement(
				XMLConstants.EncodeElement(XMLConstants.EElement.DefaultItemLook));
			MenuItemLookBase mbDefaultItemLook = mcOwnerCore.ItemLookCollection.DefaultItemLook as MenuItemLookBase;
			try
			{
				xrepCurrentProcessor.WriteDefaultItemLookData(xeDefaultItemLook, mbDefaultItemLook);
			}
			catch (Exception oException)
			{
				// The error message names the ID of the look that failed to write.
				throw new HierarchyBuilder.HierarchyBuilderException(
					string.Format("WriteDefaultItemLookData failed. ItemLook \"{0}\".", 
					mcOwnerCore.ItemLookCollection.DefaultItemLook.ID), oException);
			}
			xeRoot.AppendChild(xeDefaultItemLook);
			XmlElement xeDefaultItemLookDisabled = xdOwnerDocument.CreateElement(
				XMLConstants.EncodeElement(XMLConstants.EElement.DefaultItemLookDisabled));
			MenuItemLookBase mbDefaultItemLookDisabled = mcOwnerCore.ItemLookCollection.DefaultItemLookDisabled as MenuItemLookBase;
			try
			{
				xrepCurrentProcessor.WriteDefaultItemLookData(xeDefaultItemLookDisabled, 
					mbDefaultItemLookDisabled);
			}
			catch (Exception oException)
			{
				throw new HierarchyBuilder.HierarchyBuilderException(
					string.Format("WriteDefaultItemLookData failed. ItemLook \"{0}\".", 
					mcOwnerCore.ItemLookCollection.DefaultItemLookDisabled.ID), oException);
			}
			xeRoot.AppendChild(xeDefaultItemLookDisabled);
			XmlElement xeItemLooks = xdOwnerDocument.CreateElement(
				XMLConstants.EncodeElement(XMLConstants.EElement.ItemLooks));
			try
			{
				xrepCurrentProcessor.WriteItemLooksData(xeItemLooks, 
					mcOwnerCore.ItemLookCollection);
			}
			catch (Exception oException)
			{
				throw new HierarchyBuilder.HierarchyBuilderException(
					"WriteItemLooksData failed.", oException);
			}
			xeRoot.AppendChild(xeItemLooks);
		}
		
		/// <summary>
		/// Creates the panel.
		/// </summary>
		/// <param name="mnParentNode">Refers the menu Node</param>
		/// <param name="iHost">Refers the IItemHost</param>
		/// <returns>Returns MenuNode</returns>
		public static MenuNodeContainerBase CreatePanel(MenuNode mnParentNode, IItemHost iHost)
		{
			// Gets a predefined Panel from the factory. When a parent is given, the link is set
			// both ways: the panel's ParentNode and the parent's SubMenu. With a null parent the
			// panel stands alone, as BuildEmpty uses it for the root.
			MenuNode mnPanel = MenuItemFactory.GetPredefinedMenuItem(MenuItemType.Panel, iHost);
			MenuNodeContainerBase mncPanel = mnPanel as MenuNodeContainerBase;
			if (mnParentNode != null)
			{
				mnPanel.ParentNode = mnParentNode;
				mnParentNode.SubMenu = mncPanel;
			}
			return mncPanel;
		}
		
		/// <summary>
		/// Creates the item.
		/// </summary>
		/// <param name="iContainer">Refers the IMenuItemContainer</param>
		/// <param name="nIdx">Refers Index</param>
		/// <param name="iHost">Refers IItemHost</param>
		/// <returns>Returns MenuNode</returns>
		public static MenuNode CreateItem(IMenuItemContainer iContainer, int nIdx,
			IItemHost iHost)
		{
			// Gets a predefined PanelItem. It is inserted at nIdx only when a container is given,
			// otherwise it is returned unattached.
			MenuNode mnPanelItem = MenuItemFactory.GetPredefinedMenuItem(
				MenuItemType.PanelItem, iHost);
			if (iContainer != null)
			{
				iContainer.InsertItem(mnPanelItem, nIdx);
			}
			return mnPanelItem;
		}
		
		/// <summary>
		/// Creates the item.
		/// </summary>
		/// <param name="iContainer">Refers the IMenuItemContainer</param>
		/// <param name="iHost">Refers the IItemHost</param>
		/// <returns>Returns MenuNode</returns>
		public static MenuNode CreateItem(IMenuItemContainer iContainer, IItemHost iHost)
		{
			// Passes -1 as the index and leaves its meaning to the container's InsertItem.
			return CreateItem(iContainer, -1, iHost);
		}
		
		/// <summary>
		/// Removes the item.
		/// </summary>
		/// <param name="mnNode">Type MenuNode</param>
		/// <returns>Returns bool</returns>
		public static bool RemoveItem(MenuNode mnNode)
		{
			// Gives false for a node with no parent. Otherwise it returns the parent container's
			// own RemoveItem result. ParentNode is cast directly to MenuNode.
			bool bResult = false;
			MenuNode mnParent = (MenuNode)mnNode.ParentNode;
			if (mnParent != null)
			{
				MenuNodeContainerBase mncContainer = mnParent as MenuNodeContainerBase;
				bResult = mncContainer.RemoveItem(mnNode);
			}
			return bResult;
		}
		/// <summary>
		/// Builds the empty.
		/// </summary>
		/// <param name="mcMenu">Type MenuCore</param>
		internal void BuildEmpty(out MenuCore mcMenu)
		{
			// Produces a MenuCore whose tree is a single horizontal root panel with no items. The
			// new MenuCore is the panel's host, and CreateTree makes the panel the tree root.
			mcMenu = new MenuCore();
			MenuNode mnRootPanel = CreatePanel(null, mcMenu);
			((PanelBase)mnRootPanel).Layout = MenuPanelLayout.Horizontal;
			mcMenu.CreateTree(mnRootPanel);
		}
		
		/// <summary>
		/// Processes the panel layout.
		/// </summary>
		/// <param name="sLayout">Refers Layout</param>
		/// <param name="emplPanelLayout">Refers the MenuPanelLayout</param>
		internal static void ProcessPanelLayout(string sLayout,
			ref MenuPanelLayout emplPanelLayout)
		{
			// Decodes the attribute text. Unknown text throws an exception that quotes the text.
			// Otherwise the mapped value is written through the ref parameter, for example text
			// decoding to LayoutVertical gives MenuPanelLayout.Vertical. On a throw the ref value
			// is left unchanged.
			XMLConstants.EAttrValueLayout eavLayout = XMLConstants.DecodePredefinedLayoutValue(
				sLayout);
			if (XMLConstants.EAttrValueLayout.Unknown == eavLayout)
			{
				throw new HierarchyBuilderException(
					string.Format("Unknown layout type: \"{0}\".", sLayout));
			}
			emplPanelLayout = MapXMLLayoutToLayout(eavLayout);
		}
		
		/// <summary>
		/// Processes the panel slide type.
		/// </summary>
		/// <param name="sType">Refers the Sliding Type</param>
		/// <param name="epstSlideType">Type PanelSlideType</param>
		internal static void ProcessPanelSlideType(string sType,
			ref PanelSlideType epstSlideType)
		{
			// Same pattern as ProcessPanelLayout. For example, text decoding to
			// SlideTypeAccelerate sets PanelSlideType.Accelerate.
			XMLConstants.EAttrValueSlide eavSlildeType =
				XMLConstants.DecodePredefinedSlideValue(sType);
			if (XMLConstants.EAttrValueSlide.Unknown == eavSlildeType)
			{
				throw new HierarchyBuilderException(
					string.Format("Unknown panel slide type: \"{0}\".", sType));
			}
			epstSlideType = MapXMLPanelSlideTypeToPanelSlideType(eavSlildeType);
		}
		
		/// <summary>
		/// Processes the panel transition.
		/// </summary>
		/// <param name="sTransition">Refers the Transition</param>
		/// <param name="etfTransition">Sets the TransitionFilter</param>
		/// <param name="bExpandTransition">Defines true if Expand Transision is enabled</param>
		internal static void ProcessPanelTransition(string sTransition,
			ref TransitionFilter etfTransition, bool bExpandTransition)
		{
			// Same pattern. bExpandTransition is only forwarded to MapXMLTransitionToTransition.
			XMLConstants.EAttrValueTransition eavTransition =
				XMLConstants.DecodePredefinedTransitionValue(sTransition);
			if (XMLConstants.EAttrValueTransition.Unknown == eavTransition)
			{
				throw new HierarchyBuilderException(
					string.Format("Unknown transition type: \"{0}\".", sTransition));
			}
			etfTransition = MapXMLTransitionToTransition(eavTransition, bExpandTransition);
		}
		
		/// <summary>
		/// Processes the menu item class.
		/// </summary>
		/// <param name="sClass">Refers the Class</param>
		/// <param name="emicMenuItemClass">Type MenuItemClass</param>
		internal static void ProcessMenuItemClass(string sClass, ref MenuItemClass emicMenuItemClass)
		{
			// Same pattern. Text decoding to ClassSeparator sets MenuItemClass.Separator.
			XMLConstants.EAttrValueClass eavItemClass =
				XMLConstants.DecodePredefinedClassValue(sClass);
			if (XMLConstants.EAttrValueClass.Unknown == eavItemClass)
			{
				throw new HierarchyBuilderException(
					string.Format("Unknown menu item class: \"{0}\".", sClass));
			}
			emicMenuItemClass = MapXMLMenuItemClassToMenuItemClass(eavItemClass);
		}
		
		/// <summary>
		/// Maps the XML panel slide type to panel slide type.
		/// </summary>
		/// <param name="eavSlideType">Type EAttrValueSlide</param>
		/// <returns>Returns PanelSlideType</returns>
		internal static PanelSlideType MapXMLPanelSlideTypeToPanelSlideType(
			XMLConstants.EAttrValueSlide eavSlideType)
		{
			PanelSlideType epstResult = PanelSlideType.None;
			// Each listed XML value maps to the menu value of the same meaning.
			switch (eavSlideType)
			{
				case XMLConstants.EAttrValueSlide.SlideTypeNone:
					epstResult = PanelSlideType.None;
					break;
				case XMLConstants.EAttrValueSlide.SlideTypeConstant:
					epstResult = PanelSlideType.Constant;
					break;
				case XMLConstants.EAttrValueSlide.SlideTypeAccelerate:
					epstResult = PanelSlideType.Accelerate;
					break;
				case XMLConstants.EAttrValueSlide.SlideTypeDecelerate:
					epstResult = PanelSlideType.Decelerate;
					break;
				// Reached for Unknown or for any XML value this switch does not list. The message
				// names both enum types so that a gap between them shows up.
				default:
					{
						string sError = GenerateXMLMappingTypesSyncErrorMessage(
							typeof(PanelSlideType), typeof(XMLConstants.EAttrValueSlide));
						throw new HierarchyBuilderException(sError);
					}
			}
			return epstResult;
		}
		
		/// <summary>
		/// Maps the XML menu item class to menu item class.
		/// </summary>
		/// <param name="eavItemClass">Type EAttrValueClass</param>
		/// <returns>Returns MenuItemClass</returns>
		internal static MenuItemClass MapXMLMenuItemClassToMenuItemClass(
			XMLConstants.EAttrValueClass eavItemClass)
		{
			MenuItemClass emicResult = MenuItemClass.Common;
			// Only Common and Separator are mapped, and every other value throws.
			switch (eavItemClass)
			{
				case XMLConstants.EAttrValueClass.ClassCommon:
					emicResult = MenuItemClass.Common;
					break;
				case XMLConstants.EAttrValueClass.ClassSeparator:
					emicResult = MenuItemClass.Separator;
					break;
				default:
					{
						string sError = GenerateXMLMappingTypesSyncErrorMessage(
							typeof(MenuItemClass), typeof(XMLConstants.EAttrValueClass));
						throw new HierarchyBuilderException(sError);
					}
			}
			return emicResult;
		}
		
		/// <summary>
		/// Maps the XML layout to layout.
		/// </summary>
		/// <param name="eavLayout">Type EAttrValueLayout</param>
		/// <returns>Returns MenuPanelLayout</returns>
		internal static MenuPanelLayout MapXMLLayoutToLayout(XMLConstants.EAttrValueLayout eavLayout)
		{
			MenuPanelLayout emplResult = MenuPanelLayout.Horizontal;
			// Only Horizontal and Vertical are mapped, and every other value throws.
			switch (eavLayout)
			{
				case XMLConstants.EAttrValueLayout.LayoutHorizontal:
					emplResult = MenuPanelLayout.Horizontal;
					break;
				case XMLConstants.EAttrValueLayout.LayoutVertical:
					emplResult = MenuPanelLayout.Vertical;
					break;
				default:
					{
						string sError = GenerateXMLMappingTypesSyncErrorMessage(
							typeof(MenuPanelLayout), typeof(XMLConstants.EAttrValueLayout));
						throw new HierarchyBuilderException(sError);
					}
			}
			return emplResult;
		}
		
		/// <summary>
		/// Maps the XML transition to transition.
		/// </summary>
		/// <param name="eavTransition">Type EAttrValueTransition</param>
		/// <param name="bExpandTransition">Defines true if transition type is epanded</param>
		/// <returns>Returns TransitionFilter</returns>
		internal static TransitionFilter MapXMLTransitionToTransition(
			XMLConstants.EAttrValueTransition eavTransition, bool bExpandTransition)
		{
			TransitionFilter etfResult = bExpandTransition ?
				TransitionFilter.None : TransitionFilter.None;
			// Eight transitions are mapped one to one, and every other value throws.
			switch (eavTransition)
			{
				case XMLConstants.EAttrValueTransition.TransitionNone:
					etfResult = TransitionFilter.None;
					break;
				case XMLConstants.EAttrValueTransition.TransitionFade:
					etfResult = TransitionFilter.Fade;
					break;
				case XMLConstants.EAttrValueTransition.TransitionDissolve:
					etfResult = TransitionFilter.Dissolve;
					break;
				case XMLConstants.EAttrValueTransition.TransitionPixelate:
					etfResult = TransitionFilter.Pixelate;
					break;
				case XMLConstants.EAttrValueTransition.TransitionWipeDown:
					etfResult = TransitionFilter.WipeDown;
					break;
				case XMLConstants.EAttrValueTransition.TransitionWipeLeft:
					etfResult = TransitionFilter.WipeLeft;
					break;
				case XMLConstants.EAttrValueTransition.TransitionWipeUp:
					etfResult = TransitionFilter.WipeUp;
					break;
				case XMLConstants.EAttrValueTransition.TransitionWipeRight:
					etfResult = TransitionFilter.WipeRight;
					break;
				default:
					{
						string sError = GenerateXMLMappingTypesSyncErrorMessage(
							typeof(TransitionFilter), typeof(XMLConstants.EAttrValueTransition));
						throw new HierarchyBuilderException(sError);
					}
			}
			return etfResult;
		}
		
		/// <summary>
		/// Maps the panel slide type to XML panel slide type.
		/// </summary>
		/// <param name="eSlideType">Type PanelSlideType</param>
		/// <returns>Returns EAttrValueSlide</returns>
		internal static XMLConstants.EAttrValueSlide MapPanelSlideTypeToXmlPanelSlideType
			(PanelSlideType eSlideType)
		{
			// The initial Unknown is never returned: each listed value overwrites it and any other
			// value throws. This is the inverse of MapXMLPanelSlideTypeToPanelSlideType.
			XMLConstants.EAttrValueSlide eavResult = XMLConstants.EAttrValueSlide.Unknown;
			switch (eSlideType)
			{
				case PanelSlideType.None:
					eavResult = XMLConstants.EAttrValueSlide.SlideTypeNone;
					break;
				case PanelSlideType.Accelerate:
					eavResult = XMLConstants.EAttrValueSlide.SlideTypeAccelerate;
					break;
				case PanelSlideType.Constant:
					eavResult = XMLConstants.EAttrValueSlide.SlideTypeConstant;
					break;
				case PanelSlideType.Decelerate:
					eavResult = XMLConstants.EAttrValueSlide.SlideTypeDecelerate;
					break;
				default:
					throw new HierarchyBuilderException(
						string.Format("Unknown panel slide type: \"{0}\".", eSlideType));
			}
			return eavResult;
		}
		
		/// <summary>
		/// Maps the menu item class to XML menu item class.
		/// </summary>
		/// <param name="eMenuItemClass">Type MenuItemClass</param>
		/// <returns>Returns EAttrValueClass</returns>
		internal static XMLConstants.EAttrValueClass MapMenuItemClassToXmlMenuItemClass(
			MenuItemClass eMenuItemClass)
		{
			XMLConstants.EAttrValueClass eavResult = XMLConstants.EAttrValueClass.Unknown;
			// Inverse of MapXMLMenuItemClassToMenuItemClass. Unlike the other reverse maps, its
			// error message does not include the value.
			switch (eMenuItemClass)
			{
				case MenuItemClass.Common:
					eavResult = XMLConstants.EAttrValueClass.ClassCommon;
					break;
				case MenuItemClass.Separator:
					eavResult = XMLConstants.EAttrValueClass.ClassSeparator;
					break;
				default:
					throw new HierarchyBuilderException("Unknown menu item class");
			}
			return eavResult;
		}
		
		/// <summary>
		/// Maps the layout to XML layout.
		/// </summary>
		/// <param name="eLayout">Type MenuPanelLayout</param>
		/// <returns>Returns EAttrValueLayout</returns>
		internal static XMLConstants.EAttrValueLayout MapLayoutToXmlLayout(
			MenuPanelLayout eLayout)
		{
			XMLConstants.EAttrValueLayout eavResult = XMLConstants.EAttrValueLayout.Unknown;
			// Inverse of MapXMLLayoutToLayout.
			switch (eLayout)
			{
				case MenuPanelLayout.Horizontal:
					eavResult = XMLConstants.EAttrValueLayout.LayoutHorizontal;
					break;
				case MenuPanelLayout.Vertical:
					eavResult = XMLConstants.EAttrValueLayout.LayoutVertical;
					break;
				default:
					throw new HierarchyBuilderException(
						string.Format("Unknown layout type: \"{0}\".", eLayout));
			}
			return eavResult;
		}
		
		/// <summary>
		/// Maps the transiton to XML transition.
		/// </summary>
		/// <param name="eTransition">Type TransitionFilter</param>
		/// <returns>Returns EAttrValueTransition</returns>
		internal static XMLConstants.EAttrValueTransition MapTransitonToXmlTransition(
			TransitionFilter eTransition)
		{
			XMLConstants.EAttrValueTransition eavResult = XMLConstants.EAttrValueTransition.Unknown;
			// Inverse of MapXMLTransitionToTransition, covering the same eight values.
			switch (eTransition)
			{
				case TransitionFilter.None:
					eavResult = XMLConstants.EAttrValueTransition.TransitionNone;
					break;
				case TransitionFilter.Fade:
					eavResult = XMLConstants.EAttrValueTransition.TransitionFade;
					break;
				case TransitionFilter.Dissolve:
					eavResult = XMLConstants.EAttrValueTransition.TransitionDissolve;
					break;
				case TransitionFilter.Pixelate:
					eavResult = XMLConstants.EAttrValueTransition.TransitionPixelate;
					break;
				case TransitionFilter.WipeDown:
					eavResult = XMLConstants.EAttrValueTransition.TransitionWipeDown;
					break;
				case TransitionFilter.WipeLeft:
					eavResult = XMLConstants.EAttrValueTransition.TransitionWipeLeft;
					break;
				case TransitionFilter.WipeRight:
					eavResult = XMLConstants.EAttrValueTransition.TransitionWipeRight;
					break;
				case TransitionFilter.WipeUp:
					eavResult = XMLConstants.EAttrValueTransition.TransitionWipeUp;
					break;
				default:
					throw new HierarchyBuilderException(
						string.Format("Unknown transition type: \"{0}\".", eTransition));
			}
			return eavResult;
		}
		
		/// <summary>
		/// Generates the XML mapping types sync error message.
		/// </summary>
		/// <param name="t1">Type 1</param>
		/// <param name="t2">Type 2</param>
		/// <returns>Returns string</returns>
		internal static string GenerateXMLMappingTypesSyncErrorMessage(Type t1, Type t2)
		{
			// Concatenating a Type uses its ToString, which gives the full type name. The message
			// reads "<t1 full name> and <t2 full name> are not synchronised".
			string sResult = t1 + " and " + t2 + " are not synchronised";
			return sResult;
		}
		
		/// <summary>
		/// Determines whether root element is valid.
		/// </summary>
		/// <param name="xeRoot">The xmlelement</param>
		/// <returns>Returns bool</returns>
		private bool IsRootElementValid(XmlElement xeRoot)
		{
			// Both Menu and Content are accepted as roots, although storing only ever writes Menu.
			XMLConstants.EElement eCurrElement = XMLConstants.DecodeElement(xeRoot.Name);
			bool bIsRootElementValid =
				(XMLConstants.EElement.Menu == eCurrElement
				|| XMLConstants.EElement.Content == eCurrElement);
			return bIsRootElementValid;
		}
		
		/// <summary>
		/// Determines whether sub element is valid.
		/// </summary>
		/// <param name="xeEl">Type XmlElement</param>
		/// <returns>Returns bool</returns>
		private bool IsSubElementValid(XmlElement xeEl)
		{
			XMLConstants.EElement eCurrElement = XMLConstants.DecodeElement(xeEl.Name);
			// Only Item is accepted below the root.
			bool bIsSubElementValid = (XMLConstants.EElement.Item == eCurrElement);
			return bIsSubElementValid;
		}
		
		/// <summary>
		/// Gets the root XML element name.
		/// </summary>
		/// <returns>Returns string</returns>
		private string GetRootXMLElementName()
		{
			string sResult = XMLConstants.EncodeElement(XMLConstants.EElement.Menu);
			return sResult;
		}
		
		/// <summary>
		/// Gets the child XML element name.
		/// </summary>
		/// <returns>Returns string</returns>
		private string GetChildXMLElementName()
		{
			string sResult = XMLConstants.EncodeElement(XMLConstants.EElement.Item);
			return sResult;
		}
		
		/// <summary>
		/// Gets the XML element read processor.
		/// </summary>
		/// <returns>Returns IMenuBuilderXMLElementReadProcessor</returns>
		protected IMenuBuilderXMLElementReadProcessor GetXMLElementReadProcessor()
		{
			// Returns a new MenuBuilderXMLElementProcessor. That one class serves as both the read
			// processor and the write processor.
			IMenuBuilderXMLElementReadProcessor xrepResult =
				new MenuBuilderXMLElementProcessor();
			return xrepResult;
		}
		
		/// <summary>
		/// Gets the XML element write processor.
		/// </summary>
		/// <returns>Returns IMenuBuilderXMLElementWriteProcessor</returns>
		protected IMenuBuilderXMLElementWriteProcessor GetXMLElementWriteProcessor()
		{
			IMenuBuilderXMLElementWriteProcessor xrepResult =
				new MenuBuilderXMLElementProcessor();
			return xrepResult;
		}
		
		/// <summary>
		/// Gets the text from node.
		/// </summary>
		/// <param name="iNode">Type IHierarchyNode</param>
		/// <returns>Returns string</returns>
		protected static string GetTextFromNode(IHierarchyNode iNode)
		{
			// Falls back to a fixed placeholder so that error messages can still be built for
			// nodes that are not ICommonItem. A null Text formats as empty quotes.
			ICommonItem iciNodeCommonItem = iNode as ICommonItem;
			string sResult = (null != iciNodeCommonItem) ? iciNodeCommonItem.Text
				: "(Node is not ICommonItem)";
			return sResult;
		}
	}
}
