using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Reflection;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	internal class Utils
	{
		/// <summary>
		/// A private constructor prohibiting the creation of objects from this class.
		/// </summary>
		private Utils()
		{
		}
		
		public enum EBuiltinImage
		{
			/// <summary>
			/// Min has the same value as ScrollUp, so a loop from Min up to, but not including, Max
			/// visits all four images.
			/// </summary>
			Min			= 0,
			ScrollUp	= 0,
			ScrollDown	= 1,
			ScrollLeft	= 2,
			ScrollRight	= 3,
			Max			= 4,
    }

		public static string GetBuiltinImage(EBuiltinImage ebiImage)
		{
			string sResult = string.Empty;

			switch(ebiImage)
			{
				case EBuiltinImage.ScrollUp:
                    sResult = "scroll_up.gif";
					break;
				case EBuiltinImage.ScrollDown:
                    sResult = "scroll_down.gif";
					break;
				case EBuiltinImage.ScrollLeft:
                    sResult = "scroll_left.gif";
					break;
				case EBuiltinImage.ScrollRight:
                    sResult = "scroll_right.gif";
					break;
				// Max, or any value outside 0 to 3, yields an empty name, and the path then ends
				// in "images/".
				default:
					break;
			}
			return sResult;
		}

		// ------------------------------------------------------------------------

		public static string GetBuiltinImagePath(EBuiltinImage ebiImage)
		{
			Assembly asmExecuting	= typeof(EBuiltinImage).Assembly;
			// Despite the variable's name, this holds the assembly version, which becomes the
			// first path segment.
			string sAssemblyName	= asmExecuting.GetName().Version.ToString();
			string sPath 			= sAssemblyName + '/';
			sPath += "images";
			sPath += '/';
			sPath += GetBuiltinImage(ebiImage);
			return sPath;
		}
	}
}
