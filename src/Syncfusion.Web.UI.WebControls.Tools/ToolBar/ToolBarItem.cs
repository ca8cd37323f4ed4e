/*
 * Keeps every setting in the control's view state through GetValue, which falls back to a
 * per-property default when the key is absent. Rendering data is computed from the parent toolbar
 * on each read. CombineLook copies the toolbar's default look and merges the named look into the
 * copy, and the image paths join the toolbar's ImageBaseURL with the item's URLs. When TemplateID
 * names a toolbar template, CreateChildControls instantiates it into a ToolBarTemplateContainer,
 * which GetService hands out after making sure child controls exist. Clone copies the settings
 * into a new item that has no parent.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.ToolBar.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// A button of a toolbar: one of the toolbar's child controls. Its settings live in its view
	/// state, so a toggle button's pushed state survives a post back; Inherit settings take the
	/// toolbar's. Its look is the toolbar's default look merged with the look it names.
	/// </summary>
	[ToolboxItem(false)]
	public class ToolBarItem : Control, IToolBarItemRendering, IToolBarItemSetup, IObjectWithID, IToolBarItemServiceProvider, ICloneable
	{
		/// <summary>
		/// Stays null unless CreateChildControls found the named template; it is rebuilt each time
		/// child controls are created.
		/// </summary>
		private ToolBarTemplateContainer m_tbtcContainer;

		#region Settings

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), DefaultValue(EButtonType.Regular), Description("Regular, toggle or drop-down button.")]
		public EButtonType ButtonType
		{
			// Each getter returns the default written beside it when the key is missing, so an
			// empty view state reads as the declared defaults.
			get { return (EButtonType)GetValue("ButtonType", EButtonType.Regular); }
			set { ViewState["ButtonType"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), DefaultValue(EAppearanceMode.Inherit), Description("Image, text or both; Inherit takes the toolbar's.")]
		public EAppearanceMode AppearanceMode
		{
			get { return (EAppearanceMode)GetValue("AppearanceMode", EAppearanceMode.Inherit); }
			set { ViewState["AppearanceMode"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), DefaultValue(""), Description("Text of the item.")]
		public string Text
		{
			get { return (string)GetValue("Text", string.Empty); }
			set { ViewState["Text"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), DefaultValue(""), Description("Tool tip of the item.")]
		public string ToolTip
		{
			get { return (string)GetValue("ToolTip", string.Empty); }
			set { ViewState["ToolTip"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Layout), DefaultValue(EHorizontalAlign.Inherit), Description("Horizontal alignment of the item's content.")]
		public EHorizontalAlign HorizontalAlign
		{
			get { return (EHorizontalAlign)GetValue("HorizontalAlign", EHorizontalAlign.Inherit); }
			set { ViewState["HorizontalAlign"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Layout), DefaultValue(EVerticalAlign.Inherit), Description("Vertical alignment of the item's content.")]
		public EVerticalAlign VerticalAlign
		{
			get { return (EVerticalAlign)GetValue("VerticalAlign", EVerticalAlign.Inherit); }
			set { ViewState["VerticalAlign"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Layout), DefaultValue(ETextPosition.Inherit), Description("Where the text stands beside the image.")]
		public ETextPosition TextPosition
		{
			get { return (ETextPosition)GetValue("TextPosition", ETextPosition.Inherit); }
			set { ViewState["TextPosition"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), DefaultValue(""), TypeConverter(typeof(Designers.TemplateAsStringTypeConverter)), Description("ID of the toolbar template the item shows.")]
		public string TemplateID
		{
			get { return (string)GetValue("TemplateID", string.Empty); }
			set { ViewState["TemplateID"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), DefaultValue(""), Description("Image of the item, relative to the toolbar's ImageBaseURL.")]
		public string ImageURL
		{
			get { return (string)GetValue("ImageURL", string.Empty); }
			set { ViewState["ImageURL"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.ImageSettings), DefaultValue(""), Description("Image of the item under the mouse.")]
		public string ImageHoverURL
		{
			get { return (string)GetValue("ImageHoverURL", string.Empty); }
			set { ViewState["ImageHoverURL"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.LookSettings), DefaultValue(""), TypeConverter(typeof(Designers.ItemLookAsStringTypeConverter)), Description("ID of the item look merged into the default look.")]
		public string Look
		{
			get { return (string)GetValue("Look", string.Empty); }
			set { ViewState["Look"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.LookSettings), DefaultValue(""), TypeConverter(typeof(Designers.ItemLookAsStringTypeConverter)), Description("ID of the item look merged into the default disabled look.")]
		public string LookDisabled
		{
			get { return (string)GetValue("LookDisabled", string.Empty); }
			set { ViewState["LookDisabled"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), DefaultValue(""), Description("Keyboard shortcut, such as Alt+S.")]
		public string KeyboardShortcut
		{
			get { return (string)GetValue("KeyboardShortcut", string.Empty); }
			// Stores the parser's normalized form, not the raw text, so the getter may return a
			// string different from the one assigned.
			set { ViewState["KeyboardShortcut"] = KeyboardShortcutParser.ParseAndNormalize(value); }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), DefaultValue(false), Description("Whether a toggle button is pushed.")]
		public bool Pushed
		{
			get { return (bool)GetValue("Pushed", false); }
			set { ViewState["Pushed"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Appearance), DefaultValue(false), Description("Whether text too long for the item ends in an ellipsis.")]
		public bool ShowEllipsis
		{
			get { return (bool)GetValue("ShowEllipsis", false); }
			set { ViewState["ShowEllipsis"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Behavior), DefaultValue(false), Description("Whether the item is disabled.")]
		public bool Disabled
		{
			get { return (bool)GetValue("Disabled", false); }
			set { ViewState["Disabled"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Action), DefaultValue(""), Description("Client-side function to call when the item is selected.")]
		public string ClientOnItemSelect
		{
			get { return (string)GetValue("ClientOnItemSelect", string.Empty); }
			set { ViewState["ClientOnItemSelect"] = value; }
		}

		[CategoryEx(CategoryExAttribute.ECategory.Action), DefaultValue(""), Description("Client-side function to call when a drop-down button drops down.")]
		public string ClientOnItemDropDown
		{
			get { return (string)GetValue("ClientOnItemDropDown", string.Empty); }
			set { ViewState["ClientOnItemDropDown"] = value; }
		}

		#endregion

		#region Rendering data

		/// <summary>
		/// The toolbar the item belongs to.
		/// </summary>
		[Browsable(false)]
		public ToolBar ToolBar
		{
			// This is null when the item is not a direct child of a ToolBar. ImageFullPath,
			// ImageHoverFullPath and CombineLook dereference it, so the item must be placed in a
			// toolbar before they are read.
			get { return Parent as ToolBar; }
		}

		[Browsable(false)]
		public ItemLook CombinedLook
		{
			// A new copy is built on every read, so changes to the returned look do not reach the
			// toolbar's looks and are lost on the next read.
			get { return CombineLook(false); }
		}

		[Browsable(false)]
		public ItemLook CombinedLookDisabled
		{
			get { return CombineLook(true); }
		}

		/// <summary>
		/// The look the item shows: the combined disabled look when it is disabled.
		/// </summary>
		public ItemLook GetItemLook()
		{
			return Disabled ? CombinedLookDisabled : CombinedLook;
		}

		[Browsable(false)]
		public string ImageFullPath
		{
			get { return Utilities.MakeImageURL(ToolBar.ImageBaseURL, ImageURL); }
		}

		[Browsable(false)]
		public string ImageHoverFullPath
		{
			get { return Utilities.MakeImageURL(ToolBar.ImageBaseURL, ImageHoverURL); }
		}

		#endregion

		/// <summary>
		/// The client ID manager of the item's elements, and the container of its template.
		/// </summary>
		public object GetService(Type typeService)
		{
			object oService = null;
			// Compares the exact type, so a request for a type derived from either service gets
			// null, as does any other type.
			if (typeof(ClientIDManager) == typeService)
			{
				// Creates a new manager on each call, built from the item's ID.
				oService = new ClientIDManager(ID);
			}
			else if (typeof(ToolBarTemplateContainer) == typeService)
			{
				// Creates the template container first if needed; the result is still null when
				// TemplateID is empty or names no template with content.
				EnsureChildControls();
				oService = m_tbtcContainer;
			}
			return oService;
		}

		/// <summary>
		/// A copy of the item's settings.
		/// </summary>
		public object Clone()
		{
			// Settings are copied through the properties, so unset values read as defaults and are
			// then stored explicitly in the clone's view state. The shortcut also passes through
			// the parser again. Child controls and the parent are not copied, so the clone's
			// ToolBar is null until the clone is added to a toolbar.
			ToolBarItem tbiClone = new ToolBarItem();
			tbiClone.ID = ID;
			tbiClone.ButtonType = ButtonType;
			tbiClone.AppearanceMode = AppearanceMode;
			tbiClone.Text = Text;
			tbiClone.ToolTip = ToolTip;
			tbiClone.HorizontalAlign = HorizontalAlign;
			tbiClone.VerticalAlign = VerticalAlign;
			tbiClone.TextPosition = TextPosition;
			tbiClone.TemplateID = TemplateID;
			tbiClone.ImageURL = ImageURL;
			tbiClone.ImageHoverURL = ImageHoverURL;
			tbiClone.Look = Look;
			tbiClone.LookDisabled = LookDisabled;
			tbiClone.KeyboardShortcut = KeyboardShortcut;
			tbiClone.Pushed = Pushed;
			tbiClone.ShowEllipsis = ShowEllipsis;
			tbiClone.Disabled = Disabled;
			tbiClone.ClientOnItemSelect = ClientOnItemSelect;
			tbiClone.ClientOnItemDropDown = ClientOnItemDropDown;
			return tbiClone;
		}

		/// <summary>
		/// Instantiates the toolbar template the item names, so its controls take part in the
		/// page's life; the template renderer shows the container in the item's place.
		/// </summary>
		protected override void CreateChildControls()
		{
			// Clearing first keeps repeated calls from stacking template instances.
			Controls.Clear();
			m_tbtcContainer = null;
			ToolBar tbToolBar = ToolBar;
			if (null != tbToolBar && !Utilities.IsStringEmpty(TemplateID))
			{
				TemplateControlBase tcbTemplate = tbToolBar.Templates.Find(TemplateID);
				if (null != tcbTemplate && null != tcbTemplate.Template)
				{
					m_tbtcContainer = new ToolBarTemplateContainer(this);
					// The template's controls go into the container before the container joins
					// Controls, and DataBind runs after it joins, so binding expressions are
					// evaluated with the container in the control tree.
					tcbTemplate.Template.InstantiateIn(m_tbtcContainer);
					Controls.Add(m_tbtcContainer);
					m_tbtcContainer.DataBind();
				}
			}
		}

		private object GetValue(string sKey, object oDefault)
		{
			object oValue = ViewState[sKey];
			// The view state returns null for a missing key, so a stored null also reads as the
			// default.
			return (null == oValue) ? oDefault : oValue;
		}

		/// <summary>
		/// A copy of the toolbar's default (or default disabled) look with the look the item names
		/// merged into it.
		/// </summary>
		private ItemLook CombineLook(bool bDisabled)
		{
			ItemLookCollection ilcLooks = ToolBar.ItemLooks;
			// Clones the toolbar's default look so that the merge below never alters the shared
			// default.
			ItemLook ilCombined = (ItemLook)(bDisabled ? ilcLooks.DefaultItemLookDisabled : ilcLooks.DefaultItemLook).Clone();
			string sLookID = bDisabled ? LookDisabled : Look;
			// An empty ID, an ID with no match, or a match that is not an ItemLook all leave the
			// plain default copy. For example, Look = "Hot" found as an ItemLook is merged into
			// the copy.
			ItemLook ilNamed = Utilities.IsStringEmpty(sLookID) ? null : ilcLooks.Find(sLookID) as ItemLook;
			if (null != ilNamed)
			{
				ilCombined.MergeIn(ilNamed);
			}
			return ilCombined;
		}
	}
}
