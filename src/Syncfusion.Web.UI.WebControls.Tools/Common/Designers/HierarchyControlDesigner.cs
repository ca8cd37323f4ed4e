using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
	/// <summary>
	/// The designer of the hierarchy controls (tree view, menu, group bar): it shows a
	/// placeholder while the control has nothing to show (GetEmptyDesignTimeHtml, or
	/// GetEmptyDataBindingDesignTimeHtml when the control is bound to data) and, when the control
	/// has a DataBindings property, offers an action (named by EditDatabindingActionName) that
	/// opens the editor of that property.
	/// </summary>
	public abstract class HierarchyControlDesigner : ControlDesigner
	{
		private const string c_sDataBindingsProperty = "DataBindings";

		/// <summary>
		/// The text of the action that edits the control's item bindings.
		/// </summary>
		public abstract string EditDatabindingActionName { get; }

		/// <summary>
		/// The placeholder shown for a control bound to data that renders nothing.
		/// </summary>
		protected abstract string GetEmptyDataBindingDesignTimeHtml();

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection colActions = new DesignerActionListCollection();
				colActions.AddRange(base.ActionLists);
				if (null != DataBindingsProperty)
				{
					colActions.Add(new DataBindingActionList(this));
				}
				return colActions;
			}
		}

		/// <summary>
		/// The control's own HTML; the placeholders when it renders nothing.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			string sHtml = null;
			try
			{
				sHtml = base.GetDesignTimeHtml();
			}
			catch (Exception ex)
			{
				return GetErrorDesignTimeHtml(ex);
			}
			if (string.IsNullOrEmpty(sHtml) || sHtml.Trim().Length == 0)
			{
				sHtml = IsBoundToData ? GetEmptyDataBindingDesignTimeHtml() : GetEmptyDesignTimeHtml();
			}
			return sHtml;
		}

		/// <summary>
		/// Whether the control names a data source (DataSourceID or DataSource).
		/// </summary>
		protected bool IsBoundToData
		{
			get
			{
				PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(Component);
				PropertyDescriptor pdID = pdc["DataSourceID"];
				if (null != pdID && !string.IsNullOrEmpty(pdID.GetValue(Component) as string))
				{
					return true;
				}
				PropertyDescriptor pdSource = pdc["DataSource"];
				return null != pdSource && null != pdSource.GetValue(Component);
			}
		}

		private PropertyDescriptor DataBindingsProperty
		{
			get { return TypeDescriptor.GetProperties(Component)[c_sDataBindingsProperty]; }
		}

		/// <summary>
		/// Opens the editor of the DataBindings property and, when it gives a new value, sets it
		/// through the designer host so the change is undoable and persisted.
		/// </summary>
		public void EditDataBindings()
		{
			PropertyDescriptor pd = DataBindingsProperty;
			if (null == pd)
			{
				return;
			}
			UITypeEditor editor = pd.GetEditor(typeof(UITypeEditor)) as UITypeEditor;
			if (null == editor)
			{
				editor = new System.ComponentModel.Design.CollectionEditor(pd.PropertyType);
			}
			IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
			DesignerTransaction transaction = (null == host) ? null : host.CreateTransaction(EditDatabindingActionName);
			try
			{
				object oOld = pd.GetValue(Component);
				object oNew = editor.EditValue(new TypeDescriptorContext(this, pd), this.Component.Site, oOld);
				if (!ReferenceEquals(oOld, oNew))
				{
					pd.SetValue(Component, oNew);
				}
				if (null != transaction)
				{
					transaction.Commit();
				}
			}
			catch
			{
				if (null != transaction)
				{
					transaction.Cancel();
				}
				throw;
			}
			UpdateDesignTimeHtml();
		}

		private sealed class DataBindingActionList : DesignerActionList
		{
			private readonly HierarchyControlDesigner m_designer;

			public DataBindingActionList(HierarchyControlDesigner designer) : base(designer.Component)
			{
				m_designer = designer;
			}

			public void EditDataBindings()
			{
				m_designer.EditDataBindings();
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection colItems = new DesignerActionItemCollection();
				colItems.Add(new DesignerActionMethodItem(this, "EditDataBindings", m_designer.EditDatabindingActionName,
					"Edits the bindings of the control's items to the fields of its data.", true));
				return colItems;
			}
		}

		/// <summary>
		/// The context the property's editor is given: the component, its site and the property.
		/// </summary>
		private sealed class TypeDescriptorContext : ITypeDescriptorContext
		{
			private readonly HierarchyControlDesigner m_designer;
			private readonly PropertyDescriptor m_pd;

			public TypeDescriptorContext(HierarchyControlDesigner designer, PropertyDescriptor pd)
			{
				m_designer = designer;
				m_pd = pd;
			}

			public IContainer Container
			{
				get { return (null == m_designer.Component.Site) ? null : m_designer.Component.Site.Container; }
			}

			public object Instance
			{
				get { return m_designer.Component; }
			}

			public PropertyDescriptor PropertyDescriptor
			{
				get { return m_pd; }
			}

			public void OnComponentChanged()
			{
				IComponentChangeService ccs = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				if (null != ccs)
				{
					ccs.OnComponentChanged(m_designer.Component, m_pd, null, null);
				}
			}

			public bool OnComponentChanging()
			{
				IComponentChangeService ccs = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
				if (null != ccs)
				{
					ccs.OnComponentChanging(m_designer.Component, m_pd);
				}
				return true;
			}

			public object GetService(Type serviceType)
			{
				ISite site = m_designer.Component.Site;
				return (null == site) ? null : site.GetService(serviceType);
			}
		}
	}
}
