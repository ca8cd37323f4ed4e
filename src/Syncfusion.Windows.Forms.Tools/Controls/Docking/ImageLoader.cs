using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Reflection;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Loads the dock-hint images by resource name. The parts ship no hint images, so a name
    /// with no embedded resource behind it gets a plain image drawn from the name: an arrow
    /// (Left/Top/Right/Bottom...Arrow), a document hint (...Inner, a page with one half marked),
    /// the tab hint (TabInner) or the plate behind the cross (Background), in the colour of its
    /// look (Colorful, Gray, Black); around the plate's cross it is transparent. A name under
    /// "dpi." is drawn twice as large. Each call returns a new image.
    /// </summary>
    internal static class ImageLoader
    {
        public static Image Load(string name)
        {
            Assembly assembly = typeof(ImageLoader).Assembly;
            foreach (string resource in assembly.GetManifestResourceNames())
            {
                if (resource.EndsWith(name, StringComparison.OrdinalIgnoreCase))
                {
                    using (Stream stream = assembly.GetManifestResourceStream(resource))
                    {
                        return new Bitmap(Image.FromStream(stream));
                    }
                }
            }
            return Draw(name);
        }

        private static Image Draw(string name)
        {
            string file = name.Substring(name.LastIndexOf('.', name.LastIndexOf('.') - 1) + 1);
            int scale = name.IndexOf(".dpi.", StringComparison.OrdinalIgnoreCase) >= 0 ? 2 : 1;
            Color accent = file.IndexOf("Gray", StringComparison.OrdinalIgnoreCase) >= 0 ? Color.FromArgb(68, 68, 68)
                : file.IndexOf("Black", StringComparison.OrdinalIgnoreCase) >= 0 ? Color.FromArgb(38, 38, 38)
                : Color.FromArgb(43, 87, 154);
            if (file.StartsWith("Background", StringComparison.OrdinalIgnoreCase))
            {
                return DrawPlate(131 * scale, accent);
            }
            int side = 35 * scale;
            Bitmap bitmap = new Bitmap(side, side);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                Rectangle box = new Rectangle(1, 1, side - 3, side - 3);
                using (Brush back = new SolidBrush(Color.White))
                using (Pen border = new Pen(accent))
                {
                    g.FillRectangle(back, box);
                    g.DrawRectangle(border, box);
                }
                Rectangle inner = Rectangle.Inflate(box, -5 * scale, -5 * scale);
                using (Brush brush = new SolidBrush(accent))
                {
                    if (file.StartsWith("TabInner", StringComparison.OrdinalIgnoreCase))
                    {
                        g.FillRectangle(brush, inner.X, inner.Y, inner.Width / 2, inner.Height / 5);
                        using (Pen pen = new Pen(accent, scale))
                        {
                            g.DrawRectangle(pen, inner.X, inner.Y + inner.Height / 5, inner.Width, inner.Height - inner.Height / 5);
                        }
                    }
                    else if (file.IndexOf("Inner", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        using (Pen pen = new Pen(accent, scale))
                        {
                            g.DrawRectangle(pen, inner);
                        }
                        g.FillRectangle(brush, Half(file, inner));
                    }
                    else
                    {
                        g.FillPolygon(brush, Arrow(file, inner));
                    }
                }
            }
            return bitmap;
        }

        /// <summary>The half of the page a document hint marks.</summary>
        private static Rectangle Half(string file, Rectangle r)
        {
            if (file.StartsWith("Left", StringComparison.OrdinalIgnoreCase))
            {
                return new Rectangle(r.X, r.Y, r.Width / 2, r.Height);
            }
            if (file.StartsWith("Right", StringComparison.OrdinalIgnoreCase))
            {
                return new Rectangle(r.X + r.Width / 2, r.Y, r.Width - r.Width / 2, r.Height);
            }
            if (file.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
            {
                return new Rectangle(r.X, r.Y, r.Width, r.Height / 2);
            }
            return new Rectangle(r.X, r.Y + r.Height / 2, r.Width, r.Height - r.Height / 2);
        }

        /// <summary>A triangle pointing the way the name says.</summary>
        private static Point[] Arrow(string file, Rectangle r)
        {
            int cx = r.X + r.Width / 2;
            int cy = r.Y + r.Height / 2;
            if (file.StartsWith("Left", StringComparison.OrdinalIgnoreCase))
            {
                return new[] { new Point(r.Left, cy), new Point(r.Right, r.Top), new Point(r.Right, r.Bottom) };
            }
            if (file.StartsWith("Right", StringComparison.OrdinalIgnoreCase))
            {
                return new[] { new Point(r.Right, cy), new Point(r.Left, r.Top), new Point(r.Left, r.Bottom) };
            }
            if (file.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
            {
                return new[] { new Point(cx, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom) };
            }
            return new[] { new Point(cx, r.Bottom), new Point(r.Left, r.Top), new Point(r.Right, r.Top) };
        }

        /// <summary>The cross-shaped plate behind the inner hints.</summary>
        private static Image DrawPlate(int side, Color accent)
        {
            Bitmap bitmap = new Bitmap(side, side);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.Transparent);
                int arm = side * 2 / 5;
                int start = (side - arm) / 2;
                using (Brush brush = new SolidBrush(Color.FromArgb(240, 240, 240)))
                using (Pen pen = new Pen(accent))
                {
                    Rectangle horizontal = new Rectangle(0, start, side - 1, arm);
                    Rectangle vertical = new Rectangle(start, 0, arm, side - 1);
                    g.FillRectangle(brush, horizontal);
                    g.FillRectangle(brush, vertical);
                    g.DrawRectangle(pen, horizontal);
                    g.DrawRectangle(pen, vertical);
                }
            }
            return bitmap;
        }
    }
}
