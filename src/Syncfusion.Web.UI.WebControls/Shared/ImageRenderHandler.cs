using System;
using System.Web.SessionState;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Web;
using System.Drawing.Printing;
using Syncfusion.Web.UI.WebControls.Shared.GenericDropDownControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// HTTP handler that serves images stored by <see cref="ImageHolder"/>.
	/// </summary>
	public class ImageRenderHandler : IHttpHandler, IRequiresSessionState
	{
		#region IHttpHandler Members

		/// <summary>
		/// Writes the requested image to the response.
		/// </summary>
		public void ProcessRequest(HttpContext context)
		{
			string id = context.Request.QueryString["id"];
			// A missing or unknown id finds nothing, and the request ends with no image written.
			object item = context.Application[id];
			
			if(item != null && item is ImageHolder)
			{
				ImageHolder ih = (item as ImageHolder);
		
				Image img = ih.Image;
				MemoryStream stream = new MemoryStream();
				try
				{
					// Save errors are swallowed; the stream is never null, so a failed save still
					// sends a 200 response with whatever bytes were written.
					img.Save(stream,img.RawFormat);
				}
				catch(Exception ex)
				{
					ex.ToString();
				}
				if(stream != null)
				{
					// set the content type for the output stream
					context.Response.ContentType="image";
			
					// write the output image to the response stream
					stream.WriteTo(context.Response.OutputStream);

					// close the input and output streams
					stream.Close();
				}

				// prevent ASP.NET from putting in its own error information 
				// in our data stream.
				context.ClearError();
					
				context.Response.StatusCode = 200;

				// Keyless holders are served once: after this response they are dropped from
				// Application state and later requests get nothing.
				if(!ih.Reusable)
				{
					ImageHolder.ClearImage(ih.ImageKey);
					context.Application.Remove(id);
				}

				// Needed so ASP.NET will not add its own content
				// to our output stream.
				context.Response.End();
			}
		}
			
		// Returns the format string for the image format
		private string GetImageFormatString(ImageFormat format)
		{

			// Every branch, including the fallback, returns "bmp".
			if(format == ImageFormat.Bmp)
				return "bmp";

			if(format == ImageFormat.Emf)
				return "bmp";

			if(format == ImageFormat.Exif)
				return "bmp";

			if(format == ImageFormat.Gif)
				return "bmp";

			if(format == ImageFormat.Icon)
				return "bmp";

			if(format == ImageFormat.Jpeg)
				return "bmp";

			if(format == ImageFormat.MemoryBmp)
				return "bmp";

			if(format == ImageFormat.Png)
				return "bmp";

			if(format == ImageFormat.Tiff)
				return "bmp";

			if(format == ImageFormat.Wmf)
				return "bmp";

			return "bmp";
		}

		/// <summary>
		/// Helper to get the GridID of the current grid from 
		/// the request string, which is the part before the first "~".
		/// </summary>
		/// <returns></returns>
		private string GetGridID(string requestString)
		{
			// If there is no "~", IndexOf returns -1 and Substring throws.
			int index = requestString.IndexOf("~");
	
			return requestString.Substring(0, index);
		}

		/// <summary>
		/// Gets whether this handler can be reused.
		/// </summary>
		public bool IsReusable
		{
			get
			{
				return true;
			}
		}
		#endregion
	}
}
