/*
 * Serves one image stored in the session under the request's id query value: it sets the content
 * type and writes either the prepared bytes or the bitmap. It then removes the entry, so each
 * stored image can be fetched once. Any other request gets status 404. IRequiresSessionState makes
 * the session available to the handler.
 */
#region Using namespaces...

using System.Drawing.Imaging;
using System.Web;
using System.Web.SessionState;
using Syncfusion.Web.UI.WebControls.Shared;

#endregion

namespace Syncfusion.Web.UI.WebControls.ImageProvider
{
	#region HTTPHANDLER for handling other requests

    public class ImageWebSessionHandler : IHttpHandler, IRequiresSessionState
	{
        public ImageWebSessionHandler()
		{
		}

		public void ProcessRequest( HttpContext context )
		{
			string key = context.Request.QueryString["id"];
			object obj = context.Session[key];

			bool blnNotFound = true;
			
			if( obj != null ) 
			{
				ImageWebCacheInfo cacheInfo = obj as ImageWebCacheInfo;
				if( cacheInfo != null ) 
				{
					context.Response.ContentType = cacheInfo.MimeType;

					// Either writes the prepared bytes or saves the bitmap in the format of its
					// content type straight to the response.
					if( !cacheInfo.CanServeDirectly() ) 
					{
                        byte[] buffer = cacheInfo.ToBytes();
                        context.Response.OutputStream.Write( buffer, 0, buffer.GetLength( 0 ) );
					} 
					else 
					{
						// serve the image directly from the Bitmap...
						ImageCodecInfo encoder = ImageWebHandler.GetEncoder( cacheInfo.MimeType );
						// When no encoder matches the MIME type, the bitmap is saved in its own
						// RawFormat.
						if( encoder != null )
							cacheInfo.Image.Save( context.Response.OutputStream, encoder, null );
						else
							cacheInfo.Image.Save(context.Response.OutputStream, cacheInfo.Image.RawFormat);
					}
					blnNotFound = false;
					// After removal, a repeat request for the same id gets 404 until
					// CreateFileImage stores a new image for it.
					context.Session.Remove( key );
				}
			} 
			
			if( blnNotFound ) 
			{
				// This is also reached when the entry exists but is not an ImageWebCacheInfo.
				context.Response.StatusCode = 404;
			}
		}

        public bool IsReusable
        {
            get
            {
                // Returning false means ASP.NET does not reuse an instance across requests.
                return false;
            }
        }
	}
	#endregion
}
