/*
 * CSS property names for inline styles, in lowercase CSS form, as text-align shows.
 */
namespace Syncfusion.Mvc.Shared.Html
{
    public class HtmlStyleConstants
    {
        public const string TextAlign = "text-align";
        public const string Display = "display";
        public const string Visibility = "visibility";
        public const string Width = "width";
        public const string Height = "height";
    }
}
