/*
 * Renders a CAPTCHA widget and wires it to its client script. The widget is a div holding the
 * challenge image, optional audio and refresh buttons, a message span and a hidden input. The
 * hidden input carries the encrypted code under the control's name so that it is posted with the
 * form. RenderControl first registers the theme CSS and optionally writes a stylesheet link. It
 * then enlarges the model height to fit the buttons and builds the markup. Calling
 * RenderCaptchaImage generates and caches the image, which must happen before AudioUrl is read.
 * Finally RegisterResources sends the adjusted settings to the client object.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Shared.Html;


namespace Syncfusion.Mvc.Tools
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "HtmlHelper class constructor and RegisterScript method used once")]
    public class Captcha
    {
        protected HtmlHelper htmlHelper;

        protected IDictionary<string, object> htmlAttributes;

        private string name = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="Captcha"/> class.
        /// </summary>
        /// <param name="htmlHelper">The HTML helper.</param>
        /// <param name="name">Specifies the name of the control</param>
        /// <param name="model">Specifies the Model associated with the control</param>
        /// <param name="htmlAttributes">The HTML attributes.</param>
        public Captcha(HtmlHelper htmlHelper, string name, CaptchaModel model, IDictionary<string, object> htmlAttributes)
        {
            // The name is required, because it becomes both the hidden input's name and, through
            // the Name setter, the default ID.
            if (!string.IsNullOrEmpty(name))
            {
                this.Name = name;
            }
            else
            {
                throw new ArgumentNullException("Captcha Name cannot be null or empty");
            }

            // The model is read here without a null check. Automatic validation also needs
            // RequestMapper and TargetId to be non-empty, or construction throws.
            if (model.AutoValidate)
            {
                if (string.IsNullOrEmpty(model.RequestMapper)) throw new ArgumentNullException("RequestMapper cannot be null or empty for AutoValidation");

                if (string.IsNullOrEmpty(model.TargetId)) throw new ArgumentNullException("Target Id cannot be null or empty for AutoValidation");
            }

            // An "id" key in any letter case replaces the ID derived from the name. This works
            // only because Name was assigned first; RenderControl later skips that key.
            if (htmlAttributes != null)
            {
                foreach (var kvp in htmlAttributes)
                {
                    string key = Convert.ToString(kvp.Key, CultureInfo.InvariantCulture);
                    var value = Convert.ToString(kvp.Value, CultureInfo.InvariantCulture);
                    if (key.ToLower() == "id")
                        this.ID = HtmlHelper.GenerateIdFromName(value);
                }
            }

            this.Model = model;
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = htmlHelper;

            // A refresh button also needs RequestMapper, so this check applies even when
            // AutoValidate is off.
            if (model.EnableRefreshImage)
            {
                if (string.IsNullOrEmpty(model.RequestMapper)) throw new ArgumentNullException("RequestMapper cannot be null or empty for EnablerefreshImage");
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// 
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get
            {
                return name;
            }

            // Every assignment regenerates ID from the new name. Setting Name after construction
            // therefore discards an id taken from htmlAttributes.
            set
            {
                name = value;
                this.ID = HtmlHelper.GenerateIdFromName(this.Name);
            }
        }

        public string ID { get; set; }

        public CaptchaModel Model { get; set; }


        /// <summary>
        /// Used to render Captcha HTML.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Need High CyclomaticComplexity  to get the Correct Http Request Header value")]
        public string RenderControl()
        {
            // Theme CSS is registered before RenderStyleSheet, which builds its link from whatever
            // CSS the resource manager holds at that point.
            RegisterCSSResource();

            this.RenderStyleSheet();

            // The outer div is 100 px wider than Model.Width. The button row needs at least 33 px
            // per row of buttons: 66 when both audio and refresh are on, 33 when only one is.
            int extraWidth = 100;
            int minHeight = 33, btnHeight = 66;
            // This raises Model.Height itself, so the change persists on the model and reaches the
            // client descriptor. For example, Height 40 with both buttons becomes 66; with only
            // audio it stays 40, since 40 is already at least 33.
            if (Model.EnableAudio && Model.EnableRefreshImage && Model.Height < btnHeight)
            {
                Model.Height = btnHeight;
            }
            else if ((Model.EnableAudio || Model.EnableRefreshImage) && Model.Height < minHeight)
            {
                Model.Height = minHeight;
            }

            var baseDiv = new TagBuilder("div");

            baseDiv.Attributes.Add("id", ID);
            // CustomCSS replaces the skin class only when AutoFormat is Custom and CustomCSS is
            // non-empty. Otherwise the AutoFormat name is used.
            if (Model.AutoFormat != Shared.Skins.Custom || string.IsNullOrEmpty(Model.CustomCSS)) 
                baseDiv.Attributes.Add("class", "sf-captcha " + this.Model.AutoFormat.ToString());
            else
                baseDiv.Attributes.Add("class", " sf-captcha " + this.Model.CustomCSS);

            // With the default size of 150 by 40 and no buttons, the style is "height:40px;
            // width:250px;".
            baseDiv.Attributes.Add("style", "height:" + this.Model.Height + "px; width:" + (this.Model.Width + extraWidth) + "px;");

            if (htmlAttributes != null)
            {
                foreach (var kvp in htmlAttributes)
                {
                    string key = Convert.ToString(kvp.Key, CultureInfo.InvariantCulture);
                    var value = Convert.ToString(kvp.Value, CultureInfo.InvariantCulture);
                    // Caller classes are merged and caller styles are appended after the generated
                    // style, which already ends in a semicolon. "id" was consumed by the
                    // constructor, and every other key is added as is.
                    if (key.ToLower() == "class")
                        baseDiv.AddCssClass(value);
                    else if (key.ToLower() == "style")
                        baseDiv.Attributes["style"] += value;
                    else if (key.ToLower() != "id")
                        baseDiv.Attributes.Add(key, value);
                }
            }

            var imageDiv = new TagBuilder("div");
            imageDiv.Attributes.Add("class", "captcha-image-container");

            var buttonDiv = new TagBuilder("div");
            buttonDiv.Attributes.Add("class", "captcha-button-container");
            // The button block is pushed to the bottom of the div. Its height is 66 with both
            // buttons, 33 with one, or the full height with none, and the top margin fills the
            // rest. For example, Height 80 with audio only gives margin-top 47px and height 33px.
            buttonDiv.Attributes.Add("style", "margin-top:" + (this.Model.Height - (this.Model.EnableAudio && this.Model.EnableRefreshImage ? btnHeight : this.Model.EnableAudio || this.Model.EnableRefreshImage ? minHeight : this.Model.Height)) + "px;height:" + (this.Model.EnableAudio && this.Model.EnableRefreshImage ? btnHeight : this.Model.EnableAudio || this.Model.EnableRefreshImage ? minHeight : this.Model.Height) + "px");

            var imageTag = new TagBuilder("img");
            imageTag.Attributes.Add("id", ID + "_CaptchaImage");
            // RenderCaptchaImage draws and caches the image and stores its URL on the model. It
            // must run before AudioUrl is read on the next lines, or the audio source would be
            // null.
            imageTag.Attributes.Add("src", Model.RenderCaptchaImage());
            imageTag.Attributes.Add("class", "captcha-image");

            var audioTag = new TagBuilder("audio");
            audioTag.Attributes.Add("id", ID + "_AudioObject");
            audioTag.Attributes.Add("src", Model.AudioUrl);
            
            var playButton = new TagBuilder("input");
            playButton.Attributes.Add("id", ID + "_PlayAudio");
            playButton.Attributes.Add("type", "button");
            playButton.Attributes.Add("class", "play-button");

            var refreshButton = new TagBuilder("input");
            refreshButton.Attributes.Add("id", ID + "_RefreshButton");
            refreshButton.Attributes.Add("type", "button");
            refreshButton.Attributes.Add("class", "refresh-button  background");

            var messageDiv = new TagBuilder("span");
            messageDiv.Attributes.Add("id", ID + "_CaptchaMessage");

            var hiddenTag = new TagBuilder("input");
            hiddenTag.Attributes.Add("id", ID + "_Hidden");
            // Using Name rather than ID as the input name is what posts the encrypted code under
            // the control's name.
            hiddenTag.Attributes.Add("name", Name);
            hiddenTag.Attributes.Add("type", "hidden");
            // The page carries only the encrypted code, never the plain text.
            hiddenTag.Attributes.Add("value", Model.EncryptedCode);


            imageDiv.InnerHtml += imageTag;

            // The audio element and its play button are added only with EnableAudio, and the
            // refresh button only with EnableRefreshImage.
            if (Model.EnableAudio)
                buttonDiv.InnerHtml += audioTag + "" + playButton;
            if (Model.EnableRefreshImage)
                buttonDiv.InnerHtml += refreshButton;

            baseDiv.InnerHtml += imageDiv;
            // The button container is left out entirely when neither button is enabled, so its
            // computed margin is never rendered.
            if (Model.EnableAudio || Model.EnableRefreshImage)
                baseDiv.InnerHtml += buttonDiv;
            baseDiv.InnerHtml += messageDiv;

            baseDiv.InnerHtml += hiddenTag;

            // Resources are registered after the markup is built, so the descriptor sees the
            // height as adjusted above.
            RegisterResources();

            return baseDiv.ToString();
        }

        /// <summary>
        /// Copies the model's settings into the client descriptor keyed by ID and registers the
        /// Captcha script. The encrypted code, request mapper and audio settings let the client
        /// validate and refresh without a full page post.
        /// </summary>
        protected void RegisterResources()
        {
            var resourceManager = MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);

            var descriptor = new SfScriptDescriptor("Syncfusion.Mvc.Tools.Captcha", this.ID);

            descriptor.AddProperty("Id", this.ID);
            // Height is sent after any enlargement made in RenderControl.
            descriptor.AddProperty("height", this.Model.Height.ToString());
            descriptor.AddProperty("width", this.Model.Width.ToString());
            descriptor.AddProperty("characterSet", this.Model.CharacterSet);
            descriptor.AddProperty("maximumLength", this.Model.MaximumLength);
            descriptor.AddProperty("caseSensitive", this.Model.CaseSensitive);

            // Colors are passed by their Color.Name.
            descriptor.AddProperty("bgForeColor", this.Model.BackgroundForeColor.Name);
            descriptor.AddProperty("bgBackColor", this.Model.BackgroundBackColor.Name);
            descriptor.AddProperty("bgHatchStyle", this.Model.HatchStyle.ToString());

            descriptor.AddProperty("textColor", this.Model.TextColor.Name);
            // autoFormat is left out when a custom stylesheet replaces the theme, matching the
            // class choice in RenderControl.
            if (this.Model.AutoFormat != Shared.Skins.Custom || string.IsNullOrEmpty(Model.CustomCSS))
            {
                descriptor.AddProperty("autoFormat", this.Model.AutoFormat);
            }
            descriptor.AddProperty("targetId", this.Model.TargetId);
            descriptor.AddProperty("encryptedText", this.Model.EncryptedCode);
            descriptor.AddProperty("requestMapper", this.Model.RequestMapper);
            descriptor.AddProperty("autoValidate", this.Model.AutoValidate);
            descriptor.AddProperty("successMessage", this.Model.SuccessMessage);
            descriptor.AddProperty("failureMessage", this.Model.FailureMessage);
            descriptor.AddProperty("refreshImage", this.Model.EnableRefreshImage);
            descriptor.AddProperty("enableAudio", this.Model.EnableAudio);
            descriptor.AddProperty("audioURL", this.Model.AudioUrl);
            descriptor.AddProperty("audioFilesPath", this.Model.AudioFilesPath);
            descriptor.AddProperty("useAudioFiles", this.Model.UseAudioFiles);

            // Each refresh event is registered only when its handler name is non-empty. A null
            // ClientSideAjaxEvents registers none of them.
            if (Model.ClientSideAjaxEvents != null)
            {
                if (!string.IsNullOrEmpty(Model.ClientSideAjaxEvents.OnRefreshBegin)) 
                    descriptor.AddEvent("OnRefreshBegin", Model.ClientSideAjaxEvents.OnRefreshBegin);
                if (!string.IsNullOrEmpty(Model.ClientSideAjaxEvents.OnRefreshSuccess)) 
                    descriptor.AddEvent("OnRefreshSuccess", Model.ClientSideAjaxEvents.OnRefreshSuccess);
                if (!string.IsNullOrEmpty(Model.ClientSideAjaxEvents.OnRefreshFailure)) 
                    descriptor.AddEvent("OnRefreshFailure", Model.ClientSideAjaxEvents.OnRefreshFailure);
                if (!string.IsNullOrEmpty(Model.ClientSideAjaxEvents.OnRefreshComplete)) 
                    descriptor.AddEvent("OnRefreshComplete",Model.ClientSideAjaxEvents.OnRefreshComplete);
            }

            resourceManager.AddScriptDescriptor(ID, descriptor);

            var assembly = this.GetType().Assembly;
            resourceManager.RegisterScriptResource(new EmbeddedResource(assembly, @"Syncfusion.Mvc.Tools.Captcha.scripts.sfCaptcha.js"));
           
        }

        /// <summary>
        /// Registers the theme stylesheet named by AutoFormat, but only when no CustomCSS is set.
        /// </summary>
        public void RegisterCSSResource()
        {
            if (string.IsNullOrEmpty(this.Model.CustomCSS)) {
                var resourceManager = MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);

                var assembly = this.GetType().Assembly;
                resourceManager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + this.Model.AutoFormat.ToString() + ".sf-tools.css"));
            }
        }

        /// <summary>
        /// Writes a stylesheet link for the registered CSS straight into the view output. It does
        /// nothing when the app settings contain a "webpages:Version" key and the request is not
        /// AJAX.
        /// </summary>
        private void RenderStyleSheet()
        {
            if ((ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version")) && !this.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest()) 
                return;

            var assembly = this.GetType().Assembly;
            var resourceManager= MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);
            string cssCode = resourceManager.GetCssCode();
            // No link is written when the resource manager reports no CSS code.
            if (!string.IsNullOrEmpty(cssCode))
            {
                var tag = new HtmlTag("link", TagRenderMode.SelfClosing).Attributes("type", "text/css")
                    .Attributes("rel", "stylesheet").Attributes("href", string.Format(CultureInfo.InvariantCulture, "{0}{1}&minify=true", resourceManager.GetResourceManager().GetPrefixUrl(ResourceType.css), cssCode));
                tag.Attributes("id", "Captcha" + this.Model.AutoFormat.ToString());
                tag.Attributes("reg", "0");
                StringHelper.WriteTo(this.htmlHelper, StringHelper.NonBreakingSpace(this.htmlHelper) + tag);              
            }
        }
    }
}
