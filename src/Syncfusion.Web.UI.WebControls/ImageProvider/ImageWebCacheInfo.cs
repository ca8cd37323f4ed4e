using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.ImageProvider
{
	/// <summary>
	/// Image and format kept in the web cache.
	/// </summary>
	internal class ImageWebCacheInfo : IDisposable
	{
		private Image image;
		private ImageFormat imageFormat;
		string mimeType = string.Empty;

		/// <summary>
		/// Initializes a new instance of the
		/// <see cref="ImageWebCacheInfo"/> class.
		/// </summary>
		public ImageWebCacheInfo(Image image, ImageFormat imageFormat)
		{
			this.image = image;
			this.imageFormat  = imageFormat;
		}

		/// <summary>
		/// Gets whether the image can be saved directly to the response.
		/// </summary>
		/// <returns></returns>
		public bool CanServeDirectly()
		{
			// BMP and PNG are first encoded into a memory buffer in ToBytes; other formats are
			// saved straight to the response.
			return imageFormat != ImageFormat.Bmp && imageFormat != ImageFormat.Png;
		}
		
		/// <summary>
		/// Returns the image encoded in its format.
		/// </summary>
		/// <returns></returns>
		public byte[] ToBytes()
		{
			MemoryStream stream = new MemoryStream(); 
			Image.Save(stream,imageFormat); 
			return stream.ToArray();
		}

		/// <summary>
		/// Gets the cached image.
		/// </summary>
		public Image Image
		{
			get
			{
				return this.image;
			}
		}

		/// <summary>
		/// Gets the mimetype that is used as the content type
		/// when sending the image.
		/// In case mimetype could not be determined an empty string
		/// is returned. This should only happen if the image is into
		/// an unsupported format, which is unlikely.
		/// </summary>
		public string MimeType
		{
			get
			{
				// An empty result is never cached, so an unknown format repeats the encoder search
				// on every read.
				if(mimeType == string.Empty)
				{
					// at first request generate mime type
					bool found;
					string mime = GetMimeType(imageFormat,out found);
					if(found)
					{
						mimeType = mime;
					}
				}
				return mimeType;
			}
		}

		private string GetMimeType(ImageFormat format, out bool found)
		{
			found = false;
			ImageCodecInfo [] info = ImageCodecInfo.GetImageEncoders();
			for(int i=0; i< info.Length; i++)
			{
				// Matches an installed GDI+ encoder by format GUID; formats with no encoder give
				// an empty MIME type.
				if(info[i].FormatID == format.Guid)
				{
					found = true;
					return info[i].MimeType;
				}
			}
			return string.Empty;
		}
		/// <summary>
		/// Clean resources up.
		/// </summary>
		public void Dispose()
		{
			if(image != null)
			{
				image.Dispose();
			}
		}
	}
}
