using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The arrow images of the scroll buttons: a filled arrow for each direction, and an outlined
	/// one for a disabled button; drawn once, on first use.
	/// </summary>
	internal static class ScrollImages
	{
		private const int c_size = 12;
		private static Image up, down, left, right, upDisabled, downDisabled, leftDisabled, rightDisabled;

		public static Image upFilled
		{
			get { return up ?? ( up = Arrow( 0, true ) ); }
		}

		public static Image downFilled
		{
			get { return down ?? ( down = Arrow( 180, true ) ); }
		}

		public static Image leftFilled
		{
			get { return left ?? ( left = Arrow( 270, true ) ); }
		}

		public static Image rightFilled
		{
			get { return right ?? ( right = Arrow( 90, true ) ); }
		}

		public static Image upOut
		{
			get { return upDisabled ?? ( upDisabled = Arrow( 0, false ) ); }
		}

		public static Image downOut
		{
			get { return downDisabled ?? ( downDisabled = Arrow( 180, false ) ); }
		}

		public static Image leftOut
		{
			get { return leftDisabled ?? ( leftDisabled = Arrow( 270, false ) ); }
		}

		public static Image rightOut
		{
			get { return rightDisabled ?? ( rightDisabled = Arrow( 90, false ) ); }
		}

		/// <summary>
		/// Draws an arrow pointing up, turned by the angle, filled or outlined.
		/// </summary>
		private static Image Arrow( float angle, bool filled )
		{
			Bitmap bitmap = new Bitmap( c_size, c_size );
			using ( Graphics g = Graphics.FromImage( bitmap ) )
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.TranslateTransform( c_size / 2f, c_size / 2f );
				g.RotateTransform( angle );
				PointF[] points = { new PointF( 0, -3.5f ), new PointF( 4.5f, 2.5f ), new PointF( -4.5f, 2.5f ) };
				Color color = Color.FromArgb( 0x6D, 0x6D, 0x6D );
				if ( filled )
				{
					using ( Brush brush = new SolidBrush( color ) )
					{
						g.FillPolygon( brush, points );
					}
				}
				else
				{
					using ( Pen pen = new Pen( color ) )
					{
						g.DrawPolygon( pen, points );
					}
				}
			}
			return bitmap;
		}
	}
}
