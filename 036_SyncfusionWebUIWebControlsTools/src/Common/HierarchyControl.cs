using System;
using System.Collections;
using System.ComponentModel;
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
	/// hands to the control's script object.
	/// </summary>
	[ParseChildren(true)]
	[PersistChildren(false)]
	public abstract class HierarchyControl : WebControl
	{
		private TemplateCollection m_tcTemplates;
		private Hashtable m_htTemplateContainers = new Hashtable();
		private ClientScriptDataWriter m_cdwScriptDataWriter;
		private CommonItemLookAttributeManager m_lamLookAttributeManager;

		/// <summary>
		/// The core holding the control's items, looks and services.
		/// </summary>
		internal abstract ControlCore Core { get; }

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
			IList ilNodes = RootNodes;
			if (null != aoNodes)
			{
				for (int i = 0; i < aoNodes.Length && i < ilNodes.Count; i++)
				{
					((IStateManager)ilNodes[i]).LoadViewState(aoNodes[i]);
				}
			}
		}

		#endregion
	}
}
