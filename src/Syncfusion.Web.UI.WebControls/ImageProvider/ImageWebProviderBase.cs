using System;
using System.Web;
using System.Web.UI;
using System.Web.Caching;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using ImageFormat = System.Drawing.Imaging.ImageFormat;

using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.ImageProvider
{
	/// <summary>
	/// Base class used for all image web providers. 
	/// This means that image file providers and image web
	/// handlers all inherit this.
	/// It defines a number of rendering methods such as 
	/// RenderBeginTag, RenderEndTag, CreateImage and 
	/// EnsureImageFile that are used by derived classes.
	/// </summary>
	abstract public class ImageWebProviderBase
	{
		// The image provider control this provider renders.
		protected IImageProviderControl imgProviderControl;
		/// <summary>
		/// Only stored here; derived providers decide what output storage means.
		/// </summary>
		private bool _outputStorage;

		/// <summary>
		/// Render the opening tag of the data structure that will
		/// hold the rendered image.
		/// </summary>
		/// <param name="writer"></param>
		abstract public void RenderBeginTag(HtmlTextWriter writer);

		/// <summary>
		/// Render the end tag of the data structure that will
		/// hold the rendered image. This method must be called
		/// after RenderBeginTag has been called.
		/// </summary>
		/// <param name="writer"></param>
		abstract public void RenderEndTag(HtmlTextWriter writer);

		/// <summary>
		/// Base implementation of a constructor. It accepts an image
		/// provider control and will store it away for derived 
		/// classes to use. 
		/// </summary>
		/// <param name="imgProviderControl"></param>
		public ImageWebProviderBase(IImageProviderControl imgProviderControl)
		{
			// Stored as given; derived classes read it when they render or create files.
			this.imgProviderControl = imgProviderControl;
		}

		/// <summary>
		/// Method used to prepare the image into a temp file folder.
		/// This is used for some providers which need a file to be made 
		/// in advance. 
		/// </summary>
		abstract public void EnsureImageFile();

		/// <summary>
		/// Creates the image
		/// </summary>
		/// <returns></returns>
		protected Bitmap CreateImage()
		{
			// Each side is at least one pixel, because a Bitmap cannot be created with a zero or
			// negative size; fractional unit values are truncated.
			Bitmap bitmap = new Bitmap((int)System.Math.Max(1,imgProviderControl.Width.Value), 
				(int)System.Math.Max(1,imgProviderControl.Height.Value));
			
			// Render over the created image bitmap
			imgProviderControl.RenderToImage(bitmap);

			return bitmap;
		}

		/// <summary>
		/// Gets or sets value indicating whether file provider or handler
		/// should prepare storage. Storage gets outputted for image file
		/// provider and contains all rendered content in file. For image
		/// handlers storage contains only handler with query to database
		/// that has been used to create the image.
		/// </summary>
		public bool OutputStorage
		{
			get
			{
				return _outputStorage;
			}
			set
			{
				_outputStorage = value;
			}
		}
	}
}
