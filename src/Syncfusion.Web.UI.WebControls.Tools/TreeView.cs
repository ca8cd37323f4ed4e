using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TreeViewControl;
using EResourceScope = Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope;
using CommonClientScriptManager = Syncfusion.Web.UI.WebControls.Shared.Common.CommonClientScriptManager;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A tree of nodes, each with its child nodes below it: a click on a node's expand image shows
	/// or hides its children, a click on its text selects it, a check box checks it. The client
	/// keeps the expanded, checked and selected nodes in hidden fields, so they stay over a post
	/// back; with AutoPostBackOn... set, the action posts back at once and raises its event. An
	/// auto format gives the tree its root class, style sheet, lines and images.
	/// </summary>
	[ToolboxData("<{0}:TreeView runat=server></{0}:TreeView>")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[DefaultProperty("Items")]
	[Designer(typeof(Syncfusion.Web.UI.WebControls.Tools.TreeViewControl.Designers.TreeViewDesigner))]
	public class TreeView : HierarchyControl, IPostBackEventHandler, IPostBackDataHandler, IAutoFormat
	{
		private const string c_sScriptResource = "treeview.js";

		private TreeViewCore m_tvcCore;
		private TreeViewWebResourceManager m_wrmResourceManager;
		private CommonClientScriptManagerImpl m_csmClientScriptManager;
		private IComparer m_icNodeSorter;
		private TreeViewItemBindingCollection m_ibcDataBindings;

		public event EventHandler<TreeViewNodeSelectEventArgs> NodeSelected;
		public event EventHandler<TreeViewNodeEventArgs> NodeExpanded;
		public event EventHandler<TreeViewNodeEventArgs> NodeCollapsed;
		public event EventHandler<TreeViewNodeEventArgs> NodeCheckChanged;

		#region Core and services

		internal TreeViewCore TreeViewCore
		{
			get
			{
				if (null == m_tvcCore)
				{
					m_tvcCore = new TreeViewCore();
					m_tvcCore.HostControl = this;
				}
				return m_tvcCore;
			}
		}

		internal override ControlCore GetCore()
		{
			return TreeViewCore;
		}

		internal override IList RootNodes
		{
			get { return Items; }
		}

		internal TreeViewWebResourceManager ResourceManager
		{
			get
			{
				if (null == m_wrmResourceManager)
				{
					m_wrmResourceManager = new TreeViewWebResourceManager(this);
				}
				return m_wrmResourceManager;
			}
		}

		internal CommonClientScriptManager ClientScriptManager
		{
			get
			{
				if (null == m_csmClientScriptManager)
				{
					m_csmClientScriptManager = new CommonClientScriptManagerImpl(this);
				}
				return m_csmClientScriptManager;
			}
		}

		internal override CommonItemTemplateContainer CreateTemplateContainer(ICommonItem iItem)
		{
			return new TreeViewNodeTemplateContainer((TreeViewNode)iItem);
		}

		/// <summary>
		/// A copy of the tree, with copies of its nodes and looks, for its designer to edit.
		/// </summary>
		internal TreeView Clone()
		{
			return (TreeView)CopyControl();
		}

		/// <summary>
		/// The bindings the nodes are made by from the tree's data source.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TreeViewItemBindingCollection DataBindings
		{
			get
			{
				if (null == m_ibcDataBindings)
				{
					m_ibcDataBindings = new TreeViewItemBindingCollection();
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
			return new TreeViewDataBindingImpl(this);
		}

		#endregion

		#region Nodes and looks

		/// <summary>
		/// The nodes at the top of the tree.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TreeViewItemCollection Items
		{
			get { return TreeViewCore.Items; }
		}

		/// <summary>
		/// The looks the nodes name; the default looks are apart from them.
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public CommonItemLookCollection ItemLooks
		{
			get { return TreeViewCore.ItemLookCollection; }
		}

		/// <summary>
		/// Whether nodes put in a collection take their place in the order of their texts (or of
		/// TreeViewNodeSorter).
		/// </summary>
		[DefaultValue(false)]
		public bool Sorted
		{
			get { return TreeViewCore.Sorted; }
			set { TreeViewCore.Sorted = value; }
		}

		/// <summary>
		/// Orders the nodes of a sorted tree in place of their texts.
		/// </summary>
		[Browsable(false)]
		public IComparer TreeViewNodeSorter
		{
			get { return m_icNodeSorter; }
			set { m_icNodeSorter = value; }
		}

		/// <summary>
		/// The selected node, or null.
		/// </summary>
		[Browsable(false)]
		public TreeViewNode SelectedNode
		{
			get { return FindNode(delegate(TreeViewNode tvnNode) { return tvnNode.Selected; }); }
		}

		/// <summary>
		/// The tree's default look (its disabled one for a disabled node) with the look the node
		/// names merged into it.
		/// </summary>
		internal CommonItemLook GetCombinedItemLook(TreeViewNode tvnNode)
		{
			CommonItemLookCollection ilcLooks = ItemLooks;
			CommonItemLook cilCombined = (CommonItemLook)(tvnNode.Disabled ? ilcLooks.DefaultItemLookDisabled : ilcLooks.DefaultItemLook).Clone();
			string sLookID = tvnNode.Disabled ? tvnNode.LookDisabled : tvnNode.Look;
			CommonItemLook cilNamed = Utilities.IsStringEmpty(sLookID) ? null : ilcLooks.Find(sLookID) as CommonItemLook;
			if (null != cilNamed)
			{
				cilCombined.MergeIn(cilNamed);
			}
			return cilCombined;
		}

		#endregion

		#region Auto format

		/// <summary>
		/// The auto format the tree is shown in; None for the tree's own settings.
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
			get { return TreeViewAutoFormatSettingBase.AutoFormatNames; }
		}

		[Browsable(false)]
		public bool HasItems
		{
			get { return 0 < Items.Count; }
		}

		public string GetAutoFormatCSSLink(string sAutoFormat)
		{
			return ResourceManager.GetAutoFormatCSSUrl(sAutoFormat);
		}

		public CommonAutoFormatBase GetCurrentAutoFormat()
		{
			return CurrentAutoFormat;
		}

		/// <summary>
		/// The settings of the tree's auto format (the tree's own ones for None).
		/// </summary>
		internal TreeViewAutoFormatSettingBase CurrentAutoFormat
		{
			get { return TreeViewAutoFormatSettingBase.Create(this); }
		}

		#endregion

		#region Settings

		[DefaultValue(TreeViewDefaults.ShowLines)]
		public bool ShowLines
		{
			get { return (bool)GetValue("ShowLines", TreeViewDefaults.ShowLines); }
			set { ViewState["ShowLines"] = value; }
		}

		[DefaultValue(TreeViewDefaults.ShowCheckBoxes)]
		public bool ShowCheckBoxes
		{
			get { return (bool)GetValue("ShowCheckBoxes", TreeViewDefaults.ShowCheckBoxes); }
			set { ViewState["ShowCheckBoxes"] = value; }
		}

		/// <summary>
		/// Whether a click anywhere on a node's row selects it and expands or collapses it.
		/// </summary>
		[DefaultValue(TreeViewDefaults.ExpandOnRowClick)]
		public bool ExpandOnRowClick
		{
			get { return (bool)GetValue("ExpandOnRowClick", TreeViewDefaults.ExpandOnRowClick); }
			set { ViewState["ExpandOnRowClick"] = value; }
		}

		[DefaultValue(TreeViewDefaults.ExpandImageUrl)]
		public string ExpandImageUrl
		{
			get { return (string)GetValue("ExpandImageUrl", TreeViewDefaults.ExpandImageUrl); }
			set { ViewState["ExpandImageUrl"] = value; }
		}

		[DefaultValue(TreeViewDefaults.CollapseImageUrl)]
		public string CollapseImageUrl
		{
			get { return (string)GetValue("CollapseImageUrl", TreeViewDefaults.CollapseImageUrl); }
			set { ViewState["CollapseImageUrl"] = value; }
		}

		[DefaultValue(TreeViewDefaults.LeafNodeImageUrl)]
		public string LeafNodeImageUrl
		{
			get { return (string)GetValue("LeafNodeImageUrl", TreeViewDefaults.LeafNodeImageUrl); }
			set { ViewState["LeafNodeImageUrl"] = value; }
		}

		[DefaultValue(TreeViewDefaults.ImagePathRoot)]
		public string ImageBaseURL
		{
			get { return (string)GetValue("ImageBaseURL", TreeViewDefaults.ImagePathRoot); }
			set { ViewState["ImageBaseURL"] = value; }
		}

		[DefaultValue(TreeViewDefaults.NodeIndent)]
		public int NodeIndent
		{
			get { return (int)GetValue("NodeIndent", TreeViewDefaults.NodeIndent); }
			set { ViewState["NodeIndent"] = value; }
		}

		[DefaultValue(typeof(Unit), TreeViewDefaults.LineImageHeightString)]
		public Unit LineImageHeight
		{
			get { return (Unit)GetValue("LineImageHeight", TreeViewDefaults.LineImageHeight); }
			set { ViewState["LineImageHeight"] = value; }
		}

		[DefaultValue(typeof(Unit), TreeViewDefaults.LineImageWidthString)]
		public Unit LineImageWidth
		{
			get { return (Unit)GetValue("LineImageWidth", TreeViewDefaults.LineImageWidth); }
			set { ViewState["LineImageWidth"] = value; }
		}

		[DefaultValue(TreeViewDefaults.CustomCSS)]
		public string CustomCSS
		{
			get { return (string)GetValue("CustomCSS", TreeViewDefaults.CustomCSS); }
			set { ViewState["CustomCSS"] = value; }
		}

		[DefaultValue(TreeViewDefaults.ClientSideOnNodeSelect)]
		public string ClientSideOnNodeSelect
		{
			get { return (string)GetValue("ClientSideOnNodeSelect", TreeViewDefaults.ClientSideOnNodeSelect); }
			set { ViewState["ClientSideOnNodeSelect"] = value; }
		}

		[DefaultValue(TreeViewDefaults.AutoPostBackOnNodeSelect)]
		public bool AutoPostBackOnNodeSelect
		{
			get { return (bool)GetValue("AutoPostBackOnNodeSelect", TreeViewDefaults.AutoPostBackOnNodeSelect); }
			set { ViewState["AutoPostBackOnNodeSelect"] = value; }
		}

		[DefaultValue(TreeViewDefaults.AutoPostBackOnNodeCheckChanged)]
		public bool AutoPostBackOnNodeCheckChanged
		{
			get { return (bool)GetValue("AutoPostBackOnNodeCheckChanged", TreeViewDefaults.AutoPostBackOnNodeCheckChanged); }
			set { ViewState["AutoPostBackOnNodeCheckChanged"] = value; }
		}

		[DefaultValue(TreeViewDefaults.AutoPostBackOnExpand)]
		public bool AutoPostBackOnExpand
		{
			get { return (bool)GetValue("AutoPostBackOnExpand", TreeViewDefaults.AutoPostBackOnExpand); }
			set { ViewState["AutoPostBackOnExpand"] = value; }
		}

		[DefaultValue(TreeViewDefaults.AutoPostBackOnCollapse)]
		public bool AutoPostBackOnCollapse
		{
			get { return (bool)GetValue("AutoPostBackOnCollapse", TreeViewDefaults.AutoPostBackOnCollapse); }
			set { ViewState["AutoPostBackOnCollapse"] = value; }
		}

		#endregion

		#region Post back

		/// <summary>
		/// Takes the nodes the client expanded, checked and selected (the tree's hidden fields).
		/// </summary>
		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			TreeViewClientIDManager cidManager = (TreeViewClientIDManager)TreeViewCore.GetService(typeof(TreeViewClientIDManager));
			string sExpanded = postCollection[cidManager.GetExpandedNodesHiddenID(CommonClientIDManager.ElementID.UniqueID)];
			string sChecked = postCollection[cidManager.GetCheckedNodesHiddenID(CommonClientIDManager.ElementID.UniqueID)];
			string sSelected = postCollection[cidManager.GetSelectedNodeHiddenID(CommonClientIDManager.ElementID.UniqueID)];
			if (null != sExpanded)
			{
				ArrayList alExpanded = ParseIndexes(sExpanded);
				ForEachNode(Items, delegate(TreeViewNode tvnNode) { tvnNode.Expanded = alExpanded.Contains(tvnNode.Index); });
			}
			if (null != sChecked)
			{
				ArrayList alChecked = ParseIndexes(sChecked);
				ForEachNode(Items, delegate(TreeViewNode tvnNode) { tvnNode.Checked = alChecked.Contains(tvnNode.Index); });
			}
			if (null != sSelected)
			{
				ArrayList alSelected = ParseIndexes(sSelected);
				ForEachNode(Items, delegate(TreeViewNode tvnNode) { tvnNode.Selected = alSelected.Contains(tvnNode.Index); });
			}
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		/// <summary>
		/// An action on a node, posted as its letter and the node's index: S (select), E (expand),
		/// C (collapse) or K (check changed).
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			string[] asParts = eventArgument.Split(':');
			int nIdx;
			if (2 != asParts.Length || !int.TryParse(asParts[1], out nIdx))
			{
				return;
			}
			TreeViewNode tvnNode = FindNode(delegate(TreeViewNode tvn) { return tvn.Index == nIdx; });
			if (null == tvnNode || tvnNode.Disabled)
			{
				return;
			}
			switch (asParts[0])
			{
				case "S":
					if (tvnNode.Selectable)
					{
						ForEachNode(Items, delegate(TreeViewNode tvn) { tvn.Selected = tvn == tvnNode; });
						Raise(NodeSelected, new TreeViewNodeSelectEventArgs(tvnNode));
					}
					break;
				case "E":
					tvnNode.Expanded = true;
					Raise(NodeExpanded, new TreeViewNodeEventArgs(tvnNode));
					break;
				case "C":
					tvnNode.Expanded = false;
					Raise(NodeCollapsed, new TreeViewNodeEventArgs(tvnNode));
					break;
				case "K":
					Raise(NodeCheckChanged, new TreeViewNodeEventArgs(tvnNode));
					break;
			}
		}

		private void Raise<TArgs>(EventHandler<TArgs> handler, TArgs e) where TArgs : EventArgs
		{
			if (null != handler)
			{
				handler(this, e);
			}
		}

		private static ArrayList ParseIndexes(string sIndexes)
		{
			ArrayList alIndexes = new ArrayList();
			foreach (string sIndex in sIndexes.Split(','))
			{
				int nIdx;
				if (int.TryParse(sIndex, out nIdx))
				{
					alIndexes.Add(nIdx);
				}
			}
			return alIndexes;
		}

		private delegate bool NodePredicate(TreeViewNode tvnNode);
		private delegate void NodeAction(TreeViewNode tvnNode);

		private TreeViewNode FindNode(NodePredicate fnMatch)
		{
			TreeViewNode tvnFound = null;
			ForEachNode(Items, delegate(TreeViewNode tvnNode) { if (null == tvnFound && fnMatch(tvnNode)) tvnFound = tvnNode; });
			return tvnFound;
		}

		private static void ForEachNode(TreeViewItemCollection ticNodes, NodeAction fnAction)
		{
			foreach (TreeViewNode tvnNode in ticNodes)
			{
				fnAction(tvnNode);
				ForEachNode(tvnNode.Items, fnAction);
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
			Page.RegisterRequiresPostBack(this);
			Page.ClientScript.GetPostBackEventReference(this, string.Empty);
			TreeViewWebResourceManager wrmManager = ResourceManager;
			wrmManager.RegisterClientScriptResource(c_sScriptResource, EResourceScope.EmbeddedSpecific);
			if (Utilities.IsStringEmpty(CustomCSS))
			{
				wrmManager.RegisterClientCSSResource(TreeViewDefaults.DefaultCSSLink, EResourceScope.EmbeddedSpecific);
				if (CurrentAutoFormat.UseAutoFormat)
				{
					wrmManager.RegisterClientCSSResource(TreeViewWebResourceManager.GetAutoFormatCSSFile(AutoFormat), EResourceScope.EmbeddedSpecific);
				}
			}
			wrmManager.FlushRegistrationData();
			AddCustomCSSLinks(CustomCSS);
		}

		protected override void AddAttributesToRender(HtmlTextWriter writer)
		{
			AddAttributesToRender(writer, CurrentAutoFormat.ControlRootCssClass);
		}

		/// <summary>
		/// Builds the nodes' elements as the tree's children, renders them, then the hidden fields
		/// of the expanded, checked and selected nodes and the script of the tree's client object.
		/// </summary>
		protected override void Render(HtmlTextWriter writer)
		{
			ClearRenderedElements();
			new TreeViewRenderer(this).Render(this);

			TreeViewClientIDManager cidManager = (TreeViewClientIDManager)TreeViewCore.GetService(typeof(TreeViewClientIDManager));
			ClientScriptDataWriter cdwWriter = ScriptDataWriter;
			cdwWriter.SetCustomAttribute(this, "IsRoot", "true");
			cdwWriter.SetCustomAttribute(this, "Name", UniqueID);
			cdwWriter.SetCustomAttribute(this, "ExpandedID", cidManager.GetExpandedNodesHiddenID(CommonClientIDManager.ElementID.ClientID));
			cdwWriter.SetCustomAttribute(this, "CheckedID", cidManager.GetCheckedNodesHiddenID(CommonClientIDManager.ElementID.ClientID));
			cdwWriter.SetCustomAttribute(this, "SelectedID", cidManager.GetSelectedNodeHiddenID(CommonClientIDManager.ElementID.ClientID));
			cdwWriter.SetCustomAttribute(this, "ExpandOnRowClick", CurrentAutoFormat.ExpandOnRowClick);
			cdwWriter.SetCustomAttribute(this, "PostBackOnSelect", AutoPostBackOnNodeSelect);
			cdwWriter.SetCustomAttribute(this, "PostBackOnCheck", AutoPostBackOnNodeCheckChanged);
			cdwWriter.SetCustomAttribute(this, "PostBackOnExpand", AutoPostBackOnExpand);
			cdwWriter.SetCustomAttribute(this, "PostBackOnCollapse", AutoPostBackOnCollapse);
			string sData = cdwWriter.Serialize();

			base.Render(writer);

			RenderHidden(writer, cidManager.GetExpandedNodesHiddenID(CommonClientIDManager.ElementID.ClientID),
				cidManager.GetExpandedNodesHiddenID(CommonClientIDManager.ElementID.UniqueID), JoinIndexes(delegate(TreeViewNode tvn) { return tvn.Expanded; }));
			RenderHidden(writer, cidManager.GetCheckedNodesHiddenID(CommonClientIDManager.ElementID.ClientID),
				cidManager.GetCheckedNodesHiddenID(CommonClientIDManager.ElementID.UniqueID), JoinIndexes(delegate(TreeViewNode tvn) { return tvn.Checked; }));
			RenderHidden(writer, cidManager.GetSelectedNodeHiddenID(CommonClientIDManager.ElementID.ClientID),
				cidManager.GetSelectedNodeHiddenID(CommonClientIDManager.ElementID.UniqueID), JoinIndexes(delegate(TreeViewNode tvn) { return tvn.Selected; }));

			CommonClientScriptManager csmManager = ClientScriptManager;
			RenderScript(writer, csmManager.ControlConstructionCode + csmManager.BuildControlSetAttributesCode(sData, true));
		}

		private string JoinIndexes(NodePredicate fnMatch)
		{
			StringBuilder sbIndexes = new StringBuilder();
			ForEachNode(Items, delegate(TreeViewNode tvnNode)
			{
				if (fnMatch(tvnNode))
				{
					if (0 < sbIndexes.Length)
					{
						sbIndexes.Append(',');
					}
					sbIndexes.Append(tvnNode.Index);
				}
			});
			return sbIndexes.ToString();
		}

		/// <summary>
		/// The tree's script object manager: SF_TreeView, made by the script the tree renders.
		/// </summary>
		private class CommonClientScriptManagerImpl : CommonClientScriptManager
		{
			public CommonClientScriptManagerImpl(Control ctrlHost) : base(ctrlHost, null)
			{
				CreateDefinitionCode = true;
				AddCreateCodeToConstructor = false;
			}
		}

		#endregion
	}
}
