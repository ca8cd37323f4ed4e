using System.Drawing;
using System.Reflection;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Scaling to the screen's DPI for the controls of this namespace; the same as
	/// <see cref="Syncfusion.WinForms.Core.Utils.DpiAware"/>.
	/// </summary>
	public static class DpiAware
	{
		public static float GetCurrentDpi()
		{
			return Syncfusion.WinForms.Core.Utils.DpiAware.GetCurrentDpi();
		}

		public static float LogicalToDeviceUnits( float value )
		{
			return Syncfusion.WinForms.Core.Utils.DpiAware.LogicalToDeviceUnits( value );
		}

		public static Bitmap GetImage( Assembly assembly, string folderPath, string imageName )
		{
			return Syncfusion.WinForms.Core.Utils.DpiAware.GetImage( assembly, folderPath, imageName );
		}
	}
}
