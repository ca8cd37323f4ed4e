using System.Web;
using System.Drawing;
using System.Drawing.Imaging;

using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.ImageProvider
{
	/// <summary>
	/// HTTP handler that serves images kept in the web cache.
	/// </summary>
	public class ImageWebHandler : IHttpHandler
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ImageWebHandler"/> class.
		/// </summary>
		public ImageWebHandler()
		{
		}

		internal static ImageCodecInfo GetEncoder(string mimeType)
		{
			foreach(ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
			{
				if(string.Compare(codec.MimeType, mimeType, true) == 0)
					return codec;
			}
			return null;
		}

		#region IHttpHandler Members
		/// <summary>
		/// Writes the cached image to the response, or returns 404 if it is missing.
		/// </summary>
		public void ProcessRequest(HttpContext context)
		{
			string id = context.Request.QueryString["id"];
			// Images are looked up in the application Cache, not in Application state as
			// ImageHolder uses.
			object item = context.Cache[id];
			bool error = true;

			if(item != null)
			{
				ImageWebCacheInfo info = item as ImageWebCacheInfo;
				if(info != null)
				{
					context.Response.ContentType = info.MimeType;

					if(!info.CanServeDirectly())
					{
						byte[] buffer = info.ToBytes();
						context.Response.OutputStream.Write(buffer,0,buffer.GetLength(0));
					}
					else
					{
						ImageCodecInfo encoder = GetEncoder(info.MimeType);
						if(encoder != null)
							info.Image.Save(context.Response.OutputStream, encoder, null);
						else
							info.Image.Save(context.Response.OutputStream, info.Image.RawFormat);
					}

					error = false;

					// Each cached image is served once; a second request for the same id gets 404.
					// The entry is removed without disposing the image.
					context.Cache.Remove(id);
				}
			}

			if(error)
			{
				context.Response.StatusCode = 404;
			}
		}

		/// <summary>
		/// Gets whether this handler can be reused.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				// Returns false, so a new handler instance is used for each request.
				return false;
			}
		}
		#endregion
	}
}
