/*
 * Maps each tree map leaf node's or item's numeric ColorWeight to a brush, using the ordered
 * RangeBrush entries in Brushes, each of which covers a From–To interval. Ranges are tried in
 * collection order and the first match wins. For leaf nodes, a range with gradient colours gets a
 * horizontal LinearGradientBrush from GetInteractiveColor, which stretches the first and last
 * gradient colours into ten stops through GenerateGradientCollection and the hex helpers; any
 * other match gets a solid brush of the range's Color. For items, only solid brushes are set, on
 * HeaderColor or Background depending on isHeader.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Collections.ObjectModel;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// The RangeBrushColorMapping class for colormapping 
    /// </summary>
    public class RangeBrushColorMapping : ColorMapping
    {
        /// <summary>
        /// The RangeBrushColorMapping constructor
        /// </summary>
        public RangeBrushColorMapping()
        { 
            // Assigned here so each instance starts with its own empty collection, because the
            // registered metadata default is null.
            Brushes = new ObservableCollection<RangeBrush>();
        }

        /// <summary>
        /// Gets or sets the Brushes Collection property
        /// </summary>
        public ObservableCollection<RangeBrush> Brushes
        {
            get { return (ObservableCollection<RangeBrush>)GetValue(BrushesProperty); }
            set { SetValue(BrushesProperty, value); }
        }

        /// <summary>
        /// Using a DependencyProperty as the backing store for Brushes.
        /// </summary>
        public static readonly DependencyProperty BrushesProperty =
            DependencyProperty.Register("Brushes", typeof(ObservableCollection<RangeBrush>), typeof(RangeBrushColorMapping), new PropertyMetadata(null));

        /// <summary>
        /// Set Color for the specified TreeMapLeafNode
        /// </summary>
        internal void SetRangeBrushColor(List<TreeMapLeafNode> leafNodes)
        {
            int leafNodesCount = leafNodes.Count;

            // A Brushes value replaced with null leaves every node's MappedColor untouched.
            if (this.Brushes != null)
            {
                for (int LeafNodesIndex = leafNodesCount - 1; LeafNodesIndex >= 0; LeafNodesIndex--)
                {
                    double currentLeafNodeValue = leafNodes[LeafNodesIndex].ColorWeight;

                    foreach(RangeBrush brush in this.Brushes)
                    {
                        double startValue = brush.From;
                        double endValue = brush.To;

                        // Both ends are inclusive, so a weight on a shared boundary goes to the
                        // earlier brush in the collection. A NaN To opens the range upward and a
                        // NaN From opens it downward; if both are NaN nothing matches, since every
                        // comparison with NaN is false.
                        if ((currentLeafNodeValue >= startValue && currentLeafNodeValue <= endValue) || (currentLeafNodeValue >= startValue && double.IsNaN(endValue)) || (currentLeafNodeValue <= endValue && double.IsNaN(startValue)))
                        {
                            if (brush.GradientColors != null && brush.GradientColors.Count > 0)
                            {
                                // The whole list is passed in, but the brush chosen depends only
                                // on this node's weight.
                                leafNodes[LeafNodesIndex].MappedColor = this.GetInteractiveColor(leafNodes, leafNodes[LeafNodesIndex].ColorWeight);
                                break;
                            }
                            else
                            {
                                if (!brush.Validate(leafNodes[LeafNodesIndex].Data) && brush.GradientColors.Count != 0)
                                {
                                    break;
                                }
                                // Each node gets its own new SolidColorBrush, and the break stops
                                // at this first matching range.
                                leafNodes[LeafNodesIndex].MappedColor = new SolidColorBrush(brush.Color);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get palette color for the specified value
        /// </summary>
        internal Brush GetInteractiveColor(List<TreeMapLeafNode> leafnode, double value)
        {
            RangeBrushColorMapping instance = this;
            // The brush chosen does not depend on leafNodesIndex, so the first pass returns any
            // match. An empty list skips straight to the fallback brush.
            for(int leafNodesIndex = 0; leafNodesIndex < leafnode.Count; leafNodesIndex++)
            {
                var resultPalette = new List<Brush>();

                // Every brush contributes one horizontal gradient with ten stops, at offsets 0,
                // 0.1 … 0.9. The stops come from GenerateGradientCollection, or repeat the solid
                // Color when a brush has no gradient colours.
                for (int brushIndex = 0; brushIndex < instance.Brushes.Count; brushIndex++)
                {
                    List<Color> colorRange = new List<Color>(10);
                    RangeBrush currentBrush = instance.Brushes[brushIndex];
                    colorRange = currentBrush.GradientColors != null && currentBrush.GradientColors.Count > 0 ? GenerateGradientCollection(currentBrush.GradientColors) : Enumerable.Repeat(currentBrush.Color, 10).ToList();

                    // After brush k has been processed the palette holds (k+1)*10 entries, so the
                    // slots from k*10 to k*10+9 exist when they are looked up below.
                    if (resultPalette.Count < (instance.Brushes.Count * 10))
                    {
                        LinearGradientBrush brush = new LinearGradientBrush();
                        brush.StartPoint = new Point(0, 0.5);
                        brush.EndPoint = new Point(1, 0.5);
                        double gradCount = 0;
                        for (int count = 0; count < 10; count++)
                        {
                            GradientStop gradStop = new GradientStop(colorRange[count], gradCount);
                            brush.GradientStops.Add(gradStop);
                            // The same brush object fills all ten slots for this range, so
                            // whichever slot matches, the caller gets the range's full ten-stop
                            // gradient.
                            resultPalette.Add(brush);
                            gradCount += 0.1;
                        }
                    }
                    // Unlike the caller's test, a NaN bound never matches here, so an open-ended
                    // range falls through to the fallback.
                    if (value >= currentBrush.From && value <= currentBrush.To)
                    {
                        int index = brushIndex;
                        if (brushIndex != 0)
                        {
                            index = brushIndex * 10;
                        }

                        double from = currentBrush.From;
                        // The range is cut into bands of width (To−From)/9. For example, with From
                        // 0 and To 90 the bands are 0–10, 10–20 and so on, and a weight of 25
                        // stops in the third band, at slot index+2.
                        double to = currentBrush.From + ((currentBrush.To - currentBrush.From) / 9);

                        int resultPaletteHexIndex = 0;

                        for (int resultHexIndex = index; resultHexIndex < (index + 10); resultHexIndex++)
                        {
                            if (value >= from && value <= to)
                            {
                                return resultPalette[resultHexIndex];
                            }
                            else
                            {
                                from = to;
                                to += ((currentBrush.To - currentBrush.From) / 9);
                                resultPaletteHexIndex++;
                            }
                        }
                    }
                }
            }
            // Returned when the list is empty or no brush range holds the value.
            return new SolidColorBrush(Color.FromArgb(255, 0, 0, 255));
        }


        /// <summary>
        /// Hex to R color
        /// </summary>
        private int HexToR(string color)
        {
            // A WPF Color formats as "#AARRGGBB", so offset 3 skips the '#' and the alpha pair.
            // Offsets 5 and 7 below pick out green and blue the same way.
            return Convert.ToInt32(color.Substring(3, 2), 16);
        }

        /// <summary>
        /// Hex to G color
        /// </summary>
        private int HexToG(string color)
        {
            return Convert.ToInt32(color.Substring(5, 2), 16);
        }

        /// <summary>
        /// Hex to B color
        /// </summary>
        private int HexToB(string color)
        {
            return Convert.ToInt32(color.Substring(7, 2), 16);
        }

        /// <summary>
        /// Get Range colors
        /// </summary>
        private List<int> GetRangeColorValues(int range, int start, int end)
        {
            // Returns exactly range values: start, range−2 evenly stepped values, then end.
            // Integer division truncates the step, so any remainder is absorbed by the final jump.
            // For example, range 8 from 0 to 100 gives a step of 14 and the values 0, 14, 28, 42,
            // 56, 70, 84, 100.
            List<int> rangeColor = new List<int>();
            rangeColor.Add(start);

            // sub
            if (start > end)
            {
                int rangeValue = (start - end) / (range - 1);
                // Runs range−2 times, the same count as the ascending loop below.
                for (int i = range; i > 2; i--)
                {
                    start -= rangeValue;
                    rangeColor.Add(start);
                }
            }
            else
            {
                int rangeValue = (end - start) / (range - 1);
                for (int i = 2; i < range; i++)
                {
                    start += rangeValue;
                    rangeColor.Add(start);
                }
            }

            rangeColor.Add(end);
            return rangeColor;
        }

        /// <summary>
        /// R,G,B to hex conversion
        /// </summary>
        private string RGBToHex(int r, int g, int b)
        {
            // Produces "#RRGGBB" with no alpha pair, so the colours parsed from it are fully
            // opaque whatever the alpha of the source colours.
            string redValue = r.Equals(0) ? "00" : r.ToString("X2");
            string greenValue = g.Equals(0) ? "00" : g.ToString("X2");
            string blueValue = b.Equals(0) ? "00" : b.ToString("X2");
            return "#" + redValue + greenValue + blueValue;
        }

        /// <summary>
        /// Generation of new gradient collection after adding custom color
        /// </summary>
        internal List<Color> GenerateGradientCollection(List<Color> gradientColors)
        {
            List<Color> result = new List<Color>();
            if (gradientColors.Count > 0)
            {
                Color firstGradientColor = gradientColors[0];
                // Only the first and last gradient colours are used; any colours in between do not
                // affect the result.
                Color secondGradientColor = gradientColors[gradientColors.Count - 1];

                int r1 = this.HexToR(firstGradientColor.ToString());
                int g1 = this.HexToG(firstGradientColor.ToString());
                int b1 = this.HexToB(firstGradientColor.ToString());

                int r2 = this.HexToR(secondGradientColor.ToString());
                int g2 = this.HexToG(secondGradientColor.ToString());
                int b2 = this.HexToB(secondGradientColor.ToString());

                // Eight interpolated values plus the first and last colours give ten entries,
                // matching the ten gradient stops that GetInteractiveColor reads by index.
                int range = 8;

                List<int> rangeRedColorValues = this.GetRangeColorValues(range, r1, r2);
                List<int> rangeGreenColorValues = this.GetRangeColorValues(range, g1, g2);
                List<int> rangeBlueColorValues = this.GetRangeColorValues(range, b1, b2);

                // The interpolation starts and ends on the endpoint values, so the second entry
                // repeats the first colour's RGB and the ninth repeats the last's.
                result.Add(gradientColors[0]);
                for (int i = 0; i < range; i++)
                {
                    result.Add((Color)ColorConverter.ConvertFromString(this.RGBToHex(rangeRedColorValues[i], rangeGreenColorValues[i], rangeBlueColorValues[i])));
                }

                result.Add(gradientColors[gradientColors.Count - 1]);
            }
            return result;
        }


        /// <summary>
        /// Set Color for the specified TreeMapItem
        /// </summary>
        internal void SetRangeBrushColor(List<TreeMapItem> treeMapItems, bool isHeader)
        {
            int treeMapItemsCount = treeMapItems.Count;
            if (this.Brushes != null)
            {
                for (int treeMapItemIndex = treeMapItemsCount - 1; treeMapItemIndex >= 0; treeMapItemIndex--)
                {
                    double currentTreeMapItemValue = treeMapItems[treeMapItemIndex].ColorWeight;

                    foreach (RangeBrush brush in this.Brushes)
                    {
                        double startValue = brush.From;
                        double endValue = brush.To;

                        // Same first-match rule as for leaf nodes, but items always get the solid
                        // Color; gradient colours are not consulted here.
                        if ((currentTreeMapItemValue >= startValue && currentTreeMapItemValue <= endValue) || (currentTreeMapItemValue >= startValue && double.IsNaN(endValue)) || (currentTreeMapItemValue <= endValue && double.IsNaN(startValue)))
                        {
                            if (isHeader)
                            {
                                treeMapItems[treeMapItemIndex].HeaderColor = new SolidColorBrush(brush.Color);
                                break;
                            }
                            else
                            {
                                treeMapItems[treeMapItemIndex].Background = new SolidColorBrush(brush.Color);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
