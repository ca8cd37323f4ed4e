/*
 * Keeps generated System.Drawing images so a page can point to them by URL. Each holder gets a new
 * GUID. At run time the holder stores itself in application state under that GUID; at design time
 * it writes a BMP file named after the GUID instead. ImgSrc builds the URL that ImageRenderHandler
 * serves by finding the holder in application state. Holders given a key are also kept in a static
 * table, where a newer holder with the same key disposes the older one.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	public class ImageHolder:IDisposable
	{
		#region Constants
		/// <summary>
		/// ImgSrc appends "?id=" and the holder's GUID to this name, and ProcessRequest reads that
		/// same "id" query value.
		/// </summary>
		internal static string CustomImageHandlerPage="syncfusion_image_generate.ashx";
		#endregion

		#region Instance variables
		private System.Drawing.Image img;
		private Size size;
		/// <summary>
		/// Static, so it is shared by every holder and request in the process; writes lock on
		/// SyncRoot, while GetImage reads without a lock.
		/// </summary>
		private static Hashtable htImagesByKey=new Hashtable();
		#endregion

		public static ImageHolder GetImage(object key)
		{
			return htImagesByKey[key] as ImageHolder;
		}

		private static void SetImage(object key, ImageHolder imgHolder)
		{
			lock(htImagesByKey.SyncRoot)
			{
				// Disposing the replaced holder removes its GUID from application state, so the
				// old holder's ImgSrc URL no longer finds an image.
				ImageHolder replaced = htImagesByKey[key] as ImageHolder;
				htImagesByKey[key] = imgHolder;
				if(null != replaced)
				{
					replaced.Dispose();
				}
			}
		}

		public static void ClearSavedImages()
		{
			lock(htImagesByKey.SyncRoot)
			{
				foreach(object key in htImagesByKey.Keys)
				{
					ImageHolder imgHolder = htImagesByKey[key] as ImageHolder;
					imgHolder.Dispose();
				}

				htImagesByKey.Clear();
			}
		}

		/// <summary>
		/// Forgets the entry and disposes the holder, so it leaves application state.
		/// </summary>
		public static void ClearImage(object key)
		{
			// A null key, as held by every holder built without one, makes this a no-op.
			if(null != key)
			{
				lock(htImagesByKey.SyncRoot)
				{
					ImageHolder imgHolder = htImagesByKey[key] as ImageHolder;
					htImagesByKey.Remove(key);
					if(null != imgHolder)
					{
						imgHolder.Dispose();
					}
				}
			}
		}

		// generated uniqueID, for this instance
		private string guid = string.Empty;
		private object key = null;

		private bool designTime = false;
		private HttpApplicationState application = null;

		public ImageHolder(System.Drawing.Image img, Size imgSize, Page page, object key)
		{
			this.img = img;
			this.size = imgSize;
			this.guid = Guid.NewGuid().ToString();

			// stuff inside; find if we're running in context of a web page
			// or we're at design time, if design time, then simply write the
			// image out to file system
			if(page.Application != null)
			{
				this.application = page.Application;
				this.application[guid] = this;
			}
			else
			{
				// Without application state the holder counts as design time: the image is written
				// as BMP to the mapped path of "<guid>.bmp", whatever its source format.
				this.designTime = true;
				string path = Utilities.GetMappedPath(GetDesignTimeFileName());
				FileStream fs = File.Create(path);
				img.Save(fs,System.Drawing.Imaging.ImageFormat.Bmp);
				fs.Close();
			}

			this.key = key;
			if(null != key)
			{
				// A key makes the holder reusable and retrievable by GetImage; a later holder with
				// the same key replaces and disposes it.
				SetImage(key, this);
			}
		}

		public object ImageKey
		{
			get
			{
				return this.key;
			}
		}

		public bool Reusable
		{
			get
			{
				return (null != this.key);
			}
		}

		public Size Size
		{
			get
			{
				return this.size;
			}
		}

		public bool IsInDesigner
		{
			get{return this.designTime;}
		}

		public string ImgSrc
		{
			get
			{
				// For example, a GUID g gives "syncfusion_image_generate.ashx?id=g", while at
				// design time the result is the bare file name "g.bmp".
				if(!this.designTime)
					return CustomImageHandlerPage + "?id=" + this.guid;

				return GetDesignTimeFileName();
			}
		}

		// Actually it is design time file name, but anyway...
		private string GetDesignTimeFileName()
		{
			return this.guid + ".bmp";
		}

		public System.Drawing.Image Image
		{
			get{return this.img;}
		}

		public void RenderAsCellBG(WebControl imgParent)
		{
			if(!this.IsInDesigner)
			{
				imgParent.Style.Add("BACKGROUND-IMAGE", "url(" + this.ImgSrc + ")");
			}
			else
			{
				// At design time the style points at the mapped file-system path of the BMP
				// written by the constructor, not at the handler URL.
				string sPath = Utilities.GetMappedPath(this.ImgSrc);
				imgParent.Style.Add("BACKGROUND-IMAGE", "url(" + sPath + ")");
			}

		}

		/// <summary>
		/// Removes the holder from application state, or at design time deletes its image file
		/// </summary>
		public void Dispose()
		{
			// Clearing the GUID makes any later call do nothing.
			if(this.guid != string.Empty)
			{
				if(this.designTime)
					File.Delete(Utilities.GetMappedPath(GetDesignTimeFileName()));
				else
					this.application.Remove(this.guid);

				this.guid = string.Empty;
			}
		}

	}

	/// <summary>
	/// Summary description for ImageRenderHandler.
	/// </summary>
	[Syncfusion.Documentation.DocumentationExcludeAttribute()]
	public class ImageRenderHandler : IHttpHandler, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// If the id is absent from application state, or maps to something other than an
		/// ImageHolder, nothing is written and the response is left as it is.
		/// </summary>
		public void ProcessRequest(HttpContext context)
		{
			string id = context.Request.QueryString["id"];
			object image = context.Application[id];
			if (image != null && image is ImageHolder)
			{
				ImageHolder imageHolder = image as ImageHolder;
				System.Drawing.Image theImage = imageHolder.Image;

				MemoryStream mStream = new MemoryStream();
				try
				{
					theImage.Save(mStream, theImage.RawFormat);

				}
				catch(Exception e)
				{
					e.ToString();
				}

				if (null != mStream)
				{
					context.Response.ContentType = "image";
					mStream.WriteTo(context.Response.OutputStream);
					mStream.Close();
				}
				context.ClearError();
				context.Response.StatusCode = 200;

				// A holder without a key is served once. ClearImage gets a null key and returns at
				// once, so removing the id from application state is what drops the holder. Keyed
				// holders stay for repeat requests.
				if(!imageHolder.Reusable)
				{
					ImageHolder.ClearImage(imageHolder.ImageKey);
					context.Application.Remove(id);
				}

				context.Response.End();
			}
		}

		/// <summary>
		/// Gets the string representation of an image format
		/// </summary>
		private string GetImageFormatString(ImageFormat format)
		{
			if (format == System.Drawing.Imaging.ImageFormat.Bmp)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.Emf)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.Exif)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.Gif)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.Icon)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.Jpeg)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.MemoryBmp)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.Png)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.Tiff)
				return "bmp";

			if (format == System.Drawing.Imaging.ImageFormat.Wmf)
				return "bmp";

			return "bmp";
		}

		private string GetGridID(string requestString)
		{
			int idx = requestString.IndexOf("~");
			return requestString.Substring(0, idx);
		}

		[Syncfusion.Documentation.DocumentationExcludeAttribute()]
		public bool IsReusable
		{
			get
			{
				return true;
			}
		}
	}
}
