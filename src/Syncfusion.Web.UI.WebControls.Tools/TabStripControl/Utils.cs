#region Using

using System.Reflection;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	#region Utils

	/// <summary>
	/// Represents utility methods for TabStrip control.
	/// </summary>
	internal class Utils
	{
		#region enum

		/// <summary>
		/// Defines a set of constants that represent type of built-in images.
		/// </summary>
		public enum EBuiltinImage{
			/// <summary>
			/// Represents the lower bounding value.
			/// </summary>
			Min = 0,

			/// <summary>
			/// Represents a small down arrow.
			/// </summary>
			Arrow = Min,

			/// <summary>
			/// Represents a small down arrow with RTL order.
			/// </summary>
            ArrowRTL = 1,

			/// <summary>
			/// Represents a check box element.
			/// </summary>
			Check = 2,
			/// <summary>
			/// The scroll values must stay consecutive and below Max, which takes the next value
			/// after ScrollRight.
			/// </summary>
			ScrollUp = 3,
			ScrollDown = 4,
			ScrollLeft = 5,
			ScrollRight = 6,

			/// <summary>
			/// Represents a upper bounding value.
			/// </summary>
			Max
		}

		#endregion

		#region constructors & destructors

		/// <summary>
		/// The private constructor keeps this class to its static members.
		/// </summary>
		private Utils()
		{
		}

		#endregion

		#region static methods

		#region GetBuiltinImage

		/// <summary>
		/// Returns a file name that is assosiated with specified built-in image.
		/// </summary>
		/// <param name="ebiImage">
		/// <see cref="EBuiltinImage"/>Building image type for return file name.
		/// </param>
		/// <returns>File name that is assosiated with specified image.</returns>
		public static string GetBuiltinImage(EBuiltinImage ebiImage)
		{
			// Any value without a case, such as Max, returns this empty name.
			string imageFile = string.Empty;
		    switch (ebiImage)
		    {
		        // Min shares its value with Arrow, so this case serves Arrow.
		        case (EBuiltinImage.Min):
		            imageFile = "arr.gif";
		            break;
		        case (EBuiltinImage.ArrowRTL):
		            imageFile = "arr_rtl.gif";
		            break;
		        case (EBuiltinImage.Check):
		            imageFile = "check.gif";
		            break;
		        case (EBuiltinImage.ScrollUp):
		            imageFile = "scroll_up.gif";
		            break;
		        case (EBuiltinImage.ScrollDown):
		            imageFile = "scroll_down.gif";
		            break;
		        case (EBuiltinImage.ScrollLeft):
		            imageFile = "scroll_left.gif";
		            break;
		        case (EBuiltinImage.ScrollRight):
		            imageFile = "scroll_right.gif";
		            break;
		    }
		    return imageFile;
		}

		#endregion

		#region GetBuiltinImagePath

		/// <summary>
		/// Returns a file full path that is assosiated with specified built-in image.
		/// </summary>
		/// <param name="ebiImage">
		/// <see cref="EBuiltinImage"/>Building image type for return file full path.
		/// </param>
		/// <returns>File path that is assosiated with specified image.</returns>
		public static string GetBuiltinImagePath(EBuiltinImage ebiImage)
		{
			Assembly assembly = typeof(EBuiltinImage).Assembly; 
			string path = assembly.GetName().Version.ToString();
			path += '/';
			path += "images";
			path += '/';
			path += GetBuiltinImage(ebiImage);
			return path;
		}

		#endregion

		#endregion
	}

	#endregion
}
