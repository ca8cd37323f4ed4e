using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Imaging;
using Syncfusion.Web.UI.WebControls.Shared;
using Image = System.Drawing.Image;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// ImageHolder provides a way to store an image on the client side. 
	/// At design time it creates a file representing the image and will
	/// instead return the path to the file in the ImgSrc property.
	/// This is done since it is not allowed to send code to the client,
	/// thus referencing the Image directly is not possible.
	/// </summary>
	public class ImageHolder : IDisposable
	{
		private string guid = string.Empty;
		private Image img;
		Size size;
		object key;
		bool designTime;
		HttpApplicationState application;

		/// <summary>
		/// Tells the ImageHandler ashx file the name of page that 
		/// handles web request for images.
		/// </summary>
		internal static string CustomImageHandlerPage = "syncfusion_image_generate.ashx";

		/// <summary>
		/// Static, so registrations are shared by every request in the application domain until
		/// they are cleared.
		/// </summary>
		private static Hashtable htImagesByKey = new Hashtable();

		/// <summary>
		/// Get the ImageHolder registed with the key.
		/// Returns null if no registered image exists.
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public static ImageHolder GetImage(object key)
		{
			return htImagesByKey[key] as ImageHolder;
		}

		/// <summary>
		/// Register image with a unique key. This method is marked
		/// with the private modifier since only within the constructor
		/// this method should be able to call.
		/// </summary>
		/// <param name="key"></param>
		/// <param name="imgHolder"></param>
		private static void SetImage(object key, ImageHolder imgHolder)
		{
			// A second holder with an equal key replaces the first and disposes it.
			lock(htImagesByKey.SyncRoot)
			{
				ImageHolder replaced = htImagesByKey[key] as ImageHolder;
				htImagesByKey[key] = imgHolder;
				if(replaced != null)
				{
					replaced.Dispose();
				}
			}
		}

		/// <summary>
		/// Clears all saved image holders.
		/// </summary>
		public static void ClearSavedImages()
		{
			// Disposing during the loop does not change the table; it is cleared only after the
			// loop ends.
			lock(htImagesByKey.SyncRoot)
			{
				foreach(object key in htImagesByKey.Keys)
				{
					ImageHolder imgHolder = htImagesByKey[key] as ImageHolder;
					// Run-time holders leave Application state here, while design-time holders
					// delete their bitmap file.
					imgHolder.Dispose(); // Indictes that the file should be deleted
				}
				htImagesByKey.Clear();
			}
		}

		/// <summary>
		/// Removes this image.
		/// </summary>
		public static void ClearImage(object key)
		{
			if(key != null)
			{
				// Removes the registration and disposes the holder, so it leaves Application state.
				lock(htImagesByKey.SyncRoot)
				{
					ImageHolder imgHolder = htImagesByKey[key] as ImageHolder;
					htImagesByKey.Remove(key);
					if(imgHolder != null)
					{
						imgHolder.Dispose();
					}
				}
			}
		}

		/// <summary>
		/// Constructor. At designtime constructor will create a file
		/// representing the image, otherwise it will be stored in the
		/// application HttpContext to be serverside. 
		/// Parameter page is used for adding the image to the application.
		/// </summary>
		/// <param name="img"></param>
		/// <param name="imgSize"></param>
		/// <param name="page"></param>
		/// <param name="key"></param>
		public ImageHolder(Image img, Size imgSize, Page page, object key)
		{
			this.img = img;
			this.size = imgSize;
			guid = System.Guid.NewGuid().ToString();

			// A null Application is treated as design time: the image is written to a bitmap file
			// instead of being kept in memory.
			if(page.Application != null)
			{
				application = page.Application;
				application[guid] = this;
			}			
			else
			{
				designTime = true;
				string filename = GetDesignTimeFileName();
				string path = Utilities.GetMappedPath(filename);
				FileStream fs = System.IO.File.Create(path);
				img.Save(fs, ImageFormat.Bmp);
				fs.Close();
			}

			// A null key leaves the holder unregistered, and Reusable is then false.
			this.key = key;
			if(key != null)
			{
				SetImage(key, this);
			}
		}

		/// <summary>
		/// Gets the key this image is registered with.
		/// </summary>
		public object ImageKey
		{
			get
			{
				return key;
			}
		}

		/// <summary>
		/// Gets whether the image is registered with a key and can be reused.
		/// </summary>
		public bool Reusable
		{
			get
			{
				return key != null;
			}
		}

		/// <summary>
		/// Gets the size of the image.
		/// </summary>
		public Size Size
		{
			get
			{
				return size;
			}
		}

		/// <summary>
		/// Gets whether the image was created at design time.
		/// </summary>
		public bool IsInDesigner
		{
			get
			{
				return designTime;
			}
		}

		/// <summary>
		/// Returns the image handler path with the guid of this instance,
		/// or the design-time file name.
		/// </summary>
		public string ImgSrc
		{
			get
			{
				if(!designTime)
				{
					// Example: "syncfusion_image_generate.ashx?id=" followed by the guid, which
					// the handler looks up in Application state.
					return CustomImageHandlerPage + "?id=" + guid;
				}
				else
				{
					return GetDesignTimeFileName();
				}
			}
		}

		private string GetDesignTimeFileName()
		{
			return guid + ".bmp";
		}

		/// <summary>
		/// Gets the stored image.
		/// </summary>
		public Image Image
		{
			get
			{
				return this.img;
			}
		}

		/// <summary>
		/// Renders the image as the background image of the given control.
		/// </summary>
		/// <param name="imgParent"></param>
		public void RenderAsCellBG(WebControl imgParent)
		{
			// At design time the mapped path of the image file is used.
			if(!IsInDesigner)
			{
				imgParent.Style.Add("BACKGROUND-IMAGE","url("+ImgSrc+")");
			}
			else
			{
				string absLoc = Utilities.GetMappedPath(ImgSrc);
				imgParent.Style.Add("BACKGROUND-IMAGE","url("+absLoc+")");
			}
		}

		/// <summary>
		/// Releases this holder: removes it from Application state, or deletes the design-time file.
		/// </summary>
		public void Dispose()
		{
			// An empty guid marks the holder as already disposed, so repeated calls do nothing.
			if(guid != string.Empty)
			{
				if(designTime)
				{
					System.IO.File.Delete(Utilities.GetMappedPath(GetDesignTimeFileName()));
				}
				else
				{
					application.Remove(guid);
				}
				guid = string.Empty;
			}
		}
	}
}
