/*
 * Renders a client-side validator bound to a target control. The output is an empty span marked
 * with the model's failure CSS class, plus a client script object that carries the model's
 * settings and a reference to the validator script file. The constructor fixes the ID and fills in
 * ControlToValidate. RenderControl then registers the theme stylesheet, may write a stylesheet
 * link straight into the output, builds the span and finally registers the script setup. All
 * registration goes through the static resource manager obtained from the HTML helper, the same
 * lookup PercentTextBox uses.
 */
using System;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;
using System.Reflection;
using System.Web;
using System.Configuration;
using System.Linq;
using Syncfusion.Mvc.Shared.Html;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// A class that is used to create the Validator
    /// </summary>
    public class MvcValidator
    {
        /// <summary>
        /// The HTML helper instance that this method extends.
        /// </summary>
        protected HtmlHelper htmlHelper;
        private string _id;
        private ValidatorModel _model;
        /// <summary>
        /// Initiate a Validator
        /// </summary>
        /// <param name="helper"></param>
        /// <param name="targetControlID"></param>
        /// <param name="model"></param>
        public MvcValidator(HtmlHelper helper, string targetControlID, ValidatorModel model)
        {
            // The target ID is required: null or empty throws before the model or helper is
            // stored, so no half-built validator exists.
            if (!string.IsNullOrEmpty(targetControlID))
                this.ID = targetControlID;
            else
                throw new ArgumentNullException("TargetId Cannot Be Null Or Empty");
            this.Model = model;
            // When the model names no control, the validator checks its own target. This writes
            // back into the caller's model object, so a model reused for another target keeps the
            // first ID.
            if (string.IsNullOrEmpty(this.Model.ControlToValidate))
                this.Model.ControlToValidate = targetControlID;
            htmlHelper = helper;
        }

        /// <summary>
        /// Indicates unique ID
        /// </summary>
        public string ID
        {
            get { return _id; }
            private set { _id = value; }
        }

        /// <summary>
        /// Model to set and get ValidatorModel
        /// </summary>
        public ValidatorModel Model
        {
            get { return _model; }
            private set { _model = value; }
        }

        /// <summary>
        /// Builds the client initialisation for the validator from every model setting plus the ID.
        /// The script is registered under this.ID, together with the embedded validator script
        /// file, so the page can create the client object.
        /// </summary>
        private void RegisterResource()
        {
            MvcStaticResourceManager dynamicResourceManager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);

            MvcScriptDescriptor descriptor = new SfScriptDescriptor("Syncfusion.Mvc.Shared.Validator", this.ID);
            descriptor.AddProperty("errorMessage", Model.ErrorMessage);
            descriptor.AddProperty("validationExpression", Model.ValidationExpression);
            descriptor.AddProperty("controlToValidate", Model.ControlToValidate);
            descriptor.AddProperty("validationFailedCSS", this.Model.ValidationFailedCSS);
            descriptor.AddProperty("customValidationExpression", this.Model.CustomValidationExpression);
            descriptor.AddProperty("id", this.ID);
            string script = string.Format(ScriptWriterHelper.initScriptfunctionTag, null, descriptor.GetScript());
            dynamicResourceManager.AddCustomScript(this.ID, script);
            Assembly assembly = this.GetType().Assembly;
            dynamicResourceManager.RegisterScriptResource(new EmbeddedResource(assembly, "Syncfusion.Mvc.Shared.UI.Editor.scripts.Validator.js"));

        }

        /// <summary>
        /// Register css resource
        /// </summary>
        public void RegisterCSSResource()
        {

            Assembly assembly = this.GetType().Assembly;
            MvcScriptDescriptor descriptor = new MvcAjaxScriptDescriptor("Syncfusion.MVC.Tools.Menu", ID);
            MvcStaticResourceManager dynamicResourceManager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // The theme is fixed to Office2007Blue here; the validator model has no skin setting
            // to choose another.
            dynamicResourceManager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + Skins.Office2007Blue + ".sf-tools.css"));
        }

        private void RenderStyleSheet()
        {
            // When the app settings contain a "webpages:Version" key, the link is written only for
            // AJAX requests; otherwise the method returns and nothing is written.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version") && !htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                return;
            var manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);

            var url = manager.GetCssCode();
            if (!string.IsNullOrEmpty(url))
            {
                var css = new HtmlTag("link", TagRenderMode.SelfClosing).Attributes("type", "text/css").Attributes("rel", "stylesheet")
                .Attributes("href", string.Format("{0}{1}&minify=true", manager.GetResourceManager().GetPrefixUrl(ResourceType.css), url));
                // Every validator link carries the same fixed id, "Validator".
                css.Attributes("id", "Validator");
                css.Attributes("reg", "0");
                StringHelper.WriteTo(htmlHelper, StringHelper.NonBreakingSpace(htmlHelper) + css.ToString());
            }
        }

        /// <summary>
        /// RenderControl to render control.
        /// </summary>
        /// <returns></returns>
        public string RenderControl()
        {
            // Order matters: the theme stylesheet must be registered before RenderStyleSheet asks
            // the manager for its CSS code. The span is returned only after the script setup has
            // been registered.
            RegisterCSSResource();
            RenderStyleSheet();
            TagBuilder builder = new TagBuilder("span");
            builder.MergeAttribute("class", this.Model.ValidationFailedCSS);
            // The span id is the target ID plus "_Validator", so a target "Ip" gives
            // "Ip_Validator"; its text is explicitly empty.
            builder.MergeAttribute("id", this.ID + "_Validator");
            builder.SetInnerText("");
            this.RegisterResource();
            return builder.ToString();
        }
    }


}
