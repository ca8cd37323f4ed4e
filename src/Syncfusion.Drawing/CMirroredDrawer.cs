using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Drawing
{
	/// <summary>
	/// Draws into an area as if it were laid out left to right, and mirrors the result when the
	/// control is right to left: while it lives, <see cref="VirtualGfx"/> is flipped around the
	/// middle of the area, and <see cref="VirtualBounds"/> is the area itself.
	/// </summary>
	public class CMirroredDrawer : IDisposable
	{
		private readonly Graphics graphics;
		private readonly Rectangle bounds;
		private readonly Matrix savedTransform;

		public CMirroredDrawer( Graphics graphics, Rectangle bounds, bool mirrored )
		{
			this.graphics = graphics;
			this.bounds = bounds;
			if ( mirrored )
			{
				savedTransform = graphics.Transform;
				Matrix flip = new Matrix( -1, 0, 0, 1, 2 * bounds.X + bounds.Width, 0 );
				flip.Multiply( savedTransform, MatrixOrder.Append );
				graphics.Transform = flip;
			}
		}

		/// <summary>
		/// The graphics to draw with.
		/// </summary>
		public Graphics VirtualGfx
		{
			get
			{
				return graphics;
			}
		}

		/// <summary>
		/// The area to draw in.
		/// </summary>
		public Rectangle VirtualBounds
		{
			get
			{
				return bounds;
			}
		}

		/// <summary>
		/// Ends the mirroring.
		/// </summary>
		public void Dispose()
		{
			if ( savedTransform != null )
			{
				graphics.Transform = savedTransform;
				savedTransform.Dispose();
			}
		}
	}
}
