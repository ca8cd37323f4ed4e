using Syncfusion.Drawing;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Core
{
    /// <summary>
    /// Static class for painting text.
    /// </summary>
    public static class TextPainter
    {

        #region Fields

        private const int DrawTextFlags = 0x00000964;

        private static RichTextBoxExt richTextBox;

        #endregion


        #region Methods
        
        /// <summary>
        /// Draws the string specifie on a supplied device context pointer.
        /// </summary>
        /// <param name="hdc">The IHDC.</param>
        /// <param name="text">The text of string.</param>
        /// <param name="font">The font of string.</param>
        /// <param name="rectangle">The bounding layout rectangle supplied to the function.</param>
        /// <param name="isRightToLeft">Indicates whether the text is right to left or not.</param>
        public static void DrawString(IntPtr hdc, string text, Font font, Rectangle rectangle, bool isRightToLeft)
        {
            if (font == null)
            {
                throw new ArgumentNullException("Font value cannot be null");
            }
            if ((text == null) || (text.Length == 0))
            {
                return;
            }
            int uFormat;
            NativePaint.RECT bounds = new NativePaint.RECT(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
            IntPtr handle = font.ToHfont();

            try
            {
                IntPtr oldFont = NativeMethods.SelectObject(hdc, handle);
                int oldBkMode = NativeMethods.SetBkMode(hdc, 0);
                uFormat = TextPainter.DrawTextFlags;

                // Find RightToLeft drawing text
                if (isRightToLeft)
                {
                    uFormat |= 131072;
                }
                NativeMethods.DrawText(hdc, text, text.Length, ref bounds, uFormat);
                NativeMethods.SelectObject(hdc, oldFont);
                NativeMethods.SetBkMode(hdc, oldBkMode);
            }
            finally
            {
                NativeMethods.DeleteObject(handle);
            }
        }

        /// <summary>
        /// Draws the string specifie on a supplied device context pointer.
        /// </summary>
        /// <param name="hdc">The IHDC.</param>
        /// <param name="text">The text of the string.</param>
        /// <param name="font">The font of the string.</param>
        /// <param name="rectangle">The bounding layout rectangle supplied to the function.</param>
        /// <param name="textColor">color for text drawing.</param>
        /// <param name="isRightToLeft">Indicates whether the text is right to left or not.</param>
        public static void DrawString(IntPtr hdc, string text, Font font, Rectangle rectangle, Color textColor, bool isRightToLeft)
        {
            if (font == null)
            {
                throw new ArgumentNullException("Font value cannot be null");
            }
            if ((text == null) || (text.Length == 0))
            {
                return;
            }
            int uFormat;
            NativePaint.RECT bounds = new NativePaint.RECT(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
            IntPtr handle = font.ToHfont();

            try
            {
                IntPtr oldFont = NativeMethods.SelectObject(hdc, handle);
                int oldColor = NativeMethods.SetTextColor(hdc, BrushPainter.COLORREFtoRGB(textColor.ToArgb()));
                int oldBkMode = NativeMethods.SetBkMode(hdc, 0);
                uFormat = TextPainter.DrawTextFlags;

                // Find RightToLeft drawing text
                if (isRightToLeft)
                {
                    uFormat |= 131072;
                }
                NativeMethods.DrawText(hdc, text, text.Length, ref bounds, uFormat);
                NativeMethods.SelectObject(hdc, oldFont);
                NativeMethods.SetTextColor(hdc, oldColor);
                NativeMethods.SetBkMode(hdc, oldBkMode);
            }
            finally
            {
                NativeMethods.DeleteObject(handle);
            }
        }

        /// <summary>
        /// Measures the height and width of the rotated string with the specified properties.
        /// </summary>
        /// <param name="stringSize">Size of the string.</param>
        /// <param name="angle">The angle.</param>
        /// <returns></returns>
        public static SizeF MeasureRotatedString(SizeF stringSize, float angle)
        {
            float textItemHeight = stringSize.Height;
            float textItemWidth = stringSize.Width;

            double angleInRad = (angle * Math.PI) / 180.0;
            double cos = Math.Abs(Math.Cos(angleInRad));
            double sin = Math.Abs(Math.Sin(angleInRad));

            return new SizeF
            {
                Height = (float)(textItemHeight * cos + textItemWidth * sin), // The height of the actual rotating item
                Width = (float)(textItemWidth * cos + textItemHeight * sin)
            };
        }

        ///<summary>Measures the size of a formatted text string rotated by the angle of <paramref name="angle"/>.</summary>
        /// <param name="g">The <see cref="Graphics" /> object used to measure the string.</param>
        /// <param name="text">The string to be measured.</param>
        /// <param name="font">The <see cref="Font" /> object that defines the text format of the string.</param>
        /// <param name="width">The maximum width of the string.</param>
        /// <param name="format">A <see cref="StringFormat" /> object that specifies formatting attributes, such as line spacing and alignment, that are applied to the measured text.</param>
        /// <param name="angle">the angle at which the string is rotated</param>
        public static SizeF MeasureRotatedString(Graphics g, string text, Font font, int width, StringFormat format, float angle)
        {
            if (g == null)
            {
                throw new ArgumentNullException("Graphics value cannot be null");
            }

            if (font == null)
            {
                throw new ArgumentNullException("Font value cannot be null");
            }

            SizeF strSize = g.MeasureString(text, font, width, format);
            float textItemHeight = strSize.Height;
            float textItemWidth = strSize.Width;

            double angleInRad = angle * Math.PI / 180;
            double cos = Math.Abs(Math.Cos(angleInRad));
            double sin = Math.Abs(Math.Sin(angleInRad));

            return new SizeF
            {
                Height = (float)(textItemHeight * cos + textItemWidth * sin), // The height of the actual rotating item
                Width = (float)(textItemWidth * cos + textItemHeight * sin)
            };
        }

        ///<summary>Draws a formatted text string.  The 
        /// Graphics <paramref name="g"/>, the drawn string, and the layout 
        /// <paramref name="rect"/> are all rotated by angle of <paramref name="angle"/></summary>
        /// <param name="text">The string to be drawn.</param>
        /// <param name="font">The <see cref="Font" /> object that defines the text format of the string.</param>
        /// <param name="br">The brush to use when drawing the string.</param>
        /// <param name="rect">The <see cref="Rectangle" /> structure that specifies the layout for the string.</param>
        /// <param name="format">A <see cref="StringFormat" /> object that specifies formatting attributes, such as line spacing and alignment, that are applied to the drawn text.</param>
        /// <param name="angle">the angle at which to draw the string</param>
        public static void DrawRotatedString(Graphics g, string text, Font font, Brush br, Rectangle rect, StringFormat format, float angle)
        {
            DrawRotatedString(g, text, font, br, new RectangleF(rect.X, rect.Y, rect.Width, rect.Height), format, angle);
        }
        
        ///<summary>Draws a formatted text string.  The 
        /// Graphics <paramref name="g"/>, the drawn string, and the layout 
        /// <paramref name="rect"/> are all rotated by angle of <paramref name="angle"/></summary>
        /// <param name="text">The string to be drawn.</param>
        /// <param name="font">The <see cref="Font" /> object that defines the text format of the string.</param>
        /// <param name="br">The brush to use when drawing the string.</param>
        /// <param name="rect">The <see cref="Rectangle" /> structure that specifies the layout for the string.</param>
        /// <param name="format">A <see cref="StringFormat" /> object that specifies formatting attributes, such as line spacing and alignment, that are applied to the drawn text.</param>
        /// <param name="angle">the angle at which to draw the string</param>
        public static void DrawRotatedString(Graphics g, string text, Font font, Brush br, RectangleF rect, StringFormat format, float angle)
        {
            if (g == null)
            {
                throw new ArgumentNullException("Graphics value cannot be null");
            }

            if (font == null)
            {
                throw new ArgumentNullException("Font value cannot be null");
            }


            float actAngle = angle;
            while (actAngle < 0)
                actAngle += 360;
            while (actAngle >= 360)
                actAngle -= 360;

            Region oldClip = g.Clip;
            g.IntersectClip(rect); // Ensures the rotated string won't be drawn outside the client Rectangle

            PointF center = new PointF((rect.X + rect.Width / 2), (rect.Y + rect.Height / 2));

            RectangleF actRt = CalculateOutsideRect(rect, angle);

            // Get the active transform of the Graphics object so we can restore it later..
            Matrix mtSave = g.Transform;
            g.TranslateTransform(center.X, center.Y);
            g.RotateTransform(actAngle);     // Rotate the Graphics object by angle specified..

            actRt.Offset(-center.X, -center.Y);
            g.DrawString(text, font, br, actRt, format); // Draw the text inside the bounding Rectangleangainst the trandformed Graphics object.
            g.Transform = mtSave;

            g.Clip = oldClip;
        }

        /// <summary>
        /// Gets the size required to fit the rich text string.
        /// </summary>
        /// <param name="rtfText">The rich text string to draw.</param>
        /// <param name="preferredSize">The maximum area in which the string is to be drawn.</param>
        /// <param name="font">The font to draw the rich text.</param>
        /// <param name="wrapText">boolean value indicates whether to wrap the text.</param>
        /// <param name="rightToLeft">The right to left direction.</param>
        public static Size GetRichTextSize(string rtfText, Size preferredSize, Font font, bool wrapText, RightToLeft rightToLeft)
        {
            if (TextPainter.richTextBox == null)
            {
                TextPainter.richTextBox = new RichTextBoxExt();
            }
            TextPainter.richTextBox.Size = preferredSize;
            TextPainter.richTextBox.Rtf = null; // Rtf clears the Text property, causing it to be saved incorrectly - clear first
            TextPainter.richTextBox.WordWrap = false; // WordWrap and Multiline affect the ContentsResized event firing - set to default

            TextPainter.richTextBox.Multiline = false;
            TextPainter.richTextBox.RightToLeft = rightToLeft;
            TextPainter.richTextBox.Font = font;

            // Resize the control to the size of the text
            TextPainter.richTextBox.ContentsResized += new ContentsResizedEventHandler(TextPainter.RichTextBoxContentsResized);
            try
            {
                TextPainter.richTextBox.Rtf = rtfText;
            }
            catch
            {
                TextPainter.richTextBox.ContentsResized -= new ContentsResizedEventHandler(TextPainter.RichTextBoxContentsResized);
                TextPainter.richTextBox.Dispose();
                TextPainter.richTextBox = null;
                return Size.Empty;
            }
            if (TextPainter.richTextBox.Width > preferredSize.Width && wrapText)
            {
                TextPainter.richTextBox.WordWrap = true;
                TextPainter.richTextBox.Multiline = true;
            }
            TextPainter.richTextBox.ContentsResized -= new ContentsResizedEventHandler(TextPainter.RichTextBoxContentsResized);
            return TextPainter.richTextBox.Size;
        }

        /// <summary>
        /// Draws a rich text string into the specified drawing surface.
        /// </summary>
        /// <param name="graphics">The IHDC.</param>
        /// <param name="rtfText">The rich text string to draw.</param>
        /// <param name="rectangle">The rectangle in which the string is to be drawn.</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public static void DrawRichText(Graphics graphics, string rtfText, RectangleF rectangle)
        {
            if (TextPainter.richTextBox == null)
            {
                TextPainter.richTextBox = new RichTextBoxExt();
            }
            IntPtr hdc = graphics.GetHdc();
            try
            {
                if (TextPainter.richTextBox.Rtf != rtfText)
                {
                    TextPainter.richTextBox.Rtf = rtfText;
                }
                TextPainter.richTextBox.DrawRichText(hdc, System.Drawing.Rectangle.Ceiling(rectangle));
            }
            finally
            {
                graphics.ReleaseHdc();
            }
        }

        /// <summary>
        /// Draws a rich text string into the specified drawing surface.
        /// </summary>
        /// <param name="graphics">The IHDC.</param>
        /// <param name="rtfText">The rich text string to draw.</param>
        /// <param name="rectangle">The rectangle in which the string is to be drawn.</param>
        /// <param name="font">The font to draw the rich text.</param>
        /// <param name="wrapText">boolean value indicates whether to wrap the text.</param>
        /// <param name="rightToLeft">The right to left direction.</param>
        [EnvironmentPermission(SecurityAction.LinkDemand, Unrestricted = true)]
        public static void DrawRichText(Graphics graphics, string rtfText, RectangleF rectangle, Font font, Color foreColor, bool wrapText, RightToLeft rightToLeft)
        {
            if (TextPainter.richTextBox == null)
            {
                TextPainter.richTextBox = new RichTextBoxExt();
            }
            IntPtr hdc = graphics.GetHdc();
            try
            {
                if (!wrapText)
                {
                    TextPainter.richTextBox.WordWrap = false;
                }
                else
                {
                    TextPainter.richTextBox.WordWrap = true;
                }
                if (TextPainter.richTextBox.RightToLeft != rightToLeft)
                {
                    TextPainter.richTextBox.RightToLeft = rightToLeft;
                }
                if (TextPainter.richTextBox.Font != font)
                {
                    TextPainter.richTextBox.Font = font;
                }
                TextPainter.richTextBox.ForeColor = foreColor;
                if (TextPainter.richTextBox.Rtf != rtfText)
                {
                    TextPainter.richTextBox.Rtf = rtfText;
                }
                TextPainter.richTextBox.DrawRichText(hdc, System.Drawing.Rectangle.Ceiling(rectangle));
            }
            finally
            {
                graphics.ReleaseHdc();
            }
        }

        internal static Rectangle CalculateOutsideRect(Rectangle rect, float angle)
        {
            return Rectangle.Ceiling(CalculateOutsideRect(new RectangleF(rect.X, rect.Y, rect.Width, rect.Height), angle));
        }

        internal static Rectangle CenterInRect(Rectangle rect, Size size)
        {
            float extraMarginWidth = 0f;
            float extraMarginHeight = 0f;
            if (size.Width < rect.Width)
            {
                extraMarginWidth = rect.Width - size.Width;
            }
            if (size.Height < rect.Height)
            {
                extraMarginHeight = rect.Height - size.Height;
            }
            return new System.Drawing.Rectangle((int)(rect.Left + (extraMarginWidth / 2f)), (int)(rect.Top + (extraMarginHeight / 2f)), Math.Min(size.Width, rect.Width), Math.Min(size.Height, rect.Height));
        }

        internal static RectangleF CalculateOutsideRect(RectangleF rect, float angle)
        {
            RectangleF r = rect;
            PointF center = new PointF(r.X + (r.Width / 2), r.Y + (r.Height / 2));

            PointF[] points = GetRotatePoints(r, angle, center);

            float minx = float.MaxValue;
            float maxx = 0;

            float miny = float.MaxValue;
            float maxy = 0;
            foreach (PointF point in points)
            {
                minx = Math.Min(minx, point.X);
                maxx = Math.Max(maxx, point.X);
                miny = Math.Min(miny, point.Y);
                maxy = Math.Max(maxy, point.Y);
            }
            return RectangleF.FromLTRB(minx, miny, maxx, maxy);
        }
        #endregion

        #region Handlers
        private static void RichTextBoxContentsResized(object sender, ContentsResizedEventArgs e)
        {
            RichTextBox textBox = (RichTextBox)sender;
            textBox.Width = e.NewRectangle.Width;
            textBox.Height = e.NewRectangle.Height;
        }

        #endregion

        #region Helper Methods

        private static PointF GetRotatePoint(PointF p, double angle)
        {
            return GetRotatePoint(p, angle, PointF.Empty);
        }

        private static PointF GetRotatePoint(PointF p, double angle, PointF origin)
        {
            double actAngle = angle;
            while (actAngle < 0)
                actAngle += 360;
            while (actAngle >= 360)
                actAngle -= 360;
            double radAngle = angle * Math.PI / 180;
            double xOrigin = origin.X;
            double yOrigin = origin.Y;

            double cosAngle = Math.Cos(radAngle);
            double sinAngle = Math.Sin(radAngle);
            double xDif = p.X - origin.X;
            double yDif = p.Y - origin.Y;
            double x1 = xOrigin + xDif * cosAngle - yDif * sinAngle;
            double y1 = yOrigin + yDif * cosAngle + xDif * sinAngle;
            return new PointF((float)x1, (float)y1);
        }

        private static PointF[] GetRotatePoints(RectangleF r, double angle)
        {
            return GetRotatePoints(r, angle, PointF.Empty);
        }

        private static PointF[] GetRotatePoints(RectangleF r, double angle, PointF origin)
        {
            return new PointF[] { 
                GetRotatePoint(new PointF(r.Left,r.Top), angle, origin),
                GetRotatePoint(new PointF(r.Left,r.Bottom), angle, origin),
                GetRotatePoint(new PointF(r.Right,r.Bottom), angle, origin),
                GetRotatePoint(new PointF(r.Right,r.Top), angle, origin)
            };
        }

        #endregion
    }
}
