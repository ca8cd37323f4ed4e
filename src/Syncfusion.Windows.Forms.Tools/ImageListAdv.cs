using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A list of images that controls take their images from by index.
    /// </summary>
    [ToolboxItem(true)]
    public class ImageListAdv : Component
    {
        private readonly ImageList imageList = new ImageList();

        /// <summary>
        /// Gets the images of the list.
        /// </summary>
        public ImageList.ImageCollection Images
        {
            get { return imageList.Images; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                imageList.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
