using System;
using System.Collections;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The base of the hierarchy controls (tab strip, tree view): a web control whose items live in
	/// the item tree of its core. The control saves its items' view state with its own, makes the
	/// containers of the templates its items name, and renders by building its HTML elements as
	/// its children (beside the template containers), whose client data the script data writer
	/// hands to the control's script object. Its items may come from a data source (DataSource,
	/// or the data source control DataSourceID names), made through its item bindings.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	public abstract class HierarchyControl : WebControl
	{
		private TemplateCollection m_tcTemplates;
		private Hashtable m_htTemplateContainers = new Hashtable();
		private ClientScriptDataWriter m_cdwScriptDataWriter;
		private CommonItemLookAttributeManager m_lamLookAttributeManager;
		private object m_oDataSource;

		/// <summary>
		/// The core holding the control's items, looks and services.
		/// </summary>
		internal ControlCore Core
		{
			get { return GetCore(); }
		}

		/// <summary>
		/// The control's core; the controls give their own (a control may show it typed as Core).
		/// </summary>
		internal abstract ControlCore GetCore();

		/// <summary>
		/// The character separating the parts of the control's unique IDs.
		/// </summary>
		[Browsable(false)]
		public char IDSeparator
		{
			get { return IdSeparator; }
		}

		/// <summary>
		/// The templates the items name by their TemplateID.
		/// </summary>
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public TemplateCollection Templates
		{
			get
			{
				if (null == m_tcTemplates)
				{
					m_tcTemplates = new TemplateCollection();
				}
				return m_tcTemplates;
			}
		}

		/// <summary>
		/// Collects the client attributes of the rendered elements for the control's script object.
		/// </summary>
		internal ClientScriptDataWriter ScriptDataWriter
		{
			get
			{
				if (null == m_cdwScriptDataWriter)
				{
					m_cdwScriptDataWriter = new ClientScriptDataWriter();
				}
				return m_cdwScriptDataWriter;
			}
		}

		/// <summary>
		/// Writes the per-state classes and images of the items' elements.
		/// </summary>
		internal CommonItemLookAttributeManager LookAttributeManager
		{
			get
			{
				if (null == m_lamLookAttributeManager)
				{
					m_lamLookAttributeManager = new CommonItemLookAttributeManager(this, ScriptDataWriter);
				}
				return m_lamLookAttributeManager;
			}
		}

		/// <summary>
		/// The top items of the control.
		/// </summary>
		internal abstract IList RootNodes { get; }

		#region Data binding

		/// <summary>
		/// The data the control's items are made from when it is bound (DataBind).
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object DataSource
		{
			get { return m_oDataSource; }
			set { m_oDataSource = value; }
		}

		/// <summary>
		/// The ID of the data source control the control's items are made from, on every request.
		/// </summary>
		[DefaultValue("")]
		[Themeable(false)]
		public virtual string DataSourceID
		{
			get { return (string)ViewState["DataSourceID"] ?? string.Empty; }
			set { ViewState["DataSourceID"] = value; }
		}

		/// <summary>
		/// The bindings the control's items are made by; null for a control without any.
		/// </summary>
		internal virtual CommonItemBindingCollection ItemBindings
		{
			get { return null; }
		}

		/// <summary>
		/// The maker of the control's items from data; the controls give their own.
		/// </summary>
		internal virtual CommonDataBindingImpl CreateDataBindingImpl()
		{
			return new CommonDataBindingImpl(this);
		}

		/// <summary>
		/// A control bound to a data source control makes its items when it starts, so the state
		/// and post data of the request find them.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			if (!Utilities.IsStringEmpty(DataSourceID))
			{
				PerformDataBinding();
			}
		}

		/// <summary>
		/// Makes the items from the data source, then binds the children.
		/// </summary>
		public override void DataBind()
		{
			if (null != m_oDataSource || !Utilities.IsStringEmpty(DataSourceID))
			{
				PerformDataBinding();
			}
			base.DataBind();
		}

		private void PerformDataBinding()
		{
			CreateDataBindingImpl().BindItems(GetData(), ItemBindings);
			ChildControlsCreated = false;
		}

		/// <summary>
		/// The data of DataSourceID's control (its hierarchy, or the rows of its default view), or
		/// of DataSource (a list source gives its list).
		/// </summary>
		private IEnumerable GetData()
		{
			object oSource = m_oDataSource;
			if (!Utilities.IsStringEmpty(DataSourceID))
			{
				Control ctrlSource = (null == NamingContainer) ? null : NamingContainer.FindControl(DataSourceID);
				if (null == ctrlSource && null != Page)
				{
					ctrlSource = Page.FindControl(DataSourceID);
				}
				IHierarchicalDataSource ihdsSource = ctrlSource as IHierarchicalDataSource;
				IDataSource idsSource = ctrlSource as IDataSource;
				if (null != ihdsSource)
				{
					return ihdsSource.GetHierarchicalView(string.Empty).Select();
				}
				if (null == idsSource)
				{
					throw new HttpException("The data source '" + DataSourceID + "' of '" + ID + "' was not found.");
				}
				IEnumerable ieRows = null;
				idsSource.GetView(string.Empty).Select(DataSourceSelectArguments.Empty, delegate(IEnumerable ieData) { ieRows = ieData; });
				return ieRows;
			}
			IListSource ilsSource = oSource as IListSource;
			if (null != ilsSource)
			{
				oSource = ilsSource.GetList();
			}
			return oSource as IEnumerable;
		}

		#endregion

		/// <summary>
		/// The container made for an item's template, or null.
		/// </summary>
		internal CommonItemTemplateContainer FindItemTemplateContainer(ICommonItem iItem)
		{
			EnsureChildControls();
			return m_htTemplateContainers[iItem] as CommonItemTemplateContainer;
		}

		/// <summary>
		/// Makes a container for an item, in which the control instantiates the item's template.
		/// </summary>
		internal abstract CommonItemTemplateContainer CreateTemplateContainer(ICommonItem iItem);

		/// <summary>
		/// Instantiates the template of every item that names one, each in its own container.
		/// </summary>
		protected override void CreateChildControls()
		{
			Controls.Clear();
			m_htTemplateContainers.Clear();
			if (0 < Templates.Count)
			{
				InstantiateTemplates(RootNodes);
			}
		}

		private void InstantiateTemplates(IList ilNodes)
		{
			foreach (IHierarchyNode ihnNode in ilNodes)
			{
				ICommonItem iItem = ihnNode as ICommonItem;
				if (null != iItem && !Utilities.IsStringEmpty(iItem.TemplateID))
				{
					TemplateControlBase tcbTemplate = Templates.Find(iItem.TemplateID);
					if (null != tcbTemplate && null != tcbTemplate.Template)
					{
						CommonItemTemplateContainer citcContainer = CreateTemplateContainer(iItem);
						tcbTemplate.Template.InstantiateIn(citcContainer);
						Controls.Add(citcContainer);
						citcContainer.DataBind();
						m_htTemplateContainers[iItem] = citcContainer;
					}
				}
				if (null != ihnNode.SubNodes)
				{
					InstantiateTemplates(ihnNode.SubNodes);
				}
			}
		}

		/// <summary>
		/// A setting kept in the view state, or its default while it is not set.
		/// </summary>
		protected object GetValue(string sKey, object oDefault)
		{
			object oValue = ViewState[sKey];
			return (null == oValue) ? oDefault : oValue;
		}

		/// <summary>
		/// Links the control's custom style sheets (site paths, as CustomCSS lists them) in the
		/// page head, when the page has one.
		/// </summary>
		protected void AddCustomCSSLinks(string sCustomCSS)
		{
			if (Utilities.IsStringEmpty(sCustomCSS) || null == Page.Header)
			{
				return;
			}
			foreach (string sFile in Utilities.SplitCustomCSSString(sCustomCSS))
			{
				if (!Utilities.IsStringEmpty(sFile))
				{
					Page.Header.Controls.Add(new LiteralControl("<link rel=\"stylesheet\" type=\"text/css\" href=\"" + ResolveClientUrl(sFile) + "\" />"));
				}
			}
		}

		/// <summary>
		/// Writes the control's attributes with its root class before the classes CssClass gives.
		/// </summary>
		protected void AddAttributesToRender(HtmlTextWriter writer, string sRootClass)
		{
			string sCssClass = CssClass;
			CssClass = Utilities.IsStringEmpty(sCssClass) ? sRootClass : sRootClass + " " + sCssClass;
			base.AddAttributesToRender(writer);
			CssClass = sCssClass;
		}

		/// <summary>
		/// Writes a hidden field the client keeps the control's state in.
		/// </summary>
		protected static void RenderHidden(HtmlTextWriter writer, string sID, string sName, string sValue)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "hidden");
			writer.AddAttribute(HtmlTextWriterAttribute.Id, sID);
			writer.AddAttribute(HtmlTextWriterAttribute.Name, sName);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, sValue);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Writes the script of the control's client object after its markup.
		/// </summary>
		protected static void RenderScript(HtmlTextWriter writer, string sScript)
		{
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "text/javascript");
			writer.RenderBeginTag(HtmlTextWriterTag.Script);
			writer.Write(sScript);
			writer.RenderEndTag();
		}

		/// <summary>
		/// Takes the rendered elements out of the children, keeping the template containers.
		/// </summary>
		protected void ClearRenderedElements()
		{
			for (int i = Controls.Count - 1; i >= 0; i--)
			{
				if (!(Controls[i] is CommonItemTemplateContainer))
				{
					Controls.RemoveAt(i);
				}
			}
		}

		#region Designer copies

		/// <summary>
		/// A new control of this kind with the control's settings, items and looks (CopyInto).
		/// </summary>
		internal HierarchyControl CopyControl()
		{
			HierarchyControl hcCopy = (HierarchyControl)Activator.CreateInstance(GetType());
			CopyInto(hcCopy);
			return hcCopy;
		}

		/// <summary>
		/// Gives hcTarget (a new control of this kind) the control's settings, copies of its items
		/// (with their settings and sub items) and its looks; the designers edit such a copy.
		/// </summary>
		protected void CopyInto(HierarchyControl hcTarget)
		{
			CopyViewState(this, hcTarget);
			foreach (HostedNode hnNode in RootNodes)
			{
				hcTarget.RootNodes.Add(CopyNode(hnNode));
			}
			hcTarget.Core.ItemLookCollection.CopyFrom(Core.ItemLookCollection);
		}

		private static HostedNode CopyNode(HostedNode hnSource)
		{
			HostedNode hnCopy = (HostedNode)Activator.CreateInstance(hnSource.GetType());
			hnCopy.CopySettingsFrom(hnSource);
			ICommonItemWithSubItems iSource = hnSource as ICommonItemWithSubItems;
			ICommonItemWithSubItems iCopy = hnCopy as ICommonItemWithSubItems;
			if (null != iSource && null != iCopy)
			{
				foreach (HostedNode hnSub in iSource.Items)
				{
					iCopy.Items.Add(CopyNode(hnSub));
				}
			}
			return hnCopy;
		}

		private static void CopyViewState(HierarchyControl hcSource, HierarchyControl hcTarget)
		{
			foreach (string sKey in hcSource.ViewState.Keys)
			{
				hcTarget.ViewState[sKey] = hcSource.ViewState[sKey];
			}
		}

		/// <summary>
		/// Takes the settings, items and looks of hcSource (the copy a designer edited) in place
		/// of its own.
		/// </summary>
		public void AttachCore(HierarchyControl hcSource)
		{
			CopyViewState(hcSource, this);
			IList ilRoot = RootNodes;
			ilRoot.Clear();
			foreach (object oNode in new ArrayList(hcSource.RootNodes))
			{
				hcSource.RootNodes.Remove(oNode);
				ilRoot.Add(oNode);
			}
			Core.ItemLookCollection.CopyFrom(hcSource.Core.ItemLookCollection);
		}

		#endregion

		#region View state

		protected override void TrackViewState()
		{
			base.TrackViewState();
			foreach (IStateManager ismNode in RootNodes)
			{
				ismNode.TrackViewState();
			}
		}

		protected override object SaveViewState()
		{
			object oBase = base.SaveViewState();
			IList ilNodes = RootNodes;
			object[] aoNodes = new object[ilNodes.Count];
			bool bAny = false;
			for (int i = 0; i < ilNodes.Count; i++)
			{
				aoNodes[i] = ((IStateManager)ilNodes[i]).SaveViewState();
				bAny |= null != aoNodes[i];
			}
			return (null == oBase && !bAny) ? null : new Pair(oBase, bAny ? aoNodes : null);
		}

		protected override void LoadViewState(object oSavedState)
		{
			Pair pState = oSavedState as Pair;
			if (null == pState)
			{
				base.LoadViewState(oSavedState);
				return;
			}
			base.LoadViewState(pState.First);
			object[] aoNodes = pState.Second as object[];
			if (null != aoNodes)
			{
				CommonItemCollection.LoadStates(RootNodes, aoNodes);
			}
		}

		/// <summary>
		/// Whether the control's state is tracked: items put in from then on are saved whole.
		/// </summary>
		internal bool IsTracking
		{
			get { return IsTrackingViewState; }
		}

		#endregion
	}
}
