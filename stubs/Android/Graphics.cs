// Stand-in for Android.Graphics (the platform's 2D drawing API): a host API, not rebuilt. Shapes and paints
// keep the values given to them; drawing on a canvas draws nothing. A path keeps its outline (arcs sampled), so a
// region set from it hit-tests the shape.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Graphics
{
    /// <summary>An ARGB color.</summary>
    public struct Color
    {
        public Color(int argb)
        {
            A = (byte)((argb >> 24) & 0xff);
            R = (byte)((argb >> 16) & 0xff);
            G = (byte)((argb >> 8) & 0xff);
            B = (byte)(argb & 0xff);
        }

        public Color(int r, int g, int b)
            : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static Color Black => new Color(0, 0, 0);
        public static Color White => new Color(255, 255, 255);
        public static Color Gray => new Color(128, 128, 128);
        public static Color Red => new Color(255, 0, 0);
        public static Color SkyBlue => new Color(135, 206, 235);
        public static Color Transparent => new Color(0, 0, 0, 0);

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public static Color Argb(int a, int r, int g, int b) => new Color(r, g, b, a);

        public static Color Rgb(int r, int g, int b) => new Color(r, g, b);

        public static int GetRedComponent(int color) => (color >> 16) & 0xff;
        public static int GetGreenComponent(int color) => (color >> 8) & 0xff;
        public static int GetBlueComponent(int color) => color & 0xff;

        /// <summary>Parses "#RRGGBB" or "#AARRGGBB".</summary>
        public static Color ParseColor(string colorString)
        {
            // Only hex strings parse here. Android's parseColor also accepts colour names such as
            // "red", which this stub rejects with ArgumentException.
            if (string.IsNullOrEmpty(colorString) || colorString[0] != '#' || (colorString.Length != 7 && colorString.Length != 9))
            {
                throw new ArgumentException("Unknown color");
            }

            var value = Convert.ToUInt32(colorString.Substring(1), 16);
            if (colorString.Length == 7)
            {
                value |= 0xff000000;
            }

            return new Color((int)value);
        }

        public static implicit operator int(Color color) => color.ToArgb();

        public static bool operator ==(Color left, Color right) => left.ToArgb() == right.ToArgb();

        public static bool operator !=(Color left, Color right) => !(left == right);

        public override bool Equals(object obj) => obj is Color other && this == other;

        public override int GetHashCode() => ToArgb();
    }

    public class Point
    {
        public int X;
        public int Y;

        public Point()
        {
        }

        public Point(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    public class PointF
    {
        public float X;
        public float Y;

        public PointF()
        {
        }

        public PointF(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    public class Rect : Java.Lang.Object
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public Rect()
        {
        }

        public Rect(int left, int top, int right, int bottom)
        {
            Set(left, top, right, bottom);
        }

        public void Set(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public int Width() => Right - Left;
        public int Height() => Bottom - Top;
        public int CenterX() => (Left + Right) / 2;
        public int CenterY() => (Top + Bottom) / 2;

        public bool Contains(int x, int y) => Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;

        public bool Contains(Rect r) => Left < Right && Top < Bottom && Left <= r.Left && Top <= r.Top && Right >= r.Right && Bottom >= r.Bottom;

        public float ExactCenterX() => (Left + Right) * 0.5f;
        public float ExactCenterY() => (Top + Bottom) * 0.5f;
    }

    public class RectF : Java.Lang.Object
    {
        public float Left;
        public float Top;
        public float Right;
        public float Bottom;

        public RectF()
        {
        }

        public RectF(float left, float top, float right, float bottom)
        {
            Set(left, top, right, bottom);
        }

        public RectF(Rect rect)
            : this(rect.Left, rect.Top, rect.Right, rect.Bottom)
        {
        }

        public void Set(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
        public float CenterX() => (Left + Right) / 2;
        public float CenterY() => (Top + Bottom) / 2;

        public bool Contains(float x, float y) => Left < Right && Top < Bottom && x >= Left && x < Right && y >= Top && y < Bottom;

        public bool Contains(RectF r) => Left < Right && Top < Bottom && Left <= r.Left && Top <= r.Top && Right >= r.Right && Bottom >= r.Bottom;

        public bool Intersects(float left, float top, float right, float bottom) => Left < right && left < Right && Top < bottom && top < Bottom;
    }

    public enum TypefaceStyle
    {
        Normal,
        Bold,
        Italic,
        BoldItalic
    }

    /// <summary>A font: its family name and style.</summary>
    public class Typeface : Java.Lang.Object
    {
        Typeface(string family, TypefaceStyle style)
        {
            Family = family;
            Style = style;
        }

        public string Family { get; }
        public TypefaceStyle Style { get; }

        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);

        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName, style);

        public static Typeface Create(Typeface family, TypefaceStyle style) => new Typeface(family?.Family, style);

        /// <summary>
        /// No asset is read and the path becomes the family name, whereas Android loads the font
        /// file and fails when it is missing.
        /// </summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path, TypefaceStyle.Normal);
    }

    /// <summary>Decodes images: the host has no drawable resources, so there is no bitmap to decode.</summary>
    public static class BitmapFactory
    {
        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => null;
    }

    public class ColorFilter : Java.Lang.Object
    {
    }

    public class Bitmap : Java.Lang.Object
    {
        public int Width { get; private set; }
        public int Height { get; private set; }

        public enum Config
        {
            Argb8888
        }

        public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap { Width = width, Height = height };
    }

    /// <summary>A paint: the colors, stroke and text settings used to draw.</summary>
    public class Paint : Java.Lang.Object
    {
        public enum Style
        {
            Fill,
            Stroke,
            FillAndStroke
        }

        public class FontMetrics
        {
            public float Ascent;
            public float Bottom;
            public float Descent;
            public float Leading;
            public float Top;
        }

        public Paint()
        {
        }

        public Paint(PaintFlags flags)
        {
            Flags = flags;
        }

        public Color Color { get; set; } = Color.Black;
        public int Alpha { get => Color.A; set { var c = Color; c.A = (byte)value; Color = c; } }
        public bool AntiAlias { get; set; }
        public PaintFlags Flags { get; set; }
        public float StrokeWidth { get; set; }
        public float TextSize { get; set; } = 12;
        public Paint.Style CurrentStyle { get; private set; }
        public Typeface Typeface { get; private set; }
        public Align TextAlign { get; set; }

        public void SetStyle(Paint.Style style) => CurrentStyle = style;

        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;

        /// <summary>Text is measured at 0.6 of the text size a character: the host has no font engine.</summary>
        public float MeasureText(string text) => text == null ? 0 : text.Length * TextSize * 0.6f;

        public void GetTextBounds(string text, int start, int end, Rect bounds)
        {
            // The bounds come from fixed fractions of TextSize (0.75 above the baseline, 0.25
            // below) and the estimated width, not from glyph outlines as in Android.
            bounds.Set(0, (int)-Math.Ceiling(TextSize * 0.75f), (int)Math.Ceiling(MeasureText(text.Substring(start, end - start))), (int)Math.Ceiling(TextSize * 0.25f));
        }

        public FontMetrics GetFontMetrics()
        {
            // Fixed proportions of TextSize stand in for the font's own metrics, and Leading stays
            // 0.
            return new FontMetrics { Ascent = -TextSize * 0.75f, Top = -TextSize * 0.8f, Descent = TextSize * 0.25f, Bottom = TextSize * 0.3f };
        }

        /// <summary>
        /// Android's reset also restores the flags, anti-aliasing and text alignment, but here
        /// Flags, AntiAlias and TextAlign keep their values.
        /// </summary>
        public void Reset()
        {
            Color = Color.Black;
            StrokeWidth = 0;
            TextSize = 12;
            CurrentStyle = Paint.Style.Fill;
            Typeface = null;
        }

        public enum Align
        {
            Left,
            Center,
            Right
        }
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1
    }

    /// <summary>A path: its contours, each kept as the points of its lines, with arcs and ovals sampled.</summary>
    public class Path : Java.Lang.Object
    {
        readonly List<List<PointF>> contours = new List<List<PointF>>();

        public enum Direction
        {
            Cw,
            Ccw
        }

        internal IEnumerable<List<PointF>> Contours => contours;

        IEnumerable<PointF> Points => contours.SelectMany(c => c);

        PointF Last => contours.Count > 0 && contours[contours.Count - 1].Count > 0 ? contours[contours.Count - 1][contours[contours.Count - 1].Count - 1] : new PointF();

        public void MoveTo(float x, float y) => contours.Add(new List<PointF> { new PointF(x, y) });

        public void LineTo(float x, float y)
        {
            if (contours.Count == 0)
            {
                contours.Add(new List<PointF>());
            }

            contours[contours.Count - 1].Add(new PointF(x, y));
        }

        public void RLineTo(float dx, float dy)
        {
            var last = Last;
            LineTo(last.X + dx, last.Y + dy);
        }

        /// <summary>
        /// Android draws a quadratic curve shaped by the control point. Here two straight segments
        /// run to the control point and then to the end.
        /// </summary>
        public void RQuadTo(float dx1, float dy1, float dx2, float dy2)
        {
            var last = Last;
            LineTo(last.X + dx1, last.Y + dy1);
            LineTo(last.X + dx2, last.Y + dy2);
        }

        /// <summary>
        /// Android adds a line back to the contour's start, but this adds nothing. Region.Contains
        /// treats every contour as closed anyway.
        /// </summary>
        public void Close()
        {
        }

        public void Reset() => contours.Clear();

        /// <summary>
        /// The direction is ignored here. Android uses it for winding, which this stub's even-odd
        /// regions never consult.
        /// </summary>
        public void AddRect(RectF rect, Direction dir)
        {
            MoveTo(rect.Left, rect.Top);
            LineTo(rect.Right, rect.Top);
            LineTo(rect.Right, rect.Bottom);
            LineTo(rect.Left, rect.Bottom);
        }

        /// <summary>
        /// The corner radii are ignored, so the outline and any region built from it have square
        /// corners, unlike Android.
        /// </summary>
        public void AddRoundRect(RectF rect, float rx, float ry, Direction dir) => AddRect(rect, dir);

        public void AddOval(RectF oval, Direction dir)
        {
            contours.Add(new List<PointF>());
            AddArcPoints(oval, 0, 360);
        }

        /// <summary>Adds the arc (degrees, clockwise from 3 o'clock) to the contour, or as a new one.</summary>
        public void ArcTo(RectF oval, float startAngle, float sweepAngle, bool forceMoveTo)
        {
            if (forceMoveTo || contours.Count == 0)
            {
                contours.Add(new List<PointF>());
            }

            AddArcPoints(oval, startAngle, sweepAngle);
        }

        public void ArcTo(RectF oval, float startAngle, float sweepAngle) => ArcTo(oval, startAngle, sweepAngle, false);

        void AddArcPoints(RectF oval, float startAngle, float sweepAngle)
        {
            float cx = (oval.Left + oval.Right) / 2, cy = (oval.Top + oval.Bottom) / 2;
            float rx = (oval.Right - oval.Left) / 2, ry = (oval.Bottom - oval.Top) / 2;
            int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweepAngle) / 5));
            for (int i = 0; i <= steps; i++)
            {
                double angle = (startAngle + sweepAngle * i / steps) * Math.PI / 180;
                LineTo(cx + rx * (float)Math.Cos(angle), cy + ry * (float)Math.Sin(angle));
            }
        }

        public void ComputeBounds(RectF bounds, bool exact)
        {
            if (!Points.Any())
            {
                bounds.Set(0, 0, 0, 0);
                return;
            }

            float l = float.MaxValue, t = float.MaxValue, r = float.MinValue, b = float.MinValue;
            foreach (var p in Points)
            {
                l = Math.Min(l, p.X);
                t = Math.Min(t, p.Y);
                r = Math.Max(r, p.X);
                b = Math.Max(b, p.Y);
            }

            bounds.Set(l, t, r, b);
        }

        public void Transform(Matrix matrix)
        {
            foreach (var p in Points)
            {
                p.X = matrix.ScaleX * p.X + matrix.TranslateX;
                p.Y = matrix.ScaleY * p.Y + matrix.TranslateY;
            }
        }
    }

    /// <summary>A scale-and-translate transform: x' = sx * x + tx, y' = sy * y + ty.</summary>
    public class Matrix : Java.Lang.Object
    {
        internal float ScaleX = 1, ScaleY = 1, TranslateX, TranslateY;

        /// <summary>Scales about (px, py) before the current transform.</summary>
        public bool PreScale(float sx, float sy, float px, float py)
        {
            TranslateX += ScaleX * px * (1 - sx);
            TranslateY += ScaleY * py * (1 - sy);
            ScaleX *= sx;
            ScaleY *= sy;
            return true;
        }

        /// <summary>Moves after the current transform.</summary>
        public bool PostTranslate(float dx, float dy)
        {
            TranslateX += dx;
            TranslateY += dy;
            return true;
        }
    }

    /// <summary>A region: the area inside a path's closed contours (even-odd), within a clip rectangle.</summary>
    public class Region : Java.Lang.Object
    {
        Rect bounds = new Rect();
        List<PointF[]> polygons = new List<PointF[]>();

        public Region()
        {
        }

        public Region(int left, int top, int right, int bottom)
        {
            bounds = new Rect(left, top, right, bottom);
        }

        /// <summary>
        /// The clip is ignored and the result is always true. Android intersects the path's area
        /// with the clip and returns false when that area is empty.
        /// </summary>
        public bool SetPath(Path path, Region clip)
        {
            var r = new RectF();
            path.ComputeBounds(r, true);
            bounds = new Rect((int)r.Left, (int)r.Top, (int)r.Right, (int)r.Bottom);
            // Contours with fewer than three points are dropped, and Contains tests the rest by
            // even-odd crossing. Android uses the path's fill type, winding by default, so
            // overlapping contours can give different answers.
            polygons = path.Contours.Where(c => c.Count >= 3).Select(c => c.ToArray()).ToList();
            return true;
        }

        public bool Contains(int x, int y)
        {
            if (!bounds.Contains(x, y))
            {
                return false;
            }

            if (polygons.Count == 0)
            {
                return true;
            }

            bool inside = false;
            foreach (var polygon in polygons)
            {
                for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
                {
                    if ((polygon[i].Y > y) != (polygon[j].Y > y)
                        && x < (polygon[j].X - polygon[i].X) * (y - polygon[i].Y) / (polygon[j].Y - polygon[i].Y) + polygon[i].X)
                    {
                        inside = !inside;
                    }
                }
            }

            return inside;
        }
    }

    /// <summary>A canvas: the host draws nothing here; it keeps only its save depth.</summary>
    public class Canvas : Java.Lang.Object
    {
        int saveCount;

        public Canvas()
        {
        }

        public Canvas(Bitmap bitmap)
        {
        }

        public int Save() => ++saveCount;
        /// <summary>
        /// Android throws when Restore is called more often than Save. This only decrements the
        /// counter, which can go below zero.
        /// </summary>
        public void Restore() => saveCount--;
        public void Rotate(float degrees)
        {
        }

        public void Rotate(float degrees, float px, float py)
        {
        }

        public void Translate(float dx, float dy)
        {
        }

        /// <summary>
        /// Clipping is not tracked, whereas Android returns false when the clip becomes empty.
        /// </summary>
        public bool ClipRect(RectF rect) => true;
        public bool ClipRect(Rect rect) => true;
        public bool ClipRect(float left, float top, float right, float bottom) => true;
        public void DrawPath(Path path, Paint paint)
        {
        }

        public void DrawRect(RectF rect, Paint paint)
        {
        }

        public void DrawRect(Rect rect, Paint paint)
        {
        }

        public void DrawRect(float left, float top, float right, float bottom, Paint paint)
        {
        }

        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint)
        {
        }

        public void DrawRoundRect(float left, float top, float right, float bottom, float rx, float ry, Paint paint)
        {
        }

        public void DrawText(string text, float x, float y, Paint paint)
        {
        }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint)
        {
        }

        public void DrawCircle(float cx, float cy, float radius, Paint paint)
        {
        }

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
        {
        }
    }
}
