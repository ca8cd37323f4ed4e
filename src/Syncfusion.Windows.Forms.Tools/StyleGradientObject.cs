using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A linear gradient of a style: from a start colour to an end colour in a direction; the
	/// designer writes it as a constructor call.
	/// </summary>
	[TypeConverter( typeof( StyleGradientObjectConvertor ) )]
	public class StyleGradientObject
	{
		public StyleGradientObject( Color startColor, Color endColor, LinearGradientMode gradientMode )
		{
			StartColor = startColor;
			EndColor = endColor;
			GradientMode = gradientMode;
		}

		public Color StartColor { get; set; }

		public Color EndColor { get; set; }

		public LinearGradientMode GradientMode { get; set; }
	}
}
