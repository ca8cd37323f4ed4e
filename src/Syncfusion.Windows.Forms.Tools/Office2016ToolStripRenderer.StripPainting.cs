/*
 * Paints strip-level parts for the tool strip renderer: theme-composited text, ribbon panel
 * captions, the non-client borders of tool strips, and strip backgrounds chosen by strip type and
 * color scheme. Text goes through an off-screen 32-bit DIB: the target pixels are copied in, the
 * theme API draws composited text over them, and the result is copied back, with TextRenderer used
 * when no theme handle opens. Caption and border painters work in window coordinates: they take
 * the window DC, draw into a BufferedGraphics for the needed bounds, render it and then release
 * the DC. Background painting dispatches on the concrete ToolStrip type to a helper whose bool
 * result it returns. Colors come mostly from the ToolStipOffice2016ColorScheme property, and the
 * Colorful scheme reads Office2016ColorTable.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Syncfusion.Windows.Forms.Tools.Win32API;

    public partial class Office2016ToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Draws sText inside rcText on g's device context with the window theme's composited text
        /// API. The pixels under rcText are first copied into a top-down 32-bit memory bitmap, the
        /// text is drawn onto that copy, and the copy is blitted back. Native handles are released
        /// in reverse order of acquisition: the selected objects, then the font and bitmap, the
        /// memory DC, the Graphics HDC and finally the theme handle.
        /// </summary>
        internal void DrawThemeText(Graphics g, IntPtr hWnd, Rectangle rcText, string sText, Font font, Color textColor, bool useMnemonic, ContentAlignment textAlign, RightToLeft itemAlignment)
        {
            // Touch scale factor, applied only on displays above 120 DPI with touch mode on; for
            // example, a 9 pt font becomes 10.8 pt.
            double touch = 1.2;
            if (g.DpiX > 120 && IsTouchModeEnabled)
            {
                font = new Font(font.FontFamily, font.Size * (float)touch);
            }
            // A zero handle means no theme data for this window, so control goes to the
            // TextRenderer branch at the end.
            IntPtr theme = DwmAPI.OpenThemeData(hWnd, "CompositedWindow::Window");
            if (theme != System.IntPtr.Zero)
            {
                // GetHdc locks g for GDI use, so no Graphics drawing may happen on g until
                // ReleaseHdc runs below.
                IntPtr hdc = g.GetHdc();
                if (hdc != IntPtr.Zero)
                {
                    IntPtr memdc = WindowsAPI.CreateCompatibleDC(hdc);
                    if (memdc != IntPtr.Zero)
                    {
                        // Bitmap size equals the text rectangle, so the copy-in, the drawing and
                        // the copy-back all use the same cx by cy area.
                        int cx = rcText.Width, cy = rcText.Height;

                        BITMAPINFO_FLAT bmi = new BITMAPINFO_FLAT();
                        bmi.bmiHeader_biSize = Marshal.SizeOf(typeof(BITMAPINFOHEADER));
                        // A negative height makes the DIB top-down, so bitmap row 0 is the top row
                        // of rcText, matching the RECT built at the origin below.
                        bmi.bmiHeader_biHeight = -cy;
                        bmi.bmiHeader_biWidth = cx;
                        bmi.bmiHeader_biPlanes = 1;
                        // 32 bits per pixel, uncompressed RGB, which gives the composited text API
                        // room for a per-pixel alpha byte.
                        bmi.bmiHeader_biBitCount = 32;
                        bmi.bmiHeader_biCompression = (int)BI_COMPRESSION.BI_RGB;

                        IntPtr pvBits = IntPtr.Zero;

                        // pvBits receives the address of the DIB's pixel memory; the method does
                        // not read it afterwards.
                        IntPtr hbitmap = WindowsAPI.CreateDIBSection(memdc,
                                                                 ref bmi,
                                                                 (int)DIB_Color_Mode.DIB_RGB_COLORS,
                                                                 ref pvBits,
                                                                 IntPtr.Zero,
                                                                 0);
                        if (hbitmap != IntPtr.Zero)
                        {
                            // ToHfont creates a new GDI font handle, which is deleted after it is
                            // deselected at the end of this block.
                            IntPtr fontHandle = font.ToHfont();
                            // Keeps the previously selected font and bitmap so both can be put
                            // back before the new ones are deleted.
                            IntPtr oldFont = WindowsAPI.SelectObject(memdc, fontHandle);
                            IntPtr oldBits = WindowsAPI.SelectObject(memdc, hbitmap);
                            DwmAPI.DTTOPTS dttopts = new DwmAPI.DTTOPTS();
                            // When textColor is Color.Empty, crText keeps its zeroed default while
                            // the TEXTCOLOR flag is still set, so the text comes out with color
                            // value 0.
                            if (textColor != Color.Empty)
                            {
                                // Packs the color as a GDI COLORREF with red in the low byte;
                                // R=0x12, G=0x34, B=0x56 gives 0x563412. Alpha is dropped.
                                uint color = (uint)textColor.R + ((uint)textColor.G << 8) + ((uint)textColor.B << 16);
                                dttopts.crText = (int)color;
                            }
                            // dwSize is taken from the marshalled layout of the struct, so it
                            // follows any change to the DTTOPTS definition.
                            dttopts.dwSize = Marshal.SizeOf<DwmAPI.DTTOPTS>(dttopts);
                            dttopts.dwFlags = DwmAPI.DttFlags.COMPOSITED |
                                              DwmAPI.DttFlags.TEXTCOLOR |
                                              DwmAPI.DttFlags.GLOWSIZE;
                            // The GLOWSIZE flag makes this zero take effect, so no glow halo is
                            // drawn around the text.
                            dttopts.iGlowSize = 0;

                            uint adjustSize = 13369376;
                            // Copies the cx by cy area at rcText from the target DC into the
                            // bitmap, so the text is composed over the existing background instead
                            // of over an empty bitmap.
                            WindowsAPI.BitBlt(memdc, 0, 0, cx, cy, hdc, rcText.X, rcText.Y, adjustSize);

                            // Origin-based rectangle, because drawing happens in bitmap
                            // coordinates and not in rcText's coordinates.
                            Win32API.RECT rect = new Win32API.RECT(0, 0, cx, cy);

                            Win32API.DrawTextFormatFlags flags;

                            // When the owning ToolstripEx allows menu text alignment, textAlign
                            // picks the flags. Otherwise reading order alone decides between
                            // right-aligned RTL text and left-aligned text, both centred
                            // vertically on a single line.
                            if (ToolstripEx != null && ToolstripEx.AllowMenuTextAlignment)
                            {
                                if (textAlign == ContentAlignment.BottomCenter)
                                {
                                    // DT_BOTTOM and DT_VCENTER only take effect together with
                                    // DT_SINGLELINE, which is why each bottom and middle case
                                    // includes it.
                                    flags = Win32API.DrawTextFormatFlags.DT_CENTER | Win32API.DrawTextFormatFlags.DT_BOTTOM | Win32API.DrawTextFormatFlags.DT_SINGLELINE; //Text-Align Bottom Center
                                }
                                else if (textAlign == ContentAlignment.TopCenter)
                                {
                                    // The top variants leave out DT_SINGLELINE, so line breaks
                                    // embedded in sText start new lines there.
                                    flags = Win32API.DrawTextFormatFlags.DT_CENTER; //Text-Align Top Center
                                }
                                else if (textAlign == ContentAlignment.MiddleCenter)
                                {
                                    flags = Win32API.DrawTextFormatFlags.DT_CENTER | Win32API.DrawTextFormatFlags.DT_VCENTER | Win32API.DrawTextFormatFlags.DT_SINGLELINE; //Text-Align Middle Center
                                }
                                else if (textAlign == ContentAlignment.BottomRight)
                                {
                                    flags = Win32API.DrawTextFormatFlags.DT_RIGHT | Win32API.DrawTextFormatFlags.DT_BOTTOM | Win32API.DrawTextFormatFlags.DT_SINGLELINE; //Text-Align Bottom Right
                                }
                                else if (textAlign == ContentAlignment.TopRight)
                                {
                                    flags = Win32API.DrawTextFormatFlags.DT_RIGHT; //Text-Align Top Right
                                }
                                else if (textAlign == ContentAlignment.MiddleRight)
                                {
                                    flags = Win32API.DrawTextFormatFlags.DT_RIGHT | Win32API.DrawTextFormatFlags.DT_VCENTER | Win32API.DrawTextFormatFlags.DT_SINGLELINE; //Text-Align Middle Right
                                }
                                else if (textAlign == ContentAlignment.BottomLeft)
                                {
                                    flags = Win32API.DrawTextFormatFlags.DT_BOTTOM | Win32API.DrawTextFormatFlags.DT_SINGLELINE; //Text-Align Bottom Left
                                }
                                else if (textAlign == ContentAlignment.TopLeft)
                                {
                                    flags = Win32API.DrawTextFormatFlags.DT_TOP; //Text-Align Top Left
                                }
                                else
                                {
                                    // Any value not matched above, MiddleLeft included, ends up
                                    // here.
                                    flags = Win32API.DrawTextFormatFlags.DT_VCENTER | Win32API.DrawTextFormatFlags.DT_SINGLELINE; //Text-Align Middle Left
                                }
                            }
                            else if (itemAlignment == RightToLeft.Yes)
                            {
                                // Right-aligned with right-to-left reading order for items whose
                                // alignment is RightToLeft.Yes.
                                flags = Win32API.DrawTextFormatFlags.DT_RIGHT |
                                        Win32API.DrawTextFormatFlags.DT_VCENTER |
                                        Win32API.DrawTextFormatFlags.DT_SINGLELINE |
                                        Win32API.DrawTextFormatFlags.DT_RTLREADING;
                            }
                            else
                            {
                                flags = Win32API.DrawTextFormatFlags.DT_VCENTER |
                                        Win32API.DrawTextFormatFlags.DT_SINGLELINE | Win32API.DrawTextFormatFlags.DT_LEFT;
                            }
                            // With DT_NOPREFIX unset, '&' underlines the character after it:
                            // "&File" shows File with F underlined, and "&&" shows a single
                            // ampersand.
                            if (!useMnemonic)
                            {
                                flags |= Win32API.DrawTextFormatFlags.DT_NOPREFIX;
                            }
                            // A length of -1 makes the API measure sText up to its terminating
                            // null, so the whole string is drawn.
                            DwmAPI.DrawThemeTextEx(theme, memdc, 0, 0, sText, -1, flags, ref rect, ref dttopts);

                            // Copies the bitmap, now holding background plus text, back to rcText
                            // on the target DC.
                            WindowsAPI.BitBlt(hdc, rcText.X, rcText.Y, cx, cy, memdc, 0, 0, adjustSize);

                            WindowsAPI.SelectObject(memdc, oldFont);
                            // The original objects go back into the memory DC before the font and
                            // bitmap are deleted, so neither is deleted while still selected.
                            WindowsAPI.SelectObject(memdc, oldBits);

                            WindowsAPI.DeleteObject(fontHandle);
                            WindowsAPI.DeleteObject(hbitmap);
                        }
                        // The memory DC is deleted even when the DIB could not be created.
                        WindowsAPI.DeleteDC(memdc);
                    }
                    g.ReleaseHdc(hdc);
                }
                // The theme handle is closed on every path that opened it, including when GetHdc
                // returned zero.
                DwmAPI.CloseThemeData(theme);
            }
            else
            {
                // The fallback uses default flags, so textAlign, useMnemonic and itemAlignment
                // have no effect here.
                TextFormatFlags textFormatFlags = TextFormatFlags.Default;

                TextRenderer.DrawText(g, sText, font, rcText, textColor, textFormatFlags);
            }
        }

        /// <summary>
        /// Only records e.AffectedBounds in imageMargin and reports the call as handled; nothing is
        /// drawn.
        /// </summary>
        private bool PaintImageMargin(ToolStripRenderEventArgs e)
        {
            imageMargin = e.AffectedBounds;

            return true;
        }

        /// <summary>
        /// Paints the caption of Ribbon.
        /// </summary>
        /// <param name="ts">Ribbon FileToolStrip object that is painted.</param>
        public void DrawCaption(ToolStrip ts)
        {
            // panel is used only for picking the background color below; it is null when the
            // strip's parent is not a RibbonPanel.
            RibbonPanel panel = ts.Parent as RibbonPanel;

            if (ToolStripRendererUtils.HasCaption(ts, Office12ToolStripRenderer.ERENDERTYPE.Normal))
            {
                IntPtr hwnd = ts.Handle;
                Syncfusion.Windows.Forms.Tools.Win32API.RECT rect = new Syncfusion.Windows.Forms.Tools.Win32API.RECT();
                // GetWindowRect gives the window in screen coordinates, which is used to shift the
                // caption bounds into window-DC coordinates.
                if (WindowsAPI.GetWindowRect(hwnd, ref rect))
                {
                    IntPtr hdc = WindowsAPI.GetWindowDC(hwnd);
                    if (hdc != IntPtr.Zero)
                    {
                        Rectangle rect1 = ToolStripRendererUtils.GetCaptionBounds(ts, Office12ToolStripRenderer.ERENDERTYPE.Normal);
                        rect1.X -= rect.left;
                        // The caption bounds are turned window-relative: with the window at (100,
                        // 200) and the caption at (110, 260), rect1 starts at (10, 60).
                        rect1.Y -= rect.top;

                        // Drawing goes into an off-screen buffer sized to rect1 and reaches the
                        // window DC only when Render is called.
                        using (BufferedGraphics bufGraphics = BufferedGraphicsManager.Current.Allocate(hdc, rect1))
                        {
                            Graphics g = bufGraphics.Graphics;

                            // Color precedence: white, then the color table's CaptionBackColor,
                            // then a fixed color for the DarkGray, White and Black schemes; high
                            // contrast overrides all of them.
                            Color clr = Color.White;
                            if (office2016ColorTable != null)
                            {
                                clr =this.Office2016ColorTable.CaptionBackColor;
                            }

                            if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                            {
                                clr = ColorTranslator.FromHtml("#b2b2b2");
                            }
                            else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                            {
                                clr = ColorTranslator.FromHtml("#ffffff");
                            }
                            if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                            {
                                clr = ColorTranslator.FromHtml("#363636");
                            }

                            if (panel != null)
                            {
                                if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                                {
                                    clr = ColorTranslator.FromHtml("#b2b2b2");
                                }
                                else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                                {
                                    clr = ColorTranslator.FromHtml("#ffffff");
                                }
                                if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                                {
                                    clr = ColorTranslator.FromHtml("#363636");
                                }
                            }
                            if (SystemInformation.HighContrast)
                            {
                                // In high contrast the caption background is black whatever the
                                // scheme.
                                clr = Color.Black;
                            }
                            using (Brush bgbrush = new SolidBrush(clr))
                            {
                                g.FillRectangle(bgbrush, rect1);
                            }

                            Font font = ToolStripRendererUtils.GetCaptionFont(ts);
                            // The text rectangle starts from the caption's size; the launcher
                            // width is taken off its right side when the strip has a launcher.
                            Rectangle txtRect = new Rectangle(0, 0, rect1.Width, rect1.Height);

                            if (ToolStripRendererUtils.HasLauncher(ts))
                            {
                                txtRect.Width -= LAUNCHER_SIZE;
                            }

                            TextFormatFlags tff = ToolStripRendererUtils.GetCaptionFormat(ts);
                            // Text color precedence: grey by default, CaptionForeColor from the
                            // color table only in the Colorful scheme, fixed colors for DarkGray
                            // and Black, and SystemColors.MenuText in high contrast.
                            Color textclr = ColorTranslator.FromHtml("#666666");
                            if (this.Office2016ColorTable != null)
                            {
                                if (toolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                                {
                                    textclr = this.Office2016ColorTable.CaptionForeColor;
                                }
                            }
                            if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                            {
                                textclr = ColorTranslator.FromHtml("#232323");
                            }
                            if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                            {
                                textclr = ColorTranslator.FromHtml("#ffffff");
                            }
                            // Moves the caption text up one pixel within its rectangle.
                            txtRect.Y -= 1;
                            if (SystemInformation.HighContrast)
                            {
                                textclr = SystemColors.MenuText;
                            }
                            TextRenderer.DrawText(g, ts.Text, font, txtRect, textclr, tff);

                            // The launcher is painted after the text so it sits on top of the
                            // caption background.
                            PaintLauncher(g, rect1, ts as IToolStripExSupport2);

                            // Render copies the buffered caption to the window DC; nothing is
                            // visible before this call.
                            bufGraphics.Render();
                        }
                    }
                    // The window DC is released after the BufferedGraphics is disposed, on every
                    // path where GetWindowDC succeeded.
                    WindowsAPI.ReleaseDC(hwnd, hdc);
                }
            }
        }

        /// <summary>
        /// Returns true and sets pColor to the tab group's color when the strip's ribbon panel
        /// belongs to a tab group; otherwise returns false and leaves pColor as passed in.
        /// </summary>
        private bool IsGroupedToolStrip(ToolStrip ts, ref Color pColor)
        {
            bool result = false;
            if (ts != null)
            {
                RibbonPanel panel = GetParentPanel(ts);
                if (panel != null)
                {
                    ToolStripTabGroup grp = panel.GetTabGroup();
                    if (grp != null)
                    {
                        pColor = grp.Color;
                        result = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Draws the Border for connected ToolStripStyle Controls.
        /// </summary>
        protected virtual void DrawEtchedBorders(ToolStrip ts)
        {
            // Paints a rounded outline band around the whole window, non-client area included,
            // through the window DC.
            IntPtr hwnd = ts.Handle;
            Syncfusion.Windows.Forms.Tools.Win32API.RECT rect = new Syncfusion.Windows.Forms.Tools.Win32API.RECT();
            if (WindowsAPI.GetWindowRect(hwnd, ref rect))
            {
                IntPtr hdc = WindowsAPI.GetWindowDC(hwnd);
                if (hdc != IntPtr.Zero)
                {
                    // Window-relative bounds covering the full window size.
                    Rectangle rect1 = new Rectangle(0, 0, rect.Width, rect.Height);
                    // Clips away the interior, so the fill and outline below only reach a band of
                    // 2 pixels at left, top and bottom and 3 at right; a 100 by 30 window excludes
                    // (2, 2) to (97, 28).
                    WindowsAPI.ExcludeClipRect(hdc, rect1.X + 2, rect1.Y + 2, rect1.Right - 3, rect1.Bottom - 2);
                    using (BufferedGraphics bufGraphics = BufferedGraphicsManager.Current.Allocate(hdc, rect1))
                    {
                        Graphics g = bufGraphics.Graphics;

                        GraphicsState state = g.Save();

                        // The rounded region with radius 1 keeps the fill off the window's corner
                        // pixels.
                        using (Region r = RendererUtils.GetRoundedRegion(rect1, 1))
                        {
                            // clr stays Color.Empty, which has zero alpha and so draws an
                            // invisible outline, unless the strip is a grouped ToolStripEx.
                            Color clr = Color.Empty;
                            Color grpColor = Color.Empty;
                            bool isGroupColor = IsGroupedToolStrip(ts, ref grpColor);

                            g.SmoothingMode = SmoothingMode.AntiAlias;

                            using (Brush bgbrush = new SolidBrush(this.Office2016ColorTable.ToolStripBackColor))
                            {
                                g.FillRegion(bgbrush, r);
                            }

                            if (isGroupColor)
                            {
                                if (ts is ToolStripEx)
                                {
                                    clr = this.Office2016ColorTable.ToolStripSpliterColor;
                                }
                            }
                            using (Pen borderpen = new Pen(clr))
                            {
                                if (!isGroupColor)
                                {
                                    // For non-grouped strips the outline rectangle shrinks by one
                                    // so its right and bottom edges fall on the last pixel inside
                                    // the window instead of one past it.
                                    rect1.Width -= 1;
                                    rect1.Height -= 1;
                                }
                                g.DrawPolygon(borderpen, RendererUtils.GetRoundedPolygon(rect1, 1));
                            }

                        }

                        // Restores the smoothing mode and any other state saved before drawing,
                        // before the buffer is rendered.
                        g.Restore(state);

                        bufGraphics.Render();
                    }
                    WindowsAPI.ReleaseDC(hwnd, hdc);
                }
            }
        }

        /// <summary>
        /// Finds the RibbonPanel that hosts ts. When ts sits inside the drop-down of a
        /// CollapsedDropDownButton, the search moves to the parent of the strip holding that
        /// button, so a collapsed group still resolves to its panel; returns null when no
        /// RibbonPanel is found.
        /// </summary>
        private RibbonPanel GetParentPanel(ToolStrip ts)
        {
            Control c = ts.Parent;
            if (c is ToolStripDropDown)
            {
                ToolStripDropDown drp = c as ToolStripDropDown;
                if (drp.OwnerItem is CollapsedDropDownButton)
                {
                    CollapsedDropDownButton collapsedBtn = drp.OwnerItem as CollapsedDropDownButton;
                    ToolStrip currentToolStrip = collapsedBtn.GetCurrentParent();
                    if (currentToolStrip != null)
                    {
                        c = currentToolStrip.Parent;
                    }
                }
            }
            return c as RibbonPanel;
        }

        /// <summary>
        /// Draws the separator border at the right edge of a ToolStrip hosted in a RibbonPanel.
        /// </summary>
        /// <param name="ts">ToolStrip whose border is drawn.</param>
        public void DrawBorders(ToolStrip ts)
        {
            // Strips with BorderStyle None get no border at all.
            if (ts is IToolStripExSupport2)
            {
                if ((ts as IToolStripExSupport2).BorderStyle == ToolStripExBorderStyle.None)
                    return;

                ToolStripRendererUtils.GetBorderStyle(ts);
            }
            IntPtr hwnd = ts.Handle;
            RibbonPanel panel = ts.Parent as RibbonPanel;


            if (panel != null)
            {
                // ribbon is null when the panel lives in a RibbonControlPopup, in which case the
                // popup's color table is adopted for this renderer.
                RibbonControlAdv ribbon = panel.Parent as RibbonControlAdv;

                if (ribbon == null && panel.Parent is RibbonControlAdv.RibbonControlPopup)
                    this.Office2016ColorTable = ((panel.Parent as RibbonControlAdv.RibbonControlPopup).Office2016ColorTable);

                Syncfusion.Windows.Forms.Tools.Win32API.RECT rect = new Syncfusion.Windows.Forms.Tools.Win32API.RECT();
                if (WindowsAPI.GetWindowRect(hwnd, ref rect))
                {
                    IntPtr hdc = WindowsAPI.GetWindowDC(hwnd);
                    if (hdc != IntPtr.Zero)
                    {
                        // A 3-pixel column at the window's right edge: a 200-pixel-wide window
                        // gives x from 197 to 199.
                        Rectangle rect1 = new Rectangle(rect.Width - 3, 0, 3, rect.Height);
                        // Light grey default, kept when the panel's scheme matches none of the
                        // cases below.
                        Brush clrBrush = new SolidBrush(Color.FromArgb(241, 241, 241));

                        Color clr = Color.Empty;

                        using (BufferedGraphics bufGraphics = BufferedGraphicsManager.Current.Allocate(hdc, rect1))
                        {
                            Graphics g = bufGraphics.Graphics;

                            GraphicsState state = g.Save();

                            if (panel.Office2016ColorScheme == Office2016ColorScheme.DarkGray)
                            {
                                clrBrush = new SolidBrush(Color.FromArgb(178, 178, 178));
                                // Each scheme sets both the column fill and the separator line
                                // color.
                                clr = ColorTranslator.FromHtml("#969696");
                            }
                            else if (panel.Office2016ColorScheme == Office2016ColorScheme.Black)
                            {
                                clrBrush = new SolidBrush(Color.FromArgb(54, 54, 54));
                                clr = ColorTranslator.FromHtml("#585858");
                            }
                            else if (panel.Office2016ColorScheme == Office2016ColorScheme.White)
                            {
                                clrBrush = new SolidBrush(Color.White);
                                clr = ColorTranslator.FromHtml("#d2d2d2");
                            }
                            else if (panel.Office2016ColorScheme == Office2016ColorScheme.Colorful)
                            {
                                clrBrush = new SolidBrush(this.Office2016ColorTable.ToolStripBackColor);
                                clr = this.Office2016ColorTable.ToolStripSpliterColor;
                            }
                            {
                                // Fills the whole 3-pixel column, then draws a one-pixel line at
                                // Right - 2, which is window x = width - 2.
                                g.FillRectangle(clrBrush, rect1);

                                if (rect1.Height > 0 && rect1.Width > 0)
                                {
                                    using (Pen borderpen = new Pen(clr))
                                    {
                                        // With the Advanced splitter style the line runs the full
                                        // height; otherwise it is inset 3 pixels at the top and 4
                                        // at the bottom, so a 90-pixel-high window gets a line
                                        // from y 3 to 86.
                                        if (ribbon != null && ribbon.SplitterStyle == ToolStripExSplitterStyle.Advanced)
                                            g.DrawLine(borderpen, rect1.Right - 2, rect1.Top - 1, rect1.Right - 2, rect1.Bottom);
                                        else
                                            g.DrawLine(borderpen, rect1.Right - 2, rect1.Top + 3, rect1.Right - 2, rect1.Bottom - 4);
                                    }
                                }
                            }

                            g.Restore(state);

                            bufGraphics.Render();
                        }
                        // The brush is disposed only after the buffer has been rendered, since the
                        // scheme branches may replace it.
                        clrBrush.Dispose();
                        WindowsAPI.ReleaseDC(hwnd, hdc);
                    }
                }
            }

        }

        private bool PaintDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Drop-down buttons get the same background as ordinary buttons.
            return PaintButtonBackground(e);
        }

        /// <summary>
        /// Only a MiniToolBar gets a one-pixel border, colored by scheme; the call still reports
        /// success for every strip, so no other border is drawn for them here.
        /// </summary>
        private bool PaintToolStripBorder(ToolStripRenderEventArgs e)
        {
            if (e.ToolStrip is MiniToolBar)
            {
                if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                {
                    ControlPaint.DrawBorder(e.Graphics, e.ToolStrip.ClientRectangle,
                                         ColorTranslator.FromHtml("#e1e1e1"), ButtonBorderStyle.Solid);
                }
                else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                {
                    ControlPaint.DrawBorder(e.Graphics, e.ToolStrip.ClientRectangle,
                                         ColorTranslator.FromHtml("#5e5e5e"), ButtonBorderStyle.Solid);
                }
                else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                {
                    ControlPaint.DrawBorder(e.Graphics, e.ToolStrip.ClientRectangle,
                                         ColorTranslator.FromHtml("#e1e1e1"), ButtonBorderStyle.Solid);
                }
                else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                {
                    ControlPaint.DrawBorder(e.Graphics, e.ToolStrip.ClientRectangle,
                                         ColorTranslator.FromHtml("#e1e1e1"), ButtonBorderStyle.Solid);
                }
            }

            return true;
        }

        /// <summary>
        /// Type checks run in order and the first match wins, so types listed before
        /// ToolStripDropDown take priority over the general drop-down painter.
        /// </summary>
        private bool PaintToolStripBackground(ToolStripRenderEventArgs e)
        {
            bool result = false;
            if (e.ToolStrip is BottomToolstrip)
            {
                result = PaintBottomToolstripBackground(e);
            }
            else if (e.ToolStrip is ContextMenuStripEx)
            {
                result = PaintContextMenuBackground(e);
            }
            else if (e.ToolStrip is MenuStrip)
            {
                result = PaintMenuBackground(e);
            }
            else if (e.ToolStrip is ToolStripGalleryDropDown)
            {
                result = PaintToolStripGalleryDropDownBackground(e);
            }
            else if (e.ToolStrip is StatusStrip)
            {
                result = PaintStatusStripBackground(e);
            }
            else if (e.ToolStrip is ToolStripDropDown)
            {
                result = PaintDropdownBackground(e);
            }
            else
            {
                // The grouped painter is tried first; when it returns false, short-circuit
                // evaluation falls through to the plain toolbar painter.
                result = PaintGroupedToolbarBackground(e) || PaintToolbarBackground(e);
            }
            return result;            
        }

        /// <summary>
        /// Fills the toolbar with its scheme color; a strip with zero width or height is skipped
        /// and the method returns false.
        /// </summary>
        private bool PaintToolbarBackground(ToolStripRenderEventArgs e)
        {
            bool result = false;
            ToolStrip ts = e.ToolStrip;
            if (ts != null)
            {
                if (ts.Size.Height > 0)
                {
                    if (ts.Size.Width > 0)
                    {
                        bool selected = RendererHelper.GetIsSelected(ts);
                        Rectangle rect1 = new Rectangle(Point.Empty, ts.Size);
                        Graphics g = e.Graphics;
                        if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                        {
                            {
                                // Both gradient stops use the same color, so the brush paints a
                                // uniform fill.
                                using (LinearGradientBrush bgBrush = new LinearGradientBrush(rect1,
                                    ColorTranslator.FromHtml("#F1F1F1"), ColorTranslator.FromHtml("#F1F1F1"), LinearGradientMode.Vertical))
                                {
                                    // Register the rendering point location for the background translation. 
                                    PanelItemRenderEventArgs panelRenderEventArgs = e as PanelItemRenderEventArgs;
                                    if (panelRenderEventArgs != null)
                                    {
                                        // For panel item rendering the brush is offset by the
                                        // panel strip's location.
                                        Point centerPoint = panelRenderEventArgs.PanelStrip.Location;
                                        bgBrush.TranslateTransform(-centerPoint.X, -centerPoint.Y, MatrixOrder.Append);
                                    }

                                    g.FillRectangle(bgBrush, rect1);
                                    g.DrawRectangle(new Pen(Color.Black), rect1);
                                }
                            }
                        }
                        else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                        {
                            {
                                using (LinearGradientBrush bgBrush = new LinearGradientBrush(rect1,
                                    ColorTranslator.FromHtml("#B2B2B2"), ColorTranslator.FromHtml("#B2B2B2"), LinearGradientMode.Vertical))
                                {
                                    // Register the rendering point location for the background translation. 
                                    PanelItemRenderEventArgs panelRenderEventArgs = e as PanelItemRenderEventArgs;
                                    if (panelRenderEventArgs != null)
                                    {
                                        Point centerPoint = panelRenderEventArgs.PanelStrip.Location;
                                        bgBrush.TranslateTransform(-centerPoint.X, -centerPoint.Y, MatrixOrder.Append);
                                    }

                                    g.FillRectangle(bgBrush, rect1);
                                }
                            }

                        }
                        else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                        {
                            {
                                using (LinearGradientBrush bgBrush = new LinearGradientBrush(rect1,
                                    ColorTranslator.FromHtml("#363636"), ColorTranslator.FromHtml("#363636"), LinearGradientMode.Vertical))
                                {
                                    // Register the rendering point location for the background translation. 
                                    PanelItemRenderEventArgs panelRenderEventArgs = e as PanelItemRenderEventArgs;
                                    if (panelRenderEventArgs != null)
                                    {
                                        Point centerPoint = panelRenderEventArgs.PanelStrip.Location;
                                        bgBrush.TranslateTransform(-centerPoint.X, -centerPoint.Y, MatrixOrder.Append);
                                    }

                                    g.FillRectangle(bgBrush, rect1);
                                }

                            }

                        }

                        else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                        {
                            {
                                using (LinearGradientBrush bgBrush = new LinearGradientBrush(rect1,
                                    ColorTranslator.FromHtml("#F1F1F1"), ColorTranslator.FromHtml("#F1F1F1"), LinearGradientMode.Vertical))
                                {
                                    // Register the rendering point location for the background translation. 
                                    PanelItemRenderEventArgs panelRenderEventArgs = e as PanelItemRenderEventArgs;
                                    if (panelRenderEventArgs != null)
                                    {
                                        Point centerPoint = panelRenderEventArgs.PanelStrip.Location;
                                        bgBrush.TranslateTransform(-centerPoint.X, -centerPoint.Y, MatrixOrder.Append);
                                    }

                                    g.FillRectangle(bgBrush, rect1);
                                }

                            }
                        }
                        // Final solid fill for the scheme; it covers the whole of rect1 painted
                        // above, so its color is the one left visible.
                        if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                        {
                            using (SolidBrush bgBrush = new SolidBrush(Color.White))
                            {
                                g.FillRectangle(bgBrush, rect1);
                            }
                        }
                        else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                        {
                            using (SolidBrush bgBrush = new SolidBrush(ColorTranslator.FromHtml("#B2B2B2")))
                            {
                                g.FillRectangle(bgBrush, rect1);
                            }
                        }
                        else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                        {
                            using (SolidBrush bgBrush = new SolidBrush(ColorTranslator.FromHtml("#363636")))
                            {
                                g.FillRectangle(bgBrush, rect1);
                            }
                        }
                        else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                        {
                            using (SolidBrush bgBrush = new SolidBrush(this.Office2016ColorTable.ToolStripBackColor))
                            {
                                g.FillRectangle(bgBrush, rect1);
                            }
                        }

                        // When a ToolStripEx shows its drop-down button, the strip is filled once
                        // more: the table's ToolStripBackColor for Colorful, and fixed colors for
                        // the other schemes.
                        if (e.ToolStrip is ToolStripEx && (e.ToolStrip as ToolStripEx).DropDownButton != null && (e.ToolStrip as ToolStripEx).DropDownButton.Visible)
                        {
                            using (SolidBrush toolstipBackground = new SolidBrush(this.Office2016ColorTable.ToolStripBackColor))
                            {
                                if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                                {
                                    toolstipBackground.Color = ColorTranslator.FromHtml("#B2B2B2");
                                }
                                if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                                {
                                    toolstipBackground.Color = ColorTranslator.FromHtml("#363636");
                                }
                                if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                                {
                                    toolstipBackground.Color = Color.White;
                                }
                                g.FillRectangle(toolstipBackground, rect1);
                            }                            
                        }
                        // Reports the background as painted even when the scheme matched none of
                        // the branches above.
                        result = true;
                    }
                }
            }
            return result;            
        }


        /// <summary>
        /// Reports nothing painted, so the dispatcher always falls through to the plain toolbar
        /// painter.
        /// </summary>
        private bool PaintGroupedToolbarBackground(ToolStripRenderEventArgs e)
        {
            return false;
        }

        private bool PaintDropdownBackground(ToolStripRenderEventArgs e)
        {
            bool result = false;
            Rectangle bounds = e.AffectedBounds;
            Color clr = Color.Empty;
            // SimplifiedOverflowDropDown and other drop-downs share a color in Black, differ in
            // DarkGray and Colorful. A scheme with no case leaves clr as Color.Empty, which fills
            // with zero alpha.
            switch (this.ToolStipOffice2016ColorScheme)
            {
                case Office2016ColorScheme.Black:
                    clr = e.ToolStrip is SimplifiedOverflowDropDown ? ColorTranslator.FromHtml("#363636") : ColorTranslator.FromHtml("#363636");
                    break;
                case Office2016ColorScheme.DarkGray:
                    clr = e.ToolStrip is SimplifiedOverflowDropDown ? ColorTranslator.FromHtml("#B2B2B2") : ColorTranslator.FromHtml("#f0f0f0");
                    break;
                case Office2016ColorScheme.White:
                    clr = e.ToolStrip is SimplifiedOverflowDropDown ? Color.White : ColorTranslator.FromHtml("#ffffff");
                    break;
                case Office2016ColorScheme.Colorful:
                    clr = e.ToolStrip is SimplifiedOverflowDropDown ? this.Office2016ColorTable.ToolStripBackColor : this.Office2016ColorTable.DropDownBackColor;
                    break;
            }
            using (SolidBrush fill = new SolidBrush(clr))
            {
                Graphics g = e.Graphics;

                // Fills only e.AffectedBounds, not the whole strip.
                g.FillRectangle(fill, bounds);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Reports nothing painted, so status strips get no background from this renderer.
        /// </summary>
        bool PaintStatusStripBackground(ToolStripRenderEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Draws a 2 by 2 white square and then a dark grey one offset one pixel up-left. For point
        /// (10, 10), white covers 9..10 and grey covers 8..9, and the overlapping pixel (9, 9) ends
        /// up grey because the grey square is drawn last.
        /// </summary>
        private void DrawCornerPoint(Graphics g, Point point)
        {
            g.FillRectangle(Brushes.White, new Rectangle(point.X - 1, point.Y - 1, 2, 2));
            g.FillRectangle(Brushes.DarkGray, new Rectangle(point.X - 2, point.Y - 2, 2, 2));
        }

       
    }
}
