using System.Web.Mvc;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// What a view gets from Html.Syncfusion(): the control extensions hang on this type and read
    /// the view's HtmlHelper from it.
    /// </summary>
    public class ComponentFactory
    {
        internal HtmlHelper htmlHelper;

        public ComponentFactory(HtmlHelper htmlHelper)
        {
            this.htmlHelper = htmlHelper;
        }
    }

    public static class ComponentFactoryExtension
    {
        /// <summary>
        /// Entry point of the helpers in a view, for example Html.Syncfusion().NumericTextBox("n").
        /// </summary>
        public static ComponentFactory Syncfusion(this HtmlHelper htmlHelper)
        {
            return new ComponentFactory(htmlHelper);
        }
    }
}
