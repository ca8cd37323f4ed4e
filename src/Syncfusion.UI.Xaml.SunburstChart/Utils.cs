/*
 * Static geometry and drawing helpers: converting a radian angle to a degree rotation, shrinking
 * or growing rectangles and sizes by a Thickness, clamping numbers, moving a circle's center when
 * only part of the circle is swept, finding a typed descendant in the visual tree, and picking
 * black or white for a brush by its brightness. The helpers keep no shared state and can be called
 * in any order. GetActualCenter is the only one that calls another helper, GetMinMaxValue, to pick
 * extreme coordinates of the arc's end points.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// Internal Class to calculate values in common
    /// </summary>
    internal static class Utils
    {
        /// <summary>
        /// Calculates the actual angle value from radian to degree
        /// </summary>
        /// <param name="angle">Angle in radian</param>
        /// <returns>Angle value in degree</returns>
        internal static double CalculateRotationAngle(double angle)
        {
            // Converts radians to degrees, e.g. 3π/4 becomes 135.
            angle = (angle * 180) / Math.PI;
            // Only values above 360 are reduced, so 360 itself and negative angles pass through
            // unchanged.
            angle = angle > 360 ? angle % 360 : angle;
            // Angles strictly between 90 and 270 are turned by a half turn, so 135 returns 315;
            // the result for this range lies between 270 and 450.
            if (angle > 90 && angle < 270)
            {
                return Math.Abs(angle + 180);
            }

            return angle;
        }
        
        /// <summary>
        /// Subtracts the thickness value from the rectangle.
        /// </summary>
        /// <param name="rect">The rect to be subtracted.</param>
        /// <param name="thickness">The thickness.</param>
        /// <returns>The modified rectangle value.</returns>
        internal static Rect SubtractThickness(Rect rect, Thickness thickness)
        {
            // Rect is a struct, so these changes apply to the local copy that is returned. The
            // origin moves right and down by the left and top thickness.
            rect.X += thickness.Left;
            rect.Y += thickness.Top;

            // Width shrinks by left plus right, e.g. 100 with 10 and 20 gives 70; when the
            // thickness equals or exceeds the width, e.g. a width of 25, it becomes 0.
            if (rect.Width > (thickness.Left + thickness.Right))
            {
                rect.Width -= (thickness.Left + thickness.Right);
            }
            else
            {
                rect.Width = 0;
            }

            // Height follows the same rule with top plus bottom.
            if (rect.Height > (thickness.Top + thickness.Bottom))
            {
                rect.Height -= (thickness.Top + thickness.Bottom);
            }
            else
            {
                rect.Height = 0;
            }

            return rect;
        }

        /// <summary>
        /// Subtracts the thickness value from the size.
        /// </summary>
        /// <param name="size">The size to be subtracted.</param>
        /// <param name="thickness">The Thickness.</param>
        /// <returns>Modified size value.</returns>
        internal static Size SubtractThickness(Size size, Thickness thickness)
        {
            // Same shrinking as the Rect overload, clamped at 0 through Math.Max, but the position
            // is not touched.
            size.Width = Math.Max(size.Width - thickness.Left - thickness.Right, 0);
            size.Height = Math.Max(size.Height - thickness.Top - thickness.Bottom, 0);
            return size;
        }

        /// <summary>
        /// Increments the thickness value to the size.
        /// </summary>
        /// <param name="size">The size.</param>
        /// <param name="thickness">The Thickness.</param>
        /// <returns>Modified size value.</returns>
        internal static Size Addthickness(Size size, Thickness thickness)
        {
            // A side pair is added only when both of its values are non-negative, so a thickness
            // with one negative side leaves that dimension unchanged.
            if (thickness.Left >= 0 && thickness.Right >= 0)
            {
                size.Width += thickness.Left + thickness.Right;
            }

            if (thickness.Top >= 0 && thickness.Bottom >= 0)
            {
                size.Height += thickness.Top + thickness.Bottom;
            }

            return size;
        }

        /// <summary>
        /// To  min max value.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="min">The minimum.</param>
        /// <param name="max">The maximum.</param>
        /// <returns>value</returns>
        internal static double MinMax(double value, double min, double max)
        {
            // Max is tested before min, so if min exceeds max, a value above max still returns
            // max.
            return value > max ? max : value < min ? min : value;
        }

        /// <summary>
        /// Max value calculator.
        /// </summary>
        /// <param name="value">The value</param>
        /// <returns>Max value</returns>
        internal static double MaxZero(double value)
        {
            // Zero, negatives and NaN all yield 0, since the comparison is false for NaN.
            return value > 0 ? value : 0;       
        }
        
        /// <summary>
        /// To arrange center position based on StartAngle and EndAngle.
        /// </summary>
        /// <param name="startAngle">Start angle.</param>
        /// <param name="endAngle">End angle.</param>
        /// <param name="center">Center position</param>
        /// <param name="radius">Radius</param>
        /// <returns>Updated center position</returns>
        internal static Point GetActualCenter(double startAngle, double endAngle, Point center, double radius)
        {
            // A full circle needs no shift.
            if (startAngle == 0 && endAngle == 360)
            {
                return center;
            }

            // Will hold the multiples of 90 that lie strictly inside the sweep, normalized to the
            // range 0 to 359.
            List<int> startCenter = new List<int>();
            // Sizes a symmetric list of multiples of 90 that covers both angles. For start 0 and
            // end 180: max(0, 2) = 2, so (2 + 1) * 2 + 1 = 7 entries, -270 through 270.
            int dimension = ((Math.Max(Math.Abs((int)startAngle / 90), Math.Abs((int)endAngle / 90))) + 1) * 2 + 1;
            double[] angles = new double[dimension];
            int index = 0;
            for (int i = -(dimension / 2); i < (dimension / 2) + 1; i++)
            {
                angles[index] = i * 90;
                index++;
            }

            // For a forward sweep, the axes crossed are those strictly between start and end; 0 to
            // 180 collects only 90. Angles on the boundary are not counted.
            if (startAngle < endAngle)
            {
                for (int i = 0; i < angles.Count(); i++)
                {
                    if (angles[i] > startAngle && angles[i] < endAngle)
                    {
                        startCenter.Add((int)(angles[i] % 360 < 0 ? (angles[i] % 360) + 360 : angles[i] % 360));
                    }
                }
            }
            else
            {
                // A reverse sweep, where start is greater than end, collects the axes strictly
                // between end and start. Equal angles collect nothing and fall into case 0.
                for (int i = 0; i < angles.Count(); i++)
                {
                    if (angles[i] < startAngle && angles[i] > endAngle)
                    {
                        startCenter.Add((int)(angles[i] % 360 < 0 ? (angles[i] % 360) + 360 : angles[i] % 360));
                    }
                }
            }

            // End points of the arc on the circle. An angle of 90 gives center.Y + radius, so
            // angles grow toward larger Y.
            double startAns = ((2 * Math.PI) * startAngle) / 360;
            double endAns = ((2 * Math.PI) * endAngle) / 360;
            Point start = new Point(center.X + (radius * Math.Cos(startAns)), 
                center.Y + (radius * Math.Sin(startAns)));
            Point end = new Point(center.X + (radius * Math.Cos(endAns)), 
                center.Y + (radius * Math.Sin(endAns)));
            int count = startCenter.Count;
            // Counts of three or more crossed axes match no case and leave the center unchanged.
            switch (count)
            {
                case 0:
                    // For each axis, the end point farther from the center is kept. Then the
                    // center moves by its distance from the midpoint of the center and that point.
                    // Example: center (100,100), radius 50, sweep 0 to 60: start (150,100), end
                    // (125,143.3), point (125,121.65), new center (75,78.35), moving away from the
                    // arc.
                    double x = Math.Abs(center.X - start.X) > Math.Abs(center.X - end.X) ? start.X : end.X;
                    double y = Math.Abs(center.Y - start.Y) > Math.Abs(center.Y - end.Y) ? start.Y : end.Y;
                    Point point = new Point(Math.Abs(center.X + x) / 2, Math.Abs(center.Y + y) / 2);
                    center.X = center.X + (center.X - point.X);
                    center.Y = center.Y + (center.Y - point.Y);
                    break;
                case 1:
                    // One axis is crossed, so "stret" is the circle point on that axis. A
                    // horizontal and a vertical reference point are built from it, the end points
                    // and the center, depending on which axis it is.
                    Point hor = new Point();
                    Point ver = new Point();
                    double rad = (2 * Math.PI) * startCenter[0] / 360;
                    Point stret = new Point(center.X + (radius * Math.Cos(rad)), center.Y + (radius * Math.Sin(rad)));
                    switch (startCenter.ElementAt(0))
                    {
                        case 270:
                            hor = new Point(start.X, stret.Y);
                            ver = new Point(end.X, center.Y);
                            break;
                        case 0:
                        case 360:
                            hor = new Point(center.X, end.Y);
                            ver = new Point(stret.X, start.Y);
                            break;
                        case 90:
                            hor = new Point(end.X, center.Y);
                            ver = new Point(start.X, stret.Y);
                            break;
                        case 180:
                            hor = new Point(stret.X, start.Y);
                            ver = new Point(center.X, end.Y);
                            break;
                    }

                    // The center moves opposite to the midpoint of the two reference points. On
                    // each axis the shift is skipped when the offset is at least the radius.
                    Point point1 = new Point((hor.X + ver.X) / 2, (hor.Y + ver.Y) / 2);
                    center.X = center.X + ((center.X - point1.X) >= radius ? 0 : center.X - point1.X);
                    center.Y = center.Y + ((center.Y - point1.Y) >= radius ? 0 : center.Y - point1.Y);

                    break;
                // Two crossed axes are used in the order they were collected from the ascending
                // angle list, e.g. a sweep of -45 to 135 gives 0 then 90.
                case 2:
                    double radPoint1 = ((2 * Math.PI) * startCenter[0]) / 360;
                    double radpoint2 = ((2 * Math.PI) * startCenter[1]) / 360;
                    Point stretch = new Point(center.X + (radius * Math.Cos(radpoint2)), 
                        center.Y + (radius * Math.Sin(radpoint2)));  
                    Point horizontal = new Point(center.X + (radius * Math.Cos(radPoint1)), 
                        center.Y + (radius * Math.Sin(radPoint1)));
                    if ((startCenter[0] == 0 && startCenter[1] == 90) || (startCenter[0] == 180 && startCenter[1] == 270))
                    {
                        hor = new Point(horizontal.X, stretch.Y);
                    }
                    else
                    {
                        hor = new Point(stretch.X, horizontal.Y);
                    }

                    // GetMinMaxValue picks the extreme end-point coordinate toward each crossed
                    // axis to form the vertical reference point.
                    if (startCenter[0] == 0 || startCenter[0] == 180)
                    {
                        ver = new Point(GetMinMaxValue(start, end, startCenter[0]), GetMinMaxValue(start, end, startCenter[1]));
                    }
                    else
                    {
                        ver = new Point(GetMinMaxValue(start, end, startCenter[1]), GetMinMaxValue(start, end, startCenter[0]));
                    }

                    // A coordinate is set to 0 when half the spread between the references reaches
                    // the radius. The next lines treat 0 as "no shift" on that axis.
                    Point point3 = new Point(
                        (Math.Abs(hor.X - ver.X) / 2) >= radius ? 0 : (hor.X + ver.X) / 2, 
                        (Math.Abs(hor.Y - ver.Y) / 2) >= radius ? 0 : (hor.Y + ver.Y) / 2);
                    center.X = center.X + (point3.X == 0 ? 0 : (center.X - point3.X) >= radius ? 0 : center.X - point3.X);
                    center.Y = center.Y + (point3.Y == 0 ? 0 : (center.Y - point3.Y) >= radius ? 0 : center.Y - point3.Y);
                    
                    break;
            }

            return center;
        }

        /// <summary>
        /// To  get visual child element.
        /// </summary>
        /// <typeparam name="T">Return type</typeparam>
        /// <param name="parent">Dependency parent object</param>
        /// <returns>Return object</returns>
        internal static T GetVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            // T is a reference type, so default(T) is null and is returned when no descendant
            // matches.
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                DependencyObject v = VisualTreeHelper.GetChild(parent, i);
                // Depth-first: each child is tested before its own subtree, and the first match in
                // child-index order ends the search.
                child = v as T ?? GetVisualChild<T>(v);
                if (child != null)
                {
                    break;
                }
            }
            
            return child;
        }

        /// <summary>
        /// This is used to get brush color for contrast access
        /// </summary>
        /// <param name="interior">The brush color value</param>
        /// <returns>Updated brush color</returns>
        internal static Brush GetLuminanceColor(Brush interior)
        {
            // A solid brush supplies its color; otherwise the color of the first gradient stop is
            // used.
            Color color = interior is SolidColorBrush
                ? (interior as SolidColorBrush).Color
                : (interior as GradientBrush).GradientStops[0].Color;
            int r = color.R;
            int g = color.G;
            int b = color.B;
            // Weighted brightness. The weights sum to 1, so the result runs from 0 to 255. White
            // gives 255 and yellow (255,255,0) about 246, both at least 202, so they get black.
            // Red (255,0,0) gives about 125, so it gets white.
            double lumRes = Math.Sqrt(r * r * .241 + g * g * .691 + b * b * .068);
            return new SolidColorBrush(lumRes >= 202 ? Colors.Black : Colors.White);
    }

        /// <summary>
        /// Minimum or maximum calculation based on angle
        /// </summary>
        /// <param name="point1">First point</param>
        /// <param name="point2">Second point</param>
        /// <param name="degree">Degree of chart</param>
        /// <returns>Minimum or maximum based on degree</returns>
        private static double GetMinMaxValue(Point point1, Point point2, int degree)
        {
            // Maps an axis angle to the extreme end-point coordinate on that side. 270 gives the
            // larger Y, 0 the smaller X, 90 the smaller Y and 180 the larger X. Any other value
            // returns 0.
            switch (degree)
            {
                case 270:
                    return Math.Max(point1.Y, point2.Y);
                case 0:
                case 360:
                    return Math.Min(point1.X, point2.X);
                case 90:
                    return Math.Min(point1.Y, point2.Y);
                case 180:
                    return Math.Max(point1.X, point2.X);
                default:
                    return 0;
            }
        }
    }
}
