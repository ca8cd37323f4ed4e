/*
 * Moves a menu between XML and its setup interfaces in both directions. The read side takes each
 * attribute only when present and hands the decoded value to a setter; a missing attribute leaves
 * the setting as it is. The write side mirrors it attribute for attribute. Strings and units are
 * written only when non-empty, and panel defaults such as Inherit transitions, default images and
 * zero offsets are left out. So a written file read back into a fresh menu leaves those settings
 * at their defaults. Menu-level settings, panel settings, item settings and looks each have their
 * own read and write pair.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Web.UI.WebControls;
using System.Xml;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Reads the menu's XML into the menu, its panels, items and looks, and writes them back: the
	/// root element carries the menu's settings and its root panel's, each Item element an item
	/// (with the settings of its sub panel), ItemLooks, DefaultItemLook and
	/// DefaultItemLookDisabled the looks. An attribute left out leaves the setting as it is.
	/// </summary>
	internal class MenuBuilderXMLElementProcessor : IMenuBuilderXMLElementReadProcessor, IMenuBuilderXMLElementWriteProcessor
	{
		#region Reading

		public void ProcessMenuSetup(XmlElement xeMenu, IMenuSetup iMenuSetup)
		{
			string s;
			// The one object slot is reused for every enum read. It is only used after ReadEnum
			// returns true, which means it was just decoded.
			object o = null;
			// An absent or undecodable RightToLeft leaves the setting unchanged.
			if (ReadEnum(xeMenu, XMLConstants.EAttribute.RightToLeft, typeof(RightToLeft), ref o))
				iMenuSetup.SetRightToLeft((RightToLeft)o);
			if (ReadEnum(xeMenu, XMLConstants.EAttribute.ContextMenu, typeof(ContextMenuType), ref o))
				iMenuSetup.SetContextMenu((ContextMenuType)o);
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ContextControlID)))
				iMenuSetup.SetContextControlID(s);
			PanelSlideType eSlide = PanelSlideType.None;
			// The slide type starts as None and is decoded by MenuBuilder.ProcessPanelSlideType
			// from the attribute text before it is set.
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ExpandType)))
			{
				MenuBuilder.ProcessPanelSlideType(s, ref eSlide);
				iMenuSetup.SetExpandType(eSlide);
			}
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.CollapseType)))
			{
				MenuBuilder.ProcessPanelSlideType(s, ref eSlide);
				iMenuSetup.SetCollapseType(eSlide);
			}
			// Delays and durations are decoded as integers by XMLConstants.
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ExpandDelay)))
				iMenuSetup.SetExpandDelay(XMLConstants.DecodeIntegerAttributeValue(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.CollapseDelay)))
				iMenuSetup.SetCollapseDelay(XMLConstants.DecodeIntegerAttributeValue(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ExpandDuration)))
				iMenuSetup.SetExpandDuration(XMLConstants.DecodeIntegerAttributeValue(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.CollapseDuration)))
				iMenuSetup.SetCollapseDuration(XMLConstants.DecodeIntegerAttributeValue(s));
			// The same transition variable serves the expand and the collapse attribute. The
			// decoder is called with true for expand and false for collapse.
			TransitionFilter eTransition = TransitionFilter.None;
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ExpandTransition)))
			{
				MenuBuilder.ProcessPanelTransition(s, ref eTransition, true);
				iMenuSetup.SetExpandTransition(eTransition);
			}
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.CollapseTransition)))
			{
				MenuBuilder.ProcessPanelTransition(s, ref eTransition, false);
				iMenuSetup.SetCollapseTransition(eTransition);
			}
			// Booleans go through XMLConstants.DecodeBooleanAttributeValue, the same decoder used
			// for items and looks.
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.CollapseCascaded)))
				iMenuSetup.SetCollapseCascaded(XMLConstants.DecodeBooleanAttributeValue(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ExpandOnClick)))
				iMenuSetup.SetExpandOnClick(XMLConstants.DecodeBooleanAttributeValue(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ScrollingEnabled)))
				iMenuSetup.SetScrollingEnabled(XMLConstants.DecodeBooleanAttributeValue(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ScrollDownLook)))
				iMenuSetup.SetScrollDownLook(s);
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ScrollUpLook)))
				iMenuSetup.SetScrollUpLook(s);
			// DefaultPopupHeight feeds the menu's height, which WriteContentData writes back under
			// the same attribute. Units parse in the invariant culture, so "1.5em" reads the same
			// on any server culture, and text that is not a unit throws.
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.DefaultPopupHeight)))
				iMenuSetup.SetHeight(Unit.Parse(s, CultureInfo.InvariantCulture));
			// The shadow colour is read with ColorTranslator.FromHtml, the inverse of the ToHtml
			// used when writing, so "#RRGGBB" values and colour names both read back.
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ShadowColor)))
				iMenuSetup.SetShadowColor(ColorTranslator.FromHtml(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ShadowDirection)))
				iMenuSetup.SetShadowDirection(XMLConstants.DecodeIntegerAttributeValue(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ShadowStrength)))
				iMenuSetup.SetShadowStrength(XMLConstants.DecodeIntegerAttributeValue(s));
			// The number of static display levels is a plain integer.
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.StaticDisplayLevels)))
				iMenuSetup.SetStaticDisplayLevels(XMLConstants.DecodeIntegerAttributeValue(s));
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.StaticSubMenuIndent)))
				iMenuSetup.SetStaticSubMenuIndent(Unit.Parse(s, CultureInfo.InvariantCulture));
			// Client script, CSS and path settings are passed on as raw strings, unchecked.
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ClientOnItemSelect)))
				iMenuSetup.SetClientSideOnItemSelect(s);
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.CustomCSS)))
				iMenuSetup.SetCustomCSS(s);
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ScriptFilesPath)))
				iMenuSetup.SetScriptFilesPath(s);
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ImageFilesPath)))
				iMenuSetup.SetImageFilesPath(s);
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ControlRootCSSClass)))
				iMenuSetup.SetControlRootCSSClass(s);
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.StaticPanelCSSClass)))
				iMenuSetup.SetStaticPanelCSSClass(s);
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.DynamicPanelCSSClass)))
				iMenuSetup.SetDynamicPanelCSSClass(s);
			// Shortcut indent is a unit like the popup height.
			if (null != (s = Get(xeMenu, XMLConstants.EAttribute.ShortcutIndent)))
				iMenuSetup.SetShortcutIndent(Unit.Parse(s, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Root and sub panels read the same attributes.
		/// </summary>
		public void ProcessRootPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup)
		{
			ProcessPanelSetup(xePanel, iPanelSetup);
		}

		public void ProcessSubPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup)
		{
			ProcessPanelSetup(xePanel, iPanelSetup);
		}

		public void ProcessMenuItemSetup(XmlElement xeItem, IMenuItemSetup iItemSetup)
		{
			// The item's ID is the only thing read at this level; everything else is read by
			// ProcessPanelItemSetup.
			string sID = Get(xeItem, XMLConstants.EAttribute.ID);
			if (null != sID)
			{
				iItemSetup.SetID(sID);
			}
		}

		public void ProcessPanelItemSetup(XmlElement xeItem, IPanelItemSetup iItemSetup)
		{
			string s;
			object o = null;
			// The class starts as Common and is decoded from the attribute text before being set.
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.Class)))
			{
				MenuItemClass eClass = MenuItemClass.Common;
				MenuBuilder.ProcessMenuItemClass(s, ref eClass);
				iItemSetup.SetItemClass(eClass);
			}
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.Text)))
				iItemSetup.SetText(s);
			// Disabled and Enabled both set the disabled state, and Enabled is read second, so it
			// wins when both are present. Disabled="true" with Enabled="true" leaves the item
			// enabled.
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.Disabled)))
				iItemSetup.SetDisabled(XMLConstants.DecodeBooleanAttributeValue(s));
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.Enabled)))
				iItemSetup.SetDisabled(!XMLConstants.DecodeBooleanAttributeValue(s));
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.Checked)))
				iItemSetup.SetChecked(XMLConstants.DecodeBooleanAttributeValue(s));
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.KeyboardShortcut)))
				iItemSetup.SetKeyboardShortcut(s);
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.ToolTip)))
				iItemSetup.SetToolTip(s);
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.NavigateUrl)))
				iItemSetup.SetNavigateUrl(s);
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.ClientOnItemSelect)))
				iItemSetup.SetClientOnItemSelect(s);
			// TemplateID and TemplateAreaFill are read independently; the writer emits the fill
			// only when a template ID is set.
			if (null != (s = Get(xeItem, XMLConstants.EAttribute.TemplateID)))
				iItemSetup.SetTemplateID(s);
			if (ReadEnum(xeItem, XMLConstants.EAttribute.TemplateAreaFill, typeof(MenuItemTemplateAreaFill), ref o))
				iItemSetup.SetTemplateAreaFill((MenuItemTemplateAreaFill)o);

			// Images and looks apply only to items whose setup also implements
			// IStandardPanelItemSetup; on other items these attributes are ignored.
			IStandardPanelItemSetup iStandard = iItemSetup as IStandardPanelItemSetup;
			if (null != iStandard)
			{
				if (null != (s = Get(xeItem, XMLConstants.EAttribute.Image)))
					iStandard.SetImagePath(s);
				if (null != (s = Get(xeItem, XMLConstants.EAttribute.ImageHover)))
					iStandard.SetImageHoverPath(s);
				if (null != (s = Get(xeItem, XMLConstants.EAttribute.Look)))
					iStandard.SetLook(s);
				if (null != (s = Get(xeItem, XMLConstants.EAttribute.LookDisabled)))
					iStandard.SetLookDisabled(s);
			}
		}

		/// <summary>
		/// The looks of the ItemLooks element: a look of the collection with the same ID is read
		/// into, another is added.
		/// </summary>
		public void ProcessItemLooksSetup(XmlElement xeMenu, IItemLookCollection iItemLooks)
		{
			// Every ItemLooks element is processed, and every look inside each, in document order.
			foreach (XmlNode xnLooks in xeMenu.SelectNodes(XMLConstants.ItemLooksXPath))
			{
				foreach (XmlNode xnLook in ((XmlElement)xnLooks).SelectNodes(XMLConstants.ItemLookXPath))
				{
					XmlElement xeLook = (XmlElement)xnLook;
					string sID = Get(xeLook, XMLConstants.EAttribute.ID);
					// A look with no ID is never matched, so each one adds a new look. A look
					// whose ID is already in the collection is read into in place.
					MenuItemLookBase milbLook = (null == sID) ? null : iItemLooks.Find(sID) as MenuItemLookBase;
					bool bNew = null == milbLook;
					if (bNew)
					{
						// A new look is reset before reading, so attributes the XML leaves out
						// take the reset values rather than whatever the constructor gave.
						milbLook = new MenuItemLook();
						milbLook.Reset();
					}
					ReadItemLook(xeLook, milbLook);
					if (bNew)
					{
						// The look is added only after it is read, so it enters the collection
						// with its ID already set.
						iItemLooks.Add(milbLook);
					}
				}
			}
		}

		public void ProcessDefaultItemLooks(XmlElement xeMenu, IItemLookCollection iItemLooks)
		{
			// The default look is read into only when both the XML element and the collection's
			// default look exist. Neither default look is ever created here.
			XmlElement xeDefault = xeMenu.SelectSingleNode(XMLConstants.DefaultItemLookXPath) as XmlElement;
			MenuItemLookBase milbDefault = iItemLooks.DefaultItemLook as MenuItemLookBase;
			if (null != xeDefault && null != milbDefault)
			{
				ReadItemLook(xeDefault, milbDefault);
			}
			// The disabled default look follows the same rule, independently of the first.
			XmlElement xeDisabled = xeMenu.SelectSingleNode(XMLConstants.DefaultItemLookDisabledXPath) as XmlElement;
			MenuItemLookBase milbDisabled = iItemLooks.DefaultItemLookDisabled as MenuItemLookBase;
			if (null != xeDisabled && null != milbDisabled)
			{
				ReadItemLook(xeDisabled, milbDisabled);
			}
		}

		private void ProcessPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup)
		{
			string s;
			// The layout starts as Vertical and is decoded from the attribute text before it is
			// set.
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.Layout)))
			{
				MenuPanelLayout eLayout = MenuPanelLayout.Vertical;
				MenuBuilder.ProcessPanelLayout(s, ref eLayout);
				iPanelSetup.SetLayout(eLayout);
			}
			// A panel's own PopupHeight sets its own height, separate from the menu's
			// DefaultPopupHeight.
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.PopupHeight)))
				iPanelSetup.SetHeightOwn(Unit.Parse(s, CultureInfo.InvariantCulture));
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.ImageRoot)))
				iPanelSetup.SetImagePathRoot(s);
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.ImageArrow)))
				iPanelSetup.SetImageArrow(s);
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.ImageCheck)))
				iPanelSetup.SetImageCheck(s);
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.PopupsScrollUpImage)))
				iPanelSetup.SetScrollUpImage(s);
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.PopupsScrollUpImageHover)))
				iPanelSetup.SetScrollUpImageHover(s);
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.PopupsScrollDownImage)))
				iPanelSetup.SetScrollDownImage(s);
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.PopupsScrollDownImageHover)))
				iPanelSetup.SetScrollDownImageHover(s);
			// As on the menu, one transition variable serves both attributes, with true passed for
			// expand and false for collapse.
			TransitionFilter eTransition = TransitionFilter.None;
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.ExpandTransition)))
			{
				MenuBuilder.ProcessPanelTransition(s, ref eTransition, true);
				iPanelSetup.SetExpandTransition(eTransition);
			}
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.CollapseTransition)))
			{
				MenuBuilder.ProcessPanelTransition(s, ref eTransition, false);
				iPanelSetup.SetCollapseTransition(eTransition);
			}
			// Offsets are integers. The writer leaves out zero, so an absent offset keeps the
			// panel's current value.
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.SubPanelOffsetX)))
				iPanelSetup.SetSubPanelOffsetX(XMLConstants.DecodeIntegerAttributeValue(s));
			if (null != (s = Get(xePanel, XMLConstants.EAttribute.SubPanelOffsetY)))
				iPanelSetup.SetSubPanelOffsetY(XMLConstants.DecodeIntegerAttributeValue(s));
		}

		private void ReadItemLook(XmlElement xeLook, MenuItemLookBase milbLook)
		{
			string s;
			// The ID is re-read here as well, so a look found by its ID is set to the same value.
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.ID)))
				milbLook.ID = s;
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.Enabled)))
				milbLook.Enabled = XMLConstants.DecodeBooleanAttributeValue(s);
			// Image sizes and text paddings are units parsed in the invariant culture.
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.LeftImageHeight)))
				milbLook.LeftImageHeight = Unit.Parse(s, CultureInfo.InvariantCulture);
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.LeftImageWidth)))
				milbLook.LeftImageWidth = Unit.Parse(s, CultureInfo.InvariantCulture);
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.RightImageHeight)))
				milbLook.RightImageHeight = Unit.Parse(s, CultureInfo.InvariantCulture);
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.RightImageWidth)))
				milbLook.RightImageWidth = Unit.Parse(s, CultureInfo.InvariantCulture);
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.TextPaddingLeft)))
				milbLook.TextPaddingLeft = Unit.Parse(s, CultureInfo.InvariantCulture);
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.TextPaddingRight)))
				milbLook.TextPaddingRight = Unit.Parse(s, CultureInfo.InvariantCulture);
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.TextPaddingBottom)))
				milbLook.TextPaddingBottom = Unit.Parse(s, CultureInfo.InvariantCulture);
			if (null != (s = Get(xeLook, XMLConstants.EAttribute.TextPaddingTop)))
				milbLook.TextPaddingTop = Unit.Parse(s, CultureInfo.InvariantCulture);
			XmlElement xe;
			// Each state is read only when its element exists and the look already has a state
			// object for it. A missing state object is not created.
			if (null != (xe = xeLook.SelectSingleNode(XMLConstants.StateDataDefaultXPath) as XmlElement) && null != milbLook.StateDataDefault)
				ReadStateData(xe, milbLook.StateDataDefault);
			if (null != (xe = xeLook.SelectSingleNode(XMLConstants.StateDataHoverXPath) as XmlElement) && null != milbLook.StateDataHover)
				ReadStateData(xe, milbLook.StateDataHover);
			if (null != (xe = xeLook.SelectSingleNode(XMLConstants.StateDataExpandedXPath) as XmlElement) && null != milbLook.StateDataExpanded)
				ReadStateData(xe, milbLook.StateDataExpanded);
		}

		private void ReadStateData(XmlElement xeState, MenuItemLookStateData milsdData)
		{
			string s;
			// Each CSS class and image URL of the state is copied as a raw string when present.
			if (null != (s = Get(xeState, XMLConstants.EAttribute.ItemCSSClass)))
				milsdData.ItemCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.LeftImageCellCSSClass)))
				milsdData.LeftImageCellCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.TextCellCSSClass)))
				milsdData.TextCellCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.RightImageCellCSSClass)))
				milsdData.RightImageCellCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.TextContainerCSSClass)))
				milsdData.TextContainerCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.LeftImageCSSClass)))
				milsdData.LeftImageCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.RightImageCSSClass)))
				milsdData.RightImageCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.LeftImageContainerCSSClass)))
				milsdData.LeftImageContainerCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.RightImageContainerCSSClass)))
				milsdData.RightImageContainerCSSClass = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.LeftImageURL)))
				milsdData.LeftImageURL = s;
			if (null != (s = Get(xeState, XMLConstants.EAttribute.RightImageURL)))
				milsdData.RightImageURL = s;
		}

		#endregion

		#region Writing

		public void WriteContentData(XmlElement xeContent, IMenuGenericData iMenuGenericData, IMenuRenderingData iMenuRenderingData)
		{
			// Enum settings are always written as their names, which ReadEnum decodes on the way
			// back.
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.RightToLeft, iMenuRenderingData.GetRightToLeft().ToString());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ContextMenu, iMenuRenderingData.GetContextMenu().ToString());
			// Strings go through WriteString and are left out when empty, so reading back leaves
			// them untouched.
			WriteString(xeContent, XMLConstants.EAttribute.ContextControlID, iMenuRenderingData.GetContextControlID());
			// Slide types are mapped to their XML form and encoded by XMLConstants; the reader
			// decodes them with ProcessPanelSlideType.
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandType, XMLConstants.EncodePredefinedSlideValue(MenuBuilder.MapPanelSlideTypeToXmlPanelSlideType(iMenuRenderingData.GetExpandType())));
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseType, XMLConstants.EncodePredefinedSlideValue(MenuBuilder.MapPanelSlideTypeToXmlPanelSlideType(iMenuRenderingData.GetCollapseType())));
			// Delays, durations, booleans, shadow values and levels are always written, whatever
			// their value.
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandDelay, iMenuRenderingData.GetExpandDelay());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseDelay, iMenuRenderingData.GetCollapseDelay());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandDuration, iMenuRenderingData.GetExpandDuration());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseDuration, iMenuRenderingData.GetCollapseDuration());
			// Inherit transitions are left out; any other is written.
			WriteTransition(xeContent, XMLConstants.EAttribute.ExpandTransition, iMenuRenderingData.GetExpandTransition());
			WriteTransition(xeContent, XMLConstants.EAttribute.CollapseTransition, iMenuRenderingData.GetCollapseTransition());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseCascaded, iMenuRenderingData.GetCollapseCascaded());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandOnClick, iMenuRenderingData.GetExpandOnClick());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ScrollingEnabled, iMenuRenderingData.GetScrollingEnabled());
			WriteString(xeContent, XMLConstants.EAttribute.ScrollDownLook, iMenuRenderingData.GetScrollDownLook());
			WriteString(xeContent, XMLConstants.EAttribute.ScrollUpLook, iMenuRenderingData.GetScrollUpLook());
			// The menu height goes out as DefaultPopupHeight, matching the reader's SetHeight.
			WriteUnit(xeContent, XMLConstants.EAttribute.DefaultPopupHeight, iMenuRenderingData.GetHeight());
			// The shadow colour is always written, through ColorTranslator.ToHtml.
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ShadowColor, ColorTranslator.ToHtml(iMenuRenderingData.GetShadowColor()));
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ShadowDirection, iMenuRenderingData.GetShadowDirection());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ShadowStrength, iMenuRenderingData.GetShadowStrength());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.StaticDisplayLevels, iMenuRenderingData.GetStaticDisplayLevels());
			WriteUnit(xeContent, XMLConstants.EAttribute.StaticSubMenuIndent, iMenuRenderingData.GetStaticSubMenuIndent());
			// The client-side handler comes from the generic data; the other settings on this
			// element come from the rendering data.
			WriteString(xeContent, XMLConstants.EAttribute.ClientOnItemSelect, iMenuGenericData.GetClientSideOnItemSelect());
			WriteString(xeContent, XMLConstants.EAttribute.CustomCSS, iMenuRenderingData.GetCustomCSS());
			WriteString(xeContent, XMLConstants.EAttribute.ScriptFilesPath, iMenuRenderingData.GetScriptFilesPath());
			WriteString(xeContent, XMLConstants.EAttribute.ImageFilesPath, iMenuRenderingData.GetImageFilesPath());
			WriteString(xeContent, XMLConstants.EAttribute.ControlRootCSSClass, iMenuRenderingData.GetControlRootCSSClass());
			WriteString(xeContent, XMLConstants.EAttribute.StaticPanelCSSClass, iMenuRenderingData.GetStaticPanelCSSClass());
			WriteString(xeContent, XMLConstants.EAttribute.DynamicPanelCSSClass, iMenuRenderingData.GetDynamicPanelCSSClass());
			WriteUnit(xeContent, XMLConstants.EAttribute.ShortcutIndent, iMenuRenderingData.GetShortcutIndent());
		}

		/// <summary>
		/// Root and sub panels are written the same way, and only their rendering data is used.
		/// </summary>
		public void WriteRootPanelData(XmlElement xePanel, IPanelGenericData iPanelGenericData, IPanelRenderingData iPanelRenderingData)
		{
			WritePanelData(xePanel, iPanelRenderingData);
		}

		public void WriteSubPanelData(XmlElement xePanel, IPanelGenericData iPanelGenericData, IPanelRenderingData iPanelRenderingData)
		{
			WritePanelData(xePanel, iPanelRenderingData);
		}

		public void WriteMenuItemData(XmlElement xeItem, IMenuItemGenericData iItemGenericData, IMenuItemRenderingData iItemRenderingData)
		{
			// Only a non-empty ID is written for the item.
			WriteString(xeItem, XMLConstants.EAttribute.ID, iItemGenericData.GetID());
		}

		public void WritePanelItemData(XmlElement xeItem, IPanelItemGenericData iItemGenericData, IPanelItemRenderingData iItemRenderingData)
		{
			// The item class is always written, mapped to its XML form.
			XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.Class, XMLConstants.EncodePredefinedClassValue(MenuBuilder.MapMenuItemClassToXmlMenuItemClass(iItemGenericData.GetItemClass())));
			WriteString(xeItem, XMLConstants.EAttribute.Text, iItemGenericData.GetText());
			// Disabled and Checked are written only when true. When they are absent the reader
			// leaves the states alone, so a false state relies on the target's existing value.
			if (iItemGenericData.GetDisabled())
				XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.Disabled, true);
			if (iItemGenericData.GetChecked())
				XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.Checked, true);
			WriteString(xeItem, XMLConstants.EAttribute.KeyboardShortcut, iItemGenericData.GetKeyboardShortcut());
			WriteString(xeItem, XMLConstants.EAttribute.ToolTip, iItemGenericData.GetToolTip());
			WriteString(xeItem, XMLConstants.EAttribute.NavigateUrl, iItemGenericData.GetNavigateUrl());
			WriteString(xeItem, XMLConstants.EAttribute.ClientOnItemSelect, iItemGenericData.GetClientOnItemSelect());
			// The fill is written only together with a template ID; without one neither attribute
			// appears.
			if (!Utilities.IsStringEmpty(iItemGenericData.GetTemplateID()))
			{
				XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.TemplateID, iItemGenericData.GetTemplateID());
				XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.TemplateAreaFill, iItemGenericData.GetTemplateAreaFill().ToString());
			}
			IStandardPanelItemRenderingData iStandard = iItemRenderingData as IStandardPanelItemRenderingData;
			if (null != iStandard)
			{
				// The image path is written only when the item has an image, and the hover image
				// only alongside it.
				if (iStandard.HasImage)
				{
					XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.Image, iStandard.GetImagePath());
					WriteString(xeItem, XMLConstants.EAttribute.ImageHover, iStandard.GetImageHoverPath());
				}
				// Look names are written as strings, for standard items only.
				WriteString(xeItem, XMLConstants.EAttribute.Look, iStandard.GetLook());
				WriteString(xeItem, XMLConstants.EAttribute.LookDisabled, iStandard.GetLookDisabled());
			}
		}

		public void WriteItemLooksData(XmlElement xeItemLooks, IItemLookCollection iItemLooks)
		{
			// Entries that are not a MenuItemLookBase are skipped. Each other look becomes one
			// ItemLook element, appended in collection order.
			foreach (object oLook in iItemLooks)
			{
				MenuItemLookBase milbLook = oLook as MenuItemLookBase;
				if (null != milbLook)
				{
					// The element is created from the target's own document, so it can be appended
					// to it.
					XmlElement xeLook = xeItemLooks.OwnerDocument.CreateElement(XMLConstants.EncodeElement(XMLConstants.EElement.ItemLook));
					WriteItemLook(xeLook, milbLook);
					xeItemLooks.AppendChild(xeLook);
				}
			}
		}

		public void WriteDefaultItemLookData(XmlElement xeDefaultItemLook, MenuItemLookBase ilDefault)
		{
			// A null default look writes nothing, leaving the element without attributes.
			if (null != ilDefault)
			{
				WriteItemLook(xeDefaultItemLook, ilDefault);
			}
		}

		private void WritePanelData(XmlElement xePanel, IPanelRenderingData iPanel)
		{
			// The layout is always written; the other panel values only when they differ from
			// empty or default.
			XMLConstants.SetAttribute(xePanel, XMLConstants.EAttribute.Layout, XMLConstants.EncodePredefinedLayoutValue(MenuBuilder.MapLayoutToXmlLayout(iPanel.GetLayout())));
			WriteUnit(xePanel, XMLConstants.EAttribute.PopupHeight, iPanel.GetHeightOwn());
			WriteString(xePanel, XMLConstants.EAttribute.ImageRoot, iPanel.GetImagePathRoot());
			// Arrow and check images are written only when not the default, so a default image is
			// never pinned in the XML.
			if (!iPanel.IsDefaultArrowImage)
				WriteString(xePanel, XMLConstants.EAttribute.ImageArrow, iPanel.GetImageArrow());
			if (!iPanel.IsDefaultCheckImage)
				WriteString(xePanel, XMLConstants.EAttribute.ImageCheck, iPanel.GetImageCheck());
			WriteString(xePanel, XMLConstants.EAttribute.PopupsScrollUpImage, iPanel.GetScrollUpImage());
			WriteString(xePanel, XMLConstants.EAttribute.PopupsScrollUpImageHover, iPanel.GetScrollUpImageHover());
			WriteString(xePanel, XMLConstants.EAttribute.PopupsScrollDownImage, iPanel.GetScrollDownImage());
			WriteString(xePanel, XMLConstants.EAttribute.PopupsScrollDownImageHover, iPanel.GetScrollDownImageHover());
			WriteTransition(xePanel, XMLConstants.EAttribute.ExpandTransition, iPanel.GetExpandTransition());
			WriteTransition(xePanel, XMLConstants.EAttribute.CollapseTransition, iPanel.GetCollapseTransition());
			// Zero offsets are left out; the reader treats a missing offset as no change.
			if (0 != iPanel.GetSubPanelOffsetX())
				XMLConstants.SetAttribute(xePanel, XMLConstants.EAttribute.SubPanelOffsetX, iPanel.GetSubPanelOffsetX());
			if (0 != iPanel.GetSubPanelOffsetY())
				XMLConstants.SetAttribute(xePanel, XMLConstants.EAttribute.SubPanelOffsetY, iPanel.GetSubPanelOffsetY());
		}

		private void WriteItemLook(XmlElement xeLook, MenuItemLookBase milbLook)
		{
			WriteString(xeLook, XMLConstants.EAttribute.ID, milbLook.ID);
			// Enabled is always written for a look; its units only when non-empty.
			XMLConstants.SetAttribute(xeLook, XMLConstants.EAttribute.Enabled, milbLook.Enabled);
			WriteUnit(xeLook, XMLConstants.EAttribute.LeftImageHeight, milbLook.LeftImageHeight);
			WriteUnit(xeLook, XMLConstants.EAttribute.LeftImageWidth, milbLook.LeftImageWidth);
			WriteUnit(xeLook, XMLConstants.EAttribute.RightImageHeight, milbLook.RightImageHeight);
			WriteUnit(xeLook, XMLConstants.EAttribute.RightImageWidth, milbLook.RightImageWidth);
			WriteUnit(xeLook, XMLConstants.EAttribute.TextPaddingLeft, milbLook.TextPaddingLeft);
			WriteUnit(xeLook, XMLConstants.EAttribute.TextPaddingRight, milbLook.TextPaddingRight);
			WriteUnit(xeLook, XMLConstants.EAttribute.TextPaddingBottom, milbLook.TextPaddingBottom);
			WriteUnit(xeLook, XMLConstants.EAttribute.TextPaddingTop, milbLook.TextPaddingTop);
			// The three states become child elements in a fixed order, and null states are
			// skipped.
			AppendStateData(xeLook, XMLConstants.EElement.StateDataDefault, milbLook.StateDataDefault);
			AppendStateData(xeLook, XMLConstants.EElement.StateDataHover, milbLook.StateDataHover);
			AppendStateData(xeLook, XMLConstants.EElement.StateDataExpanded, milbLook.StateDataExpanded);
		}

		private void AppendStateData(XmlElement xeLook, XMLConstants.EElement eElement, MenuItemLookStateData milsdData)
		{
			// A look without this state gets no element for it, and the reader then skips the
			// state.
			if (null == milsdData)
			{
				return;
			}
			// Created in the look's document and appended only after all its attributes are set.
			XmlElement xeState = xeLook.OwnerDocument.CreateElement(XMLConstants.EncodeElement(eElement));
			WriteString(xeState, XMLConstants.EAttribute.ItemCSSClass, milsdData.ItemCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.LeftImageCellCSSClass, milsdData.LeftImageCellCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.TextCellCSSClass, milsdData.TextCellCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.RightImageCellCSSClass, milsdData.RightImageCellCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.TextContainerCSSClass, milsdData.TextContainerCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.LeftImageCSSClass, milsdData.LeftImageCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.RightImageCSSClass, milsdData.RightImageCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.LeftImageContainerCSSClass, milsdData.LeftImageContainerCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.RightImageContainerCSSClass, milsdData.RightImageContainerCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.LeftImageURL, milsdData.LeftImageURL);
			WriteString(xeState, XMLConstants.EAttribute.RightImageURL, milsdData.RightImageURL);
			xeLook.AppendChild(xeState);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Returns what XMLConstants.GetAttribute gives. Every reader treats null as an absent
		/// attribute.
		/// </summary>
		private static string Get(XmlElement xeEl, XMLConstants.EAttribute eAttr)
		{
			return XMLConstants.GetAttribute(xeEl, eAttr);
		}

		/// <summary>
		/// True only when the attribute is present and XMLConstants decodes it as a value of the
		/// given enum type. Otherwise the caller skips its setter.
		/// </summary>
		private static bool ReadEnum(XmlElement xeEl, XMLConstants.EAttribute eAttr, Type typeEnum, ref object oValue)
		{
			string s = Get(xeEl, eAttr);
			return null != s && XMLConstants.DecodeEnumValue(s, typeEnum, ref oValue);
		}

		/// <summary>
		/// A transition other than Inherit (Inherit, the default of a panel, is left out).
		/// </summary>
		private static void WriteTransition(XmlElement xeEl, XMLConstants.EAttribute eAttr, TransitionFilter eTransition)
		{
			if (TransitionFilter.Inherit != eTransition)
			{
				XMLConstants.SetAttribute(xeEl, eAttr, XMLConstants.EncodePredefinedTransitionValue(MenuBuilder.MapTransitonToXmlTransition(eTransition)));
			}
		}

		/// <summary>
		/// Null and empty strings are never written, so they read back as absent.
		/// </summary>
		private static void WriteString(XmlElement xeEl, XMLConstants.EAttribute eAttr, string sValue)
		{
			if (!Utilities.IsStringEmpty(sValue))
			{
				XMLConstants.SetAttribute(xeEl, eAttr, sValue);
			}
		}

		/// <summary>
		/// An empty unit is left out. Other units are written in the invariant culture to match
		/// Unit.Parse on read.
		/// </summary>
		private static void WriteUnit(XmlElement xeEl, XMLConstants.EAttribute eAttr, Unit uValue)
		{
			if (!uValue.IsEmpty)
			{
				XMLConstants.SetAttribute(xeEl, eAttr, uValue.ToString(CultureInfo.InvariantCulture));
			}
		}

		#endregion
	}
}
