using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Web;
using System.Web.Caching;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.ImageProvider
{
	/// <summary>
	/// Image file provider. It generates the image to a file which is then 
	/// referenced in an img tag at the client.
	/// </summary>
	public class ImageWebFileProvider : ImageWebProviderBase
	{
		/// <summary>
		/// Constructor needed to setup this file provider.
		/// </summary>
		public ImageWebFileProvider(IImageProviderControl imgProviderControl) : base(imgProviderControl)
		{
		}

		/// <summary>
		/// This method gets called when the image should be deleted. The deletion is
		/// registered with CacheItemRemoved callback of the Cache.
		/// </summary>
		public static void OnPerformAutoCleanup(string pKey, object pValue, CacheItemRemovedReason pReason) 
		{
			// pKey is the physical file path that RegisterForCleanup used as the cache key.
			if(File.Exists(pKey))
			{
				File.Delete(pKey);
			}
		}

		/// <summary>
		/// Creates the image file and writes the opening img tag.
		/// </summary>
		/// <param name="writer"></param>
		public override void RenderBeginTag(HtmlTextWriter writer)
		{
			// The file is written before the img tag is opened, so the src refers to a file that
			// already exists if generation succeeded.
			CreateFileImage();

			writer.WriteBeginTag("img");

			string imgPath = string.Format("{0}",GetVirtualPath());
			writer.WriteAttribute("id", imgProviderControl.RenderID + "__img");
			writer.WriteAttribute("border", "0",false);
			writer.WriteAttribute("src", imgPath,false);
			writer.WriteAttribute("alt", imgProviderControl.ImageProviderToolTip);
		}

		/// <summary>
		/// Writes the closing img tag.
		/// </summary>
		/// <param name="writer"></param>
		public override void RenderEndTag(HtmlTextWriter writer)
		{
			// Closes the start tag left open by RenderBeginTag, so attributes can only be added
			// between the two calls.
			writer.Write(">");
			writer.WriteEndTag("img");
		}

		/// <summary>
		/// Creates the image file.
		/// </summary>
		public override void EnsureImageFile()
		{
			CreateFileImage();
		}

		/// <summary>
		/// Creates the image file based on information stored
		/// in the image provider control.
		/// </summary>
		protected void CreateFileImage()
		{
			// Create Bitmap
			Bitmap bitmap = null;
			try
			{
				// Call internal CreateImage here
				bitmap = CreateImage();

				// Store File in File System
				ImageFormat format = imgProviderControl.GetInternalImageFormat();
			
				string path = GetMappedPath();
				
				// A missing directory throws; the catch below writes the message into the response
				// instead of letting the exception propagate.
				this.VerifyDirectory(path);
				bitmap.Save(path,format);

				// At design time the file goes to the temp folder and is never registered for
				// cleanup.
				if(!Utilities.IsDesignTime())
				{
					// Register for cleanup
					if(imgProviderControl.AutoTempFileCleanUp)
					{
						RegisterForCleanup(path);
					}
				}
			}
			catch(Exception ex)
			{
				// This writes into the page output, so the error text appears in the rendered
				// page.
				HttpContext.Current.Response.Write("Error occurred when generating image. Please check if ImageUrlPath is valid.");
				HttpContext.Current.Response.Write(string.Format("Additional details: {0}", ex.Message));
			}
			finally
			{
				// The bitmap is always disposed after saving, whether the save succeeded or
				// failed.
				if(bitmap != null)
				{
					bitmap.Dispose();
				}
			}
		}

		/// <summary>
		/// Gets the physical path of the image file.
		/// </summary>
		/// <returns></returns>
		private string GetMappedPath()
		{
			if(Utilities.IsDesignTime())
			{
				string tempFolder = Path.GetTempPath();
			
				tempFolder += imgProviderControl.GetImageFileName();
				return tempFolder.Replace("file:///", "");
			}
				
			return imgProviderControl.MapPath(imgProviderControl.ImageUrlPath 
				+ imgProviderControl.GetImageFileName());
		}

		/// <summary>
		/// Gets the path used to reference the image file.
		/// </summary>
		/// <returns></returns>
		public string GetVirtualPath()
		{
			// At design time the physical temp path is also used as the img src.
			if(Utilities.IsDesignTime())
				return GetMappedPath();

			return imgProviderControl.ImageUrlPath + imgProviderControl.GetImageFileName();
		}

		/// <summary>
		/// Registers the file for deletion when its cache item expires.
		/// </summary>
		/// <param name="path"></param>
		private void RegisterForCleanup(string path)
		{
			// Add Cache Item for automatic cache cleanup
			if(File.Exists(path))
			{
				// The cache entry is keyed by path with an absolute expiration; when it is
				// removed, the callback deletes the file. Add does nothing if the key is already
				// present.
				HttpContext.Current.Cache.Add(path,
					path,
					null, 
					DateTime.Now.Add(imgProviderControl.AutoCleanupCacheExpiration),
					TimeSpan.Zero, 
					CacheItemPriority.Normal,
					new CacheItemRemovedCallback(OnPerformAutoCleanup));
			}
		}

		private void VerifyDirectory(string path)
		{
			string dir = Path.GetDirectoryName(path);
			if(! Directory.Exists(dir))
			{
				throw new ApplicationException("ImageUrlPath does not exist.");
			}
		}

	}
}
