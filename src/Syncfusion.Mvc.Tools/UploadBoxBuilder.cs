/*
 * Gives views a fluent way to configure an upload control: each setter writes into one
 * UploadBoxModel and returns the builder, and Render turns that model into markup. The model is
 * taken from ViewData under the control's name when an object of the right type is stored there;
 * otherwise a fresh model with appsettings defaults is created. Setters can be chained in any
 * order, except that CustomCSS and AutoFormat both change the skin, so whichever runs last decides
 * it. Output is written straight to the view rather than returned.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Represents the UploadBoxBuilder class.
    /// </summary>
    public class UploadBoxBuilder : IUploadBoxBuilder
    {
        /// <summary>
        /// Initializes a new instance of the UploadBoxBuilder
        /// </summary>
        /// <param name="name">Gets or sets the name for the uploadBox.</param>
        /// <param name="htmlAttributes">Gets or sets the HtmlAttributes for the uploadBox.</param>
        /// <param name="htmlHelper">Gets or sets HtmlHelper for the uploadBox.</param>
        public UploadBoxBuilder(string name, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            this.Name = name;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            // ViewData.Eval looks the name up in ViewData, and a value that is not an
            // UploadBoxModel is ignored in favour of a new model. A model that is found is used by
            // reference, so the setters below change that same object.
            object val = htmlHelper.ViewData.Eval(name);
            if (val != null && val is UploadBoxModel)
                this.Model = (UploadBoxModel)val;
            else
                this.Model = new UploadBoxModel();
            // This instance is discarded. Building it runs the UploadBox constructor checks, so a
            // null or empty name throws when the builder is created rather than at render.
            UploadBox uploadBox = new UploadBox(name, this.Model, htmlAttributes, htmlHelper);        
        }

        private UploadBoxModel _Model;

        /// <summary>
        /// Gets or sets the Model class for the UploadBox
        /// </summary>
        public UploadBoxModel Model
        {
            get
            {
                return _Model;
            }
            set { _Model = value; }
        }

        private HtmlHelper htmlHelper { get; set; }
        private IDictionary<string, object> htmlAttributes { get; set; }
        private string Name { get; set; }
        public IUploadBoxBuilder AllowMultipleFiles(bool allowMultipleFiles)
        {
            this.Model.AllowMultipleFiles = allowMultipleFiles;
            return this;
        }
        /// <summary>
        /// A later non-empty CustomCSS switches the skin back to Custom. Calling AutoFormat after
        /// CustomCSS replaces Custom, so the named skin's stylesheet and class are used again.
        /// </summary>
        public IUploadBoxBuilder AutoFormat(Syncfusion.Mvc.Shared.Skins autoFormat)
        {
            this.Model.AutoFormat = autoFormat;
            return this;
        }
        public IUploadBoxBuilder ExtensionsAllow(string extensionsAllow)
        {
            this.Model.ExtensionsAllow = extensionsAllow;
            return this;
        }
        public IUploadBoxBuilder ExtensionsDeny(string extensionsDeny)
        {
            this.Model.ExtensionsDeny = extensionsDeny;
            return this;
        }
        public IUploadBoxBuilder ShowFileDetails(bool showFileDetails)
        {
            this.Model.ShowFileDetails = showFileDetails;
            return this;
        }
        public IUploadBoxBuilder AsyncUpload(Action<AsyncUploadBuilder> asyncUpload)
        {
            // The nested builder shares this model and the helper, and the action runs
            // immediately. Setting a save action there is what makes RegisterResources send the
            // AsyncUpload options.
            AsyncUploadBuilder model = new AsyncUploadBuilder(this.Model, this.htmlHelper);
            asyncUpload(model);
            return this;
        }
        public IUploadBoxBuilder Localize(string language)
        {
            // The model builds its localization strings lazily, on the first read of Localization
            // during rendering, so this value and LocalizationPath take effect when set before
            // Render.
            this.Model.Localize = language;
            return this;
        }
        public IUploadBoxBuilder LocalizationPath(string path)
        {
            this.Model.LocalizationPath = path;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnLoad(string eventHandler)
        {
            this.Model.ClientSideOnLoad = eventHandler;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnSelect(string eventHandler)
        {
            this.Model.ClientSideOnSelect = eventHandler;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnSelected(string eventHandler)
        {
            this.Model.ClientSideOnSelected = eventHandler;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnUpload(string eventHandler)
        {
            this.Model.ClientSideOnUpload = eventHandler;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnError(string eventHandler)
        {
            this.Model.ClientSideOnError = eventHandler;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnSuccess(string eventHandler)
        {
            this.Model.ClientSideOnSuccess = eventHandler;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnComplete(string eventHandler)
        {
            this.Model.ClientSideOnComplete = eventHandler;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnCancel(string eventHandler)
        {
            this.Model.ClientSideOnCancel = eventHandler;
            return this;
        }
        public IUploadBoxBuilder ClientSideOnRemove(string eventHandler)
        {
            this.Model.ClientSideOnRemove = eventHandler;
            return this;
        }

        /// <summary>
        /// A non-empty value also sets AutoFormat to Custom. The embedded theme stylesheet is then
        /// not registered, and this class replaces the skin name on the wrapper.
        /// </summary>
        public IUploadBoxBuilder CustomCSS(string customCSS)
        {
            this.Model.CustomCSS = customCSS;
            return this;
        }

        /// <summary>
        /// A non-null value, even an empty one, replaces the localized button label in the markup,
        /// but only a non-empty value is sent to the client script.
        /// </summary>
        public IUploadBoxBuilder BrowseButtonText(string browsebuttonText)
        {
            this.Model.BrowseButtonText = browsebuttonText;
            return this;
        }

        public IUploadBoxBuilder UploadButtonText(string uploadbuttonText)
        {
            this.Model.UploadButtonText = uploadbuttonText;
            return this;
        }

        public void Render()
        {
            // Each call to Render builds a new UploadBox from the model's current state. On AJAX
            // requests the script block returned by GetRenderScript is appended to the markup.
            UploadBox uploadBox = new UploadBox(Name, Model, htmlAttributes, htmlHelper);
            string html = string.Empty;
            if (this.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
            {
                html = uploadBox.RenderControl() + MvcStaticResourceManagerHelper.ScriptManager(htmlHelper.Syncfusion()).GetRenderScript();
            }
            else
            {
                html = uploadBox.RenderControl();
            }
                StringHelper.WriteTo(this.htmlHelper, html);
        }
        public override string ToString()
        {
            this.Render();
            // Render has already written the markup to the view output, so null is returned and
            // the expression itself adds no text.
            return null;
        }
    }
}
