/*
 * Draws outline controls beside a spreadsheet grid: a toggle button for each group, numbered level
 * buttons, bracket lines with small end ticks, dots for grouped rows or columns, and a separator
 * at the frozen boundary. Group or InitializeGroupingElements rebuilds Children from the
 * worksheet's OutlineWrappers for one direction, and AddGroupingElements adds each wrapper's
 * button and lines. MeasureOverride recomputes line coordinates and visibility from the grid's
 * current scroll state. ArrangeOverride then places the buttons and gives every line the full
 * panel rectangle. Orientation selects rows (Vertical) or columns (Horizontal), and
 * IsSummaryRowBelow or IsSummaryColumnRight selects which neighbouring line holds a group's
 * button. WeltaTro, ActiveGrid and its VisualContainer must be set before layout does any of this
 * work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.ApplicationModel;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Shapes;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation;
using System.Windows.Input;
using Syncfusion.UI.Xaml.Spreadsheet.Commands;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Windows.UI.Xaml.Data;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents a panel that is used to visualize the outlines for a <see cref="WeltaTro"/> instance.
    /// </summary>
    public class OutlinesPanel : Panel, IDisposable
    {

        /// <summary>
        /// An enumeration of Outlines panel orientation.
        /// </summary>
        public enum GroupingOrientaion
        {
          /// <summary>
          /// Used to align the outlines panel at the vertical orientation.
          /// </summary>
            Vertical = 0,
            /// <summary>
            /// Used to align the outlines panel at the Horizontal orientation.
            /// </summary>
            Horizontal = 1
        }

        /// <summary>
        /// Supplies the Commands used by group buttons and is passed to every
        /// CollapseAllGroupCommand. While it is null, both layout overrides fall back to the base
        /// panel.
        /// </summary>
        private WeltaTro weltaTro;
        /// <summary>
        /// Source of the worksheet, the row and column sizes, the frozen counts and the visual
        /// container whose RangeToRect gives on-screen rectangles for grid ranges.
        /// </summary>
        private SpreadsheetGrid activeGrid;
        /// <summary>
        /// Height of grid row 0 (the header row), captured only when ActiveGrid is assigned. In
        /// vertical orientation, group buttons above it are hidden, lines are clamped below it, and
        /// level buttons are centred in it.
        /// </summary>
        private double headerRowHeight;
        /// <summary>
        /// Column counterpart of headerRowHeight, used in horizontal orientation. Lines are clamped
        /// to the right of it, buttons to its left are hidden, and level buttons are centred in it.
        /// This class only reads it.
        /// </summary>
        internal double headerColumnWidth;
        /// <summary>
        /// Maps each grouped row or column index to the deepest outline level covering it.
        /// AddGroupingLines rebuilds it and removes summary indices of existing buttons, and
        /// AddDottedLines turns each remaining entry into a dot.
        /// </summary>
        private Dictionary<int, int> DotInfo = new Dictionary<int, int>();
        /// <summary>
        /// Used as the group button size (width, and maximum height), as the level spacing unit,
        /// and as the margin kept free at the far edge of the panel.
        /// </summary>
        private const double ScrollBarWidth = 20;
        /// <summary>
        /// Height reserved at the bottom of a vertical panel: buttons and row lines beyond
        /// ActualHeight minus this value are hidden or clamped.
        /// </summary>
        private const double TabControlHeight = 56;
        /// <summary>
        /// Every bracket line and its small end tick, each paired with its outline wrapper so
        /// MeasureOverride can recompute them. A null Tag marks the bracket and the "SmallLine" tag
        /// marks the tick.
        /// </summary>
        private List<GroupLineInfo> GroupLineInfo = new List<GroupLineInfo>();
        /// <summary>
        /// Dot lines with the grid index and outline level they were drawn for, so
        /// UpdateDottedLines can reposition them after scrolling.
        /// </summary>
        private List<DotLineInfo> DotLineInfo = new List<DotLineInfo>();

        /// <summary>
        /// Initializes new instance of <see cref="OutlinesPanel"/> class.
        /// </summary>
        public OutlinesPanel()
        {
        }

        /// <summary>
        /// Gets or sets the <see cref="WeltaTro"/> instance.
        /// </summary>
        /// <value>The spreadsheet instance used when rendering the outline panel.</value>
        public WeltaTro WeltaTro
        {
            get
            {
                return weltaTro;
            }
            set
            {
                weltaTro = value;
            }
        }
        /// <summary>
        /// Gets or sets the active grid.
        /// </summary>
        /// <value>The grid instance used when rendering the outline panel.</value>       
        public SpreadsheetGrid ActiveGrid
        {
            get
            {
                return activeGrid;
            }
            set
            {
                activeGrid = value;
                // Null is accepted (Dispose assigns it); headerRowHeight then keeps its previous
                // value.
                if(activeGrid!=null)
                {
                    headerRowHeight = activeGrid.RowHeights[0];
                }
               
            }
        }
        /// <summary>
        /// When true, a row group's button sits on the row after the group (Bottom + 1); otherwise
        /// it sits on the row before it (Top - 1).
        /// </summary>
        internal bool IsSummaryRowBelow { get; set; }

        /// <summary>
        /// When true, a column group's button sits on the column after the group (Right + 1);
        /// otherwise it sits on the column before it (Left - 1).
        /// </summary>
        internal bool IsSummaryColumnRight { get; set; }

        /// <summary>
        /// Gets or sets the value of grouping orientation.
        /// </summary>
        /// <value>The grouping orientation instance used when rendering the panel.</value>
      
        public GroupingOrientaion Orientation { get; set; }

        /// <summary>
        /// Line coordinates depend on where the grid is currently scrolled, so they are refreshed
        /// on every measure pass before the base measure runs.
        /// </summary>
        protected override Size MeasureOverride(Size availableSize)
        {

            if (this.WeltaTro == null || this.ActiveGrid == null || this.ActiveGrid.VisualContainer == null)
            {
                return base.MeasureOverride(availableSize);
            }

            // Runs only when group lines exist. Those lines are created together with at least one
            // button, so Children then holds more than one element.
            if (this.GroupLineInfo.Count > 0 && this.Children.Count > 1)
            {
                foreach (GroupLineInfo line in GroupLineInfo)
                {
                     UpdateGroupingLines(line);
                }
                foreach (DotLineInfo line in DotLineInfo)
                {
                     UpdateDottedLines(line);
                }
            }

            if ((Orientation == GroupingOrientaion.Vertical && ActiveGrid.FrozenRows > 1) || (Orientation == GroupingOrientaion.Horizontal && ActiveGrid.FrozenColumns > 1))
            {
                UpdateFrozenLines();
            }

            return base.MeasureOverride(availableSize);
        }

        /// <summary>
        /// Lines have already been measured with absolute coordinates in MeasureOverride; this pass
        /// only positions elements inside the final size.
        /// </summary>
        protected override Size ArrangeOverride(Size finalSize)
        {
            if (this.WeltaTro == null || this.ActiveGrid == null || this.ActiveGrid.VisualContainer == null)
            {
                return base.ArrangeOverride(finalSize);
            }
            ArrangeUIElements(finalSize);

            return base.ArrangeOverride(finalSize);
        }
        /// <summary>
        /// Creates one toggle button for the wrapper, wired to the row or column expand command
        /// with the wrapper as its parameter. The button's checked state is set from current sizes,
        /// and then the bracket, tick and dot lines are added.
        /// </summary>
        protected internal virtual void AddGroupingElements(IOutlineWrapper outlineWrapper)
        {
            GridRangeInfo GroupingRange = GridExcelHelper.ConvertExcelRangeToGridRange(outlineWrapper.OutlineRange);
            SpreadsheetGroupButton groupButton = new SpreadsheetGroupButton(outlineWrapper);
            // The 1 px left margin matches the extra pixel added to the button width in
            // ArrangeUIElements.
            groupButton.Margin = new Thickness(1, 0, 0, 0);
            if (outlineWrapper.GroupBy == ExcelGroupBy.ByRows)
            {
                groupButton.Command = WeltaTro.Commands.GroupRowExpand;
            }
            else
            {
                groupButton.Command = WeltaTro.Commands.GroupColumnExpand;
            }
            groupButton.CommandParameter = outlineWrapper;
            this.Children.Add(groupButton);
            // The button is added to Children before AddGroupingLines runs, so the pass there that
            // strips button summary indices from DotInfo also removes this group's own summary
            // index.
            UpdateGroupingState(groupButton);
            AddGroupingLines(outlineWrapper);

        }
        /// <summary>
        /// Adds numbered level buttons from 1 up to the outline depth plus one, for the panel's
        /// direction. Example: RowsOutlineLevel 2 on a vertical panel gives buttons "1", "2" and
        /// "3", each running CollapseAllGroupCommand for its level.
        /// </summary>
        protected virtual void AddOutlineLabelButtons(WorksheetImpl worksheetImpl)
        {
            int outlineLevel = 0;
            var groupingType = ExcelGroupBy.ByRows;
            if (Orientation == GroupingOrientaion.Horizontal)
            {
                // The extra level stands for the topmost view that shows only summary lines.
                outlineLevel = worksheetImpl.ColumnsOutlineLevel + 1;
                groupingType = ExcelGroupBy.ByColumns;

            }
            else
            {
                outlineLevel = worksheetImpl.RowsOutlineLevel + 1;
                groupingType = ExcelGroupBy.ByRows;
            }

            // The test covers both directions. Example: a vertical panel with RowsOutlineLevel 0
            // and ColumnsOutlineLevel 1 still gets outlineLevel 1, so it shows a single "1"
            // button.
            if (worksheetImpl.RowsOutlineLevel > 0 || worksheetImpl.ColumnsOutlineLevel > 0)
            {
                for (int i = 1; i <= outlineLevel; i++)
                {
                    var levelButton = new Button();

                    var dict = new ResourceDictionary();
                    // The dictionary is loaded from the package for each button. If the key is
                    // missing, the button keeps the default Button style.
                    dict.Source = new Uri("ms-appx:///Syncfusion.WeltaTro.UWP/Commands/Windows/CommonResources.xaml");

                    object collapseButton = null;
                    if (dict.TryGetValue("CollapseButtonStyle", out collapseButton))
                    {
                        levelButton.Style = collapseButton as Style;
                    }

                    levelButton.Content = i.ToString();
                    // ArrangeUIElements reads the level back from Tag to place the button: level i
                    // goes at offset i * 20 - 20, so 1 is at 0 and 2 is at 20.
                    levelButton.Tag = i;
                    levelButton.Command = new CollapseAllGroupCommand(this.WeltaTro, i, groupingType, ActiveGrid.Worksheet);
                    this.Children.Add(levelButton);
                }
            }

        }

        /// <summary>
        /// Rebuilds every outline element for one direction. Wrappers are visited in
        /// OutlineWrappers order, and a wrapper is drawn only if no earlier wrapper of that
        /// direction used the same summary index.
        /// </summary>
        internal void Group(ExcelGroupBy GroupBy)
        {
            // Level buttons and frozen separators are also removed, which is why both are re-added
            // at the end.
            this.Children.Clear();
            GroupLineInfo.Clear();
            DotLineInfo.Clear();
            List<IOutlineWrapper> outlineList = (ActiveGrid.Worksheet as WorksheetImpl).OutlineWrappers;
            Dictionary<int, GridRangeInfo> groupValues = new Dictionary<int, GridRangeInfo>();
            foreach (IOutlineWrapper wrapper in outlineList)
            {
                GridRangeInfo range = GridExcelHelper.ConvertExcelRangeToGridRange(wrapper.OutlineRange);
                // Summary index of the wrapper. Example: FirstIndex 4 with the summary above gives
                // 3; LastIndex 7 with the summary below gives 8.
                var value = (this.IsSummaryColumnRight && wrapper.GroupBy == ExcelGroupBy.ByColumns)
                    || (this.IsSummaryRowBelow && wrapper.GroupBy == ExcelGroupBy.ByRows)
                    ? wrapper.LastIndex + 1 : wrapper.FirstIndex - 1;
                // Wrappers of the other direction are skipped. A repeated summary index keeps only
                // the first wrapper, so two groups of different levels ending on the same summary
                // row get a single button.
                if (GroupBy == wrapper.GroupBy && !groupValues.ContainsKey(value))
                {
                    AddGroupingElements(wrapper);
                    groupValues.Add(value, range);
                }
            }

            groupValues.Clear();
            AddOutlineLabelButtons(ActiveGrid.Worksheet as WorksheetImpl);
            // InitializeFrozenLines checks the panel's own orientation and count. Calling it under
            // both conditions leaves one separator, because each call removes any existing one
            // before adding a new one.
            if (ActiveGrid.FrozenRows > 1)
            {
                InitializeFrozenLines();
            } 
            if (ActiveGrid.FrozenColumns > 1)
            {
                InitializeFrozenLines();
            }
        }
        
        /// <summary>
        /// Positions each child inside finalSize. Group buttons sit in the 20 px band for their
        /// outline level and are centred on their summary line. Level buttons sit in the header
        /// band. Every line is arranged over the whole panel because its X1/Y1/X2/Y2 are already
        /// panel coordinates.
        /// </summary>
        internal void ArrangeUIElements(Size finalSize)
        {
            if (this.weltaTro != null)
            {
                if (this.ActiveGrid.Worksheet != null)
                {
                    UIElementCollection Children = this.Children;
                    if (Orientation == GroupingOrientaion.Vertical)
                    {
                        foreach (UIElement element in Children)
                        {

                            if (element is SpreadsheetGroupButton)
                            {
                                SpreadsheetGroupButton groupButton = element as SpreadsheetGroupButton;
                                GridRangeInfo GroupingRange = GridExcelHelper.ConvertExcelRangeToGridRange(groupButton.OutlineWrapper.OutlineRange);
                                // Rectangle of the summary row next to the group, whose centre the
                                // button is placed on.
                                Rect GroupingRect = ConvertRangeToRect(IsSummaryRowBelow ? GridRangeInfo.Row(GroupingRange.Bottom + 1) : GridRangeInfo.Row(GroupingRange.Top - 1));
                                // Rectangle of the last frozen row. Its bottom is the lower edge
                                // of the frozen band.
                                Rect rect = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Row(ActiveGrid.FrozenRows - 1), true, true);
                                double height = GetAdjacentRowHeight(GroupingRange);
                                double buttonX = 0;
                                double buttonY = 0;
                                
                                    // Example: outline level 1 gives x 0, and level 3 gives x 40.
                                    buttonX = (groupButton.OutlineWrapper.OutlineLevel * 20) - 20;
                                    // The button is centred on the summary row with a 10 px
                                    // half-height. Example: summary above with row top 100 and
                                    // height 30 gives y 105.
                                    buttonY = IsSummaryRowBelow ? GroupingRect.Bottom - height / 2 - 10 : GroupingRect.Top + height / 2 - 10;
                                
                                // Rows shorter than 20 px shrink the button to the row height. A
                                // height of 0 (summary above a group starting at row 1) gives a
                                // zero-height button.
                                groupButton.Height = height > ScrollBarWidth ? ScrollBarWidth : height;
                                groupButton.Width = ScrollBarWidth;
                                // Hides the button above the header, in the reserved area at the
                                // bottom (tab height plus scrollbar), or inside the frozen band
                                // when the frozen band is active and the group's range meets the
                                // stated frozen conditions.
                                if (buttonY < this.headerRowHeight || (buttonY > finalSize.Height - TabControlHeight - ScrollBarWidth)
                                  || (ActiveGrid.FrozenRows > 1
                                 && buttonY < rect.Bottom && ((IsSummaryRowBelow && GroupingRange.Bottom >= ActiveGrid.FrozenRows - 1) || (!IsSummaryRowBelow && GroupingRange.Top > ActiveGrid.FrozenRows))))
                                {
                                    groupButton.Visibility = Visibility.Collapsed;
                                }
                                else
                                {
                                    groupButton.Visibility = Visibility.Visible;
                                }
                                //arrange
                                groupButton.Arrange(new Rect(buttonX, buttonY, groupButton.Width + 1, groupButton.Height));
                            }
                            else if (element is Button)
                            {
                                Button levelButton = element as Button;
                                // Same 20 px level spacing as group buttons. Vertically the button
                                // is centred in the header row when that row is taller than 20.
                                // Example: header height 30 gives y 5; otherwise y is 0.
                                double buttonX = (int)(levelButton.Tag) * 20 - 20;
                                double buttonY = headerRowHeight > ScrollBarWidth ? headerRowHeight / 2 - 10 : 0;
                                levelButton.Arrange(new Rect(buttonX, buttonY, levelButton.Width, levelButton.Height));
                            }
                            else if (element is Line && (element as Line).Tag != null && (element as Line).Tag.ToString() != "SmallLine")
                            {
                                element.Arrange(new Rect(new Point(0, 0), new Point(finalSize.Width, finalSize.Height)));
                            }

                        }

                        foreach (GroupLineInfo lineInfo in this.GroupLineInfo)
                        {

                            Line lineElement = lineInfo.element as Line;
                            if (lineElement != null)
                            {
                                lineElement.Arrange(new Rect(new Point(0, 0), new Point(finalSize.Width, finalSize.Height)));
                            }
                        }

                        foreach (var lineInfo in this.DotLineInfo)
                        {
                            Line lineElement = lineInfo.element as Line;
                            if (lineElement != null)
                            {
                                lineElement.Arrange(new Rect(new Point(0, 0), new Point(finalSize.Width, finalSize.Height)));
                            }
                        }
                    }

                    else
                    {
                        // In this branch the roles of the names swap. buttonY holds the horizontal
                        // position along the columns and buttonX holds the vertical level offset,
                        // as the Arrange call shows.
                        foreach (UIElement element in Children)
                        {

                            if (element is SpreadsheetGroupButton)
                            {
                                SpreadsheetGroupButton groupButton = element as SpreadsheetGroupButton;
                                GridRangeInfo GroupingRange = GridExcelHelper.ConvertExcelRangeToGridRange(groupButton.OutlineWrapper.OutlineRange);
                                // Rectangle of the summary column next to the group, whose centre
                                // the button is placed on.
                                Rect GroupingRect = ConvertRangeToRect(IsSummaryColumnRight ? GridRangeInfo.Col(GroupingRange.Right + 1) : GridRangeInfo.Col(GroupingRange.Left - 1));
                                // Rectangle of the last frozen column. Its right edge is the edge
                                // of the frozen band.
                                Rect rect = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Col(ActiveGrid.FrozenColumns-1), true, true);
                                double width = GetAdjacentColumnWidth(GroupingRange);
                                double buttonX = 0;
                                double buttonY = 0;
                                // Columns narrower than 20 px shrink the button width; its height
                                // is fixed at 20.
                                groupButton.Width = (width > ScrollBarWidth ? ScrollBarWidth : width);
                                buttonX = ((groupButton.OutlineWrapper.OutlineLevel * 20) - 20);
                                // Example: summary to the right with that column spanning 200 to
                                // 240 gives 240 - 20 - 10 = 210.
                                buttonY = IsSummaryColumnRight ? GroupingRect.Right - width / 2 - 10 : GroupingRect.Left + width / 2 - 10;
                                // The right limit reserves two ScrollBarWidths. The frozen-band
                                // test mirrors the vertical one, using columns.
                                if (buttonY < this.headerColumnWidth || (buttonY > finalSize.Width - ScrollBarWidth - ScrollBarWidth)
                                    || (ActiveGrid.FrozenColumns > 1
                                     && buttonY < rect.Right && ((GroupingRange.Right >= ActiveGrid.FrozenColumns - 1 && IsSummaryColumnRight) || (!IsSummaryColumnRight && GroupingRange.Left > ActiveGrid.FrozenColumns))))
                                {
                                    groupButton.Visibility = Visibility.Collapsed;
                                }
                                else
                                {
                                    groupButton.Visibility = Visibility.Visible;
                                }
                                // Rect is built as (x, y), so the column-derived buttonY becomes x
                                // and the level offset buttonX becomes y.
                                groupButton.Arrange(new Rect(buttonY, buttonX, groupButton.Width + 1, ScrollBarWidth));
                            }
                            else if (element is Button)
                            {
                                Button levelButton = element as Button;
                                // The button is centred horizontally in the header column when
                                // that column is wider than 20; the level sets its y.
                                double buttonX = headerColumnWidth > ScrollBarWidth ? headerColumnWidth / 2 - 10 : 0;
                                double buttonY = (int)(levelButton.Tag) * 20 - 20;
                                levelButton.Arrange(new Rect(buttonX, buttonY, levelButton.Width, levelButton.Height));
                            }
                            else if (element is Line && (element as Line).Tag != null && (element as Line).Tag.ToString() != "SmallLine")
                            {
                                element.Arrange(new Rect(new Point(0, 0), new Point(finalSize.Width, finalSize.Height)));
                            }

                        }
                        foreach (GroupLineInfo lineInfo in this.GroupLineInfo)
                        {

                            Line lineElement = lineInfo.element as Line;
                            if (lineElement != null)
                            {
                                lineElement.Arrange(new Rect(new Point(0, 0), new Point(finalSize.Width, finalSize.Height)));
                            }
                        }

                        foreach (var lineInfo in this.DotLineInfo)
                        {
                            Line lineElement = lineInfo.element as Line;
                            if (lineElement != null)
                            {
                                lineElement.Arrange(new Rect(new Point(0, 0), new Point(finalSize.Width, finalSize.Height)));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns before touching Children when no visual container exists yet, so any existing
        /// elements stay. Otherwise it rebuilds like Group.
        /// </summary>
        internal void InitializeGroupingElements(ExcelGroupBy GroupBy)
        {
            if (ActiveGrid.VisualContainer == null) 
                return;

            // Unlike Group, this does not skip groups that share a summary
            // row or column.
            this.Children.Clear();
            GroupLineInfo.Clear();
            DotLineInfo.Clear();
            var outlineList = (ActiveGrid.Worksheet as WorksheetImpl).OutlineWrappers;
            foreach (IOutlineWrapper wrapper in outlineList)
            {
                if (GroupBy == wrapper.GroupBy)
                {
                    AddGroupingElements(wrapper);
                }
            }
            AddOutlineLabelButtons(ActiveGrid.Worksheet as WorksheetImpl);
            if (ActiveGrid.FrozenRows > 1)
            {
                InitializeFrozenLines();
            }
            if (ActiveGrid.FrozenColumns > 1)
            {
                InitializeFrozenLines();
            }
        }
        /// <summary>
        /// Re-evaluates the checked state of every group button against current row or column
        /// sizes, so the buttons match after groups are expanded or collapsed.
        /// </summary>
        internal void RefreshButtonState()
        {
            foreach (var element in this.Children)
            {
                if (element is SpreadsheetGroupButton)
                {
                    UpdateGroupingState(element as SpreadsheetGroupButton);
                }
            }
        }

        /// <summary>
        /// Creates the line that marks the frozen rows or columns.
        /// </summary>
        internal void InitializeFrozenLines()
        {
            if (Orientation == GroupingOrientaion.Vertical)
            {
                // Any existing separator is removed first, so repeated calls leave at most one. If
                // the frozen count has dropped to 1, the method stops after removing it.
                var collection = this.Children.Where(line => line is Line && (line as Line).Tag != null && (line as Line).Tag.ToString() == "HorizontalFrozenLine").ToList();
                if (collection.Count == 1)
                {
                    this.Children.Remove(collection[0]);
                    if (ActiveGrid.FrozenRows <= 1)
                        return;
                }
                if (ActiveGrid.FrozenRows > 1)
                {
                    // Rectangle of the last frozen row in the header region; the separator is
                    // drawn along its bottom edge.
                    var range = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Row(ActiveGrid.FrozenRows - 1), true, true);

                    var line = new Line();

                    line.Stroke = new SolidColorBrush(Colors.DarkGray);

                    line.StrokeThickness = 1;


                    line.X1 = 0;

                    line.Y1 = range.Bottom;

                    // Spans every level band. Example: RowsOutlineLevel 2 gives an x end of 60.
                    line.X2 = ((ActiveGrid.Worksheet as WorksheetImpl).RowsOutlineLevel + 1) * 20;

                    line.Y2 = range.Bottom;

                    // The tag is how this line is found again by UpdateFrozenLines, by the next
                    // call here, and by ArrangeUIElements.
                    line.Tag = "HorizontalFrozenLine";

                    this.Children.Add(line);
                }
            }
            else
            {
                // Column variant: removes the first existing vertical separator found, then draws
                // a new one down the right edge of the last frozen column.
                var collection = this.Children.Where(line => line is Line && (line as Line).Tag != null && (line as Line).Tag.ToString() == "VerticalFrozenLine").ToList();
                if (collection.Count > 0)
                {
                    this.Children.Remove(collection[0]);
                    if (ActiveGrid.FrozenColumns <= 1)
                        return;
                }
                if (ActiveGrid.FrozenColumns > 1)
                {
                    var range = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Col(ActiveGrid.FrozenColumns - 1), true, true);

                    var line = new Line();

                    line.Stroke = new SolidColorBrush(Colors.DarkGray);

                    line.StrokeThickness = 1;


                    line.X1 = range.Right;

                    line.Y1 = 0;

                    line.X2 = range.Right;

                    // Spans every level band. Example: ColumnsOutlineLevel 1 gives a y end of 40.
                    line.Y2 = ((ActiveGrid.Worksheet as WorksheetImpl).ColumnsOutlineLevel + 1) * 20;
                    line.Tag = "VerticalFrozenLine";
                    this.Children.Add(line);

                }

            }
        }

        /// <summary>
        /// Draws a group's bracket and end tick, then rebuilds DotInfo and adds dots. Coordinates
        /// use ActualWidth or ActualHeight as they are at creation; MeasureOverride recomputes them
        /// later.
        /// </summary>
        private void AddGroupingLines(IOutlineWrapper outlineWrapper)
        {
            GridRangeInfo GroupingRange = GridExcelHelper.ConvertExcelRangeToGridRange(outlineWrapper.OutlineRange);
            if (outlineWrapper.GroupBy == ExcelGroupBy.ByColumns)
            {
                // The bracket runs through the middle of the group's level band. Example: level 1
                // gives 10, and level 2 gives 30.
                double top = outlineWrapper.OutlineLevel * 20 - 10;
                Rect rect = ConvertRangeToRect(GroupingRange);
                // Clamps both ends between the header column and the right margin.
                double left = rect.Left < headerColumnWidth ? headerColumnWidth : rect.Left > ActualWidth - ScrollBarWidth ? ActualWidth - ScrollBarWidth : rect.Left;
                double right = rect.Right < headerColumnWidth ? headerColumnWidth : rect.Right > ActualWidth - ScrollBarWidth ? ActualWidth - ScrollBarWidth : rect.Right;
                double height = GetAdjacentColumnWidth(GroupingRange);
                // Extends the bracket toward the summary column so it ends at the button edge.
                // Example: summary right, group right edge 200, summary width 30: right = 200 + 15
                // - 10 = 205, which is the button's x (230 - 15 - 10).
                left = IsSummaryColumnRight ? left + 2 : (left - height / 2) + 10;
                right = IsSummaryColumnRight ? (right + height / 2) - 10 : right - 2;
                var horizontalLine = new Line();
                horizontalLine.Stroke = new SolidColorBrush(Color.FromArgb(255, 171, 171, 171));
                horizontalLine.StrokeThickness = 2;
                horizontalLine.X1 = left;
                horizontalLine.Y1 = top;
                horizontalLine.X2 = right;
                horizontalLine.Y2 = top;
                GroupLineInfo.Add(new GroupLineInfo() { outlineWrapper = outlineWrapper, element = horizontalLine });
                this.Children.Add(horizontalLine);
                // The 8 px tick is drawn at the end away from the button, pointing downward from
                // the bracket.
                if (IsSummaryColumnRight)
                {
                    //To add small line
                    var smallVerticalLine = new Line();
                    smallVerticalLine.StrokeThickness = 2;
                    smallVerticalLine.Stroke = new SolidColorBrush(Color.FromArgb(255, 171, 171, 171));
                    smallVerticalLine.X1 = left;
                    smallVerticalLine.Y1 = top;
                    smallVerticalLine.X2 = left;
                    smallVerticalLine.Y2 = top + 8;
                    smallVerticalLine.Tag = "SmallLine";
                    GroupLineInfo.Add(new GroupLineInfo() { outlineWrapper = outlineWrapper, element = smallVerticalLine });
                    this.Children.Add(smallVerticalLine);
                }
                else
                {
                    //To add small line
                    var smallVerticalLine = new Line();
                    smallVerticalLine.Stroke = new SolidColorBrush(Color.FromArgb(255, 171, 171, 171));
                    smallVerticalLine.StrokeThickness = 2;
                    smallVerticalLine.X1 = right;
                    smallVerticalLine.Y1 = top;
                    smallVerticalLine.X2 = right;
                    smallVerticalLine.Y2 = top + 8;
                    smallVerticalLine.Tag = "SmallLine";
                    GroupLineInfo.Add(new GroupLineInfo() { outlineWrapper = outlineWrapper, element = smallVerticalLine });
                    this.Children.Add(smallVerticalLine);
                }

            }
            else if (outlineWrapper.GroupBy == ExcelGroupBy.ByRows)
            {
                // Vertical bracket x is the middle of the level band. Example: level 2 gives 30.
                double left = outlineWrapper.OutlineLevel * 20 - 10;
                Rect rect = ConvertRangeToRect(GroupingRange);
                // Clamps both ends between the header row and the bottom margin.
                double top = rect.Top < headerRowHeight ? headerRowHeight : rect.Top > ActualHeight - ScrollBarWidth ? ActualHeight - ScrollBarWidth : rect.Top;
                double bottom = rect.Bottom < headerRowHeight ? headerRowHeight : rect.Bottom > ActualHeight - ScrollBarWidth ? ActualHeight - ScrollBarWidth : rect.Bottom;
                double width = GetAdjacentRowHeight(GroupingRange);
                // Extends toward the summary row so the bracket meets the button edge, in the same
                // way as the column case.
                top = IsSummaryRowBelow ? top + 2 : (top - width / 2) + 10;
                bottom = IsSummaryRowBelow ? (bottom + width / 2) - 10 : bottom - 2;
                var verticalLine = new Line();
                verticalLine.Stroke = new SolidColorBrush(Color.FromArgb(255, 171, 171, 171));
                verticalLine.StrokeThickness = 2;
                verticalLine.X1 = left;
                verticalLine.Y1 = top;
                verticalLine.X2 = left;
                verticalLine.Y2 = bottom;
                GroupLineInfo.Add(new GroupLineInfo() { outlineWrapper = outlineWrapper, element = verticalLine });
                this.Children.Add(verticalLine);
                // The 8 px tick points right from the end of the bracket away from the button.
                if (IsSummaryRowBelow)
                {
                    //To add small line
                    var smallHorizontalLine = new Line();
                    smallHorizontalLine.StrokeThickness = 2;
                    smallHorizontalLine.Stroke = new SolidColorBrush(Color.FromArgb(255, 171, 171, 171));
                    smallHorizontalLine.X1 = left;
                    smallHorizontalLine.Y1 = top;
                    smallHorizontalLine.X2 = left + 8;
                    smallHorizontalLine.Y2 = top;
                    smallHorizontalLine.Tag = "SmallLine";
                    GroupLineInfo.Add(new GroupLineInfo() { outlineWrapper = outlineWrapper, element = smallHorizontalLine });

                    this.Children.Add(smallHorizontalLine);
                }
                else
                {
                    //To add small line
                    var smallHorizontalLine = new Line();
                    smallHorizontalLine.Stroke = new SolidColorBrush(Color.FromArgb(255, 171, 171, 171));
                    smallHorizontalLine.StrokeThickness = 2;
                    smallHorizontalLine.X1 = left;
                    smallHorizontalLine.Y1 = bottom;
                    smallHorizontalLine.X2 = left + 8;
                    smallHorizontalLine.Y2 = bottom;
                    smallHorizontalLine.Tag = "SmallLine";
                    GroupLineInfo.Add(new GroupLineInfo() { outlineWrapper = outlineWrapper, element = smallHorizontalLine });
                    this.Children.Add(smallHorizontalLine);
                }
            }

            // DotInfo is rebuilt from every wrapper of the same direction, with each index keeping
            // its highest level. Example: rows 3-8 at level 1 and 4-5 at level 2 give 3, 6, 7 and
            // 8 at level 1, and 4 and 5 at level 2.
            var list = (ActiveGrid.Worksheet as WorksheetImpl).OutlineWrappers;
            this.DotInfo.Clear();
            foreach (IOutlineWrapper wrapper in list)
            {
                if (wrapper.GroupBy == outlineWrapper.GroupBy)
                {
                    for (int i = wrapper.FirstIndex; i <= wrapper.LastIndex; i++)
                    {
                        if (!this.DotInfo.ContainsKey(i))
                        {
                            this.DotInfo.Add(i, wrapper.OutlineLevel);
                        }
                        else
                        {
                            this.DotInfo[i] = this.DotInfo[i] > wrapper.OutlineLevel ? DotInfo[i] : wrapper.OutlineLevel;
                        }
                    }
                }
            }

            // Strips the summary index of each button currently in Children, so no dot is drawn
            // where a button sits.
            foreach (var element in this.Children.Where(element => element is SpreadsheetGroupButton).ToList())
            {
                if ((Orientation == GroupingOrientaion.Vertical && IsSummaryRowBelow) || (Orientation == GroupingOrientaion.Horizontal && IsSummaryColumnRight))
                {
                    if (this.DotInfo.ContainsKey((element as SpreadsheetGroupButton).OutlineWrapper.LastIndex + 1))
                    {
                        this.DotInfo.Remove((element as SpreadsheetGroupButton).OutlineWrapper.LastIndex + 1);
                    }
                }

                else
                {
                    if (this.DotInfo.ContainsKey((element as SpreadsheetGroupButton).OutlineWrapper.FirstIndex - 1))
                    {
                        this.DotInfo.Remove((element as SpreadsheetGroupButton).OutlineWrapper.FirstIndex - 1);
                    }
                }
            }
            // AddDottedLines adds a dot for every remaining DotInfo entry, tagged with this
            // wrapper.
            AddDottedLines(outlineWrapper);

        }
        /// <summary>
        /// Each dot is a 2 px stroke of length 2. It sits one band past the index's deepest level:
        /// level*20 + 10, so level 1 gives 30, next to a level-1 bracket at 10.
        /// </summary>
        private void AddDottedLines(IOutlineWrapper outlineWrapper)
        {
            if (outlineWrapper.GroupBy == ExcelGroupBy.ByColumns)
            {
                foreach (KeyValuePair<int, int> wrapper in this.DotInfo)
                {
                    // Dots are centred in their column, horizontally.
                    Rect rect = ConvertRangeToRect(GridRangeInfo.Col(wrapper.Key));
                    double top = wrapper.Value * 20 + 10;
                    double left = rect.Left + rect.Width / 2;
                    var dottedVerticalLine = new Line();
                    dottedVerticalLine.Stroke = new SolidColorBrush(Color.FromArgb(255, 171, 171, 171));
                    dottedVerticalLine.StrokeThickness = 2;
                    dottedVerticalLine.X1 = left;
                    dottedVerticalLine.Y1 = top;
                    dottedVerticalLine.X2 = left;
                    dottedVerticalLine.Y2 = top + 2;
                    DotLineInfo.Add(new DotLineInfo() { element = dottedVerticalLine, outlineLevel = wrapper.Value, index = wrapper.Key, outlineWrapper = outlineWrapper });
                    this.Children.Add(dottedVerticalLine);
                }
            }
            else
            {
                foreach (KeyValuePair<int, int> wrapper in this.DotInfo)
                {
                    // Dots are centred in their row, vertically.
                    Rect rect = ConvertRangeToRect(GridRangeInfo.Row(wrapper.Key));
                    double top = rect.Top + rect.Height / 2;
                    double left = wrapper.Value * 20 + 10;
                    var dottedHorizontalLine = new Line();
                    dottedHorizontalLine.Stroke = new SolidColorBrush(Color.FromArgb(255, 171, 171, 171));
                    dottedHorizontalLine.StrokeThickness = 2;
                    dottedHorizontalLine.X1 = left;
                    dottedHorizontalLine.Y1 = top;
                    dottedHorizontalLine.X2 = left;
                    dottedHorizontalLine.Y2 = top + 2;
                    this.DotLineInfo.Add(new DotLineInfo() { element = dottedHorizontalLine, outlineLevel = wrapper.Value, index = wrapper.Key, outlineWrapper = outlineWrapper });
                    this.Children.Add(dottedHorizontalLine);

                }
            }
        }
        /// <summary>
        /// Recomputes a bracket (Tag null) or tick ("SmallLine") from the grid's current scroll
        /// position and decides its visibility. The result is clamped to the header and the far
        /// edge, and pinned to the frozen boundary when the group meets the frozen band.
        /// </summary>
        private void UpdateGroupingLines(GroupLineInfo lineInfo)
        {
            Line lineElement = lineInfo.element as Line;
            var worksheet = ActiveGrid.Worksheet;
            if (lineInfo.outlineWrapper.GroupBy == ExcelGroupBy.ByColumns)
            {
                double top = lineInfo.outlineWrapper.OutlineLevel * 20 - 10;
                var GroupingRange = GridExcelHelper.ConvertExcelRangeToGridRange(lineInfo.outlineWrapper.OutlineRange);
                Rect rect = ConvertRangeToRect(GroupingRange);
                double width = GetAdjacentColumnWidth(GroupingRange);
                Rect frozenRect = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Col(ActiveGrid.FrozenColumns - 1), true, true);
                // Rectangle of the column just after the group; it sets the bracket's right end in
                // both summary modes.
                Rect rightGroupingRect = ConvertRangeToRect(GridRangeInfo.Col(GroupingRange.Right + 1));
                double left = rect.Left < headerColumnWidth ? headerColumnWidth : rect.Left > ActualWidth - ScrollBarWidth ? ActualWidth - ScrollBarWidth : rect.Left;
                // With the summary to the left, the bracket reaches back half the summary width to
                // the button edge, but only when that stays above 0.
                left = IsSummaryColumnRight ? left + 2 : left - width / 2 > 0 ? (left - width / 2) + 10 : left;
                // With the summary to the left, right is the left edge of column Right + 1, i.e.
                // the group's own right edge. With the summary to the right, right is the button's
                // left edge.
                double right = IsSummaryColumnRight ? (rightGroupingRect.Right - width / 2) - 10 : rightGroupingRect.Right - ActiveGrid.ColumnWidths[GroupingRange.Right + 1];
                left = left < headerColumnWidth ? headerColumnWidth : left;
                right = right > ActualWidth - ScrollBarWidth - ScrollBarWidth ? ActualWidth - ScrollBarWidth : right;
                // When a scrolling group's left end would fall under frozen columns, it starts at
                // the frozen edge instead. A group starting at the first unfrozen column keeps a
                // half-width overhang when the summary is left.
                if (ActiveGrid.FrozenColumns > 1)
                {
                    if (GroupingRange.Left >= ActiveGrid.FrozenColumns && left < frozenRect.Right)
                    {
                        if (GroupingRange.Left == ActiveGrid.FrozenColumns)
                        {
                            left = IsSummaryColumnRight ? frozenRect.Right : (frozenRect.Right - width / 2);
                        }
                        else
                        {
                            left = frozenRect.Right;
                        }
                    }

                    // Groups reaching into the frozen band have their end pulled out to at least
                    // the frozen edge.
                    if (GroupingRange.Right >= ActiveGrid.FrozenColumns - 1 && right < frozenRect.Right)
                    {
                        right = frozenRect.Right;
                    }
                }

                // A null Tag marks the bracket itself; tagged lines are the 8 px ticks.
                if (lineElement.Tag == null)
                {
                    if (right - left > 0)
                    {
                        lineElement.Measure(new Size(right - left, 2));
                    }

                    lineElement.X1 = left;
                    lineElement.Y1 = top;

                    lineElement.X2 = right;
                    lineElement.Y2 = top;

                    // Hidden when the group's edge column on the summary side has zero width, when
                    // it has scrolled entirely left of the header with no frozen columns, or when
                    // it starts beyond the right margin.
                    if ((IsSummaryColumnRight && worksheet.GetColumnWidth(GroupingRange.Right) <= 0)
                        || (!IsSummaryColumnRight && worksheet.GetColumnWidth(GroupingRange.Left) <= 0)
                        || ((rect.Right < headerColumnWidth) && (right < headerColumnWidth) && (activeGrid.FrozenColumns <= 1))
                        || (rect.Left > ActualWidth - ScrollBarWidth))
                    {
                        lineElement.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        lineElement.Visibility = Visibility.Visible;
                    }
                }


                //small line validation
                else
                {
                    // The tick is redrawn at the end away from the button, using the adjusted left
                    // or right.
                    lineElement.Measure(new Size(2, top + 8));
                    if (IsSummaryColumnRight)
                    {
                        lineElement.X1 = left;
                        lineElement.Y1 = top;
                        lineElement.X2 = left;
                        lineElement.Y2 = top + 8;
                    }
                    else
                    {
                        lineElement.X1 = right;
                        lineElement.Y1 = top;
                        lineElement.X2 = right;
                        lineElement.Y2 = top + 8;

                    }
                    // The tick is also hidden when its group extends past the frozen columns but
                    // currently ends under the frozen band, or when its anchoring edge is outside
                    // the header-to-margin range.
                    if ((IsSummaryColumnRight && worksheet.GetColumnWidth(GroupingRange.Right) <= 0)
                        || (!IsSummaryColumnRight && worksheet.GetColumnWidth(GroupingRange.Left) <= 0)
                        || (GroupingRange.Right > ActiveGrid.FrozenColumns && ActiveGrid.FrozenColumns > 1 && rect.Right < frozenRect.Right)
                        || ((IsSummaryColumnRight && ((rect.Left < headerColumnWidth) || (rect.Left >= ActualWidth - ScrollBarWidth)) && ActiveGrid.FrozenColumns <= 1)
                        || (!IsSummaryColumnRight && ((rect.Right < headerColumnWidth) || rect.Right >= ActualWidth - ScrollBarWidth))))
                    {
                        lineElement.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        lineElement.Visibility = Visibility.Visible;
                    }
                }

            }
            else
            {
                double left = lineInfo.outlineWrapper.OutlineLevel * 20 - 10;
                var GroupingRange = GridExcelHelper.ConvertExcelRangeToGridRange(lineInfo.outlineWrapper.OutlineRange);
                Rect rect = ConvertRangeToRect(GroupingRange);
                Rect frozenRect = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Row(ActiveGrid.FrozenRows - 1), true, true);
                // The row variant clamps against the bottom reserve. Example: ActualHeight 600
                // puts anything lower than 524 at 544.
                double top = rect.Top < headerRowHeight ? headerRowHeight : rect.Top > ActualHeight - TabControlHeight - ScrollBarWidth ? ActualHeight - TabControlHeight : rect.Top;
                double bottom = rect.Bottom < headerRowHeight ? headerRowHeight : rect.Bottom > ActualHeight - TabControlHeight - ScrollBarWidth ? ActualHeight - TabControlHeight : rect.Bottom;
                double height = GetAdjacentRowHeight(GroupingRange);
                top = IsSummaryRowBelow ? top + 2 : (top - height / 2) + 10;
                bottom = IsSummaryRowBelow ? bottom + height / 2 - 10 : bottom - 2;
                // Same frozen-band pinning as the column case, using the bottom of the last frozen
                // row.
                if (ActiveGrid.FrozenRows > 1)
                {
                    if (GroupingRange.Top >= ActiveGrid.FrozenRows && top < frozenRect.Bottom)
                    {
                        if (GroupingRange.Top == ActiveGrid.FrozenRows)
                        {
                            top = IsSummaryRowBelow ? frozenRect.Bottom : frozenRect.Bottom - height / 2;
                        }
                        else
                        {
                            top = frozenRect.Bottom;
                        }
                    }

                    if (GroupingRange.Bottom >= ActiveGrid.FrozenRows - 1 && bottom < frozenRect.Bottom)
                    {
                        bottom = frozenRect.Bottom;
                    }
                }

                if (lineElement.Tag == null)
                {
                    if (bottom - top > 0)
                    {
                        lineElement.Measure(new Size(2, bottom - top));
                    }
                    lineElement.X1 = left;
                    lineElement.Y1 = top;
                    lineElement.X2 = left;
                    lineElement.Y2 = bottom;

                    // Hidden when the group's edge row on the summary side has zero height, or
                    // when the range lies entirely above the header or below the reserved bottom
                    // area.
                    if ((IsSummaryRowBelow && worksheet.GetRowHeight(GroupingRange.Bottom) <= 0)
                                            || (!IsSummaryRowBelow && worksheet.GetRowHeight(GroupingRange.Top) <= 0)
                                            || ((rect.Bottom < headerRowHeight) || (rect.Top > ActualHeight - TabControlHeight)))
                    {
                        lineElement.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        lineElement.Visibility = Visibility.Visible;
                    }
                }

                else
                {
                    lineElement.Measure(new Size(left + 8, 2));
                    if (IsSummaryRowBelow)
                    {
                        lineElement.X1 = left;
                        lineElement.Y1 = top;
                        lineElement.X2 = left + 8;
                        lineElement.Y2 = top;

                    }
                    else
                    {
                        lineElement.X1 = left;
                        lineElement.Y1 = bottom;
                        lineElement.X2 = left + 8;
                        lineElement.Y2 = bottom;

                    }
                    // Tick visibility follows the same rules as in the column case, with rows, the
                    // header height and the bottom reserve.
                    if ((IsSummaryRowBelow && worksheet.GetRowHeight(GroupingRange.Bottom) <= 0)
                        || (!IsSummaryRowBelow && worksheet.GetRowHeight(GroupingRange.Top) <= 0)
                        || (GroupingRange.Bottom > ActiveGrid.FrozenRows && ActiveGrid.FrozenRows > 1 && rect.Bottom < frozenRect.Bottom)
                        || ((IsSummaryRowBelow && ((rect.Top < headerRowHeight) || (rect.Top >= ActualHeight - TabControlHeight)) && ActiveGrid.FrozenRows <= 1)
                        || (!IsSummaryRowBelow && ((rect.Bottom < headerRowHeight) || rect.Bottom >= ActualHeight - TabControlHeight))))
                    {
                        lineElement.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        lineElement.Visibility = Visibility.Visible;
                    }
                }
            }
        }
        /// <summary>
        /// Moves a dot to the current centre of its row or column. It hides the dot when that line
        /// is not among the visible lines, or when an unfrozen line's dot would fall under the
        /// frozen band.
        /// </summary>
        private void UpdateDottedLines(DotLineInfo dotInfo)
        {
            Line lineElement = dotInfo.element as Line;

            if (dotInfo.outlineWrapper.GroupBy == ExcelGroupBy.ByColumns)
            {
                var frozenRect = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Col(ActiveGrid.FrozenColumns - 1), true, true);
                Rect rect = ConvertRangeToRect(GridRangeInfo.Col(dotInfo.index));
                double top = dotInfo.outlineLevel * 20 + 10;
                double left = rect.Left + rect.Width / 2;
                lineElement.Measure(new Size(2, 2));
                lineElement.X1 = left;
                lineElement.Y1 = top;
                lineElement.X2 = left;
                lineElement.Y2 = top + 2;
                if (ActiveGrid.ScrollColumns.GetVisibleLineAtLineIndex(dotInfo.index) == null
                    || (dotInfo.index >= ActiveGrid.FrozenColumns && (left < frozenRect.Right)))
                {
                    lineElement.Visibility = Visibility.Collapsed;
                }
                else
                {
                    lineElement.Visibility = Visibility.Visible;
                }
            }
            else
            {
                var frozenRect = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Row(ActiveGrid.FrozenRows - 1), true, true);
                Rect rect = ConvertRangeToRect(GridRangeInfo.Row(dotInfo.index));
                double left = dotInfo.outlineLevel * 20 + 10;
                double top = rect.Top + rect.Height / 2;
                lineElement.Measure(new Size(2, 2));
                lineElement.X1 = left;
                lineElement.Y1 = top;
                lineElement.X2 = left;
                lineElement.Y2 = top + 2;
                if (ActiveGrid.ScrollRows.GetVisibleLineAtLineIndex(dotInfo.index) == null
                    || (dotInfo.index >= ActiveGrid.FrozenRows && (top < frozenRect.Bottom)))
                {
                    lineElement.Visibility = Visibility.Collapsed;
                }
                else
                {
                    lineElement.Visibility = Visibility.Visible;
                }
            }
        }
        /// <summary>
        /// Only moves an existing separator to the current frozen edge. Creating or removing it is
        /// left to InitializeFrozenLines.
        /// </summary>
        private void UpdateFrozenLines()
        {
            if (Orientation == GroupingOrientaion.Vertical)
            {

                var collection = this.Children.Where(line => line is Line && (line as Line).Tag != null && (line as Line).Tag.ToString() == "HorizontalFrozenLine").ToList();
                var range = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Row(ActiveGrid.FrozenRows - 1), true, true);
                if (collection.Count > 0)
                {
                    int index = this.Children.IndexOf(collection[0]);
                    (this.Children[index] as Line).X1 = 0;
                    (this.Children[index] as Line).Y1 = range.Bottom;
                    (this.Children[index] as Line).X2 = ((ActiveGrid.Worksheet as WorksheetImpl).RowsOutlineLevel + 1) * 20;
                    (this.Children[index] as Line).Y2 = range.Bottom;
                }
            }
            else
            {
                var collection = this.Children.Where(line => line is Line && (line as Line).Tag != null && (line as Line).Tag.ToString() == "VerticalFrozenLine").ToList();
                var range = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, GridRangeInfo.Col(ActiveGrid.FrozenColumns - 1), true, true);
                if (collection.Count > 0)
                {
                    int index = this.Children.IndexOf(collection[0]);
                    (this.Children[index] as Line).X1 = range.Right;
                    (this.Children[index] as Line).Y1 = 0;
                    (this.Children[index] as Line).X2 = range.Right;
                    (this.Children[index] as Line).Y2 = ((ActiveGrid.Worksheet as WorksheetImpl).ColumnsOutlineLevel + 1) * 20;
                }
            }
        }

        /// <summary>
        /// A group whose edge line on the summary side has zero or negative size is shown as
        /// Checked. Example: summary below and the group's bottom row has height 0 gives Checked.
        /// </summary>
        private void UpdateGroupingState(SpreadsheetGroupButton button)
        {
            GridRangeInfo groupingRange = GridExcelHelper.ConvertExcelRangeToGridRange(button.OutlineWrapper.OutlineRange);
            double value = 0;

            if (Orientation == GroupingOrientaion.Vertical)
            {
                value = GetLastRowHeight(groupingRange);
            }
            else
            {
                value = GetLastColumnWidth(groupingRange);
            }

            if (value <= 0)
            {
                button.IsChecked = true;
                VisualStateManager.GoToState(button, "Checked", true);
                // Invalidating measure and arrange makes the new visual state take effect in the
                // next layout pass.
                button.InvalidateMeasure();
                button.InvalidateArrange();
            }
            else
            {
                button.IsChecked = false;
                VisualStateManager.GoToState(button, "Normal", true);
                button.InvalidateMeasure();
                button.InvalidateArrange();
            }
        }

        /// <summary>
        /// Picks the grid region for a range. A range wholly inside the frozen lines uses the
        /// Header region, a range wholly after them uses Body, and a range crossing the boundary
        /// takes the Header rectangle with its height or width replaced by the clipped sizes of its
        /// visible lines.
        /// </summary>
        private Rect ConvertRangeToRect(GridRangeInfo range)
        {
            switch (Orientation)
            {
                case GroupingOrientaion.Vertical:
                    {
                        if (ActiveGrid.FrozenRows > 1)
                        {
                            if (range.Bottom < ActiveGrid.FrozenRows)
                            {
                                return ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, range, true, true);
                            }
                            else if (range.Top < ActiveGrid.FrozenRows && range.Bottom >= ActiveGrid.FrozenRows)
                            {
                                var top = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, range, true, true);
                                top.Height = ActiveGrid.ScrollRows.GetVisibleLines().Where(line => line.LineIndex >= range.Top && line.LineIndex <= range.Bottom).Sum(line => line.ClippedSize);
                                return top;
                                
                            }
                            else
                                return ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Body, ScrollAxisRegion.Body, range, true, true);
                        }
                        else
                        {
                            return ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Body, ScrollAxisRegion.Body, range, true, true);
                        }
                    }
                case GroupingOrientaion.Horizontal:
                    {
                        if (ActiveGrid.FrozenColumns > 1)
                        {
                            if (range.Right < ActiveGrid.FrozenColumns)
                            {
                                return ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, range, true, true);
                            }
                            else if (range.Left < ActiveGrid.FrozenColumns && range.Right >= ActiveGrid.FrozenColumns)
                            {
                                var left = ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Header, ScrollAxisRegion.Header, range, true, true);
                                left.Width = ActiveGrid.ScrollColumns.GetVisibleLines().Where(line => line.LineIndex >= range.Left && line.LineIndex <= range.Right).Sum(line => line.ClippedSize);
                                return left;
                            }
                            else
                            {
                               return ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Body, ScrollAxisRegion.Body, range, true, true);
                            }
                        }
                        else
                        {
                            return ActiveGrid.VisualContainer.RangeToRect(ScrollAxisRegion.Body, ScrollAxisRegion.Body, range, true, true);
                        }
                    }
                default:
                    // Rect.Empty is returned only for an orientation value outside the enum.
                    return Rect.Empty;
            }
        }

      
        /// <summary>
        /// Height of the group's row on the summary side: the bottom row when the summary is below,
        /// the top row otherwise. UpdateGroupingState treats 0 as collapsed.
        /// </summary>
        private double GetLastRowHeight(GridRangeInfo range)
        {


            if (IsSummaryRowBelow)
            {
                return ActiveGrid.RowHeights[range.Bottom];
            }
            else
            {
                return ActiveGrid.RowHeights[range.Top];
            }

        }

        /// <summary>
        /// Column counterpart: the right column when the summary is to the right, the left column
        /// otherwise.
        /// </summary>
        private double GetLastColumnWidth(GridRangeInfo range)
        {

            if (IsSummaryColumnRight)
            {
                return ActiveGrid.ColumnWidths[range.Right];
            }
            else
            {
                return ActiveGrid.ColumnWidths[range.Left];
            }

        }

        /// <summary>
        /// Adjacent row height capped at 20, or 0 for a group starting at row 1 with the summary
        /// above, since only the header row is above it.
        /// </summary>
        private double GetButtonHeight(GridRangeInfo GroupingRange, double AdjacentRowHeight)
        {
            if (this.IsSummaryRowBelow)
            {
                return (AdjacentRowHeight > ScrollBarWidth ? ScrollBarWidth : AdjacentRowHeight);
            }
            if (GroupingRange.Top == 1)
            {
                return 0;
            }
            return (AdjacentRowHeight > ScrollBarWidth ? ScrollBarWidth : AdjacentRowHeight);
        }
        /// <summary>
        /// Height of the summary row next to the group. It returns 0 when the summary is above and
        /// the group starts at row 1, because row 0 is the header. Example: rows 1-4 give 0, and
        /// rows 5-8 give RowHeights[4].
        /// </summary>
        private double GetAdjacentRowHeight(GridRangeInfo range)
        {
            if (this.IsSummaryRowBelow)
            {
                return ActiveGrid.RowHeights[range.Bottom + 1];
            }
            else if (range.Top == 1)
            {
                return 0;
            }
            else
            {
                return ActiveGrid.RowHeights[range.Top - 1];
            }


        }

        /// <summary>
        /// Width of the summary column next to the group, or 0 when the summary is left and the
        /// group starts at column 1, next to the header column.
        /// </summary>
        private double GetAdjacentColumnWidth(GridRangeInfo range)
        {
            if (this.IsSummaryColumnRight)
            {
                return ActiveGrid.ColumnWidths[range.Right + 1];
            }
            else if (range.Left == 1)
            {
                return 0;
            }
            else
            {
                return ActiveGrid.ColumnWidths[range.Left - 1];
            }
        }
     
        /// <summary>
        /// Disposes
        /// </summary>
        public void Dispose()
        {
            // Standard dispose pattern: managed cleanup runs through Dispose(true).
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Clean up any resources associated with this object.
        /// </summary>       
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed state is released, and only when called with true.
            if (!disposing) return;
            this.Children.Clear();
            if (this.DotInfo != null)
            {
                DotInfo.Clear();
                // The lists are nulled after clearing, so Group, InitializeGroupingElements and
                // AddGroupingLines cannot be used after disposal.
                DotInfo = null;
            }
            this.DotLineInfo.Clear();
            this.DotLineInfo = null;
            this.GroupLineInfo.Clear();
            this.GroupLineInfo = null;
            // Clearing WeltaTro and ActiveGrid makes both layout overrides take their early
            // return, so later layout passes never touch the nulled lists.
            this.WeltaTro = null;
            this.ActiveGrid = null;
        }

    }
}
