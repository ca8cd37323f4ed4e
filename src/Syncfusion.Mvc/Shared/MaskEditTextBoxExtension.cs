using Syncfusion.Mvc.Tools;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.UI.WebControls;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Contains the method which enable the MaskEditTextBox control to be rendered in the client side
    /// </summary>
    public static class MaskEditTextBoxExtension
    {

        /// <summary>Builder extension method for MaskEditTextBox Control.
        /// </summary>
        /// <param name="factory">Component Factory.</param>
        /// <param name="name">Component Name</param>
        /// <param name="value">The MaskEditTextBox model</param>
        /// <returns>Returns the MaskEditTextBox properties</returns>
        public static MvcHtmlString MaskEditTextBox(this ComponentFactory factory, string name, MaskEditTextBoxModel value)
        {
            // The cast selects the dictionary overload for the null argument.
            return factory.MaskEditTextBox(name, value, (IDictionary<string, object>)null);
        }

        /// <summary>Builder extension method for MaskEditTextBox Control.
        /// </summary>
        /// <param name="factory">Component Factory.</param>
        /// <param name="name">Component Name</param>
        /// <param name="value">The MaskEditTextBox model</param>
        /// <param name="htmlAttributes">The HTML attributes for an element</param>
        /// <returns>Returns the MaskEditTextBox properties</returns>
        public static MvcHtmlString MaskEditTextBox(this ComponentFactory factory, string name, MaskEditTextBoxModel value, object htmlAttributes)
        {
            // RouteValueDictionary turns an anonymous object's public properties into attribute
            // name and value pairs.
            return factory.MaskEditTextBox(name, value, (IDictionary<string, object>)new RouteValueDictionary(htmlAttributes));
        }

        /// <summary>Builder extension method for MaskEditTextBox Control.
        /// </summary>
        /// <param name="factory">Component factory.</param>
        /// <param name="name">Component Name</param>
        /// <param name="value">The MaskEditTextBox model</param>
        /// <param name="htmlAttributes">The HTML attributes for an element.</param>
        /// <returns>Returns MvcHtmlString for the MaskEditTextBox</returns>
        public static MvcHtmlString MaskEditTextBox(this ComponentFactory factory, string name, MaskEditTextBoxModel value, IDictionary<string, object> htmlAttributes)
        {
            // The message is passed as the parameter-name argument. Unlike the drop-down, no other
            // field of the model is checked.
            if (value == null)
                throw new ArgumentNullException("MaskEditTextBoxModel not defined");


            MaskEditTextBox maskeditProperties = new MaskEditTextBox(name, value, htmlAttributes, factory.htmlHelper);

            // The markup is returned with its AJAX script, not written to the view.
            if (IsAjaxCall(factory.htmlHelper))
                return MvcHtmlString.Create(maskeditProperties.Render() + factory.htmlHelper.Syncfusion().ScriptManager().GetRenderScript()); 
            else
                return MvcHtmlString.Create(maskeditProperties.Render());
        }

        /// <summary>
        /// Reads the X-Requested-With header that AJAX callers set.
        /// </summary>
        internal static bool IsAjaxCall(HtmlHelper htmlHelper)
        {
            return htmlHelper.ViewContext.Controller.ControllerContext.HttpContext.Request.Headers["X-Requested-With"] == "XMLHttpRequest";
        }

        /// <summary>
        /// Initializes MaskEditTextBox Builder Extension method. 
        /// </summary>
        /// <param name="factory">ComponentFactory.</param>
        /// <param name="name">Component Name</param>
        /// <returns>Returns the MaskEditTextBox properties</returns>
        public static IMaskEditTextBoxBuilder MaskEditTextBox(this ComponentFactory factory, string name)
        {
            var maskeditProperties = new MaskEditTextBoxBuilder(name, null, factory.htmlHelper);
            return maskeditProperties;
        }

        /// <summary>
        /// Initializes MaskEditTextBox Builder Extension method. 
        /// </summary>
        /// <param name="factory">ComponentFactory.</param>
        /// <param name="name">Component Name</param>
        /// <param name="htmlAttributes">The HTML attributes for an element.</param>
        /// <returns>Returns the MaskEditTextBox properties</returns>
        public static IMaskEditTextBoxBuilder MaskEditTextBox(this ComponentFactory factory, string name, IDictionary<string, object> htmlAttributes)
        {
            var maskeditProperties = new MaskEditTextBoxBuilder(name, htmlAttributes, factory.htmlHelper);
            return maskeditProperties;
        }

        /// <summary>
        /// Initializes MaskEditTextBox Builder.
        /// </summary>
        /// <param name="factory">ComponentFactory.</param>
        /// <param name="name">Component Name.</param>
        /// <param name="htmlAttributes">The HTML attributes for an Element.</param>
        /// <returns>Returns the MaskEditTextBox properties.</returns>
        public static IMaskEditTextBoxBuilder MaskEditTextBox(this ComponentFactory factory, string name, object htmlAttributes)
        {
            var maskeditProperties = new MaskEditTextBoxBuilder(name, new RouteValueDictionary(htmlAttributes), factory.htmlHelper);
            return maskeditProperties;
        }

    }
}
