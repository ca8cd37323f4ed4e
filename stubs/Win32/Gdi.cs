/*
 * Keeps GDI drawing state for each device context in static tables and paints through
 * System.Drawing. CreateSolidBrush and CreatePen store colours and pen records under numbered
 * handles, and SelectObject files them into a context's state. The shape and text calls then open
 * a Graphics on the handle, apply the stored clip and draw with that state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Text;
using DrawingRectangle = System.Drawing.Rectangle;

namespace Win32Stub
{
    /// <summary>
    /// Stand-in for the drawing calls of gdi32 under mono: a device context handed out by
    /// Graphics.GetHdc is, under mono, the drawing surface of that Graphics, so the calls draw on
    /// it through System.Drawing. Brushes and pens are handles of this class; a font is the
    /// handle Font.ToHfont gives. Each device context keeps its selected brush, pen, font, text
    /// colour, text alignment, clip and current point. win32stub.c calls these methods.
    /// </summary>
    public static class Gdi
    {
        private const int HandleBase = 0x51000000;
        private static readonly object gate = new object();
        private static readonly Dictionary<long, object> objects = new Dictionary<long, object>();
        private static readonly Dictionary<long, DcState> states = new Dictionary<long, DcState>();
        private static readonly Dictionary<long, Font> fonts = new Dictionary<long, Font>();
        private static int next = 1;

        private sealed class PenInfo
        {
            internal int Style;
            internal int Width;
            internal Color Color;
        }

        /// <summary>
        /// A new context starts with no brush and no pen, so shapes are neither filled nor outlined
        /// until one is selected, unlike GDI, where a context starts with a white brush and a black
        /// pen.
        /// </summary>
        private sealed class DcState
        {
            internal Color? Brush;
            internal PenInfo Pen;
            internal IntPtr Font;
            internal Color TextColor = Color.Black;
            internal int TextAlign;
            internal Region Clip;
            internal Point Position;
        }

        private static Color FromColorRef(int colorRef)
        {
            return Color.FromArgb(colorRef & 0xFF, (colorRef >> 8) & 0xFF, (colorRef >> 16) & 0xFF);
        }

        private static IntPtr Add(object value)
        {
            lock (gate)
            {
                int id = HandleBase + next++;
                objects[id] = value;
                return new IntPtr(id);
            }
        }

        private static DcState State(IntPtr hdc)
        {
            lock (gate)
            {
                DcState state;
                if (!states.TryGetValue(hdc.ToInt64(), out state))
                    states[hdc.ToInt64()] = state = new DcState();
                return state;
            }
        }

        private static Graphics Open(IntPtr hdc, DcState state)
        {
            Graphics graphics = Graphics.FromHdc(hdc);
            if (state.Clip != null)
                graphics.Clip = state.Clip;
            return graphics;
        }

        public static IntPtr CreateSolidBrush(int color)
        {
            return Add(FromColorRef(color));
        }

        public static IntPtr CreatePen(int style, int width, int color)
        {
            return Add(new PenInfo { Style = style, Width = Math.Max(1, width), Color = FromColorRef(color) });
        }

        /// <summary>
        /// Returns 1 even for a handle never made here, unlike GDI, which returns zero for an
        /// invalid handle.
        /// </summary>
        public static int DeleteObject(IntPtr handle)
        {
            lock (gate)
            {
                objects.Remove(handle.ToInt64());
                fonts.Remove(handle.ToInt64());
            }
            return 1;
        }

        public static IntPtr SelectObject(IntPtr hdc, IntPtr handle)
        {
            if (hdc == IntPtr.Zero || handle == IntPtr.Zero)
                return IntPtr.Zero;
            DcState state = State(hdc);
            object value;
            lock (gate)
            {
                objects.TryGetValue(handle.ToInt64(), out value);
            }
            // A brush or pen gives back zero, unlike GDI, which returns the object it replaces;
            // any handle not made here is taken as a font.
            if (value is Color)
            {
                state.Brush = (Color)value;
            }
            else if (value is PenInfo)
            {
                state.Pen = (PenInfo)value;
            }
            else if (value == null)
            {
                IntPtr previous = state.Font;
                state.Font = handle;
                return previous;
            }
            return IntPtr.Zero;
        }

        public static int SetTextColor(IntPtr hdc, int color)
        {
            if (hdc == IntPtr.Zero)
                return 0;
            DcState state = State(hdc);
            int previous = ColorTranslator.ToWin32(state.TextColor);
            state.TextColor = FromColorRef(color);
            return previous;
        }

        public static int SetBkMode(IntPtr hdc, int mode)
        {
            // Ignores the mode: text is always drawn without a background, whereas GDI returns the
            // previous mode and fills behind text when the mode is opaque.
            return 1;
        }

        public static int SetTextAlign(IntPtr hdc, int mode)
        {
            if (hdc == IntPtr.Zero)
                return 0;
            DcState state = State(hdc);
            int previous = state.TextAlign;
            state.TextAlign = mode;
            return previous;
        }

        public static int SelectClipRgn(IntPtr hdc, IntPtr region)
        {
            if (hdc == IntPtr.Zero)
                return 0;
            DcState state = State(hdc);
            try
            {
                state.Clip = region == IntPtr.Zero ? null : Region.FromHrgn(region);
            }
            catch (Exception)
            {
                state.Clip = null;
            }
            // Always reports a simple region, even when the clip is cleared or unreadable, where
            // GDI reports the real complexity or an error.
            return 2; // SIMPLEREGION
        }

        public static int FillRect(IntPtr hdc, IntPtr rect, IntPtr brush)
        {
            if (hdc == IntPtr.Zero || rect == IntPtr.Zero)
                return 0;
            object value;
            lock (gate)
            {
                objects.TryGetValue(brush.ToInt64(), out value);
            }
            // Only handles from CreateSolidBrush paint here; GDI also accepts a system colour
            // index plus one.
            if (!(value is Color))
                return 0;
            DrawingRectangle r = ReadRect(rect);
            using (Graphics graphics = Open(hdc, State(hdc)))
            using (SolidBrush solid = new SolidBrush((Color)value))
                graphics.FillRectangle(solid, r);
            return 1;
        }

        public static int MoveToEx(IntPtr hdc, int x, int y, IntPtr point)
        {
            if (hdc == IntPtr.Zero)
                return 0;
            DcState state = State(hdc);
            if (point != IntPtr.Zero)
            {
                Marshal.WriteInt32(point, 0, state.Position.X);
                Marshal.WriteInt32(point, 4, state.Position.Y);
            }
            state.Position = new Point(x, y);
            return 1;
        }

        public static int LineTo(IntPtr hdc, int x, int y)
        {
            if (hdc == IntPtr.Zero)
                return 0;
            DcState state = State(hdc);
            Point from = state.Position;
            state.Position = new Point(x, y);
            if (state.Pen == null || state.Pen.Style == 5)
                return 1;
            // DrawLine paints the end point too, whereas GDI's LineTo stops one pixel short of it.
            using (Graphics graphics = Open(hdc, state))
            using (Pen pen = MakePen(state.Pen))
                graphics.DrawLine(pen, from, new Point(x, y));
            return 1;
        }

        public static int Rectangle(IntPtr hdc, int left, int top, int right, int bottom)
        {
            if (hdc == IntPtr.Zero)
                return 0;
            DcState state = State(hdc);
            using (Graphics graphics = Open(hdc, state))
            {
                if (state.Brush.HasValue)
                {
                    using (SolidBrush solid = new SolidBrush(state.Brush.Value))
                        graphics.FillRectangle(solid, left, top, right - left, bottom - top);
                }
                if (state.Pen != null && state.Pen.Style != 5)
                {
                    using (Pen pen = MakePen(state.Pen))
                        graphics.DrawRectangle(pen, left, top, right - left - 1, bottom - top - 1);
                }
            }
            return 1;
        }

        public static int Polygon(IntPtr hdc, IntPtr points, int count)
        {
            if (hdc == IntPtr.Zero || points == IntPtr.Zero || count < 2)
                return 0;
            DcState state = State(hdc);
            Point[] corners = new Point[count];
            for (int i = 0; i < count; i++)
                corners[i] = new Point(Marshal.ReadInt32(points, i * 8), Marshal.ReadInt32(points, i * 8 + 4));
            using (Graphics graphics = Open(hdc, state))
            {
                if (state.Brush.HasValue)
                {
                    using (SolidBrush solid = new SolidBrush(state.Brush.Value))
                        graphics.FillPolygon(solid, corners);
                }
                if (state.Pen != null && state.Pen.Style != 5)
                {
                    using (Pen pen = MakePen(state.Pen))
                        graphics.DrawPolygon(pen, corners);
                }
            }
            return 1;
        }

        public static int GradientFill(IntPtr hdc, IntPtr vertex, int vertexCount, IntPtr mesh, int meshCount, int mode)
        {
            // A triangle mesh (mode 2) is refused with 0 here, while GDI fills it.
            if (hdc == IntPtr.Zero || vertex == IntPtr.Zero || mesh == IntPtr.Zero || mode > 1)
                return 0;
            using (Graphics graphics = Open(hdc, State(hdc)))
            {
                for (int i = 0; i < meshCount; i++)
                {
                    int upper = Marshal.ReadInt32(mesh, i * 8);
                    int lower = Marshal.ReadInt32(mesh, i * 8 + 4);
                    if (upper >= vertexCount || lower >= vertexCount)
                        continue;
                    Point p1;
                    Point p2;
                    Color c1 = ReadVertex(vertex, upper, out p1);
                    Color c2 = ReadVertex(vertex, lower, out p2);
                    DrawingRectangle r = DrawingRectangle.FromLTRB(Math.Min(p1.X, p2.X), Math.Min(p1.Y, p2.Y), Math.Max(p1.X, p2.X), Math.Max(p1.Y, p2.Y));
                    if (r.Width <= 0 || r.Height <= 0)
                        continue;
                    using (LinearGradientBrush brush = new LinearGradientBrush(r, c1, c2, mode == 0 ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
                        graphics.FillRectangle(brush, r);
                }
            }
            return 1;
        }

        public static int GetTextExtentPoint32(IntPtr hdc, IntPtr text, int count, IntPtr size)
        {
            if (size == IntPtr.Zero)
                return 0;
            string s = count > 0 && text != IntPtr.Zero ? Marshal.PtrToStringUni(text, count) : string.Empty;
            Size measured = Measure(hdc, s);
            Marshal.WriteInt32(size, 0, measured.Width);
            Marshal.WriteInt32(size, 4, measured.Height);
            return 1;
        }

        public static int GetTextExtentExPoint(IntPtr hdc, IntPtr text, int count, int maxExtent, IntPtr fit, IntPtr extents, IntPtr size)
        {
            string s = count > 0 && text != IntPtr.Zero ? Marshal.PtrToStringUni(text, count) : string.Empty;
            int fitted = 0;
            int limit = Math.Min(s.Length, 256);
            Font font = FontOf(hdc == IntPtr.Zero ? IntPtr.Zero : State(hdc).Font);
            using (Bitmap bitmap = hdc == IntPtr.Zero ? new Bitmap(1, 1) : null)
            using (Graphics graphics = bitmap != null ? Graphics.FromImage(bitmap) : Graphics.FromHdc(hdc))
            {
                int limitWidth = limit > 0 ? Measure(graphics, font, s.Substring(0, limit)).Width : 0;
                for (int i = 1; i <= s.Length; i++)
                {
                    // Past the first 256 characters, widths are scaled from the 256-character
                    // width rather than measured, so they can differ from GDI's.
                    int width = i < limit ? Measure(graphics, font, s.Substring(0, i)).Width : limitWidth * i / limit;
                    if (extents != IntPtr.Zero)
                        Marshal.WriteInt32(extents, (i - 1) * 4, width);
                    if (width <= maxExtent)
                        fitted = i;
                }
                if (fit != IntPtr.Zero)
                    Marshal.WriteInt32(fit, fitted);
                if (size != IntPtr.Zero)
                {
                    Size whole = Measure(graphics, font, s);
                    Marshal.WriteInt32(size, 0, whole.Width);
                    Marshal.WriteInt32(size, 4, whole.Height);
                }
            }
            return 1;
        }

        public static int TextOut(IntPtr hdc, int x, int y, IntPtr text, int count)
        {
            string s = count > 0 && text != IntPtr.Zero ? Marshal.PtrToStringUni(text, count) : string.Empty;
            return DrawTextAt(hdc, x, y, s, DrawingRectangle.Empty);
        }

        public static int ExtTextOut(IntPtr hdc, int x, int y, int options, IntPtr rect, IntPtr text, int count, IntPtr dx)
        {
            string s = count > 0 && text != IntPtr.Zero ? Marshal.PtrToStringUni(text, count) : string.Empty;
            // Only the clipping flag is read; the opaque flag and the dx spacing array are
            // ignored, while GDI uses both.
            DrawingRectangle clip = (options & 4) != 0 && rect != IntPtr.Zero ? ReadRect(rect) : DrawingRectangle.Empty;
            return DrawTextAt(hdc, x, y, s, clip);
        }

        private static int DrawTextAt(IntPtr hdc, int x, int y, string s, DrawingRectangle clip)
        {
            if (hdc == IntPtr.Zero || s.Length == 0)
                return 1;
            DcState state = State(hdc);
            Font font = FontOf(state.Font);
            using (Graphics graphics = Open(hdc, state))
            {
                if (!clip.IsEmpty)
                    graphics.IntersectClip(clip);
                Size size = Measure(graphics, font, s);
                // Baseline alignment (24) contains the bottom bit and is drawn as bottom here, and
                // the update-current-position flag is ignored, unlike GDI.
                int horizontal = state.TextAlign & 6;
                if (horizontal == 6)
                    x -= size.Width / 2;
                else if (horizontal == 2)
                    x -= size.Width;
                if ((state.TextAlign & 8) != 0)
                    y -= size.Height;
                using (SolidBrush brush = new SolidBrush(state.TextColor))
                    graphics.DrawString(s, font, brush, x, y, StringFormat.GenericTypographic);
            }
            return 1;
        }

        private static Size Measure(IntPtr hdc, string s)
        {
            DcState state = hdc == IntPtr.Zero ? new DcState() : State(hdc);
            Font font = FontOf(state.Font);
            if (hdc == IntPtr.Zero)
            {
                using (Bitmap bitmap = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                    return Measure(graphics, font, s);
            }
            using (Graphics graphics = Graphics.FromHdc(hdc))
                return Measure(graphics, font, s);
        }

        private static Size Measure(Graphics graphics, Font font, string s)
        {
            int height = (int)Math.Ceiling(font.GetHeight(graphics));
            if (s.Length == 0)
                return new Size(0, height);
            SizeF size = graphics.MeasureString(s, font, PointF.Empty, StringFormat.GenericTypographic);
            return new Size((int)Math.Ceiling(size.Width), Math.Max(height, (int)Math.Ceiling(size.Height)));
        }

        private static Pen MakePen(PenInfo info)
        {
            Pen pen = new Pen(info.Color, info.Width);
            if (info.Style >= 1 && info.Style <= 4)
                pen.DashStyle = (DashStyle)info.Style;
            return pen;
        }

        private static DrawingRectangle ReadRect(IntPtr rect)
        {
            int left = Marshal.ReadInt32(rect, 0);
            int top = Marshal.ReadInt32(rect, 4);
            int right = Marshal.ReadInt32(rect, 8);
            int bottom = Marshal.ReadInt32(rect, 12);
            return DrawingRectangle.FromLTRB(left, top, right, bottom);
        }

        private static Color ReadVertex(IntPtr vertex, int index, out Point point)
        {
            IntPtr at = new IntPtr(vertex.ToInt64() + index * 16);
            point = new Point(Marshal.ReadInt32(at, 0), Marshal.ReadInt32(at, 4));
            int r = (ushort)Marshal.ReadInt16(at, 8) >> 8;
            int g = (ushort)Marshal.ReadInt16(at, 10) >> 8;
            int b = (ushort)Marshal.ReadInt16(at, 12) >> 8;
            return Color.FromArgb(r, g, b);
        }

        [DllImport("gdiplus", ExactSpelling = true)]
        private static extern int GdipGetFamily(IntPtr font, out IntPtr family);

        [DllImport("gdiplus", ExactSpelling = true, CharSet = CharSet.Unicode)]
        private static extern int GdipGetFamilyName(IntPtr family, StringBuilder name, int language);

        [DllImport("gdiplus", ExactSpelling = true)]
        private static extern int GdipGetFontSize(IntPtr font, out float size);

        [DllImport("gdiplus", ExactSpelling = true)]
        private static extern int GdipGetFontStyle(IntPtr font, out int style);

        [DllImport("gdiplus", ExactSpelling = true)]
        private static extern int GdipGetFontUnit(IntPtr font, out int unit);

        /// <summary>
        /// The font of a font handle (under mono the handle Font.ToHfont gives is the font
        /// itself); the control font when the handle is none.
        /// </summary>
        private static Font FontOf(IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return System.Windows.Forms.Control.DefaultFont;
            lock (gate)
            {
                Font font;
                if (fonts.TryGetValue(handle.ToInt64(), out font))
                    return font;
            }
            Font made = System.Windows.Forms.Control.DefaultFont;
            try
            {
                IntPtr family;
                float size;
                int style;
                int unit;
                StringBuilder name = new StringBuilder(64);
                if (GdipGetFamily(handle, out family) == 0 && GdipGetFamilyName(family, name, 0) == 0
                    && GdipGetFontSize(handle, out size) == 0 && GdipGetFontStyle(handle, out style) == 0
                    && GdipGetFontUnit(handle, out unit) == 0 && size > 0)
                    made = new Font(name.ToString(), size, (FontStyle)style, (GraphicsUnit)unit);
            }
            catch (Exception)
            {
            }
            lock (gate)
            {
                fonts[handle.ToInt64()] = made;
            }
            return made;
        }
    }
}
