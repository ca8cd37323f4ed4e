using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel.Design;
using System.Drawing.Design;
using Syncfusion.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Runtime;

namespace Syncfusion.Windows.Forms.Tools
{
	public partial class RadialMenu : PopupControlContainer, IVisualStyle
	{
		/// <summary>
		/// Draws the menu item image with the specified image, point,size and it checks if the Image is enabled or not.
		/// </summary>
		/// <param name="e">The Paint Event Arguments</param>
		/// <param name="image">The image to draw.</param>
		/// <param name="pointf">The Point f of the Image to draw in a menuItem.</param>
		/// <param name="enabled">The flag it denotes whether the Image is enabled or not.</param>
		/// <param name="size">The size of the image to draw.</param>
		private void DrawMenuItemImage(PaintEventArgs e, Image image, PointF pointf, bool enabled, Size size)
		{
			if (enabled)
			{
				// The point is truncated to whole pixels, so (10.7, 4.2) draws at (10, 4), scaled
				// to the given size.
				e.Graphics.DrawImage(image, new Rectangle((int)pointf.X, (int)pointf.Y, size.Width, size.Height));
			}
			else
			{
				// DrawImageDisabled takes no size, so the image is first scaled into a bitmap of
				// the target size; the using block disposes that temporary bitmap.
				using (Image img = new Bitmap(image, size))
				{
					ControlPaint.DrawImageDisabled(e.Graphics, img, (int)pointf.X, (int)pointf.Y, Color.Gray);
				}
			}
		}
		/// <summary>
		/// Only stores the colour; nothing here applies it.
		/// </summary>
		public void SetTransparencyKeyColor(Color TransparencyKey)
		{
			TransparencyKeyColor = TransparencyKey;
		}
	}
}
