using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// One range of <see cref="DesaturationColorMappings"/>: the nodes whose colour weight lies in
    /// the range take <see cref="Color"/>, fully saturated at <see cref="RangeMaximum"/> and fading to
    /// its grey towards <see cref="RangeMinimum"/>.
    /// </summary>
    public class DesaturationColorMapping : DependencyObject
    {
        /// <summary>
        /// Gets or sets the lowest colour weight of the range.
        /// </summary>
        public double RangeMinimum
        {
            get { return (double)GetValue(RangeMinimumProperty); }
            set { SetValue(RangeMinimumProperty, value); }
        }

        public static readonly DependencyProperty RangeMinimumProperty =
            DependencyProperty.Register("RangeMinimum", typeof(double), typeof(DesaturationColorMapping), new PropertyMetadata(0d));

        /// <summary>
        /// Gets or sets the colour weight at which the range ends.
        /// </summary>
        public double RangeMaximum
        {
            get { return (double)GetValue(RangeMaximumProperty); }
            set { SetValue(RangeMaximumProperty, value); }
        }

        public static readonly DependencyProperty RangeMaximumProperty =
            DependencyProperty.Register("RangeMaximum", typeof(double), typeof(DesaturationColorMapping), new PropertyMetadata(0d));

        /// <summary>
        /// Gets or sets the colour of the range.
        /// </summary>
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(DesaturationColorMapping), new PropertyMetadata(Colors.Transparent));

        /// <summary>
        /// Colours the nodes of the range: the nearer a node's weight is to the minimum, the nearer
        /// its colour is to the grey of <see cref="Color"/>.
        /// </summary>
        internal void SetDesaturatedColor(List<TreeMapLeafNode> leafNodes)
        {
            Color color = this.Color;
            double span = RangeMaximum - RangeMinimum;
            byte grey = (byte)(0.299 * color.R + 0.587 * color.G + 0.114 * color.B);
            foreach (TreeMapLeafNode leafNode in leafNodes)
            {
                double saturation = span > 0 ? (leafNode.ColorWeight - RangeMinimum) / span : 1;
                leafNode.MappedColor = new SolidColorBrush(Color.FromArgb(
                    color.A,
                    (byte)(grey + (color.R - grey) * saturation),
                    (byte)(grey + (color.G - grey) * saturation),
                    (byte)(grey + (color.B - grey) * saturation)));
            }
        }
    }
}
