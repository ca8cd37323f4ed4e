/*
 * Maps a menu between its object tree and XML by filling in the hooks of HierarchyBuilder. On
 * load, the root element is checked and applied to the MenuCore and its root panel, and to its
 * item looks when the menu offers that service. Each child Item element becomes a MenuItem, and
 * its item, panel-item and sub-panel settings are read from that element. On store, the menu and
 * root panel go to a Menu root element and each node to an Item element, and OnAfterXMLStore
 * appends the default and named item looks. Static helpers create, link and remove nodes and
 * translate layout, slide, transition and item-class values between their XML and control enum
 * forms in both directions.
 */
using System;
using System.Xml;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// The load and store hooks expect the context's Instance to be a MenuCore and its CurrentNode
	/// to be a MenuNode, because the as-casts below are followed straight away by member access.
	/// Every processor call is wrapped so that a failure surfaces as a HierarchyBuilderException
	/// naming the step that failed.
	/// </summary>
	internal class MenuBuilder : HierarchyBuilder
	{
		#region Protected Methods of MenuBuilder

		/// <summary>
		/// The same items XPath is returned for every parent, so xeParent and the context are
		/// ignored and depth in the tree does not change which children are selected.
		/// </summary>
		protected override string GetChildNodeFilter(Context oContext, XmlElement xeParent) 
		{
			return XMLConstants.ItemsXPath;
		}

		protected override string GetElementName(Context oContext, bool bRoot) 
		{
			// The root is always named Menu and every other node Item, although IsRootElementValid
			// accepts more root names than this produces.
			string sElementName = bRoot ? GetRootXMLElementName() : GetChildXMLElementName();

			return sElementName;
		}
		
		protected override IHierarchyNode OnCreateHierarchyNode(Context oContext) 
		{
			// Each node built from XML is a MenuItem; OnLoadElement then treats it as a MenuNode
			// and a PanelItemBase.
			MenuItem miIterator = new MenuItem();
		
			return miIterator;
		}

		protected override System.Collections.IList GetRootNodeListFromContext(Context oContext) 
		{
			// The root panel itself serves as the list of top-level nodes, since PanelBase
			// converts to IList without a cast.
			MenuCore iMenu = oContext.Instance as MenuCore;
			
			PanelBase iPanel = iMenu.RootPanel;

			System.Collections.IList iList = iPanel;

			return iList;
		}

		protected override bool IsElementValid(Context oContext, XmlElement xeEl, bool bRoot) 
		{
			bool bRes = false;

			if(bRoot) 
			{
				bRes = IsRootElementValid(xeEl);
			} 
			else 
			{
				// A child element passes only when its name decodes to Item; anything else under
				// the root is rejected.
				bRes = IsSubElementValid(xeEl);
			}

			return bRes;
		}

		protected override void OnLoadElement(Context oContext, XmlElement xeEl) 
		{
			// The base hook runs first, then the same element is read three times in a fixed
			// order: item setup, panel-item setup, sub-panel setup.
			base.OnLoadElement (oContext, xeEl);

			// A new processor is made for each element, so no processor instance is shared between
			// items.
			IMenuBuilderXMLElementReadProcessor iProcessor = GetXMLElementReadProcessor();
			
			MenuNode iNode = oContext.CurrentNode as MenuNode;
			// MenuNode converts to IMenuItemSetup implicitly, so the one node object receives the
			// item, panel-item and sub-panel settings.
			IMenuItemSetup iItemSetup = iNode;

			try 
			{
				iProcessor.ProcessMenuItemSetup(xeEl, iItemSetup);
			} 
			catch(Exception ex) 
			{
				// The original exception stays as InnerException. The message adds the step name
				// and the item text from GetNodeText, which is empty for nodes that are not
				// IPanelItemGenericData.
				throw new HierarchyBuilderException(string.Format("ProcessMenuItemSetup failed. Item \"{0}\".", GetNodeText(oContext.CurrentNode)), ex);
			}

			// If the node does not implement IPanelItemSetup, the as-cast gives null and that null
			// is what the processor receives.
			IPanelItemSetup iPanelItemSetup = iNode as IPanelItemSetup;

			try 
			{
				iProcessor.ProcessPanelItemSetup(xeEl, iPanelItemSetup);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException(string.Format("ProcessPanelItemSetup failed. Item \"{0}\".", GetNodeText(oContext.CurrentNode)), ex);
			}

			PanelItemBase iPanelItemBase = iNode as PanelItemBase;
			
			// The node must be a PanelItemBase. Its SubPanel takes the sub-panel attributes from
			// the same element, and unlike OnStoreElement no HasSubmenu check guards this step.
			IPanelSetup iSubPanel = iPanelItemBase.SubPanel;
			
			try 
			{
				iProcessor.ProcessSubPanelSetup(xeEl, iSubPanel);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException(string.Format("ProcessSubPanelSetup failed. Item \"{0}\".", GetNodeText(oContext.CurrentNode)), ex);
			}
		}
		
		protected override void OnLoadRootElement(Context oContext, XmlElement xeEl) 
		{
			// The order is menu settings, then root panel settings, then item looks. Because each
			// wrapped exception propagates, a failure skips every later step.
			base.OnLoadRootElement (oContext, xeEl);

			MenuCore iMenu = oContext.Instance as MenuCore;
			
			IMenuBuilderXMLElementReadProcessor iProcessor = GetXMLElementReadProcessor();

			try
			{
				iProcessor.ProcessMenuSetup(xeEl, iMenu);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException("ProcessMenuSetup failed. ", ex);
			}

			PanelBase iRootPanel = iMenu.RootPanel;

			IPanelSetup iRootPanelSetup = iRootPanel;

			try 
			{
				iProcessor.ProcessRootPanelSetup(xeEl, iRootPanelSetup);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException("ProcessRootPanelSetup failed. ", ex);
			}

			// Item looks are read only when the menu provides an IItemLookCollection service; with
			// none, both look steps are skipped without error. Named looks are processed before
			// the default looks.
			IItemLookCollection iItemLookCollection = iMenu.GetService(typeof(IItemLookCollection)) as IItemLookCollection;
			
			if(iItemLookCollection != null) 
			{
				try 
				{
					iProcessor.ProcessItemLooksSetup(xeEl, iItemLookCollection);
				} 
				catch(Exception ex) 
				{
					throw new HierarchyBuilderException("ProcessItemLooksSetup failed. ", ex);
				}

				try 
				{
					iProcessor.ProcessDefaultItemLooks(xeEl, iItemLookCollection);
				} 
				catch(Exception ex) 
				{
					throw new HierarchyBuilderException("ProcessDefaultItemLooks failed. ", ex);
				}
			}
		}

		protected override void OnStoreElement(Context oContext, XmlElement xeElement) 
		{
			base.OnStoreElement(oContext, xeElement);

			// Writing mirrors reading: item data, then panel-item data, then sub-panel data. Each
			// call gets a generic view and a rendering view of the same node, and an as-cast gives
			// null where the node lacks that interface.
			MenuNode iNode = oContext.CurrentNode as MenuNode;

			IMenuBuilderXMLElementWriteProcessor iProcessor = GetXMLElementWriteProcessor();

			IMenuItemGenericData iItemGenericData = iNode;
			IMenuItemRenderingData iItemRenderingData = iNode as IMenuItemRenderingData;

			try 
			{
				iProcessor.WriteMenuItemData(xeElement, iItemGenericData, iItemRenderingData);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException(string.Format("WriteMenuItemData failed. Item \"{0}\".", GetNodeText(oContext.CurrentNode)), ex);
			}

			IPanelItemGenericData iPanelItemGenericData = iNode as IPanelItemGenericData;
			IPanelItemRenderingData iPanelItemRenderingData = iNode as IPanelItemRenderingData;

			try 
			{
				iProcessor.WritePanelItemData(xeElement, iPanelItemGenericData, iPanelItemRenderingData);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException(string.Format("WritePanelItemData failed. Item \"{0}\"", GetNodeText(oContext.CurrentNode)), ex);
			}

			// Sub-panel data is written only for nodes that report a submenu, so an item without
			// one gets no sub-panel attributes.
			if(iNode.HasSubmenu) 
			{			
				IPanelGenericData iPanelGenericData = iNode.SubMenu as IPanelGenericData;
				IPanelRenderingData iPanelRenderingData = iNode.SubMenu as IPanelRenderingData;

				try 
				{
					iProcessor.WriteSubPanelData(xeElement, iPanelGenericData, iPanelRenderingData);
				} 
				catch(Exception ex) 
				{
					throw new HierarchyBuilderException(string.Format("WriteSubPanelData failed. Item \"{0}\".", GetNodeText(oContext.CurrentNode)), ex);
				}
			}
		}
		
		protected override void OnStoreRootElement(Context oContext, XmlElement xeRoot) 
		{
			base.OnStoreRootElement (oContext, xeRoot);

			MenuCore iMenu = oContext.Instance as MenuCore;
			
			IMenuBuilderXMLElementWriteProcessor iProcessor = GetXMLElementWriteProcessor();

			// MenuCore converts to both interfaces without a cast, so both are non-null whenever
			// the context instance is a MenuCore.
			IMenuGenericData iMenuGenericData = iMenu;
			IMenuRenderingData iMenuRenderingData = iMenu;

			try 
			{
				iProcessor.WriteContentData(xeRoot, iMenuGenericData, iMenuRenderingData);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException("WriteContentData failed.", ex);
			}

			// Root panel data is taken from TreeRoot here, while loading applies root settings
			// through RootPanel.
			IPanelGenericData iRootPanelGenericData = iMenu.TreeRoot as IPanelGenericData;
			IPanelRenderingData iRootPanelRenderingData = iMenu.TreeRoot as IPanelRenderingData;

			try 
			{
				iProcessor.WriteRootPanelData(xeRoot, iRootPanelGenericData, iRootPanelRenderingData);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException("WriteRootPanelData failed.", ex);
			}
		}

		protected override void OnAfterXMLStore(Context oContext, XmlElement xeRoot) 
		{
			base.OnAfterXMLStore (oContext, xeRoot);

			MenuCore iMenu = oContext.Instance as MenuCore;
			
			IMenuBuilderXMLElementWriteProcessor iProcessor = GetXMLElementWriteProcessor();
			
			// All new elements are created from the root's own document, because
			// XmlNode.AppendChild rejects nodes that belong to another document.
			XmlDocument xdoc = xeRoot.OwnerDocument;

			// Each look element is appended only after its data is written. If writing throws,
			// that element is dropped and nothing after it is added.
			XmlElement xeDefaultItemLook = xdoc.CreateElement(XMLConstants.EncodeElement(XMLConstants.EElement.DefaultItemLook));

			try 
			{
				iProcessor.WriteDefaultItemLookData(xeDefaultItemLook, iMenu.ItemLookCollection.DefaultItemLook as ItemLook);
			} 
			catch(Exception ex) 
			{
				// The message reads the default look's ID so that the failing look can be told
				// apart from the disabled default below.
				throw new HierarchyBuilderException(string.Format("WriteDefaultItemLookData failed. ItemLook \"{0}\".", iMenu.ItemLookCollection.DefaultItemLook.ID), ex);
			}
			
			// AppendChild places the three elements after any children the root already has, in
			// the order default look, disabled default look, named looks.
			xeRoot.AppendChild(xeDefaultItemLook);

			XmlElement xeDefaultItemLookDisabled = xdoc.CreateElement(XMLConstants.EncodeElement(XMLConstants.EElement.DefaultItemLookDisabled));

			try 
			{
				iProcessor.WriteDefaultItemLookData(xeDefaultItemLookDisabled, iMenu.ItemLookCollection.DefaultItemLookDisabled as ItemLook);
			}
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException(string.Format("WriteDefaultItemLookData failed. ItemLook \"{0}\".", iMenu.ItemLookCollection.DefaultItemLookDisabled.ID), ex);
			}

			xeRoot.AppendChild(xeDefaultItemLookDisabled);

			XmlElement xeItemLooks = xdoc.CreateElement(XMLConstants.EncodeElement(XMLConstants.EElement.ItemLooks));

			try 
			{
				iProcessor.WriteItemLooksData(xeItemLooks, iMenu.ItemLookCollection);
			} 
			catch(Exception ex) 
			{
				throw new HierarchyBuilderException("WriteItemLooksData failed.", ex);
			}

			xeRoot.AppendChild(xeItemLooks);

		}

		#endregion Protected Methods of MenuBuilder

		#region Public Static Methods of MenuBuilder

		#region Creation Methods

		/// <summary>
		/// The factory supplies the panel node. With a parent, the link is made both ways,
		/// ParentNode on the new panel and SubMenu on the parent, so RemoveItem can later reach the
		/// parent from the node. With a null parent the panel stays detached, which is how
		/// BuildEmpty makes the root.
		/// </summary>
		public static MenuNodeContainerBase CreatePanel(MenuNode mnParentNode, IItemHost iHost) 
		{
			MenuNode miNode = MenuItemFactory.GetPredefinedMenuItem(EMenuItemType.Panel, iHost);

			// The node returned for EMenuItemType.Panel is expected to be a MenuNodeContainerBase;
			// otherwise the as-cast gives null and the parent's SubMenu is set to null.
			MenuNodeContainerBase iPanel = miNode as MenuNodeContainerBase;

			if(mnParentNode != null) 
			{
				miNode.ParentNode = mnParentNode;

				mnParentNode.SubMenu = iPanel;  
			}

			return iPanel;
		}

		public static MenuNode CreateItem(IMenuItemContainer iContainer, int nIdx, IItemHost iHost) 
		{
			MenuNode miNode = MenuItemFactory.GetPredefinedMenuItem(EMenuItemType.PanelItem, iHost);

			// With a null container the item is created but not inserted, and placing it is left
			// to the caller.
			if(iContainer != null) 
			{
				iContainer.InsertItem(miNode, nIdx);
			}

			return miNode;
		}

		public static MenuNode CreateItem(IMenuItemContainer iContainer, IItemHost iHost) 
		{
			// Passes -1 as the index; what that index means is decided by the container's
			// InsertItem.
			return CreateItem(iContainer, -1, iHost);
		}
		#endregion Creation Methods

		#region Removing Methods

		/// <summary>
		/// Returns false without changing anything for a node that has no parent. Otherwise the
		/// parent, which must be a MenuNodeContainerBase, removes the node and its result is
		/// returned.
		/// </summary>
		public static bool RemoveItem(MenuNode mnNode) 
		{
			bool bRes = false;

			MenuNode iParentNode = mnNode.ParentNode;

			if(iParentNode != null) 
			{
				MenuNodeContainerBase iParentContainer = iParentNode as MenuNodeContainerBase;

				bRes = iParentContainer.RemoveItem(mnNode);
			}

			return bRes;
		}
		#endregion Removing Methods

		#endregion Public Static Methods of MenuBuilder

		#region Nested Methods of MenuBuilder

		/// <summary>
		/// Produces a menu holding only a root panel, with the new MenuCore acting as the panel's
		/// host. The layout is set to horizontal before CreateTree hands the root to the menu.
		/// </summary>
		internal void BuildEmpty(out MenuCore mcMenu) 
		{
			mcMenu = new MenuCore();

			MenuNode miRoot = CreatePanel(null, mcMenu);

			PanelBase iRootPanel = (PanelBase)miRoot;

			iRootPanel.Layout = EMenuPanelLayout.Horizontal;

			mcMenu.CreateTree(miRoot);
		}
		#endregion Nested Methods of MenuBuilder

		#region Internal Static Methods of MenuBuilder

		/// <summary>
		/// Decodes the attribute text and maps it. The ref value is assigned only on success, so
		/// for unknown text it keeps its previous value and the exception quotes the text.
		/// </summary>
		internal static void ProcessPanelLayout(string sLayout, ref EMenuPanelLayout emplPanelLayout) 
		{
			XMLConstants.EAttrValueLayout eavLayout = XMLConstants.DecodePredefinedLayoutValue(sLayout);
	
			if(XMLConstants.EAttrValueLayout.Unknown == eavLayout) 
			{
				throw new HierarchyBuilderException(string.Format("Unknown layout type: \"{0}\".", sLayout));
			}

			emplPanelLayout = MapXMLLayoutToLayout(eavLayout);
		}

		/// <summary>
		/// Same pattern as ProcessPanelLayout: unknown text throws and leaves the ref value as it
		/// was.
		/// </summary>
		internal static void ProcessPanelSlideType(string sType, ref Syncfusion.Web.UI.PanelSlideType epstSlideType) 
		{
			XMLConstants.EAttrValueSlide eavSlide = XMLConstants.DecodePredefinedSlideValue(sType);
	
			if(XMLConstants.EAttrValueSlide.Unknown == eavSlide) 
			{
				throw new HierarchyBuilderException(string.Format("Unknown panel slide type: \"{0}\".", sType));
			}

			epstSlideType = MapXMLPanelSlideTypeToPanelSlideType(eavSlide);
		}

		/// <summary>
		/// bExpandTransition is only passed through to MapXMLTransitionToTransition.
		/// </summary>
		internal static void ProcessPanelTransition(string sTransition, ref Syncfusion.Web.UI.TransitionFilter etfTransition, bool bExpandTransition) 
		{
			XMLConstants.EAttrValueTransition eavTransition = XMLConstants.DecodePredefinedTransitionValue(sTransition);
	
			if(XMLConstants.EAttrValueTransition.Unknown == eavTransition) 
			{
				throw new HierarchyBuilderException(string.Format("Unknown transition type: \"{0}\".", sTransition));
			}

			etfTransition = MapXMLTransitionToTransition(eavTransition, bExpandTransition);
		}

		/// <summary>
		/// Same pattern again; the ref class is left unchanged when the text does not decode.
		/// </summary>
		internal static void ProcessMenuItemClass(string sClass, ref EMenuItemClass emicMenuItemClass) 
		{
			XMLConstants.EAttrValueClass eavClass = XMLConstants.DecodePredefinedClassValue(sClass);
	
			if(XMLConstants.EAttrValueClass.Unknown == eavClass) 
			{
				throw new HierarchyBuilderException(string.Format("Unknown menu item class: \"{0}\".", sClass));
			}

			emicMenuItemClass = MapXMLMenuItemClassToMenuItemClass(eavClass);
		}

		/// <summary>
		/// Each listed XML slide value maps one to one, so SlideTypeAccelerate gives Accelerate.
		/// Any other value, Unknown included, reaches default and throws, so the initial None is
		/// never returned for an unmatched value.
		/// </summary>
		internal static Syncfusion.Web.UI.PanelSlideType MapXMLPanelSlideTypeToPanelSlideType(XMLConstants.EAttrValueSlide eavSlideType) 
		{
			Syncfusion.Web.UI.PanelSlideType epstRes = Syncfusion.Web.UI.PanelSlideType.None;

			switch(eavSlideType) 
			{
				case XMLConstants.EAttrValueSlide.SlideTypeNone: 
				{
					epstRes = Syncfusion.Web.UI.PanelSlideType.None;
				} 
					break;

				case XMLConstants.EAttrValueSlide.SlideTypeConstant: 
				{
					epstRes = Syncfusion.Web.UI.PanelSlideType.Constant;
				} 
					break;

				case XMLConstants.EAttrValueSlide.SlideTypeAccelerate: 
				{
					epstRes = Syncfusion.Web.UI.PanelSlideType.Accelerate;
				} 
					break;

				case XMLConstants.EAttrValueSlide.SlideTypeDecelerate: 
				{
					epstRes = Syncfusion.Web.UI.PanelSlideType.Decelerate;
				} 
					break;

				default:
				{
					string ex = GenerateXMLMappingTypesSyncErrorMessage(typeof(Syncfusion.Web.UI.PanelSlideType), typeof(XMLConstants.EAttrValueSlide));

					throw new HierarchyBuilderException(ex);
				} 
			}

			return epstRes;
		}

		/// <summary>
		/// Same shape as the slide mapping: ClassCommon gives Common, ClassSeparator gives
		/// Separator, and anything else throws the not-synchronised message.
		/// </summary>
		internal static EMenuItemClass MapXMLMenuItemClassToMenuItemClass(XMLConstants.EAttrValueClass eavItemClass) 
		{
			EMenuItemClass emicRes = EMenuItemClass.Common;

			switch(eavItemClass) 
			{
				case XMLConstants.EAttrValueClass.ClassCommon: 
				{
					emicRes = EMenuItemClass.Common;
				} 
					break;

				case XMLConstants.EAttrValueClass.ClassSeparator: 
				{
					emicRes = EMenuItemClass.Separator;
				} 
					break;

				default: 
				{
					string ex = GenerateXMLMappingTypesSyncErrorMessage(typeof(EMenuItemClass), typeof(XMLConstants.EAttrValueClass));

					throw new HierarchyBuilderException(ex);
				}
			}

			return emicRes;
		}

		/// <summary>
		/// LayoutHorizontal gives Horizontal and LayoutVertical gives Vertical. Every other value,
		/// Unknown included, throws instead of falling back to the initial Horizontal.
		/// </summary>
		internal static EMenuPanelLayout MapXMLLayoutToLayout(XMLConstants.EAttrValueLayout eavLayout) 
		{
			EMenuPanelLayout emplRes = EMenuPanelLayout.Horizontal;

			switch(eavLayout) 
			{
				case XMLConstants.EAttrValueLayout.LayoutHorizontal: 
				{
					emplRes = EMenuPanelLayout.Horizontal;
				} 
					break;

				case XMLConstants.EAttrValueLayout.LayoutVertical: 
				{
					emplRes = EMenuPanelLayout.Vertical;
				} 
					break;

				default: 
				{
					string ex = GenerateXMLMappingTypesSyncErrorMessage(typeof(EMenuPanelLayout), typeof(XMLConstants.EAttrValueLayout));

					throw new HierarchyBuilderException(ex);
				}
			}

			return emplRes;
		}

		/// <summary>
		/// Expand and collapse transitions take the same filter values, so bExpandTransition does
		/// not change the result.
		/// </summary>
		internal static Syncfusion.Web.UI.TransitionFilter MapXMLTransitionToTransition(XMLConstants.EAttrValueTransition eavTransition, bool bExpandTransition) 
		{
			Syncfusion.Web.UI.TransitionFilter etfRes = Syncfusion.Web.UI.TransitionFilter.None;

			// Eight XML transition values each map to the filter of the same name; any other value
			// throws.
			switch(eavTransition) 
			{
				case XMLConstants.EAttrValueTransition.TransitionNone: 
				{
					etfRes = Syncfusion.Web.UI.TransitionFilter.None;
				}
					break;

				case XMLConstants.EAttrValueTransition.TransitionFade: 
				{
					etfRes = Syncfusion.Web.UI.TransitionFilter.Fade;
				}
					break;

				case XMLConstants.EAttrValueTransition.TransitionDissolve: 
				{
					etfRes = Syncfusion.Web.UI.TransitionFilter.Dissolve;
				}
					break;

				case XMLConstants.EAttrValueTransition.TransitionPixelate: 
				{
					etfRes = Syncfusion.Web.UI.TransitionFilter.Pixelate;
				}
					break;

				case XMLConstants.EAttrValueTransition.TransitionWipeDown: 
				{
					etfRes = Syncfusion.Web.UI.TransitionFilter.WipeDown;
				}
					break;

				case XMLConstants.EAttrValueTransition.TransitionWipeLeft: 
				{
					etfRes = Syncfusion.Web.UI.TransitionFilter.WipeLeft;
				}
					break;

				case XMLConstants.EAttrValueTransition.TransitionWipeUp: 
				{
					etfRes = Syncfusion.Web.UI.TransitionFilter.WipeUp;
				}
					break;

				case XMLConstants.EAttrValueTransition.TransitionWipeRight: 
				{
					etfRes = Syncfusion.Web.UI.TransitionFilter.WipeRight;
				}
					break;

				default: 
				{
					string ex = GenerateXMLMappingTypesSyncErrorMessage(typeof(Syncfusion.Web.UI.TransitionFilter), typeof(XMLConstants.EAttrValueTransition));

					throw new HierarchyBuilderException(ex);
				}
			}

			return etfRes;
		}

		/// <summary>
		/// Reverse of MapXMLPanelSlideTypeToPanelSlideType. A value outside the four listed throws
		/// with that value in the message, so Unknown is never returned.
		/// </summary>
		internal static XMLConstants.EAttrValueSlide MapPanelSlideTypeToXmlPanelSlideType(Syncfusion.Web.UI.PanelSlideType eSlideType) 
		{
			XMLConstants.EAttrValueSlide eavRes = XMLConstants.EAttrValueSlide.Unknown;

			switch(eSlideType) 
			{
				case Syncfusion.Web.UI.PanelSlideType.None: 
				{
					eavRes = XMLConstants.EAttrValueSlide.SlideTypeNone;
				}
					break;

				case Syncfusion.Web.UI.PanelSlideType.Accelerate: 
				{
					eavRes = XMLConstants.EAttrValueSlide.SlideTypeAccelerate;
				}
					break;

				case Syncfusion.Web.UI.PanelSlideType.Constant: 
				{
					eavRes = XMLConstants.EAttrValueSlide.SlideTypeConstant;
				}
					break;

				case Syncfusion.Web.UI.PanelSlideType.Decelerate: 
				{
					eavRes = XMLConstants.EAttrValueSlide.SlideTypeDecelerate;
				}
					break;

				default:
				{		
					throw new HierarchyBuilderException(string.Format("Unknown panel slide type: \"{0}\".", eSlideType));
				}
			}

			return eavRes;
		}

		internal static  XMLConstants.EAttrValueClass MapMenuItemClassToXmlMenuItemClass(EMenuItemClass eMenuItemClass) 
		{
			XMLConstants.EAttrValueClass eavRes = XMLConstants.EAttrValueClass.Unknown;

			switch(eMenuItemClass) 
			{
				case EMenuItemClass.Common: 
				{
					eavRes = XMLConstants.EAttrValueClass.ClassCommon;
				}
					break;

				case EMenuItemClass.Separator: 
				{
					eavRes = XMLConstants.EAttrValueClass.ClassSeparator;
				}
					break;

				default: 
				{
					// Unlike the other reverse mappings, this message does not include the
					// offending value.
					throw new HierarchyBuilderException(string.Format("Unknown menu item class"));
				}
			}

			return eavRes;
		}

		/// <summary>
		/// Horizontal and Vertical map to their XML values; any other layout throws and quotes the
		/// value.
		/// </summary>
		internal static XMLConstants.EAttrValueLayout MapLayoutToXmlLayout(EMenuPanelLayout eLayout) 
		{
			XMLConstants.EAttrValueLayout eavRes = XMLConstants.EAttrValueLayout.Unknown;

			switch(eLayout) 
			{
				case EMenuPanelLayout.Horizontal: 
				{
					eavRes = XMLConstants.EAttrValueLayout.LayoutHorizontal;
				}
					break;

				case EMenuPanelLayout.Vertical: 
				{
					eavRes = XMLConstants.EAttrValueLayout.LayoutVertical;
				}
					break;

				default: 
				{
					throw new HierarchyBuilderException(string.Format("Unknown layout type: \"{0}\".", eLayout));
				}
			}

			return eavRes;
		}

		/// <summary>
		/// Reverse of MapXMLTransitionToTransition over the same eight filters; any other filter
		/// throws and quotes the value.
		/// </summary>
		internal static XMLConstants.EAttrValueTransition MapTransitonToXmlTransition(Syncfusion.Web.UI.TransitionFilter eTransition) 
		{
			XMLConstants.EAttrValueTransition eavRes = XMLConstants.EAttrValueTransition.Unknown;

			switch(eTransition) 
			{
				case Syncfusion.Web.UI.TransitionFilter.None:
				{
					eavRes = XMLConstants.EAttrValueTransition.TransitionNone;
				}
					break;

				case Syncfusion.Web.UI.TransitionFilter.Fade:
				{
					eavRes = XMLConstants.EAttrValueTransition.TransitionFade;
				}
					break;

				case Syncfusion.Web.UI.TransitionFilter.Dissolve: 
				{
					eavRes = XMLConstants.EAttrValueTransition.TransitionDissolve;
				}
					break;

				case Syncfusion.Web.UI.TransitionFilter.Pixelate: 
				{
					eavRes = XMLConstants.EAttrValueTransition.TransitionPixelate;
				}
					break;

				case Syncfusion.Web.UI.TransitionFilter.WipeDown: 
				{
					eavRes = XMLConstants.EAttrValueTransition.TransitionWipeDown;
				}
					break;

				case Syncfusion.Web.UI.TransitionFilter.WipeLeft: 
				{
					eavRes = XMLConstants.EAttrValueTransition.TransitionWipeLeft;
				}
					break;

				case Syncfusion.Web.UI.TransitionFilter.WipeRight: 
				{
					eavRes = XMLConstants.EAttrValueTransition.TransitionWipeRight;
				}
					break;

				case Syncfusion.Web.UI.TransitionFilter.WipeUp: 
				{
					eavRes = XMLConstants.EAttrValueTransition.TransitionWipeUp;
				}
					break;

				default: 
				{
					throw new HierarchyBuilderException(string.Format("Unknown transition type: \"{0}\".", eTransition));
				}
			}

			return eavRes;
		}

		internal static string GenerateXMLMappingTypesSyncErrorMessage(System.Type t1, System.Type t2) 
		{
			// Concatenation calls Type.ToString, so both full type names appear. For example,
			// typeof(EMenuItemClass) gives its namespace-qualified name, then " and ", then the
			// second name, then " are not synchronised".
			string sRes = 
				t1 + 
				" and " + 
				t2 + 
				" are not synchronised";

			return sRes;
		}
		#endregion Internal Static Methods of MenuBuilder

		#region Private Methods of MenuBuilder

		/// <summary>
		/// A root whose name does not decode is accepted as well as the content and menu elements,
		/// so the stored root and unrecognised root names load.
		/// </summary>
		private bool IsRootElementValid(XmlElement xeRoot) 
		{
			XMLConstants.EElement eEl = XMLConstants.DecodeElement(xeRoot.Name);

			bool bRes = XMLConstants.EElement.Unknown == eEl || XMLConstants.EElement.Content == eEl || XMLConstants.EElement.Menu == eEl;

			return bRes;
		}

		private bool IsSubElementValid(XmlElement xeEl) 
		{
			XMLConstants.EElement eEl = XMLConstants.DecodeElement(xeEl.Name);

			// Only elements whose names decode to Item count as menu items.
			bool bRes = XMLConstants.EElement.Item == eEl;

			return bRes;
		}

		private string GetRootXMLElementName() 
		{
			// Always Menu, even for a document whose root was loaded under the Content name.
			string sRes = XMLConstants.EncodeElement(XMLConstants.EElement.Menu);

			return sRes;
		}

		private string GetChildXMLElementName() 
		{
			string sRes = XMLConstants.EncodeElement(XMLConstants.EElement.Item);

			return sRes;
		}

		/// <summary>
		/// A fresh processor is made on every call; the same class serves both reading and writing.
		/// </summary>
		/// <summary>
		/// The text of a node for error messages; empty for nodes without text.
		/// </summary>
		private static string GetNodeText(IHierarchyNode iNode)
		{
			IPanelItemGenericData iItem = iNode as IPanelItemGenericData;
			return (null == iItem) ? string.Empty : iItem.GetText();
		}

		protected IMenuBuilderXMLElementReadProcessor GetXMLElementReadProcessor() 
		{
			IMenuBuilderXMLElementReadProcessor iProcessor = new MenuBuilderXMLElementProcessor();

			return iProcessor;
		}

		protected IMenuBuilderXMLElementWriteProcessor GetXMLElementWriteProcessor() 
		{
			IMenuBuilderXMLElementWriteProcessor iProcessor = new MenuBuilderXMLElementProcessor();

			return iProcessor;
		}
		#endregion Private Methods of MenuBuilder
	}
}
