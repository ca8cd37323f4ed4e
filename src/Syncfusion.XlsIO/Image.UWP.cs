#if UWP
namespace Syncfusion.XlsIO
{
    /// <summary>
    /// The image of a picture shape on UWP, where no drawing library decodes it: the bytes of its
    /// file, which the platform's bitmap reads.
    /// </summary>
    public class Image
    {
        public Image(byte[] imageData)
        {
            ImageData = imageData;
        }

        /// <summary>
        /// Gets the bytes of the image file.
        /// </summary>
        public byte[] ImageData { get; private set; }
    }
}
#endif
