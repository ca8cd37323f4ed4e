using System;
using System.Web;
using System.Reflection;
using System.Security.Permissions;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
    /// <summary>
    ///  Helper methods for the built-in menu images.
    /// </summary>
    [PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
    internal class Utils
    {
        /// <summary>
        /// Creates a new instance of the class.
        /// </summary>
        public Utils() { }

        /// <summary>
        /// Gets the file name of a built-in menu image.
        /// </summary>
        /// <param name="ebiImage"></param>
        /// <returns></returns>
        public static string GetBuiltinImage(MenuBuiltinImage ebiImage)
        {
            switch (ebiImage)
            {
                case MenuBuiltinImage.Arrow:
                    return "arr.gif";
                case MenuBuiltinImage.ArrowRTL:
                    return "arr_rtl.gif";
                case MenuBuiltinImage.Check:
                    return "check.gif";
                case MenuBuiltinImage.ScrollUp:
                    return "scroll_up.gif";
                case MenuBuiltinImage.ScrollDown:
                    return "scroll_down.gif";
            }
            // Values the switch does not list end up here and give null.
            return null;
        }

        /// <summary>
        /// Gets the versioned path of a built-in menu image.
        /// </summary>
        /// <param name="ebiImage"></param>
        /// <returns></returns>
        public static string GetBuiltinImagePath(MenuBuiltinImage ebiImage)
        {
            Assembly asm = typeof(MenuBuiltinImage).Assembly;
            string sPath = asm.GetName().Version.ToString();
            sPath += '/';
            sPath += "images";
            sPath += '/';
            // An image the switch does not name gives null here, and the path then ends in
            // "images/" with no file name.
            sPath += GetBuiltinImage(ebiImage);
            return sPath;
        }
        /// <summary>
        /// Obtains the path of built-in-Images.
        /// </summary>
        /// <returns></returns>
        public static string[] GetBuiltinImagesPathArray()
        {
            // The count covers the five cases named in GetBuiltinImage; the loop casts 0 to 4 to
            // the enum, so this only works while those members hold those values.
            int nCount = 5;

            string[] sPathArray = new string[nCount];
            for (int n = 0; n < nCount; n++)
                sPathArray[n] = GetBuiltinImagePath((MenuBuiltinImage)n);
            return sPathArray;
        }
    }
}
