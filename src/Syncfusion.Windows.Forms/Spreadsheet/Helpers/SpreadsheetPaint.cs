/*
 * Draws spreadsheet cells, text, fills, lines and bitmaps through Win32 GDI on the device context
 * of a GDI+ Graphics. The constructor takes the Graphics' HDC, copies its clip region onto it and
 * makes text backgrounds transparent. Every instance drawing call then works on that HDC until
 * Dispose clears the clip and gives it back. Cell text goes through GetDisplayText, which picks
 * text that fits and records its size, and then through DrawText, which pads and aligns it and
 * draws it clipped with ExtTextOut. Wrapped text is split into lines with GDI measurements, and
 * rotated text briefly returns the HDC so GDI+ transforms can draw. Fonts become HFONT handles
 * kept in one static cache shared by all instances.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Syncfusion.WinForms.Core;
using GRADIENT_RECT = Syncfusion.WinForms.Core.NativePaint.GRADIENT_RECT;
using RECT = Syncfusion.WinForms.Core.NativePaint.RECT;
using RGB = Syncfusion.WinForms.Core.NativePaint.RGB;
using TRIVERTEX = Syncfusion.WinForms.Core.NativePaint.TRIVERTEX;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.Spreadsheet.Converter;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    /// <summary>
    /// An instance holds the HDC of the Graphics passed to it from construction until Dispose, so
    /// the usual order is construct, draw, then Dispose.
    /// </summary>
    public class SpreadsheetPaint : IDisposable
    {
        static SpreadsheetPaint()
        {
            // Font names are compared ignoring case in the invariant culture, so "Arial" and
            // "arial" share one set of cached HFONT handles.
            FontsCache = new Dictionary<string, Dictionary<float, Dictionary<FontStyle, IntPtr>>>(StringComparer.InvariantCultureIgnoreCase);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern int SetBkMode(IntPtr hdc, int mode);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiObj);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern int SetTextColor(IntPtr hdc, int color);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetTextExtentPoint32(IntPtr hdc, [MarshalAs(UnmanagedType.LPWStr)] string str, int len, ref Size size);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetTextExtentExPoint(IntPtr hDc, [MarshalAs(UnmanagedType.LPWStr)] string str, int nLength, int nMaxExtent, int[] lpnFit, int[] alpDx, ref Size size);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern bool TextOut(IntPtr hdc, int x, int y, [MarshalAs(UnmanagedType.LPWStr)] string str, int len);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int DrawText(IntPtr hdc, [MarshalAs(UnmanagedType.LPWStr)] string str, int len, ref RECT rect, uint uFormat);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern int SelectClipRgn(IntPtr hdc, IntPtr hrgn);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("user32.dll")]
        private static extern int FillRect(IntPtr hdc, [In] ref RECT lprc, IntPtr hbr);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateSolidBrush(uint crColor);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern bool LineTo(IntPtr hdc, int nXEnd, int nYEnd);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern bool MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreatePen(int fnPenStyle, int nWidth, uint color);

        /// <summary>
        /// EntryPoint maps this name to the gdi32 Rectangle function, which outlines with the
        /// selected pen and fills the inside with the selected brush.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll", EntryPoint = "Rectangle", SetLastError = true)]
        private static extern uint RectangleCE(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int
        nBottomRect);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode)]
        private static extern bool ExtTextOut(IntPtr hdc, int x, int y, uint fuOptions, [In] ref RECT lprc, [MarshalAs(UnmanagedType.LPWStr)]
            string lpString, uint cbCount, [In] IntPtr lpDx);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("gdi32.dll", EntryPoint = "SetTextAlign")]
        private static extern uint SetTextAlign(IntPtr hdc, uint fMode);

        [DllImport("USER32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, Int32 msg, IntPtr wp, IntPtr lp);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("user32")]
        internal static extern int SendMessage(IntPtr hWnd, int wMsg, bool wParam, int lParam);

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Interoperability", "CA1401:PInvokesShouldNotBeVisible")]
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        internal static extern IntPtr LoadLibrary(string fileName);

        /// <summary>
        /// Bound to the GdiGradientFill entry point; FillGradientRectangle calls it with two
        /// vertices and one rectangle mesh.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint = "GdiGradientFill", ExactSpelling = true)]
        internal static extern bool GradientFill(IntPtr hdc, TRIVERTEX[] pVertex, UInt32 dwNumVertex, GRADIENT_RECT[] pMesh, UInt32 dwNumMesh, GRADIENT_FILL dwMode);

        /// <summary>
        /// Used by DrawBitMap to stretch a bitmap into a cell and blend it by its per-pixel alpha.
        /// </summary>
        [DllImport("gdi32", EntryPoint = "GdiAlphaBlend")]
        internal static extern bool AlphaBlend(IntPtr hdcDest, int nXOriginDest, int nYOriginDest, int nWidthDest, int nHeightDest, IntPtr hdcSrc, int nXOriginSrc, int nYOriginSrc, int nWidthSrc, int nHeightSrc, BLENDFUNCTION blendFunction);

        [DllImport("gdi32", ExactSpelling = true, SetLastError = true)]
        [ResourceExposure(ResourceScope.None)]
        internal static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32", ExactSpelling = true, SetLastError = true)]
        [ResourceExposure(ResourceScope.None)]
        internal static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32")]
        private static extern bool Polygon(IntPtr hdc, POINT[] lpPoints, int nCount);

        [DllImport("gdi32.dll")]
        internal static extern int BitBlt(IntPtr hdc, int x, int y, int cx, int cy, IntPtr hdcSrc, int x1, int y1, int rop);

        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern int ExcludeClipRect(IntPtr hdc, int nLeft, int nTop, int nRight, int nBottom);

        [DllImport("gdi32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int width, int height);

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        internal static extern IntPtr GetWindowDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("user32.dll")]
        internal static extern bool GetWindowRect(IntPtr hwnd, ref Syncfusion.WinForms.Core.NativePaint.RECT rect);

        /// <summary>
        /// The Graphics whose HDC this instance holds; the rotated-text overload of DrawText draws
        /// through another instance's Graphics instead.
        /// </summary>
        internal readonly Graphics Graphics;

        internal const int WM_USER = 0x400;

        /// <summary>
        /// WM_USER plus 57, the rich edit message for rendering a range of text into a device
        /// context.
        /// </summary>
        internal const int EM_FORMATRANGE = 0x0400 + 57; //WM_USER is 0x400 = 1024

        internal const int WS_EX_TRANSPARENT = 0x20;

        /// <summary>
        /// Passed in the BLENDFUNCTION of DrawBitMap together with AC_SRC_ALPHA: source-over
        /// blending that uses the bitmap's own alpha channel.
        /// </summary>
        internal const byte AC_SRC_OVER = 0x00;

        internal const byte AC_SRC_ALPHA = 0x01;

        /// <summary>
        /// enables HDC to draw Rich TextBox
        /// </summary>
        /// <value>
        /// The rich text box.
        /// </value>
        internal static RichTextBoxExt RichTextBox;

        /// <summary>
        /// BitBlt raster operation that copies source pixels straight to the destination.
        /// </summary>
        internal const int SRCCOPY = 13369376;

        /// <summary>
        /// Set in GetHdc and set back to zero in Dispose; pens, brushes and fonts selected by the
        /// drawing methods stay selected on it between calls.
        /// </summary>
        internal IntPtr Hdc;

        // Font cache to avoid challenging Win32 API with requests for the same font all the time.
        private static readonly Dictionary<string, Dictionary<float, Dictionary<FontStyle, IntPtr>>> FontsCache;

        #region Constructor

        /// <summary>
        /// The HDC is taken at once, so from here until Dispose the Graphics is held for GDI
        /// drawing.
        /// </summary>
        public SpreadsheetPaint(Graphics g)
        {
            Graphics = g;

            GetHdc();
        }

        /// <summary>
        /// Takes the HDC of the Graphics, held until Dispose, and copies the clip region of the
        /// Graphics onto it.
        /// </summary>
        private void GetHdc()
        {
            // The region is made before GetHdc because GDI+ calls on the Graphics are not allowed
            // while its HDC is held.
            IntPtr hrgn = Graphics.Clip.GetHrgn(Graphics);

            Hdc = Graphics.GetHdc();



            // With a transparent mode, text drawn by ExtTextOut leaves the pixels behind the
            // glyphs untouched, so cell fills drawn first stay visible.
            SetBkMode(Hdc, 1); // Transparent

            // SelectClipRgn copies the region into the DC, which is why the handle can be deleted
            // on the next line.
            SelectClipRgn(Hdc, hrgn);

            DeleteObject(hrgn);

        }

        #endregion

        #region Measure

        /// <summary>
        /// Measures one unwrapped line with the cached HFONT of the font selected into Hdc, so the
        /// size matches what ExtTextOut draws; the font stays selected afterwards.
        /// </summary>
        public Size MeasureText(string str, Font font)
        {

            SetFont(font);

            Size size = new Size();

            GetTextExtentPoint32(Hdc, str, str.Length, ref size);

            return size;
        }

        /// <summary>
        /// Does not use Hdc: wrapped text is measured by GDI+ with width as the wrap limit,
        /// unwrapped text by TextRenderer with no limit, and fractions are cut off, so 20.7 becomes
        /// 20.
        /// </summary>
        public Size MeasureText(string text, Font font, int width, bool wrapText)
        {
            SizeF size;
            if (wrapText)
            {
                // A Graphics for a zero window handle is a screen Graphics, which is enough for
                // measuring.
                using (var graphics = Graphics.FromHwnd(IntPtr.Zero))
                {
                    size = graphics.MeasureString(text, font, width);
                }
            }
            else
            {
                size = TextRenderer.MeasureText(text, font);
            }

            return new Size((int)size.Width, (int)size.Height);
        }

        /// <summary>
        /// Asks GDI how many leading characters of str fit in maxWidth pixels, rounded so 99.5
        /// becomes 100, and returns their pixel extent in charFitWidth; the returned size is for
        /// the whole string.
        /// </summary>
        public Size MeasureText(string str, Font font, float maxWidth, out int charFit, out int charFitWidth)
        {

            SetFont(font);

            Size size = new Size();

            int[] charFitA = new int[1];

            // GDI writes one extent per character, so the buffer needs at least str.Length
            // entries; no fewer than 1000 are allocated.
            int[] width = new int[Math.Max(1000, str.Length)];

            GetTextExtentExPoint(Hdc, str, str.Length, (int)Math.Round(maxWidth), charFitA, width, ref size);

            charFit = charFitA[0];

            // The extents are cumulative, so entry charFit - 1 is the width of the first charFit
            // characters; with 3 characters fitting, width[2] is read, and with none fitting the
            // width is 0.
            charFitWidth = (charFit > 0) ? width[charFit - 1] : 0;

            return size;
        }

        #endregion

        #region GDI+

        /// <summary>
        /// Fills through GDI with a solid brush made from the color's red, green and blue for this
        /// one call and deleted at the end of it.
        /// </summary>
        public void FillRectangle(Color color, Rectangle rect)
        {
            IntPtr hbrush = CreateSolidBrush((uint)new RGB(color).ToInt32());

            SelectObject(Hdc, hbrush);

            RECT r = new RECT(rect);

            FillRect(Hdc, ref r, hbrush);

            DeleteObject(hbrush);

        }

        /// <summary>
        /// Fills rect with a horizontal gradient running from color1 at the left edge to color2 at
        /// the right edge.
        /// </summary>
        public void FillGradientRectangle(Color color1, Color color2, Rectangle rect)
        {

            // The single mesh entry joins vertex 0 and vertex 1 of tri as opposite corners of one
            // rectangle.
            GRADIENT_RECT[] m_Rect = {
										 new GRADIENT_RECT( 0, 1 ),
									 };

            // Vertex 0 sits at the top-left with color1 and vertex 1 at the bottom-right with
            // color2.
            TRIVERTEX[] tri = {
								  new TRIVERTEX( rect.X, rect.Y,
									color1.R, color1.G, color1.B, color1.A),

								  new TRIVERTEX( rect.Right, rect.Bottom,
									color2.R, color2.G, color2.B, color2.A),
							  };

            GradientFill(Hdc, tri, 2, m_Rect, 1, GRADIENT_FILL.RECT_H);

        }

        /// <summary>
        /// The managed pen becomes a GDI pen: DashStyle is cast straight to the GDI pen style and
        /// the width is truncated, so a 1.5-pixel pen draws 1 pixel wide.
        /// </summary>
        public void DrawLine(Pen pen, int x1, int y1, int x2, int y2)
        {
            IntPtr hPen = CreatePen((int)pen.DashStyle, (int)pen.Width, (uint)new RGB(pen.Color).ToInt32());

            SelectObject(Hdc, hPen);

            // MoveToEx sets the current position and LineTo draws from it to (x2, y2); GDI leaves
            // out the end pixel of the line.
            MoveToEx(Hdc, x1, y1, IntPtr.Zero);

            LineTo(Hdc, x2, y2);

            DeleteObject(hPen);

        }

        /// <summary>
        /// Outlines rect with a GDI pen built as in DrawLine; the GDI Rectangle call also fills the
        /// inside with the brush selected on Hdc at that moment.
        /// </summary>
        public void DrawRectangle(Pen pen, Rectangle rect)
        {

            IntPtr hPen = CreatePen((int)pen.DashStyle, (int)pen.Width, (uint)new RGB(pen.Color).ToInt32());

            SelectObject(Hdc, hPen);

            RectangleCE(Hdc, rect.Left, rect.Top, rect.Right, rect.Bottom);

            DeleteObject(hPen);

        }

        /// <summary>
        /// Draws one cell's unrotated text. DisplayTextSize must already hold the size of
        /// DisplayText, as GetDisplayText stores it, because alignment offsets are computed from it
        /// rather than measured here.
        /// </summary>
        public void DrawText(Rectangle rect, Rectangle clipRect, SpreadsheetColumn column)
        {

            Padding curPadding = column.GetPadding(false);

            // Padding shrinks the cell: a cell at (10, 20) sized 100x30 with padding 2 on every
            // side becomes (12, 22) sized 96x26.
            rect = new Rectangle(rect.X + curPadding.Left, rect.Y + curPadding.Top, rect.Width - (curPadding.Left + curPadding.Right), rect.Height - (curPadding.Top + curPadding.Bottom));

            if (column.ExcelStyle != null && column.ExcelStyle.WrapText)
            {
                this.DrawWrapText(column, rect, clipRect);
                return;
            }

            Syncfusion.Windows.Forms.Tools.TextAlignment alignment = Syncfusion.Windows.Forms.Tools.TextAlignment.AlignGeneral;

            HorizontalAlignment hAlign = column.GetHorizontalAlignment(ref alignment, column.Grid, column.CellRowColumnIndex, false);

            VerticalAlignment vAlign = column.GetVerticalAlignment(column.Grid, column.CellRowColumnIndex);

            Font font = column.GetDrawingFont();

            Color foreColor = Color.Black;

            if (hAlign == HorizontalAlignment.Right)
            {
                // The text starts its own width left of the right edge; text wider than the cell
                // then starts left of rect.X and clipRect cuts it.
                rect.X = rect.Right - column.DisplayTextSize.Width;
            }
            else if (hAlign == HorizontalAlignment.Center)
            {
                // Centering example: a width of 96 and a text width of 40 leave 56, so X moves by
                // 28; a negative space keeps X, so wide text runs to the right.
                int space = rect.Width - column.DisplayTextSize.Width;
                rect.X = rect.X + (space > 0 ? space / 2 : 0);
            }

            // A style color keeps its red, green and blue at full opacity; without a style only
            // header cells in row 0 or column 0 take a theme color and all others stay black.
            if (column.ExcelStyle != null)
            {
                Color tempColor = column.ExcelStyle.Font.RGBColor;
                foreColor = Color.FromArgb(255, tempColor.R, tempColor.G, tempColor.B);
            }
            else if (column.ExcelStyle == null)
            {
                if (column.RowIndex == 0 || column.ColumnIndex == 0)
                {
                    if (column.Grid.Spreadsheet.IsVisualStyleEnabled)
                        foreColor = column.Grid.Spreadsheet.ThemeStyle.HeaderStyle.ForeColor;
                    else
                        foreColor = GridExcelHelper.GetVisualStyle(column.Grid.Spreadsheet.ThemeName).HeaderForegroundColor;
                }
            }

            // Top alignment, and any value not listed, leaves rect.Y at the padded top.
            switch (vAlign)
            {
                case VerticalAlignment.Center:
                    {
                        int space = rect.Height - column.DisplayTextSize.Height;
                        rect.Y = rect.Y + (space > 0 ? space / 2 : 0);
                        break;
                    }

                case VerticalAlignment.Bottom:
                    {
                        rect.Y = rect.Bottom - column.DisplayTextSize.Height;
                        break;
                    }
            }

            // TextRect records where the text starts after padding and alignment.
            column.TextRect = rect;

            DrawUsingExtTextOut(column.DisplayText, font, foreColor, rect, clipRect);

        }

        /// <summary>
        /// Draws rotated text with GDI+ transforms on paint.Graphics. column.ExcelStyle must not be
        /// null here, since Rotation is read from it after the wrap test.
        /// </summary>
        internal void DrawText(Rectangle rect, Rectangle clipRect, SpreadsheetColumn column, SpreadsheetPaint paint)
        {
            Padding curPadding = column.GetPadding(false);
            rect = new Rectangle(rect.X + curPadding.Left, rect.Y + curPadding.Top, rect.Width - (curPadding.Left + curPadding.Right), rect.Height - (curPadding.Top + curPadding.Bottom));

            Font font = column.GetDrawingFont();

            Color foreColor = Color.Black;

            if (column.ExcelStyle != null && column.ExcelStyle.WrapText)
            {
                this.DrawWrapText(column, rect, clipRect);
                return;
            }

            if (column.ExcelStyle != null)
            {
                Color tempColor = column.ExcelStyle.Font.RGBColor;
                foreColor = Color.FromArgb(255, tempColor.R, tempColor.G, tempColor.B);
            }
            else if (column.ExcelStyle == null)
            {
                if (column.RowIndex == 0 || column.ColumnIndex == 0)
                {
                    if (column.Grid.Spreadsheet.IsVisualStyleEnabled)
                        foreColor = column.Grid.Spreadsheet.ThemeStyle.HeaderStyle.ForeColor;
                    else
                        foreColor = GridExcelHelper.GetVisualStyle(column.Grid.Spreadsheet.ThemeName).HeaderForegroundColor;
                }
            }
            column.TextRect = rect;
            // GDI+ cannot draw on the Graphics while its HDC is held, so the HDC is given back
            // for the rotated text and taken again after it.
            Graphics.ReleaseHdc(Hdc);
            int rotationAngle = column.ExcelStyle.Rotation;
            Brush solidBrush = new SolidBrush(foreColor);
            // The text is measured by GDI+ on paint.Graphics, the same Graphics the DrawString
            // calls below use, so the layout and the drawing agree.
            var width = paint.Graphics.MeasureString(column.DisplayText, font).Width;
            var height = paint.Graphics.MeasureString(column.DisplayText, font).Height;
            // Half the line height times the square root of 2; a 20-pixel line gives 14.14, used
            // to lift the origin for the 45 and 135 cases.
            var hypotenuse = height / 2 * 1.414f; //1.414 square root of 2
            // The text width divided by the square root of 2, the span along each axis of text
            // turned 45 degrees; 100 pixels of text span about 70.7.
            float toPoint = width / (float)1.414;
            // Only these four angles are drawn; for any other Rotation the HDC is given back and
            // taken again with nothing drawn.
            switch (rotationAngle)
            {
                case 135:
                    // Example: a cell at (0, 0) sized 100x100 with text 100 wide and 20 high puts
                    // the origin near (29.3, 15.2).
                    paint.Graphics.TranslateTransform(rect.X + rect.Width - toPoint, rect.Y + rect.Height - (toPoint + (float)hypotenuse));
                    // Angle 135 (clockwise) is drawn as a 45-degree rotation, so the text runs
                    // downward to the bottom-right corner.
                    paint.Graphics.RotateTransform(45);
                    // Text longer than the cell height is laid out in a box one cell height long,
                    // starting width - rect.Height along the rotated baseline.
                    if (width > rect.Height)
                    {
                        paint.Graphics.DrawString(column.DisplayText, font, solidBrush, new RectangleF((int)(width - rect.Height), 0, rect.Height, (int)(height)));
                    }
                    else
                    {
                        paint.Graphics.DrawString(column.DisplayText, font, solidBrush, 0, 0);
                    }
                    // The transform is reset after each case so later GDI+ drawing on this
                    // Graphics is not rotated.
                    paint.Graphics.ResetTransform();
                    break;

                case 45:
                    paint.Graphics.TranslateTransform(rect.X, rect.Y + rect.Height - (float)hypotenuse);
                    // Angle 45 (counterclockwise) is drawn as a 315-degree rotation, so the text
                    // runs upward from the bottom-left corner.
                    paint.Graphics.RotateTransform(315);
                    if (width > rect.Height)
                    {
                        paint.Graphics.DrawString(column.DisplayText, font, solidBrush, new RectangleF(0, 0, rect.Height, (int)(height)));
                    }
                    else
                    {
                        paint.Graphics.DrawString(column.DisplayText, font, solidBrush, 0, 0);
                    }
                    paint.Graphics.ResetTransform();
                    break;

                case 180:
                    // Turned 90 degrees, the text extends left of its origin by its height, so the
                    // origin moves right by height and up from the bottom by the width.
                    paint.Graphics.TranslateTransform(rect.X + height, rect.Y + rect.Height - width);
                    // Angle 180 (text down) is drawn as a 90-degree rotation.
                    paint.Graphics.RotateTransform(90);
                    if (width > rect.Height)
                    {
                        paint.Graphics.DrawString(column.DisplayText, font, solidBrush, new RectangleF(width - rect.Height, 0, rect.Height, height));
                    }
                    else
                    {
                        paint.Graphics.DrawString(column.DisplayText, font, solidBrush, 0, 0);
                    }
                    paint.Graphics.ResetTransform();
                    break;

                case 90:
                    paint.Graphics.TranslateTransform(rect.X + rect.Width - height, rect.Y + rect.Height);
                    // Angle 90 (text up) is drawn as a 270-degree rotation, with the origin at the
                    // bottom-right corner of the cell less one line height.
                    paint.Graphics.RotateTransform(270);
                    if (width > rect.Height)
                    {
                        paint.Graphics.DrawString(column.DisplayText, font, solidBrush, new RectangleF(0, 0, rect.Height, height));
                    }
                    else
                    {
                        paint.Graphics.DrawString(column.DisplayText, font, solidBrush, 0, 0);
                    }
                    paint.Graphics.ResetTransform();
                    break;
            }
            // Takes the HDC again and reapplies the clip so the GDI calls that follow, and
            // Dispose, work on a held HDC.
            GetHdc();
        }

        /// <summary>
        /// Renders the cell's RTF through one shared RichTextBoxExt made on first use; each call
        /// sets its wrap mode, loads the RTF, aligns all text and draws it into Hdc inside the
        /// padded clip.
        /// </summary>
        public void DrawRichText(Rectangle rect, Rectangle clipRect, SpreadsheetColumn column)
        {
            if (RichTextBox == null)
            {
                RichTextBox = new RichTextBoxExt();
            }
            if (column.ExcelStyle != null && column.ExcelStyle.WrapText)
            {
                RichTextBox.WordWrap = true;
                RichTextBox.Multiline = true;
            }
            else
            {
                RichTextBox.WordWrap = false;
                RichTextBox.Multiline = false;
            }
            Padding curPadding = column.GetPadding(false);
            // The clip shrinks by padding plus one pixel per side: (0, 0, 100, 20) with padding 2
            // becomes (3, 3, 94, 14).
            clipRect = new Rectangle(clipRect.X + curPadding.Left + 1, clipRect.Y + curPadding.Top + 1, clipRect.Width - (curPadding.Left + curPadding.Right + 2), clipRect.Height - (curPadding.Top + curPadding.Bottom + 2));
            RichTextBox.Rtf = column.ExcelRange.RichText.RtfText;
            Syncfusion.Windows.Forms.Tools.TextAlignment textAlignment = Syncfusion.Windows.Forms.Tools.TextAlignment.AlignGeneral;
            HorizontalAlignment hAlign = column.GetHorizontalAlignment(ref textAlignment, column.Grid, column.CellRowColumnIndex, true);
            // SelectAll comes before SelectionAlignment so the alignment applies to every
            // paragraph of the loaded RTF.
            RichTextBox.Focus();
            RichTextBox.SelectAll();
            RichTextBox.SelectionAlignment = hAlign;
            RichTextBox.Draw(Hdc, clipRect);
        }

        /// <summary>
        /// Stretches bitmap to cellRect and blends it onto Hdc by its per-pixel alpha, with a
        /// constant opacity of 255.
        /// </summary>
        public void DrawBitMap(Bitmap bitmap, Rectangle cellRect)
        {

            IntPtr dcImage = CreateCompatibleDC(Hdc);

            // AlphaBlend reads its source from a DC, so a GDI copy of the bitmap is selected into
            // a memory DC; dcObject keeps that DC's previous bitmap.
            IntPtr dcObject = SelectObject(dcImage, bitmap.GetHbitmap());

            AlphaBlend(Hdc, cellRect.X, cellRect.Y, cellRect.Width, cellRect.Height, dcImage, 0, 0, bitmap.Width, bitmap.Height, new BLENDFUNCTION(AC_SRC_OVER, 0, 255, AC_SRC_ALPHA));

            // Selecting dcObject back releases the copied bitmap, which is then deleted, and only
            // after that is the memory DC deleted.
            DeleteObject(SelectObject(dcImage, dcObject));

            DeleteDC(dcImage);
        }

        /// <summary>
        /// Splits DisplayText into lines no wider than rect.Width, first at newlines, then at
        /// spaces, then inside words too long for a line, and draws each line one font height below
        /// the last. ExcelStyle must be set, as its color is read.
        /// </summary>
        private void DrawWrapText(SpreadsheetColumn column, Rectangle rect, Rectangle clipRect)
        {
            Syncfusion.Windows.Forms.Tools.TextAlignment textAlignment = Syncfusion.Windows.Forms.Tools.TextAlignment.AlignGeneral;
            HorizontalAlignment hAlign = column.GetHorizontalAlignment(ref textAlignment, column.Grid, column.CellRowColumnIndex, false);
            VerticalAlignment vAlign = column.GetVerticalAlignment(column.Grid, column.CellRowColumnIndex);
            Font font = column.GetDrawingFont();

            int height = font.Height;

            Color tempColor = column.ExcelStyle.Font.RGBColor;
            Color foreColor = Color.FromArgb(255, tempColor.R, tempColor.G, tempColor.B);

            // One pixel is kept back from the width; a cell left with no width draws nothing.
            rect.Width -= 1;

            if (rect.Width <= 0)
            {
                return;
            }

            string[] paragraphs = column.DisplayText.Split(new char[] { '\n' });

            List<string> lines = new List<string>();

            foreach (string paragraph in paragraphs)
            {
                // Runs of spaces count as one break because empty entries are dropped, and a
                // paragraph with no words adds no line.
                string[] tempwords = paragraph.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                int width = 0;
                string tempLine = string.Empty;
                foreach (string tempword in tempwords)
                {

                    string word = tempword;

                    int charFit = 0;
                    int charFitWidth = 0;
                    // Each pass measures the rest of the word plus a space, and charFit - 1 word
                    // characters are taken. Example: a 50-pixel line, 10-pixel letters and
                    // "abcdefgh" take "abcd" on the first pass, leaving "efgh" for the next.
                    do
                    {
                        word = word.Substring(charFit > 1 ? charFit - 1 : charFit);
                        MeasureText(word + ' ', font, rect.Width, out charFit, out charFitWidth);

                        // When nothing fits and the current line is empty or one character long,
                        // one character is forced to fit with a full line width, so the next pass
                        // starts one character further on and the loop keeps moving.
                        if (charFit == 0 && (string.IsNullOrEmpty(tempLine) || tempLine.Length <= 1))
                        {
                            charFit = 1;
                            charFitWidth = rect.Width;
                        }

                        // width sums the pieces on the current line; once it passes rect.Width the
                        // line so far is stored and the new piece starts the next line with its
                        // own width.
                        width += charFitWidth;

                        if (width > rect.Width)
                        {
                            lines.Add(tempLine);
                            tempLine = word.Substring(0, charFit - 1);
                            width = charFitWidth;
                        }
                        else if (charFit != 0)
                        {
                            if (string.IsNullOrEmpty(tempLine))
                            {
                                tempLine = word.Substring(0, charFit - 1);
                            }
                            else
                            {
                                tempLine = tempLine + " " + word.Substring(0, charFit - 1);
                            }
                        }

                    } while (charFit - 1 < word.Length);
                }
                // A paragraph's last line is added after its words; an empty tempLine means
                // nothing was collected.
                if (tempLine != string.Empty)
                {
                    lines.Add(tempLine);
                }
            }

            // Each line is font.Height tall, and the offset applies only when the row is taller
            // than the default row height. Example: 3 lines of 15 in 60 pixels, centered, leave
            // 15, so Y moves by 7.
            switch (vAlign)
            {
                case VerticalAlignment.Center:
                    int rowHeight = height * lines.Count;
                    int space = rect.Height - rowHeight;
                    rect.Y = column.Grid.RowHeights[column.RowIndex] > column.Grid.DefaultRowHeight ? (rect.Y + space / 2) : rect.Y;
                    break;
                case VerticalAlignment.Bottom:
                    int wrapTextHeight = height * lines.Count;
                    rect.Y = column.Grid.RowHeights[column.RowIndex] > column.Grid.DefaultRowHeight ? (rect.Bottom - wrapTextHeight) : rect.Y;
                    break;
            }
            foreach (string line in lines)
            {
                int x = rect.X;

                // Each line is aligned by its own GDI width, measured with the same font that
                // draws it.
                if (hAlign == HorizontalAlignment.Right)
                {
                    int wstr = MeasureText(line, font).Width;
                    x = rect.Right - wstr;
                }
                else if (hAlign == HorizontalAlignment.Center)
                {
                    int wstr = MeasureText(line, font).Width;
                    int space = rect.Width - wstr;
                    x = rect.X + (space > 0 ? space / 2 : 0);
                }

                // Only X and Y of this rectangle set the text origin; clipRect does the clipping.
                Rectangle newRect = new Rectangle(x, rect.Y, rect.Width, rect.Height);

                DrawUsingExtTextOut(line, font, foreColor, newRect, clipRect);

                rect.Y += height;
            }
        }

        /// <summary>
        /// Draws str with rect's top-left as the reference point and cuts it to clipRect through
        /// ETO_CLIPPED; rect's width and height are not used.
        /// </summary>
        private void DrawUsingExtTextOut(string str, Font font, Color color, Rectangle rect, Rectangle clipRect)
        {

            SetFont(font);

            // The text color is set on each call because SetTextColor stays in effect on Hdc until
            // changed.
            SetTextColor(Hdc, new RGB(color).ToInt32());

            RECT r = new RECT(clipRect);

            ExtTextOut(Hdc, rect.X, rect.Y, 4 /* ETO_CLIPPED */, ref r, str, (uint)str.Length, IntPtr.Zero);

        }


        /// <summary>
        /// Draws through user32 DrawText, mapping alignments onto TextFormatFlags, whose values are
        /// the DT_ flags, so the cast passes straight to DrawText. Left adds nothing because
        /// Default is left and top aligned; any other value centers.
        /// </summary>
        private void DrawUsingDrawText(string str, Font font, Color color, Rectangle rect, HorizontalAlignment hAlign, VerticalAlignment vAlign, bool isWrap)
        {

            TextFormatFlags flags = TextFormatFlags.Default;

            if (isWrap)
            {
                flags |= TextFormatFlags.WordBreak;
            }

            switch (hAlign)
            {
                case HorizontalAlignment.Left:
                    flags |= TextFormatFlags.Default;
                    break;
                case HorizontalAlignment.Right:
                    flags |= TextFormatFlags.Right;
                    break;
                default:
                    flags |= TextFormatFlags.HorizontalCenter;
                    break;
            }

            switch (vAlign)
            {
                case VerticalAlignment.Top:
                    flags |= TextFormatFlags.Top;
                    break;
                case VerticalAlignment.Bottom:
                    flags |= TextFormatFlags.Bottom;
                    break;
                default:
                    flags |= TextFormatFlags.VerticalCenter;
                    break;
            }

            SetFont(font);

            // ColorTranslator.ToWin32 gives the COLORREF form that GDI expects.
            SetTextColor(Hdc, ColorTranslator.ToWin32(color));

            RECT r = new RECT(rect);

            DrawText(Hdc, str, str.Length, ref r, (uint)flags);

        }

        /// <summary>
        /// The cached HFONT stays selected into Hdc after the call, and the previous font is not
        /// restored.
        /// </summary>
        private void SetFont(Font font)
        {
            SelectObject(Hdc, GetCachedHFont(font));
        }

        /// <summary>
        /// Looks the font up by name, then size in points, then style, creating missing levels on
        /// the way; a missing handle is made with Font.ToHfont and stored, and handles stay in the
        /// static cache shared by all instances.
        /// </summary>
        private static IntPtr GetCachedHFont(Font font)
        {
            IntPtr hFont = IntPtr.Zero;

            Dictionary<float, Dictionary<FontStyle, IntPtr>> fontStyles;

            if (FontsCache.TryGetValue(font.Name, out fontStyles))
            {
                // We have the font name ....

                Dictionary<FontStyle, IntPtr> sizes;

                if (fontStyles.TryGetValue(font.Size, out sizes))
                {
                    // .... got the size too ....
                    sizes.TryGetValue(font.Style, out hFont);
                    // .... and maybe the right FontStyle  :)
                }
                else
                {
                    // .... no size yet, create a new entry ....
                    fontStyles[font.Size] = new Dictionary<FontStyle, IntPtr>();
                }
            }
            else
            {
                // .... nothing (the font) yet, create a new entry ....
                FontsCache[font.Name] = new Dictionary<float, Dictionary<FontStyle, IntPtr>>();
                FontsCache[font.Name][font.Size] = new Dictionary<FontStyle, IntPtr>();
            }

            // Zero means not cached, both for a missing style entry and for a level created just
            // above.
            if (hFont == IntPtr.Zero)
            {
                // ... if we got no index to the FontStyle then save fonts handle
                FontsCache[font.Name][font.Size][font.Style] = hFont = font.ToHfont();
            }

            return hFont;
        }

        /// <summary>
        /// Copies from a device context compatible with the control's window into the bitmap's
        /// Graphics. The source offset is the origin.
        /// </summary>
        internal static void DrawToBitMap(Bitmap bitmap, Control c)
        {
            // The bitmap's Graphics gives the destination DC and the control's window Graphics
            // only gives a DC for CreateCompatibleDC.
            var graphics1 = Graphics.FromImage(bitmap);
            IntPtr dc1 = graphics1.GetHdc();

            var graphics2 = Graphics.FromHwnd(c.Handle);
            IntPtr dc2 = graphics2.GetHdc();

            var r = c.ClientRectangle;

            IntPtr bitmapDC = CreateCompatibleDC(dc2);
            // GetHbitmap makes a GDI copy of the bitmap, so the blit source is that copy as it was
            // at this point.
            IntPtr oldBitmap = SelectObject(bitmapDC, bitmap.GetHbitmap());

            // The copied area is the control's client size, placed at its client origin in the
            // bitmap.
            BitBlt(dc1, r.X, r.Y, r.Width, r.Height, bitmapDC, 0, 0, SRCCOPY);

            graphics1.ReleaseHdc(dc1);
            graphics2.ReleaseHdc(dc2);

            // The previous bitmap goes back into the memory DC and the copy it replaced is
            // deleted, then the DC itself.
            DeleteObject(SelectObject(bitmapDC, oldBitmap));
            DeleteDC(bitmapDC);
        }

        /// <summary>
        /// Paints a one-pixel solid border in a fixed color on the whole window, non-client area
        /// included: the frame is drawn in a memory bitmap the size of the window rectangle, then
        /// copied with the inner area excluded so only the border ring changes.
        /// </summary>
        internal static void DrawControlBorder(ref Message m)
        {
            Color borderColor = ColorTranslator.FromHtml("#646464");
            Color backColor = Color.White;

            Syncfusion.WinForms.Core.NativePaint.RECT rect = default(Syncfusion.WinForms.Core.NativePaint.RECT);
            // Only the width and height of the screen rectangle are used, since the window DC's
            // origin is the window's own top-left corner.
            GetWindowRect(m.HWnd, ref rect);

            IntPtr hdc = GetWindowDC(m.HWnd);

            if (hdc != IntPtr.Zero)
            {
                IntPtr hDCMem = CreateCompatibleDC(hdc);
                if (hDCMem != IntPtr.Zero)
                {
                    IntPtr hBitmap = CreateCompatibleBitmap(hdc, rect.Width, rect.Height);
                    if (hBitmap != IntPtr.Zero)
                    {
                        int borderWidth = 1;

                        IntPtr hOld = SelectObject(hDCMem, hBitmap);

                        Graphics graphics = Graphics.FromHdc(hDCMem);

                        Pen pen = new Pen(borderColor);

                        Rectangle ClientRect = new Rectangle(0,
                                                             0,
                                                             rect.Width,
                                                             rect.Height);
                        graphics.FillRectangle(new SolidBrush(backColor), ClientRect);
                        ControlPaint.DrawBorder(graphics, ClientRect, borderColor, ButtonBorderStyle.Solid);


                        graphics.Dispose();
                        pen.Dispose();
                        // Excluding the inner rectangle keeps the BitBlt below off the inside of
                        // the window; on a 200x100 window the area from (1, 1) to (199, 99) is
                        // excluded, leaving the outer pixel ring.
                        ExcludeClipRect(hdc, borderWidth, borderWidth,
                                        rect.Width - borderWidth,
                                        rect.Height - borderWidth);
                        BitBlt(hdc, 0, 0, rect.Width, rect.Height, hDCMem, 0, 0, SRCCOPY);
                        // The previous bitmap is selected back first, as GDI cannot delete a
                        // bitmap still selected into a DC.
                        SelectObject(hDCMem, hOld);
                        DeleteObject(hBitmap);
                        DeleteDC(hDCMem);
                    }
                }
                // The window DC is released whether or not the memory DC and bitmap could be made.
                ReleaseDC(m.HWnd, hdc);
            }
        }

        /// <summary>
        /// Fills and outlines a small right triangle in color at the top-right corner of rect, with
        /// corners at that corner, 7 pixels left of it and 7 pixels below it.
        /// </summary>
        internal void DrawTriangle(Color color, Rectangle rect)
        {
            POINT[] pts = new POINT[3];
            pts[0] = new POINT(rect.Right, rect.Top);
            pts[1] = new POINT(rect.Right - 7, rect.Top);
            pts[2] = new POINT(rect.Right, rect.Top + 7);

            IntPtr hbrush = CreateSolidBrush((uint)new RGB(color).ToInt32());
            SelectObject(Hdc, hbrush);
            Pen pen = new Pen(color);
            // A Pen built from a color alone is solid and 1 pixel wide, so the GDI pen is too.
            IntPtr hPen = CreatePen((int)pen.DashStyle, (int)pen.Width, (uint)new RGB(color).ToInt32());
            SelectObject(Hdc, hPen);
            Polygon(Hdc, pts, 3);
            DeleteObject(hPen);
            DeleteObject(hbrush);
        }

        /// <summary>
        /// Returns the text to show in a cell of cellSize and stores its GDI size in
        /// column.DisplayTextSize. Text that fits is kept; General-format numbers that do not fit
        /// are shortened; other text loses spaces and, if still too wide, becomes a row of '#'.
        /// </summary>
        internal string GetDisplayText(SpreadsheetGrid grid, SpreadsheetColumn column, Size cellSize)
        {

            string str = column.DisplayText;

            Font font = column.GetDrawingFont();

            string format = column.ExcelRange.NumberFormat;

            // Plain numbers in General format first take their text from the grid's exponential
            // formatting.
            if (!column.HasDateTime && column.HasNumber && format.Equals("General"))
            {
                str = grid.GetExponentialFormatText(column);
            }
            // Null or empty text returns at once and leaves DisplayTextSize as it was.
            if (string.IsNullOrEmpty(str))
                return str;

            column.DisplayTextSize = MeasureText(str, font);

            int width = column.DisplayTextSize.Width;

            if (width <= cellSize.Width)
            {
                return str;
            }

            double value;
            // Only text that double.TryParse accepts, using the current culture, takes the number
            // path.
            if (format.Equals("General") && !column.HasError && !column.HasDateTime && double.TryParse(str, out value)) //error check only for invaid field 
            {
                // Only text that parses as a number takes this path.

                string[] formats = new string[] { "G10", "G9", "G8", "G7", "G6", "G5", "G4", "G3", "G2", "G1", "####", "###", "##", "#" };

                // Each G format keeps fewer significant digits, so 3.14159265 gives "3.14159265"
                // under G10 and "3.142" under G4; the last four entries are used as literal text,
                // from four '#' down to one.
                for (int i = 0; i < formats.Length; i++)
                {
                    str = i <= 9 ? value.ToString(formats[i]) : formats[i];

                    column.DisplayTextSize = MeasureText(str, font);

                    width = column.DisplayTextSize.Width;

                    // Stops at the first form strictly narrower than the cell; when none is, str
                    // ends as a single '#' whatever its width.
                    if (width < cellSize.Width)
                    {
                        break;
                    }
                }
            }

            else
            {
                // Spaces are removed left to right, remeasuring each time, until the text fits or
                // none remain; "a b c" becomes "ab c" and then "abc".
                if (str.Contains(" "))
                {
                    int index = 0;
                    while (width > cellSize.Width)
                    {
                        index = str.IndexOf(" ");
                        if (index < 0)
                        {
                            break;
                        }
                        str = str.Remove(index, 1);
                        column.DisplayTextSize = MeasureText(str, font);
                        width = column.DisplayTextSize.Width;
                    }

                    if (width <= cellSize.Width)
                    {
                        return str;
                    }
                }


                // Text still too wide becomes as many '#' as it has characters; DisplayTextSize
                // keeps the size of the last measured text, not of the '#' string.
                char[] array = str.ToCharArray();

                for (int i = 0; i < array.Length; i++)
                {
                    array[i] = '#';
                }

                str = new string(array);
            }
            return str;
        }
        #endregion

        #region IDisposable

        /// <summary>
        /// Releases the HDC through Dispose(true) so the Graphics can be used by GDI+ again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes the clip region from the HDC, releases it to the Graphics and clears the stored handle, so a second Dispose
        /// does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {

            // With disposing false nothing is released, since the HDC belongs to the managed
            // Graphics.
            if (!disposing)

                return;

            if (Hdc != IntPtr.Zero)
            {
                // The clip is cleared before the HDC is given back, so the region copied in GetHdc
                // does not remain on the DC.
                SelectClipRgn(Hdc, IntPtr.Zero);

                Graphics.ReleaseHdc(Hdc);

                Hdc = IntPtr.Zero;
            }
        }
        #endregion
    }
}
