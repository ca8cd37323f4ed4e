/*
 * Places tab headers left to right in a single row, each at its desired width and at the full
 * height of the panel.
 */
using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    /// <summary>
    /// Lays the tab headers out one after another in a row.
    /// </summary>
    public class SfTabPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            double width = 0;
            double height = 0;
            foreach (UIElement child in this.Children)
            {
                // Width is unlimited, so headers are never squeezed. The panel width is the sum of
                // header widths and its height is the tallest header: headers of 50×20 and 80×30
                // give 130×30.
                child.Measure(new Size(double.PositiveInfinity, availableSize.Height));
                width += child.DesiredSize.Width;
                height = Math.Max(height, child.DesiredSize.Height);
            }

            return new Size(width, height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            double left = 0;
            foreach (UIElement child in this.Children)
            {
                // Each header starts where the previous one ended, so in that example they sit at
                // 0 and 50, both stretched to the final height.
                child.Arrange(new Rect(left, 0, child.DesiredSize.Width, finalSize.Height));
                left += child.DesiredSize.Width;
            }

            // Returns the given size, whatever total width the headers use.
            return finalSize;
        }
    }
}
