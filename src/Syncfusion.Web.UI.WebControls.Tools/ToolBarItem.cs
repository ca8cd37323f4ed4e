using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using AppearanceMode = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.AppearanceMode;
using HorizontalAlign = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.HorizontalAlign;
using VerticalAlign = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.VerticalAlign;
using TextPosition = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.TextPosition;
using ToolBarButtonType = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.ToolBarButtonType;
using ToolBarItemDefaults = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.ToolBarItemDefaults;
using IToolBarItemRendering = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.IToolBarItemRendering;
using IToolBarItemSetup = Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.IToolBarItemSetup;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// An item of a toolbar (of the ToolBarControl generation): a regular, toggle or drop-down
	/// button showing its image, its text or both (AppearanceMode, else the toolbar's), or the
	/// template it names. Its settings live in its view state, so a toggle button stays pushed
	/// over post backs.
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	public class ToolBarItem : HierarchyNode, IToolBarItemRendering, IToolBarItemSetup, ICommonItem, IObjectWithID
	{
		public ToolBarItem()
		{
		}

		#region Settings

		private object GetValue(string sKey, object oDefault)
		{
			return GetViewStateValue(sKey, oDefault);
		}

		[DefaultValue(ToolBarItemDefaults.ButtonType)]
		public ToolBarButtonType ButtonType
		{
			get { return (ToolBarButtonType)GetValue("ButtonType", ToolBarItemDefaults.ButtonType); }
			set { ViewState["ButtonType"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.AppearanceMode)]
		public AppearanceMode AppearanceMode
		{
			get { return (AppearanceMode)GetValue("AppearanceMode", ToolBarItemDefaults.AppearanceMode); }
			set { ViewState["AppearanceMode"] = value; }
		}

		[DefaultValue("")]
		public string NavigateUrl
		{
			get { return (string)GetValue("NavigateUrl", string.Empty); }
			set { ViewState["NavigateUrl"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.Text)]
		public string Text
		{
			get { return (string)GetValue("Text", ToolBarItemDefaults.Text); }
			set { ViewState["Text"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.ToolTip)]
		public string ToolTip
		{
			get { return (string)GetValue("ToolTip", ToolBarItemDefaults.ToolTip); }
			set { ViewState["ToolTip"] = value; }
		}

		[DefaultValue(true)]
		public bool Visible
		{
			get { return (bool)GetValue("Visible", true); }
			set { ViewState["Visible"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.HorizontalAlign)]
		public HorizontalAlign HorizontalAlign
		{
			get { return (HorizontalAlign)GetValue("HorizontalAlign", ToolBarItemDefaults.HorizontalAlign); }
			set { ViewState["HorizontalAlign"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.VerticalAlign)]
		public VerticalAlign VerticalAlign
		{
			get { return (VerticalAlign)GetValue("VerticalAlign", ToolBarItemDefaults.VerticalAlign); }
			set { ViewState["VerticalAlign"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.TextPosition)]
		public TextPosition TextPosition
		{
			get { return (TextPosition)GetValue("TextPosition", ToolBarItemDefaults.TextPosition); }
			set { ViewState["TextPosition"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.TemplateID)]
		public string TemplateID
		{
			get { return (string)GetValue("TemplateID", ToolBarItemDefaults.TemplateID); }
			set { ViewState["TemplateID"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.ImagePath)]
		public string ImagePath
		{
			get { return (string)GetValue("ImagePath", ToolBarItemDefaults.ImagePath); }
			set { ViewState["ImagePath"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.ImageHoverPath)]
		public string ImageHoverPath
		{
			get { return (string)GetValue("ImageHoverPath", ToolBarItemDefaults.ImageHoverPath); }
			set { ViewState["ImageHoverPath"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.Look)]
		public string Look
		{
			get { return (string)GetValue("Look", ToolBarItemDefaults.Look); }
			set { ViewState["Look"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.LookDisabled)]
		public string LookDisabled
		{
			get { return (string)GetValue("LookDisabled", ToolBarItemDefaults.LookDisabled); }
			set { ViewState["LookDisabled"] = value; }
		}

		/// <summary>
		/// The shortcut shown as the tool tip of an item without one; its key is underlined in
		/// the text.
		/// </summary>
		[DefaultValue(ToolBarItemDefaults.KeyboardShortcut)]
		public string KeyboardShortcut
		{
			get { return (string)GetValue("KeyboardShortcut", ToolBarItemDefaults.KeyboardShortcut); }
			set { ViewState["KeyboardShortcut"] = KeyboardShortcutParser.ParseAndNormalize(value); }
		}

		/// <summary>
		/// Whether a toggle button is pushed.
		/// </summary>
		[DefaultValue(ToolBarItemDefaults.Pushed)]
		public bool Pushed
		{
			get { return (bool)GetValue("Pushed", ToolBarItemDefaults.Pushed); }
			set { ViewState["Pushed"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.ShowEllipsis)]
		public bool ShowEllipsis
		{
			get { return (bool)GetValue("ShowEllipsis", ToolBarItemDefaults.ShowEllipsis); }
			set { ViewState["ShowEllipsis"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.TextWrap)]
		public bool TextWrap
		{
			get { return (bool)GetValue("TextWrap", ToolBarItemDefaults.TextWrap); }
			set { ViewState["TextWrap"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.Disabled)]
		public bool Disabled
		{
			get { return (bool)GetValue("Disabled", ToolBarItemDefaults.Disabled); }
			set { ViewState["Disabled"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.ClientOnItemSelect)]
		public string ClientOnItemSelect
		{
			get { return (string)GetValue("ClientOnItemSelect", ToolBarItemDefaults.ClientOnItemSelect); }
			set { ViewState["ClientOnItemSelect"] = value; }
		}

		[DefaultValue(ToolBarItemDefaults.ClientOnItemDropDown)]
		public string ClientOnItemDropDown
		{
			get { return (string)GetValue("ClientOnItemDropDown", ToolBarItemDefaults.ClientOnItemDropDown); }
			set { ViewState["ClientOnItemDropDown"] = value; }
		}

		#endregion

		#region Tree

		public override IList SubNodes
		{
			get { return new ArrayList(); }
			set { }
		}

		/// <summary>
		/// The toolbar the item belongs to.
		/// </summary>
		[Browsable(false)]
		public ToolBarControl.ToolBar ToolBar
		{
			get
			{
				IItemHost iHost = Host;
				return (null == iHost) ? null : iHost.GetService(typeof(WebControl)) as ToolBarControl.ToolBar;
			}
		}

		/// <summary>
		/// The name of the item in the IDs of its elements: its ID, or its unique ID when it has
		/// none.
		/// </summary>
		[Browsable(false)]
		public string ClientID
		{
			get { return Utilities.IsStringEmpty(ID) ? UniqueID : ID; }
		}

		[Browsable(false)]
		public bool HasImage
		{
			get { return !Utilities.IsStringEmpty(ImagePath); }
		}

		[Browsable(false)]
		public string ImageFullPath
		{
			get { return HasImage ? Utilities.MakeImageURL(ToolBar.ImageBaseURL, ImagePath) : string.Empty; }
		}

		[Browsable(false)]
		public string ImageHoverFullPath
		{
			get { return Utilities.IsStringEmpty(ImageHoverPath) ? string.Empty : Utilities.MakeImageURL(ToolBar.ImageBaseURL, ImageHoverPath); }
		}

		/// <summary>
		/// What the item shows once its appearance mode (or the toolbar's, for Inherit) is
		/// inherited: None for an image only item.
		/// </summary>
		public ToolBarControl.InheritAppearanceMode GetInheritAppearanceMode()
		{
			AppearanceMode eMode = (AppearanceMode.Inherit == AppearanceMode && null != ToolBar) ? ToolBar.AppearanceMode : AppearanceMode;
			switch (eMode)
			{
				case AppearanceMode.ImageOnly: return ToolBarControl.InheritAppearanceMode.None;
				case AppearanceMode.TextOnly: return ToolBarControl.InheritAppearanceMode.TextOnly;
				default: return ToolBarControl.InheritAppearanceMode.ImageAndText;
			}
		}

		#endregion

		#region Looks

		/// <summary>
		/// The toolbar's default look with the look the item names merged into it.
		/// </summary>
		[Browsable(false)]
		public ToolBarItemLookBase CombinedLook
		{
			get { return GetItemLook(false); }
		}

		/// <summary>
		/// The toolbar's disabled look with the item's disabled look merged into it.
		/// </summary>
		[Browsable(false)]
		public ToolBarItemLookBase CombinedLookDisabled
		{
			get { return GetItemLook(true); }
		}

		/// <summary>
		/// The look of the state the item is in (disabled or not).
		/// </summary>
		public ToolBarItemLookBase GetItemLook()
		{
			return GetItemLook(Disabled);
		}

		public ToolBarItemLookBase GetItemLook(bool bIsDisabled)
		{
			IItemLookCollection ilcLooks = ToolBar.ItemLooks;
			ToolBarItemLookBase tilCombined = (ToolBarItemLookBase)(bIsDisabled ? ilcLooks.DefaultItemLookDisabled : ilcLooks.DefaultItemLook).Clone();
			string sLookID = bIsDisabled ? LookDisabled : Look;
			ToolBarItemLookBase tilNamed = Utilities.IsStringEmpty(sLookID) ? null : ilcLooks.Find(sLookID) as ToolBarItemLookBase;
			if (null != tilNamed)
			{
				tilCombined.MergeIn(tilNamed);
			}
			return tilCombined;
		}

		#endregion
	}
}
