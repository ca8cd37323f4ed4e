using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Syncfusion.UI.Xaml.TreeMap
{
    /// <summary>
    /// A colour, or a gradient, for the nodes whose colour weight lies between <see cref="From"/>
    /// and <see cref="To"/>; used by <see cref="RangeBrushColorMapping"/>.
    /// </summary>
    public class RangeBrush : DependencyObject
    {
        public RangeBrush()
        {
            GradientColors = new List<Color>();
        }

        /// <summary>
        /// Gets or sets the lower end of the range; NaN leaves it open.
        /// </summary>
        public double From
        {
            get { return (double)GetValue(FromProperty); }
            set { SetValue(FromProperty, value); }
        }

        public static readonly DependencyProperty FromProperty =
            DependencyProperty.Register("From", typeof(double), typeof(RangeBrush), new PropertyMetadata(double.NaN));

        /// <summary>
        /// Gets or sets the upper end of the range; NaN leaves it open.
        /// </summary>
        public double To
        {
            get { return (double)GetValue(ToProperty); }
            set { SetValue(ToProperty, value); }
        }

        public static readonly DependencyProperty ToProperty =
            DependencyProperty.Register("To", typeof(double), typeof(RangeBrush), new PropertyMetadata(double.NaN));

        /// <summary>
        /// Gets or sets the colour of the nodes in the range.
        /// </summary>
        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public static readonly DependencyProperty ColorProperty =
            DependencyProperty.Register("Color", typeof(Color), typeof(RangeBrush), new PropertyMetadata(Colors.Transparent));

        /// <summary>
        /// Gets or sets the colours of a gradient that replaces <see cref="Color"/>; its first and
        /// last colours are used.
        /// </summary>
        public List<Color> GradientColors
        {
            get { return (List<Color>)GetValue(GradientColorsProperty); }
            set { SetValue(GradientColorsProperty, value); }
        }

        public static readonly DependencyProperty GradientColorsProperty =
            DependencyProperty.Register("GradientColors", typeof(List<Color>), typeof(RangeBrush), new PropertyMetadata(null));

        /// <summary>
        /// Answers whether a node's data can take this brush: a node without data cannot.
        /// </summary>
        internal bool Validate(object data)
        {
            return data != null;
        }
    }
}
