#region Using directives

using System;
using System.Reflection;

using Syncfusion.Web.UI.WebControls.Shared.Common;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// UtilitiesConditional class contains helper methods specific to the Menu control
	/// </summary>
	internal class MenuUtilities
	{
		/// <summary>
		/// Only Arrow and Check have file names; any other value yields null.
		/// </summary>
		public static string GetBuiltinImage(MenuBuiltinImage ebiImage)
		{
            switch (ebiImage)
            {
            case MenuBuiltinImage.Arrow:
                {
                    return "arr.gif";
                }
            case MenuBuiltinImage.Check:
                {
                    return "check.gif";
                }
            default:
                {
                    return null;
                }
            }
		}

		public static string GetBuiltinImagePath(MenuBuiltinImage ebiImage)
		{
			Assembly	asmCurrent	=	typeof(MenuBuiltinImage).Assembly;
			// The version comes from the assembly that declares MenuBuiltinImage, so paths change
			// whenever that assembly's version changes.
			string		sResult		=	asmCurrent.GetName().Version.ToString();
			sResult += '/';
			sResult += "images";
			sResult += '/';
			// A null name appends nothing, leaving the path ending in "images/".
			sResult += GetBuiltinImage(ebiImage);
			return sResult;
		}

        public static string[] GetBuiltinImagesPathArray()
        {
            int         nImagesCount        =   5;
            string []   arrResult           =   new string[nImagesCount];
            // Casts the integers 0 through 4 to the enum, whatever members those values name.
            for (int i = 0; i < nImagesCount; i++)
            {
            	arrResult[i] =   GetBuiltinImagePath((MenuBuiltinImage)i);
            }
            return arrResult;
        }
	}

}
