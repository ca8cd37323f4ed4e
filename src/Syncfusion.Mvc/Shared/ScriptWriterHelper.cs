/*
 * Holds the string.Format templates used for emitted script and markup, plus the handler URL.
 * Doubled braces are literal braces, and {0} and {1} are the slots callers fill, so a template
 * must be formatted with at least as many arguments as it has slots.
 */
namespace Syncfusion.Mvc.Shared
{
    using System.Web;
    using System;

    public class ScriptWriterHelper
    {
        /// <summary>
        /// Resource registration scripts
        /// </summary>
        public readonly static string controlScriptRegisterTag = "window.mvcResourceManger.registerScripts({{scripts:{0}}},{1});";
        /// <summary>
        /// Registration templates: {0} takes the resource list or URL and {1} takes a second
        /// argument; the script form wraps {0} in a {scripts:...} object.
        /// </summary>
        public readonly static string controlCSSRegisterTag = "window.mvcResourceManger.registerCSS({0},{1});";

        /// <summary>
        /// jquery validator
        /// </summary>
        public readonly static string jQueryValidator = "if(typeof jQuery!='undefined'){{ $(function(){{" + Environment.NewLine + "{0}" + Environment.NewLine + "}})}}" + Environment.NewLine;

        /// <summary>
        /// Control initialize script.
        /// </summary>
        public readonly static string initScriptfunctionTag = "$(document).ready(function(){{{0}{1}}});";
        
        /// <summary>
        /// LoadScriptfunction.
        /// </summary>
        public readonly static string loadScriptfunctionTag = "$(document).ready(function(){{{0}{1}}});";

        /// <summary>
        /// ScriptTag.
        /// </summary>
        public readonly static string scriptTagBuilder = Environment.NewLine + "<script type=\"text/javascript\">" + Environment.NewLine + "{0}" + Environment.NewLine + "</script>" + Environment.NewLine;

        /// <summary>
        /// Script tag referencing a source URL.
        /// </summary>
        public readonly static string scriptwithSourceTag = Environment.NewLine + "<script type=\"text/javascript\" src=\"{0}\"></script>" + Environment.NewLine;

        /// <summary>
        /// Template ScriptTag.
        /// </summary>
        public readonly static string scriptNewTagBuilder = Environment.NewLine + "<script type=\"text/x-jquery-tmpl\">" + Environment.NewLine + "{0}" + Environment.NewLine + "</script>" + Environment.NewLine;

        /// <summary>
        /// App-relative path of the resource handler, which EnsureHandlers matches by the name
        /// MvcResourceHandler.axd.
        /// </summary>
        private readonly static string _embeddedResourceHandler = "~/MvcResourceHandler.axd";
        
        /// <summary>
        /// Gets Absolute URL of Resource Handling Script - MvcResourceHandler.axd
        /// </summary>
        public static string embeddedResourceHandler
        {
            get
            {
                // ToAbsolute resolves "~" against the application's virtual root, so an app at
                // "/shop" gets "/shop/MvcResourceHandler.axd".
                return VirtualPathUtility.ToAbsolute(_embeddedResourceHandler);
            }
        }

        /// <summary>
        /// Document ready for ready state.
        /// </summary>
        public readonly static string jQueryDocumentreadyfunctionTag = "$(document).ready(function(){{{0}{1}}});";
    }
}
