/*
 * Draws tinted rectangles over grid cells named by the spreadsheet's
 * FormulaRangeSelectionController: solid outlines for its existing formula ranges and dashed
 * outlines for its selected ranges. On each measure pass, EnsureFormulaRanges matches pooled
 * rectangles to the current ranges, creating new ones only when the pool runs out. It stores each
 * range in the rectangle's Tag. The grid's SelectionPanel turns that range into a cell rectangle.
 * Arrange then places each visible rectangle, clipped against the inner rect the same call
 * returns. Layout defers to the base frame until ActiveGrid and its VisualContainer are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Syncfusion.UI.Xaml.CellGrid;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    public class FormulaRangeSelectionPanel : ScrollableChildFrame, IDisposable
    {
        /// <summary>
        /// Pairs a pooled rectangle with its range; IsEnsured is true only once the current
        /// EnsureFormulaRanges pass has assigned it a range, so unmarked entries are free for reuse
        /// or get hidden.
        /// </summary>
        internal class FormulaRangeElement
        {
            internal FormulaRangeElement() { }

            internal Rectangle Element { get; set; }

            internal GridRangeInfo Range { get; set; }

            internal bool IsEnsured { get; set; }
        }

        /// <summary>
        /// Pools that only grow during layout and are emptied in Dispose; unused entries stay in
        /// Children but collapsed.
        /// </summary>
        List<FormulaRangeElement> NormalBorders;
        List<FormulaRangeElement> DottedBorders;

        public FormulaRangeSelectionPanel(string name) : base(name)
        {
            this.NormalBorders = new List<FormulaRangeElement>();
            this.DottedBorders = new List<FormulaRangeElement>();
            // The overlay takes no pointer input, so clicks and drags reach the grid underneath.
            IsHitTestVisible = false;
        }

        internal SpreadsheetGrid ActiveGrid { get; set; }

        protected override Size MeasureOverride(Size availableSize)
        {
            if (ActiveGrid == null || (ActiveGrid.VisualContainer == null))
                return base.MeasureOverride(availableSize);
            EnsureFormulaRanges();
            foreach (UIElement child in Children)
            {
                // Every child is added by EnsureFormulaRanges as a Rectangle whose Tag holds its
                // GridRangeInfo.
                var rangeInfo = (child as Rectangle).Tag as GridRangeInfo;
                Rect innerRect = new Rect();
                Rect rect = ActiveGrid.Container.SelectionPanel.CalculateSelectedCellsRect(rangeInfo, out innerRect);
                // Collapsed children are skipped by ArrangeOverride; the next EnsureFormulaRanges
                // pass makes them visible again before this check repeats.
                if ((rect.IsEmpty || rect.Height <= 0.0 || rect.Width <= 0.0))
                {
                    child.Visibility = Visibility.Collapsed;
                }
                child.Measure(availableSize);
            }
            return base.MeasureOverride(availableSize);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            if (ActiveGrid == null || (ActiveGrid.VisualContainer == null))
                return base.ArrangeOverride(finalSize);
            foreach (UIElement child in Children.Where(element => (element.Visibility == Visibility.Visible)))
            {
                var child2 = child as Rectangle;
                var rangeInfo = (child2).Tag as GridRangeInfo;
                Rect innerRect = new Rect();
                Rect rect = ActiveGrid.Container.SelectionPanel.CalculateSelectedCellsRect(rangeInfo, out innerRect);
                // The box starts 2 pixels further left and up, with its right and bottom edges
                // unchanged: rect Left 100, Right 164 gives left 98, width 66.
                double left = rect.Left - 2;
                double top = rect.Top - 2;
                double height = rect.Bottom - rect.Top + 2;
                double width = rect.Right - rect.Left + 2;
                // Offsets convert content coordinates to viewport ones. With VerticalOffset 200,
                // rect.Top 210 and innerRect.Top 20, 208 - 200 = 8 < 20, so top becomes 220 and
                // height runs from there to rect.Bottom.
                if ((top - this.ActiveGrid.Container.VerticalOffset) < innerRect.Top)
                {
                    top = innerRect.Top + this.ActiveGrid.Container.VerticalOffset;
                    height = rect.Bottom - this.ActiveGrid.Container.VerticalOffset - innerRect.Top;
                }

                if ((left - this.ActiveGrid.Container.HorizontalOffset) < innerRect.Left)
                {
                    left = innerRect.Left + this.ActiveGrid.Container.HorizontalOffset;
                    width = (rect.Right - this.ActiveGrid.Container.HorizontalOffset) - innerRect.Left;
                }
                // A range clipped away entirely ends with width or height of zero or less and is
                // not arranged.
                if (child2 != null && width > 0 && height > 0)
                {
                    child.Arrange(new Rect(left, top, width, height));
                }
            }
            return base.ArrangeOverride(finalSize);
        }

        void EnsureFormulaRanges()
        {
            var rangeController = ActiveGrid.Spreadsheet.FormulaRangeSelectionController;
            var inSheetReference = rangeController.IsInSheetReference;
            bool isNavigatedSheet = rangeController.IsSheetNavigated;
            // All with a lambda returning true visits every entry: marks are reset and every
            // rectangle is shown before reassignment.
            NormalBorders.All(border =>
            {
                border.IsEnsured = false; border.Element.Visibility = Visibility.Visible;
                return true;
            });

            var ranges = ActiveGrid.Spreadsheet.FormulaRangeSelectionController.ExistingFormulaRanges;
            for (int i = 0; i < ranges.Count; i++)
            {
                // Takes the first rectangle not yet assigned this pass; null means the pool is
                // used up, so a new one is created and added to Children.
                var border = NormalBorders.Find(e => e.IsEnsured != true);
                if (border == null)
                {
                    // Stroke and Fill get separate brush instances, so the 0.1 opacity set on Fill
                    // leaves the outline opaque. Existing range i uses colour i + 1.
                    var rect = new Rectangle() { StrokeThickness = 2, Stroke = GetBorderBrush(i + 1), Fill = GetBorderBrush(i + 1), Tag = ranges[i] };
                    rect.Fill.Opacity = 0.1;
                    NormalBorders.Add(new FormulaRangeElement() { Element = rect, Range = ranges[i], IsEnsured = true });
                    this.Children.Add(rect);
                }
                else
                {
                    var rect = border.Element;
                    rect.Stroke = GetBorderBrush(i + 1);
                    rect.Fill = GetBorderBrush(i + 1);
                    rect.Fill.Opacity = 0.1;
                    rect.Tag = ranges[i];
                    border.Range = ranges[i];
                    border.IsEnsured = true;
                }
            }
            DottedBorders.All(border =>
            {
                border.IsEnsured = false; border.Element.Visibility = Visibility.Visible;
                return true;
            });
            var selRanges = ActiveGrid.Spreadsheet.FormulaRangeSelectionController.SelectedFormulaRanges;
            for (int i = 0; i < selRanges.Count; i++)
            {
                var border = DottedBorders.Find(e => e.IsEnsured != true);
                if (border == null)
                {
                    // After a sheet navigation, dashed rectangles use colour 1 with a white fill;
                    // otherwise a new one takes colour i + 1.
                    var rect = new Rectangle() { StrokeThickness = 2, StrokeDashArray = new Windows.UI.Xaml.Media.DoubleCollection() { 2 }, Stroke = isNavigatedSheet ? GetBorderBrush(1) : GetBorderBrush(i + 1), Fill = isNavigatedSheet ? new SolidColorBrush(Windows.UI.Colors.White) : GetBorderBrush(i + 1), Tag = selRanges[i] };
                    rect.Fill.Opacity = 0.1;
                    DottedBorders.Add(new FormulaRangeElement() { Element = rect, Range = selRanges[i], IsEnsured = true });
                    this.Children.Add(rect);
                }
                else
                {
                    var rect = border.Element;
                    // Reused dashed rectangles take colour i + ranges.Count + 1, offset by the
                    // number of existing ranges.
                    rect.Stroke = isNavigatedSheet ? GetBorderBrush(1) : GetBorderBrush(i + ranges.Count + 1);
                    rect.Fill = isNavigatedSheet ? new SolidColorBrush(Windows.UI.Colors.White) : GetBorderBrush(i + ranges.Count + 1);
                    rect.Fill.Opacity = 0.1;
                    rect.Tag = selRanges[i];
                    border.Range = selRanges[i];
                    border.IsEnsured = true;
                }
            }
            // Pooled rectangles left unassigned in this pass are collapsed rather than removed.
            NormalBorders.Where(e => e.IsEnsured != true).All(normalBorders => { normalBorders.Element.Visibility = Visibility.Collapsed; return true; });
            DottedBorders.Where(e => e.IsEnsured != true).All(dottedBorders => { dottedBorders.Element.Visibility = Visibility.Collapsed; return true; });
        }

        SolidColorBrush GetBorderBrush(int index)
        {
            // Seven colours repeat: index 8 gives 1. Callers pass at least 1, so the default
            // branch, the same colour as case 1, covers only other inputs such as negatives.
            index = index % 7;
            switch (index)
            {
                case 0:
                    return new SolidColorBrush(Color.FromArgb(255, 55, 127, 158));
                case 1:
                    return new SolidColorBrush(Color.FromArgb(255, 95, 140, 237));
                case 2:
                    return new SolidColorBrush(Color.FromArgb(255, 235, 94, 96));
                case 3:
                    return new SolidColorBrush(Color.FromArgb(255, 141, 97, 194));
                case 4:
                    return new SolidColorBrush(Color.FromArgb(255, 45, 150, 57));
                case 5:
                    return new SolidColorBrush(Color.FromArgb(255, 191, 76, 145));
                case 6:
                    return new SolidColorBrush(Color.FromArgb(255, 227, 130, 34));
            }
            return new SolidColorBrush(Color.FromArgb(255, 95, 140, 237));
        }

        /// <summary>
        /// Work happens only when disposing is true; then the grid reference, both pools and all
        /// children are dropped before the base frame is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                ActiveGrid = null;
                NormalBorders.Clear();
                NormalBorders = null;
                DottedBorders.Clear();
                DottedBorders = null;
                Children.Clear();
                base.Dispose(disposing);
            }
        }
    }
}
