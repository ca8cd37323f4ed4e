using System;
using System.Collections;
using System.Drawing;
using Syncfusion.WinForms.Core.Enums;
using System.Drawing.Drawing2D;
using Syncfusion.WinForms.Core;
using System.Windows.Forms;



namespace Syncfusion.WinForms.Core
{
    /// <summary>
    /// Provides Brush Rendering functionalities on Graphics device
    /// </summary>
    public static class BrushPainter
    {
        /// <summary>
        /// Fills the interior of a GraphicsPath with the specified Brush object.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="path">A GraphicsPath object that fills the interior of a path.</param>
        /// <param name="color">The Color that indicates the fill interior of the graphics path.</param>
        public static void FillPath(Graphics g, GraphicsPath path, System.Drawing.Color color)
        {
            CheckGraphics(g);

            // call the overloaded methods for efficiency.
            FillPath(g, path, new BrushInfo(color));
        }

        /// <summary>
        /// Fills the interior of a GraphicsPath with the specified Brush object.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="path">A GraphicsPath object that fills the interior of a path.</param>
        /// <param name="brush">The BrushInfo that loads the brush values to fill the interior of the graphics path.</param>
        public static void FillPath(Graphics g, GraphicsPath path, BrushInfo brush)
        {
            CheckGraphics(g);

            BrushStyle brushStyle = brush.Style;

            switch (brushStyle)
            {
                case BrushStyle.None:
                    // Style None still paints, using the system window colour. The shared system
                    // brush is not created here, so it is not disposed.
                    g.FillPath(System.Drawing.SystemBrushes.Window, path);
                    break;
                case BrushStyle.Solid:
                    {
                        Brush brushSolid = new SolidBrush(brush.BackColor);
                        g.FillPath(brushSolid, path);
                        brushSolid.Dispose();
                    }
                    break;
                case BrushStyle.Pattern:
                    {
                        if (brush.PatternStyle == PatternStyle.None)
                            goto case BrushStyle.Solid;

                        // Each PatternStyle maps to the HatchStyle one below it. None is therefore
                        // sent to the solid fill before the subtraction.
                        Brush brushPattern = new HatchBrush((HatchStyle)(brush.PatternStyle - 1),
                            brush.ForeColor,
                            brush.BackColor);
                        g.FillPath(brushPattern, path);
                        brushPattern.Dispose();
                    }
                    break;
                case BrushStyle.Gradient:
                    {
                        if (brush.GradientStyle == GradientStyle.None)
                            goto case BrushStyle.Solid;

                        // ArrayList.ToArray(typeof(Color)) throws InvalidCastException if the
                        // colour list holds anything other than Color values.
                        FillPath(g, path, brush.GradientStyle, (System.Drawing.Color[])brush.BrushInfoColorList.ToArray(typeof(Color)));
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the interior of a GraphicsPath with the specified Brush object.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="p">A GraphicsPath object that fills the interior of a path.</param>
        /// <param name="gradientStyle">A GradientStyle that specifies the gradient fill style.</param>
        /// <param name="colors">The interior fill colors.</param>
        public static void FillPath(Graphics g, GraphicsPath p, GradientStyle gradientStyle, System.Drawing.Color[] colors)
        {
            CheckGraphics(g);

            RectangleF bounds = p.GetBounds();
            // A zero-width or zero-height box is skipped because a LinearGradientBrush cannot be
            // built on a rectangle of that size.
            if (bounds.Width == 0 || bounds.Height == 0)
                return;
            Brush gradientBrush = null;
            GraphicsPath gp = null;
            RectangleF oldClip = RectangleF.Empty;

            switch (gradientStyle)
            {
                case GradientStyle.ForwardDiagonal:
                case GradientStyle.BackwardDiagonal:
                case GradientStyle.Horizontal:
                case GradientStyle.Vertical:
                    gradientBrush = GetLinearGradientBrush(colors, p.GetBounds(), gradientStyle);
                    break;
                case GradientStyle.PathRectangle:
                    gp = new GraphicsPath();
                    gp.AddRectangle(p.GetBounds());
                    break;
                case GradientStyle.PathEllipse:
                    gp = new GraphicsPath();
                    Rectangle rc = System.Drawing.Rectangle.Ceiling(p.GetBounds());
                    // This uses the same quarter inflation as the rectangle overload, so the
                    // corners of the path's bounding box lie inside the ellipse. No clip change is
                    // needed here because FillPath already limits paint to the path.
                    rc.Inflate(rc.Width / 4, rc.Height / 4);
                    gp.AddEllipse(rc);
                    break;
            }
            // Path styles build their brush from the surround path, while linear styles already
            // have one. Any style not listed leaves both null, and nothing is painted.
            if (gp != null)
                gradientBrush = GetPathGradientBrush(gp, colors);
            if (gradientBrush != null)
            {
                // The caller's path limits what is painted; the brush path only shapes the
                // colours.
                g.FillPath(gradientBrush, p);
                if (gp != null)
                    gp.Dispose();
                gradientBrush.Dispose();
                gradientBrush = null;
            }

            if (!oldClip.IsEmpty)
                g.SetClip(oldClip);
        }

        /// <summary>
        /// Draws the specified BrushInfo with interior of a specified Rectangle structure.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">A Rectangle structure that represents the boundary of the drawing area.</param>
        /// <param name="brush">The BrushInfo that loads the brush values to fill the interior of the graphics path.</param>
        public static void FillRectangle(Graphics g, Rectangle r, BrushInfo brush)
        {
            CheckGraphics(g);

            // Ignore zero sized rectangles
            if (r.Height == 0 || r.Width == 0)
                return;

            BrushStyle brushStyle = brush.Style;

            switch (brushStyle)
            {
                case BrushStyle.None:
                    // As in FillPath, None paints with the system window colour rather than
                    // leaving the rectangle untouched.
                    g.FillRectangle(System.Drawing.SystemBrushes.Window, r);
                    break;
                case BrushStyle.Solid:
                    // Solid, and the None fallbacks of Pattern and Gradient, all end here with a
                    // plain BackColor fill.
                    FillRectangle(g, r, brush.BackColor);
                    break;
                case BrushStyle.Pattern:
                    {
                        if (brush.PatternStyle == PatternStyle.None)
                            goto case BrushStyle.Solid;
                        FillRectangle(g, r, brush.PatternStyle, brush.ForeColor, brush.BackColor);
                    }
                    break;
                case BrushStyle.Gradient:
                    {
                        if (brush.GradientStyle == GradientStyle.None)
                            goto case BrushStyle.Solid;
                        FillRectangle(g, r, brush.GradientStyle, (System.Drawing.Color[])brush.BrushInfoColorList.ToArray(typeof(Color)));
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the interior of a rectangle with specifed gradient colors.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">The shape of the rectangle.</param>
        /// <param name="foreColor">The foreground Color.</param>
        /// <param name="backColor">The backcorund Color.</param>
        /// <param name="gradientStyle">A GradientStyle that specifies the gradient fill style.</param>
        public static void FillRectangle(Graphics g, Rectangle r, GradientStyle gradientStyle, System.Drawing.Color foreColor, System.Drawing.Color backColor)
        {
            // The two colours become a two-entry array. For linear styles GetColorBlend reverses
            // it, putting backColor at the start and foreColor at the end. For path styles
            // backColor is the centre and foreColor the edge.
            FillRectangle(g, r, gradientStyle, new System.Drawing.Color[] { foreColor, backColor });
        }
        /// <summary>
        /// Fills the interior of a rectangle with specifed gradient colors.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">The shape of the rectangle.</param>
        /// <param name="gradientStyle">A GradientStyle that specifies the gradient fill style.</param>
        /// <param name="colors">The colors that define the interior gradient fill.</param>
        public static void FillRectangle(Graphics g, Rectangle r, GradientStyle gradientStyle, System.Drawing.Color[] colors)
        {
            CheckGraphics(g);

            // Ignore zero sized rectangles
            if (r.Height == 0 || r.Width == 0)
                return;

            Brush gradientBrush = null;
            GraphicsPath gp = null;
            RectangleF oldClip = RectangleF.Empty;

            switch (gradientStyle)
            {
                case GradientStyle.ForwardDiagonal:
                case GradientStyle.BackwardDiagonal:
                case GradientStyle.Horizontal:
                case GradientStyle.Vertical:
                    gradientBrush = GetLinearGradientBrush(colors, r, gradientStyle);
                    break;
                case GradientStyle.PathRectangle:
                    gp = new GraphicsPath();
                    gp.AddRectangle(r);
                    break;
                case GradientStyle.PathEllipse:
                    gp = new GraphicsPath();
                    // The clip must be narrowed to r before r is inflated below. The fill
                    // afterwards covers the inflated r, and only this clip keeps the paint inside
                    // the caller's rectangle. The previous clip bounds are saved so they can be
                    // put back at the end.
                    oldClip = g.ClipBounds;
                    g.IntersectClip(r);
                    // Inflating by a quarter on each side makes the ellipse 1.5 times the
                    // rectangle in each axis, so all four corners fall inside it and get painted.
                    // For 100 x 40 the ellipse is 150 x 60, and the corner (50, 20) measured from
                    // the centre gives (50/75)² + (20/30)² ≈ 0.89, which is under 1. Sides shorter
                    // than 4 inflate by zero because of integer division.
                    r.Inflate(r.Width / 4, r.Height / 4);
                    gp.AddEllipse(r);
                    break;
            }
            // The path brush is built only from a path that has points. Otherwise no brush exists
            // and nothing is drawn.
            if (gp != null && gp.PointCount > 0)
                gradientBrush = GetPathGradientBrush(gp, colors);

            if (gradientBrush != null)
            {
                // For the ellipse style, r is the inflated rectangle at this point, and the clip
                // set earlier trims it back to the original.
                g.FillRectangle(gradientBrush, r);
                if (gp != null)
                    gp.Dispose();
                gradientBrush.Dispose();
                gradientBrush = null;
            }

            // Only the ellipse style saved the clip bounds, so only it restores them.
            if (!oldClip.IsEmpty)
                g.SetClip(oldClip);
        }

        /// <summary>
        /// Fills the interior of a rectangle with specifed gradient colors.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">The shape of the rectangle.</param>
        /// <param name="hatchStyle">A PatternStyle that specifies the gradient fill style.</param>
        /// <param name="foreColor">The foreground Color.</param>
        /// <param name="backColor">The backcorund Color.</param>
        public static void FillRectangle(Graphics g, Rectangle r, PatternStyle hatchStyle, System.Drawing.Color foreColor, System.Drawing.Color backColor)
        {
            CheckGraphics(g);

            // Ignore zero sized rectangles
            if (r.Height == 0 || r.Width == 0)
                return;

            if (hatchStyle != PatternStyle.None)
            {
                // This uses the same offset-by-one mapping from PatternStyle to HatchStyle as
                // FillPath. A style of None paints nothing.
                Brush brush = new HatchBrush((HatchStyle)(hatchStyle - 1), foreColor, backColor);
                g.FillRectangle(brush, r);
                brush.Dispose();
            }
        }

        /// <summary>
        /// Draws a rectangle with single gradient brush color.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">The shape of the rectangle.</param>
        /// <param name="color">The interior color.</param>
        public static void FillRectangle(Graphics g, Rectangle r, System.Drawing.Color color)
        {
            CheckGraphics(g);

            // Ignore zero sized rectangles
            if (r.Height == 0 || r.Width == 0)
                return;

            Brush brush = new SolidBrush(color);
            g.FillRectangle(brush, r);
            brush.Dispose();
        }

        /// <summary>
        /// Draws a Region using the specified BrushInfo.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">The Region that represents the rectangle.</param>
        /// <param name="brush">The BrushInfo that loads the brush values to fill the interior of the graphics path.</param>
        public static void FillRegion(Graphics g, Region r, BrushInfo brush)
        {
            CheckGraphics(g);

            BrushStyle brushStyle = brush.Style;

            switch (brushStyle)
            {
                case BrushStyle.None:
                    g.FillRegion(System.Drawing.SystemBrushes.Window, r);
                    break;
                case BrushStyle.Solid:
                    {
                        Brush brushSolid = new SolidBrush(brush.BackColor);
                        g.FillRegion(brushSolid, r);
                        brushSolid.Dispose();
                    }
                    break;
                case BrushStyle.Pattern:
                    {
                        if (brush.PatternStyle == PatternStyle.None)
                            goto case BrushStyle.Solid;
                        FillRegion(g, r, brush.PatternStyle, brush.ForeColor, brush.BackColor);
                    }
                    break;
                case BrushStyle.Gradient:
                    {
                        if (brush.GradientStyle == GradientStyle.None)
                            goto case BrushStyle.Solid;
                        FillRegion(g, r, brush.GradientStyle, (System.Drawing.Color[])brush.BrushInfoColorList.ToArray(typeof(Color)));
                    }
                    break;
            }
        }

        /// <summary>
        /// Fills the interior of a Region with specifed gradient colors.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">The Region that represents the rectangle.</param>
        /// <param name="gradientStyle">A GradientStyle that specifies the gradient fill style.</param>
        /// <param name="colors">The colors that define the interior gradient fill.</param>
        public static void FillRegion(Graphics g, Region r, GradientStyle gradientStyle, System.Drawing.Color[] colors)
        {
            CheckGraphics(g);

            // Ignore empty Region
            if (r.IsEmpty(g))
                return;

            Brush gradientBrush = null;
            GraphicsPath gp = null;
            RectangleF oldClip = RectangleF.Empty;

            switch (gradientStyle)
            {
                case GradientStyle.ForwardDiagonal:
                case GradientStyle.BackwardDiagonal:
                case GradientStyle.Horizontal:
                case GradientStyle.Vertical:
                    // The empty region was rejected above, so the bounds given to the linear brush
                    // have a nonzero size.
                    gradientBrush = GetLinearGradientBrush(colors, r.GetBounds(g), gradientStyle);
                    break;
                case GradientStyle.PathRectangle:
                    gp = new GraphicsPath();
                    oldClip = g.ClipBounds;
                    g.IntersectClip(r);
                    gp.AddRectangle(r.GetBounds(g));
                    break;
                case GradientStyle.PathEllipse:
                    gp = new GraphicsPath();
                    oldClip = g.ClipBounds;
                    g.IntersectClip(r);
                    Rectangle rc = System.Drawing.Rectangle.Ceiling(r.GetBounds(g));
                    // The same quarter inflation is used here, so the corners of the region's
                    // bounding box lie inside the ellipse.
                    rc.Inflate(rc.Width / 4, rc.Height / 4);
                    gp.AddEllipse(rc);
                    break;
            }
            if (gp != null)
                gradientBrush = GetPathGradientBrush(gp, colors);

            if (gradientBrush != null)
            {
                g.FillRegion(gradientBrush, r);
                if (gp != null)
                    gp.Dispose();
                gradientBrush.Dispose();
                gradientBrush = null;
            }

            // Only the path styles saved the clip bounds, so only they restore them.
            if (!oldClip.IsEmpty)
                g.SetClip(oldClip);
        }

        /// <summary>
        /// Fills the interior of a Region with specifed gradient colors.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">The Region that represents the rectangle.</param>
        /// <param name="hatchStyle">A PatternStyle that specifies the gradient fill style.</param>
        /// <param name="foreColor">The foreground Color.</param>
        /// <param name="backColor">The backcorund Color.</param>
        public static void FillRegion(Graphics g, Region r, PatternStyle hatchStyle, System.Drawing.Color foreColor, System.Drawing.Color backColor)
        {
            CheckGraphics(g);

            if (hatchStyle != PatternStyle.None)
            {
                // This uses the same offset-by-one mapping as FillPath, and a style of None paints
                // nothing.
                Brush brush = new HatchBrush((HatchStyle)(hatchStyle - 1), foreColor, backColor);
                g.FillRegion(brush, r);
                brush.Dispose();
            }
        }

        /// <summary>
        /// Draws a Region using the single colored brush.
        /// </summary>
        /// <param name="g">A Graphics object that draws lines and curves.</param>
        /// <param name="r">The Region that represents the rectangle.</param>
        /// <param name="color">The interior color.</param>
        public static void FillRegion(Graphics g, Region r, System.Drawing.Color color)
        {
            CheckGraphics(g);

            // Ignore Empty Region
            if (r.IsEmpty(g))
                return;

            Brush brush = new SolidBrush(color);
            g.FillRegion(brush, r);
            brush.Dispose();
        }

        /// <summary>
        /// Draws an interrior gradient fill using the specified color value(s).
        /// </summary>
        /// <param name="g">A Graphics object that creates graphics.</param>
        /// <param name="rc">The Rectangle wherein the fill needs to be done.</param>
        /// <param name="foreColors">A list of colors that defines the fill.</param>
        public static void FillGradient(Graphics g, Rectangle rc, ArrayList foreColors)
        {
            FillGradient(g, rc, foreColors, false);
        }

        /// <summary>
        /// Renders a gradient type fill using the specified color values.
        /// </summary>
        /// <param name="g">A Graphics object that creates graphics.</param>
        /// <param name="rc">The Rectangle wherein the fill needs to be certain extent.</param>
        /// <param name="foreColors">The colors that define the fill.</param>
        /// <param name="isVerticalGradient">To specify whether the fill is a horizontal or vertical gradient fill type.</param>
        public static void FillGradient(Graphics g, Rectangle rc, ArrayList foreColors, bool isVerticalGradient)
        {
            CheckGraphics(g);

            // An empty list draws nothing, and a single colour becomes a plain fill with no blend.
            // Every entry must be a Color, or the casts below throw.
            if (foreColors.Count == 0) //check whether the specified forecolor value exists.
                return;
            else if (foreColors.Count == 1)// check whether the foreColorsValues contains only one value(foreColor)
                g.FillRectangle(new SolidBrush((System.Drawing.Color)(foreColors[0])), rc);// If contains only one value then fills the specified rectangle with that color.
            else
            {
                // The gradient is always drawn horizontally into an offscreen bitmap at the origin
                // and copied to rc afterwards. A vertical gradient reuses the same bitmap turned a
                // quarter. A zero width or height makes the Bitmap constructor throw.
                using (Bitmap loadBitmap = new Bitmap(rc.Width, rc.Height, g))
                {
                    using (Graphics memGraphics = Graphics.FromImage(loadBitmap))
                    {
                        // The two end colours given here are replaced once InterpolationColors is
                        // set below. Both points share the same y, so the brush runs purely along
                        // x, from 0 to the bitmap width.
                        LinearGradientBrush lGraintBrush =
                            new LinearGradientBrush(new System.Drawing.Point(0, rc.Y), new System.Drawing.Point(loadBitmap.Width, rc.Y),
                                                        System.Drawing.Color.Black, System.Drawing.Color.Black);
                        System.Drawing.Drawing2D.ColorBlend fromToBlend =
                            new System.Drawing.Drawing2D.ColorBlend(foreColors.Count);

                        for (int i = 0; i < foreColors.Count; i++)
                        {
                            fromToBlend.Colors.SetValue(foreColors[i], i);
                            // Positions are evenly spaced from 0 to 1 in the caller's order, so
                            // three colours give 0, 0.5, 1. Count is at least 2 on this branch, so
                            // the divisor is never zero.
                            fromToBlend.Positions.SetValue(i / (float)(foreColors.Count - 1), i);
                        }

                        lGraintBrush.InterpolationColors = fromToBlend;
                        memGraphics.FillRectangle(lGraintBrush, new Rectangle(0, 0, loadBitmap.Width, loadBitmap.Height));
                    }

                    if (isVerticalGradient)
                    {
                        // Rotate90FlipNone turns the bitmap clockwise, which moves its left edge,
                        // where the first colour sits, to the top.
                        loadBitmap.RotateFlip(RotateFlipType.Rotate90FlipNone);
                    }

                    Rectangle targetRectangle = new Rectangle(rc.X, rc.Y, rc.Width, rc.Height);
                    if (isVerticalGradient)
                    {
                        // After the rotation the bitmap is rc.Height wide and rc.Width tall, so
                        // this source rectangle names the whole rotated bitmap. DrawImage
                        // stretches it into rc, scaling the gradient's length from rc.Width to
                        // rc.Height.
                        g.DrawImage(loadBitmap, targetRectangle,
                                 0, 0, rc.Height, rc.Width, GraphicsUnit.Pixel);
                    }
                    else
                    {
                        g.DrawImage(loadBitmap, targetRectangle,
                            0, 0, rc.Width, rc.Height, GraphicsUnit.Pixel);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a horizontal gradient fill based on the specified color valus.
        /// </summary>
        /// <param name="g">A Graphics object that is used to create graphics for the gradient fill.</param>
        /// <param name="rc">The Rectangle within which gradient fill needs to be drawn to.</param>
        /// <param name="color1">The starting color of the gradient fill.</param>
        /// <param name="color2">The ending color of the gradient fill.</param>
        public static void FillGradient(Graphics g, Rectangle rc, System.Drawing.Color color1, System.Drawing.Color color2)
        {
            FillGradient(g, rc, color1, color2, false);
        }

        /// <summary>
        /// Draws a gradient fill based on the specified color valus.
        /// </summary>
        /// <param name="g">A Graphics object that is used to create graphics for the gradient fill.</param>
        /// <param name="rc">The Rectangle within which gradient fill needs to be drawn to.</param>
        /// <param name="color1">The starting color of the gradient fill.</param>
        /// <param name="color2">The ending color of the gradient fill.</param>
        /// <param name="isVerticalGradient">To specify whether the fill is a horizontal or vertical gradient fill type.</param>
        public static void FillGradient(Graphics g, Rectangle rc, System.Drawing.Color color1, System.Drawing.Color color2, bool isVerticalGradient)
        {
            CheckGraphics(g);

            using (Brush fillBrush = (isVerticalGradient) ? GetVerticalGradientBrush(rc, color1, color2) : GetGradientBrush(rc, color1, color2))
            {
                g.FillRectangle(fillBrush, new Rectangle(rc.X, rc.Y, rc.Width, rc.Height));
            }
        }

        /// <summary>
        /// Draws the border for the specified Rectangle.
        /// </summary>
        /// <param name="g">A Graphics object that is used to create graphics for the borders.</param>
        /// <param name="rc">The Rectangle within which the borders needs to be rendered.</param>
        /// <param name="borderStyle">One of the BorderStyle object that indicates the border style for the Rectangle.</param>
        /// <param name="border3DStyle">A Border3DStyle object that indicates the border style applicable when 3D BorderStyle is used.</param>
        /// <param name="borderSingle">A ButtonBorderStyle object that indicates the border style applicable when Single BorderStyle is used.</param>
        /// <param name="borderColor">The border color.</param>
        public static void DrawBorder(Graphics g, Rectangle rc, System.Windows.Forms.BorderStyle borderStyle, Border3DStyle border3DStyle, ButtonBorderStyle borderSingle, System.Drawing.Color borderColor)
        {
            CheckGraphics(g);

            // The two style checks are independent. Any BorderStyle other than Fixed3D or
            // FixedSingle draws nothing.
            if (borderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
            {
                System.Windows.Forms.ControlPaint.DrawBorder3D(g, rc, border3DStyle);
            }
            if (borderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
            {
                // ControlPaint.DrawBorder with one style draws all four sides in borderColor.
                System.Windows.Forms.ControlPaint.DrawBorder(g, rc, borderColor, borderSingle);
            }
        }

        /// <summary>
        /// Draws the specified border for the enclosing rectangle.
        /// </summary>
        /// <param name="g">A Graphics object that is used to create graphics for the borders.</param>
        /// <param name="rc">The Rectangle within which the borders needs to be rendered.</param>
        /// <param name="borderStyle">One of the BorderStyle object that indicates the border style for the Rectangle.</param>
        /// <param name="border3DStyle">A Border3DStyle object that indicates the border style applicable when 3D BorderStyle is used.</param>
        /// <param name="borderSingle">A ButtonBorderStyle object that indicates the border style applicable when Single BorderStyle is used.</param>
        /// <param name="borderColor">The border color.</param>
        /// <param name="sides">Specifies a combination of left, top, right, or bottom (for example Border3DSide.Left | Border3DSide.Top)</param>
        public static void DrawBorder(Graphics g, Rectangle rc, System.Windows.Forms.BorderStyle borderStyle, Border3DStyle border3DStyle, ButtonBorderStyle borderSingle,
                                     System.Drawing.Color borderColor, Border3DSide sides)
        {
            DrawBorder(g, rc, borderStyle, border3DStyle, borderSingle, borderColor, sides, false);
        }

        /// <summary>
        /// Draws the specified border for the enclosing rectangle.
        /// </summary>
        /// <param name="g">A Graphics object that is used to create graphics for the borders.</param>
        /// <param name="rc">The Rectangle within which the borders needs to be rendered.</param>
        /// <param name="borderStyle">One of the BorderStyle object that indicates the border style for the Rectangle.</param>
        /// <param name="border3DStyle">A Border3DStyle object that indicates the border style applicable when 3D BorderStyle is used.</param>
        /// <param name="borderSingle">A ButtonBorderStyle object that indicates the border style applicable when Single BorderStyle is used.</param>
        /// <param name="borderColor">The border color.</param>
        /// <param name="sides">Specifies a combination of left, top, right, or bottom (for example Border3DSide.Left | Border3DSide.Top)</param>
        /// <param name="useTransform">specifies whether to use the transform applied to the graphics.</param>
        public static void DrawBorder(Graphics g, Rectangle rc, System.Windows.Forms.BorderStyle borderStyle, Border3DStyle border3DStyle, System.Windows.Forms.ButtonBorderStyle borderSingle,
                                     System.Drawing.Color borderColor, Border3DSide sides, bool useTransform)
        {
            CheckGraphics(g);

            if (borderStyle == System.Windows.Forms.BorderStyle.Fixed3D)
            {
                Rectangle r = (useTransform) ? TransformRectangle(g, rc) : rc;
                // Graphics.Clip returns a copy, so the saved region is not changed by SetClip
                // below and can be assigned back once the border is drawn.
                Region originalClip = g.Clip;

                if (useTransform)
                {
                    originalClip = g.Clip;
                    Rectangle r1 = System.Drawing.Rectangle.Inflate(r, -2, -2);
                    // Excluding the area two pixels inside r leaves only the outer two-pixel ring
                    // paintable.
                    g.SetClip(r1, CombineMode.Exclude);
                }
                System.Windows.Forms.ControlPaint.DrawBorder3D(g, r, border3DStyle, sides);
                g.Clip = originalClip;
            }
            else if (borderStyle == System.Windows.Forms.BorderStyle.FixedSingle)
            {
                System.Windows.Forms.ButtonBorderStyle left = System.Windows.Forms.ButtonBorderStyle.None;
                System.Windows.Forms.ButtonBorderStyle top = System.Windows.Forms.ButtonBorderStyle.None;
                System.Windows.Forms.ButtonBorderStyle right = System.Windows.Forms.ButtonBorderStyle.None;
                System.Windows.Forms.ButtonBorderStyle bottom = System.Windows.Forms.ButtonBorderStyle.None;

                // A side absent from sides keeps ButtonBorderStyle.None and is not drawn; every
                // present side gets borderSingle.
                if ((sides & System.Windows.Forms.Border3DSide.Left) > 0)
                    left = borderSingle;
                if ((sides & System.Windows.Forms.Border3DSide.Top) > 0)
                    top = borderSingle;
                if ((sides & System.Windows.Forms.Border3DSide.Right) > 0)
                    right = borderSingle;
                if ((sides & System.Windows.Forms.Border3DSide.Bottom) > 0)
                    bottom = borderSingle;

                //Note: ControlPaint.DrawBorder(g, rc, borderColor, borderSingle)
                //      is equivalent to calling
                //      ControlPaint.DrawBorder(g, rc, borderColor, 1, borderSingle, borderColor, 1, borderSingle,
                //                              borderColor, 1, borderSingle, borderColor, 1, borderSingle);
                
                Rectangle r = (useTransform) ? new Rectangle(rc.X, rc.Y, rc.Width - 1, rc.Height - 1) : rc;
                // With useTransform the rectangle above is one pixel narrower and shorter, which
                // moves the right and bottom edges in by one.
                Region originalClip = g.Clip;

                if (useTransform)
                {
                    originalClip = g.Clip;
                    Rectangle r1 = System.Drawing.Rectangle.Inflate(r, -2, -2);
                    g.SetClip(r1, CombineMode.Exclude);
                }
                // All four sides share borderColor and a width of 1; only the per-side styles
                // differ.
                System.Windows.Forms.ControlPaint.DrawBorder(g, r, borderColor, 1, left, borderColor, 1, top, borderColor, 1, right, borderColor, 1, bottom);
                g.Clip = originalClip;
            }
        }

        /// <summary>
        /// Renders a horizontal gradient rectangle using the specified BrushInfo on the given Device Context.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="r">Rectangle whose gradient fill needs to be done.</param>
        /// <param name="brush">A Brush information loaded with Gradient style and its color information.</param>
        public static void FillRectangle(IntPtr hdc, Rectangle r, BrushInfo brush)
        {
            // The native brush comes from BackColor alone (see CreateBrush), whatever the
            // BrushInfo style. FillRect uses the brush without selecting it into the DC, so the
            // finally block can delete it straight after.
            NativePaint.RECT rc = new NativePaint.RECT(r);
            IntPtr brushHandle = IntPtr.Zero;

            try
            {
                brushHandle = CreateBrush(brush);
                NativeMethods.FillRect(hdc, ref rc, brushHandle);
            }
            finally
            {
                if(brushHandle != IntPtr.Zero)
                  NativeMethods.DeleteObject(brushHandle);
            }
        }

        /// <summary>
        /// Renders a rectangle using the given color values on the given Device Context.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="r">Rectangle whose fill needs to be done.</param>
        /// <param name="color">The colors to fill the Rectangle.</param>
        public static void FillRectangle(IntPtr hdc, Rectangle r, System.Drawing.Color color)
        {
            NativePaint.RECT rc = new NativePaint.RECT(r);
            IntPtr brush = IntPtr.Zero;

            try
            {
                brush = NativeMethods.CreateSolidBrush(ColorTranslator.ToWin32(color));
                NativeMethods.FillRect(hdc, ref rc, brush);
            }
            finally
            {
                if (brush != IntPtr.Zero)
                    NativeMethods.DeleteObject(brush);
            }
        }

        /// <summary>
        /// Renders a rectangle using the specified colors horizontally on the Device context.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="rect">A structure that defines the rectangular area.</param>
        /// <param name="color1">The start fill color.</param>
        /// <param name="color2">The end fill color.</param>
        public static void FillGradient(IntPtr hdc, Rectangle rect, System.Drawing.Color color1, System.Drawing.Color color2)
        {
            FillGradient(hdc, rect, color1, color2, false);
        }

        /// <summary>
        /// Renders a rectangle using the given color values on the given Device Context.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="rect">A structure that defines the rectangular area.</param>
        /// <param name="color1">The start fill color.</param>
        /// <param name="color2">The end fill color.</param>
        /// <param name="isVerticalGradient">Specifies whether the gradient is a horizontal or vertical gradient.</param>
        public static void FillGradient(IntPtr hdc, Rectangle rect, System.Drawing.Color color1, System.Drawing.Color color2, bool isVerticalGradient)
        {
            IntPtr brush;
            NativePaint.GRADIENT_RECT[] gradientRect;
            NativePaint.TRIVERTEX[] vertex;
            brush = IntPtr.Zero;
            try
            {
                // The rectangle is given by two vertices: color1 at the top-left corner and color2
                // at the bottom-right. GRADIENT_RECT(0, 1) names them as its opposite corners.
                gradientRect = new NativePaint.GRADIENT_RECT[] { new NativePaint.GRADIENT_RECT(0, 1) };

                // set the values of the rectangle
                vertex = new NativePaint.TRIVERTEX[]{
			new NativePaint.TRIVERTEX(rect.X, rect.Y, color1.R, color1.G, color1.B, color1.A), 
			new NativePaint.TRIVERTEX(rect.Right, rect.Bottom, color2.R, color2.G, color2.B, color2.A)};

                // Mode 0 runs the colours left to right and mode 1 runs them top to bottom.
                NativeMethods.GradientFill(hdc, vertex, 2, gradientRect, 1, (NativePaint.GRADIENT_FILL)(isVerticalGradient ? 1 : 0));
            }
            finally
            {
                if (brush != IntPtr.Zero)
                    NativeMethods.DeleteObject(brush);
            }
        }

        /// <summary>
        /// Renders a rectangle using the given color values on the given Device Context.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="region">The Region to fill with the Brush.</param>
        /// <param name="color">The color to fill the Region.</param>
        public static void FillRegion(IntPtr hdc, Region region, System.Drawing.Color color)
        {
            IntPtr rgnHandle = IntPtr.Zero;
            IntPtr brushHandle = IntPtr.Zero;
            
            try
            {
                // GetHrgn takes the Graphics for its coordinate space. The handle it returns
                // belongs to this method and is given back through ReleaseHrgn in the finally
                // block.
                rgnHandle = region.GetHrgn(Graphics.FromHdc(hdc));
                brushHandle = NativeMethods.CreateSolidBrush(ColorTranslator.ToWin32(color));
                NativeMethods.FillRgn(hdc, rgnHandle, brushHandle);
            }
            finally
            {
                if (rgnHandle != IntPtr.Zero)
                    region.ReleaseHrgn(rgnHandle);

                if (brushHandle != IntPtr.Zero)
                    NativeMethods.DeleteObject(brushHandle);
            }
        }

        /// <summary>
        /// Renders a Region horizontally using the specified BrushInfo on the Device context.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="region">The Region to fill with the Brush.</param>
        /// <param name="brush">A Brush information loaded with Gradient style and its color information.</param>
        public static void FillRegion(IntPtr hdc, Region region, BrushInfo brush)
        {
            IntPtr rgnHandle = IntPtr.Zero;
            IntPtr brushHandle = IntPtr.Zero;

            try
            {
                // This is handled as in the colour overload, except that the brush comes from
                // BackColor only.
                rgnHandle = region.GetHrgn(Graphics.FromHdc(hdc));
                brushHandle = CreateBrush(brush);
                NativeMethods.FillRgn(hdc, rgnHandle, brushHandle);
            }
            finally
            {
                if (rgnHandle != IntPtr.Zero)
                    region.ReleaseHrgn(rgnHandle);

                if (brushHandle != IntPtr.Zero)
                    NativeMethods.DeleteObject(brushHandle);
            }
        }

        /// <summary>
        /// Renders a Path using the given color on the given Device Context.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="path">A structure to render.</param>
        /// <param name="color">The color to fill the path.</param>
        public static void FillPath(IntPtr hdc, GraphicsPath path, System.Drawing.Color color)
        {
            // The path is turned into a Region so that the native region fill can be used. The
            // region is disposed after the fill.
            Region pathRegion = new Region(path);
            FillRegion(hdc, pathRegion, color);
            pathRegion.Dispose();
        }

        /// <summary>
        /// Renders a Path horizontally using the specified BrushInfo on the Device context.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="path">A structure to render.</param>
        /// <param name="brush">A Brush information loaded with Gradient style and its color information.</param>
        public static void FillPath(IntPtr hdc, GraphicsPath path, BrushInfo brush)
        {
            Region pathRegion = new Region(path);
            FillRegion(hdc, pathRegion, brush);
            pathRegion.Dispose();
        }

        /// <summary>
        /// Renders a Line to a Device Context using the specified Pen and location.
        /// </summary>
        /// <param name="hdc">The pointer to the device context where the mothod to render the gradient rectangle.</param>
        /// <param name="pen">The Pen that determines the line color, width, and style.</param>
        /// <param name="x1">The x-coordinate of the first point.</param>
        /// <param name="y1">The y-coordinate of the first point.</param>
        /// <param name="x2">The x-coordinate of the second point.</param>
        /// <param name="y2">The y-coordinate of the second point.</param>
        public static void DrawLine(IntPtr hdc, System.Drawing.Pen pen, int x1, int y1, int x2, int y2)
        {
            IntPtr hPen = IntPtr.Zero;
            IntPtr oldPen = IntPtr.Zero;

            try
            {
                // The cast relies on the numbers of DashStyle matching the Win32 pen style
                // numbers. The width is truncated to whole pixels, so 1.5 becomes 1. The pen is
                // deleted in the finally block once drawing is done.
                hPen = NativeMethods.CreatePen((int)pen.DashStyle, (int)pen.Width, (new NativePaint.RGB(pen.Color)).ToInt32());
                oldPen = NativeMethods.SelectObject(hdc, hPen);
                // MoveToEx sets the start point, so LineTo draws from (x1, y1) to (x2, y2) and
                // leaves the current position at the end point.
                NativeMethods.MoveToEx(hdc, x1, y1, IntPtr.Zero);
                NativeMethods.LineTo(hdc, x2, y2);
            }
            finally
            {
                if (oldPen != IntPtr.Zero)
                    NativeMethods.SelectObject(hdc, oldPen);
                if (hPen != IntPtr.Zero)
                {
                    NativeMethods.DeleteObject(hPen);
                }
            }
        }

        /// <summary>
        /// Builds a Rectangle to the Device context.
        /// </summary>
        /// <param name="hdc">The handle to the device context. </param>
        /// <param name="pen">The Pen that determines the line color, width of the rectangle.</param>
        /// <param name="rect">The rectangle to be drawn to the device context.</param>
        public static void DrawRectangle(IntPtr hdc, System.Drawing.Pen pen, Rectangle rect)
        {
            IntPtr hPen = IntPtr.Zero;
            IntPtr oldPen = IntPtr.Zero;

            try
            {
                // The previous background mode is kept here and put back after the rectangle is
                // drawn.
                int oldMode = NativeMethods.SetBkMode(hdc, 0);
                // The pen is built as in DrawLine, with the dash style cast and the width
                // truncated to whole pixels.
                hPen = NativeMethods.CreatePen((int)pen.DashStyle, (int)pen.Width, (new NativePaint.RGB(pen.Color)).ToInt32());
                oldPen = NativeMethods.SelectObject(hdc, hPen);
                NativeMethods.RectangleCE(hdc, rect.Left, rect.Top, rect.Right, rect.Bottom);
                NativeMethods.SetBkMode(hdc, oldMode);

            }
            finally
            {
                if (oldPen != IntPtr.Zero)
                    NativeMethods.SelectObject(hdc, oldPen);
                if (hPen != IntPtr.Zero)
                {
                    NativeMethods.DeleteObject(hPen);
                }
            }
        }

        //convert the format from COLORREF to RGB
        internal static int COLORREFtoRGB(int colorRef)
        {
            int R, G, B;
            // This swaps the lowest and third bytes and drops the top byte, and the same swap
            // turns either layout into the other. For example, ToArgb gives 0xFF112233 for red
            // 0x11, green 0x22, blue 0x33, and the result is 0x332211, with red in the low byte as
            // in a Win32 COLORREF. Alpha is lost.
            R = colorRef & 0xFF;
            G = (colorRef >> 8) & 0xFF;
            B = (colorRef >> 16) & 0xFF;
            return ((R << 16) + (G << 8) + B);
        }
        #region Private Methods

        /// <summary>
        /// Checks for null graphics value.
        /// </summary>
        /// <param name="g">The Graphics object that is used to perform the drawing. </param>
        private static void CheckGraphics(Graphics g)
        {
            // The Graphics overloads call this first, directly or through another overload, so a
            // null Graphics fails with ArgumentNullException before any brush is created.
            if (g == null)
            {
                throw new ArgumentNullException("Graphics value cannot be null");
            }
        }
        /// <summary>
        /// Rectangle transformation function to adjust for graphics transform.
        /// </summary>
        private static Rectangle TransformRectangle(Graphics g, Rectangle rect)
        {
            CheckGraphics(g);

            Point[] points = new Point[]{
				new Point(rect.Left, rect.Top),
				new Point(rect.Right, rect.Bottom)};
            // Only the top-left and bottom-right corners are mapped. The result therefore matches
            // the transformed rectangle under scaling and translation, but not under rotation or
            // skew.
            g.Transform.TransformPoints(points);
            return Rectangle.FromLTRB(points[0].X, points[0].Y, points[1].X, points[1].Y);
        }

        /// <summary>
        /// Creates the LOGBRUSH structure and loads the BrushInfo values to it.
        /// </summary>
        /// <param name="brush">The BrushInfo that holds the brush values for filling the interior of the rectangle.</param>
        /// <returns>The handle of the created brush.</returns>
        private static IntPtr CreateBrush(BrushInfo brush)
        {
            NativePaint.LOGBRUSH lb = new NativePaint.LOGBRUSH();
            // Only BackColor is copied into the LOGBRUSH; its other fields keep their default
            // values. ForeColor, the pattern and the gradient settings of the BrushInfo do not
            // reach the native brush.
            lb.LogBrushColor = BrushPainter.COLORREFtoRGB(brush.BackColor.ToArgb()); ;

            return NativeMethods.CreateBrushIndirect(ref lb);
        }

        /// <summary>
        /// Creates the multicolored ColorBlend object for filling the gradient style.
        /// </summary>
        /// <param name="colors">The list of colors for filling the interior of the GraphicsPath rectangle.</param>
        /// <returns>A ColorBlend object that specifies multi colored blended filling.</returns>
        private static ColorBlend GetColorBlend(System.Drawing.Color[] colors)
        {
            // The copy is reversed, so the caller's first colour ends at position 1 and the last
            // at position 0. The clone leaves the caller's array in its original order.
            System.Drawing.Color[] reversedColorsList = (System.Drawing.Color[])colors.Clone();
            ColorBlend colorBlend = new ColorBlend(reversedColorsList.Length);

            Array.Reverse(reversedColorsList);

            colorBlend.Colors = reversedColorsList;

            // Positions are evenly spaced, so four colours give 0, 1/3, 2/3, 1. Both ends are
            // written directly, so rounding in the running sum cannot leave the last position
            // short of 1. An empty array throws at the first position write.
            float[] relativePositions = new float[reversedColorsList.Length];
            relativePositions[0] = 0;
            float previousPosition = 0;
            for (int index = 1; index < reversedColorsList.Length - 1; index++)
            {
                previousPosition += 1.0f / (reversedColorsList.Length - 1);
                relativePositions[index] = previousPosition;
            }
            relativePositions[relativePositions.Length - 1] = 1;
            colorBlend.Positions = relativePositions;

            return colorBlend;
        }

        /// <summary>
        /// Gets the horizontal gradient brush which draws horizontal gradient fill based on the specified color valus.
        /// </summary>
        /// <param name="rc">The Rectangle within which gradient fill needs to be drawn to.</param>
        /// <param name="color1">The starting color of the gradient fill.</param>
        /// <param name="color2">The ending color of the gradient fill.</param>
        /// <returns>The horizontal gradient brush.</returns>
        private static Brush GetGradientBrush(Rectangle rc, System.Drawing.Color color1,
            System.Drawing.Color color2)
        {
            // The brush runs from rc's left edge to its right edge, and repeats outside that span.
            return new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(rc.X, 0),
                                                              new System.Drawing.Point(rc.Right, 0), color1, color2);
        }

        /// <summary>
        /// Gets the vertical gradient brush which draws vertical gradient fill based on the specified color valus.
        /// </summary>
        /// <param name="rc">The Rectangle within which gradient fill needs to be drawn to.</param>
        /// <param name="color1">The starting color of the gradient fill.</param>
        /// <param name="color2">The ending color of the gradient fill.</param>
        /// <returns>The vertical gradient brush.</returns>
        private static Brush GetVerticalGradientBrush(Rectangle rc, System.Drawing.Color color1,
            System.Drawing.Color color2)
        {
            // The brush runs from rc's top edge to its bottom edge, and repeats outside that span.
            return new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, rc.Y),
                                                              new System.Drawing.Point(0, rc.Bottom), color1, color2);
        }

        /// <summary>
        /// Gets Linear gradient fill brush based on the specified color values.
        /// </summary>
        /// <param name="colors">The interior fill colors.</param>
        /// <param name="rect">The bounding rectangle.</param>
        /// <param name="gradientStyle">A GradientStyle that specifies the gradient fill style.</param>
        /// <returns>A Brush that specifies the gradient color fills.</returns>
        private static Brush GetLinearGradientBrush(System.Drawing.Color[] colors, RectangleF rect, GradientStyle gradientStyle)
        {
            Brush brush = null;
            switch (gradientStyle)
            {
                case GradientStyle.ForwardDiagonal:
                    // Setting InterpolationColors on the next line replaces both end colours, so
                    // Color.Empty here never shows.
                    brush = new LinearGradientBrush(rect, Color.Empty, Color.Empty, LinearGradientMode.ForwardDiagonal);
                    ((LinearGradientBrush)brush).InterpolationColors = GetColorBlend(colors);
                    break;
                case GradientStyle.BackwardDiagonal:
                    brush = new LinearGradientBrush(rect, Color.Empty, Color.Empty, LinearGradientMode.BackwardDiagonal);
                    ((LinearGradientBrush)brush).InterpolationColors = GetColorBlend(colors);
                    break;
                case GradientStyle.Horizontal:
                    brush = new LinearGradientBrush(rect, Color.Empty, Color.Empty, LinearGradientMode.Horizontal);
                    ((LinearGradientBrush)brush).InterpolationColors = GetColorBlend(colors);
                    break;
                case GradientStyle.Vertical:
                    brush = new LinearGradientBrush(rect, Color.Empty, Color.Empty, LinearGradientMode.Vertical);
                    ((LinearGradientBrush)brush).InterpolationColors = GetColorBlend(colors);
                    break;
            }
            return brush;
        }

        /// <summary>
        /// Gets PathGradient fill brush based on the specified color values.
        /// </summary>
        /// <param name="path">The graphics path value to be filled.</param>
        /// <param name="colors">The interior fill colors.</param>
        /// <returns>A Brush that specifies the gradient color fills.</returns>
        private static PathGradientBrush GetPathGradientBrush(GraphicsPath path, System.Drawing.Color[] colors)
        {
            // The last colour becomes the centre. The others, from the second-to-last back to the
            // first, become the surround colours, one per path point and capped at the point
            // count. For example, colours {A, B, C} on a four-point rectangle path give centre C
            // and surround {B, A}. An empty array throws when the centre colour is read.
            PathGradientBrush brush = new PathGradientBrush(path);
            brush.CenterColor = colors[colors.Length - 1];
            System.Drawing.Color[] surround;
            if (path.PointCount < colors.Length - 1)
                surround = new System.Drawing.Color[path.PointCount];
            else
                surround = new System.Drawing.Color[colors.Length - 1];
            for (int i = 0, j = (colors.Length - 2); j >= 0 && i < path.PointCount; j--)
                surround[i++] = colors[j];
            brush.SurroundColors = surround;
            return brush;
        }
            #endregion
    }
}
