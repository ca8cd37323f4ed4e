// Stand-in for CoreGraphics (geometry, transforms, colours) and the platform's native float: a host API, not
// rebuilt. Geometry is plain value arithmetic, as on the device.
using System;
using System.Drawing;

namespace System
{
    /// <summary>The platform's native floating-point number (64-bit here).</summary>
    public readonly struct nfloat : IEquatable<nfloat>, IComparable<nfloat>
    {
        /// <summary>
        /// This stub declares no arithmetic or comparison operators, unlike Xamarin.iOS's nfloat.
        /// So an expression such as X + Width or point.X &gt;= X works on doubles through the
        /// implicit conversion, and a result is a double that needs the explicit cast back to
        /// nfloat.
        /// </summary>
        readonly double value;

        public nfloat(double value)
        {
            this.value = value;
        }

        public static implicit operator nfloat(float value) => new nfloat(value);

        public static implicit operator nfloat(int value) => new nfloat(value);

        public static explicit operator nfloat(double value) => new nfloat(value);

        public static implicit operator double(nfloat value) => value.value;

        public static explicit operator float(nfloat value) => (float)value.value;

        public static explicit operator int(nfloat value) => (int)value.value;

        public bool Equals(nfloat other) => value.Equals(other.value);

        public int CompareTo(nfloat other) => value.CompareTo(other.value);

        public override bool Equals(object obj) => obj is nfloat other && Equals(other);

        public override int GetHashCode() => value.GetHashCode();

        public override string ToString() => value.ToString();
    }
}

namespace CoreGraphics
{
    public struct CGPoint
    {
        public static readonly CGPoint Empty = new CGPoint(0, 0);

        public CGPoint(double x, double y)
        {
            X = (nfloat)x;
            Y = (nfloat)y;
        }

        public nfloat X { get; set; }

        public nfloat Y { get; set; }
    }

    public struct CGSize
    {
        public static readonly CGSize Empty = new CGSize(0, 0);

        public CGSize(double width, double height)
        {
            Width = (nfloat)width;
            Height = (nfloat)height;
        }

        public nfloat Width { get; set; }

        public nfloat Height { get; set; }
    }

    public struct CGRect
    {
        public static readonly CGRect Empty = new CGRect(0, 0, 0, 0);

        public CGRect(double x, double y, double width, double height)
        {
            X = (nfloat)x;
            Y = (nfloat)y;
            Width = (nfloat)width;
            Height = (nfloat)height;
        }

        public CGRect(CGPoint location, CGSize size)
            : this(location.X, location.Y, size.Width, size.Height)
        {
        }

        public nfloat X { get; set; }

        public nfloat Y { get; set; }

        public nfloat Width { get; set; }

        public nfloat Height { get; set; }

        public CGPoint Location => new CGPoint(X, Y);

        public CGSize Size => new CGSize(Width, Height);

        public bool Contains(CGPoint point) => point.X >= X && point.X < X + Width && point.Y >= Y && point.Y < Y + Height;

        public bool Contains(CGRect rect) => rect.X >= X && rect.Y >= Y && rect.X + rect.Width <= X + Width && rect.Y + rect.Height <= Y + Height;

        public static implicit operator CGRect(RectangleF rect) => new CGRect(rect.X, rect.Y, rect.Width, rect.Height);

        public override string ToString() => $"{{X={X},Y={Y},Width={Width},Height={Height}}}";
    }

    public struct CGAffineTransform
    {
        public CGAffineTransform(double xx, double yx, double xy, double yy, double x0, double y0)
        {
            this.xx = (nfloat)xx;
            this.yx = (nfloat)yx;
            this.xy = (nfloat)xy;
            this.yy = (nfloat)yy;
            this.x0 = (nfloat)x0;
            this.y0 = (nfloat)y0;
        }

        public nfloat xx;
        public nfloat yx;
        public nfloat xy;
        public nfloat yy;
        public nfloat x0;
        public nfloat y0;

        public static CGAffineTransform MakeIdentity() => new CGAffineTransform(1, 0, 0, 1, 0, 0);

        public static CGAffineTransform MakeScale(double sx, double sy) => new CGAffineTransform(sx, 0, 0, sy, 0, 0);
    }

    /// <summary>A colour as red, green, blue and alpha components from 0 to 1.</summary>
    public class CGColor
    {
        public CGColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            Components = new[] { red, green, blue, alpha };
        }

        public nfloat[] Components { get; }
    }
}
