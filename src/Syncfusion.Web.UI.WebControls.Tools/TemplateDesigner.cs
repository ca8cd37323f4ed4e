/*
 * Gives design-time support for the Rotator through the older template-editing model. It shows a
 * placeholder on the design surface and exposes one "Slide Template" verb whose editing frame
 * reads and writes the Rotator's SlideTemplate. DataSource is kept as a design-time data binding
 * expression. The verb array is built lazily by GetCachedTemplateEditingVerbs, and
 * CreateTemplateEditingFrame, GetTemplateContent and SetTemplateContent act only when handed that
 * same verb or a frame built from it. PreFilterProperties swaps the DataSource, DataMember and
 * DatakeyField descriptors for string-typed ones carrying converters.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Data;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.ComponentModel.Design.Serialization;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class TemplateDesigner : TemplatedControlDesigner, IDataSourceProvider
	{
		/// <summary>
		/// Holds at most one verb; null until first requested and again after
		/// DisposeTemplateEditingVerbs.
		/// </summary>
		private TemplateEditingVerb[] _templateEditingVerbs;
		/// <summary>
		/// Scratch field reused by PreFilterProperties for each descriptor it replaces.
		/// </summary>
		private PropertyDescriptor prop;
        /// <summary>
        /// Cache cleared whenever the DataSource expression changes.
        /// </summary>
        private DataTable designTimeDataTable;

		/// <summary>
		/// A public TemplateDesigner class.
		/// </summary>
		public TemplateDesigner()
		{}

        public string DataMember
		{
			get
			{
				return ((DataBoundControl) Component).DataMember;
			}
			set
			{
				((DataBoundControl)Component).DataMember = value;
			}
		}

        /// <summary>
        /// DataSource is stored as a data binding named "DataSource" rather than on the control;
        /// the getter returns that binding's expression, or an empty string when no binding exists.
        /// </summary>
        public string DataSource
        {
            set
            {
                // A null or empty value removes the binding rather than storing an empty
                // expression.
                if ((value == null) || (value.Length == 0))
                {
                    DataBindings.Remove("DataSource");
                }
                else
                {
                    DataBinding databinding1 = DataBindings["DataSource"];
                    if (databinding1 == null)
                    {
                        databinding1 = new DataBinding("DataSource", typeof(object), value);
                    }
                    else
                    {
                        databinding1.Expression = value;
                    }
                    // Adds the new or updated binding back to the collection under the same name.
                    DataBindings.Add(databinding1);
                }
                // Clears the cached design-time table first, then raises the bindings-changed
                // notification for DataSource.
                this.OnDataSourceChanged();
                OnBindingsCollectionChanged("DataSource");
            }
            get
            {
                DataBinding databinding1 = DataBindings["DataSource"];
                if (databinding1 != null)
                {
                    return databinding1.Expression;
                }
                return string.Empty;
            }
        }

        protected internal virtual void OnDataSourceChanged()
        {
            designTimeDataTable = null;
        }
 
		/// <summary>
		/// Always shows the placeholder from GetEmptyDesignTimeHtml; any exception thrown while
		/// building it is turned into the error placeholder.
		/// </summary>
		public override string GetDesignTimeHtml()
		{
			try
			{
				return GetEmptyDesignTimeHtml();
			}
			catch(Exception e)
			{
				return GetErrorDesignTimeHtml(e);
			}
		}

		protected override string GetEmptyDesignTimeHtml()
		{ 
			Rotator   control = (Rotator) Component;
            // The placeholder text depends only on whether SlideTemplate is set.
            if (control.SlideTemplate == null)
            {
                return CreatePlaceHolderDesignTimeHtml("Right-click to edit the SlideTemplate property <br> If the SlideTemplate is not specified, a default template is used at run time");
            }
            return CreatePlaceHolderDesignTimeHtml("SlideTemplate property specified");
		}

		protected override string GetErrorDesignTimeHtml(
			Exception e)
		{
			return CreatePlaceHolderDesignTimeHtml("There was an error rendering the Rotator control");
		}

		[Obsolete("This API is supported only for compatibility with previous versions. Use new Templates APIs to get designer verbs.")]
		protected override TemplateEditingVerb[]
			GetCachedTemplateEditingVerbs()
		{
			// Created once and reused until disposed; index 0 is the verb the other template
			// methods compare against by reference.
			if (_templateEditingVerbs == null)
			{
				_templateEditingVerbs = new TemplateEditingVerb[1];
				_templateEditingVerbs[0] = new TemplateEditingVerb("Slide Template", 0, this);
			}
			return _templateEditingVerbs;
		}

		[Obsolete("This API is supported only for compatibility with previous versions. Use new Templates APIs to instantiate a TemplateEditingFrame.")]
		protected override ITemplateEditingFrame
			CreateTemplateEditingFrame(TemplateEditingVerb verb)
		{
			ITemplateEditingFrame frame = null;
			// Only the designer's own cached verb gets a frame; any other verb, or a missing
			// editing service, yields null. The frame edits the single template name
			// "SlideTemplate" with the control's ControlStyle at the time of creation.
			if (_templateEditingVerbs != null && _templateEditingVerbs[0] == verb)
			{
				ITemplateEditingService editingService =
					(ITemplateEditingService) GetService(
					typeof(ITemplateEditingService));
				if (editingService != null)
					frame =
						editingService.CreateFrame(this, verb.Text, new string[] {"SlideTemplate"}, ((WebControl)this.Component).ControlStyle , null);
			}
			return frame;
		}

		private void DisposeTemplateEditingVerbs()
		{
			if (_templateEditingVerbs != null)
			{
				_templateEditingVerbs[0].Dispose();
				_templateEditingVerbs = null;
			}
		}  

		[Obsolete("This API is supported only for compatibility with previous versions. Use new Templates APIs to edit templates.")]
		public override string GetTemplateContent(
			ITemplateEditingFrame editingFrame,
			string templateName, out bool allowEditing)
		{
			// Returns an empty string when the frame does not come from the cached verb or when no
			// SlideTemplate is set; allowEditing is true in every case.
			string templateContent = String.Empty;
			allowEditing = true;
			if (_templateEditingVerbs != null && _templateEditingVerbs[0] == editingFrame.Verb)
			{
				ITemplate template =
					((Rotator)Component).SlideTemplate;
				if (template != null)
				{
					templateContent = GetTextFromTemplate(template);
				}
				
			}
			return templateContent;
		}

		[Obsolete("This API is supported only for compatibility with previous versions. Use new Templates APIs to edit templates.")]
		public override void SetTemplateContent(
			ITemplateEditingFrame editingFrame,
			string templateName, string templateContent)
		{
			if (_templateEditingVerbs != null && _templateEditingVerbs[0] == editingFrame.Verb)
			{
                Rotator control =
                    (Rotator)Component;
				ITemplate template = null;

				// Null or empty content leaves template null, so clearing the editor removes the
				// SlideTemplate.
				if (templateContent != null && templateContent.Length > 0)
                    template = GetTemplateFromText(templateContent);

                control.SlideTemplate = template;
                
			}
		}

        protected override void PreFilterProperties(IDictionary properties)
        {
            base.PreFilterProperties(properties);
            this.prop = (PropertyDescriptor)properties["DataSource"];
            if (this.prop != null)
            {
                System.ComponentModel.AttributeCollection attributes = this.prop.Attributes;
                // Copies the existing attributes into an array one element longer and puts the
                // converter in the last slot, e.g. 3 attributes become 4 with the converter at
                // index 3.
                Attribute[] attrs = new Attribute[attributes.Count + 1];
                attributes.CopyTo(attrs, 0);
                attrs[attributes.Count] = new TypeConverterAttribute(typeof(DataSourceConverter));
                // The replacement descriptor is typed as string and stored back under the same
                // key.
                this.prop = TypeDescriptor.CreateProperty(base.GetType(), "DataSource", typeof(string), attrs);
                properties["DataSource"] = this.prop;
            }
            this.prop = (PropertyDescriptor)properties["DataMember"];
            if (this.prop != null)
            {
                System.ComponentModel.AttributeCollection attributeCollection2 = this.prop.Attributes;
                Attribute[] attrs = new Attribute[attributeCollection2.Count + 1];
                attributeCollection2.CopyTo(attrs, 0);
                attrs[attributeCollection2.Count] = new TypeConverterAttribute(typeof(DataMemberConverter));
                this.prop = TypeDescriptor.CreateProperty(base.GetType(), "DataMember", typeof(string), attrs);
                properties["DataMember"] = this.prop;
            }
            // "DatakeyField" is looked up with this exact casing; if no property has that key,
            // this step does nothing.
            this.prop = (PropertyDescriptor)properties["DatakeyField"];
            if (this.prop != null)
            {
                System.ComponentModel.AttributeCollection attributeCollection3 = this.prop.Attributes;
                Attribute[] attrs = new Attribute[attributeCollection3.Count + 1];
                attributeCollection3.CopyTo(attrs, 0);
                attrs[attributeCollection3.Count] = new TypeConverterAttribute(typeof(DataFieldConverter));
                this.prop = TypeDescriptor.CreateProperty(base.GetType(), "DatakeyField", typeof(string), attrs);
                properties["DatakeyField"] = this.prop;
            }
        }

        /// <summary>
        /// Both provider methods resolve data only through the "DataSource" binding's expression
        /// and return null when no binding exists; the resolved form also applies DataMember.
        /// </summary>
        object IDataSourceProvider.GetSelectedDataSource()
        {
            DataBinding binding = DataBindings["DataSource"];
            if (binding != null)
            {
                return DesignTimeData.GetSelectedDataSource(this.Component, binding.Expression);
            }
            return null;
        }

        IEnumerable IDataSourceProvider.GetResolvedSelectedDataSource()
        {
            DataBinding binding = DataBindings["DataSource"];
            if (binding != null)
            {
                return DesignTimeData.GetSelectedDataSource(this.Component, binding.Expression, this.DataMember);
            }
            return null;
        }


        public override bool AllowResize
		{
			get
			{
				// Resizing is allowed once a SlideTemplate exists or while a template is being
				// edited.
				bool isOK = (((Rotator) Component).SlideTemplate != null);
				return (isOK || InTemplateMode);
			}
		}
        
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisposeTemplateEditingVerbs();
			}
			base.Dispose(disposing);
		}

		public override void Initialize(IComponent component)
		{
			// Rejects any component that is not a Rotator before base initialization, so the casts
			// to Rotator elsewhere in this designer hold.
			if (!(component is Rotator))
			{
				throw new ArgumentException("Component must be a Rotator control", "component");
			}
			base.Initialize(component);
		}

		public override void OnComponentChanged(object sender, ComponentChangedEventArgs ce)
		{
			base.OnComponentChanged(sender, ce);

			if (ce.Member != null)
			{
				string propName = ce.Member.Name;
				// A change to any of these three style properties drops the cached verb, so the
				// next request builds a new one and frames made from it read the current
				// ControlStyle.
				if (propName.Equals("Font") ||
					propName.Equals("ForeColor") ||
					propName.Equals("BackColor"))
				{
					DisposeTemplateEditingVerbs();
				}
			}
        }
    }

    
}
