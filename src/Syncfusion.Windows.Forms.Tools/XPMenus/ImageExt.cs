using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// The image of a bar item, as the designer's image editor and the item renderers hand it on.
    /// </summary>
    public class ImageExt
    {
        private readonly Image image;

        public ImageExt(Image image)
        {
            this.image = image;
        }

        /// <summary>
        /// The picture drawn for the item.
        /// </summary>
        public Image GetImage()
        {
            return image;
        }
    }
}
