/*
 * Fluent builder that configures a CaptchaModel from a view and writes the rendered captcha markup
 * to the page. The constructor takes the model stored in ViewData under the given name when there
 * is one, so settings applied afterwards change that same instance; otherwise it starts from a new
 * CaptchaModel. Every setter stores one value on Model and returns the builder for chaining. The
 * RequestMapper overloads turn route data into a URL stored on Model. Render, or ToString, which
 * calls it, must come last, since it hands the finished Model to Captcha.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Mvc.Shared;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Web.Mvc;
using System.Web.Routing;

namespace Syncfusion.Mvc.Tools
{
    public class CaptchaBuilder : ICaptchaBuilder
    {
        public CaptchaModel Model { get; set; }
        /// <summary>
        /// Supplies ViewData in the constructor, the request context and routes for URL building,
        /// and both the AJAX check and the output target in Render.
        /// </summary>
        private HtmlHelper htmlHelper { get; set; }
        private IDictionary<string, object> htmlAttributes { get; set; }
        private string Name { get; set; }
        public CaptchaBuilder(string name, IDictionary<string, object> htmlAttributes,HtmlHelper htmlHelper)
        {
            Name = name;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;            
            // Eval resolves the name against ViewData. Any value that is not a CaptchaModel,
            // including null, is ignored and a new model is used instead.
            var modelObject = htmlHelper.ViewData.Eval(name);
            if (modelObject != null && modelObject is CaptchaModel)
                Model = modelObject as CaptchaModel;
            else
                Model = new CaptchaModel();
        }
        public ICaptchaBuilder TargetId(string targetId)
        {
            Model.TargetId = targetId;
            return this;
        }
        public ICaptchaBuilder Height(int height)
        {
            Model.Height = height;
            return this;
        }
        public ICaptchaBuilder Width(int width)
        {
            Model.Width = width;
            return this;
        }

        public ICaptchaBuilder CharacterSet(string characterSet)
        {
            Model.CharacterSet = characterSet;
            return this;
        }
        public ICaptchaBuilder MaximumLength(int maxLength)
        {
            Model.MaximumLength = maxLength;
            return this;
        }
        public ICaptchaBuilder BackgroundBackColor(Color bkBackColor)
        {
            Model.BackgroundBackColor = bkBackColor;
            return this;
        }
        public ICaptchaBuilder BackgroundForeColor(Color bkForeColor)
        {
            Model.BackgroundForeColor = bkForeColor;
            return this;
        }
        public ICaptchaBuilder HatchStyle(HatchStyle hatchStyle)
        {
            Model.HatchStyle = hatchStyle;
            return this;
        }
        public ICaptchaBuilder TextColor(Color txtColor)
        {
            Model.TextColor = txtColor;
            return this;
        }
        public ICaptchaBuilder AutoFormat(Skins autoFormat)
        {
            Model.AutoFormat = autoFormat;
            return this;
        }

        public ICaptchaBuilder EnableAudio(bool enableAudio)
        {
            Model.EnableAudio = enableAudio;
            return this;
        }

        public ICaptchaBuilder UseAudioFiles(bool useAudioFiles)
        {
            Model.UseAudioFiles = useAudioFiles;
            return this;

        }
        public ICaptchaBuilder AudioFilesPath(string audioFilesPath)
        {
            Model.AudioFilesPath = audioFilesPath;
            return this;
        }

        public ICaptchaBuilder CaseSensitive(bool caseSensitive)
        {
            Model.CaseSensitive = caseSensitive;
            return this;
        }
        /// <summary>
        /// All RequestMapper overloads funnel into the five-argument version. They pass null for a
        /// missing controller, protocol or host, and an empty dictionary for missing route values.
        /// </summary>
        public ICaptchaBuilder RequestMapper(string actionName)
        {
            return RequestMapper(actionName, null, new RouteValueDictionary(), null, null);
        }
        public ICaptchaBuilder RequestMapper(string actionName, object routeValues)
        {
            // The object overload reads the object's public properties as route values; for
            // example, new { id = 3 } gives the entry id=3.
            return RequestMapper(actionName, null, new RouteValueDictionary(routeValues), null, null);
        }
        public ICaptchaBuilder RequestMapper(string actionName, RouteValueDictionary routeValues)
        {
            return RequestMapper(actionName, null, new RouteValueDictionary(routeValues), null, null);
        }
        public ICaptchaBuilder RequestMapper(string actionName, string controllerName)
        {
            return RequestMapper(actionName, controllerName, new RouteValueDictionary(), null, null);
        }
        public ICaptchaBuilder RequestMapper(string actionName, string controllerName, object routeValues)
        {
            return RequestMapper(actionName, controllerName, new RouteValueDictionary(routeValues), null, null);
        }
        public ICaptchaBuilder RequestMapper(string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            return RequestMapper(actionName, controllerName, new RouteValueDictionary(routeValues), null, null);
        }
        public ICaptchaBuilder RequestMapper(string actionName, string controllerName, object routeValues, string protocol)
        {
            return RequestMapper(actionName, controllerName, new RouteValueDictionary(routeValues), protocol, null);
        }
        public ICaptchaBuilder RequestMapper(string actionName, string controllerName, RouteValueDictionary routeValues, string protocol, string hostName)
        {
            // The URL is generated from the view's current request and route table, so a null
            // controller name resolves against the controller of the current route.
            var urlHelper = new UrlHelper(htmlHelper.ViewContext.RequestContext, htmlHelper.RouteCollection);
            Model.RequestMapper = urlHelper.Action(actionName, controllerName, routeValues, protocol, hostName);
            return this;
        }
        public ICaptchaBuilder AutoValidate(bool validate)
        {
            Model.AutoValidate = validate;
            return this;
        }
        public ICaptchaBuilder FailureMessage(string failureMsg)
        {
            Model.FailureMessage = failureMsg;
            return this;
        }
        public ICaptchaBuilder SuccessMessage(string successMsg)
        {
            Model.SuccessMessage = successMsg;
            return this;
        }

        public ICaptchaBuilder CustomCSS(string customCSS)
        {
            Model.CustomCSS = customCSS;
            return this;
        }

        public ICaptchaBuilder EnableRefreshImage(bool enableRefreshImage)
        {
            Model.EnableRefreshImage = enableRefreshImage;
            return this;
        }

        public ICaptchaBuilder ClientSideAjaxEvents(Action<IClientSideEventAdder> events)
        {
            // A fresh event collection replaces any earlier one, so calling this twice keeps only
            // the handlers registered in the last callback.
            Model.ClientSideAjaxEvents = new ClientSideEvents();
            ClientSideEventAdder ajaxBeginEvent = new ClientSideEventAdder(Model.ClientSideAjaxEvents);
            // The callback registers its handlers through the adder, which writes them into
            // Model.ClientSideAjaxEvents.
            events.Invoke(ajaxBeginEvent);
            return this;
        }

        public void Render()
        {
            var captcha = new Captcha(this.htmlHelper, this.Name, Model, this.htmlAttributes);
            string controlString = string.Empty;
            // On AJAX requests the script manager's render script is appended to the markup, so
            // the scripts go out in the same response as the control.
            if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest() )
                controlString = captcha.RenderControl() + MvcStaticResourceManagerHelper.ScriptManager(htmlHelper.Syncfusion()).GetRenderScript();
            else
                controlString = captcha.RenderControl();
            StringHelper.WriteTo(htmlHelper, controlString);
        }
        public override string ToString()
        {
            // Rendering happens as a side effect that writes through StringHelper.WriteTo. The
            // null return adds no further text where the builder is output.
            this.Render();
            return null;
        }
    }
}
