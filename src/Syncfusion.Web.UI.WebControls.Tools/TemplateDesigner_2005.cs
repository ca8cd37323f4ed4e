/*
 * Gives design-time support for the Rotator under the newer template model. TemplateGroups exposes
 * SlideTemplate for editing, and the template-editing view flag is switched on at initialization.
 * The design surface shows the same placeholder text as the older designer. Design-time data is
 * resolved from the Rotator's DataSourceID and DataMember rather than from a binding expression.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.ComponentModel.Design.Serialization;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class TemplateDesigner_2005 : DataBoundControlDesigner, IDataSourceProvider
    {
        #region Private members
        /// <summary>
        /// Casts Component to Rotator on each access; used by the data source provider methods.
        /// </summary>
        private Rotator Rotator
        {
            get
            {
                return (Rotator)Component;
            }
        }
        #endregion

        #region IDataSourceProvider Members
     
        object IDataSourceProvider.GetSelectedDataSource()
        {

            object datasource = null;

            // Looks up the selected source by the control's DataSourceID; the resolved variant
            // below also narrows it by DataMember.
            datasource = DesignTimeData.GetSelectedDataSource(Rotator, Rotator.DataSourceID);
            return datasource;
        }

        System.Collections.IEnumerable IDataSourceProvider.GetResolvedSelectedDataSource()
        {
            IEnumerable datasource = null;
            datasource = DesignTimeData.GetSelectedDataSource(Rotator, Rotator.DataSourceID, Rotator.DataMember);
            return datasource;
        }

        #endregion

        public override TemplateGroupCollection TemplateGroups
        {
            get
            {
                // Builds a fresh collection on every read, holding one group "SlideTemplates" with
                // one definition bound to the Rotator's SlideTemplate property and styled with its
                // ControlStyle.
                TemplateGroupCollection coll = new TemplateGroupCollection();
                TemplateGroup templateGroup = new TemplateGroup("SlideTemplates", ((System.Web.UI.WebControls.WebControl)(object)this.Component).ControlStyle);
                templateGroup.AddTemplateDefinition(new TemplateDefinition(this, "SlideTemplate", (Rotator)(object)this.Component, "SlideTemplate", ((System.Web.UI.WebControls.WebControl)(object)this.Component).ControlStyle));
                coll.Add(templateGroup);
                return coll;
            }
        }
        
	    public override void Initialize(IComponent component)
	    {
		    base.Initialize(component);
		    // Sets the TemplateEditing view flag only after base initialization has run.
		    SetViewFlags(ViewFlags.TemplateEditing, true);
	    }
	    
		public override string GetEditableDesignerRegionContent(EditableDesignerRegion region)
		{
			IDesignerHost host = (IDesignerHost) Component.Site.GetService(typeof(IDesignerHost));

			if (host != null)
			{
				Rotator mycontrol = (Rotator) Component;
				// The template is read from SlideTemplate whatever the region name, so the
				// "MyTemplate" check yields the same template.
				ITemplate template = ((Rotator) Component).SlideTemplate;
				if (region.Name == "MyTemplate")
				{
					template = mycontrol.SlideTemplate;
				}
				if (template != null)
				{
					// Returns the template persisted as markup through the designer host; without
					// a host or a template the result is an empty string.
					return ControlPersister.PersistTemplate(template, host);
				}
			}
			return string.Empty;
		}

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                DesignerActionListCollection lists = new DesignerActionListCollection();
                // Copies the base action lists into a new collection without adding any of its
                // own.
                lists.AddRange(base.ActionLists);
                return lists;
            }
        }

        public override string GetDesignTimeHtml()
        {
            try
            {
                // As in the older designer, any exception while building the placeholder produces
                // the error placeholder instead.
                return GetEmptyDesignTimeHtml();
            }
            catch (Exception e)
            {
                return GetErrorDesignTimeHtml(e);
            }
        }

        protected override string GetEmptyDesignTimeHtml()
        {
            Rotator control = (Rotator)Component;
            if (control.SlideTemplate == null)
            {
                return CreatePlaceHolderDesignTimeHtml("Right-click to edit the SlideTemplate property <br> If the SlideTemplate is not specified, a default template is used at run time");
            }
            return CreatePlaceHolderDesignTimeHtml("SlideTemplate property specified");
        }

    }
}
