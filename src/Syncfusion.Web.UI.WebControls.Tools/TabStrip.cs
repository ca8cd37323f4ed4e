/*
 * Serves a multi-level tab strip whose item tree and looks live in a TabCore created on first use.
 * At render time the core's HtmlRenderingFactory supplies a renderer, chosen by
 * ChildItemsPosition, that builds the strip's elements as child controls. Render then writes those
 * elements, a hidden field with the client IDs of the selected tabs, and a script that constructs
 * the client object with the serialized data. Selection makes a round trip: OnPreRender registers
 * the strip for post data, and LoadPostData reads the field's comma-separated IDs back under
 * UniqueID. With AutoPostBack, RaisePostBackEvent selects the clicked tab and raises ItemClick.
 * Settings are kept in view state and read through GetValue with TabDefaults or TabPanelDefaults
 * fallbacks.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TabStripControl;
using EResourceScope = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A strip of tabs, in one or more levels: the sub tabs of the selected tab show beside the
	/// level above (where ChildItemsPosition says). A click selects a tab on the client; the
	/// selected tabs go back to the server with the form, and with AutoPostBack a click posts
	/// back at once and raises ItemClick.
	/// </summary>
	[ToolboxData("<{0}:TabStrip runat=server></{0}:TabStrip>")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[DefaultProperty("Items")]
	[Designer(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers.TabStripDesigner))]
	public class TabStrip : HierarchyControl, ITabStripRenderingData, ITabStripSetup, IObjectWithID, IPostBackEventHandler, IPostBackDataHandler
	{
		/// <summary>
		/// The embedded script, registered on every PreRender.
		/// </summary>
		private const string c_sScriptResource = "tabstrip.js";
		/// <summary>
		/// The embedded stylesheet, registered only while CustomCSS is empty.
		/// </summary>
		private const string c_sDefaultCSSResource = "TabStrip_Default.css";

		/// <summary>
		/// All four fields below are created on first access of their properties; none is set in a
		/// constructor.
		/// </summary>
		private TabCore m_tcCore;
		private TabStripWebResourceManager m_wrmResourceManager;
		private TabClientScriptManager m_csmClientScriptManager;
		private TabStripItemBindingCollection m_ibcDataBindings;

		/// <summary>
		/// Raised when a tab is clicked and the strip posts back (AutoPostBack).
		/// </summary>
		public event EventHandler<TabStripCommandEventArgs> ItemClick;

		#region Core and services

		/// <summary>
		/// The first read creates the core and points its HostControl at this strip. Items,
		/// ItemLooks, GetCore and the rendering factory therefore all share that one core.
		/// </summary>
		internal TabCore TabCore
		{
			get
			{
				if (null == m_tcCore)
				{
					m_tcCore = new TabCore();
					m_tcCore.HostControl = this;
				}
				return m_tcCore;
			}
		}

		internal override ControlCore GetCore()
		{
			return TabCore;
		}

		/// <summary>
		/// The base HierarchyControl reaches the top-level tabs through this.
		/// </summary>
		internal override IList RootNodes
		{
			get { return Items; }
		}

		internal TabStripWebResourceManager ResourceManager
		{
			get
			{
				if (null == m_wrmResourceManager)
				{
					m_wrmResourceManager = new TabStripWebResourceManager(this);
				}
				return m_wrmResourceManager;
			}
		}

		/// <summary>
		/// One script manager per strip, reused by Render and ControlImpl.
		/// </summary>
		internal TabClientScriptManager ClientScriptManager
		{
			get
			{
				if (null == m_csmClientScriptManager)
				{
					m_csmClientScriptManager = new TabClientScriptManager(this, null);
				}
				return m_csmClientScriptManager;
			}
		}

		/// <summary>
		/// A copy of the strip, with copies of its tabs and looks, for its designer to edit.
		/// </summary>
		internal TabStrip Clone()
		{
			return (TabStrip)CopyControl();
		}

		/// <summary>
		/// Registers the images the client loads beforehand (the scroll buttons').
		/// </summary>
		internal TabClientScriptManager ControlImpl
		{
			// Returns the same instance as ClientScriptManager, creating it if needed.
			get { return ClientScriptManager; }
		}

		internal override CommonItemTemplateContainer CreateTemplateContainer(ICommonItem iItem)
		{
			// The cast throws InvalidCastException if the item is not a TabStripItem.
			return new TabStripItemTemplateContainer((TabStripItem)iItem);
		}

		/// <summary>
		/// The bindings the tabs are made by from the strip's data source (TabStripItemBinding).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemBindingCollection DataBindings
		{
			get
			{
				if (null == m_ibcDataBindings)
				{
					m_ibcDataBindings = new TabStripItemBindingCollection();
				}
				return m_ibcDataBindings;
			}
		}

		/// <summary>
		/// The base data binding code sees the same collection as DataBindings.
		/// </summary>
		internal override CommonItemBindingCollection ItemBindings
		{
			get { return DataBindings; }
		}

		internal override CommonDataBindingImpl CreateDataBindingImpl()
		{
			return new TabStripDataBindingImpl(this);
		}

		#endregion

		#region Items and looks

		/// <summary>
		/// The tabs of the top level.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers.ItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public TabItemCollection Items
		{
			// Reading Items creates the core on first use; the collection is the root panel of the
			// core's item tree.
			get { return TabCore.ItemTree.RootPanel.Items; }
		}

		internal IList RootItems
		{
			get { return Items; }
		}

		/// <summary>
		/// The looks the tabs name; the default looks are apart from them.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor(typeof(Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers.ItemLookTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public TabStripItemLookCollection ItemLooks
		{
			get { return (TabStripItemLookCollection)TabCore.ItemLookCollection; }
		}

		[Browsable(false)]
		public TabStripItemLookBase DefaultItemLook
		{
			get { return ItemLooks.DefaultItemLook; }
		}

		[Browsable(false)]
		public TabStripItemLookBase DefaultItemLookDisabled
		{
			get { return ItemLooks.DefaultItemLookDisabled; }
		}

		/// <summary>
		/// The look of a scroll button: the strip's default look with tslLook (its ScrollUpLook
		/// or ScrollDownLook) merged into it.
		/// </summary>
		internal TabStripItemLookBase GetCombinedScrollItemlook(TabStripItemLookBase tslLook)
		{
			// MergeIn works on a clone, not on ItemLooks.DefaultItemLook itself. A null tslLook
			// returns a plain copy of the default.
			TabStripItemLookBase tilCombined = (TabStripItemLookBase)ItemLooks.DefaultItemLook.Clone();
			if (null != tslLook)
			{
				tilCombined.MergeIn(tslLook);
			}
			return tilCombined;
		}

		/// <summary>
		/// The selected tabs, from the top level down.
		/// </summary>
		[Browsable(false)]
		public TabStripItem[] SelectedItems
		{
			get
			{
				// The list holds at most one tab per level: the last selected tab in a level wins,
				// and the walk goes down only into that tab's sub items. With B selected at the
				// top and B2 selected under it, the result is [B, B2]. With no sub tab of B
				// selected it is [B], and with nothing selected at the top it is empty.
				ArrayList alSelected = new ArrayList();
				for (TabItemCollection ticLevel = Items; null != ticLevel; )
				{
					TabStripItem tsiSelected = null;
					foreach (TabStripItem tsiItem in ticLevel)
					{
						if (tsiItem.Selected)
						{
							tsiSelected = tsiItem;
						}
					}
					if (null != tsiSelected)
					{
						alSelected.Add(tsiSelected);
					}
					ticLevel = (null != tsiSelected && tsiSelected.HasSubNodes) ? tsiSelected.Items : null;
				}
				return (TabStripItem[])alSelected.ToArray(typeof(TabStripItem));
			}
		}

		#endregion

		#region Settings

		/// <summary>
		/// With this on, OnPreRender asks the page for a postback reference, and a click reaches
		/// RaisePostBackEvent.
		/// </summary>
		[CategoryEx(CategoryExAttribute.ECategory.Behavior), DefaultValue(TabDefaults.AutoPostBack), Description("Whether a click on a tab posts back at once.")]
		public bool AutoPostBack
		{
			get { return (bool)GetValue("AutoPostBack", TabDefaults.AutoPostBack); }
			set { ViewState["AutoPostBack"] = value; }
		}

		[DefaultValue(TabDefaults.WidthRestrictionEnabled)]
		public bool WidthRestrictionEnabled
		{
			get { return (bool)GetValue("WidthRestrictionEnabled", TabDefaults.WidthRestrictionEnabled); }
			set { ViewState["WidthRestrictionEnabled"] = value; }
		}

		[DefaultValue(TabDefaults.MultiPageID)]
		public string MultiPageID
		{
			get { return (string)GetValue("MultiPageID", TabDefaults.MultiPageID); }
			set { ViewState["MultiPageID"] = value; }
		}

		[DefaultValue(TabDefaults.ImageFilesPath)]
		public string ImageFilesPath
		{
			get { return (string)GetValue("ImageFilesPath", TabDefaults.ImageFilesPath); }
			set { ViewState["ImageFilesPath"] = value; }
		}

		[DefaultValue(TabDefaults.ScriptFilesPath)]
		public string ScriptFilesPath
		{
			get { return (string)GetValue("ScriptFilesPath", TabDefaults.ScriptFilesPath); }
			set { ViewState["ScriptFilesPath"] = value; }
		}

		/// <summary>
		/// Style sheets (separated by semicolons) linked in place of the built-in one.
		/// </summary>
		[DefaultValue(TabDefaults.CustomCSS)]
		public string CustomCSS
		{
			// A non-empty value replaces the built-in stylesheet and is passed to
			// AddCustomCSSLinks in OnPreRender.
			get { return (string)GetValue("CustomCSS", TabDefaults.CustomCSS); }
			set { ViewState["CustomCSS"] = value; }
		}

		[DefaultValue(TabDefaults.TabLayout)]
		public TabLayout TabLayout
		{
			get { return (TabLayout)GetValue("TabLayout", TabDefaults.TabLayout); }
			set { ViewState["TabLayout"] = value; }
		}

		[DefaultValue(TabDefaults.ChildLayout)]
		public TabLayout ChildLayout
		{
			get { return (TabLayout)GetValue("ChildLayout", TabDefaults.ChildLayout); }
			set { ViewState["ChildLayout"] = value; }
		}

		/// <summary>
		/// Render picks the renderer with rfFactory.GetChildPositions(ChildItemsPosition).
		/// </summary>
		[DefaultValue(TabDefaults.ChildItemsPosition)]
		public TabChildItemsPosition ChildItemsPosition
		{
			get { return (TabChildItemsPosition)GetValue("ChildItemsPosition", TabDefaults.ChildItemsPosition); }
			set { ViewState["ChildItemsPosition"] = value; }
		}

		[DefaultValue(TabDefaults.TextLayout)]
		public TabTextLayout TextLayout
		{
			get { return (TabTextLayout)GetValue("TextLayout", TabDefaults.TextLayout); }
			set { ViewState["TextLayout"] = value; }
		}

		[DefaultValue(TabDefaults.ImageAndTextPosition)]
		public TabImageAndTextPosition ImageAndTextPosition
		{
			get { return (TabImageAndTextPosition)GetValue("ImageAndTextPosition", TabDefaults.ImageAndTextPosition); }
			set { ViewState["ImageAndTextPosition"] = value; }
		}

		[DefaultValue(TabDefaults.ImageBaseURL)]
		public string ImageBaseURL
		{
			get { return (string)GetValue("ImageBaseURL", TabDefaults.ImageBaseURL); }
			set { ViewState["ImageBaseURL"] = value; }
		}

		[DefaultValue(TabDefaults.ClientSideOnItemSelect)]
		public string ClientSideOnItemSelect
		{
			get { return (string)GetValue("ClientSideOnItemSelect", TabDefaults.ClientSideOnItemSelect); }
			set { ViewState["ClientSideOnItemSelect"] = value; }
		}

		[DefaultValue(TabDefaults.ClientSideOnItemMouseOver)]
		public string ClientSideOnItemMouseOver
		{
			get { return (string)GetValue("ClientSideOnItemMouseOver", TabDefaults.ClientSideOnItemMouseOver); }
			set { ViewState["ClientSideOnItemMouseOver"] = value; }
		}

		[DefaultValue(TabDefaults.ClientSideOnItemMouseOut)]
		public string ClientSideOnItemMouseOut
		{
			get { return (string)GetValue("ClientSideOnItemMouseOut", TabDefaults.ClientSideOnItemMouseOut); }
			set { ViewState["ClientSideOnItemMouseOut"] = value; }
		}

		[DefaultValue(TabDefaults.ClientSideOnCloseTab)]
		public string ClientSideOnCloseTab
		{
			get { return (string)GetValue("ClientSideOnCloseTab", TabDefaults.ClientSideOnCloseTab); }
			set { ViewState["ClientSideOnCloseTab"] = value; }
		}

		[DefaultValue(TabDefaults.ControlRootCSSClass)]
		public string ControlRootCSSClass
		{
			get { return (string)GetValue("ControlRootCSSClass", TabDefaults.ControlRootCSSClass); }
			set { ViewState["ControlRootCSSClass"] = value; }
		}

		[DefaultValue(TabDefaults.ControlRootTableCSSClass)]
		public string ControlRootTableCSSClass
		{
			get { return (string)GetValue("ControlRootTableCSSClass", TabDefaults.ControlRootTableCSSClass); }
			set { ViewState["ControlRootTableCSSClass"] = value; }
		}

		[DefaultValue(TabDefaults.ControlRootPanelCSSClass)]
		public string ControlRootPanelCSSClass
		{
			get { return (string)GetValue("ControlRootPanelCSSClass", TabDefaults.ControlRootPanelCSSClass); }
			set { ViewState["ControlRootPanelCSSClass"] = value; }
		}

		[DefaultValue(TabPanelDefaults.FirstSeparatorCSS)]
		public string FirstSeparatorCSS
		{
			get { return (string)GetValue("FirstSeparatorCSS", TabPanelDefaults.FirstSeparatorCSS); }
			set { ViewState["FirstSeparatorCSS"] = value; }
		}

		[DefaultValue(TabPanelDefaults.CenterSeparatorCSS)]
		public string CenterSeparatorCSS
		{
			get { return (string)GetValue("CenterSeparatorCSS", TabPanelDefaults.CenterSeparatorCSS); }
			set { ViewState["CenterSeparatorCSS"] = value; }
		}

		[DefaultValue(TabPanelDefaults.LastSeparatorCSS)]
		public string LastSeparatorCSS
		{
			get { return (string)GetValue("LastSeparatorCSS", TabPanelDefaults.LastSeparatorCSS); }
			set { ViewState["LastSeparatorCSS"] = value; }
		}

		[DefaultValue(TabDefaults.ScrollingEnabled)]
		public bool ScrollingEnabled
		{
			get { return (bool)GetValue("ScrollingEnabled", TabDefaults.ScrollingEnabled); }
			set { ViewState["ScrollingEnabled"] = value; }
		}

		[DefaultValue(TabDefaults.ScrollingType)]
		public ScrollType ScrollingType
		{
			get { return (ScrollType)GetValue("ScrollingType", TabDefaults.ScrollingType); }
			set { ViewState["ScrollingType"] = value; }
		}

		[DefaultValue(TabDefaults.ScrollUpLook)]
		public string ScrollUpLook
		{
			get { return (string)GetValue("ScrollUpLook", TabDefaults.ScrollUpLook); }
			set { ViewState["ScrollUpLook"] = value; }
		}

		[DefaultValue(TabDefaults.ScrollDownLook)]
		public string ScrollDownLook
		{
			get { return (string)GetValue("ScrollDownLook", TabDefaults.ScrollDownLook); }
			set { ViewState["ScrollDownLook"] = value; }
		}

		[DefaultValue(TabPanelDefaults.ScrollUpImage)]
		public string ScrollUpImage
		{
			get { return (string)GetValue("ScrollUpImage", TabPanelDefaults.ScrollUpImage); }
			set { ViewState["ScrollUpImage"] = value; }
		}

		/// <summary>
		/// DefaultValue("") matches the string.Empty fallback in the getter, so the designer does
		/// not persist an unset hover image; the same holds for the other hover images.
		/// </summary>
		[DefaultValue("")]
		public string ScrollUpImageHover
		{
			get { return (string)GetValue("ScrollUpImageHover", string.Empty); }
			set { ViewState["ScrollUpImageHover"] = value; }
		}

		[DefaultValue(TabPanelDefaults.ScrollDownImage)]
		public string ScrollDownImage
		{
			get { return (string)GetValue("ScrollDownImage", TabPanelDefaults.ScrollDownImage); }
			set { ViewState["ScrollDownImage"] = value; }
		}

		[DefaultValue("")]
		public string ScrollDownImageHover
		{
			get { return (string)GetValue("ScrollDownImageHover", string.Empty); }
			set { ViewState["ScrollDownImageHover"] = value; }
		}

		[DefaultValue(TabPanelDefaults.ScrollRightImage)]
		public string ScrollRightImage
		{
			get { return (string)GetValue("ScrollRightImage", TabPanelDefaults.ScrollRightImage); }
			set { ViewState["ScrollRightImage"] = value; }
		}

		[DefaultValue("")]
		public string ScrollRightImageHover
		{
			get { return (string)GetValue("ScrollRightImageHover", string.Empty); }
			set { ViewState["ScrollRightImageHover"] = value; }
		}

		[DefaultValue(TabPanelDefaults.ScrollLeftImage)]
		public string ScrollLeftImage
		{
			get { return (string)GetValue("ScrollLeftImage", TabPanelDefaults.ScrollLeftImage); }
			set { ViewState["ScrollLeftImage"] = value; }
		}

		[DefaultValue("")]
		public string ScrollLeftImageHover
		{
			get { return (string)GetValue("ScrollLeftImageHover", string.Empty); }
			set { ViewState["ScrollLeftImageHover"] = value; }
		}

		/// <summary>
		/// The attribute gives the designer the default as text, while the getter falls back to
		/// TabDefaults.ScrollPanelWidthUnit; if the two differ, the designer and the runtime
		/// disagree about the default.
		/// </summary>
		[DefaultValue(typeof(Unit), TabDefaults.ScrollPanelWidth)]
		public Unit ScrollPanelWidth
		{
			get { return (Unit)GetValue("ScrollPanelWidth", TabDefaults.ScrollPanelWidthUnit); }
			set { ViewState["ScrollPanelWidth"] = value; }
		}

		[DefaultValue(typeof(Unit), TabDefaults.ScrollPanelHeight)]
		public Unit ScrollPanelHeight
		{
			get { return (Unit)GetValue("ScrollPanelHeight", TabDefaults.ScrollPanelHeightUnit); }
			set { ViewState["ScrollPanelHeight"] = value; }
		}

		#endregion

		#region Post back

		/// <summary>
		/// Takes the tabs the client selected (the hidden field of the strip) as selected.
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// The key is UniqueID, the name Render gives the hidden field of selected tabs.
			string sSelected = postCollection[UniqueID];
			// A missing or empty value leaves every tab's selection as it is.
			if (!Utilities.IsStringEmpty(sSelected))
			{
				// Each comma-separated ID is looked up in the tree. Unknown IDs are skipped, tabs
				// already selected are left as they are, and no tab is deselected here. For
				// example, "a,b" selects both a and b if Find returns them.
				foreach (string sItemID in sSelected.Split(','))
				{
					TabStripItem tsiItem = Items.Find(sItemID) as TabStripItem;
					if (null != tsiItem && !tsiItem.Selected)
					{
						tsiItem.Selected = true;
					}
				}
			}
			// Returning false means ASP.NET never calls RaisePostDataChangedEvent for this
			// control.
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		/// <summary>
		/// A click on a tab (its ID the argument): the tab becomes selected and ItemClick is raised.
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			// The argument is the clicked tab's ID. An unknown or disabled tab changes nothing and
			// raises no event; otherwise the event carries the command name "Select".
			TabStripItem tsiItem = Items.Find(eventArgument) as TabStripItem;
			if (null != tsiItem && !tsiItem.Disabled)
			{
				tsiItem.Selected = true;
				OnItemClick(new TabStripCommandEventArgs("Select", tsiItem));
			}
		}

		protected virtual void OnItemClick(TabStripCommandEventArgs e)
		{
			// Copying the delegate first means a handler removed between the null check and the
			// call cannot cause a NullReferenceException.
			EventHandler<TabStripCommandEventArgs> handler = ItemClick;
			if (null != handler)
			{
				handler(this, e);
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
			// The child controls must exist before the resources and the postback wiring are set
			// up.
			EnsureChildControls();
			// This makes the page call LoadPostData on every postback, even though no form field
			// carries exactly the control's ID.
			Page.RegisterRequiresPostBack(this);
			if (AutoPostBack)
			{
				// The returned string is dropped. The call is made so the page emits the postback
				// script and fields that a client-side click needs.
				Page.ClientScript.GetPostBackEventReference(this, string.Empty);
			}
			TabStripWebResourceManager wrmManager = ResourceManager;
			wrmManager.RegisterClientScriptResource(c_sScriptResource, EResourceScope.EmbeddedSpecific);
			// The built-in stylesheet and CustomCSS exclude each other: the default one is
			// registered only when no custom sheets are given.
			if (Utilities.IsStringEmpty(CustomCSS))
			{
				wrmManager.RegisterClientCSSResource(c_sDefaultCSSResource, EResourceScope.EmbeddedSpecific);
			}
			// Flushing comes after both registrations, and the custom links are added last.
			wrmManager.FlushRegistrationData();
			AddCustomCSSLinks(CustomCSS);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			// The root div's class comes from ControlRootCSSClass.
			AddAttributesToRender(writer, ControlRootCSSClass);
		}

		/// <summary>
		/// Builds the strip's elements as its children, renders them, then the hidden field of the
		/// selected tabs and the script that gives the elements their client data.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			// Earlier rendered elements are cleared before the child-position renderer adds new
			// ones.
			ClearRenderedElements();
			HtmlRenderingFactory rfFactory = (HtmlRenderingFactory)TabCore.GetService(typeof(HtmlRenderingFactory));
			rfFactory.GetChildPositions(ChildItemsPosition).Render(this, this);

			ClientScriptDataWriter cdwWriter = ScriptDataWriter;
			// These attributes are set before Serialize so that sData carries them.
			cdwWriter.SetCustomAttribute(this, "IsRoot", "true");
			cdwWriter.SetCustomAttribute(this, "Name", UniqueID);
			cdwWriter.SetCustomAttribute(this, "AutoPostBack", AutoPostBack);
			string sData = cdwWriter.Serialize();

			// Writes the root div and the child elements just built.
			base.Render(writer);

			// Passes UniqueID, the key LoadPostData reads on the next postback, with the
			// comma-separated client IDs of the selected tabs.
			RenderHidden(writer, ClientID + "_Selected", UniqueID, GetSelectedIDs());

			TabClientScriptManager csmManager = ClientScriptManager;
			StringBuilder sbScript = new StringBuilder();
			// The script first constructs the client object, then gives it the serialized
			// attributes, then registers its images.
			sbScript.Append(csmManager.ControlConstructionCode);
			sbScript.Append(csmManager.BuildControlSetAttributesCode(sData, true));
			sbScript.Append(csmManager.BuildImageRegistrationCode());
			RenderScript(writer, sbScript.ToString());
		}

		/// <summary>
		/// The IDs of the selected tabs of every panel, for the hidden field.
		/// </summary>
		private string GetSelectedIDs()
		{
			StringBuilder sbIDs = new StringBuilder();
			AppendSelectedIDs(Items, sbIDs);
			return sbIDs.ToString();
		}

		/// <summary>
		/// The walk is depth-first and, unlike SelectedItems, collects every selected tab at any
		/// depth, even under a tab that is not selected. Commas go only between IDs: a selected tab
		/// A with a selected sub tab A2 gives "A's client ID,A2's client ID", and no selection
		/// gives an empty string.
		/// </summary>
		private static void AppendSelectedIDs(TabItemCollection ticItems, StringBuilder sbIDs)
		{
			foreach (TabStripItem tsiItem in ticItems)
			{
				if (tsiItem.Selected)
				{
					if (0 < sbIDs.Length)
					{
						sbIDs.Append(',');
					}
					sbIDs.Append(tsiItem.ClientID);
				}
				if (tsiItem.HasSubNodes)
				{
					AppendSelectedIDs(tsiItem.Items, sbIDs);
				}
			}
		}

		#endregion
	}
}
