using System;
using System.Drawing;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// The colors of the color picker's preset palettes, in HTML notation, row by row.
	/// </summary>
	public class ColorCollection
	{
		private static readonly string[] c_asWebSafeSteps = { "00", "33", "66", "99", "CC", "FF" };

		private static readonly string[] c_asBasicColors = {
			"#000000", "#800000", "#008000", "#808000", "#000080", "#800080", "#008080", "#C0C0C0",
			"#808080", "#FF0000", "#00FF00", "#FFFF00", "#0000FF", "#FF00FF", "#00FFFF", "#FFFFFF" };

		private static readonly int[] c_anOfficeThemeColors = {
			0xFFFFFF, 0x000000, 0xEEECE1, 0x1F497D, 0x4F81BD, 0xC0504D, 0x9BBB59, 0x8064A2, 0x4BACC6, 0xF79646 };

		/// <summary>
		/// The 216 web-safe colors: every mix of six steps of red, green and blue.
		/// </summary>
		public string[] WebSafeColors
		{
			get
			{
				string[] asColors = new string[216];
				int i = 0;
				foreach( string r in c_asWebSafeSteps )
					foreach( string g in c_asWebSafeSteps )
						foreach( string b in c_asWebSafeSteps )
							asColors[i++] = "#" + r + g + b;
				return asColors;
			}
		}

		/// <summary>
		/// The 16 basic HTML colors.
		/// </summary>
		public string[] BasicColors
		{
			get { return (string[])c_asBasicColors.Clone(); }
		}

		/// <summary>
		/// The 140 named web colors, from AliceBlue to YellowGreen.
		/// </summary>
		public string[] SystemColors
		{
			get
			{
				string[] asColors = new string[140];
				int i = 0;
				for( KnownColor kc = KnownColor.AliceBlue; kc <= KnownColor.YellowGreen && i < asColors.Length; kc++ )
				{
					Color color = Color.FromKnownColor( kc );
					asColors[i++] = string.Format( "#{0:X2}{1:X2}{2:X2}", color.R, color.G, color.B );
				}
				return asColors;
			}
		}

		/// <summary>
		/// 17 grays from black to white, in steps of 16.
		/// </summary>
		public string[] GrayScaleColors
		{
			get
			{
				string[] asColors = new string[17];
				for( int i = 0; i < 17; i++ )
				{
					int n = Math.Min( 255, i * 16 );
					asColors[i] = string.Format( "#{0:X2}{0:X2}{0:X2}", n );
				}
				return asColors;
			}
		}

		/// <summary>
		/// The ten theme colors, then rows of their tints (80%, 60%, 40% lighter) and shades
		/// (25%, 50% darker): 60 colors.
		/// </summary>
		public string[] Office2007Colors
		{
			get
			{
				double[] adFactors = { 0, 0.8, 0.6, 0.4, -0.25, -0.5 };
				string[] asColors = new string[adFactors.Length * c_anOfficeThemeColors.Length];
				int i = 0;
				foreach( double dFactor in adFactors )
				{
					foreach( int nColor in c_anOfficeThemeColors )
					{
						asColors[i++] = string.Format( "#{0:X2}{1:X2}{2:X2}",
							Blend( ( nColor >> 16 ) & 0xFF, dFactor ), Blend( ( nColor >> 8 ) & 0xFF, dFactor ), Blend( nColor & 0xFF, dFactor ) );
					}
				}
				return asColors;
			}
		}

		/// <summary>
		/// A positive factor moves a channel toward white, a negative one toward black.
		/// </summary>
		private static int Blend( int nChannel, double dFactor )
		{
			double d = ( dFactor >= 0 ) ? nChannel + ( 255 - nChannel ) * dFactor : nChannel * ( 1 + dFactor );
			return (int)Math.Round( d );
		}
	}
}
