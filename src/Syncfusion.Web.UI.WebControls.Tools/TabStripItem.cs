using System;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TabStripControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A tab of a tab strip. Its settings live in its view state, so the selected tab is kept over
	/// post backs; selecting a tab lets go of the tab selected beside it. Its sub tabs are the
	/// tabs of its sub panel, shown while it is selected.
	/// </summary>
	[Serializable]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[ToolboxItem(false)]
	public class TabStripItem : TabNode, ITabStripItemRenderingData, ITabStripItemSetup, ICommonItem, ICommonItemWithSubItems, IObjectWithID
	{
		private TabPanel m_tpSubPanel;

		public TabStripItem()
		{
		}

		#region Settings

		[DefaultValue(TabStripItemDefaults.Text)]
		public string Text
		{
			get { return (string)GetViewStateValue("Text", TabStripItemDefaults.Text); }
			set { ViewState["Text"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.ToolTip)]
		public string ToolTip
		{
			get { return (string)GetViewStateValue("ToolTip", TabStripItemDefaults.ToolTip); }
			set { ViewState["ToolTip"] = value; }
		}

		[DefaultValue(true)]
		public bool Visible
		{
			get { return (bool)GetViewStateValue("Visible", true); }
			set { ViewState["Visible"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.ImagePath)]
		[Editor(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers.TabImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImagePath
		{
			get { return (string)GetViewStateValue("ImagePath", TabStripItemDefaults.ImagePath); }
			set { ViewState["ImagePath"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.ImageHoverPath)]
		[Editor(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers.TabImageUrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string ImageHoverPath
		{
			get { return (string)GetViewStateValue("ImageHoverPath", TabStripItemDefaults.ImageHoverPath); }
			set { ViewState["ImageHoverPath"] = value; }
		}

		[DefaultValue("")]
		public string NavigateUrl
		{
			get { return (string)GetViewStateValue("NavigateUrl", string.Empty); }
			set { ViewState["NavigateUrl"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.ClientSideOnItemSelect)]
		public string ClientOnItemSelect
		{
			get { return (string)GetViewStateValue("ClientOnItemSelect", TabStripItemDefaults.ClientSideOnItemSelect); }
			set { ViewState["ClientOnItemSelect"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.ClientSideOnItemMouseOver)]
		public string ClientOnItemMouseOver
		{
			get { return (string)GetViewStateValue("ClientOnItemMouseOver", TabStripItemDefaults.ClientSideOnItemMouseOver); }
			set { ViewState["ClientOnItemMouseOver"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.ClientSideOnItemMouseOut)]
		public string ClientOnItemMouseOut
		{
			get { return (string)GetViewStateValue("ClientOnItemMouseOut", TabStripItemDefaults.ClientSideOnItemMouseOut); }
			set { ViewState["ClientOnItemMouseOut"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.TextPositon)]
		public TabTextLayout TextLayout
		{
			get { return (TabTextLayout)GetViewStateValue("TextLayout", TabStripItemDefaults.TextPositon); }
			set { ViewState["TextLayout"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.ImageAndTextPosition)]
		public TabImageAndTextPosition ImageAndTextPosition
		{
			get { return (TabImageAndTextPosition)GetViewStateValue("ImageAndTextPosition", TabStripItemDefaults.ImageAndTextPosition); }
			set { ViewState["ImageAndTextPosition"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.TextAlign)]
		public TabTextAlign TextAlign
		{
			get { return (TabTextAlign)GetViewStateValue("TextAlign", TabStripItemDefaults.TextAlign); }
			set { ViewState["TextAlign"] = value; }
		}

		/// <summary>
		/// The layout of the tab's sub tabs.
		/// </summary>
		[DefaultValue(TabStripItemDefaults.ChildLayout)]
		public TabLayout ChildLayout
		{
			get { return (TabLayout)GetViewStateValue("ChildLayout", TabStripItemDefaults.ChildLayout); }
			set { ViewState["ChildLayout"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.Look)]
		public string Look
		{
			get { return (string)GetViewStateValue("Look", TabStripItemDefaults.Look); }
			set { ViewState["Look"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.LookDisabled)]
		public string LookDisabled
		{
			get { return (string)GetViewStateValue("LookDisabled", TabStripItemDefaults.LookDisabled); }
			set { ViewState["LookDisabled"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.KeyboardShortcut)]
		public string KeyboardShortcut
		{
			get { return (string)GetViewStateValue("KeyboardShortcut", TabStripItemDefaults.KeyboardShortcut); }
			set { ViewState["KeyboardShortcut"] = KeyboardShortcutParser.ParseAndNormalize(value); }
		}

		[DefaultValue("")]
		public string TemplateID
		{
			get { return (string)GetViewStateValue("TemplateID", string.Empty); }
			set { ViewState["TemplateID"] = value; }
		}

		[DefaultValue(TabStripItemDefaults.Disabled)]
		public bool Disabled
		{
			get { return (bool)GetViewStateValue("Disabled", TabStripItemDefaults.Disabled); }
			set { ViewState["Disabled"] = value; }
		}

		/// <summary>
		/// Whether the tab is the selected one of its panel; selecting it lets go of the others.
		/// </summary>
		[DefaultValue(TabStripItemDefaults.Selected)]
		public bool Selected
		{
			get { return (bool)GetViewStateValue("Selected", TabStripItemDefaults.Selected); }
			set
			{
				ViewState["Selected"] = value;
				TabPanel tpPanel = ParentNode;
				if (value && null != tpPanel)
				{
					foreach (TabStripItem tsiSibling in tpPanel.Items)
					{
						if (tsiSibling != this && tsiSibling.Selected)
						{
							tsiSibling.ViewState["Selected"] = false;
						}
					}
				}
			}
		}

		[DefaultValue(TabPanelDefaults.PanelCSSClass)]
		public string SubPanelCSSClass
		{
			get { return SubPanel.PanelCSSClass; }
			set { SubPanel.PanelCSSClass = value; }
		}

		#endregion

		#region Tree

		/// <summary>
		/// The sub tabs of the tab.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TabItemCollection Items
		{
			get { return SubPanel.Items; }
		}

		IList ICommonItemWithSubItems.Items
		{
			get { return Items; }
		}

		/// <summary>
		/// The panel of the tab's sub tabs, made on first use.
		/// </summary>
		[Browsable(false)]
		public TabPanel SubPanel
		{
			get
			{
				if (null == m_tpSubPanel)
				{
					m_tpSubPanel = new TabPanel();
					m_tpSubPanel.ParentNode = this;
				}
				return m_tpSubPanel;
			}
		}

		/// <summary>
		/// The panel holding the tab.
		/// </summary>
		[Browsable(false)]
		public new TabPanel ParentNode
		{
			get { return base.ParentNode as TabPanel; }
			set { base.ParentNode = value; }
		}

		public override IList SubNodes
		{
			get { return (null == m_tpSubPanel) ? new ArrayList() : new ArrayList(new object[] { m_tpSubPanel }); }
			set
			{
				m_tpSubPanel = null;
				foreach (TabPanel tpPanel in value)
				{
					m_tpSubPanel = tpPanel;
					tpPanel.ParentNode = this;
				}
			}
		}

		public override bool HasSubNodes
		{
			get { return null != m_tpSubPanel && 0 < m_tpSubPanel.Items.Count; }
		}

		/// <summary>
		/// Whether the tab stands on the top level of its strip.
		/// </summary>
		[Browsable(false)]
		public bool IsRoot
		{
			get { return null == ParentNode || ParentNode.IsRoot; }
		}

		[Browsable(false)]
		public bool HasImage
		{
			get { return !Utilities.IsStringEmpty(ImagePath); }
		}

		[Browsable(false)]
		public string ImageFullPath
		{
			get { return Utilities.MakeImageURL(TabStrip.ImageBaseURL, ImagePath); }
		}

		[Browsable(false)]
		public string ImageHoverFullPath
		{
			get { return Utilities.MakeImageURL(TabStrip.ImageBaseURL, ImageHoverPath); }
		}

		#endregion

		#region Looks

		/// <summary>
		/// The strip's default look (its disabled one for a disabled tab) with the look the tab
		/// names merged into it.
		/// </summary>
		public TabStripItemLookBase GetCombinedItemLook()
		{
			TabStripItemLookCollection ilcLooks = TabStrip.ItemLooks;
			TabStripItemLookBase tilCombined = (TabStripItemLookBase)(Disabled ? ilcLooks.DefaultItemLookDisabled : ilcLooks.DefaultItemLook).Clone();
			string sLookID = Disabled ? LookDisabled : Look;
			TabStripItemLookBase tilNamed = Utilities.IsStringEmpty(sLookID) ? null : ilcLooks.Find(sLookID) as TabStripItemLookBase;
			if (null != tilNamed)
			{
				tilCombined.MergeIn(tilNamed);
			}
			return tilCombined;
		}

		/// <summary>
		/// The combined look's state data of the state the tab is in.
		/// </summary>
		public TabStripItemLookStateData GetCombinedItemLookStateData()
		{
			TabStripItemLookBase tilLook = GetCombinedItemLook();
			return tilLook.GetStateData((Selected && !Disabled) ? ETabLookState.Pushed : ETabLookState.Default) ?? tilLook.GetStateData(ETabLookState.Default);
		}

		/// <summary>
		/// Whether the top-level tab above this tab (or this tab, on the top level) is selected.
		/// </summary>
		public bool IsRootItemSelected()
		{
			TabStripItem tsiItem = this;
			while (!tsiItem.IsRoot)
			{
				tsiItem = tsiItem.ParentNode.ParentItem;
			}
			return tsiItem.Selected;
		}

		/// <summary>
		/// Whether one of the tab's sub tabs is selected.
		/// </summary>
		public bool IsSubItemSelected()
		{
			if (HasSubNodes)
			{
				foreach (TabStripItem tsiItem in Items)
				{
					if (tsiItem.Selected)
					{
						return true;
					}
				}
			}
			return false;
		}

		#endregion
	}
}
