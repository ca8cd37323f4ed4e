/*
 * Groups are the top-level items and the items are their direct children. Expanded groups and the
 * selected item survive a round trip through two hidden fields. Render writes those fields from
 * the items' state, the client may change them, and LoadPostData copies them back onto the items.
 * RaisePostBackEvent then applies a posted "letter:ID" command and raises the matching server
 * event. The core, resource manager, script manager and bindings are each made on first use and
 * cached. The auto format is a name from a fixed list that reflection resolves to a settings
 * class.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl;
using EResourceScope = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope;
using EResourceFileType = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceFileType;
using Utilities = Syncfusion.Web.UI.WebControls.Tools.Utilities;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// A group bar on the hierarchy-control base: its top items are groups, each with a header
	/// and its items below it, shown while the group is expanded (with ExpandSingleGroup, one at
	/// a time). A click on a header expands or collapses the group, a click on an item selects
	/// it; the client keeps the expanded groups and the selected item in hidden fields, so they
	/// stay over a post back, and with AutoPostBackOn... the action posts back at once and raises
	/// its event. An auto format gives the bar its classes and looks.
	/// </summary>
	[ToolboxData("<{0}:GroupBar runat=server></{0}:GroupBar>")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[DefaultProperty("Items")]
	public class GroupBar : HierarchyControl, IAutoFormat, IClientSideEvents, INamingContainer, IPostBackEventHandler, IPostBackDataHandler
	{
		/// <summary>
		/// Joined with an auto format name to form the settings class name looked up in
		/// CurrentAutoFormat, for example GroupBarAutoFormatSetting_Vista in the namespace of
		/// GroupBarAutoFormatSettingBase.
		/// </summary>
		private const string c_sAutoFormatSettingPrefix = "GroupBarAutoFormatSetting_";
		/// <summary>
		/// Suffix of the expanded-groups hidden field: added to ClientID for the element id and to
		/// UniqueID for the posted name that LoadPostData reads.
		/// </summary>
		private const string c_sExpandedField = "_Expanded";
		/// <summary>
		/// Suffix of the selected-item hidden field, used the same way as the expanded suffix with
		/// ClientID and UniqueID.
		/// </summary>
		private const string c_sSelectedField = "_Selected";
		/// <summary>
		/// The only names CurrentAutoFormat resolves to a class; any other name, None included,
		/// gets the base settings. AutoFormats returns this same array.
		/// </summary>
		private static readonly string[] c_asAutoFormats = { "Default", "BlueXP", "GoldSolid", "LucentBlue", "Office2000",
			"Office2007Black", "Office2007Blue", "Office2007LunaBlue", "Office2007Silver", "OliverXP", "SilverSolid",
			"SilverXP", "Vista", "WindowsClassic" };

		private GroupBarCore m_gbcCore;
		private GroupBarWebResourceManager m_wrmResourceManager;
		private GroupBarClientScriptManager m_csmClientScriptManager;
		private CommonItemBindingCollection m_ibcDataBindings;

		public event EventHandler<GroupBarCommandEventArgs> ItemSelect;
		public event EventHandler<GroupBarCommandEventArgs> ItemExpand;
		public event EventHandler<GroupBarCommandEventArgs> ItemCollapse;

		#region Core and services

		/// <summary>
		/// Setting HostControl to this lets the core's GetService reach this bar's resource
		/// manager, script manager and templates.
		/// </summary>
		internal GroupBarCore GroupBarCore
		{
			get
			{
				if (null == m_gbcCore)
				{
					m_gbcCore = new GroupBarCore();
					m_gbcCore.HostControl = this;
				}
				return m_gbcCore;
			}
		}

		internal override ControlCore GetCore()
		{
			return GroupBarCore;
		}

		internal override IList RootNodes
		{
			get { return Items; }
		}

		internal GroupBarWebResourceManager ResourceManager
		{
			get
			{
				if (null == m_wrmResourceManager)
				{
					m_wrmResourceManager = new GroupBarWebResourceManager(this);
				}
				return m_wrmResourceManager;
			}
		}

		internal GroupBarClientScriptManager ClientScriptManager
		{
			get
			{
				if (null == m_csmClientScriptManager)
				{
					m_csmClientScriptManager = new GroupBarClientScriptManager(this, null);
				}
				return m_csmClientScriptManager;
			}
		}

		internal override CommonItemTemplateContainer CreateTemplateContainer(ICommonItem iItem)
		{
			return new GroupBarItemTemplateContainer((GroupBarItem)iItem);
		}

		/// <summary>
		/// The bindings the items are made by from the bar's data source (GroupBarItemBinding).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemBindingCollection DataBindings
		{
			get
			{
				if (null == m_ibcDataBindings)
				{
					m_ibcDataBindings = new GroupBarItemBindingCollection();
				}
				return m_ibcDataBindings;
			}
		}

		internal override CommonItemBindingCollection ItemBindings
		{
			get { return DataBindings; }
		}

		internal override CommonDataBindingImpl CreateDataBindingImpl()
		{
			return new GroupBarDataBindingImpl(this);
		}

		#endregion

		#region Items and looks

		/// <summary>
		/// The groups of the bar.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GroupBarItemCollection Items
		{
			get { return GroupBarCore.Items; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GroupBarItemLookCollection ItemLooks
		{
			get { return (GroupBarItemLookCollection)GroupBarCore.ItemLookCollection; }
		}

		/// <summary>
		/// The selected item, or null.
		/// </summary>
		[Browsable(false)]
		public GroupBarItem SelectedItem
		{
			// FindItem visits the items group by group, each group before its own items, and
			// returns the first selected one; if several are marked Selected, the earliest in that
			// order wins.
			get { return FindItem(delegate(GroupBarItem gbi) { return gbi.Selected; }); }
		}

		#endregion

		#region Auto format

		/// <summary>
		/// The auto format the bar is shown in; None for its own settings.
		/// </summary>
		[DefaultValue("None")]
		[TypeConverter(typeof(Syncfusion.Web.UI.WebControls.Shared.Common.Designers.AutoFormatAsStringConverter))]
		public string AutoFormat
		{
			get { return (string)GetValue("AutoFormat", "None"); }
			set { ViewState["AutoFormat"] = value; }
		}

		[Browsable(false)]
		public string[] AutoFormats
		{
			get { return c_asAutoFormats; }
		}

		[Browsable(false)]
		public bool HasItems
		{
			get { return 0 < Items.Count; }
		}

		/// <summary>
		/// Builds the URL in the GlobalGloss scope for the style sheet file named by
		/// GetAutoFormatCSSFile.
		/// </summary>
		public string GetAutoFormatCSSLink(string sAutoFormat)
		{
			return ResourceManager.GetWebResourceUrl(EResourceFileType.CSS, EResourceScope.GlobalGloss, GetAutoFormatCSSFile(sAutoFormat));
		}

		/// <summary>
		/// The style sheet of an auto format: groupbar_bluexp.css for BlueXP; the built-in one for
		/// Default.
		/// </summary>
		private static string GetAutoFormatCSSFile(string sAutoFormat)
		{
			// For example, Office2007Blue gives groupbar_office2007blue.css; only the exact name
			// Default maps to the built-in sheet.
			return ("Default" == sAutoFormat) ? GroupBarConstants.DefaultCSSLink : "groupbar_" + sAutoFormat.ToLowerInvariant() + ".css";
		}

		public CommonAutoFormatBase GetCurrentAutoFormat()
		{
			return CurrentAutoFormat;
		}

		/// <summary>
		/// The settings of the bar's auto format: the format's class, or the base (the bar's own
		/// settings) for None.
		/// </summary>
		internal GroupBarAutoFormatSettingBase CurrentAutoFormat
		{
			get
			{
				string sName = AutoFormat;
				// Array.IndexOf matches exactly and is case sensitive, so vista is not found and
				// falls through to the base settings.
				if (0 <= Array.IndexOf(c_asAutoFormats, sName))
				{
					Type tSetting = typeof(GroupBarAutoFormatSettingBase).Assembly.GetType(typeof(GroupBarAutoFormatSettingBase).Namespace + "." + c_sAutoFormatSettingPrefix + sName);
					// A fresh settings object is built on every read, so OnPreRender,
					// AddAttributesToRender and each item's GetCombinedItemLook each get their own
					// instance and share no state through it.
					return (GroupBarAutoFormatSettingBase)Activator.CreateInstance(tSetting, new object[] { this });
				}
				return new GroupBarAutoFormatSettingBase(this);
			}
		}

		#endregion

		#region Settings

		[DefaultValue("images")]
		public string ImageBaseURL
		{
			get { return (string)GetValue("ImageBaseURL", "images"); }
			set { ViewState["ImageBaseURL"] = value; }
		}

		/// <summary>
		/// Style sheets (separated by semicolons) linked in place of the built-in one.
		/// </summary>
		[DefaultValue("")]
		public string CustomCSS
		{
			get { return (string)GetValue("CustomCSS", string.Empty); }
			set { ViewState["CustomCSS"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ControlRootCSSClass)]
		public string ControlRootCSSClass
		{
			get { return (string)GetValue("ControlRootCSSClass", GroupBarDefaults.ControlRootCSSClass); }
			set { ViewState["ControlRootCSSClass"] = value; }
		}

		/// <summary>
		/// The space (in pixels) above each group but the first.
		/// </summary>
		[DefaultValue(GroupBarDefaults.DefItemsSpacing)]
		public int DefaultTopItemSpacing
		{
			get { return (int)GetValue("DefaultTopItemSpacing", GroupBarDefaults.DefItemsSpacing); }
			set { ViewState["DefaultTopItemSpacing"] = value; }
		}

		[DefaultValue(GroupBarDefaults.TextPosition)]
		public GroupBarTextPosition TextPosition
		{
			get { return (GroupBarTextPosition)GetValue("TextPosition", GroupBarDefaults.TextPosition); }
			set { ViewState["TextPosition"] = value; }
		}

		[DefaultValue(GroupBarDefaults.TextWrap)]
		public bool TextWrap
		{
			get { return (bool)GetValue("TextWrap", GroupBarDefaults.TextWrap); }
			set { ViewState["TextWrap"] = value; }
		}

		/// <summary>
		/// Whether expanding a group collapses the others.
		/// </summary>
		[DefaultValue(GroupBarDefaults.ExpandSingleGroup)]
		public bool ExpandSingleGroup
		{
			get { return (bool)GetValue("ExpandSingleGroup", GroupBarDefaults.ExpandSingleGroup); }
			set { ViewState["ExpandSingleGroup"] = value; }
		}

		/// <summary>
		/// Whether a group's items scroll between an up and a down button, in a box ScrollHeight
		/// high.
		/// </summary>
		[DefaultValue(GroupBarDefaults.ScrollingEnabled)]
		public bool ScrollingEnabled
		{
			get { return (bool)GetValue("ScrollingEnabled", GroupBarDefaults.ScrollingEnabled); }
			set { ViewState["ScrollingEnabled"] = value; }
		}

		[DefaultValue(typeof(Unit), GroupBarDefaults.ScrollHeight)]
		public Unit ScrollHeight
		{
			get { return (Unit)GetValue("ScrollHeight", GroupBarDefaults.ScrollHeightUnit); }
			set { ViewState["ScrollHeight"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ScrollUpLook)]
		public string ScrollUpLook
		{
			get { return (string)GetValue("ScrollUpLook", GroupBarDefaults.ScrollUpLook); }
			set { ViewState["ScrollUpLook"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ScrollDownLook)]
		public string ScrollDownLook
		{
			get { return (string)GetValue("ScrollDownLook", GroupBarDefaults.ScrollDownLook); }
			set { ViewState["ScrollDownLook"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ScrollImageUp)]
		public string ScrollImageUp
		{
			get { return (string)GetValue("ScrollImageUp", GroupBarDefaults.ScrollImageUp); }
			set { ViewState["ScrollImageUp"] = value; }
		}

		[DefaultValue("")]
		public string ScrollImageUpHover
		{
			get { return (string)GetValue("ScrollImageUpHover", string.Empty); }
			set { ViewState["ScrollImageUpHover"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ScrollImageDown)]
		public string ScrollImageDown
		{
			get { return (string)GetValue("ScrollImageDown", GroupBarDefaults.ScrollImageDown); }
			set { ViewState["ScrollImageDown"] = value; }
		}

		[DefaultValue("")]
		public string ScrollImageDownHover
		{
			get { return (string)GetValue("ScrollImageDownHover", string.Empty); }
			set { ViewState["ScrollImageDownHover"] = value; }
		}

		[DefaultValue(GroupBarDefaults.AutoPostBackOnSelect)]
		public bool AutoPostBackOnSelect
		{
			get { return (bool)GetValue("AutoPostBackOnSelect", GroupBarDefaults.AutoPostBackOnSelect); }
			set { ViewState["AutoPostBackOnSelect"] = value; }
		}

		[DefaultValue(GroupBarDefaults.AutoPostBackOnExpand)]
		public bool AutoPostBackOnExpand
		{
			get { return (bool)GetValue("AutoPostBackOnExpand", GroupBarDefaults.AutoPostBackOnExpand); }
			set { ViewState["AutoPostBackOnExpand"] = value; }
		}

		[DefaultValue(GroupBarDefaults.AutoPostBackOnCollapse)]
		public bool AutoPostBackOnCollapse
		{
			get { return (bool)GetValue("AutoPostBackOnCollapse", GroupBarDefaults.AutoPostBackOnCollapse); }
			set { ViewState["AutoPostBackOnCollapse"] = value; }
		}

		/// <summary>
		/// Whether the bar is laid out right to left (its top items take the _rtl classes).
		/// </summary>
		[DefaultValue(ERightToLeft.No)]
		public ERightToLeft RightToLeft
		{
			// Kept on the core rather than in this control's view state, unlike the other
			// settings.
			get { return GroupBarCore.RightToLeft; }
			set { GroupBarCore.RightToLeft = value; }
		}

		[Browsable(false)]
		public bool IsRTL
		{
			get { return ERightToLeft.Yes == RightToLeft; }
		}

		[DefaultValue(GroupBarDefaults.ClientSideOnItemCollapsed)]
		public string ClientSideOnItemCollapsed
		{
			get { return (string)GetValue("ClientSideOnItemCollapsed", GroupBarDefaults.ClientSideOnItemCollapsed); }
			set { ViewState["ClientSideOnItemCollapsed"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ClientSideOnItemExpand)]
		public string ClientSideOnItemExpand
		{
			get { return (string)GetValue("ClientSideOnItemExpand", GroupBarDefaults.ClientSideOnItemExpand); }
			set { ViewState["ClientSideOnItemExpand"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ClientSideOnMouseOver)]
		public string ClientSideOnMouseOver
		{
			get { return (string)GetValue("ClientSideOnMouseOver", GroupBarDefaults.ClientSideOnMouseOver); }
			set { ViewState["ClientSideOnMouseOver"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ClientSideOnMouseOut)]
		public string ClientSideOnMouseOut
		{
			get { return (string)GetValue("ClientSideOnMouseOut", GroupBarDefaults.ClientSideOnMouseOut); }
			set { ViewState["ClientSideOnMouseOut"] = value; }
		}

		[DefaultValue(GroupBarDefaults.ClientSideOnSelect)]
		public string ClientSideOnSelect
		{
			get { return (string)GetValue("ClientSideOnSelect", GroupBarDefaults.ClientSideOnSelect); }
			set { ViewState["ClientSideOnSelect"] = value; }
		}

		#endregion

		#region Post back

		/// <summary>
		/// Takes the groups the client expanded and the item it selected (the bar's hidden
		/// fields).
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// Posted names use UniqueID with the suffixes, matching the name attributes
			// RenderHidden gets in Render.
			string sExpanded = postCollection[UniqueID + c_sExpandedField];
			string sSelected = postCollection[UniqueID + c_sSelectedField];
			// A missing field leaves every group's Expanded as it was loaded; only a posted value,
			// even an empty one, replaces it.
			if (null != sExpanded)
			{
				// For example, "a,c" expands the groups whose ClientIDs are a and c and collapses
				// all others; an empty string splits to one empty entry, which collapses every
				// group with a non-empty ClientID.
				ArrayList alExpanded = new ArrayList(sExpanded.Split(','));
				foreach (GroupBarItem gbiGroup in Items)
				{
					gbiGroup.Expanded = alExpanded.Contains(gbiGroup.ClientID);
				}
			}
			if (null != sSelected)
			{
				// Covers groups and their items alike, so at most the items whose ClientID equals
				// the posted value stay selected; an empty value clears every item whose ClientID
				// is non-empty.
				ForEachItem(delegate(GroupBarItem gbi) { gbi.Selected = gbi.ClientID == sSelected; });
			}
			// Returning false means ASP.NET never calls RaisePostDataChangedEvent for this
			// control, so the state is applied quietly here and events come only from
			// RaisePostBackEvent.
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		/// <summary>
		/// An action on an item, posted as its letter and the item's ID: S (select), E (expand)
		/// or C (collapse).
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			// Split at the first colon: "E:x" gives the command E and the ID x, and anything after
			// that colon, further colons included, is part of the ID.
			int nColon = eventArgument.IndexOf(':');
			if (0 > nColon)
			{
				// An argument without a colon is ignored.
				return;
			}
			string sID = eventArgument.Substring(nColon + 1);
			GroupBarItem gbiItem = FindItem(delegate(GroupBarItem gbi) { return gbi.ClientID == sID; });
			// An unknown ID or a disabled item changes nothing and raises no event.
			if (null == gbiItem || gbiItem.Disabled)
			{
				return;
			}
			// A letter other than S, E or C falls through the switch with no change and no event.
			switch (eventArgument.Substring(0, nColon))
			{
				case "S":
					// Clears Selected on every other group and item, so the bar ends with exactly
					// one selected item before ItemSelect fires.
					ForEachItem(delegate(GroupBarItem gbi) { gbi.Selected = gbi == gbiItem; });
					Raise(ItemSelect, new GroupBarCommandEventArgs(GroupBarConstants.GetEventName(EServerEvents.Select), gbiItem));
					break;
				case "E":
					// Only top-level groups are collapsed; the target is then expanded even when
					// it is a sub item, in which case its group is closed too.
					if (ExpandSingleGroup)
					{
						foreach (GroupBarItem gbiGroup in Items)
						{
							gbiGroup.Expanded = false;
						}
					}
					gbiItem.Expanded = true;
					Raise(ItemExpand, new GroupBarCommandEventArgs(GroupBarConstants.GetEventName(EServerEvents.Expand), gbiItem));
					break;
				case "C":
					// Collapse ignores ExpandSingleGroup and leaves the other groups as they are.
					gbiItem.Expanded = false;
					Raise(ItemCollapse, new GroupBarCommandEventArgs(GroupBarConstants.GetEventName(EServerEvents.Collapse), gbiItem));
					break;
			}
		}

		/// <summary>
		/// The handler is null when nothing subscribed, and then nothing happens.
		/// </summary>
		private void Raise(EventHandler<GroupBarCommandEventArgs> handler, GroupBarCommandEventArgs e)
		{
			if (null != handler)
			{
				handler(this, e);
			}
		}

		private delegate bool ItemPredicate(GroupBarItem gbiItem);
		private delegate void ItemAction(GroupBarItem gbiItem);

		/// <summary>
		/// The walk still visits every remaining item after a match, but the null check keeps the
		/// first match.
		/// </summary>
		private GroupBarItem FindItem(ItemPredicate fnMatch)
		{
			GroupBarItem gbiFound = null;
			ForEachItem(delegate(GroupBarItem gbi) { if (null == gbiFound && fnMatch(gbi)) gbiFound = gbi; });
			return gbiFound;
		}

		/// <summary>
		/// Goes only two levels deep, each group followed by its direct items; items nested further
		/// are never visited by FindItem, selection or post data.
		/// </summary>
		private void ForEachItem(ItemAction fnAction)
		{
			foreach (GroupBarItem gbiGroup in Items)
			{
				fnAction(gbiGroup);
				foreach (GroupBarItem gbiItem in gbiGroup.Items)
				{
					fnAction(gbiItem);
				}
			}
		}

		#endregion

		#region Rendering

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			EnsureChildControls();
			// Makes ASP.NET call LoadPostData on post back even though no field is posted under
			// UniqueID itself; without it the hidden fields would never be read.
			Page.RegisterRequiresPostBack(this);
			// The returned reference is discarded; the call registers the page's post back script,
			// which the client object needs to post commands.
			Page.ClientScript.GetPostBackEventReference(this, string.Empty);
			GroupBarWebResourceManager wrmManager = ResourceManager;
			wrmManager.RegisterClientScriptResource(GroupBarConstants.DefaultScriptLink, EResourceScope.GlobalGloss);
			// With CustomCSS set, neither the built-in nor the auto format sheet is registered;
			// only the custom links are added, by AddCustomCSSLinks below.
			if (Utilities.IsStringEmpty(CustomCSS))
			{
				wrmManager.RegisterClientCSSResource(GroupBarConstants.DefaultCSSLink, EResourceScope.GlobalGloss);
				if (CurrentAutoFormat.UseAutoFormat)
				{
					wrmManager.RegisterClientCSSResource(GetAutoFormatCSSFile(AutoFormat), EResourceScope.GlobalGloss);
				}
			}
			wrmManager.FlushRegistrationData();
			AddCustomCSSLinks(CustomCSS);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			GroupBarAutoFormatSettingBase afFormat = CurrentAutoFormat;
			// Width is swapped to the auto format's width only while the base writes the
			// attributes, then restored so the control keeps its own setting.
			Unit uWidth = Width;
			Width = afFormat.Width;
			// The root class comes from the auto format when it is in use, and from
			// ControlRootCSSClass otherwise.
			AddAttributesToRender(writer, afFormat.UseAutoFormat ? afFormat.ControlRootCssClass : ControlRootCSSClass);
			Width = uWidth;
		}

		/// <summary>
		/// Builds the bar's elements as its children, renders them, then the hidden fields of the
		/// expanded groups and the selected item and the script of the bar's client object.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// Clears the elements built by an earlier render so a second Render does not add them
			// twice.
			ClearRenderedElements();
			new HtmlGroupBarRenderer(this).Render(this);

			// The attributes are serialized before base.Render; ExpandedID and SelectedID give the
			// client the element ids of the hidden fields written below.
			ClientScriptDataWriter cdwWriter = ScriptDataWriter;
			cdwWriter.SetCustomAttribute(this, "IsRoot", "true");
			cdwWriter.SetCustomAttribute(this, "Name", UniqueID);
			cdwWriter.SetCustomAttribute(this, "ExpandedID", ClientID + c_sExpandedField);
			cdwWriter.SetCustomAttribute(this, "SelectedID", ClientID + c_sSelectedField);
			cdwWriter.SetCustomAttribute(this, "ExpandSingleGroup", ExpandSingleGroup);
			cdwWriter.SetCustomAttribute(this, GroupBarConstants.ItemConstants.ClientCEVAttribute_AutoPostBackOnItemSelect, AutoPostBackOnSelect);
			cdwWriter.SetCustomAttribute(this, GroupBarConstants.ItemConstants.ClientCEVAttribute_AutoPostBackOnItemExpand, AutoPostBackOnExpand);
			cdwWriter.SetCustomAttribute(this, GroupBarConstants.ItemConstants.ClientCEVAttribute_AutoPostBackOnItemCollapse, AutoPostBackOnCollapse);
			HtmlGroupBarRenderBase.SetClientEvents(this, this, cdwWriter);
			string sData = cdwWriter.Serialize();

			// Writes the div, with the attributes above, and the child elements the renderer
			// built.
			base.Render(writer);

			// Joins the ClientIDs of the expanded groups with commas; with groups a and c expanded
			// the field holds "a,c", the form LoadPostData splits.
			StringBuilder sbExpanded = new StringBuilder();
			foreach (GroupBarItem gbiGroup in Items)
			{
				if (gbiGroup.Expanded)
				{
					sbExpanded.Append(0 < sbExpanded.Length ? "," : string.Empty).Append(gbiGroup.ClientID);
				}
			}
			GroupBarItem gbiSelected = SelectedItem;
			RenderHidden(writer, ClientID + c_sExpandedField, UniqueID + c_sExpandedField, sbExpanded.ToString());
			// The id uses ClientID to match SelectedID, and the name uses UniqueID for
			// LoadPostData; with nothing selected the value is empty.
			RenderHidden(writer, ClientID + c_sSelectedField, UniqueID + c_sSelectedField, (null == gbiSelected) ? string.Empty : gbiSelected.ClientID);

			GroupBarClientScriptManager csmManager = ClientScriptManager;
			// The construction code comes first so the client object exists before the serialized
			// attributes are set on it.
			RenderScript(writer, csmManager.ControlConstructionCode + csmManager.BuildControlSetAttributesCode(sData, true));
		}

		#endregion
	}
}
