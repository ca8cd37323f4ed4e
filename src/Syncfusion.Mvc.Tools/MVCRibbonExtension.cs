using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.UI;
using Syncfusion.Mvc.Shared;
using System.ComponentModel.DataAnnotations;
using System.Collections;
using Syncfusion.Mvc.Tools;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Entry points on ComponentFactory. Overloads taking a RibbonModel render at once and return
    /// null. Overloads taking only a name return a RibbonBuilder for fluent setup.
    /// </summary>
    public static class MVCRibbonExtension
    {
        /// <summary>
        /// Ribbon Widget Extension
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="name"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static MvcHtmlString Ribbon(this ComponentFactory factory, string name, RibbonModel model)
        {
            // Get the funtionality equivalent for Ribbon Extension and add the HTML Content
            return Ribbon(factory, name, model, null);
        }

        /// <summary>
        /// Ribbon Widget Extension
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="name"></param>
        /// <param name="model"></param>
        /// <param name="htmlAttributes"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static MvcHtmlString Ribbon(this ComponentFactory factory, string name, RibbonModel model, object htmlAttributes)
        {
            // Get the funtionality equivalent for Ribbon Extension and add the HTML Content
            return Ribbon(factory, name, model, new System.Web.Routing.RouteValueDictionary(htmlAttributes));
        }

        /// <summary>
        /// Ribbon Widget Extension
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="name"></param>
        /// <param name="model"></param>
        /// <param name="htmlAttributes"></param>
        /// <returns></returns>
        /// <exception cref="ArgumentNullException"></exception>
        public static MvcHtmlString Ribbon(this ComponentFactory factory, string name, RibbonModel model, IDictionary<string, object> htmlAttributes)
        {
            // A null model throws before anything is written to the response.
            if (model == null)
                throw new ArgumentNullException("Ribbon Model not defined");

            var ribbon = new Ribbon(name, model, htmlAttributes, factory.htmlHelper);
            //render the content
            using (var writer = new HtmlTextWriter(factory.htmlHelper.ViewContext.Writer))
            {
                // For asynchronous requests, the script manager's startup script follows the
                // markup in the same response.
                if (factory.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                {
                    ribbon.Render(writer);
                    writer.Write(factory.htmlHelper.Syncfusion().ScriptManager().GetRenderScript());
                }
                else
                    ribbon.Render(writer);
            }
            // The markup already went to the view writer. Null keeps the view from writing
            // anything more.
            return null;
        }

        /// <summary>
        /// Ribbon Widget Extension
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static RibbonBuilder Ribbon(this ComponentFactory factory, string name)
        {
            // Passes null attributes. The builder still looks in view data for a model under this
            // name.
            RibbonBuilder ribbon = new RibbonBuilder(name, null, factory.htmlHelper);
            return ribbon;
        }

        /// <summary>
        /// Ribbon Widget Extension
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="name"></param>
        /// <param name="htmlAttributes"></param>
        /// <returns></returns>
        public static RibbonBuilder Ribbon(this ComponentFactory factory, string name, object htmlAttributes)
        {
            // Properties of the anonymous object become attribute entries; for example, new {
            // title = "x" } yields the key title.
            RibbonBuilder ribbon = new RibbonBuilder(name, new System.Web.Routing.RouteValueDictionary(htmlAttributes), factory.htmlHelper);
            return ribbon;
        }

        /// <summary>
        /// Ribbon Widget Extension
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="name"></param>
        /// <param name="htmlAttributes"></param>
        /// <returns></returns>
        public static RibbonBuilder Ribbon(this ComponentFactory factory, string name, IDictionary<string, Object> htmlAttributes)
        {
            RibbonBuilder ribbon = new RibbonBuilder(name, htmlAttributes, factory.htmlHelper);
            return ribbon;
        }
    }
}
