/*
 * Content-type strings for script, stylesheet and image resources, as used in type attributes.
 */
namespace Syncfusion.Mvc.Shared.Html
{
    public class MimeTypeConstants
    {
        public const string Javascript = "text/javascript";
        public const string Css = "text/css";
        public const string Png = "image/png";
        public const string Gif = "image/gif";
        public const string Jpg = "image/jpg";
    }
}
