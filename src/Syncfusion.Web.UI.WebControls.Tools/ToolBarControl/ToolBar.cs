/*
 * Provides a toolbar control whose items live in a lazily created ToolBarCore, which also hands
 * the toolbar's resource manager, script manager, renderer factory and templates back to renderers
 * as services. Settings are kept in view state, read with the defaults their DefaultValue
 * attributes show. OnPreRender registers the post back script, the toolbar script, the built-in
 * style sheet when CustomCSS is empty, and the drop-down image, then flushes them. Render has the
 * chosen layout fill a child div, serializes the client data, writes the markup, and then writes
 * the script that builds the client object. A post back carrying an item's client ID finds that
 * item, flips a toggle button's Pushed state and raises ItemClick.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using ToolBarResourceManager = Syncfusion.Web.UI.WebControls.Tools.ToolBar.ToolBarResourceManager;
using EResourceScope = Syncfusion.Web.UI.WebControls.Tools.Common.EResourceScope;
using Utilities = Syncfusion.Web.UI.WebControls.Tools.Utilities;
using ClientScriptDataWriter = Syncfusion.Web.UI.WebControls.Shared.Common.ClientScriptDataWriter;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	/// <summary>
	/// A toolbar on the hierarchy-control base: its items in a row or a column, each showing its
	/// image, its text or both, or the template it names. The mouse gives an item its hover and
	/// active classes; a click posts the item back, which raises ItemClick and, for a toggle
	/// button, pushes or releases it (the pushed state is kept over post backs).
	/// </summary>
	[ToolboxData("<{0}:ToolBar runat=server></{0}:ToolBar>")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[DefaultProperty("Items")]
	[Designer(typeof(Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers.ToolBarDesigner))]
	public class ToolBar : HierarchyControl, IToolBarRendering, IToolBarSetup, IObjectWithID, IPostBackEventHandler
	{
		/// <summary>
		/// The script resource registered on every pre-render under the toolbar's resource scope.
		/// </summary>
		private const string c_sScriptResource = "toolbarcontrol.js";
		/// <summary>
		/// The built-in style sheet, registered only when CustomCSS is empty.
		/// </summary>
		private const string c_sDefaultCSSResource = "toolbar_default.css";
		/// <summary>
		/// The image whose data goes to the resource manager in OnPreRender, before the flush.
		/// </summary>
		private const string c_sDropDownImage = "down.gif";

		/// <summary>
		/// Made on first use by ToolBarCore, which sets this control as its host so the core's
		/// GetService can reach ResourceManager, ClientScriptManager and Templates.
		/// </summary>
		private ToolBarCore m_tbcCore;
		private ToolBarResourceManager m_trmResourceManager;
		private ToolBarClientScriptManager m_csmClientScriptManager;
		private CommonItemBindingCollection m_ibcDataBindings;

		/// <summary>
		/// Raised when an item is clicked (its ID the command name, the item the argument).
		/// </summary>
		public event CommandEventHandler ItemClick;

		#region Core and services

		/// <summary>
		/// Items, ItemLooks, GetCore and Core all come through here, so the core and its item tree
		/// exist as soon as any of them is first read.
		/// </summary>
		internal ToolBarCore ToolBarCore
		{
			get
			{
				if (null == m_tbcCore)
				{
					m_tbcCore = new ToolBarCore();
					m_tbcCore.HostControl = this;
				}
				return m_tbcCore;
			}
		}

		/// <summary>
		/// Hides the base Core with the typed core, so code in this class gets a ToolBarCore
		/// without a cast.
		/// </summary>
		internal new ToolBarCore Core
		{
			get { return ToolBarCore; }
		}

		internal override ControlCore GetCore()
		{
			return ToolBarCore;
		}

		/// <summary>
		/// The hierarchy base walks the toolbar's items as its root nodes.
		/// </summary>
		internal override IList RootNodes
		{
			get { return Items; }
		}

		internal ToolBarResourceManager ResourceManager
		{
			get
			{
				if (null == m_trmResourceManager)
				{
					// Built from Page on first access, so it must not be read before the control
					// is on a page.
					m_trmResourceManager = new ToolBarResourceManager(Page);
				}
				return m_trmResourceManager;
			}
		}

		internal ToolBarClientScriptManager ClientScriptManager
		{
			get
			{
				if (null == m_csmClientScriptManager)
				{
					m_csmClientScriptManager = new ToolBarClientScriptManager(this);
				}
				return m_csmClientScriptManager;
			}
		}

		/// <summary>
		/// The cast assumes every item passed is a ToolBarItem; another ICommonItem type throws
		/// InvalidCastException.
		/// </summary>
		internal override CommonItemTemplateContainer CreateTemplateContainer(ICommonItem iItem)
		{
			return new ToolBarItemTemplateContainer((ToolBarItem)iItem);
		}

		/// <summary>
		/// A copy of the toolbar, with copies of its items and looks, for its designers to edit.
		/// </summary>
		internal ToolBar Clone()
		{
			return (ToolBar)CopyControl();
		}

		/// <summary>
		/// The bindings the items are made by from the toolbar's data source (ToolBarItemBinding).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemBindingCollection DataBindings
		{
			// Created empty on first read, so markup and designers can add bindings without a null
			// check.
			get
			{
				if (null == m_ibcDataBindings)
				{
					m_ibcDataBindings = new CommonItemBindingCollection();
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
			// The binding implementation gets this toolbar, so items built from data go to this
			// toolbar.
			return new ToolBarDataBindingImpl(this);
		}

		#endregion

		#region Items and looks

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor(typeof(Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers.ItemCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public ToolBarItemCollection Items
		{
			// Items are held by the core's item tree, not in this control's view state.
			get { return ToolBarCore.Items; }
		}

		/// <summary>
		/// The explicit implementation lets renderers read the items through IToolBarRendering as a
		/// plain IList.
		/// </summary>
		IList IToolBarRendering.Items
		{
			get { return Items; }
		}

		/// <summary>
		/// The looks the items name; the default looks are apart from them.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Editor(typeof(Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers.ItemLookTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public ToolBarItemLookCollection ItemLooks
		{
			// The cast relies on the core's CreateItemLookCollection, which makes a
			// ToolBarItemLookCollection.
			get { return (ToolBarItemLookCollection)ToolBarCore.ItemLookCollection; }
		}

		#endregion

		#region Settings

		[DefaultValue("")]
		public string ClientObjectId
		{
			// The setter writes straight to ViewState, so a value set once is kept over post
			// backs; every setting below follows the same pattern.
			get { return (string)GetValue("ClientObjectId", string.Empty); }
			set { ViewState["ClientObjectId"] = value; }
		}

		/// <summary>
		/// Style sheets (separated by semicolons) linked in place of the built-in one.
		/// </summary>
		[DefaultValue("")]
		public string CustomCSS
		{
			// Empty means OnPreRender registers the built-in sheet; AddCustomCSSLinks gets this
			// value either way.
			get { return (string)GetValue("CustomCSS", string.Empty); }
			set { ViewState["CustomCSS"] = value; }
		}

		[DefaultValue(Layout.Horisontal)]
		public Layout Layout
		{
			// Render passes this to the renderer factory's GetLayout to choose the arrangement of
			// the items.
			get { return (Layout)GetValue("Layout", Layout.Horisontal); }
			set { ViewState["Layout"] = value; }
		}

		[DefaultValue(TextPosition.ImageOverText)]
		public TextPosition TextPosition
		{
			get { return (TextPosition)GetValue("TextPosition", TextPosition.ImageOverText); }
			set { ViewState["TextPosition"] = value; }
		}

		[DefaultValue(HorizontalAlign.Center)]
		public HorizontalAlign HorizontalAlign
		{
			get { return (HorizontalAlign)GetValue("HorizontalAlign", HorizontalAlign.Center); }
			set { ViewState["HorizontalAlign"] = value; }
		}

		[DefaultValue(VerticalAlign.Middle)]
		public VerticalAlign VerticalAlign
		{
			get { return (VerticalAlign)GetValue("VerticalAlign", VerticalAlign.Middle); }
			set { ViewState["VerticalAlign"] = value; }
		}

		[DefaultValue(AppearanceMode.TextOnly)]
		public AppearanceMode AppearanceMode
		{
			// Items whose own AppearanceMode is Inherit take this value through their
			// GetInheritAppearanceMode.
			get { return (AppearanceMode)GetValue("AppearanceMode", AppearanceMode.TextOnly); }
			set { ViewState["AppearanceMode"] = value; }
		}

		[DefaultValue("")]
		public string ImageFilesPath
		{
			get { return (string)GetValue("ImageFilesPath", string.Empty); }
			set { ViewState["ImageFilesPath"] = value; }
		}

		[DefaultValue("")]
		public string ScriptFilesPath
		{
			get { return (string)GetValue("ScriptFilesPath", string.Empty); }
			set { ViewState["ScriptFilesPath"] = value; }
		}

		[DefaultValue("images")]
		public string ImageBaseURL
		{
			// The base that an item's ImageFullPath and ImageHoverFullPath join with its image
			// paths through MakeImageURL.
			get { return (string)GetValue("ImageBaseURL", "images"); }
			set { ViewState["ImageBaseURL"] = value; }
		}

		[DefaultValue("")]
		public string ClientSideOnItemSelect
		{
			// This and the other ClientSide handler names reach the client only when not empty,
			// through SetClientHandler in Render.
			get { return (string)GetValue("ClientSideOnItemSelect", string.Empty); }
			set { ViewState["ClientSideOnItemSelect"] = value; }
		}

		[DefaultValue("")]
		public string ClientSideOnItemMouseOver
		{
			get { return (string)GetValue("ClientSideOnItemMouseOver", string.Empty); }
			set { ViewState["ClientSideOnItemMouseOver"] = value; }
		}

		[DefaultValue("")]
		public string ClientSideOnItemMouseOut
		{
			get { return (string)GetValue("ClientSideOnItemMouseOut", string.Empty); }
			set { ViewState["ClientSideOnItemMouseOut"] = value; }
		}

		[DefaultValue("toolbarRoot")]
		public string ControlRootCSSClass
		{
			// The class given to the root div in AddAttributesToRender.
			get { return (string)GetValue("ControlRootCSSClass", "toolbarRoot"); }
			set { ViewState["ControlRootCSSClass"] = value; }
		}

		[DefaultValue("toolbarRootTable")]
		public string ControlRootTableCSSClass
		{
			get { return (string)GetValue("ControlRootTableCSSClass", "toolbarRootTable"); }
			set { ViewState["ControlRootTableCSSClass"] = value; }
		}

		/// <summary>
		/// The class of the toolbar's table when it floats.
		/// </summary>
		[DefaultValue("")]
		public string ControlTableCSSClass
		{
			// Used in Render only when IsFloating is true and this is not empty; then it replaces
			// the class of the inner div.
			get { return (string)GetValue("ControlTableCSSClass", string.Empty); }
			set { ViewState["ControlTableCSSClass"] = value; }
		}

		/// <summary>
		/// Whether the toolbar's table takes the toolbar's width.
		/// </summary>
		[DefaultValue(false)]
		public bool WidthRestrictionEnabled
		{
			get { return (bool)GetValue("WidthRestrictionEnabled", false); }
			set { ViewState["WidthRestrictionEnabled"] = value; }
		}

		/// <summary>
		/// Whether the toolbar stays where it is (the client does not move it).
		/// </summary>
		[DefaultValue(true)]
		public bool Locked
		{
			// Sent to the client as the Locked attribute in Render.
			get { return (bool)GetValue("Locked", true); }
			set { ViewState["Locked"] = value; }
		}

		/// <summary>
		/// Whether the toolbar floats over the page (placed absolutely, with its table's
		/// floating class).
		/// </summary>
		[DefaultValue(false)]
		public bool IsFloating
		{
			// Besides the table class, a floating toolbar gets position absolute on its root in
			// AddAttributesToRender.
			get { return (bool)GetValue("IsFloating", false); }
			set { ViewState["IsFloating"] = value; }
		}

		/// <summary>
		/// The caption shown before the items.
		/// </summary>
		[DefaultValue("")]
		public string Caption
		{
			get { return (string)GetValue("Caption", string.Empty); }
			set { ViewState["Caption"] = value; }
		}

		[DefaultValue("toolbarCaption")]
		public string ControlCaptionCSSClass
		{
			get { return (string)GetValue("ControlCaptionCSSClass", "toolbarCaption"); }
			set { ViewState["ControlCaptionCSSClass"] = value; }
		}

		[DefaultValue("toolbarChevron")]
		public string ControlChevronCSSClass
		{
			get { return (string)GetValue("ControlChevronCSSClass", "toolbarChevron"); }
			set { ViewState["ControlChevronCSSClass"] = value; }
		}

		[DefaultValue("")]
		public string ClientSideOnDragStart
		{
			get { return (string)GetValue("ClientSideOnDragStart", string.Empty); }
			set { ViewState["ClientSideOnDragStart"] = value; }
		}

		[DefaultValue("")]
		public string ClientSideOnDrag
		{
			get { return (string)GetValue("ClientSideOnDrag", string.Empty); }
			set { ViewState["ClientSideOnDrag"] = value; }
		}

		[DefaultValue("")]
		public string ClientSideOnDragEnd
		{
			get { return (string)GetValue("ClientSideOnDragEnd", string.Empty); }
			set { ViewState["ClientSideOnDragEnd"] = value; }
		}

		[DefaultValue("")]
		public string ClientSideOnDockElementClick
		{
			get { return (string)GetValue("ClientSideOnDockElementClick", string.Empty); }
			set { ViewState["ClientSideOnDockElementClick"] = value; }
		}

		#endregion

		#region Post back

		/// <summary>
		/// A click on an item (its ID the argument): a toggle button is pushed or released, and
		/// ItemClick is raised.
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			// The argument is matched against each item's ClientID (its ID, else its unique ID);
			// an unknown argument gives null and the click is ignored.
			ToolBarItem tbiItem = Items.Find(eventArgument);
			// A disabled item neither toggles nor raises ItemClick.
			if (null == tbiItem || tbiItem.Disabled)
			{
				return;
			}
			if (ToolBarButtonType.Toggle == tbiItem.ButtonType)
			{
				// Pushed is kept in the item's view state, so the flip shows in this render and
				// lasts: a pushed toggle button clicked becomes released, and a second click
				// pushes it again.
				tbiItem.Pushed = !tbiItem.Pushed;
			}
			// The command name is the item's ClientID and the argument is the item itself.
			OnItemClick(new CommandEventArgs(tbiItem.ClientID, tbiItem));
		}

		protected virtual void OnItemClick(CommandEventArgs e)
		{
			// The handler is copied first, so one removed between the check and the call cannot
			// cause a null reference.
			CommandEventHandler handler = ItemClick;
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
			EnsureChildControls();
			// Asking for a post back reference makes the page include its post back script, which
			// the item clicks use.
			Page.ClientScript.GetPostBackEventReference(this, string.Empty);
			ToolBarResourceManager trmManager = ResourceManager;
			trmManager.RegisterClientScriptResource(c_sScriptResource, EResourceScope.ToolBar);
			if (Utilities.IsStringEmpty(CustomCSS))
			{
				trmManager.RegisterClientCSSResource(c_sDefaultCSSResource, EResourceScope.ToolBar);
			}
			trmManager.SetResourceImageData(new string[] { c_sDropDownImage });
			// Flushed after every registration above, so the script, the sheet and the image data
			// all go out together.
			trmManager.FlushRegistrationData();
			AddCustomCSSLinks(CustomCSS);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			if (IsFloating)
			{
				// Set before the base attribute call, so the position goes into the rendered root
				// style.
				Style["position"] = "absolute";
			}
			AddAttributesToRender(writer, ControlRootCSSClass);
		}

		/// <summary>
		/// Builds the toolbar's elements as its children (its layout's table of items), renders
		/// them, then the script that gives the elements their client data.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			ClearRenderedElements();
			System.Web.UI.HtmlControls.HtmlGenericControl hgcRoot = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
			// Added as a child, so base.Render below writes it inside the root div.
			Controls.Add(hgcRoot);
			HtmlRendererFactory hrfFactory = (HtmlRendererFactory)ToolBarCore.GetService(typeof(HtmlRendererFactory));
			// The layout chosen by Layout fills hgcRoot with the items' table.
			hrfFactory.GetLayout(Layout).Render(hgcRoot, this);
			// Applied after the layout has rendered, so this class wins over any the layout set on
			// the div.
			if (IsFloating && !Utilities.IsStringEmpty(ControlTableCSSClass))
			{
				hgcRoot.Attributes["class"] = ControlTableCSSClass;
			}

			// The client data is gathered and serialized before the markup is written, and the
			// script carrying it follows the markup, so the script runs once the elements exist.
			ClientScriptDataWriter cdwWriter = ScriptDataWriter;
			cdwWriter.SetCustomAttribute(this, "IsRoot", "true");
			// The client gets UniqueID, the same name under which the page routes this control's
			// post backs.
			cdwWriter.SetCustomAttribute(this, "Name", UniqueID);
			cdwWriter.SetCustomAttribute(this, "Locked", Locked);
			SetClientHandler(cdwWriter, "ClientOnItemSelect", ClientSideOnItemSelect);
			SetClientHandler(cdwWriter, "ClientOnItemMouseOver", ClientSideOnItemMouseOver);
			SetClientHandler(cdwWriter, "ClientOnItemMouseOut", ClientSideOnItemMouseOut);
			SetClientHandler(cdwWriter, "ClientOnDragStart", ClientSideOnDragStart);
			SetClientHandler(cdwWriter, "ClientOnDrag", ClientSideOnDrag);
			SetClientHandler(cdwWriter, "ClientOnDragEnd", ClientSideOnDragEnd);
			SetClientHandler(cdwWriter, "ClientOnDockElementClick", ClientSideOnDockElementClick);
			// sData holds only what was set so far; attributes set after this line would not reach
			// the client.
			string sData = cdwWriter.Serialize();

			base.Render(writer);

			ToolBarClientScriptManager csmManager = ClientScriptManager;
			StringBuilder sbScript = new StringBuilder();
			// The construction code comes first, so the object exists before the serialized
			// attributes are set on it.
			sbScript.Append(csmManager.ControlConstructionCode);
			sbScript.Append(csmManager.BuildControlSetAttributesCode(sData, true));
			if (!Utilities.IsStringEmpty(ClientObjectId))
			{
				// A non-empty ClientObjectId also exposes the object globally: "tb1" gives
				// "window.tb1 = " followed by the script object's name.
				sbScript.Append("window." + ClientObjectId + " = " + csmManager.ScriptObjectName + ";\n");
			}
			RenderScript(writer, sbScript.ToString());
		}

		/// <summary>
		/// Skips empty handlers, so the client data carries only the handlers that were set.
		/// </summary>
		private void SetClientHandler(ClientScriptDataWriter cdwWriter, string sName, string sHandler)
		{
			if (!Utilities.IsStringEmpty(sHandler))
			{
				cdwWriter.SetCustomAttribute(this, sName, sHandler);
			}
		}

		#endregion
	}
}
