using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Routing;
using System.Collections;
using System.Web;
using Syncfusion.Mvc.Shared;
using System.Web.Script.Serialization;
using System.IO;
namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Overloads that take a model render immediately and return the HTML. Overloads without a
    /// model return a fluent builder that renders through Render or ToString.
    /// </summary>
    public static class MVCUploadBoxExtension
    {
        
        /// <summary>
        /// Renders the UploadBox with model
        /// </summary>
        /// <param name="factory">ViewContextContainer control</param>
        /// <param name="name">Name of the UploadBox.</param>
        /// <param name="model">UploadBox Model type.</param>
        /// <returns>HTML string</returns>
        public static MvcHtmlString UploadBox(this ComponentFactory factory, string name, UploadBoxModel model)
        {
            return UploadBox(factory, name, model, (IDictionary<string, object>)null);
        }
        /// <summary>
        /// Renders the UploadBox with model and attributes
        /// </summary>
        /// <param name="factory">ViewContextContainer control</param>
        /// <param name="name">Name of the UploadBox.</param>
        /// <param name="model">UploadBox Model type.</param>
        /// <param name="htmlAttributes">Html attributes objects.</param>
        /// <returns>HTML string</returns>
        public static MvcHtmlString UploadBox(this ComponentFactory factory, string name, UploadBoxModel model, object htmlAttributes)
        {
            // An anonymous object becomes a dictionary with one key per property. For example, new
            // { id = "up1" } sets the control ID to "up1".
            return UploadBox(factory, name, model, (IDictionary<string, object>)new RouteValueDictionary(htmlAttributes));
        }
        /// <summary>
        /// Renders the UploadBox with model and attributes
        /// </summary>
        /// <param name="factory">ViewContextContainer control</param>
        /// <param name="name">Name of the UploadBox.</param>
        /// <param name="model">UploadBox Model type.</param>
        /// <param name="htmlAttributes">Html attributes objects.</param>
        /// <returns>HTML string</returns>
        public static MvcHtmlString UploadBox(this ComponentFactory factory, string name, UploadBoxModel model, IDictionary<string, object> htmlAttributes)
        {
            // Unlike the builder path, this path never creates a default model, so a missing one
            // is an error.
            if (model == null)
                throw new System.ArgumentNullException("UploadBox Model not defined");
            UploadBox UploadBox = new UploadBox(name, model, htmlAttributes, factory.htmlHelper);            
            // On AJAX requests the pending scripts are appended to the markup, as
            // UploadBoxBuilder.Render also does.
            if (factory.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
            {
                return MvcHtmlString.Create(UploadBox.RenderControl() + MvcStaticResourceManagerHelper.ScriptManager(factory.htmlHelper.Syncfusion()).GetRenderScript());                
            }
            else
            {
                return MvcHtmlString.Create(UploadBox.RenderControl());
            }
        }
        /// <summary>
        /// Builder method for UploadBox
        /// </summary>
        /// <param name="factory">ViewContextContainer control</param>
        /// <param name="name">Name of the UploadBox.</param>
        /// <returns>HTML string</returns>
        public static IUploadBoxBuilder UploadBox(this ComponentFactory factory, string name)
        {

            // No attributes are passed, so the ID always comes from the name.
            IUploadBoxBuilder UploadBoxBuilder = new UploadBoxBuilder(name, null, factory.htmlHelper);
            return UploadBoxBuilder;
        }
        /// <summary>
        /// Builder method for UploadBox
        /// </summary>
        /// <param name="factory">ViewContextContainer control</param>
        /// <param name="name">Name of the UploadBox.</param>
        /// <param name="htmlAttributes">Html attributes objects.</param>
        /// <returns>HTML string</returns>
        public static IUploadBoxBuilder UploadBox(this ComponentFactory factory, string name, object htmlAttributes)
        {
            IUploadBoxBuilder UploadBoxBuilder = new UploadBoxBuilder(name, new RouteValueDictionary(htmlAttributes), factory.htmlHelper);
            return UploadBoxBuilder;
        }

        /// <summary>
        /// Builder method for UploadBox
        /// </summary>
        /// <param name="factory">ViewContextContainer control</param>
        /// <param name="name">Name of the UploadBox.</param>
        /// <param name="htmlAttributes">Html attributes objects.</param>
        /// <returns>HTML string</returns>
        public static IUploadBoxBuilder UploadBox(this ComponentFactory factory, string name, IDictionary<string, object> htmlAttributes)
        {
            IUploadBoxBuilder UploadBoxBuilder = new UploadBoxBuilder(name, htmlAttributes, factory.htmlHelper);
            return UploadBoxBuilder;
        }     
    }
}
