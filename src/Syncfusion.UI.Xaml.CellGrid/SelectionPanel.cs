using System;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;

namespace Syncfusion.UI.Xaml.CellGrid
{
    /// <summary>
    /// A named panel laid over the cells of a <see cref="VisualContainer"/>.
    /// </summary>
    public class ScrollableChildFrame : Panel, IDisposable
    {
        public ScrollableChildFrame(string name)
        {
            this.Name = name;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in Children)
            {
                child.Measure(availableSize);
            }

            return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width, double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            return finalSize;
        }
    }

    /// <summary>
    /// The frame drawn around the selected cells, with the fill handle at its bottom-right
    /// corner.
    /// </summary>
    public class SelectionBorder : Control
    {
        public static readonly DependencyProperty FillIndicatorVisibilityProperty =
            DependencyProperty.Register("FillIndicatorVisibility", typeof(Visibility), typeof(SelectionBorder), new PropertyMetadata(Visibility.Collapsed));

        public SelectionBorder()
        {
            this.DefaultStyleKey = typeof(SelectionBorder);
            this.IsHitTestVisible = false;
        }

        public Visibility FillIndicatorVisibility
        {
            get { return (Visibility)GetValue(FillIndicatorVisibilityProperty); }
            set { SetValue(FillIndicatorVisibilityProperty, value); }
        }
    }

    /// <summary>
    /// Draws the selection of the grid: a frame around the active range.
    /// </summary>
    public class SelectionPanel : ScrollableChildFrame
    {
        public SelectionPanel(string name)
            : base(name)
        {
            this.IsHitTestVisible = false;
            this.SelectionControl = new SelectionBorder();
            this.Children.Add(this.SelectionControl);
        }

        public ObdeDex Grid { get; internal set; }

        public VisualContainer VisualContainer { get; internal set; }

        public SelectionBorder SelectionControl { get; private set; }

        /// <summary>
        /// The rectangle of a range in content coordinates (its place in the view plus the
        /// scroll offsets); clip is the part of it inside the view, in view coordinates, or
        /// Rect.Empty when none of it shows.
        /// </summary>
        public Rect CalculateSelectedCellsRect(GridRangeInfo range, out Rect clip)
        {
            clip = Rect.Empty;
            if (VisualContainer == null || range == null || range.IsEmpty)
            {
                return Rect.Empty;
            }

            var cells = range.ExpandRange(Grid.HeaderRows, Grid.HeaderColumns, Grid.RowCount - 1, Grid.ColumnCount - 1);
            var rowRegion = cells.Top < Grid.FrozenRows ? ScrollAxisRegion.Header : ScrollAxisRegion.Body;
            var columnRegion = cells.Left < Grid.FrozenColumns ? ScrollAxisRegion.Header : ScrollAxisRegion.Body;
            var rect = VisualContainer.RangeToRect(rowRegion, columnRegion, cells, true, true);
            if (rect.IsEmpty)
            {
                return rect;
            }

            var visible = VisualContainer.GetClipRect(rowRegion, columnRegion);
            visible.Intersect(rect);
            clip = visible.IsEmpty || visible.Width <= 0 || visible.Height <= 0 ? Rect.Empty : visible;
            rect.X += VisualContainer.HorizontalOffset;
            rect.Y += VisualContainer.VerticalOffset;
            return rect;
        }

        /// <summary>
        /// The rectangle of a range in content coordinates; Rect.Empty when none of it shows.
        /// </summary>
        public Rect RenderCellsBorder(GridRangeInfo range)
        {
            Rect clip;
            var rect = CalculateSelectedCellsRect(range, out clip);
            return clip.IsEmpty ? Rect.Empty : rect;
        }

        /// <summary>
        /// Clips an element arranged at rect (content coordinates) to clip (content
        /// coordinates).
        /// </summary>
        public void ClipSelection(FrameworkElement element, Rect rect, Rect clip)
        {
            var visible = clip;
            visible.Intersect(rect);
            element.Clip = visible.IsEmpty ? new RectangleGeometry { Rect = new Rect(0, 0, 0, 0) }
                : new RectangleGeometry { Rect = new Rect(visible.X - rect.X, visible.Y - rect.Y, visible.Width, visible.Height) };
        }

        /// <summary>
        /// Places the frame around the active range, or hides it when nothing of it shows.
        /// </summary>
        protected virtual void RenderSelectedCells()
        {
            var active = Grid.SelectedRanges.ActiveRange;
            Rect clip;
            var rect = CalculateSelectedCellsRect(active, out clip);
            if (rect.IsEmpty || clip.IsEmpty)
            {
                SelectionControl.Visibility = Visibility.Collapsed;
                return;
            }

            SelectionControl.Visibility = Visibility.Visible;
            SelectionControl.BorderBrush = Grid.SelectionBorderBrush;
            SelectionControl.Background = Grid.SelectionBrush;
            SelectionControl.BorderThickness = new Thickness(Grid.SelectionBorderThickness);
            clip.X += VisualContainer.HorizontalOffset;
            clip.Y += VisualContainer.VerticalOffset;
            ClipSelection(SelectionControl, rect, clip);
            SelectionControl.Arrange(rect);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (Grid != null && VisualContainer != null)
            {
                RenderSelectedCells();
            }

            return finalSize;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Grid = null;
                VisualContainer = null;
            }
        }
    }
}
