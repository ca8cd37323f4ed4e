using Syncfusion.Mvc.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.UI.WebControls;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Contains the method which enable the GenericDropDown control to be rendered in the client side
    /// </summary>
    public static class GenericDropDownExtension
    {
        /// <summary>
        /// Detected from the X-Requested-With header that client libraries add to AJAX requests;
        /// the builders call Request.IsAjaxRequest for the same purpose.
        /// </summary>
        internal static bool IsAjaxCall(HtmlHelper htmlHelper)
        {
            return htmlHelper.ViewContext.Controller.ControllerContext.HttpContext.Request.Headers["X-Requested-With"] == "XMLHttpRequest";
        }

        /// <summary>
        /// Builder extension method for GenericDropDown Control.
        /// </summary>
        /// <param name="factory">Component Factory.</param>
        /// <param name="name">Component Name</param>
        /// <param name="value">The GenericDropDown model</param>
        /// <returns>Returns the GenericDropDown properties</returns>
        public static MvcHtmlString GenericDropDown(this ComponentFactory factory, string name, GenericDropDownModel value)
        {
            // The cast selects the dictionary overload; without it a null literal would be
            // ambiguous between the object and dictionary overloads.
            return factory.GenericDropDown(name, value, (IDictionary<string, object>)null);
        }

        /// <summary>
        /// Builder extension method for GenericDropDown Control.
        /// </summary>
        /// <param name="factory">Component Factory.</param>
        /// <param name="name">Component Name</param>
        /// <param name="value">The GenericDropDown model</param>
        /// <param name="htmlAttributes">The HTML attributes for an element</param>
        /// <returns>Returns the GenericDropDown properties</returns>
        public static MvcHtmlString GenericDropDown(this ComponentFactory factory, string name, GenericDropDownModel value, object htmlAttributes)
        {
            // RouteValueDictionary turns an anonymous object's public properties into attribute
            // name and value pairs.
            return factory.GenericDropDown(name, value, (IDictionary<string, object>)new RouteValueDictionary(htmlAttributes));
        }

        /// <summary>
        /// Builder extension method for GenericDropDown Control.
        /// </summary>
        /// <param name="factory">Component factory.</param>
        /// <param name="name">Component Name</param>
        /// <param name="value">The GenericDropDown model</param>
        /// <param name="htmlAttributes">The HTML attributes for an element.</param>
        /// <returns>Returns MvcHtmlString for the GenericDropDown</returns>
        public static MvcHtmlString GenericDropDown(this ComponentFactory factory, string name, GenericDropDownModel value, IDictionary<string, object> htmlAttributes)
        {
            // The message is passed as the parameter-name argument, so it appears as ParamName in
            // the exception.
            if (value == null)
                throw new ArgumentNullException("GenericeDropDownModel not defined");
            // Without a content id, a data source or items, the popup has nothing to show. Items
            // must not be null here, or Count throws.
            if (String.IsNullOrEmpty(value.TargetContentId) && value.DataSource == null && value.Items.Count <= 0)
                throw new ArgumentNullException("TargetId cannot be null or empty");

            GenericDropDown GenericDropDownProperties = new GenericDropDown(name, value, htmlAttributes, factory.htmlHelper);

            // The model is rendered as passed, with no view data lookup, and the markup is
            // returned instead of being written, unlike the builder.
            if (IsAjaxCall(factory.htmlHelper))
                return MvcHtmlString.Create(GenericDropDownProperties.RenderControl() + factory.htmlHelper.Syncfusion().ScriptManager().GetRenderScript());
            else
                return MvcHtmlString.Create(GenericDropDownProperties.RenderControl());
        }

        /// <summary>
        /// Initializes GenericDropDown Builder Extension method. 
        /// </summary>
        /// <param name="factory">ComponentFactory.</param>
        /// <param name="name">Component Name</param>
        /// <returns>Returns the GenericDropDown properties</returns>
        public static IGenericDropDownBuilder GenericDropDown(this ComponentFactory factory, string name)
        {
            // Passing null attributes leaves it to the rendering code to handle a null attribute
            // dictionary.
            var GenericDropDownProperties = new GenericDropDownBuilder(name, null, factory.htmlHelper);
            return GenericDropDownProperties;
        }

        /// <summary>
        /// Initializes GenericDropDown Builder Extension method. 
        /// </summary>
        /// <param name="factory">ComponentFactory.</param>
        /// <param name="name">Component Name</param>
        /// <param name="htmlAttributes">The HTML attributes for an element.</param>
        /// <returns>Returns the GenericDropDown properties</returns>
        public static IGenericDropDownBuilder GenericDropDown(this ComponentFactory factory, string name, IDictionary<string, object> htmlAttributes)
        {
            var GenericDropDownProperties = new GenericDropDownBuilder(name, htmlAttributes, factory.htmlHelper);
            return GenericDropDownProperties;
        }

        /// <summary>
        /// Initializes GenericDropDown Builder.
        /// </summary>
        /// <param name="factory">ComponentFactory.</param>
        /// <param name="name">Component Name.</param>
        /// <param name="htmlAttributes">The HTML attributes for an Element.</param>
        /// <returns>Returns the GenericDropDown properties.</returns>
        public static IGenericDropDownBuilder GenericDropDown(this ComponentFactory factory, string name, object htmlAttributes)
        {
            var GenericDropDownProperties = new GenericDropDownBuilder(name, new RouteValueDictionary(htmlAttributes), factory.htmlHelper);
            return GenericDropDownProperties;
        }
    }

    /// <summary>
    /// An empty subclass of List&lt;String&gt; that adds no behaviour.
    /// </summary>
    public class GenericDropDownItemCollection : List<String>
    {
        public GenericDropDownItemCollection() : base() { }

    }
}
