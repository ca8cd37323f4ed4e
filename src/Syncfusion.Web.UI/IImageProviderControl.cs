/*
 * Declares a control that draws itself into a Bitmap, with the output format naming a disk file or
 * a handler. It also carries settings for cache lifetimes, image format, size, URL path and
 * temporary-file cleanup.
 */
using System;
using System.Drawing;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Drawing.Imaging;

namespace Syncfusion.Web.UI
{
	public enum ImageProviderOutputFormat
	{
		DiskFile,
		Handler
	}

	public interface IImageProviderControl
	{
		TimeSpan AutoCleanupCacheExpiration { get; set; }
		bool AutoTempFileCleanUp { get; set; }
		TimeSpan CacheExpiration { get; set; }
		TimeSpan CacheSlidingExpiration { get; set; }
		string GetImageFileName();
		ImageFormat GetInternalImageFormat();
		string Guid { get; }
		string HandlerFileExtension { get; set; }
		Unit Height { get; set; }
		Unit Width { get; set; }
		ImageFormat ImageFormat { get; set; }
		string ImageUrlPath { get; set; }
		string ImageProviderToolTip{get;set;}
		string MapPath(string path);
		string RenderID { get; set; }
		void RenderToImage(System.Drawing.Bitmap bmp);
	}
}
