using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// An item of a group bar (of the GroupBar built on the hierarchy-control base): a top item is
	/// a group, whose sub items show while it is expanded; a sub item is selected by a click. Its
	/// settings live in its view state, so the expanded groups and the selected item are kept
	/// over post backs.
	/// </summary>
	[Serializable]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[ToolboxItem(false)]
	public class GroupBarItem : GroupBarNode, ICommonItem, ICommonItemWithSubItems, IGroupItemRenderingData, IClientSideEvents, IObjectWithID
	{
		private GroupBarPanel m_gbpSubPanel;

		public GroupBarItem()
		{
		}

		#region Settings

		[DefaultValue("")]
		public string Text
		{
			get { return (string)GetViewStateValue("Text", string.Empty); }
			set { ViewState["Text"] = value; }
		}

		[DefaultValue("")]
		public string ToolTip
		{
			get { return (string)GetViewStateValue("ToolTip", string.Empty); }
			set { ViewState["ToolTip"] = value; }
		}

		[DefaultValue("")]
		public string NavigateUrl
		{
			get { return (string)GetViewStateValue("NavigateUrl", string.Empty); }
			set { ViewState["NavigateUrl"] = value; }
		}

		[DefaultValue("")]
		[Editor(typeof(GroupBarImageUrlEditor), typeof(UITypeEditor))]
		public string ImagePath
		{
			get { return (string)GetViewStateValue("ImagePath", string.Empty); }
			set { ViewState["ImagePath"] = value; }
		}

		[DefaultValue("")]
		[Editor(typeof(GroupBarImageUrlEditor), typeof(UITypeEditor))]
		public string ImageHoverPath
		{
			get { return (string)GetViewStateValue("ImageHoverPath", string.Empty); }
			set { ViewState["ImageHoverPath"] = value; }
		}

		/// <summary>
		/// The image of a group shown while it is expanded (the collapse image, when none).
		/// </summary>
		[DefaultValue("")]
		[Editor(typeof(GroupBarImageUrlEditor), typeof(UITypeEditor))]
		public string ExpandImageURL
		{
			get { return (string)GetViewStateValue("ExpandImageURL", string.Empty); }
			set { ViewState["ExpandImageURL"] = value; }
		}

		/// <summary>
		/// The image of a group shown while it is collapsed (the expand image, when none).
		/// </summary>
		[DefaultValue("")]
		[Editor(typeof(GroupBarImageUrlEditor), typeof(UITypeEditor))]
		public string CollapseImageURL
		{
			get { return (string)GetViewStateValue("CollapseImageURL", string.Empty); }
			set { ViewState["CollapseImageURL"] = value; }
		}

		[DefaultValue(GroupBarItemDefaults.TextPosition)]
		public GroupBarTextPosition TextPosition
		{
			get { return (GroupBarTextPosition)GetViewStateValue("TextPosition", GroupBarItemDefaults.TextPosition); }
			set { ViewState["TextPosition"] = value; }
		}

		[DefaultValue(GroupBarItemDefaults.KeyboardShortcut)]
		public string KeyboardShortcut
		{
			get { return (string)GetViewStateValue("KeyboardShortcut", GroupBarItemDefaults.KeyboardShortcut); }
			set { ViewState["KeyboardShortcut"] = KeyboardShortcutParser.ParseAndNormalize(value); }
		}

		[DefaultValue("")]
		public string Look
		{
			get { return (string)GetViewStateValue("Look", string.Empty); }
			set { ViewState["Look"] = value; }
		}

		[DefaultValue("")]
		public string LookDisabled
		{
			get { return (string)GetViewStateValue("LookDisabled", string.Empty); }
			set { ViewState["LookDisabled"] = value; }
		}

		[DefaultValue("")]
		public string TemplateID
		{
			get { return (string)GetViewStateValue("TemplateID", string.Empty); }
			set { ViewState["TemplateID"] = value; }
		}

		[DefaultValue(false)]
		public bool Disabled
		{
			get { return (bool)GetViewStateValue("Disabled", false); }
			set { ViewState["Disabled"] = value; }
		}

		/// <summary>
		/// Whether a group shows its sub items.
		/// </summary>
		[DefaultValue(GroupBarItemDefaults.Expanded)]
		public bool Expanded
		{
			get { return (bool)GetViewStateValue("Expanded", GroupBarItemDefaults.Expanded); }
			set { ViewState["Expanded"] = value; }
		}

		/// <summary>
		/// Whether the item is the selected item of its group bar.
		/// </summary>
		[DefaultValue(GroupBarItemDefaults.Selected)]
		public bool Selected
		{
			get { return (bool)GetViewStateValue("Selected", GroupBarItemDefaults.Selected); }
			set { ViewState["Selected"] = value; }
		}

		[DefaultValue("")]
		public string ClientOnItemSelect
		{
			get { return (string)GetViewStateValue("ClientOnItemSelect", string.Empty); }
			set { ViewState["ClientOnItemSelect"] = value; }
		}

		[DefaultValue(GroupBarItemDefaults.ClientSideOnItemExpand)]
		public string ClientSideOnItemExpand
		{
			get { return (string)GetViewStateValue("ClientSideOnItemExpand", GroupBarItemDefaults.ClientSideOnItemExpand); }
			set { ViewState["ClientSideOnItemExpand"] = value; }
		}

		[DefaultValue(GroupBarItemDefaults.ClientSideOnItemCollapsed)]
		public string ClientSideOnItemCollapsed
		{
			get { return (string)GetViewStateValue("ClientSideOnItemCollapsed", GroupBarItemDefaults.ClientSideOnItemCollapsed); }
			set { ViewState["ClientSideOnItemCollapsed"] = value; }
		}

		[DefaultValue(GroupBarItemDefaults.ClientSideOnMouseOver)]
		public string ClientSideOnMouseOver
		{
			get { return (string)GetViewStateValue("ClientSideOnMouseOver", GroupBarItemDefaults.ClientSideOnMouseOver); }
			set { ViewState["ClientSideOnMouseOver"] = value; }
		}

		[DefaultValue(GroupBarItemDefaults.ClientOnMouseOut)]
		public string ClientSideOnMouseOut
		{
			get { return (string)GetViewStateValue("ClientSideOnMouseOut", GroupBarItemDefaults.ClientOnMouseOut); }
			set { ViewState["ClientSideOnMouseOut"] = value; }
		}

		string IClientSideEvents.ClientSideOnSelect
		{
			get { return ClientOnItemSelect; }
			set { ClientOnItemSelect = value; }
		}

		#endregion

		#region Tree

		/// <summary>
		/// The sub items of the item (of a group).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GroupBarItemCollection Items
		{
			get { return SubPanel.Items; }
		}

		IList ICommonItemWithSubItems.Items
		{
			get { return Items; }
		}

		/// <summary>
		/// The panel of the item's sub items, made on first use.
		/// </summary>
		[Browsable(false)]
		public GroupBarPanel SubPanel
		{
			get
			{
				if (null == m_gbpSubPanel)
				{
					m_gbpSubPanel = new GroupBarPanel();
					m_gbpSubPanel.ParentNode = this;
				}
				return m_gbpSubPanel;
			}
		}

		public override IList SubNodes
		{
			get { return (null == m_gbpSubPanel) ? new ArrayList() : new ArrayList(new object[] { m_gbpSubPanel }); }
			set
			{
				m_gbpSubPanel = null;
				foreach (GroupBarPanel gbpPanel in value)
				{
					m_gbpSubPanel = gbpPanel;
					gbpPanel.ParentNode = this;
				}
			}
		}

		public override bool HasSubNodes
		{
			get { return null != m_gbpSubPanel && 0 < m_gbpSubPanel.Items.Count; }
		}

		/// <summary>
		/// The item whose sub item this is; null for a group.
		/// </summary>
		[Browsable(false)]
		public GroupBarItem ParentItem
		{
			get
			{
				GroupBarPanel gbpPanel = ParentNode as GroupBarPanel;
				return (null == gbpPanel) ? null : gbpPanel.ParentItem;
			}
		}

		/// <summary>
		/// Whether the item is a group (on the top level).
		/// </summary>
		[Browsable(false)]
		public bool IsRoot
		{
			get { return null == ParentItem; }
		}

		#endregion

		#region Rendering data

		[Browsable(false)]
		public bool HasImage
		{
			get { return !Utilities.IsStringEmpty(ImagePath); }
		}

		[Browsable(false)]
		public bool IsExpanded
		{
			get { return Expanded; }
		}

		[Browsable(false)]
		public string ImageFullPath
		{
			get { return HasImage ? Utilities.MakeImageURL(GroupBar.ImageBaseURL, ImagePath) : string.Empty; }
		}

		[Browsable(false)]
		public string ImageHoverFullPath
		{
			get { return Utilities.IsStringEmpty(ImageHoverPath) ? string.Empty : Utilities.MakeImageURL(GroupBar.ImageBaseURL, ImageHoverPath); }
		}

		[Browsable(false)]
		public GroupBarItemLookBase CombinedLook
		{
			get { return GetCombinedItemLook(false); }
		}

		[Browsable(false)]
		public GroupBarItemLookBase CombinedLookDisabled
		{
			get { return GetCombinedItemLook(true); }
		}

		/// <summary>
		/// The client-side select handler of the item, or the group bar's.
		/// </summary>
		public string GetClientSide()
		{
			return Utilities.IsStringEmpty(ClientOnItemSelect) ? GroupBar.ClientSideOnSelect : ClientOnItemSelect;
		}

		public string GetLookDisabled()
		{
			return LookDisabled;
		}

		/// <summary>
		/// The item's look (its disabled look for bDisabled): the group bar's default look (or its
		/// auto format's look for the item) with the look the item names merged into it.
		/// </summary>
		public GroupBarItemLookBase GetCombinedItemLook(bool bDisabled)
		{
			GroupBar gbBar = GroupBar;
			IItemLookCollection ilcLooks = gbBar.ItemLooks;
			GroupBarAutoFormatSettingBase afFormat = gbBar.CurrentAutoFormat;
			IItemLook ilBase = (null != afFormat && afFormat.UseAutoFormat) ? afFormat.GetAutoFormatItemLook(this, bDisabled)
				: (bDisabled ? ilcLooks.DefaultItemLookDisabled : ilcLooks.DefaultItemLook);
			GroupBarItemLookBase gblCombined = (GroupBarItemLookBase)ilBase.Clone();
			string sLookID = bDisabled ? LookDisabled : Look;
			GroupBarItemLookBase gblNamed = Utilities.IsStringEmpty(sLookID) ? null : ilcLooks.Find(sLookID) as GroupBarItemLookBase;
			if (null != gblNamed)
			{
				gblCombined.MergeIn(gblNamed);
			}
			return gblCombined;
		}

		#endregion
	}
}
