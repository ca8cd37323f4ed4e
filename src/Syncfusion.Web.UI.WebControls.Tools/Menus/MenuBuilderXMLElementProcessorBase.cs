/*
 * Moves menu settings between XML attributes and the setup and data interfaces of the menu, its
 * panels, items and item looks. Each Process method reads attributes into setter calls, and each
 * Write method writes the same settings under the same attribute names, so what one writes the
 * other reads back. Root and sub panels share ProcessPanelSetup and WritePanelData. Item looks go
 * through ReadItemLook and WriteItemLook, which in turn handle three state-data child elements.
 * Enums, integers and booleans are always written, while strings and units are written only when
 * non-empty. The class keeps no fields, and every step is virtual so a subclass can replace a
 * single part.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Web.UI.WebControls;
using System.Xml;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Reads the menu's XML definition into the setup interfaces of the menu, its panels, items and
	/// item looks, and writes them back. An attribute that is absent leaves the value it stands for
	/// untouched; enum values are the member names ("Horizontal", "Fade", "Yes" ...), which are also
	/// the preset values listed in XMLConstants.
	/// </summary>
	internal abstract class MenuBuilderXMLElementProcessorBase : IMenuBuilderXMLElementReadProcessor, IMenuBuilderXMLElementWriteProcessor
	{
		/// <summary>
		/// Protected because the class is abstract; there are no fields, so a derived processor
		/// needs no setup.
		/// </summary>
		protected MenuBuilderXMLElementProcessorBase() {}

		#region Reading

		/// <summary>
		/// Attributes are decoded by kind: integers through DecodeIntegerAttributeValue, booleans
		/// through DecodeBooleanAttributeValue, sizes through Unit.Parse with the invariant
		/// culture, and the shadow colour through ColorTranslator.FromHtml. A malformed size or
		/// colour makes the parser throw, which ends the reading at that attribute and leaves later
		/// settings unread.
		/// </summary>
		public virtual void ProcessMenuSetup(XmlElement xeMenu, IMenuSetup iMenuSetup)
		{
			string s;
			// o is shared by every ReadEnum call in this method; it is cast only right after a
			// call that returned true.
			object o = null;

			if (ReadEnum(xeMenu, XMLConstants.EAttribute.RightToLeft, typeof(ERightToLeft), ref o))
				iMenuSetup.SetRightToLeft((ERightToLeft)o);
			if (ReadEnum(xeMenu, XMLConstants.EAttribute.ContextMenu, typeof(EContextMenuType), ref o))
				iMenuSetup.SetContextMenu((EContextMenuType)o);
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ContextControlID)) != null)
				iMenuSetup.SetContextControlID(s);

			if (ReadEnum(xeMenu, XMLConstants.EAttribute.ExpandType, typeof(PanelSlideType), ref o))
				iMenuSetup.SetExpandType((PanelSlideType)o);
			if (ReadEnum(xeMenu, XMLConstants.EAttribute.CollapseType, typeof(PanelSlideType), ref o))
				iMenuSetup.SetCollapseType((PanelSlideType)o);
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ExpandDelay)) != null)
				iMenuSetup.SetExpandDelay(XMLConstants.DecodeIntegerAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.CollapseDelay)) != null)
				iMenuSetup.SetCollapseDelay(XMLConstants.DecodeIntegerAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ExpandDuration)) != null)
				iMenuSetup.SetExpandDuration(XMLConstants.DecodeIntegerAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.CollapseDuration)) != null)
				iMenuSetup.SetCollapseDuration(XMLConstants.DecodeIntegerAttributeValue(s));
			if (ReadEnum(xeMenu, XMLConstants.EAttribute.ExpandTransition, typeof(TransitionFilter), ref o))
				iMenuSetup.SetExpandTransition((TransitionFilter)o);
			if (ReadEnum(xeMenu, XMLConstants.EAttribute.CollapseTransition, typeof(TransitionFilter), ref o))
				iMenuSetup.SetCollapseTransition((TransitionFilter)o);
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.CollapseCascaded)) != null)
				iMenuSetup.SetCollapseCascaded(XMLConstants.DecodeBooleanAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ExpandOnClick)) != null)
				iMenuSetup.SetExpandOnClick(XMLConstants.DecodeBooleanAttributeValue(s));

			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ScrollingEnabled)) != null)
				iMenuSetup.SetScrollingEnabled(XMLConstants.DecodeBooleanAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ScrollDownLook)) != null)
				iMenuSetup.SetScrollDownLook(s);
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ScrollUpLook)) != null)
				iMenuSetup.SetScrollUpLook(s);
			// DefaultPopupHeight goes to the menu-wide height, which WriteContentData writes from
			// GetHeight under the same name. With the invariant culture, "1.5em" parses the same
			// on any server culture.
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.DefaultPopupHeight)) != null)
				iMenuSetup.SetHeight(Unit.Parse(s, CultureInfo.InvariantCulture));

			// FromHtml accepts both "#RRGGBB" and colour names, so a value written by
			// ColorTranslator.ToHtml, such as "Red" for a named colour, reads back to the same
			// colour.
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ShadowColor)) != null)
				iMenuSetup.SetShadowColor(ColorTranslator.FromHtml(s));
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ShadowDirection)) != null)
				iMenuSetup.SetShadowDirection(XMLConstants.DecodeIntegerAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ShadowStrength)) != null)
				iMenuSetup.SetShadowStrength(XMLConstants.DecodeIntegerAttributeValue(s));

			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.StaticDisplayLevels)) != null)
				iMenuSetup.SetStaticDisplayLevels(XMLConstants.DecodeIntegerAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.StaticSubMenuIndent)) != null)
				iMenuSetup.SetStaticSubMenuIndent(Unit.Parse(s, CultureInfo.InvariantCulture));

			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ClientOnItemSelect)) != null)
				iMenuSetup.SetClientSideOnItemSelect(s);

			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.CustomCSS)) != null)
				iMenuSetup.SetCustomCSS(s);
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ScriptFilesPath)) != null)
				iMenuSetup.SetScriptFilesPath(s);
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ImageFilesPath)) != null)
				iMenuSetup.SetImageFilesPath(s);

			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ControlRootCSSClass)) != null)
				iMenuSetup.SetControlRootCSSClass(s);
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.StaticPanelCSSClass)) != null)
				iMenuSetup.SetStaticPanelCSSClass(s);
			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.DynamicPanelCSSClass)) != null)
				iMenuSetup.SetDynamicPanelCSSClass(s);

			if ((s = XMLConstants.GetAttribute(xeMenu, XMLConstants.EAttribute.ShortcutIndent)) != null)
				iMenuSetup.SetShortcutIndent(Unit.Parse(s, CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// Root and sub panels are read the same way; the separate virtual entry points let a
		/// subclass treat one kind differently.
		/// </summary>
		public virtual void ProcessRootPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup)
		{
			ProcessPanelSetup(xePanel, iPanelSetup);
		}

		public virtual void ProcessSubPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup)
		{
			ProcessPanelSetup(xePanel, iPanelSetup);
		}

		/// <summary>
		/// Only the ID is read here; the visible item settings come through ProcessPanelItemSetup.
		/// </summary>
		public virtual void ProcessMenuItemSetup(XmlElement xeItem, IMenuItemSetup iItemSetup)
		{
			string sID = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.ID);
			if (sID != null)
			{
				iItemSetup.SetID(sID);
			}
		}

		public virtual void ProcessPanelItemSetup(XmlElement xeItem, IPanelItemSetup iItemSetup)
		{
			string s;
			object o = null;

			if (ReadEnum(xeItem, XMLConstants.EAttribute.Class, typeof(EMenuItemClass), ref o))
				iItemSetup.SetItemClass((EMenuItemClass)o);
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.Text)) != null)
				iItemSetup.SetText(s);
			// Disabled is applied first and Enabled second. If both are present, Enabled decides:
			// Disabled="true" with Enabled="true" calls SetDisabled(true) and then
			// SetDisabled(false), so the item ends up enabled.
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.Disabled)) != null)
				iItemSetup.SetDisabled(XMLConstants.DecodeBooleanAttributeValue(s));
			// "Enabled" is the positive spelling of the same setting.
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.Enabled)) != null)
				iItemSetup.SetDisabled(!XMLConstants.DecodeBooleanAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.Checked)) != null)
				iItemSetup.SetChecked(XMLConstants.DecodeBooleanAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.KeyboardShortcut)) != null)
				iItemSetup.SetKeyboardShortcut(s);
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.ToolTip)) != null)
				iItemSetup.SetToolTip(s);
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.NavigateUrl)) != null)
				iItemSetup.SetNavigateUrl(s);
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.ClientOnItemSelect)) != null)
				iItemSetup.SetClientOnItemSelect(s);
			if ((s = XMLConstants.GetAttribute(xeItem, XMLConstants.EAttribute.TemplateID)) != null)
				iItemSetup.SetTemplateID(s);
			// The fill is read even without a TemplateID, although WritePanelItemData writes it
			// only together with one.
			if (ReadEnum(xeItem, XMLConstants.EAttribute.TemplateAreaFill, typeof(ETemplateAreaFill), ref o))
				iItemSetup.SetTemplateAreaFill((ETemplateAreaFill)o);
		}

		/// <summary>
		/// Adds a look for each ItemLook element under ItemLooks; a look whose ID is already in the
		/// collection is read into that look instead.
		/// </summary>
		public virtual void ProcessItemLooksSetup(XmlElement xeMenu, IItemLookCollection iItemLooks)
		{
			// Every container matched by ItemLooksXPath is walked in document order, and every
			// look under each of them is handled.
			foreach (XmlNode xnLooks in xeMenu.SelectNodes(XMLConstants.ItemLooksXPath))
			{
				foreach (XmlNode xnLook in ((XmlElement)xnLooks).SelectNodes(XMLConstants.ItemLookXPath))
				{
					XmlElement xeLook = (XmlElement)xnLook;
					string sID = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.ID);
					// A look with no ID is always new. A found entry that is not an ItemLook also
					// counts as not found, so a new look is added next to it.
					ItemLook ilLook = (sID != null) ? iItemLooks.Find(sID) as ItemLook : null;
					bool bNew = (ilLook == null);
					if (bNew)
					{
						ilLook = new ItemLook();
					}
					// The look is filled before Add, so it enters the collection with its ID and
					// settings already set.
					ReadItemLook(xeLook, ilLook);
					if (bNew)
					{
						iItemLooks.Add(ilLook);
					}
				}
			}
		}

		public virtual void ProcessDefaultItemLooks(XmlElement xeMenu, IItemLookCollection iItemLooks)
		{
			XmlElement xeDefault = xeMenu.SelectSingleNode(XMLConstants.DefaultItemLookXPath) as XmlElement;
			// The default looks are never created here. If the collection holds no ItemLook for a
			// slot, the matching XML element is ignored.
			ItemLook ilDefault = iItemLooks.DefaultItemLook as ItemLook;
			if (xeDefault != null && ilDefault != null)
			{
				ReadItemLook(xeDefault, ilDefault);
			}

			XmlElement xeDisabled = xeMenu.SelectSingleNode(XMLConstants.DefaultItemLookDisabledXPath) as XmlElement;
			ItemLook ilDisabled = iItemLooks.DefaultItemLookDisabled as ItemLook;
			if (xeDisabled != null && ilDisabled != null)
			{
				ReadItemLook(xeDisabled, ilDisabled);
			}
		}

		#endregion

		#region Writing

		/// <summary>
		/// Enums are written with ToString, giving the member names that ReadEnum reads back.
		/// Integer, boolean and enum settings are written even when they hold defaults.
		/// ClientOnItemSelect comes from the generic data, and every other setting comes from the
		/// rendering data.
		/// </summary>
		public virtual void WriteContentData(XmlElement xeContent, IMenuGenericData iMenuGenericData, IMenuRenderingData iMenuRenderingData)
		{
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.RightToLeft, iMenuRenderingData.GetRightToLeft().ToString());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ContextMenu, iMenuRenderingData.GetContextMenu().ToString());
			WriteString(xeContent, XMLConstants.EAttribute.ContextControlID, iMenuRenderingData.GetContextControlID());

			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandType, iMenuRenderingData.GetExpandType().ToString());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseType, iMenuRenderingData.GetCollapseType().ToString());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandDelay, iMenuRenderingData.GetExpandDelay());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseDelay, iMenuRenderingData.GetCollapseDelay());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandDuration, iMenuRenderingData.GetExpandDuration());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseDuration, iMenuRenderingData.GetCollapseDuration());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandTransition, iMenuRenderingData.GetExpandTransition().ToString());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseTransition, iMenuRenderingData.GetCollapseTransition().ToString());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.CollapseCascaded, iMenuRenderingData.GetCollapseCascaded());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ExpandOnClick, iMenuRenderingData.GetExpandOnClick());

			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ScrollingEnabled, iMenuRenderingData.GetScrollingEnabled());
			WriteString(xeContent, XMLConstants.EAttribute.ScrollDownLook, iMenuRenderingData.GetScrollDownLook());
			WriteString(xeContent, XMLConstants.EAttribute.ScrollUpLook, iMenuRenderingData.GetScrollUpLook());
			WriteUnit(xeContent, XMLConstants.EAttribute.DefaultPopupHeight, iMenuRenderingData.GetHeight());

			// An empty colour gives an empty string from ToHtml, and FromHtml turns an empty
			// string back into Color.Empty, so the round trip still holds.
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ShadowColor, ColorTranslator.ToHtml(iMenuRenderingData.GetShadowColor()));
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ShadowDirection, iMenuRenderingData.GetShadowDirection());
			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.ShadowStrength, iMenuRenderingData.GetShadowStrength());

			XMLConstants.SetAttribute(xeContent, XMLConstants.EAttribute.StaticDisplayLevels, iMenuRenderingData.GetStaticDisplayLevels());
			WriteUnit(xeContent, XMLConstants.EAttribute.StaticSubMenuIndent, iMenuRenderingData.GetStaticSubMenuIndent());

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
		/// Both panel kinds write the same rendering data through WritePanelData.
		/// </summary>
		public virtual void WriteRootPanelData(XmlElement xePanel, IPanelGenericData iPanelGenericData, IPanelRenderingData iPanelRenderingData)
		{
			WritePanelData(xePanel, iPanelRenderingData);
		}

		public virtual void WriteSubPanelData(XmlElement xePanel, IPanelGenericData iPanelGenericData, IPanelRenderingData iPanelRenderingData)
		{
			WritePanelData(xePanel, iPanelRenderingData);
		}

		/// <summary>
		/// A null or empty ID leaves the attribute out, so reading back keeps whatever ID the item
		/// already had.
		/// </summary>
		public virtual void WriteMenuItemData(XmlElement xeItem, IMenuItemGenericData iItemGenericData, IMenuItemRenderingData iItemRenderingData)
		{
			WriteString(xeItem, XMLConstants.EAttribute.ID, iItemGenericData.GetID());
		}

		/// <summary>
		/// Writes the class and text always, and the other settings only when they differ from an
		/// item's defaults (not disabled, not checked, empty strings), so reading back gives the same
		/// item.
		/// </summary>
		public virtual void WritePanelItemData(XmlElement xeItem, IPanelItemGenericData iItemGenericData, IPanelItemRenderingData iItemRenderingData)
		{
			XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.Class, iItemGenericData.GetItemClass().ToString());
			// Text is written even when it is null, as an empty attribute. Reading back then calls
			// SetText("") instead of leaving the old text in place.
			XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.Text, iItemGenericData.GetText() ?? "");
			if (iItemGenericData.GetDisabled())
				XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.Disabled, true);
			if (iItemGenericData.GetChecked())
				XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.Checked, true);
			WriteString(xeItem, XMLConstants.EAttribute.KeyboardShortcut, iItemGenericData.GetKeyboardShortcut());
			WriteString(xeItem, XMLConstants.EAttribute.ToolTip, iItemGenericData.GetToolTip());
			WriteString(xeItem, XMLConstants.EAttribute.NavigateUrl, iItemGenericData.GetNavigateUrl());
			WriteString(xeItem, XMLConstants.EAttribute.ClientOnItemSelect, iItemGenericData.GetClientOnItemSelect());
			// TemplateAreaFill has meaning only with a template, so both attributes are written
			// together or neither is.
			string sTemplateID = iItemGenericData.GetTemplateID();
			if (!string.IsNullOrEmpty(sTemplateID))
			{
				XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.TemplateID, sTemplateID);
				XMLConstants.SetAttribute(xeItem, XMLConstants.EAttribute.TemplateAreaFill, iItemGenericData.GetTemplateAreaFill().ToString());
			}
		}

		public virtual void WriteItemLooksData(XmlElement xeItemLooks, IItemLookCollection iItemLooks)
		{
			// New elements are created from the container's own document. XmlNode.AppendChild
			// rejects a node that belongs to a different document.
			XmlDocument xdoc = xeItemLooks.OwnerDocument;
			foreach (object oLook in iItemLooks)
			{
				// Entries that are not ItemLook are skipped and leave no element.
				ItemLook ilLook = oLook as ItemLook;
				if (ilLook == null)
				{
					continue;
				}
				// Looks are written in the collection's enumeration order, and
				// ProcessItemLooksSetup adds them back in document order.
				XmlElement xeLook = xdoc.CreateElement(XMLConstants.EncodeElement(XMLConstants.EElement.ItemLook));
				WriteItemLook(xeLook, ilLook);
				xeItemLooks.AppendChild(xeLook);
			}
		}

		/// <summary>
		/// With no default look, the element is left without attributes, and reading it back
		/// changes nothing.
		/// </summary>
		public virtual void WriteDefaultItemLookData(XmlElement xeDefaultItemLook, ItemLook ilDefault)
		{
			if (ilDefault != null)
			{
				WriteItemLook(xeDefaultItemLook, ilDefault);
			}
		}

		#endregion

		#region Helpers

		/// <summary>
		/// PopupHeight sets the panel's own height (SetHeightOwn). This is separate from the
		/// menu-wide DefaultPopupHeight.
		/// </summary>
		protected virtual void ProcessPanelSetup(XmlElement xePanel, IPanelSetup iPanelSetup)
		{
			string s;
			object o = null;

			if (ReadEnum(xePanel, XMLConstants.EAttribute.Layout, typeof(EMenuPanelLayout), ref o))
				iPanelSetup.SetLayout((EMenuPanelLayout)o);
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.PopupHeight)) != null)
				iPanelSetup.SetHeightOwn(Unit.Parse(s, CultureInfo.InvariantCulture));
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.ImageRoot)) != null)
				iPanelSetup.SetImagePathRoot(s);
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.ImageArrow)) != null)
				iPanelSetup.SetImageArrow(s);
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.ImageCheck)) != null)
				iPanelSetup.SetImageCheck(s);
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.PopupsScrollUpImage)) != null)
				iPanelSetup.SetScrollUpImage(s);
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.PopupsScrollUpImageHover)) != null)
				iPanelSetup.SetScrollUpImageHover(s);
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.PopupsScrollDownImage)) != null)
				iPanelSetup.SetScrollDownImage(s);
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.PopupsScrollDownImageHover)) != null)
				iPanelSetup.SetScrollDownImageHover(s);
			// The panel's transitions use the same attribute names as the menu-level ones, but
			// they are read from the panel element.
			if (ReadEnum(xePanel, XMLConstants.EAttribute.ExpandTransition, typeof(TransitionFilter), ref o))
				iPanelSetup.SetExpandTransition((TransitionFilter)o);
			if (ReadEnum(xePanel, XMLConstants.EAttribute.CollapseTransition, typeof(TransitionFilter), ref o))
				iPanelSetup.SetCollapseTransition((TransitionFilter)o);
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.SubPanelOffsetX)) != null)
				iPanelSetup.SetSubPanelOffsetX(XMLConstants.DecodeIntegerAttributeValue(s));
			if ((s = XMLConstants.GetAttribute(xePanel, XMLConstants.EAttribute.SubPanelOffsetY)) != null)
				iPanelSetup.SetSubPanelOffsetY(XMLConstants.DecodeIntegerAttributeValue(s));
		}

		/// <summary>
		/// Writes the panel's own settings; the arrow and check images only when they are not the
		/// built-in ones.
		/// </summary>
		protected virtual void WritePanelData(XmlElement xePanel, IPanelRenderingData iPanel)
		{
			// Layout, transitions and offsets are always written. Paths and sizes are written only
			// when set.
			XMLConstants.SetAttribute(xePanel, XMLConstants.EAttribute.Layout, iPanel.GetLayout().ToString());
			WriteUnit(xePanel, XMLConstants.EAttribute.PopupHeight, iPanel.GetHeightOwn());
			WriteString(xePanel, XMLConstants.EAttribute.ImageRoot, iPanel.GetImagePathRoot());
			if (!iPanel.IsDefaultArrowImage)
				WriteString(xePanel, XMLConstants.EAttribute.ImageArrow, iPanel.GetImageArrow());
			if (!iPanel.IsDefaultCheckImage)
				WriteString(xePanel, XMLConstants.EAttribute.ImageCheck, iPanel.GetImageCheck());
			WriteString(xePanel, XMLConstants.EAttribute.PopupsScrollUpImage, iPanel.GetScrollUpImage());
			WriteString(xePanel, XMLConstants.EAttribute.PopupsScrollUpImageHover, iPanel.GetScrollUpImageHover());
			WriteString(xePanel, XMLConstants.EAttribute.PopupsScrollDownImage, iPanel.GetScrollDownImage());
			WriteString(xePanel, XMLConstants.EAttribute.PopupsScrollDownImageHover, iPanel.GetScrollDownImageHover());
			XMLConstants.SetAttribute(xePanel, XMLConstants.EAttribute.ExpandTransition, iPanel.GetExpandTransition().ToString());
			XMLConstants.SetAttribute(xePanel, XMLConstants.EAttribute.CollapseTransition, iPanel.GetCollapseTransition().ToString());
			XMLConstants.SetAttribute(xePanel, XMLConstants.EAttribute.SubPanelOffsetX, iPanel.GetSubPanelOffsetX());
			XMLConstants.SetAttribute(xePanel, XMLConstants.EAttribute.SubPanelOffsetY, iPanel.GetSubPanelOffsetY());
		}

		/// <summary>
		/// ID, Enabled and the sizes are attributes of the look element; the default, hover and
		/// expanded state data are its child elements.
		/// </summary>
		protected virtual void ReadItemLook(XmlElement xeLook, ItemLook ilLook)
		{
			// The attributes are read into the look's properties; the state elements are read into
			// the state objects the look already holds.
			string s;
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.ID)) != null)
				ilLook.ID = s;
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.Enabled)) != null)
				ilLook.Enabled = XMLConstants.DecodeBooleanAttributeValue(s);
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.LeftImageHeight)) != null)
				ilLook.LeftImageHeight = Unit.Parse(s, CultureInfo.InvariantCulture);
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.LeftImageWidth)) != null)
				ilLook.LeftImageWidth = Unit.Parse(s, CultureInfo.InvariantCulture);
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.RightImageHeight)) != null)
				ilLook.RightImageHeight = Unit.Parse(s, CultureInfo.InvariantCulture);
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.RightImageWidth)) != null)
				ilLook.RightImageWidth = Unit.Parse(s, CultureInfo.InvariantCulture);
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.TextPaddingLeft)) != null)
				ilLook.TextPaddingLeft = Unit.Parse(s, CultureInfo.InvariantCulture);
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.TextPaddingRight)) != null)
				ilLook.TextPaddingRight = Unit.Parse(s, CultureInfo.InvariantCulture);
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.TextPaddingBottom)) != null)
				ilLook.TextPaddingBottom = Unit.Parse(s, CultureInfo.InvariantCulture);
			if ((s = XMLConstants.GetAttribute(xeLook, XMLConstants.EAttribute.TextPaddingTop)) != null)
				ilLook.TextPaddingTop = Unit.Parse(s, CultureInfo.InvariantCulture);

			XmlElement xe;
			// Each state element is optional and is located by its own XPath rather than by
			// position, so the order of the children does not matter when reading.
			if ((xe = xeLook.SelectSingleNode(XMLConstants.StateDataDefaultXPath) as XmlElement) != null)
				ReadStateData(xe, ilLook.StateDataDefault);
			if ((xe = xeLook.SelectSingleNode(XMLConstants.StateDataHoverXPath) as XmlElement) != null)
				ReadStateData(xe, ilLook.StateDataHover);
			if ((xe = xeLook.SelectSingleNode(XMLConstants.StateDataExpandedXPath) as XmlElement) != null)
				ReadStateData(xe, ilLook.StateDataExpanded);
		}

		protected virtual void WriteItemLook(XmlElement xeLook, ItemLook ilLook)
		{
			WriteString(xeLook, XMLConstants.EAttribute.ID, ilLook.ID);
			// Enabled is always written, even when it is true, so reading back always sets it.
			XMLConstants.SetAttribute(xeLook, XMLConstants.EAttribute.Enabled, ilLook.Enabled);
			WriteUnit(xeLook, XMLConstants.EAttribute.LeftImageHeight, ilLook.LeftImageHeight);
			WriteUnit(xeLook, XMLConstants.EAttribute.LeftImageWidth, ilLook.LeftImageWidth);
			WriteUnit(xeLook, XMLConstants.EAttribute.RightImageHeight, ilLook.RightImageHeight);
			WriteUnit(xeLook, XMLConstants.EAttribute.RightImageWidth, ilLook.RightImageWidth);
			WriteUnit(xeLook, XMLConstants.EAttribute.TextPaddingLeft, ilLook.TextPaddingLeft);
			WriteUnit(xeLook, XMLConstants.EAttribute.TextPaddingRight, ilLook.TextPaddingRight);
			WriteUnit(xeLook, XMLConstants.EAttribute.TextPaddingBottom, ilLook.TextPaddingBottom);
			WriteUnit(xeLook, XMLConstants.EAttribute.TextPaddingTop, ilLook.TextPaddingTop);

			// The child elements are created in the look's own document so that AppendChild
			// accepts them.
			XmlDocument xdoc = xeLook.OwnerDocument;
			AppendStateData(xdoc, xeLook, XMLConstants.EElement.StateDataDefault, ilLook.StateDataDefault);
			AppendStateData(xdoc, xeLook, XMLConstants.EElement.StateDataHover, ilLook.StateDataHover);
			AppendStateData(xdoc, xeLook, XMLConstants.EElement.StateDataExpanded, ilLook.StateDataExpanded);
		}

		/// <summary>
		/// All state values are plain strings and are copied without decoding.
		/// </summary>
		protected virtual void ReadStateData(XmlElement xeState, IItemLookStateData iData)
		{
			string s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.ItemCSSClass)) != null)
				iData.ItemCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.LeftImageCellCSSClass)) != null)
				iData.LeftImageCellCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.TextCellCSSClass)) != null)
				iData.TextCellCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.RightImageCellCSSClass)) != null)
				iData.RightImageCellCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.TextContainerCSSClass)) != null)
				iData.TextContainerCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.LeftImageCSSClass)) != null)
				iData.LeftImageCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.RightImageCSSClass)) != null)
				iData.RightImageCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.LeftImageContainerCSSClass)) != null)
				iData.LeftImageContainerCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.RightImageContainerCSSClass)) != null)
				iData.RightImageContainerCSSClass = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.LeftImageURL)) != null)
				iData.LeftImageURL = s;
			if ((s = XMLConstants.GetAttribute(xeState, XMLConstants.EAttribute.RightImageURL)) != null)
				iData.RightImageURL = s;
		}

		protected virtual void AppendStateData(XmlDocument xdoc, XmlElement xeLook, XMLConstants.EElement eElement, IItemLookStateData iData)
		{
			// A null state writes no child element, and reading back then leaves that state
			// untouched.
			if (iData == null)
			{
				return;
			}
			// The element name comes from EncodeElement. The read side must find it through the
			// matching StateData...XPath constant.
			XmlElement xeState = xdoc.CreateElement(XMLConstants.EncodeElement(eElement));
			WriteString(xeState, XMLConstants.EAttribute.ItemCSSClass, iData.ItemCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.LeftImageCellCSSClass, iData.LeftImageCellCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.TextCellCSSClass, iData.TextCellCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.RightImageCellCSSClass, iData.RightImageCellCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.TextContainerCSSClass, iData.TextContainerCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.LeftImageCSSClass, iData.LeftImageCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.RightImageCSSClass, iData.RightImageCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.LeftImageContainerCSSClass, iData.LeftImageContainerCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.RightImageContainerCSSClass, iData.RightImageContainerCSSClass);
			WriteString(xeState, XMLConstants.EAttribute.LeftImageURL, iData.LeftImageURL);
			WriteString(xeState, XMLConstants.EAttribute.RightImageURL, iData.RightImageURL);
			// The state element is attached only after all of its attributes are set.
			xeLook.AppendChild(xeState);
		}

		/// <summary>
		/// An attribute whose value is not a member name of the enum is treated as absent.
		/// </summary>
		protected static bool ReadEnum(XmlElement xeEl, XMLConstants.EAttribute eAttr, Type typeEnum, ref object oValue)
		{
			// When the attribute is absent, DecodeEnumValue is never called and oValue keeps its
			// previous content.
			string s = XMLConstants.GetAttribute(xeEl, eAttr);
			return s != null && XMLConstants.DecodeEnumValue(s, typeEnum, ref oValue);
		}

		protected static void WriteString(XmlElement xeEl, XMLConstants.EAttribute eAttr, string sValue)
		{
			// Null and "" are both left out, so an empty string cannot round-trip. An empty
			// ToolTip, for example, writes no attribute, and reading back keeps the previous
			// tooltip.
			if (!string.IsNullOrEmpty(sValue))
			{
				XMLConstants.SetAttribute(xeEl, eAttr, sValue);
			}
		}

		protected static void WriteUnit(XmlElement xeEl, XMLConstants.EAttribute eAttr, Unit uValue)
		{
			// Unit.Empty is left out. Other sizes use the invariant culture, so 1.5em is written
			// as "1.5em", which the readers' Unit.Parse(..., InvariantCulture) parses back
			// exactly.
			if (!uValue.IsEmpty)
			{
				XMLConstants.SetAttribute(xeEl, eAttr, uValue.ToString(CultureInfo.InvariantCulture));
			}
		}

		#endregion
	}
}
