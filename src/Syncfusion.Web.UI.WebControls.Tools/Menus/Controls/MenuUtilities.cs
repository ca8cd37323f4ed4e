using System;
using System.Reflection;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus.Controls
{
	internal class MenuUtilities
	{
		static public string GetBuiltinImage (EBuiltinImage ebiImage)
		{
			// Only Arrow and Check have files; any other value yields null.
			switch (ebiImage)
			{
				case EBuiltinImage.Arrow:
					return "arr.gif";
				
				case EBuiltinImage.Check:
					return "check.gif";

				default:
					return null;
			}
		}

		
		static public string GetBuiltinImagePath (EBuiltinImage ebiImage)
		{
            Assembly asm				= typeof (EBuiltinImage).Assembly;
            string sVer					= asm.GetName ().Version.ToString ();
			sVer						= sVer + '/';
			sVer						= sVer + "images";
			sVer						= sVer + '/';
			sVer						= sVer + GetBuiltinImage (ebiImage);
			return sVer;
		}


		static public string[] GetBuiltinImagesPathArray ()
		{
			// Fills index i with the path for (EBuiltinImage)i, for i from 0 to 4, so the array
			// order follows the enum's numeric values.
			int nImageCount				= 5;
			string[] asImagesPaths		= new string[nImageCount];
			for (int i = 0; i < nImageCount; i++)
			{
				asImagesPaths[i]		= GetBuiltinImagePath ((EBuiltinImage)i);
			}

			return asImagesPaths;
		}
	}
}
