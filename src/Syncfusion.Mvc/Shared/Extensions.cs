/*
 * Adds factory methods for the numeric, percent and waiting-popup builders to ComponentFactory,
 * and each one hands the factory's HtmlHelper to the new builder. The overloads without attributes
 * pass null, so the builder receives no attribute dictionary.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Routing;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Entry points on ComponentFactory for the builders that have none of their own.
    /// </summary>
    public static class EditorExtensions
    {
        public static INumericTextBoxBuilder NumericTextBox(this ComponentFactory factory, string name)
        {
            return new NumericTextBoxBuilder(name, null, factory.htmlHelper);
        }

        public static INumericTextBoxBuilder NumericTextBox(this ComponentFactory factory, string name, object htmlAttributes)
        {
            // RouteValueDictionary turns each public property of the anonymous object into a key,
            // so new { @class = "x" } becomes the attribute class with the value x.
            return new NumericTextBoxBuilder(name, new RouteValueDictionary(htmlAttributes), factory.htmlHelper);
        }

        public static IPercentTextBoxBuilder PercentTextBox(this ComponentFactory factory, string name)
        {
            return new PercentTextBoxBuilder(name, null, factory.htmlHelper);
        }

        public static IPercentTextBoxBuilder PercentTextBox(this ComponentFactory factory, string name, object htmlAttributes)
        {
            return new PercentTextBoxBuilder(name, new RouteValueDictionary(htmlAttributes), factory.htmlHelper);
        }

        public static IWaitingPopupBuilder WaitingPopup(this ComponentFactory factory, string name)
        {
            return new WaitingPopupBuilder(name, factory.htmlHelper);
        }
    }
}
