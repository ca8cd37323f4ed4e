/*
 * Static GDI+ helpers that draw a three-part background (a left cap, a tiled middle and a right
 * cap), tile an image into a rectangle or a new bitmap, trace a bitmap's non-background pixels
 * into a GraphicsPath, and build fonts scaled to the screen's horizontal DPI. The DPI is read once
 * through GetDeviceCaps and cached in a static field that every font helper uses. Each font
 * overload passes its family name, size and style to the string-based overload, which adjusts the
 * size before creating the font.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class GraphicsHelper
    {
        [DllImport("gdi32.dll", ExactSpelling = true,
      SetLastError = true, CharSet = CharSet.Auto)]
       
          public static extern int GetDeviceCaps(
           IntPtr hDC,  // handle to DC
           int nIndex // index of capability
           );

        /// <summary>
        /// Both caps are stretched to the full height. The right cap is placed at width minus its
        /// own width, and the tiled middle starts at imgLeft.Width and fills the space between the
        /// caps. For example, with width 100 and caps 10 and 12 pixels wide, the right cap sits at
        /// 88 and the fill runs from 10 and is 78 wide.
        /// </summary>
        public static void DrawBackgroundImage(Graphics g,
            Bitmap imgLeft, Bitmap imgFill, Bitmap imgRight,
            int x, int y, int width, int height)
        {
           g.DrawImage(imgLeft, x, y, imgLeft.Width, height);
           g.DrawImage(imgRight, width - imgRight.Width, y, imgRight.Width, height);
           Brush br = new TextureBrush(imgFill);
            g.FillRectangle(br,
                new Rectangle(
                    imgLeft.Width, y,
                    width - (imgLeft.Width + imgRight.Width),
                    height)
                    );
            br.Dispose();
        }

        public static void DrawBackgroundImage(Graphics g,
            Bitmap imgLeft, Bitmap imgFill, Bitmap imgRight,
            Rectangle cliRect)
        {
            DrawBackgroundImage(g,imgLeft,imgFill,imgRight,
                cliRect.X, cliRect.Y, cliRect.Width, cliRect.Height);
        }

        /// <summary>
        /// Uses the same layout as DrawBackgroundImage, drawn at the origin of a new bitmap that
        /// the caller owns and must dispose.
        /// </summary>
        public static Bitmap GetBackgroundImage(
            Bitmap imgLeft, Bitmap imgFill, Bitmap imgRight,
            int width, int height)
        {
            Bitmap bm = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(bm);

            g.DrawImage(imgLeft, 0, 0, imgLeft.Width, height);
            g.DrawImage(imgRight, width - imgRight.Width, 0, imgRight.Width, height);
            Brush br = new TextureBrush(imgFill);
            g.FillRectangle(br,
                new Rectangle(
                    imgLeft.Width, 0,
                    width - (imgLeft.Width + imgRight.Width),
                    height)
                    );
            br.Dispose();
            g.Dispose();
            return bm;
        }

        public static void FillImageIntoRectangle(Graphics g,
            Image img, Rectangle rect)
        {
            Brush br = new TextureBrush(img);
            g.FillRectangle(br, rect);
            br.Dispose();
       }

        /// <summary>
        /// The bitmap size comes from rectFill truncated to integers, so a width of 10.7 gives 10.
        /// A size below 1 makes the Bitmap constructor throw. Tiling starts at the image's top-left
        /// corner.
        /// </summary>
        public static Bitmap GetFillImg(Bitmap bgImageFill, RectangleF rectFill)
        {
            Bitmap bm = new Bitmap((int)rectFill.Width, (int)rectFill.Height);
            Graphics g = System.Drawing.Graphics.FromImage(bm);
            TextureBrush tb = new TextureBrush(bgImageFill,
                System.Drawing.Drawing2D.WrapMode.Tile);
            g.FillRectangle(tb,
              new System.Drawing.Rectangle(0, 0, bm.Width, bm.Height));
            tb.Dispose();
            g.Dispose();
            return bm;
        }

        /// <summary>
        /// The top-left pixel's color counts as background. Each row is scanned, and every run of
        /// consecutive non-background pixels becomes a rectangle one pixel high. For example, the
        /// row B X X B X gives rectangles at x=1 with width 2 and at x=4 with width 1.
        /// </summary>
        public static GraphicsPath CalculateControlGraphicsPath( Bitmap bitmap )
		{
			GraphicsPath p = new GraphicsPath();
			Color transparent = bitmap.GetPixel( 0, 0 );
			int x;

			//find starting rectangle and create graphicspath
			for ( int y = 0; y < bitmap.Height; y++ )
			{
				x = 0;
				for ( int x1 = 0; x1 < bitmap.Width; x1++ )
				{
					if ( bitmap.GetPixel( x1, y ) != transparent )
					{
						x = x1;
	
						int x2 = x1;

						x2 = x;
	
						for ( ; x2 < bitmap.Width; x2++ )
						{
							if ( bitmap.GetPixel( x2, y ) == transparent )
								break;
						}

						p.AddRectangle(new Rectangle( x, y, x2 - x, 1 ) );

						// x2 is either the background pixel that ended the run or the bitmap
						// width. The loop increment then steps past it, so that pixel is not
						// tested again.
						x1 = x2;
					}
				}

			}
			return p;
		}

        #region Fonts

        /// <summary>
        /// A value of 0 means the DPI has not been read yet.
        /// </summary>
        static float systemDPI = 0.0f;
        public static float SystemDPI
        {
            get
            {
                if (systemDPI == 0.0f)
                {
                    // A temporary form supplies a window handle, from which a screen device
                    // context is obtained.
                    Form frm = new Form();
                    using (Graphics g = Graphics.FromHwnd(frm.Handle))
                    {
                        systemDPI = GetDeviceCaps(g.GetHdc(), 88); // Horizontal Resolution
                        frm.Dispose();
                        frm = null;
                    }
                }
                return systemDPI;
            }
        }

        /// <summary>
        /// Create font scaled to the system DPI.
        /// </summary>
        public static Font GetDPIAdjustedFont(Font prototype)
        {
            return GetDPIAdjustedFont(prototype.Name, prototype.Size, prototype.Style);
        }

        public static Font GetDPIAdjustedFont(Font prototype, FontStyle newStyle)
        {
            return GetDPIAdjustedFont(prototype.Name, prototype.Size, newStyle);
        }
        /// <summary>
        /// Default style: regular.
        /// </summary>
        public static Font GetDPIAdjustedFont(FontFamily family, float emSize)
        {
            return GetDPIAdjustedFont(family.Name, emSize, FontStyle.Regular);
        }

        public static Font GetDPIAdjustedFont(String familyName, float emSize)
        {
            return GetDPIAdjustedFont(familyName, emSize, FontStyle.Regular);
        }

        public static Font GetDPIAdjustedFont(FontFamily family, float emSize, FontStyle style)
        {
            return GetDPIAdjustedFont(family.Name,emSize,style);
        }

        /// <summary>
        /// Every DPI-adjusting overload ends here, so the size conversion happens in one place.
        /// </summary>
        public static Font GetDPIAdjustedFont(String familyName, float emSize, FontStyle style)
        {
            Font font = new Font(familyName, GetDPIAdjustedFontSize(emSize), style);
            return font;
        }


        /// <summary>
        /// emSize = 8.25, arial.
        /// </summary>
        public static Font GetDPIAdjustedDefaultFont(FontStyle style)
        {
            return GetDPIAdjustedFont("Arial", 8.25f, style);
        }

        public static float GetDPIAdjustedFontSize(float currentFontSize)
        {
            // 96 is the baseline, so at 96 DPI the size is unchanged, while at 120 DPI a size of
            // 8.25 becomes 8.25 × 96 / 120 = 6.6. If the result is negative, the original size is
            // returned.
            float fSize = currentFontSize * 96.0f / SystemDPI;
            if (fSize < 0) return currentFontSize;
            return fSize;
        }
        #endregion

    }

}
