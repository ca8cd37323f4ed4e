/*
 * Turns an UploadBoxModel into the upload control's HTML and registers the CSS and scripts that
 * the control needs. The constructor settles the element id from the name, or from an "id" html
 * attribute when one is given. RenderControl then may register and link the theme stylesheet, and
 * builds a wrapper div holding a select button and a file input. It merges the skin class with the
 * caller's class, and finally registers a client script descriptor that carries the model's
 * options and event handler names. The wrapper id, the button id and the descriptor key all come
 * from ID, so ID must be settled before RenderControl runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Reflection;
using Syncfusion.Mvc.Shared.Html;
using Html = Syncfusion.Mvc.Shared.Html;
using System.Web.Mvc.Html;
using Syncfusion.Mvc.Shared;
using System.Web.Script.Serialization;
using System.Collections;
using System.Globalization;
using Syncfusion.Mvc.Shared.Common;
using System.Configuration;
using System.Web.Routing;
using System.Web;
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Represents the UploadBox control.
    /// </summary>
    public class UploadBox
    {
        /// <summary>
        /// The view's helper, which supplies the resource manager, the request used for the AJAX
        /// checks and the output that RenderStyleSheet writes to.
        /// </summary>
        internal HtmlHelper htmlHelper;
        /// <summary>
        /// Initializes a new instance of the UploadBox class.
        /// </summary>
        /// <param name="name">The name of the UploadBox.</param>
        /// <param name="model">The model of the UploadBox.</param>
        /// <param name="htmlAttributes">The HTML attributes for the UploadBox.</param>
        /// <param name="htmlHelper">The HTML help for the UploadBox.</param>
        public UploadBox(string name, UploadBoxModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            // Name is assigned first because its setter also sets ID. The id attribute scan below
            // then overrides that ID, and the override would be lost if the order were reversed. A
            // null or empty name throws ArgumentNullException.
            if(!String.IsNullOrEmpty(name))
                this.Name = name;
            else
                throw new System.ArgumentNullException("UploadBox Name cannot be null or empty");
            if (htmlAttributes != null)
            {
                String Attribute, Value;
                foreach (KeyValuePair<string, object> entry in htmlAttributes)
                {
                    Attribute = Convert.ToString(entry.Key, System.Globalization.CultureInfo.InvariantCulture);
                    Value = Convert.ToString(entry.Value, System.Globalization.CultureInfo.InvariantCulture);
                    // The key match ignores case, so "ID" or "Id" also counts, and the value goes
                    // through GenerateIdFromName just as the name does. If several keys match, the
                    // last one enumerated wins.
                    if (Attribute.ToLower() == "id")
                        this.ID = HtmlHelper.GenerateIdFromName(Value);
                }

            }
            this.Model = model;
            // Kept whole for RenderControl, which appends class to the skin class, skips id and
            // copies every other entry onto the wrapper div.
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = htmlHelper;
            this.Validate();
        }
        protected IDictionary<string, object> htmlAttributes;
        private string _name = string.Empty;
        /// <summary>
        /// Gets or sets the name of the UploadBox.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Every assignment regenerates ID from the new name, so setting Name after
                // construction discards an ID that came from an "id" html attribute.
                _name = value;
                this.ID = HtmlHelper.GenerateIdFromName(this.Name);
            }
        }

        /// <summary>
        /// Gets or sets the unique identifier for the UploadBox.
        /// </summary>
        public string ID
        {
            // Used as the wrapper div id, as the prefix of the select button id and as the key
            // under which the script descriptor is registered.
            get;
            set;
        }

        private UploadBoxModel _Model;
        /// <summary>
        /// Get or sets the model of the UploadBox.
        /// </summary>
        public UploadBoxModel Model
        {
            get
            {
                return _Model;
            }
            set { _Model = value; }
        }

        /// <summary>
        /// Render the UploadBox control content into its HTML representation.
        /// </summary>
        /// <returns>Returns the html string.</returns>
        public string RenderControl()
        {
            // The embedded theme stylesheet is registered and linked unless the skin is Custom
            // with a non-empty CustomCSS; in that case only the CustomCSS class name is applied to
            // the control.
            if(this.Model.AutoFormat != Syncfusion.Mvc.Shared.Skins.Custom || string.IsNullOrEmpty(this.Model.CustomCSS))
            {
                this.RegisterCSSResource();
                this.RenderStyleSheet();
            }
            Html.HtmlTag uploadbox = new Html.HtmlTag("div", i =>
            {
                i.Add(new Html.HtmlTag("div", j =>
                {
                    // The select button id is derived from ID, so an ID of "files" gives
                    // "files_SelectButton".
                    Html.HtmlTag button = new Html.HtmlTag("input").Attributes("type","button").Attributes("ID",ID+"_SelectButton").Attributes("class","inputbutton");
                    // A non-null BrowseButtonText, even an empty one, replaces the localized
                    // label. Reading Localization here builds the strings and caches them on the
                    // model.
                    if(Model.BrowseButtonText != null)
                        button.Attributes("value",Model.BrowseButtonText);
                    else
                        button.Attributes("value", Model.Localization.BrowseButtonText);
                    j.Add(button);
                    // The file input carries Name, so posted files arrive under that form field
                    // name. The multiple attribute is added only when AllowMultipleFiles is true.
                    Html.HtmlTag inputfile = new Html.HtmlTag("input").Attributes("type","file").Attributes("class","sf_uploadinput").Attributes("name", this.Name);
                    if (this.Model.AllowMultipleFiles)
                        inputfile.Attributes("multiple", "multiple");
                    j.Add(inputfile);
                }).Attributes("class","selectionpart"));
            }).Attributes("id", this.ID).Attributes("class","sf-uploadbox");
            string themeClass = string.Empty;
            // The skin class ends with CustomCSS only when AutoFormat is Custom and CustomCSS is
            // non-empty; otherwise it ends with the AutoFormat name. With Custom and an empty
            // CustomCSS, the text "Custom" itself is used.
            if (this.Model.AutoFormat == Syncfusion.Mvc.Shared.Skins.Custom && !string.IsNullOrEmpty(this.Model.CustomCSS))
                themeClass = " sf-uploadbox " + this.Model.CustomCSS.ToString();
			else
				themeClass = " sf-uploadbox " + this.Model.AutoFormat.ToString();
            if (this.htmlAttributes != null)
            {
                foreach (KeyValuePair<string, object> entry in this.htmlAttributes)
                {
                    string attrName = Convert.ToString(entry.Key, System.Globalization.CultureInfo.InvariantCulture);
                    string attrValue = Convert.ToString(entry.Value, System.Globalization.CultureInfo.InvariantCulture);
                    // A caller's class is appended rather than replacing the skin class: CustomCSS
                    // "myskin" plus class "wide" gives " sf-uploadbox myskin wide". The id entry
                    // is skipped because the constructor has already turned it into ID.
                    if (attrName.ToLower() == "class")
                        themeClass += " " + attrValue;
                    else if (attrName.ToLower() != "id")
                        uploadbox.Attributes(attrName, attrValue);
                }
            }
            uploadbox.Attributes("class", themeClass);
			// Scripts are registered only after the markup is built. The stylesheet link from
			// RenderStyleSheet was instead written straight to the view during this call and is
			// not part of the returned string.
			this.RegisterResources();
			return uploadbox.ToString();

        }
        public void RegisterCSSResource()
        {
            MvcStaticResourceManager resourceManager = MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);
            var asm = this.GetType().Assembly;
            // The stylesheet is an embedded resource of the Syncfusion.Theme.Base assembly, at a
            // path built from the skin name: Themes.<AutoFormat>.sf-tools.css.
            resourceManager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + this.Model.AutoFormat.ToString() + ".sf-tools.css"));
        }
        /// <summary>
        /// Loads the stylesheet.
        /// </summary>
        private void RenderStyleSheet()
        {

            // On a non-AJAX request, nothing is written when the appSettings contain a
            // webpages:Version key. AJAX requests always reach the link below.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version") && !this.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                return;
            Assembly assembly = this.GetType().Assembly;
            MvcStaticResourceManager resourceManager = MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);
            string minified = resourceManager.GetCssCode();
            // When the resource manager reports no CSS code, no link is written.
            if (!string.IsNullOrEmpty(minified))
            {
				// The href is the css prefix URL, followed by the code and then &minify=true. The
				// link has id Uploadboxcore and reg 0, and it is written directly to the view
				// output behind a non-breaking space.
				Html.HtmlTag linkTag = new Html.HtmlTag("link", TagRenderMode.SelfClosing).Attributes("type", "text/css").Attributes("rel", "stylesheet").Attributes("href", string.Format("{0}{1}&minify=true", resourceManager.GetResourceManager().GetPrefixUrl(ResourceType.css), minified));
                linkTag.Attributes("id", "Uploadboxcore");
                linkTag.Attributes("reg", "0");
                StringHelper.WriteTo(this.htmlHelper, StringHelper.NonBreakingSpace(this.htmlHelper) + linkTag.ToString());
            }
        }



        /// <summary>
        /// Add resource to the Resource manager.
        /// </summary>
        protected void RegisterResources()
        {
            MvcStaticResourceManager resourceManager = MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);
            // The descriptor names the client type Syncfusion.Mvc.Tools.UploadBox and is bound to
            // ID. Options are sent as strings, so an AllowMultipleFiles of true becomes "True".
            MvcScriptDescriptor scriptObject = new SfScriptDescriptor("Syncfusion.Mvc.Tools.UploadBox" ,this.ID);
            scriptObject.AddProperty("Id", this.ID);
            scriptObject.AddProperty("AllowMultipleFiles", this.Model.AllowMultipleFiles.ToString());
            scriptObject.AddProperty("ExtensionsAllow", this.Model.ExtensionsAllow.ToString());
            scriptObject.AddProperty("ExtensionsDeny", this.Model.ExtensionsDeny.ToString());
            scriptObject.AddProperty("ShowFileDetails", this.Model.ShowFileDetails.ToString());
            // The AsyncUpload getter creates an empty object on first read, so this test never
            // meets null. The async options are sent only once a save action URL has been set, for
            // example through AsyncUploadBuilder.SaveAction.
            if(this.Model.AsyncUpload.SaveAction != null)
                scriptObject.AddProperty("AsyncUpload",this.Model.AsyncUpload);
            // Localized strings, the culture and the optional ResourcePath are sent only when the
            // localization strings are not the defaults.
            if (!this.Model.Localization.IsDefault)
            {
                scriptObject.AddProperty("LocalizedStrings", this.Model.Localization.ConvertToJson().SerializeToJSON());
                scriptObject.AddProperty("Culture", this.Model.Localize);
                if (!string.IsNullOrEmpty(this.Model.LocalizationPath))
                    scriptObject.AddProperty("ResourcePath", this.Model.LocalizationPath);
            }
            // Empty texts are not sent to the client, although the server-side button label does
            // accept an empty BrowseButtonText.
            if (!string.IsNullOrEmpty(this.Model.BrowseButtonText))
                scriptObject.AddProperty("browseButtonText", this.Model.BrowseButtonText);
            if (!string.IsNullOrEmpty(this.Model.UploadButtonText))
                scriptObject.AddProperty("uploadButtonText", this.Model.UploadButtonText);
            
            // Each handler name is attached as an event only when it is non-empty; the model sets
            // them all to empty strings by default.
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnLoad))
                scriptObject.AddEvent("ClientSideOnLoad", this.Model.ClientSideOnLoad);
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnSelect))
                scriptObject.AddEvent("ClientSideOnSelect", this.Model.ClientSideOnSelect);
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnSelected))
                scriptObject.AddEvent("ClientSideOnSelected", this.Model.ClientSideOnSelected);
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnUpload))
                scriptObject.AddEvent("ClientSideOnUpload", this.Model.ClientSideOnUpload);
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnError))
                scriptObject.AddEvent("ClientSideOnError",this.Model.ClientSideOnError);
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnSuccess))
                scriptObject.AddEvent("ClientSideOnSuccess", this.Model.ClientSideOnSuccess);
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnCancel))
                scriptObject.AddEvent("ClientSideOnCancel", this.Model.ClientSideOnCancel);
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnRemove))
                scriptObject.AddEvent("ClientSideOnRemove", this.Model.ClientSideOnRemove);
            if (!string.IsNullOrEmpty(this.Model.ClientSideOnComplete))
                scriptObject.AddEvent("ClientSideOnComplete", this.Model.ClientSideOnComplete);
            
            resourceManager.AddScriptDescriptor(this.ID, scriptObject);
            Assembly assembly = this.GetType().Assembly;            
            // The two upload transport scripts are registered ahead of UploadBox.js, and all three
            // are embedded resources of this assembly.
            resourceManager.RegisterScriptResource(new EmbeddedResource(assembly, "Syncfusion.Mvc.Tools.UploadBox.Scripts.IframeUpload.js"));
            resourceManager.RegisterScriptResource(new EmbeddedResource(assembly, "Syncfusion.Mvc.Tools.UploadBox.Scripts.XhrUpload.js"));               
            resourceManager.RegisterScriptResource(new EmbeddedResource(assembly, "Syncfusion.Mvc.Tools.UploadBox.Scripts.UploadBox.js"));
        }

        private void Validate()
        {

        }
      
      
    }
}
