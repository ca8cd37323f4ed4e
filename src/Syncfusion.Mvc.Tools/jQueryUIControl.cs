/*
 * Renders jQuery UI widgets from option models. Render writes the element's markup, collects the
 * model's ScriptControlProperty values into a script descriptor by reflection, and passes the
 * resulting init script to the subclass's RegisterResource. jQuerySlider supplies the slider's
 * descriptor, classes and script and CSS registration. jQueryExtensions exposes the slider and the
 * dialog on ComponentFactory, and appends the gathered scripts to the dialog's markup on Ajax
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web.Mvc;
using System.Web.Routing;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Shared.Html;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Base of the controls that are jQuery UI widgets: Render returns the markup and hands the
    /// widget's init script (the model's ScriptControlProperty options) to RegisterResource.
    /// </summary>
    public abstract class jQueryUIControl : MvcControl
    {
        /// <summary>
        /// Set when ID is already a valid element id and must not be derived again.
        /// </summary>
        protected bool _isInternal;

        public abstract object GetModel();

        protected abstract void RegisterResource(string script);

        public virtual void RegisterCSSResource()
        {
        }

        protected virtual HtmlTag RenderHtmlTag()
        {
            return new HtmlTag("div").Id(ID);
        }

        public virtual string RenderControl()
        {
            return RenderHtmlTag().ToString();
        }

        public string Render()
        {
            // Init and Load run before the markup is produced. ScriptDescriptor is read once into
            // a local because jQuerySlider's getter builds a new descriptor on each read, so
            // properties added to one instance would be missing from another.
            Init();
            Load();
            string html = RenderControl();
            MvcScriptDescriptor descriptor = ScriptDescriptor;
            AddElementsInScriptDescriptor(descriptor);
            RegisterResource(OnInitScriptProcessed(ResourceManager.GetControlInitScript(descriptor)));
            return html;
        }

        /// <summary>
        /// Sends every option of the model that is set; ClientSide* options name script functions.
        /// </summary>
        protected override void AddElementsInScriptDescriptor(MvcScriptDescriptor descriptor)
        {
            // Each model property is handled as follows. No attribute or a null value: skipped.
            // ClientSide* values: cast to string and sent as script references. Enums: sent as
            // lower-case names, so SliderOrientation.Vertical becomes "vertical". Empty
            // collections, such as int[0] or an empty Buttons dictionary: skipped. Value types are
            // never null, so a slider's Minimum of 0 is always sent.
            foreach (PropertyInfo property in GetModel().GetType().GetProperties())
            {
                ScriptControlPropertyAttribute option = (ScriptControlPropertyAttribute)Attribute.GetCustomAttribute(property, typeof(ScriptControlPropertyAttribute));
                object value = property.GetValue(GetModel(), null);
                if (option == null || value == null)
                    continue;
                if (property.Name.StartsWith("ClientSide"))
                    descriptor.AddScriptProperty(option.PropertyName, (string)value);
                else if (value is Enum)
                    descriptor.AddProperty(option.PropertyName, value.ToString().ToLower());
                else if (!(value is System.Collections.ICollection) || ((System.Collections.ICollection)value).Count > 0)
                    descriptor.AddProperty(option.PropertyName, value);
            }
        }
    }

    public class jQuerySlider : jQueryUIControl
    {
        protected HtmlHelper htmlHelper;
        protected IDictionary<string, object> htmlAttributes;

        public jQuerySlider(string id, SliderModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            // GenerateIdFromName turns a name into a valid element id by replacing dots, so
            // "Order.Volume" becomes "Order_Volume" with the default replacement. The script
            // descriptor targets this same id.
            ID = HtmlHelper.GenerateIdFromName(id);
            Model = model;
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = htmlHelper;
        }

        public SliderModel Model { get; set; }

        public override object GetModel()
        {
            return Model;
        }

        protected override MvcScriptDescriptor ScriptDescriptor
        {
            get { return new MvcJQueryScriptDescriptor("slider", ID); }
        }

        protected override void Load()
        {
        }

        protected override HtmlTag RenderHtmlTag()
        {
            // The classes are sf-jqueryui plus either the custom CSS or the skin's name. The skin
            // name is the class that scopes the skin sheet registered in RegisterResource.
            HtmlTag slider = new HtmlTag("div").Id(ID).AddClasses("sf-jqueryui", string.IsNullOrEmpty(Model.CustomCSS) ? Model.AutoFormat.ToString() : Model.CustomCSS);
            if (htmlAttributes != null)
                slider.Attributes(htmlAttributes);
            return slider;
        }

        protected override void RegisterResource(string script)
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // The init script is stored under the control's id, and jQuery UI is registered
            // alongside it.
            manager.AddCustomScript(ID, script);
            manager.RegisterCommonScriptResource(CommonScripts.JQueryUI);
            // The skin's jQuery UI sheet, as the dialog registers it: the class written above scopes it.
            if (string.IsNullOrEmpty(Model.CustomCSS))
                manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + Model.AutoFormat + ".sf-JQueryUI.css"));
        }
    }

    public static class jQueryExtensions
    {
        public static ISliderBuilder Slider(this ComponentFactory factory, string id)
        {
            return new SliderBuilder(id, null, factory.htmlHelper);
        }

        public static ISliderBuilder Slider(this ComponentFactory factory, string id, object htmlAttributes)
        {
            // RouteValueDictionary reads the anonymous object's public properties as attribute
            // name and value pairs, e.g. new { style = "width:200px" }.
            return new SliderBuilder(id, new RouteValueDictionary(htmlAttributes), factory.htmlHelper);
        }

        /// <summary>
        /// Turns the element with this id into a dialog; the markup written is its placeholder.
        /// </summary>
        public static MvcHtmlString Dialog(this ComponentFactory factory, string id, DialogModel model)
        {
            if (model == null)
                throw new ArgumentNullException("Dialog Model cannot be null");
            jQueryDialogControl dialog = new jQueryDialogControl(id, model, factory.htmlHelper, null);
            string html = dialog.Render();
            // On an Ajax request, the scripts the script manager has gathered are appended to the
            // markup, so they travel with the partial response.
            if (factory.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                html += factory.htmlHelper.Syncfusion().ScriptManager().GetRenderScript();
            return MvcHtmlString.Create(html);
        }
    }
}
