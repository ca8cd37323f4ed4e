/*
 * Default values for gallery properties. The item getters return these when nothing is stored, and
 * the setters store nothing when given them.
 */
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public class GalleryViewDefaults
    {
        /// <summary>
        /// Unit is a struct, so these two are static readonly rather than const.
        /// </summary>
        public static readonly Unit Height = Unit.Pixel(150);
        public static readonly Unit Width = Unit.Pixel(200);
        public const int ItemsToShow = 1;
        public const string ExtraText = "";
        public const GalleryViewDisplayMode DisplayMode = GalleryViewDisplayMode.GalleryView;
        public const string ImageUrl = "";
        public const string ClassName = "";

        public const string Text = "";
        public const string Name = "";
        public const string CustomCSS = "";
        public const string ScreenTip = "";
       
        public const GallerySkins AutoFormat = GallerySkins.None;
      

    }
}
