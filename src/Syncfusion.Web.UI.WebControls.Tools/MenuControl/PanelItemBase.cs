using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// An item of a menu panel: a common item or a separator, with its text (an '&amp;' marks its
	/// mnemonic), keyboard shortcut, check mark, disabled and visible states, the URL it goes to
	/// or the client function it calls, its template, and the panel of its sub items (made when
	/// it is first asked for). Its settings are kept in its view state, with those of its sub
	/// panel.
	/// </summary>
	[Serializable]
	public abstract class PanelItemBase : MenuNode, ICommonItemWithSubItems, IPanelItemSetup, IPanelItemGenericData, IPanelItemRenderingData
	{
		protected PanelItemBase()
		{
		}

		internal PanelItemBase(IItemHost iHost) : base(iHost)
		{
		}

		protected PanelItemBase(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		private object GetValue(string sKey, object oDefault)
		{
			object oValue = ViewState[sKey];
			return (null == oValue) ? oDefault : oValue;
		}

		#region Properties

		[DefaultValue(MenuItemDefaults.Class)]
		public MenuItemClass ItemClass
		{
			get { return GetItemClass(); }
			set { SetItemClass(value); }
		}

		[DefaultValue(MenuItemDefaults.Text)]
		[Localizable(true)]
		public virtual string Text
		{
			get { return GetText(); }
			set { SetText(value); }
		}

		/// <summary>
		/// The letter after the first '&amp;' of the text (upper case), else the first letter of
		/// the text; '\0' for an empty text.
		/// </summary>
		[Browsable(false)]
		public char Mnemonic
		{
			get { return GetMnemonic(); }
		}

		[DefaultValue(MenuItemDefaults.Disabled)]
		public virtual bool Disabled
		{
			get { return GetDisabled(); }
			set { SetDisabled(value); }
		}

		/// <summary>
		/// Whether a click on the item selects it (and posts it back); a heading is not
		/// selectable.
		/// </summary>
		[DefaultValue(MenuItemDefaults.Selectable)]
		public bool Selectable
		{
			get { return GetSelectable(); }
			set { ViewState["Selectable"] = value; }
		}

		[DefaultValue(MenuItemDefaults.Checked)]
		public bool Checked
		{
			get { return GetChecked(); }
			set { SetChecked(value); }
		}

		/// <summary>
		/// The key combination (as Ctrl+O) shown after the text and selecting the item on the
		/// client.
		/// </summary>
		[DefaultValue(MenuItemDefaults.KeyboardShortcut)]
		public string KeyboardShortcut
		{
			get { return GetKeyboardShortcut(); }
			set { SetKeyboardShortcut(value); }
		}

		[DefaultValue(MenuItemDefaults.ToolTip)]
		[Localizable(true)]
		public virtual string ToolTip
		{
			get { return GetToolTip(); }
			set { SetToolTip(value); }
		}

		[DefaultValue(true)]
		public bool Visible
		{
			get { return GetVisible(); }
			set { SetVisible(value); }
		}

		[DefaultValue(MenuItemDefaults.NavigateUrl)]
		public virtual string NavigateUrl
		{
			get { return GetNavigateUrl(); }
			set { SetNavigateUrl(value); }
		}

		/// <summary>
		/// The client function called when the item is selected; returning false cancels the
		/// selection.
		/// </summary>
		[DefaultValue(MenuItemDefaults.ClientOnItemSelect)]
		public virtual string ClientOnItemSelect
		{
			get { return GetClientOnItemSelect(); }
			set { SetClientOnItemSelect(value); }
		}

		[DefaultValue(MenuItemDefaults.TemplateID)]
		[TypeConverter(typeof(Syncfusion.Web.UI.WebControls.Tools.Common.Designers.TemplateAsStringTypeConverter))]
		public virtual string TemplateID
		{
			get { return GetTemplateID(); }
			set { SetTemplateID(value); }
		}

		[DefaultValue(MenuItemDefaults.TemplateAreaFill)]
		public MenuItemTemplateAreaFill TemplateAreaFill
		{
			get { return GetTemplateAreaFill(); }
			set { SetTemplateAreaFill(value); }
		}

		/// <summary>
		/// The layout of the item's sub menu.
		/// </summary>
		[DefaultValue(MenuItemBindingDefaults.PopupLayout)]
		public MenuPanelLayout PopupLayout
		{
			get { return (null == SubMenu) ? MenuItemBindingDefaults.PopupLayout : ((PanelBase)SubMenu).Layout; }
			set { SubPanel.Layout = value; }
		}

		/// <summary>
		/// Whether the item was the last one selected (on the client or in code).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Selected
		{
			get { return (bool)GetValue("Selected", MenuItemDefaults.Selected); }
			set { ViewState["Selected"] = value; }
		}

		[Browsable(false)]
		public MenuItemState CombinedState
		{
			get
			{
				MenuItemState eState = MenuItemState.Default;
				if (Disabled)
				{
					eState |= MenuItemState.Disabled;
				}
				if (Checked)
				{
					eState |= MenuItemState.Checked;
				}
				if (Selected)
				{
					eState |= MenuItemState.Selected;
				}
				return eState;
			}
		}

		/// <summary>
		/// The panel of the item's sub items, made when first asked for.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PanelBase SubPanel
		{
			get
			{
				PanelBase pbPanel = SubMenu as PanelBase;
				if (null == pbPanel)
				{
					pbPanel = (PanelBase)MenuBuilder.CreatePanel(this, Host);
					if (IsTrackingViewState)
					{
						((IStateManager)pbPanel).TrackViewState();
					}
				}
				return pbPanel;
			}
		}

		/// <summary>
		/// The item's sub items.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Panel Items
		{
			get { return (Panel)SubPanel; }
		}

		IList ICommonItemWithSubItems.Items
		{
			get { return SubPanel; }
		}

		/// <summary>
		/// The panel the item is in.
		/// </summary>
		[Browsable(false)]
		public PanelBase HostPanel
		{
			get { return ParentNode as PanelBase; }
		}

		IPanelGenericData IPanelItemGenericData.HostPanel
		{
			get { return HostPanel; }
		}

		#endregion

		#region IPanelItemSetup, IPanelItemGenericData

		public void SetItemClass(MenuItemClass emicValue) { ViewState["ItemClass"] = emicValue; }
		public MenuItemClass GetItemClass() { return (MenuItemClass)GetValue("ItemClass", MenuItemDefaults.Class); }

		public void SetText(string sValue) { ViewState["Text"] = sValue; }
		public string GetText() { return (string)GetValue("Text", MenuItemDefaults.Text); }

		public char GetMnemonic()
		{
			string sText = GetText();
			int nPos = sText.IndexOf('&');
			if (0 <= nPos && nPos < sText.Length - 1 && char.IsLetterOrDigit(sText[nPos + 1]))
			{
				return char.ToUpperInvariant(sText[nPos + 1]);
			}
			string sPlain = sText.Replace("&", string.Empty);
			return (0 < sPlain.Length) ? char.ToUpperInvariant(sPlain[0]) : '\0';
		}

		public void SetDisabled(bool bValue) { ViewState["Disabled"] = bValue; }
		public bool GetDisabled() { return (bool)GetValue("Disabled", MenuItemDefaults.Disabled); }

		public bool GetSelectable()
		{
			return (bool)GetValue("Selectable", MenuItemDefaults.Selectable) && MenuItemClass.Separator != GetItemClass();
		}

		public void SetChecked(bool bValue) { ViewState["Checked"] = bValue; }
		public bool GetChecked() { return (bool)GetValue("Checked", MenuItemDefaults.Checked); }

		public void SetKeyboardShortcut(string sValue) { ViewState["KeyboardShortcut"] = sValue; }
		public string GetKeyboardShortcut() { return (string)GetValue("KeyboardShortcut", MenuItemDefaults.KeyboardShortcut); }

		public void SetToolTip(string sValue) { ViewState["ToolTip"] = sValue; }
		public string GetToolTip() { return (string)GetValue("ToolTip", MenuItemDefaults.ToolTip); }

		public void SetVisible(bool bValue) { ViewState["Visible"] = bValue; }
		public bool GetVisible() { return (bool)GetValue("Visible", true); }

		public void SetNavigateUrl(string sValue) { ViewState["NavigateUrl"] = sValue; }
		public string GetNavigateUrl() { return (string)GetValue("NavigateUrl", MenuItemDefaults.NavigateUrl); }

		public void SetClientOnItemSelect(string sValue) { ViewState["ClientOnItemSelect"] = sValue; }
		public string GetClientOnItemSelect() { return (string)GetValue("ClientOnItemSelect", MenuItemDefaults.ClientOnItemSelect); }

		public void SetTemplateID(string sValue) { ViewState["TemplateID"] = sValue; }
		public string GetTemplateID() { return (string)GetValue("TemplateID", MenuItemDefaults.TemplateID); }

		public void SetTemplateAreaFill(MenuItemTemplateAreaFill eValue) { ViewState["TemplateAreaFill"] = eValue; }
		public MenuItemTemplateAreaFill GetTemplateAreaFill() { return (MenuItemTemplateAreaFill)GetValue("TemplateAreaFill", MenuItemDefaults.TemplateAreaFill); }

		#endregion

		#region IPanelItemRenderingData

		/// <summary>
		/// The arrow shown on the item when it has a sub menu (its panel's).
		/// </summary>
		[Browsable(false)]
		public string ImageArrowPath
		{
			get
			{
				IPanelRenderingData iPanel = ParentNode as IPanelRenderingData;
				return (null == iPanel) ? string.Empty : iPanel.ImageArrowPath;
			}
		}

		[Browsable(false)]
		public string ImageCheckPath
		{
			get
			{
				IPanelRenderingData iPanel = ParentNode as IPanelRenderingData;
				return (null == iPanel) ? string.Empty : iPanel.ImageCheckPath;
			}
		}

		#endregion

		#region Tree

		/// <summary>
		/// The item when it matches, else the first match among its sub items.
		/// </summary>
		public IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare)
		{
			if (fnCompare(oValue, this))
			{
				return this;
			}
			PanelBase pbPanel = SubMenu as PanelBase;
			return (null == pbPanel) ? null : pbPanel.GetItemBySearchCriteria(oValue, fnCompare);
		}

		public bool Contains(IHierarchyNode node)
		{
			if (this == node)
			{
				return true;
			}
			PanelBase pbPanel = SubMenu as PanelBase;
			return null != pbPanel && pbPanel.Contains(node);
		}

		protected override void OnHostChanged()
		{
			if (null != SubMenu)
			{
				SubMenu.Host = Host;
			}
		}

		#endregion

		#region View state (the item's, then its sub panel's)

		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (null != SubMenu)
			{
				((IStateManager)SubMenu).TrackViewState();
			}
		}

		protected override object SaveViewState()
		{
			object oOwn = base.SaveViewState();
			object oPanel = (null == SubMenu) ? null : ((IStateManager)SubMenu).SaveViewState();
			return (null == oOwn && null == oPanel) ? null : new Pair(oOwn, oPanel);
		}

		protected override void LoadViewState(object oState)
		{
			Pair pState = oState as Pair;
			if (null != pState)
			{
				base.LoadViewState(pState.First);
				if (null != pState.Second)
				{
					((IStateManager)SubPanel).LoadViewState(pState.Second);
				}
			}
		}

		protected override void SetDirty()
		{
			base.SetDirty();
			if (null != SubMenu)
			{
				((IForceStateManager)SubMenu).SetDirty();
			}
		}

		#endregion
	}
}
