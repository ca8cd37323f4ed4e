/*
 * Configures where the text box controls on a page find their embedded resources. The constructor
 * registers this type's assembly with the base WebResourceManager as the source of embedded
 * resources. It then sets a root namespace for CSS, scripts and default images, and one image root
 * for each auto-format, keyed by a ResourceAutoFormatImages value. Setting classes return those
 * same keys from GetImagesResourceFiles, which ties each theme to its image folder.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System.Web.UI;
    using Syncfusion.Web.UI.WebControls.Tools.Common;

    internal class TextBoxWebResourceManager :
        WebResourceManager
    {
        private const string c_sDefaultCSSResourceRoot =
     "Syncfusion.Web.UI.WebControls.Tools.Controls.CSS";

        private const string c_sDefaultScriptResourceRoot =
            "Syncfusion.Web.UI.WebControls.Tools.Controls.Scripts";

        private const string c_sDefaultImageResourceRoot =
           "Syncfusion.Web.UI.WebControls.Tools.Controls.Images";

        private const string c_sImageResourceRoot_Custom =
         "Syncfusion.Web.UI.WebControls.Tools.Controls.Images.Custom";

        private const string c_sImageResourceRoot_ClassicBlue =
         "Syncfusion.Web.UI.WebControls.Tools.Controls.Images.ClassicBlue";

        private const string c_sImageResourceRoot_ClassicOlive =
            "Syncfusion.Web.UI.WebControls.Tools.Controls.Images.ClassicOlive";

        private const string c_sImageResourceRoot_ClassicSilver =
            "Syncfusion.Web.UI.WebControls.Tools.Controls.Images.ClassicSilver";

        private const string c_sImageResourceRoot_ImageBlue =
            "Syncfusion.Web.UI.WebControls.Tools.Controls.Images.ImageBlue";

        // ------------------------------------------------------------
        public TextBoxWebResourceManager(Page page) :
            base(page)
        {
            // GetType() returns the runtime type, so a subclass would resolve embedded resources
            // from its own assembly.
            SetResourceAssemblyType(EResourceScope.EmbeddedSpecific,
                this.GetType());

            // CSS Root
            SetResourceRoot(EResourceFileType.Min,
               EResourceScope.EmbeddedSpecific,
               c_sDefaultCSSResourceRoot);

            // Script Root
            SetResourceRoot(EResourceFileType.Scripts,
              EResourceScope.EmbeddedSpecific,
              c_sDefaultScriptResourceRoot);

            // Image Root
            SetResourceRoot(EResourceFileType.Images,
                EResourceScope.EmbeddedSpecific,
                c_sDefaultImageResourceRoot);

            // Each auto-format image root is keyed by its enum value cast to int; for example,
            // ImageCustom is 5.
            SetResourceRoot(
                (int)ResourceAutoFormatImages.ImageCustom,
                EResourceScope.EmbeddedSpecific,
                c_sImageResourceRoot_Custom);

            SetResourceRoot(
               (int)ResourceAutoFormatImages.ImageClassicBlue,
               EResourceScope.EmbeddedSpecific,
               c_sImageResourceRoot_ClassicBlue);

            SetResourceRoot(
              (int)ResourceAutoFormatImages.ImageClassicOlive,
              EResourceScope.EmbeddedSpecific,
              c_sImageResourceRoot_ClassicOlive);

            SetResourceRoot(
            (int)ResourceAutoFormatImages.ImageClassicSilver,
            EResourceScope.EmbeddedSpecific,
            c_sImageResourceRoot_ClassicSilver);

            SetResourceRoot(
             (int)ResourceAutoFormatImages.ImageImageBlue,
             EResourceScope.EmbeddedSpecific,
             c_sImageResourceRoot_ImageBlue);

        }


		
        /// <summary>
        /// Counting from MIN = 4 gives ImageCustom 5 through ImageImageBlue 9, and Max 10; MIN and
        /// Max get no root here. Adding a theme needs a member before Max, a root registered in the
        /// constructor, and a setting class that returns that member.
        /// </summary>
        public enum ResourceAutoFormatImages
        {
            MIN = 4,
            ImageCustom,
            ImageClassicBlue,
            ImageClassicOlive,
            ImageClassicSilver,
            ImageImageBlue,
            Max,
        }
    }
}
