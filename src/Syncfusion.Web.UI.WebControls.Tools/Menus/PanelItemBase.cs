using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Menus.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// PanelItemBase implements base service for all types of menu items which traditionally can be combined to panel.
	/// </summary>
	[ToolboxItem(false)]
	[Serializable]
	[ParseChildren(true, "Items")]
	public abstract class PanelItemBase:MenuNode, IHierarchyNode, ICommonItemWithSubItems, IHierarchyDOMAccess, IPanelItemSetup, IPanelItemGenericData, IPanelItemRenderingData
	{
		private PanelItemBaseImpl m_pibiPanelItemBaseImpl;
		private char m_cMnemonic;
		private bool m_bMnemonicInitialized;
#region ---------- Construction / Destruction
		internal PanelItemBase(IItemHost iHost):base(iHost)
		{
			m_pibiPanelItemBaseImpl = new PanelItemBaseImpl();
		}
		protected PanelItemBase(SerializationInfo info, StreamingContext context):base(info, context)
		{
			SerializeHelper.DeserializeFieldsForType(this, typeof(PanelItemBase), info, context);
		}
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			SerializeHelper.SerializeFieldsForType(this, typeof(PanelItemBase), info, context);
		}
		/// <summary>
		/// Depth-first search: this node is tested before its submenu, so a match on the item
		/// itself wins over any descendant match. Returns null when nothing matches.
		/// </summary>
		public virtual IHierarchyNode GetItemBySearchCriteria(System.Object oValue, ItemPropertyCompareDelegate fnCompare)
		{
			IHierarchyNode iRes = null;
			if(fnCompare(oValue, this))
			{
				iRes = this;
			}
			else if(HasSubmenu)
			{
				IHierarchyDOMAccess iMenu = SubMenu as IHierarchyDOMAccess;
				iRes = iMenu.GetItemBySearchCriteria(oValue, fnCompare);
			}
			return iRes;
		}
		public bool Contains(IHierarchyNode node)
		{
			bool bRes = false;
			MenuNode mnNode = (MenuNode)node;
			IHierarchyDOMAccess iself = this;
			// Matching by Index forces an index to be assigned on every node visited, since Index
			// allocates one on first read.
			IHierarchyNode iene = iself.GetItemBySearchCriteria(mnNode.Index, new ItemPropertyCompareDelegate(MenuNode.CompareIndexProperty));
			// The item itself is excluded, so an item never "contains" itself; only a strict
			// descendant with the same Index counts.
			if(iene != null && this != iene)
			{
				bRes = true;
			}
			return bRes;
		}
#endregion ---------- Construction / Destruction
#region ---------- Properties and Methods
        public void SetItemClass(EMenuItemClass emicValue)
		{
			m_pibiPanelItemBaseImpl.ItemClass = emicValue;
		}
		public EMenuItemClass GetItemClass()
		{
			return m_pibiPanelItemBaseImpl.ItemClass;
		}
		/// <summary>
		/// Sets Text value. All "&" characters are removed from the text. If the first "&"
		/// is followed by a letter or digit this character is considered as mnemonic and a
		/// single "&" is inserted before it.
		/// </summary>
		public void SetText(String sValue)
		{
			// Holds the result when SureGetMnemonic leaves it untouched (empty input), so Text
			// becomes "" rather than null.
			String sTextNormalized = "";
			// Cleared so that GetMnemonic recomputes from the stored text; the flag is never set
			// true in this class, so the mnemonic is recomputed on every read.
			m_bMnemonicInitialized = false;
			// Throws NullReferenceException on null input, because SureGetMnemonic reads
			// sText.Length.
			m_cMnemonic = SureGetMnemonic(sValue, ref sTextNormalized);
			m_pibiPanelItemBaseImpl.Text = sTextNormalized;
		}
		public String GetText()
		{
			String sRes = m_pibiPanelItemBaseImpl.Text;
			return sRes;
		}
		public char GetMnemonic()
		{
			if(!m_bMnemonicInitialized)
			{
				String sDummy = "";
				m_cMnemonic = SureGetMnemonic(GetText(), ref sDummy);
			}
			return m_cMnemonic;
		}
		public bool GetDisabled()
		{
			return m_pibiPanelItemBaseImpl.Disabled;
		}
		public void SetDisabled(bool bValue)
		{
			m_pibiPanelItemBaseImpl.Disabled = bValue;
		}
		public bool GetChecked()
		{
			return m_pibiPanelItemBaseImpl.Checked;
		}
		public void SetChecked(bool bValue)
		{
			m_pibiPanelItemBaseImpl.Checked = bValue;
		}
		public void SetKeyboardShortcut(String sValue)
		{
			m_pibiPanelItemBaseImpl.KeyboardShortcut = sValue;
		}
		public String GetKeyboardShortcut()
		{
			return m_pibiPanelItemBaseImpl.KeyboardShortcut;
		}
		public void SetToolTip(String sValue)
		{
			m_pibiPanelItemBaseImpl.ToolTip = sValue;
		}
		public String GetToolTip()
		{
			return m_pibiPanelItemBaseImpl.ToolTip;
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public EMenuItemState CombinedState
		{
			get
			{
				return m_pibiPanelItemBaseImpl.CombinedState;;
			}
		}

		public void SetNavigateUrl(String sValue)
		{
			m_pibiPanelItemBaseImpl.NavigateUrl = sValue;
		}
		public String GetNavigateUrl()
		{
			return m_pibiPanelItemBaseImpl.NavigateUrl;
		}

		public void SetClientOnItemSelect(String sValue)
		{
			m_pibiPanelItemBaseImpl.ClientOnItemSelect = sValue;
		}
		public String GetClientOnItemSelect()
		{
			return m_pibiPanelItemBaseImpl.ClientOnItemSelect;
		}
		
		/// <summary>
		/// Returns TemplateID in effect for menu item. Getting effective TemplateID means that effect on
		/// inheritable properties is calculated.
		/// Returns "" string if no effective TemplateID can be found.
		/// </summary>
		public String GetTemplateID()
		{
			String sRes = "";
			Object oVal = null;
			// MIN is 0, so this key equals TemplateID; the lookup may resolve through parent
			// nodes, unlike SetTemplateID which writes only this node's own value.
			if(GetProperty(EInheritableProperties.MIN + (int)EInheritableProperties.TemplateID, ref oVal))
			{
				// If the stored value is not a string this yields null, not "".
				sRes = oVal as String;
			}
			return sRes;
		}		
		public void SetTemplateID(String sValue)
		{
			this.SetOwnProperty(EInheritableProperties.MIN + (int)EInheritableProperties.TemplateID, sValue);
		}
		/// <summary>
		/// Returns TemplateAreaFill in effect for menu item. Effect of inheritable properties is calculated.
		/// Returns ETemplateAreaFill.TextBlockArea if no value can be found.
		/// </summary>
		public ETemplateAreaFill GetTemplateAreaFill()
		{
			ETemplateAreaFill eRes = ETemplateAreaFill.TextBlockArea;
			Object oVal = null;
			if(GetProperty(EInheritableProperties.TemplateAreaFill, ref oVal))
			{
				// Unboxing throws if something other than an ETemplateAreaFill was stored under
				// this key.
				eRes = (ETemplateAreaFill)oVal;
			}
			return eRes;
		}
		public void SetTemplateAreaFill(ETemplateAreaFill eValue)
		{
			this.SetOwnProperty(EInheritableProperties.TemplateAreaFill, eValue);
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String ImageArrowPath
		{
			get
			{
				return GetImageArrowPath();
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public String ImageCheckPath
		{
			get
			{
				return GetImageCheckPath();
			}
		}
		[Browsable(true)]
		[Description("Get/set subpanel's layout. Allows to set subpanel popup layout in runtime.")]
		[DefaultValue(EMenuPanelLayout.Vertical)]
		[Bindable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Popup)]
		public EMenuPanelLayout PopupLayout
		{
			get
			{
				// Reading the layout creates a submenu panel when none exists, so a getter can
				// allocate.
				return SubPanel.Layout;
			}
			set
			{
				SubPanel.Layout = value;
			}
		}
		[Browsable(true)]
		[DefaultValue(typeof(Unit), "")]
		[Bindable(true)]
		[Description("Get/set subpanel height.")]
		[CategoryEx(CategoryExAttribute.ECategory.Popup)]
		public Unit PopupHeight
		{
			get
			{
				return SubPanel.HeightOwn;
			}
			set
			{
				SubPanel.HeightOwn = value;
			}
		}
		[CategoryEx(CategoryExAttribute.ECategory.Popup)]
		[Bindable(true)]
		[Description("Get/set subpanels height. Allows to set subpanel popup height in runtime.")]
		[DefaultValue(typeof(Unit), "")]
		[Browsable(true)]
		public Unit DefaultPopupHeight
		{
			get
			{
				return SubPanel.Height;
			}
			set
			{
				SubPanel.Height = value;
			}
		}
		[Browsable(false)]
		[Description("Collection of menu item objects. Item can be added and/or removed in runtime from collection. Also it can be located in collection by IndexOf method.")]
		[PersistenceMode(PersistenceMode.InnerDefaultProperty)]
		public virtual MenuNodeContainerBase Items
		{
			get
			{
				// Goes through SubPanel, so reading Items on a leaf item creates an empty panel.
				MenuNodeContainerBase mcbRes = SubPanel;
				return mcbRes;
			}
		}
		// The hierarchy builder adds the items read from XML here.
		IList ICommonItemWithSubItems.Items
		{
			get
			{
				return Items;
			}
		}
		IList IHierarchyNode.SubNodes
		{
			get
			{
				return Items;
			}
			set
			{
				throw new NotSupportedException("Sub items of a menu item are changed through its Items collection.");
			}
		}
		bool IHierarchyNode.HasSubNodes
		{
			get
			{
				return HasSubmenu;
			}
		}
		IHierarchyNode IHierarchyNode.ParentNode
		{
			get
			{
				return ParentNode as IHierarchyNode;
			}
			set
			{
				ParentNode = (MenuNode)value;
			}
		}
		// Menu items keep no view state of their own: the menu saves its whole core, items
		// included, as one serialized string (Menu.SaveViewState).
		void IForceStateManager.SetDirty()
		{
		}
		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return false;
			}
		}
		void IStateManager.LoadViewState(object state)
		{
		}
		object IStateManager.SaveViewState()
		{
			return null;
		}
		void IStateManager.TrackViewState()
		{
		}
		[Description("Parent item. If item is top-level then null is returned.")]
		[Browsable(false)]
		public PanelItemBase ParentItem
		{
			get
			{
				PanelItemBase pibRes = null;
				// The host is the parent node cast to PanelBase; the parent item is that panel's
				// own parent, so items are two levels apart in the node tree.
				IPanelGenericData ipgdHost = ((IPanelItemGenericData)this).HostPanel;
				if(ipgdHost != null)
				{
					MenuNode mnParent = ipgdHost.ParentNode;
					if(mnParent != null)
					{
						pibRes = mnParent as PanelItemBase;
					}
				}
				return pibRes;
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		IPanelGenericData IPanelItemGenericData.HostPanel
		{
			get
			{
				PanelBase pbRes = null;
				MenuNode mnParent = ParentNode;
				if(mnParent != null)
				{
					pbRes = mnParent as PanelBase;
				}
				return pbRes;
			}
		}
		internal PanelBase SubPanel
		{
			get
			{
				// A new panel is built on every read while SubMenu stays null; whether CreatePanel
				// attaches it as this item's SubMenu is decided there. Vertical is forced as the
				// starting layout.
				MenuNodeContainerBase mcbSubMenu = SubMenu;
				if(mcbSubMenu == null)
				{
					mcbSubMenu = MenuBuilder.CreatePanel(this, Host);
					((PanelBase)mcbSubMenu).Layout = EMenuPanelLayout.Vertical;
				}
				PanelBase pbRes = mcbSubMenu as PanelBase;
				return pbRes;
			}
		}
		[Bindable(true)]
		[Description("Get/set item class. By default it's value is EMenuItemClass.Common. If item is separator it should be set to EMenuItemClass.Separator.")]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue(EMenuItemClass.Common)]
		[Browsable(true)]
		public virtual EMenuItemClass ItemClass
		{
			get
			{
				return GetItemClass();
			}
			set
			{
				SetItemClass(value);
			}
		}
		private bool ShouldSerializeItemClass()
		{
			return ItemClass != EMenuItemClass.Common;
		}
		[Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Appearance)]
		[DefaultValue("")]
		[Bindable(true)]
		[Description("Item text. Text of menu item which is rendered to output item's HTML.")]
		public virtual String Text
		{
			get
			{
				return GetText();
			}
			set
			{
				SetText(value);
			}
		}
		private bool ShouldSerializeText()
		{
			return Text != "";
		}
		[Description("Get MenuItem mnemonic ")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public char Mnemonic
		{
			get
			{
				return GetMnemonic();
			}
		}
		[Browsable(true)]
		[DefaultValue(false)]
		[Bindable(true)]
		[Description("Get/set Disabled flag. Disabled item does not generate OnCommand event. LookDisabled/CombinedLookDisabled properties are used during item HTML rendering.")]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public virtual bool Disabled
		{
			get
			{
				return GetDisabled();
			}
			set
			{
				SetDisabled(value);
			}
		}
		private bool ShouldSerializeDisabled()
		{
			return Disabled;
		}
		[Browsable(true)]
		[DefaultValue(false)]
		[Bindable(true)]
		[Description("Item with this flag set has builtin checkmark image rendered.")]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public bool Checked
		{
			get
			{
				return GetChecked();
			}
			set
			{
				SetChecked(value);
			}
		}
		private bool ShouldSerializeChecked()
		{
			return Checked;
		}
		[Bindable(true)]
		[Browsable(true)]
		[DefaultValue("")]
		[Description("Keyboard shortcut enables quick access of certain menu item on client side. Keyboard shortcut is a string value in shotcut common syntax. E.g 'Ctrl+F', 'Alt+Shift+F2', 'F6'. If keyboard shortcut is specified for item it's text is rendered in item's HTML.")]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public virtual String KeyboardShortcut
		{
			get
			{
				return GetKeyboardShortcut();
			}
			set
			{
				SetKeyboardShortcut(value);
			}
		}
		[Browsable(true)]
		[DefaultValue("")]
		[Bindable(true)]
		[Description("If this property is set tooltip is shown when user moves mouse over menu item.")]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		public virtual String ToolTip
		{
			get
			{
				return GetToolTip();
			}
			set
			{
				SetToolTip(value);
			}
		}
		[CategoryEx(CategoryExAttribute.ECategory.Action)]
		[Browsable(true)]
		[Bindable(true)]
		[Description("If enabled item is selected and action is not blocked by OnSelect event handler navigation to URL is performed. URL itself is not rendered to client HTML for security reasons. Redirection is performed by HTTP URL redirection. URL can be as in relative so in absolute form (including site). Protocol can be specified in URL so user is able to perform navigation between HTTP and HTTPS and event to FTP.")]
		[DefaultValue("")]
		public virtual String NavigateUrl
		{
			get
			{
				return GetNavigateUrl();
			}
			set
			{
				SetNavigateUrl(value);
			}
		}
		private bool ShouldSerializeNavigateUrl()
		{
			return NavigateUrl != "";
		}
		[Description("Get/set client-side function to execute when a menu item is selected. This can be any valid client script. This event is cancellable. To cancel event script function which is called should return false. If nothing is returned or true is returned postback is done.")]
		[Bindable(true)]
		[Browsable(true)]
		[CategoryEx(CategoryExAttribute.ECategory.Action)]
		[DefaultValue("")]
		public virtual String ClientOnItemSelect
		{
			get
			{
				return GetClientOnItemSelect();
			}
			set
			{
				SetClientOnItemSelect(value);
			}
		}
		private bool ShouldSerializeClientOnItemSelect()
		{
			return ClientOnItemSelect != "";
		}
		[Browsable(true)]
		[DefaultValue("")]
		[Bindable(true)]
		[Description("Get/set Template ID which associates menu item with custom template. Menu item can be rendered using cutom template where custom HTML can be defined. All templates can be accessed via menu's property Templates.")]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[TypeConverter(typeof(Designers.TemplateAsStringTypeConverter))] // the older menu's own converter (Tools.Common.Designers has the newer controls' one)
		public virtual String TemplateID
		{
			get
			{
				return GetTemplateID();
			}
			set
			{
				SetTemplateID(value);
			}
		}
		/// <summary>
		/// TemplateAreaFill enumerator is used to get/set information about how template set by TemplateID property
		/// will be rendered within menu item.
		/// </summary>
        [Bindable(true)]
		[DefaultValue(ETemplateAreaFill.TextBlockArea)]
		[CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[Browsable(true)]
		[Description("Get/set enumerator value which designates how template set by TemplateID property will be rendered within menu item.")]
		public virtual ETemplateAreaFill TemplateAreaFill // @tag:(named same as enum EInheritableProperties.TemplateAreaFill)
		{
			get
			{
				return GetTemplateAreaFill();
			}
			set
			{
				SetTemplateAreaFill(value);
			}
		}
#endregion ---------- Properties and Methods
#region ---------- Private Methods
		protected internal override void CopyShallow(MenuNode mnSrc)
		{
			base.CopyShallow(mnSrc);
			PanelItemBase pibSrc = mnSrc as PanelItemBase;
			if(pibSrc != null)
			{
				// Shares the implementation object rather than copying it, so later changes to
				// text, state or links on either node show on both.
				m_pibiPanelItemBaseImpl = pibSrc.m_pibiPanelItemBaseImpl;
			}
		}
		/// <summary>
		/// Returns link to image used to represent menu tree expanding/collapsing (+/-). The path
		/// is taken from the panel which holds the item.
		/// </summary>
		private String GetImageArrowPath()
		{
			// Throws NullReferenceException when the parent is missing or is not an
			// IPanelRenderingData.
			IPanelRenderingData irdPanelData = this.ParentNode as IPanelRenderingData;
            String sRes = irdPanelData.ImageArrowPath;
			return sRes;
		}
		/// <summary>
		/// Returns link to image used to represent menu item check mark (if item is checked). 
		/// The path is taken from the panel which holds the item.
		/// </summary>
		private String GetImageCheckPath()
		{
			IPanelRenderingData irdPanelData = this.ParentNode as IPanelRenderingData;
			String sRes = irdPanelData.ImageCheckPath;
			return sRes;
		}
		/// <summary>
		/// Retrieves mnemonic from the menu item text. Mnemonic is the letter or digit following the first '&'
		/// in the menu item text. All '&' characters are removed from the text and, if a mnemonic is found,
		/// a single '&' is inserted before the mnemonic character. Resulting normalized text is passed to
		/// sTextNormalized parameter. If no mnemonic is found the first character of the normalized text is
		/// returned. Example:
		/// input text:		"menu &mnemonic"
		/// normalized text:	"menu &mnemonic"
		/// return value:		'M'
		/// </summary>
		/// <param name="sText">Text to be parsed for mnemonic.</param>
		/// <param name="sTextNormalized">Result normalized text.</param>
		/// <returns>Mnemonic character in upper case or '\0' if the text is empty.</returns>
		private char SureGetMnemonic(String sText, ref String sTextNormalized)
		{
			char cRes = '\0';
			if(sText.Length > 0)
			{
				int iMnemonicPos = sText.IndexOf('&');
				// Only the first '&' is considered; "&&x" or a trailing '&' falls to the else
				// branch and gets no marker.
				if(iMnemonicPos >= 0 && iMnemonicPos < sText.Length - 1 && Char.IsLetterOrDigit(sText[iMnemonicPos + 1]))
				{
					// first eliminate all '&', then get mnemonic and insert single '&' character before mnemonic character
					sTextNormalized = sText.Replace("&", "");
					cRes = Char.ToUpper(sTextNormalized[iMnemonicPos]);
					sTextNormalized = sTextNormalized.Insert(iMnemonicPos, "&");
				}
				else
				{					
					sTextNormalized = sText.Replace("&", "");
					if(sTextNormalized.Length > 0)
					{
						// Fallback mnemonic is the first character of the cleaned text: "Open" ->
						// 'O'. Text made only of '&' gives '\0'.
						cRes = Char.ToUpper(sTextNormalized[0]);
					}
				}
			}
			return cRes;
		}
#endregion ---------- Private Methods
#region ---------- Data
		/// <summary>
		/// Hides MenuNode.EInheritableProperties; MAX is 2 so a derived class can start its keys
		/// after this class's two keys.
		/// </summary>
		protected enum EInheritableProperties
		{
			MIN = 0,
			TemplateID = 0,
			TemplateAreaFill = 1,
			MAX = 2
		}
#endregion // ---------- Data
	}
}
