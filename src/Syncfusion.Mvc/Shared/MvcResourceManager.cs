/*
 * Builds and answers the URLs of the resource handler. Image URLs carry "k=img" and the encrypted
 * resource path in "r". Script and CSS URLs carry a JSON list of resources in "r" and an optional
 * "minify" flag. ProcessRequest reverses this: it sets public cache headers, then either decrypts
 * the image key and writes the image or writes the listed scripts or stylesheets through a
 * CompositeResource, optionally minified and compressed. The class also emits the client bootstrap
 * for window.mvcResourceManger and the control init script, and it can check whether the handler
 * is registered in configuration.
 */
namespace Syncfusion.Mvc.Shared
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Reflection;
    using System.Security.Cryptography;
    using System.Text;
    using System.Web;
    using System.Web.Configuration;
    using System.Configuration;
    using System.Web.Script.Serialization;

    [Serializable]
    public partial class MvcResourceManager
    {
        /// <summary>
        /// CompositeResource URL prefix
        /// </summary>
        private readonly string resourceKey = "r";

        /// <summary>
        /// CompositeResource type prefix
        /// </summary>
        private readonly string resourceTypeKey = "k";

        /// <summary>
        /// CompositeResource minify prefix
        /// </summary>
        private readonly string minifyKey = "minify";

        /// <summary>
        /// MvcResourceManager constructor
        /// </summary>
        public MvcResourceManager()
        { }

        /// <summary>
        /// Getting Resource URL for Images
        /// </summary>
        /// <param name="assembly">Assembly object</param>
        /// <param name="resourceName">ResourceName</param>
        /// <param name="contentType">ContentType</param>
        public string GetImageResourceUrl(Assembly assembly, string resourceName, string contentType)
        {
            // The image's URL is encrypted with hashing enabled and then HTML-encoded.
            // ProcessRequest undoes this with HtmlDecode and Decrypt(..., true), so the two flags
            // must stay the same. The result looks like
            // "/app/MvcResourceHandler.axd?k=img&r=<cipher>".
            ImageResource imageResource = new ImageResource(assembly, resourceName, contentType);

            return string.Format("{0}?{1}={2}&{3}={4}",
                ScriptWriterHelper.embeddedResourceHandler, resourceTypeKey, ResourceType.img.ToString(),
                resourceKey, HttpUtility.HtmlEncode(QueryStringEncrpytion.Encrypt(imageResource.GetResourceUrl(), true)));
        }

        /// <summary>
        /// Process CompositeResource escape segment
        /// </summary>
        /// <param name="context">Current HttpContext</param>
        public void ProcessRequest(System.Web.HttpContext context)
        {
            // Refresh the cache cached for 2000 Seconds.
            TimeSpan cacheDuration = TimeSpan.FromSeconds(2000);
            // The cache headers are set before the query checks, so even requests that return
            // early are publicly cacheable, with a max-age of 2000 seconds and an expiry twelve
            // months ahead.
            context.Response.Cache.SetCacheability(HttpCacheability.Public);
            context.Response.Cache.SetExpires(DateTime.Now.AddMonths(12));
            context.Response.Cache.SetMaxAge(cacheDuration);
            context.Response.Cache.AppendCacheExtension("must-revalidate, proxy-revalidate");

            // Both k and r must be present, or the response body stays empty. After this,
            // Enum.Parse reads k case-sensitively and throws ArgumentException for a name that is
            // not a ResourceType member.
            if (context.Request.QueryString[resourceTypeKey] == null)
            {
                return;
            }

            if (context.Request.QueryString[resourceKey] == null)
            {
                return;
            }

            // CompositeResource Type - js / css / img
            ResourceType type = (ResourceType)Enum.Parse(typeof(ResourceType), context.Request.QueryString[resourceTypeKey].ToString());

            // If CompositeResource Type is img - Create ImageResource and write to Response
            if (type == ResourceType.img)
            {
                // The literal "r" is the same key as resourceKey. Decrypt turns '_' back into '+'
                // before Base64 decoding.
                var encryptedKey = HttpUtility.HtmlDecode(context.Request.QueryString["r"]);

                string imageUrl = QueryStringEncrpytion.Decrypt(encryptedKey, true);

                ImageResource imgResource = new ImageResource(imageUrl);
                imgResource.WriteImg(context.Response);
            }
            else
            {
                // Split the Resources based on ResourceType - js / css
                ArrayList resources = DataExtensions.JSONToObject<ArrayList>(context.Request.QueryString[resourceKey]);
                // Convert.ToBoolean returns false for a missing value, so URLs without minify get
                // unminified output. "True" and "true" both parse, but other text throws
                // FormatException.
                bool minify = Convert.ToBoolean(context.Request.QueryString["minify"]);
                CompositeResource resource;
                // Only js and css reach this switch, because img is handled above; any further
                // ResourceType value throws.
                switch (type)
                {
                    case ResourceType.js:
                        resource = new CompositeScriptResource(resources);
                        if (minify)
                            resource.FlushScriptContentMinified(context.Response.OutputStream);
                        else
                            resource.FlushScriptContent(context.Response.OutputStream);
                        break;
                    case ResourceType.css:
                        resource = new CompositeCSSResource(resources);
                        if (minify)
                        {
                            resource.FlushCssContentMinified(context.Response.OutputStream);
                        }
                        else
                        {
                            resource.FlushCssContent(context.Response.OutputStream);
                        }
                        break;
                    default:
                        throw new Exception("Method not supported.");
                }
                // The content type comes from the composite resource rather than being fixed here.
                context.Response.ContentType = resource.ContentType;

                // Handling gzip compression if enabled
                string encodings = context.Request.Headers["Accept-Encoding"];
                // Response.Filter is applied as the buffered output is sent, so the content
                // written above is still compressed by the stream chosen here.
                Stream st = context.Response.Filter;
                if (encodings != null && encodings.Length > 0)
                {
                    encodings = encodings.ToLower();
                    // Deflate is preferred whenever it is listed. For example, "gzip, deflate"
                    // lowercased contains "deflate" and gets deflate. A bare "*" matches only as
                    // the whole header. Any other header value leaves the output uncompressed.
                    if ((encodings.Contains("deflate") || encodings == "*"))
                    {
                        context.Response.Filter = new DeflateStream(st, CompressionMode.Compress);
                        context.Response.AppendHeader("Content-Encoding", "deflate");
                    }
                    else if (encodings.Contains("gzip"))
                    {
                        context.Response.Filter = new GZipStream(st, CompressionMode.Compress);
                        context.Response.AppendHeader("Content-Encoding", "gzip");
                    }
                }
                
            }
        }

        /// <summary>
        /// Returns Resource URL prefix
        /// </summary>
        /// <param name="type">Specifies the resource type as Script / CSS</param>
        /// <returns>returns Resource URL prefix as string</returns>
        public string GetPrefixUrl(ResourceType type)
        {
            // The prefix ends in "r=" so the caller can append the resource list directly. For
            // example, the js type yields "/app/MvcResourceHandler.axd?k=js&r=".
            return string.Format("{0}?{1}={2}&{3}=",
                ScriptWriterHelper.embeddedResourceHandler, resourceTypeKey, type, resourceKey);
        }
        /// <summary>
        /// Method to Get Control Initialize Script
        /// </summary>
        ///<param name="descriptor">descriptor as MvcScriptDescriptor.</param>
        /// <returns>Returns control Initializing script.</returns>
        internal string GetControlInitScript(MvcScriptDescriptor descriptor)
        {
            return GetControlInitScript(descriptor, null);
        }
        /// <summary>
        /// A non-null clientObjectName becomes a "var name=" prefix placed in front of the
        /// descriptor's script inside the document-ready wrapper, so the created object is assigned
        /// to that variable; null leaves the slot empty.
        /// </summary>
        internal string GetControlInitScript(MvcScriptDescriptor descriptor, string clientObjectName)
        {
            if (clientObjectName != null)
            {
                clientObjectName = string.Format("var {0}=", clientObjectName);
            }

            return string.Format(ScriptWriterHelper.initScriptfunctionTag, clientObjectName, descriptor.GetScript());
        }

        /// <summary>
        /// Method to Get JS resource manager instance which is required to register Control's Scripts and CSS in case of ajax update of the UpdatePanel
        /// </summary>
        /// <param name="minify">Takes parameter minify.</param>
        /// <param name="isAjax">Takes parameter isAjax</param>
        /// <returns>Returns user compatible string value for resource minify to get in the Client side.</returns>
        internal string InitResourceManagerPropertyInClient(bool minify, bool isAjax)
        {
            // Ajax updates emit nothing, so an existing window.mvcResourceManger on the page is
            // not replaced.
            if (!isAjax)
            {
                StringBuilder resManagerInfo = new StringBuilder();
                resManagerInfo.Append("window.mvcResourceManger = new MvcResourceManger();");
                resManagerInfo.Append(string.Format("window.mvcResourceManger.scriptPrefixUrl=\"{0}\";", GetPrefixUrl(ResourceType.js)));
                resManagerInfo.Append(string.Format("window.mvcResourceManger.cssPrefixUrl=\"{0}\";", GetPrefixUrl(ResourceType.css)));
                // The bool prints as "True" or "False", for example "&minify=True", which
                // Convert.ToBoolean in ProcessRequest accepts without regard to case.
                resManagerInfo.Append(string.Format("window.mvcResourceManger.minify=\"&{0}={1}\";", minifyKey, minify));
                return resManagerInfo.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns Resource Registration code in string format. Example: window.mvcResourceManger.registerScripts({scripts:[URL]},minify)
        /// </summary>
        /// <typeparam name="T">Type of Resource - Script / CSS</typeparam>
        /// <param name="url">Resource URL</param>
        /// <returns>Returns Resource Registration script code</returns>
        private string ResourceUrlHelper<T>(string url) where T : CompositeResource
        {
            // Only CompositeCSSResource chooses the CSS template; every other T gets the script
            // template.
            if (typeof(T) == typeof(CompositeCSSResource))
            {
                return string.Format(ScriptWriterHelper.controlCSSRegisterTag, url);
            }
            else
            {
                return string.Format(ScriptWriterHelper.controlScriptRegisterTag, url);
            }
        }

        /// <summary>
        /// Functions to ensure that HttpHandlers are registered inside system.web/httpHandlers
        /// </summary>
        public bool EnsureHandlers()
        {
            // Returns true only when a handler path in system.web/httpHandlers equals
            // "MvcResourceHandler.axd" exactly (case-sensitive). Any exception while reading the
            // section, such as a missing section, gives false.
            bool isHandlerRegister = false;
            try
            {
                HttpHandlersSection httphandlersection = (HttpHandlersSection)ConfigurationManager.GetSection("system.web/httpHandlers");
                for (int count = 0; count < httphandlersection.Handlers.Count; count++)
                {
                    if (httphandlersection.Handlers[count].Path.ToString() == "MvcResourceHandler.axd")
                    {
                        isHandlerRegister = true;
                        break;
                    }
                }
            }
            catch (Exception exp)
            {
                //No action
            }
            return isHandlerRegister;
        }
    }
}
