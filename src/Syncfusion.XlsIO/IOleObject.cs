using System.IO;
using System.Drawing;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// An OLE object on a worksheet: an embedded or linked document shown by a picture.
    /// </summary>
    public interface IOleObject
    {
        /// <summary>
        /// The top-left cell of the object.
        /// </summary>
        IRange Location { get; set; }

        /// <summary>
        /// The size of the object in pixels.
        /// </summary>
        Size Size { get; set; }

        /// <summary>
        /// The picture that shows the object.
        /// </summary>
        Image Picture { get; set; }

        /// <summary>
        /// Whether the object is shown as its icon rather than its content.
        /// </summary>
        bool DisplayAsIcon { get; set; }

        IPictureShape Shape { get; set; }

        string Name { get; }

        /// <summary>
        /// The embedded document: its own file for an Office document, else a compound file.
        /// </summary>
        Stream GetEmbeddedOleStream();
    }
}
