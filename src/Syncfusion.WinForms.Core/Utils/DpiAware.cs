/*
 * DPI helpers based on the horizontal resolution of one Graphics created from a null window
 * handle. That object is created on first use and kept for later calls. GetImage picks a high-DPI
 * variant of an embedded image resource when the current DPI is high enough, and
 * LogicalToDeviceUnits scales a value by the current DPI relative to 96.
 */
using System.Drawing;
using System.IO;
using System.Reflection;

namespace Syncfusion.WinForms.Core.Utils
{
    public static class DpiAware
    {
        private static Graphics graphics;

        #region Properties

        internal static Graphics Graphics
        {
            get
            {
                if (graphics == null)
                    graphics = Graphics.FromHwnd(System.IntPtr.Zero);

                return graphics;
            }
        }

        public static Bitmap GetImage(Assembly assembly, string folderPath, string imageName)
        {
            Bitmap image = null;
            try
            {
                // When the DPI is high enough, the resource name folderPath + "_200dpi." +
                // imageName is tried first; if that stream is missing, it falls back to folderPath
                // + imageName.
                if (DpiAware.GetCurrentDpi() >= 168) //168 = 192 - 12(visual studio designer adjust the measured size)
                {
                    Stream stream = assembly.GetManifestResourceStream(folderPath + "_200dpi." + imageName);
                    if (stream != null)
                    {
                        //Load the 2x image
                        image = new Bitmap(stream);
                        return image;
                    }
                }

                image = new Bitmap(assembly.GetManifestResourceStream(folderPath + imageName));
            }
            catch
            {
                throw;
            }
            return image;
        }

        public static float LogicalToDeviceUnits(float value)
        {
            // DpiX is a float, so the division keeps fractions, e.g. at 144 DPI the scale is 1.5
            // and a value of 10 becomes 15, while at 96 DPI values are unchanged.
            var scale = Graphics.DpiX / 96;
            value = value * scale;
            return value;
        }

        public static float GetCurrentDpi()
        {
            return Graphics.DpiX;
        }

        #endregion

    }

    
}
