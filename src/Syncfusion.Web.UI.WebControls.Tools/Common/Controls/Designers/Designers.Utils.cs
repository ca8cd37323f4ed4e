using System;	
using System.Reflection;
using System.IO;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Common.Controls.Designers
{
	/// <summary>
	/// Static helpers for designers that load image strips from resources embedded in an assembly.
	/// </summary>
	internal class Utilities
	{
		//--------- internal methods ---------
	    
        /// <summary>
        /// 
        /// Loads an image list from a stream defined in the calling assembly (ie
        /// the assembly that this method is in).
        /// </summary>
        /// <param name="typeAssemblyType">The type from the assembly that the 
        /// specified resource has been embedded.</param>
        /// <param name="sImageRsrcName">The name of the resource.</param>
        /// <param name="sizeImage">The size of the each image in the list.</param>
        /// <returns>A populated image list.</returns>
        public static ImageList LoadImageListStream(Type typeAssemblyType, string sImageRsrcName, Size sizeImage )
        {
            //we want the color to become transparent
            bool bTransparent = true;

            // The top left pixel's colour becomes transparent, so strips must use their background
            // colour at that corner.
            Point ptTransparentPixel = new Point(0,0);

            return LoadImageListStream( typeAssemblyType,  sImageRsrcName,  sizeImage,  bTransparent,  ptTransparentPixel );

        }  
        
        /// <summary>
		/// 
		/// Loads an image list from a stream defined in the calling assembly (ie
		/// the assembly that this method is in).
		/// </summary>
		/// <param name="typeAssemblyType">The type from the assembly that the 
		/// specified resource has been embedded.</param>
		/// <param name="sImageRsrcName">The name of the resource.</param>
		/// <param name="sizeImage">The size of the each image in the list.</param>
		/// <param name="bTransparent">Whether the image should be transparent or not.</param>
		/// <param name="ptTransparentPixel">The point to look at on the image to determine
		/// where the transparent colour is. For example if ptTransparentPixel is 0,0 the top left pixel
		/// will be looked at to determine which colour should become transparent.</param>
		/// <returns>A populated image list.</returns>
        public static ImageList LoadImageListStream(Type typeAssemblyType, string sImageRsrcName, Size sizeImage, bool bTransparent, Point ptTransparentPixel )
        {
            ImageList imgList = new ImageList();
            imgList.ImageSize = sizeImage;

            //
            // Get the assembly that holds the resource
            Assembly thisAssem = typeAssemblyType.Assembly;

            // The name must match the manifest resource name exactly, usually the default
            // namespace plus the file name; a wrong name gives a null stream and the Bitmap
            // constructor then throws.
            Stream imageStream = thisAssem.GetManifestResourceStream( sImageRsrcName  );

            Bitmap bmpImage = new Bitmap ( imageStream  ) ;

            
            // The point must lie inside the bitmap, or GetPixel throws.
            if ( bTransparent )
            {
                Color imgBackColor = bmpImage.GetPixel(ptTransparentPixel.X , ptTransparentPixel.Y );

                bmpImage.MakeTransparent( imgBackColor ) ;
            }
            
            // AddStrip splits the bitmap by ImageSize width, so the strip width must be a whole
            // multiple of it; for example a 64 pixel strip with 16 by 16 images gives four images.
            imgList.Images.AddStrip ( bmpImage  );

            return imgList;

        }

        

	}
}
