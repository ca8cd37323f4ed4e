namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
	using System;
	using System.ComponentModel.Design;
	using System.Windows.Forms;
	using System.Reflection;
    using System.IO;
	using System.Drawing;

	#region class Utilities
	/// <summary>
	/// Defines a collection of utility functions.
	/// </summary>
	[CLSCompliant ( false)]
	public class Utilities
	{
		#region Utilities::Methods

		/// <summary>
		/// Load an <see cref="ImageList" /> from an bitmap strip embedded into an assembly.
		/// </summary>
		/// <param name="typeAssemblyType"><see cref="Type" /> of any class declared in the assembly containing embedded image.</param>
		/// <param name="sImageRsrcName">Image strip name.</param>
		/// <param name="sizeImage">Size of each subimage.</param>
		/// <returns>New <see cref="ImageList" /> instance.</returns>
		/// <seealso cref="Type" />
		/// <seealso cref="ImageList" />
		/// <seealso cref="Assembly.GetManifestResourceStream" />
		public static ImageList LoadImageListStream ( Type typeAssemblyType, string sImageRsrcName, Size sizeImage )
		{
			// Default parameter value
			bool bTransparent = true;
			// By default the top-left pixel gives the transparency color.
			Point ptTransparentPixel = new Point ( 0, 0);
			return LoadImageListStream ( typeAssemblyType, sImageRsrcName, sizeImage, bTransparent, ptTransparentPixel );
		}

		/// <summary>
		/// Load an <see cref="ImageList" /> from an bitmap strip embedded into an assembly.
		/// </summary>
		/// <param name="typeAssemblyType"><see cref="Type" /> of any class declared in the assembly containing embedded image.</param>
		/// <param name="sImageRsrcName">Image strip name.</param>
		/// <param name="sizeImage">Size of each subimage.</param>
		/// <param name="bTransparent">Does the images are transparent ?</param>
		/// <param name="ptTransparentPixel">Position of the transparent pixel color (top/left by default).</param>
		/// <returns>New <see cref="ImageList" /> instance.</returns>
		/// <seealso cref="Type" />
		/// <seealso cref="ImageList" />
		/// <seealso cref="Bitmap.MakeTransparent(Color)" />
		/// <seealso cref="Bitmap.GetPixel" />
		/// <seealso cref="Assembly.GetManifestResourceStream" />
		public static ImageList LoadImageListStream(Type typeAssemblyType, string sImageRsrcName, Size sizeImage, bool bTransparent, Point ptTransparentPixel)
        {
            // Create new list
            ImageList ilImages = new ImageList();
			// Must be set before AddStrip, which cuts the strip into images of this size. The
			// strip height must equal ImageSize.Height and its width must be a multiple of
			// ImageSize.Width, e.g. 16x16 images from an 80x16 strip give 5 images.
			ilImages.ImageSize = sizeImage;

			// Load the bitmap
			Assembly asmbAssembly = typeAssemblyType.Assembly;
			// The name must be the full manifest resource name. An unknown name yields a null
			// stream, and the Bitmap constructor then throws.
			Stream sStream = asmbAssembly.GetManifestResourceStream ( sImageRsrcName);
			Bitmap bmpStrip = new Bitmap(sStream);

			// Make the color of one pixel of the bitmap transparent
			// instead of using Image.ImageAttributes to customize it
			if ( bTransparent )
			{
				// The point must lie inside the bitmap, otherwise GetPixel throws. Every pixel of
				// that color becomes transparent.
				Color cTransparent = bmpStrip.GetPixel ( ptTransparentPixel.X, ptTransparentPixel.Y);
				bmpStrip.MakeTransparent ( cTransparent);
			}

			// Copy all subimages into the image list
			ilImages.Images.AddStrip ( bmpStrip );

			// Return the image list
			return ilImages;
        }
		#endregion
	}
	#endregion
}
