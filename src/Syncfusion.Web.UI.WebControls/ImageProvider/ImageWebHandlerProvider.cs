/*
 * Renders an img tag whose src points to a handler URL carrying the control's Guid as its id query
 * value, and makes sure an image for that Guid has been stored first. With OutputStorage set, the
 * image goes into the user's session, where ImageWebSessionHandler serves it once and then removes
 * it. Otherwise it goes into the application cache with an absolute and a sliding expiration. An
 * image is created only when no entry exists under the Guid, so later renders reuse the stored
 * one.
 */
#region using statements

using System;
using System.Web;
using System.Web.UI;
using System.Web.Caching;
using System.Diagnostics;

using Syncfusion.Web.UI.WebControls.Shared;

#endregion

namespace Syncfusion.Web.UI.WebControls.ImageProvider
{
	public class ImageWebHandlerProvider : ImageWebProviderBase
	{
		public ImageWebHandlerProvider( IImageProviderControl imgProviderControl )
            : base(imgProviderControl)
		{
		}

		#region ImageProviderBase overrideds

		public override void RenderBeginTag( HtmlTextWriter writer )
		{
			Trace.WriteLine( "ImageWebHandlerProvider.RenderBeginTag called." );
			// The image must be stored before the tag goes out, because the browser requests the
			// src URL only after it receives the page.
			this.CreateFileImage();

			writer.WriteBeginTag( "img" );

			// get the mapped image path
			string strPath = this.GetMappedPath();
			
			writer.WriteAttribute( "id" ,this.imgProviderControl.RenderID+"__img" );
			writer.WriteAttribute( "border", "0", false );
			writer.WriteAttribute( "src", strPath, false );
			// The start tag is left open here, so a caller can add more attributes before
			// RenderEndTag.
			writer.WriteAttribute( "alt", this.imgProviderControl.ImageProviderToolTip );

		}
		
		public override void RenderEndTag( HtmlTextWriter writer )
		{
			// WriteBeginTag does not close the start tag, so ">" is written here before the
			// explicit </img> end tag.
			writer.Write( ">" );
			writer.WriteEndTag( "img" );
		}

        public override void EnsureImageFile()
        {
            this.CreateFileImage();
        }

		#endregion

		protected void CreateFileImage()
		{
			System.Drawing.Bitmap imgTemp = null;
			try
			{
				// This string is the store key and also the id query value built in GetMappedPath,
				// so the two must stay the same.
				string uid = this.imgProviderControl.Guid.ToString();
                if (this.OutputStorage)
                {
                    // if not in the session then create the image and store it
                    if (this.GetSession()[uid] == null)
                    {
                        imgTemp = this.CreateImage();
                        ImageWebCacheInfo imgCacheInfo = new ImageWebCacheInfo(imgTemp, imgProviderControl.ImageFormat);
                        this.GetSession().Add(uid, imgCacheInfo);
                    }
                }
                else
                {
                    // if not in the cache then create the image and cache it
                    if (this.GetCache()[uid] == null)
                    {
                        imgTemp = this.CreateImage();

                        // cache the object
                        ImageWebCacheInfo imgCacheInfo = new ImageWebCacheInfo(imgTemp, imgProviderControl.ImageFormat);
                        // The entry expires at now plus CacheExpiration, or earlier if it is not
                        // accessed within CacheSlidingExpiration.
                        this.GetCache().Add(uid, imgCacheInfo, null,
                            DateTime.Now.Add(this.imgProviderControl.CacheExpiration),
                            this.imgProviderControl.CacheSlidingExpiration,
                            CacheItemPriority.Normal,
                            null);
                    }
                }
				
			} 
			catch( Exception ex ) 
			{
				// The bitmap is disposed only on failure; once stored, it is owned by the
				// ImageWebCacheInfo entry.
				if( imgTemp != null ) 
				{
					imgTemp.Dispose();
				}
				// Errors are written into the page output instead of being rethrown, so rendering
				// goes on.
				HttpContext.Current.Response.Write( ex.ToString() );
			}
		}

	    private Cache GetCache()
		{
            return HttpContext.Current.Cache;
		}

        private System.Web.SessionState.HttpSessionState GetSession()
		{
            return HttpContext.Current.Session;
		}

		#region Get Path methods

        private string GetDummyUrl()
		{
			return "syncfusion_image_generate." + imgProviderControl.HandlerFileExtension;
		}

        private string GetDummyImageUrl()
        {
            return "syncfusion_image_generate_session." + imgProviderControl.HandlerFileExtension;
        }

	    /// <summary>
	    /// For example, with session storage and HandlerFileExtension "ashx", this returns the
	    /// relative URL "syncfusion_image_generate_session.ashx?id=" followed by the Guid.
	    /// </summary>
	    public string GetMappedPath()
		{
			Trace.Assert(!Utilities.IsDesignTime(), "Handler mode should not be active during design-time.");

            if (this.OutputStorage)
            {
                return this.GetDummyImageUrl() + "?id=" + imgProviderControl.Guid.ToString();
            }
            else
            {
                return this.GetDummyUrl() + "?id=" + imgProviderControl.Guid.ToString();
            }
		}

		#endregion
	}
}
