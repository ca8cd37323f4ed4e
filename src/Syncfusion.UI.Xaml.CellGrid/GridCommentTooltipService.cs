/*
 * Shows a cell's comment in a popup placed just right of the cell. The constructor builds the
 * popup content once: a bordered box around a wrapping text block at most 200 wide. After that,
 * showing only sets the text and position and opens the popup. An empty comment, or a grid with
 * ShowComment off, closes the popup instead, and Dispose closes it as well.
 */
using System;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// Shows the comment of a cell in a popup beside the cell while the pointer is over it.
    /// </summary>
    public class GridCommentTooltipService : IDisposable
    {
        private readonly ObdeDex grid;
        private readonly Popup popup = new Popup();
        private readonly TextBlock text = new TextBlock { TextWrapping = TextWrapping.Wrap, MaxWidth = 200 };

        public GridCommentTooltipService(ObdeDex grid)
        {
            this.grid = grid;
            this.popup.Child = new Border
            {
                Background = new SolidColorBrush(Color.FromArgb(255, 255, 255, 225)),
                BorderBrush = new SolidColorBrush(Colors.Gray),
                BorderThickness = new Thickness(1),
                Padding = new Thickness(4),
                Child = this.text
            };
        }

        /// <summary>
        /// Shows the comment beside the cell rectangle (in the grid's coordinates).
        /// </summary>
        public void ShowTooltipCommentPopup(string comment, Rect cellRect)
        {
            if (!grid.ShowComment || string.IsNullOrEmpty(comment))
            {
                HideTooltipCommentPopup();
                return;
            }

            // The popup's offsets are in window coordinates, so the grid's top-left point is found
            // in the window and the cell rectangle, which is in grid coordinates, is added to it.
            // The popup sits 2 right of the cell's right edge, level with its top. For example, a
            // grid at (100, 50) with cell right 164 and top 20 gives offsets (266, 70).
            var origin = grid.TransformToVisual(null).TransformPoint(new Point(0, 0));
            this.text.Text = comment;
            this.popup.HorizontalOffset = origin.X + cellRect.Right + 2;
            this.popup.VerticalOffset = origin.Y + cellRect.Top;
            this.popup.IsOpen = true;
        }

        public void HideTooltipCommentPopup()
        {
            this.popup.IsOpen = false;
        }

        public void Dispose()
        {
            HideTooltipCommentPopup();
        }
    }
}
