namespace Syncfusion.Web.UI.WebControls.Shared.Common.Designers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Web.UI.Design;
    using System.Web.UI.Design.WebControls;
    using IDataBoundControl = System.Web.UI.WebControls.IDataBoundControl;
    /// <summary>
    /// DataTypeConverterBase is an abstract class defines an abstract base type converter for the data types used in designer designs.
    /// </summary>
    public abstract class DataTypeConverterBase : CommonObjectAsStringConverterBase
    {
        /// <summary>
        /// Gets the design-time data source view for the specified component if any.
        /// </summary>
        /// <param name="component"> The component instance.</param>
        /// <returns>The design-time data source view for the specified component.</returns>
        protected DesignerDataSourceView GetView(IComponent component)
        {
            DesignerDataSourceView view = GetDesignerView(component);
            return view;
        }

        /// <summary>
        /// Gets the resolved data source for the specified component if any.
        /// </summary>
        /// <param name="component">The component instance.</param>
        /// <returns>The resolved data source.</returns>
        protected IEnumerable GetResolvedSelectedDataSource(IComponent component)
        {
            IEnumerable ds = null;
            DataBinding dsBinding = GetDataSourceBinding(component);
            if (dsBinding != null)
            {
                // The component must implement IDataBoundControl or this cast throws. The
                // binding's DataMember narrows the selected source.
                ds = DesignTimeData.GetSelectedDataSource(component, dsBinding.Expression, ((IDataBoundControl)component).DataMember);
            }
            return ds;
        }
        /// <summary>
        /// Gets the selected data source for the specified component if any.
        /// </summary>
        /// <param name="component">The component instance.</param>
        /// <returns>The selected data source for the specified component if any.</returns>
        protected object GetSelectedDataSource(IComponent component)
        {
            object ds = null;
            DataBinding dsBinding = GetDataSourceBinding(component);
            if (dsBinding != null)
            {
                ds = DesignTimeData.GetSelectedDataSource(component, dsBinding.Expression);
            }
            return ds;
        }
        private DataBinding GetDataSourceBinding(IComponent component)
        {
            DataBinding dsBinding = null;
            // Components without a site, or hosts without an HtmlControlDesigner, yield null.
            // Every caller then treats the data source as absent.
            if (component.Site != null)
            {
                IDesignerHost designerHost = (IDesignerHost)component.Site.GetService(typeof(IDesignerHost));
                if (designerHost != null)
                {
                    HtmlControlDesigner webControlDesigner = designerHost.GetDesigner(component) as HtmlControlDesigner;
                    if (webControlDesigner != null)
                    {
                        dsBinding = webControlDesigner.DataBindings["DataSource"];
                    }
                }
            }
            return dsBinding;
        }

        private IDataSourceDesigner GetDataSourceDesigner(IComponent component)
        {
            IDataSourceDesigner designer = null;
            // This cast also requires IDataBoundControl. It happens before the DataSourceID check,
            // so it throws even when no ID is set.
            IDataBoundControl control = (IDataBoundControl)component;
            string dsId = control.DataSourceID;
            if (!Utilities.IsStringEmpty(dsId))
            {
                Control dsControl = Utilities.FindControl(component.Site, (Control)component, dsId);
                // A found control without a site gives no designer, so no view is available for
                // it.
                if (dsControl != null && dsControl.Site != null)
                {
                    IDesignerHost designerHost = (IDesignerHost)dsControl.Site.GetService(typeof(IDesignerHost));
                    if (designerHost != null)
                    {
                        designer = designerHost.GetDesigner(dsControl) as IDataSourceDesigner;
                    }
                }
            }
            return designer;
        }

        private DesignerDataSourceView GetDesignerView(IComponent component)
        {
            IDataBoundControl control = (IDataBoundControl)component;
            IDataSourceDesigner dataSourceDesigner = GetDataSourceDesigner(component);
            DesignerDataSourceView designerView = null;
            if (dataSourceDesigner != null)
            {
                string dataMember = control.DataMember;
                designerView = dataSourceDesigner.GetView(dataMember);
                // The first view is used as a fallback only when DataMember is empty. A named
                // member that matches no view still yields null. For views ["Orders","Items"] with
                // empty DataMember, GetView("") falling to null selects "Orders".
                if (designerView == null && Utilities.IsStringEmpty(dataMember))
                {
                    String[] aViews = dataSourceDesigner.GetViewNames();
                    if (aViews != null && aViews.Length > 0)
                    {
                        designerView = dataSourceDesigner.GetView(aViews[0]);
                    }
                }
            }
            return designerView;
        }
    }

    /// <summary>
    /// CommonDataMemberConverter defines a type converter that converts an object to and from a string representation.
    /// </summary>
    public class CommonDataMemberConverter : DataTypeConverterBase
    {
        /// <summary>
        /// Gets the object list IDs from the specified object instance.
        /// </summary>
        /// <param name="oInstance">The instance object.</param>
        /// <returns>The object list IDs from the specified object instance.</returns>
        protected override string[] GetObjectListIDs(object oInstance)
        {
            string[] dataMembers = null;
            if (oInstance != null)
            {
                IComponent component = oInstance as IComponent;
                if (component != null)
                {
                    ISite site = component.Site;
                    if (site != null)
                    {
                        IDesignerHost designerHost = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                        if (designerHost != null)
                        {
                            DesignerDataSourceView view = GetView(component);
                            if (view != null)
                            {
                                IDataSourceDesigner designer = view.DataSourceDesigner;
                                if (designer != null)
                                {
                                    string[] viewNames = designer.GetViewNames();
                                    if (viewNames != null)
                                    {
                                        // The names are cloned so that the sort below does not
                                        // reorder the designer's own array.
                                        dataMembers = (String[])viewNames.Clone();
                                    }
                                }
                            }
                            // A bound data source overrides the view names found above, even if it
                            // returns fewer members.
                            object dataSource = GetSelectedDataSource(component);
                            if (dataSource != null)
                            {
                                dataMembers = DesignTimeData.GetDataMembers(dataSource);
                            }
                        }
                    }
                }
                // Once an instance is given, the result is never null, only empty. A null instance
                // still returns null.
                if (dataMembers == null)
                {
                    dataMembers = new string[0];
                }
                // Sorted with Comparer.Default, so names appear in culture-aware alphabetical
                // order in the drop-down.
                Array.Sort(dataMembers, Comparer.Default);
            }
            return dataMembers;
        }
    }

    /// <summary>
    /// CommonDataFieldConverter defines a type converter for the list of fields in design-time data source.
    /// </summary>
    public class CommonDataFieldConverter : DataTypeConverterBase
    {
        /// <summary>
        /// Gets the object list IDs from the specified object instance.
        /// </summary>
        /// <param name="oInstance">The instance object.</param>
        /// <returns>The object list IDs from the specified object instance.</returns>
        protected override string[] GetObjectListIDs(object oInstance)
        {
            string[] aFieldNames = null;
            IComponent component = oInstance as IComponent;
            if (component != null)
            {
                ISite site = component.Site;
                if (site != null)
                {
                    IDesignerHost designerHost = (IDesignerHost)site.GetService(typeof(IDesignerHost));
                    if (designerHost != null)
                    {
                        DesignerDataSourceView view = GetView(component);
                        if (view != null)
                        {
                            IDataSourceViewSchema schema = null;
                            // Any exception from reading the schema leaves schema null. The
                            // converter then falls through to the bound data source instead of
                            // failing.
                            try
                            {
                                schema = view.Schema;
                            }
                            catch (Exception)
                            {
                            }
                            if (schema != null)
                            {
                                IDataSourceFieldSchema[] aFields = schema.GetFields();
                                if (aFields != null)
                                {
                                    aFieldNames = new string[aFields.Length];
                                    for (int i = 0; i < aFields.Length; i++)
                                    {
                                        aFieldNames[i] = aFields[i].Name;
                                    }
                                }
                            }
                        }

                        // Field names from a bound data source replace the schema fields. Unlike
                        // data members, these are neither sorted nor defaulted, so null can be
                        // returned.
                        IEnumerable ds = GetResolvedSelectedDataSource(component);
                        if (ds != null)
                        {
                            PropertyDescriptorCollection col = DesignTimeData.GetDataFields(ds);
                            if (col != null)
                            {
                                ArrayList lstFieldNames = new ArrayList();
                                foreach (PropertyDescriptor pd in col)
                                {
                                    lstFieldNames.Add(pd.Name);
                                }
                                aFieldNames = (String[])lstFieldNames.ToArray(typeof(String));
                            }
                        }
                    }
                }
            }
            return aFieldNames;
        }
    }

    /// <summary>
    /// CommonDataSourceIDConverter defines a type converter that converts an object to and from a string representation.
    /// </summary>
    public class CommonDataSourceIDConverter : DataSourceIDConverter
    {
    }
}
