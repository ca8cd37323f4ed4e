/*
 * Paints and hosts the outline controls that sit beside a spreadsheet grid, either for grouped
 * rows (vertical) or for grouped columns (horizontal). Group or InitializeGroupingElements
 * rebuilds the child controls: a SpreadsheetGroupButton for outline wrappers of the chosen
 * direction, plus numbered LabelButtons, one per outline level. ArrangeUIElements then places
 * those controls using the grid's current row and column geometry, and OnPaint draws gray bracket
 * lines, end ticks and black level dots for the grouped lines. Clicks are forwarded to the
 * Commands of the Spreadsheet held in WeltaTro. The summary-position flags, the cached header
 * sizes and the scratch DotInfo map are shared by painting and layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Parser.Biff_Records;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO.Parser;
using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Keeps the panel out of the designer toolbox. It is meant to be created in code with a grid
    /// and a grouping orientation.
    /// </summary>
    [ToolboxItem(false)]
    public class OutlinesPanel : Panel, IDisposable
    {
        #region Fields
        /// <summary>
        /// The Spreadsheet whose Commands receive group and level button clicks. ArrangeUIElements
        /// does nothing while this is null.
        /// </summary>
        private Spreadsheet weltaTro;
        /// <summary>
        /// Backing field for ActiveGrid. Assign it through the property so that headerRowHeight is
        /// refreshed from the grid's row 0.
        /// </summary>
        private SpreadsheetGrid activeGrid;
        /// <summary>
        /// Height of grid row 0, captured only when ActiveGrid is assigned. Vertical painting and
        /// layout treat any position above this value as covered by the column header.
        /// </summary>
        private double headerRowHeight;
        /// <summary>
        /// Left edge used by horizontal painting and layout; anything left of it counts as under
        /// the row header. It is internal and is not assigned inside this class, so it stays 0
        /// unless code in the assembly sets it.
        /// </summary>
        internal double headerColumnWidth;
        /// <summary>
        /// Used as a width and also as the standard 20-pixel button size and clamp margin. For
        /// example, a bracket end past ClientSize.Height - 20 is pushed down to the full client
        /// height.
        /// </summary>
        private const double ScrollBarWidth = 20;
        /// <summary>
        /// Zero, so each subtraction of it leaves the client height or width unchanged.
        /// </summary>
        private const double TabControlHeight = 0;
        /// <summary>
        /// Maps a row or column index to the deepest outline level that covers it. OnPaint fills it
        /// while walking the wrappers, draws one dot per entry, then clears it. Dispose sets it to
        /// null.
        /// </summary>
        private Dictionary<int, int> DotInfo = new Dictionary<int, int>();
        #endregion

        #region Constructors

        /// <summary>
        /// Starts at zero size so the owner decides the real bounds. The grid is assigned through
        /// the property, so its header row height is captured immediately.
        /// </summary>
        public OutlinesPanel(SpreadsheetGrid grid, GroupingOrientaion groupingOrientation)
        {
            this.Size = new Size(0, 0);
            this.ActiveGrid = grid;
            this.Orientation = groupingOrientation;
            // Painting is done entirely in OnPaint into an off-screen buffer; Selectable lets the
            // panel take focus.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.Selectable |
                ControlStyles.AllPaintingInWmPaint|
                ControlStyles.OptimizedDoubleBuffer, true);
        }

        #endregion // Constructors
        #region Properties

        /// <summary>
        /// Gets/Sets the parent spreadsheet reference in this panel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Spreadsheet WeltaTro
        {
            get
            {
                return this.weltaTro;
            }
            // Must be set before any button is clicked, because both click handlers call Commands
            // on this value.
            set
            {
                this.weltaTro = value;
            }
        }

        /// <summary>
        /// Gets/Sets the reference of active spread grid in this panel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SpreadsheetGrid ActiveGrid
        {
            get
            {
                return this.activeGrid;
            }
            set
            {
                // Assigning null, as Dispose does, keeps the previous headerRowHeight, because the
                // refresh is skipped.
                this.activeGrid = value;
                if (this.activeGrid != null)
                    this.headerRowHeight = this.activeGrid.RowHeights[0];
            }
        }

        /// <summary>
        /// Gets/Sets whether summary rows are place at bellow or not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool IsSummaryRowBelow { get; set; }

        /// <summary>
        /// Gets/Sets whether summary columns are place at right side or not.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool IsSummaryColumnRight { get; set; }

        /// <summary>
        /// Gets/Sets the grouping orientation.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GroupingOrientaion Orientation { get; set; }

        #endregion //Properties

        protected override void WndProc(ref Message m)
        {
            // A window message with code 0x84 gets a result of -1 and is not passed to the base
            // class. Every other message goes through normal Panel handling.
            if (m.Msg == 0x84)
            {
                m.Result = (IntPtr)(-1);
                return;
            }

            base.WndProc(ref m);
        }

        #region Overrides

        /// <summary>
        /// Draws the outline decorations for one orientation. When frozen lines exist, it draws a
        /// separator at the frozen boundary. It then draws one bracket per distinct summary line of
        /// each matching wrapper, with a short tick at the summary end. Finally it draws a dot for
        /// each visible grouped line at the column (or row) just past its deepest level.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Without a grid or worksheet there is no outline data, so nothing is painted.
            if (this.ActiveGrid == null || this.ActiveGrid.Worksheet == null)
                return;

            // The worksheet is read as WorksheetImpl to reach its outline wrappers and outline
            // levels.
            List<IOutlineWrapper> outlines = (this.ActiveGrid.Worksheet as WorksheetImpl).OutlineWrappers;
            // Keyed by summary line index, so that wrappers sharing the same summary line produce
            // only one bracket. Dots are still recorded for every wrapper.
            Dictionary<int, GridRangeInfo> outlineRowIndex;
            #region Drawing boundary line

            // FrozenRows - 1 is the last frozen row index, so this needs at least one frozen row
            // beyond index 0. The separator spans one 20-pixel slot per outline level plus one:
            // with RowsOutlineLevel 2 it runs from 0 to 60.
            if (this.ActiveGrid.FrozenRows > 1)
            {
                Rectangle rect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                    CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                    GridRangeInfo.Row(
                    this.ActiveGrid.FrozenRows - 1), true, true);

                e.Graphics.DrawLine(new Pen(Brushes.Gray, 1),
                    new Point(0, rect.Bottom), new Point((((this.ActiveGrid.Worksheet as WorksheetImpl).RowsOutlineLevel + 1) * 20),
                    rect.Bottom));
            }
            // Column counterpart of the frozen-row separator: a vertical line at the right edge of
            // the last frozen column, (ColumnsOutlineLevel + 1) * 20 pixels tall.
            if (this.ActiveGrid.FrozenColumns > 1)
            {
                Rectangle rect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                    CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                    GridRangeInfo.Col(
                    this.ActiveGrid.FrozenColumns - 1), true, true);

                e.Graphics.DrawLine(new Pen(Brushes.Gray, 1),
                    new Point(rect.Right, 0), new Point(rect.Right,
                    (((this.ActiveGrid.Worksheet as WorksheetImpl).ColumnsOutlineLevel + 1) * 20)));
            }

            #endregion //Drawing boundary line

            // Created fresh for each paint, so duplicate detection only applies within one pass.
            outlineRowIndex = new Dictionary<int, GridRangeInfo>();

            if (this.Orientation == GroupingOrientaion.Vertical)
            {
                // Only row wrappers are handled here; column wrappers are ignored in vertical
                // orientation.
                foreach (IOutlineWrapper wrapper in outlines)
                {
                    if (wrapper.GroupBy == ExcelGroupBy.ByRows)
                    {
                        // The summary row sits just after or just before the group. For rows 5 to
                        // 8, this gives 9 when summaries are below and 4 when they are above.
                        int index = IsSummaryRowBelow ? wrapper.LastIndex + 1 :
                            wrapper.FirstIndex - 1;
                        GridRangeInfo range =
                            GridExcelHelper.ConvertExcelRangeToGridRange(wrapper.OutlineRange);

                        // Sizes of the group's last and first rows. A size of zero or less is
                        // treated as hidden, and the row at the summary end decides whether the
                        // bracket is drawn.
                        double Height = ActiveGrid.RowHeights[range.Bottom];
                        double prevHeight = ActiveGrid.RowHeights[range.Top];

                        // Each row keeps the highest level of any group containing it. A row in a
                        // level 1 and a level 2 group ends up with 2, whatever order the wrappers
                        // come in.
                        for (int i = range.Top; i <= range.Bottom; i++)
                        {
                            if (!DotInfo.ContainsKey(i))
                                DotInfo.Add(i, wrapper.OutlineLevel);
                            else
                                DotInfo[i] = DotInfo[i] > wrapper.OutlineLevel ? DotInfo[i] : wrapper.OutlineLevel;
                        }

                        // A bracket is computed only when the summary-end row is not hidden and no
                        // earlier wrapper has claimed the same summary row.
                        if ((IsSummaryRowBelow && Height > 0 || !IsSummaryRowBelow && prevHeight > 0) && !outlineRowIndex.ContainsKey(index))
                        {
                            outlineRowIndex.Add(index, range);
                            // Viewport rectangle of the grouped rows; ConvertRangeToRect picks the
                            // header or body region depending on the frozen rows.
                            Rectangle rect = this.ConvertRangeToRect(range);
                            Rectangle frozenRowRect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                                CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                                GridRangeInfo.Row(
                                this.ActiveGrid.FrozenRows - 1), true, true);
                            // Horizontal centre of the level's 20-pixel slot: level 1 gives 10 and
                            // level 2 gives 30, which is also the centre of the group button
                            // placed by ArrangeUIElements.
                            double x = wrapper.OutlineLevel * 20 - 10;
                            // Clamps the group's top between the header bottom and the client
                            // height, so a group scrolled partly off-screen still draws from the
                            // visible edge.
                            double top = rect.Top < headerRowHeight ? headerRowHeight : rect.Top > this.ClientSize.Height - TabControlHeight ?
                                this.ClientSize.Height - TabControlHeight : rect.Top;

                            // The row right after the group; when summaries are below, this is the
                            // summary row that holds the button.
                            Rectangle adjacentRect = this.ConvertRangeToRect(GridRangeInfo.Row(range.Bottom + 1));
                            //Gets the height of the adjacent row of grouping.
                            double height = this.GetAdjacentRowHeight(range);
                            // With summaries above, the line starts half a row higher, at the
                            // middle of the summary row. For rect.Top 100 and a summary row 20
                            // high, top becomes 90.
                            top = IsSummaryRowBelow ? top : top - height / 2;
                            // With summaries below, the line stops 10 pixels above the middle of
                            // the summary row, at the top edge of the 20-pixel button. Otherwise
                            // it stops at the top of the following row, which is the bottom of the
                            // group.
                            double bottom = IsSummaryRowBelow ? adjacentRect.Bottom - height / 2 - 10
                                : adjacentRect.Bottom - ActiveGrid.RowHeights[range.Bottom + 1];

                            // Past the last 20 pixels of client height, the end is pushed to the
                            // full height. With a 400-pixel client, 385 becomes 400.
                            bottom = bottom > this.ClientSize.Height - TabControlHeight - ScrollBarWidth
                                    ? this.ClientSize.Height - TabControlHeight : bottom;

                            //This condition is used to set the top and bottom position when freeze panes applied at top.
                            if (this.ActiveGrid.FrozenRows > 1)
                            {
                                // A group that starts below the frozen rows but has scrolled up
                                // under them starts at the frozen boundary instead. It shifts up
                                // half a row only when the group begins at the first unfrozen row
                                // and its summary row is above.
                                if (range.Top >= this.ActiveGrid.FrozenRows && top < frozenRowRect.Bottom)
                                {
                                    top = range.Top == this.ActiveGrid.FrozenRows
                                        ? IsSummaryRowBelow ? frozenRowRect.Bottom : frozenRowRect.Bottom - height / 2 : frozenRowRect.Bottom;
                                }

                                // Keeps the bracket end from rising above the frozen boundary when
                                // the group reaches into the scrolling area.
                                if (range.Bottom >= this.ActiveGrid.FrozenRows - 1 && bottom < frozenRowRect.Bottom)
                                {
                                    bottom = frozenRowRect.Bottom;
                                }
                            }

                            // The vertical line is drawn only when the summary-end row is not
                            // hidden and the group overlaps the band between the header and the
                            // client bottom.
                            if (!(IsSummaryRowBelow && Height <= 0 || !IsSummaryRowBelow && prevHeight <= 0) && (rect.Bottom >= this.headerRowHeight) && rect.Top <= this.ClientSize.Height - TabControlHeight)
                            {
                                e.Graphics.DrawLine(new Pen(Brushes.Gray, 1),
                                    new Point((int)x, (int)top),
                                    new Point((int)x, (int)bottom));

                                // Don't draw bottom line when the data rows are in hidden state.
                                if (!(IsSummaryRowBelow && Height <= 0 || !IsSummaryRowBelow && prevHeight <= 0) &&
                                    (range.Bottom <= this.ActiveGrid.FrozenRows || this.ActiveGrid.FrozenRows <= 1 || rect.Bottom >= frozenRowRect.Bottom))
                                {
                                    // With summaries below and no frozen rows, a group whose top
                                    // is off-screen gets no tick. The continue moves on to the
                                    // next wrapper, whose dot levels are still recorded.
                                    if (IsSummaryRowBelow && (rect.Top < headerRowHeight || rect.Top >= this.ClientSize.Height - TabControlHeight))
                                        if (this.ActiveGrid.FrozenRows <= 1)
                                        {
                                            continue;
                                        }
                                    // With summaries above, no tick is drawn when the group's
                                    // bottom is outside the visible band.
                                    if (!IsSummaryRowBelow && (rect.Bottom < headerRowHeight || rect.Bottom >= this.ClientSize.Height - TabControlHeight))
                                        continue;

                                    if (IsSummaryRowBelow)
                                    {
                                        // The 8-pixel tick at the top is drawn when the row used
                                        // as the reference is currently laid out: the row above
                                        // the group, or the group's last row when the group starts
                                        // at the first unfrozen row. It is also drawn for groups
                                        // lying fully below the frozen rows.
                                        if ((this.ActiveGrid.ScrollRows.GetVisibleLineAtLineIndex(range.Top == this.ActiveGrid.FrozenRows ? range.Bottom : range.Top - 1) != null) || (this.ActiveGrid.FrozenRows > 1 && range.Top > this.ActiveGrid.FrozenRows))
                                            e.Graphics.DrawLine(new Pen(Brushes.Gray, 1),
                                            new Point((int)x, (int)top),
                                            new Point((int)x + 8, (int)top));
                                    }
                                    else if (this.ActiveGrid.ScrollRows.GetVisibleLineAtLineIndex(range.Bottom + 1) != null || (this.ActiveGrid.FrozenRows > 1 && range.Bottom >= this.ActiveGrid.FrozenRows))
                                        e.Graphics.DrawLine(new Pen(Brushes.Gray, 1),
                                        new Point((int)x, (int)bottom),
                                        new Point((int)x + 8, (int)bottom));
                                }
                            }
                        }
                    }
                }
                // Draws a dot for every recorded row that is currently laid out. A row that is not
                // among the visible lines gets no dot.
                foreach (KeyValuePair<int, int> dots in DotInfo)
                {
                    if (ActiveGrid.ScrollRows.GetVisibleLineAtLineIndex(dots.Key) != null)
                    {
                        Rectangle rect = this.ConvertRangeToRect(GridRangeInfo.Row(dots.Key));
                        Rectangle visibleFreezeRect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                                    CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                                    GridRangeInfo.Row(
                                    this.ActiveGrid.FrozenRows - 1), true, true);
                        // Despite its name, this is the horizontal position: the centre of the
                        // slot after the row's deepest level. Level 1 gives 30, just right of the
                        // level 1 bracket at 10.
                        double y = dots.Value * 20 + 10;

                        // Vertical middle of the row. A row at top 100 with height 20 gives 110,
                        // and the dot spans 110 to 112.
                        double top = rect.Top + rect.Height / 2;
                        // Scrolling rows that have moved under the frozen area get no dot, and
                        // neither do zero-height rows or rows outside the header-to-bottom band.
                        if (dots.Key < this.ActiveGrid.FrozenRows || top >= visibleFreezeRect.Bottom)
                            if (top > this.headerRowHeight
                                && top < this.ClientSize.Height - TabControlHeight
                                && rect.Height > 0)
                                e.Graphics.DrawLine(new Pen(Brushes.Black, 2),
                                    new Point((int)y, (int)top), new Point((int)y, (int)top + 2));
                    }
                }
                // Cleared so that rows from this paint do not carry their levels into the next
                // one.
                DotInfo.Clear();
            }
            else if (this.Orientation == GroupingOrientaion.Horizontal)
            {
                // Column mirror of the vertical pass. Here the level sets the vertical position of
                // a horizontal bracket, and the left and right ends come from the column geometry.
                foreach (IOutlineWrapper wrapper in outlines)
                {
                    if (wrapper.GroupBy == ExcelGroupBy.ByColumns)
                    {
                        // Summary column index: for columns 3 to 6, this gives 7 when summaries
                        // are on the right and 2 when they are on the left.
                        int index = IsSummaryColumnRight ? wrapper.LastIndex + 1 :
                       wrapper.FirstIndex - 1;
                        GridRangeInfo range =
                            GridExcelHelper.ConvertExcelRangeToGridRange(wrapper.OutlineRange);

                        // Widths of the group's last and first columns; zero or less is treated as
                        // hidden, just like row heights.
                        double Width = ActiveGrid.ColumnWidths[range.Right];
                        double prevWidth = ActiveGrid.ColumnWidths[range.Left];

                        for (int i = range.Left; i <= range.Right; i++)
                        {
                            if (!DotInfo.ContainsKey(i))
                                DotInfo.Add(i, wrapper.OutlineLevel);
                            else
                                DotInfo[i] = DotInfo[i] > wrapper.OutlineLevel ? DotInfo[i] : wrapper.OutlineLevel;
                        }

                        // One bracket per distinct summary column, and only when the column at the
                        // summary end is not hidden.
                        if ((IsSummaryColumnRight && Width > 0 || !IsSummaryColumnRight && prevWidth > 0) && !outlineRowIndex.ContainsKey(index))
                        {
                            outlineRowIndex.Add(index, range);
                            // Vertical centre of the level's 20-pixel band: level 1 gives 10 and
                            // level 2 gives 30.
                            double y = wrapper.OutlineLevel * 20 - 10;
                            Rectangle rect = this.ConvertRangeToRect(range);

                            Rectangle frozenColumnRect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                                CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                                GridRangeInfo.Col(
                                this.ActiveGrid.FrozenColumns - 1), true, true);
                            // Clamps the start between the row header edge and ClientSize.Width -
                            // 20. With a 500-pixel client, a left of 490 becomes 480.
                            double left = rect.Left < headerColumnWidth ? headerColumnWidth :
                                rect.Left <= this.ClientSize.Width - 20 ? rect.Left : this.ClientSize.Width - 20;

                            Rectangle adjacentRect = this.ConvertRangeToRect(GridRangeInfo.Col(range.Right + 1));
                            //Gets the width of the adjacent column of grouping.
                            double width = this.GetAdjacentColumnWidth(range);
                            // With summaries on the right, the line starts 2 pixels in. Otherwise
                            // it moves left by half the summary column, unless that would go to
                            // zero or below.
                            left = IsSummaryColumnRight ? left + 2
                                : left - width / 2 > 0 ? left - width / 2 : left;
                            // With summaries on the right, the line ends 10 pixels before the
                            // middle of the summary column, where the 20-pixel button starts.
                            // Otherwise it ends at the left edge of the column after the group.
                            double right = IsSummaryColumnRight ? adjacentRect.Right - width / 2 - 10
                                : adjacentRect.Right - ActiveGrid.ColumnWidths[range.Right + 1];

                            // Ends past ClientSize.Width - 40 are set to ClientSize.Width - 20.
                            // With a 500-pixel client, 470 becomes 480.
                            right = right > this.ClientSize.Width - ScrollBarWidth - ScrollBarWidth
                                    ? this.ClientSize.Width - ScrollBarWidth : right;

                            //This condition is used to set the left and right position when freeze panes applied at left side.
                            if (this.ActiveGrid.FrozenColumns > 1)
                            {
                                // A group starting right of the frozen columns but scrolled under
                                // them starts at the frozen boundary, with the half-column shift
                                // only at the first unfrozen column when summaries are on the
                                // left.
                                if (range.Left >= this.ActiveGrid.FrozenColumns && left < frozenColumnRect.Right)
                                {
                                    left = range.Left == this.ActiveGrid.FrozenColumns
                                        ? IsSummaryColumnRight ? frozenColumnRect.Right : frozenColumnRect.Right - width / 2 : frozenColumnRect.Right;
                                }

                                if (range.Right >= this.ActiveGrid.FrozenColumns - 1 && right < frozenColumnRect.Right)
                                {
                                    right = frozenColumnRect.Right;
                                }
                            }
                            // The horizontal line needs a visible summary-end column, and either
                            // the group or its line reaching past the row header (or frozen
                            // columns present), and a start left of ClientSize.Width - 20.
                            if (IsSummaryColumnRight && Width > 0
                                 || !IsSummaryColumnRight && prevWidth > 0)
                                if (rect.Right >= this.headerColumnWidth || right >= this.headerColumnWidth || this.activeGrid.FrozenColumns > 1)
                                    if (rect.Left <= this.ClientSize.Width - ScrollBarWidth)
                                    {
                                        e.Graphics.DrawLine(new Pen(Brushes.Gray, 1), new Point((int)left, (int)y), new Point((int)right, (int)y));

                                        // Don't draw right line when the data columns are in hidden state.
                                        if (IsSummaryColumnRight && Width > 0
                                            || !IsSummaryColumnRight && prevWidth > 0)
                                            if (range.Right <= this.ActiveGrid.FrozenColumns || this.ActiveGrid.FrozenColumns <= 1 || rect.Right >= frozenColumnRect.Right)
                                            {
                                                // With summaries on the right and no frozen columns,
                                                // a group whose left edge is off-screen gets no end
                                                // tick.
                                                if (IsSummaryColumnRight && (rect.Left < headerColumnWidth || rect.Left >= this.ClientSize.Width - 20))
                                                    if (this.ActiveGrid.FrozenColumns <= 1)
                                                    {
                                                        continue;
                                                    }
                                                // With summaries on the left, no tick is drawn when
                                                // the group's right edge is outside the visible
                                                // band.
                                                if (!IsSummaryColumnRight && (rect.Right < headerColumnWidth || rect.Right >= this.ClientSize.Width - 20))
                                                    continue;

                                                if (IsSummaryColumnRight)
                                                {
                                                    // The 8-pixel tick hangs down from the left end when
                                                    // the reference column is laid out: the column after
                                                    // the group when it starts at the first unfrozen
                                                    // column, otherwise the column before it. It is also
                                                    // drawn for groups fully right of the frozen
                                                    // columns.
                                                    if ((this.ActiveGrid.ScrollColumns.GetVisibleLineAtLineIndex(range.Left == this.ActiveGrid.FrozenColumns ? range.Right + 1 : range.Left - 1) != null) || (this.ActiveGrid.FrozenColumns > 1 && range.Left > ActiveGrid.FrozenColumns))
                                                        e.Graphics.DrawLine(new Pen(Brushes.Gray, 1),
                                                          new Point((int)left, (int)y),
                                                          new Point((int)left, (int)y + 8));
                                                }
                                                else if (this.ActiveGrid.ScrollColumns.GetVisibleLineAtLineIndex(range.Right + 1) != null || (this.ActiveGrid.FrozenColumns > 1 && range.Right >= this.ActiveGrid.FrozenColumns))
                                                    e.Graphics.DrawLine(new Pen(Brushes.Gray, 1),
                                                        new Point((int)right, (int)y),
                                                        new Point((int)right, (int)y + 8));
                                            }
                                    }
                        }
                    }
                }
                // Horizontal dots: one for each recorded column that is currently laid out. It
                // sits at the column's horizontal middle, in the band after its deepest level.
                foreach (KeyValuePair<int, int> dots in DotInfo)
                {
                    if (ActiveGrid.ScrollColumns.GetVisibleLineAtLineIndex(dots.Key) != null)
                    {
                        Rectangle rect = this.ConvertRangeToRect(GridRangeInfo.Col(dots.Key));
                        Rectangle visibleFreezeRect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                                    CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                                    GridRangeInfo.Col(
                                    this.ActiveGrid.FrozenColumns - 1), true, true);
                        // Vertical position of the dot: level 1 gives 30, below the level 1
                        // bracket at 10. A column at left 200 with width 64 gets a dot from 232 to
                        // 234.
                        double y = dots.Value * 20 + 10;
                        double left = rect.Left + rect.Width / 2;
                        // Scrolling columns under the frozen area are skipped, as are zero-width
                        // columns and those outside the header-to-scrollbar band.
                        if (dots.Key < this.ActiveGrid.FrozenColumns || left >= visibleFreezeRect.Right)
                            if (left > this.headerColumnWidth
                                && left < this.ClientSize.Width - ScrollBarWidth
                                && rect.Width > 0)
                                e.Graphics.DrawLine(new Pen(Brushes.Black, 2),
                                    new Point((int)left, (int)y), new Point((int)left + 2, (int)y));
                    }
                }
                // Both maps are emptied so the next paint starts with no recorded columns or
                // summary indices.
                outlineRowIndex.Clear();
                DotInfo.Clear();
            }
        }

        #endregion//Overrides

        #region Grouping Operations.

        /// <summary>
        /// Adds the grouping elements.
        /// </summary>
        /// <param name="outlineWrapper">The outline wrapper.</param>
        protected internal virtual void AddGroupingElements(IOutlineWrapper outlineWrapper)
        {
            GridRangeInfo range = GridExcelHelper.ConvertExcelRangeToGridRange(outlineWrapper.OutlineRange);
            // The button keeps its wrapper so that the click handler and layout can read the
            // outline range and level. No location is set here; ArrangeUIElements places it.
            SpreadsheetGroupButton groupButton = new SpreadsheetGroupButton(outlineWrapper);
            groupButton.Click += new EventHandler(groupButton_Click);
            groupButton.Padding = new Padding(1, 0, 0, 0);
            this.Controls.Add(groupButton);
            // Sets the initial checked state from the current size of the summary-end row or
            // column.
            UpdateGroupingState(groupButton);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Creates the numeric buttons.
        /// </summary>
        /// <param name="worksheetImpl">The worksheet impl.</param>
        protected virtual void AddOutlineLabelButtons(WorksheetImpl worksheetImpl)
        {
            // Adds one numbered button per level, plus one, for this panel's direction. With
            // RowsOutlineLevel 2, a vertical panel gets buttons 1, 2 and 3.
            int count = 0;
            if (this.Orientation == GroupingOrientaion.Horizontal)
            {
                count = worksheetImpl.ColumnsOutlineLevel + 1;
            }
            else
            {
                count = worksheetImpl.RowsOutlineLevel + 1;
            }
            // Buttons are created when either direction has any outline. A panel whose own
            // direction has level 0 still gets a single button 1 if the other direction is
            // grouped.
            if (worksheetImpl.RowsOutlineLevel > 0 || worksheetImpl.ColumnsOutlineLevel > 0)
                for (int i = 1; i <= count; i++)
                {
                    LabelButton btn = new LabelButton();
                    btn.Click += new EventHandler(labelButton_Click);
                    btn.Text = i.ToString();
                    // The level number is stored as a boxed int in Tag. Both labelButton_Click and
                    // ArrangeUIElements cast it back to int.
                    btn.Tag = i;
                    this.Controls.Add(btn);
                }
        }
        #endregion

        #region Internal methods

        /// <summary>
        /// Group the Outline with the outline wrapper.
        /// </summary>
        /// <param name="GroupBy">The group by.</param>
        internal void Group(ExcelGroupBy GroupBy)
        {
            // Rebuilds the panel from scratch: all existing child controls are removed first.
            // Group buttons come before level buttons, and ArrangeUIElements reads Controls[1] at
            // high DPI, so this order affects sizing.
            this.Controls.Clear();
            List<IOutlineWrapper> outlines = (this.ActiveGrid.Worksheet as WorksheetImpl).OutlineWrappers;
            Dictionary<int, GridRangeInfo> outlineRowIndex = new Dictionary<int, GridRangeInfo>();
            //Inserting Buttons in range according to Grpuing Direction.
            foreach (IOutlineWrapper wrapper in outlines)
            {
                // Calculation based on visible outline range.
                GridRangeInfo range =
                        GridExcelHelper.ConvertExcelRangeToGridRange(wrapper.OutlineRange);

                // Same summary index rule as OnPaint. Only the first wrapper of the requested
                // direction for each summary line gets a button, so the buttons match the brackets
                // OnPaint draws.
                int index = IsSummaryColumnRight && wrapper.GroupBy == ExcelGroupBy.ByColumns || IsSummaryRowBelow && wrapper.GroupBy == ExcelGroupBy.ByRows ? wrapper.LastIndex + 1 :
                    wrapper.FirstIndex - 1;

                if (GroupBy == wrapper.GroupBy && !outlineRowIndex.ContainsKey(index))
                {
                    this.AddGroupingElements(wrapper);
                    outlineRowIndex.Add(index, range);
                }
            }

            outlineRowIndex.Clear();
            // Level buttons are added last, after every group button.
            this.AddOutlineLabelButtons(this.ActiveGrid.Worksheet as WorksheetImpl);
        }

        /// <summary>
        /// Arranges the UI elements.
        /// </summary>
        /// <param name="finalSize">The final size.</param>
        internal void ArrangeUIElements(Size finalSize)
        {
            // Places every child control for the given panel size. It must run after the controls
            // exist and again whenever scrolling or resizing moves the rows or columns.
            if (this.weltaTro != null && this.ActiveGrid.Worksheet != null)
            {
                ControlCollection collection = this.Controls;

                if (this.Orientation == GroupingOrientaion.Vertical)
                {
                    foreach (Control control in collection)
                    {
                        if (control is SpreadsheetGroupButton)
                        {
                            SpreadsheetGroupButton button = control as SpreadsheetGroupButton;

                            GridRangeInfo range =
                                GridExcelHelper.ConvertExcelRangeToGridRange(button.OutlineWrapper.OutlineRange);
                            // The summary row next to the group anchors the button: the row after
                            // it when summaries are below, the row before it otherwise.
                            Rectangle rect = this.ConvertRangeToRect(IsSummaryRowBelow ?
                                GridRangeInfo.Row(range.Bottom + 1) : GridRangeInfo.Row(range.Top - 1));
                            // Bottom of the last frozen row, used to hide buttons of scrolling
                            // groups that have slid under the frozen area.
                            Rectangle adjRangeFrozenRowRect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                              CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                              GridRangeInfo.Row(
                              this.ActiveGrid.FrozenRows - 1), true, true);
                            //Gets the height of the adjacent row of grouping.
                            double height = GetAdjacentRowHeight(range);
                            double left = 0;
                            double top = 0;

                            // Above 96 DPI, the button size follows the width of the second child
                            // control when it is a Button; otherwise the size stays 0.
                            if (DpiAware.GetCurrentDpi() > 96)
                            {
                                int ButtonSize = 0;
                                if (collection.Count >= 2 && collection[1] is Button)
                                {
                                    ButtonSize = (collection[1] as Button).Width;
                                }
                                // Levels occupy consecutive slots of ButtonSize, so level 1 starts
                                // at 0 and level 2 at ButtonSize.
                                left = button.OutlineWrapper.OutlineLevel * ButtonSize - ButtonSize;
                                // Centres the button on the summary row: the middle of the row
                                // minus half the button size.
                                top = IsSummaryRowBelow ? rect.Bottom - height / 2 - ButtonSize / 2
                                    : rect.Top + height / 2 - ButtonSize / 2;
                                // The button is never taller than the summary row, so a short row
                                // gets a short button.
                                button.Height = height > ButtonSize ? ButtonSize : (int)height;
                                button.Width = ButtonSize;
                            }
                            else
                            {
                                // At 96 DPI, slots are 20 pixels wide. With summaries below, a
                                // summary row ending at 200 with height 20 gives a button top of
                                // 180, which centres the button in that row.
                                left = button.OutlineWrapper.OutlineLevel * 20 - 20;
                                top = IsSummaryRowBelow ? rect.Bottom - height / 2 - 10 :
                                     rect.Top + height / 2 - 10;
                                // Full 20-pixel height unless the summary row is shorter than 20,
                                // in which case the button takes the row height.
                                button.Height = height > ScrollBarWidth ? 20 : (int)height;
                                button.Width = 20;
                            }

                            // The button is hidden when it would sit above the header, in the last
                            // 20 pixels of the panel, or under the frozen rows while its group
                            // belongs to the scrolling area.
                            if (top < headerRowHeight || top > finalSize.Height - TabControlHeight - ScrollBarWidth ||
                                (this.ActiveGrid.FrozenRows > 1 && top < adjRangeFrozenRowRect.Bottom && ((IsSummaryRowBelow && range.Bottom >= this.ActiveGrid.FrozenRows - 1)
                                || (!IsSummaryRowBelow && range.Top > this.ActiveGrid.FrozenRows))))
                            {
                                button.Visible = false;
                            }
                            else
                            {
                                button.Visible = true;
                                button.Location = new Point((int)left, (int)top);
                                button.Invalidate();
                            }
                        }
                        else if (control is Button)
                        {
                            Button button = control as Button;
                            double left;
                            double top;

                            if (DpiAware.GetCurrentDpi() > 96)
                            {
                                // At high DPI, level buttons are laid out in steps of their own
                                // height: button 3 starts at twice its height.
                                left = ((int)button.Tag) * button.Height - button.Height;
                                // Centres the level buttons vertically in the header row when the
                                // header is taller than the button, otherwise places them at 1.
                                top = headerRowHeight > button.Height ? (headerRowHeight / 2) - (button.Height / 2) : 1;
                            }
                            else
                            {
                                // At 96 DPI, button 3 goes to x = 40. In a 24-pixel header, top is
                                // 12 - 10 = 2.
                                left = ((int)button.Tag) * 20 - 20;
                                top = headerRowHeight > ScrollBarWidth ? (headerRowHeight / 2) - 10 : 0;
                            }

                            button.Location = new Point((int)left, (int)top);
                            button.Size = new Size(button.Width, button.Height);
                            // Turning AutoSize off keeps the size just assigned from being
                            // recalculated from the text.
                            button.AutoSize = false;
                        }
                    }
                }
                else
                {
                    // Column layout. Here the local named top holds the horizontal position and
                    // left holds the vertical one, and Location is built as (top, left)
                    // accordingly.
                    foreach (Control control in collection)
                    {
                        if (control is SpreadsheetGroupButton)
                        {
                            SpreadsheetGroupButton button = control as SpreadsheetGroupButton;
                            GridRangeInfo range =
                                GridExcelHelper.ConvertExcelRangeToGridRange(button.OutlineWrapper.OutlineRange);
                            // The summary column beside the group anchors the button: the one
                            // after it when summaries are on the right, the one before it
                            // otherwise.
                            Rectangle rect = this.ConvertRangeToRect(IsSummaryColumnRight ?
                                GridRangeInfo.Col(range.Right + 1) : GridRangeInfo.Col(range.Left - 1));
                            Rectangle adjRangeFrozenColRect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                              CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                              GridRangeInfo.Col(
                              this.ActiveGrid.FrozenColumns - 1), true, true);
                            //Gets the width of the adjacent Col of grouping.
                            double width = GetAdjacentColumnWidth(range);
                            double left = 0;
                            double top = 0;

                            if (DpiAware.GetCurrentDpi() > 96)
                            {
                                int ButtonSize = 0;
                                if (collection.Count >= 2 && collection[1] is Button)
                                {
                                    ButtonSize = (collection[1] as Button).Width;
                                }
                                // The button is never wider than the summary column; its height is
                                // the shared ButtonSize.
                                button.Width = width > ButtonSize ? ButtonSize : (int)width;
                                button.Height = ButtonSize;
                                left = button.OutlineWrapper.OutlineLevel * ButtonSize - ButtonSize;
                                // Horizontal centre of the summary column minus half the button
                                // size.
                                top = IsSummaryColumnRight ? rect.Right - width / 2 - ButtonSize / 2
                                    : rect.Left + width / 2 - ButtonSize / 2;
                            }
                            else
                            {
                                // At 96 DPI, the button is 20 pixels wide unless the summary
                                // column is narrower. Its height is left as is.
                                button.Width = width > ScrollBarWidth ? 20 : (int)width;
                                left = button.OutlineWrapper.OutlineLevel * 20 - 20;
                                // For a summary column ending at 300 with width 64 on the right
                                // side, this gives 300 - 32 - 10 = 258.
                                top = IsSummaryColumnRight ? rect.Right - width / 2 - 10 :
                                     rect.Left + width / 2 - 10;
                            }

                            // Hidden when left of the row header, within 40 pixels of the right
                            // edge, or under the frozen columns while its group belongs to the
                            // scrolling area.
                            if (top < headerColumnWidth || top > finalSize.Width - ScrollBarWidth - ScrollBarWidth ||
                                (this.ActiveGrid.FrozenColumns > 1 && top < adjRangeFrozenColRect.Right && ((range.Right >= this.ActiveGrid.FrozenColumns - 1 && IsSummaryColumnRight)
                                || (!IsSummaryColumnRight && range.Left > this.ActiveGrid.FrozenColumns))))
                            {
                                button.Visible = false;
                            }
                            else
                            {
                                button.Visible = true;
                                // The horizontal value (top) goes to X and the level-based value
                                // (left) goes to Y.
                                button.Location = new Point((int)top, (int)left);
                                button.Invalidate();
                            }
                        }
                        else if (control is Button)
                        {
                            Button button = control as Button;
                            double left;
                            double top;

                            if (DpiAware.GetCurrentDpi() > 96)
                            {
                                // Level buttons are centred across the row header width and
                                // stacked downward by their height, one step per level number.
                                left = headerColumnWidth > button.Height ? (headerColumnWidth / 2) - (button.Height / 2) : 1;
                                top = ((int)button.Tag) * button.Height - button.Height;
                            }
                            else
                            {
                                // At 96 DPI, button 2 goes to y = 20. With a 50-pixel row header,
                                // x is 25 - 10 = 15.
                                left = headerColumnWidth > ScrollBarWidth ? (headerColumnWidth / 2) - 10 : 0;
                                top = ((int)button.Tag) * 20 - 20;
                            }
                            button.Location = new Point((int)left, (int)top);
                            button.Size = new Size(button.Width, button.Height);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes the grouping elements.
        /// </summary>
        /// <param name="GroupBy">The group by.</param>
        internal void InitializeGroupingElements(ExcelGroupBy GroupBy)
        {
            // Nothing is built before the grid has its visual container. Unlike Group, every
            // wrapper of the direction gets a button, with no merging by summary index.
            if (this.ActiveGrid.VisualContainer == null)
                return;

            this.Controls.Clear();
            List<IOutlineWrapper> outlines = (this.ActiveGrid.Worksheet as WorksheetImpl).OutlineWrappers;
            foreach (IOutlineWrapper wrapper in outlines)
            {
                if (GroupBy == wrapper.GroupBy)
                    this.AddGroupingElements(wrapper);
            }
            // Level buttons are again added after the group buttons.
            this.AddOutlineLabelButtons(this.ActiveGrid.Worksheet as WorksheetImpl);
        }

        /// <summary>
        /// Refreshes the button state.
        /// </summary>
        internal void RefreshButtonState()
        {
            // Re-derives each group button's checked state from current line sizes. Level buttons
            // are skipped.
            foreach (object control in this.Controls)
            {
                if (control is SpreadsheetGroupButton)
                    UpdateGroupingState(control as SpreadsheetGroupButton);
            }
        }
        #endregion

        #region Event Handler

        /// <summary>
        /// Handles the Click event of the groupButton control.
        /// </summary>
        private void groupButton_Click(object sender, EventArgs e)
        {
            // Hands the clicked button's wrapper to the row or column expand command that matches
            // this panel's orientation.
            SpreadsheetGroupButton btnsender = sender as SpreadsheetGroupButton;
            if (this.Orientation == GroupingOrientaion.Vertical)
            {
                this.WeltaTro.Commands.GroupRowExpand.Execute(btnsender.OutlineWrapper);
            }
            else
            {
                this.WeltaTro.Commands.GroupColumnExpand.Execute(btnsender.OutlineWrapper);
            }           
        }

        /// <summary>
        /// Handles the Click event of the labelButton control.
        /// </summary>
        private void labelButton_Click(object sender, EventArgs e)
        {
            LabelButton btnsender = sender as LabelButton;
            // A new command is built on each click with the clicked level from Tag, the direction
            // for this panel and the active worksheet. It replaces the command held in Commands
            // and is then executed with the button as the parameter.
            this.WeltaTro.Commands.CollapseAllGroup = new CollapseAllGroupCommand(this.WeltaTro, (int)btnsender.Tag,
                this.Orientation == GroupingOrientaion.Vertical ? ExcelGroupBy.ByRows : ExcelGroupBy.ByColumns, this.ActiveGrid.Worksheet);
            this.WeltaTro.Commands.CollapseAllGroup.Execute(btnsender);
        }

        #endregion

        #region Auxillary Methods

        /// <summary>
        /// Updates the state of the grouping.
        /// </summary>
        /// <param name="button">The button.</param>
        private void UpdateGroupingState(SpreadsheetGroupButton button)
        {
            // A group counts as collapsed when its summary-end row or column has a size of zero or
            // less. For example, a hidden last row with summaries below gives Checked true.
            GridRangeInfo range =
                GridExcelHelper.ConvertExcelRangeToGridRange(button.OutlineWrapper.OutlineRange);
            double height = 0;
            if (this.Orientation == GroupingOrientaion.Vertical)
            {
                height = GetLastRowHeight(range);
            }
            else
                height = GetLastColumnWidth(range);
            if (height <= 0)
            {
                button.Checked = true;
                button.Invalidate();
            }
            else
            {
                button.Checked = false;
                button.Invalidate();
            }
        }

        /// <summary>
        /// Converts the range to rect.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        private Rectangle ConvertRangeToRect(GridRangeInfo range)
        {
            // Maps a range to the viewport rectangle. A range entirely within the frozen lines
            // uses the header region. A range crossing the frozen boundary uses the header region
            // with its size replaced by the visible clipped sizes. Anything else uses the body
            // region.
            if (Orientation == GroupingOrientaion.Vertical)
            {
                if (this.ActiveGrid.FrozenRows > 1)
                {
                    if (range.Bottom < this.ActiveGrid.FrozenRows)
                        return this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                            CellGrid.ScrollAxis.ScrollAxisRegion.Header, range, true, true);
                    else if (range.Top < this.ActiveGrid.FrozenRows && range.Bottom >= this.ActiveGrid.FrozenRows)
                    {
                        // For a range that crosses the frozen boundary, the full rectangle would
                        // include rows scrolled out of view. For FrozenRows 3 and rows 2 to 5 with
                        // only rows 2 and 5 laid out at 20 pixels each, the height becomes 40.
                        Rectangle rect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                            CellGrid.ScrollAxis.ScrollAxisRegion.Header, range, true, true);
                        //Gives visible part of Height when Frozen Rows and scrolled.
                        rect.Height = (int)(from line in this.ActiveGrid.ScrollRows.GetVisibleLines() where (line.LineIndex >= range.Top && line.LineIndex <= range.Bottom) select line.ClippedSize).Sum();
                        return rect;
                    }
                    else
                        return this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Body,
                                CellGrid.ScrollAxis.ScrollAxisRegion.Body, range, true, true);
                }
                else
                    return this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Body,
                            CellGrid.ScrollAxis.ScrollAxisRegion.Body, range, true, true);
            }
            else if (Orientation == GroupingOrientaion.Horizontal)
            {
                if (this.ActiveGrid.FrozenColumns > 1)
                {
                    if (range.Right < this.ActiveGrid.FrozenColumns)
                        return this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                            CellGrid.ScrollAxis.ScrollAxisRegion.Header, range, true, true);
                    else if (range.Left < this.ActiveGrid.FrozenColumns && range.Right >= this.ActiveGrid.FrozenColumns)
                    {
                        // Same clipping for columns: the width becomes the sum of the clipped
                        // widths of the laid-out columns from Left to Right.
                        Rectangle rect = this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Header,
                            CellGrid.ScrollAxis.ScrollAxisRegion.Header, range, true, true);
                        //Gives visible part of Width when Frozen Columns and scrolled.
                        rect.Width = (int)(from line in this.ActiveGrid.ScrollColumns.GetVisibleLines() where (line.LineIndex >= range.Left && line.LineIndex <= range.Right) select line.ClippedSize).Sum();
                        return rect;
                    }
                    else
                        return this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Body,
                                CellGrid.ScrollAxis.ScrollAxisRegion.Body, range, true, true);
                }
                else
                    return this.ActiveGrid.VisualContainer.RangeToRect(CellGrid.ScrollAxis.ScrollAxisRegion.Body,
                            CellGrid.ScrollAxis.ScrollAxisRegion.Body, range, true, true);
            }
            // Reached only when Orientation is neither value.
            return Rectangle.Empty;
        }

        /// <summary>
        /// Gets the last row range top or bottom 
        /// according to position of the summary rows.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        private double GetLastRowHeight(GridRangeInfo range)
        {
            // Size of the row at the summary end of the group; UpdateGroupingState treats zero or
            // less as collapsed.
            if (this.IsSummaryRowBelow)
                return this.ActiveGrid.RowHeights[range.Bottom];
            else
                return this.ActiveGrid.RowHeights[range.Top];
        }
        /// <summary>
        /// Gets the last Column range Left or Right 
        /// according to position of the summary Columns.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        private double GetLastColumnWidth(GridRangeInfo range)
        {
            // Width of the column at the summary end of the group, read the same way as rows.
            if (IsSummaryColumnRight)
                return this.ActiveGrid.ColumnWidths[range.Right];
            else
                return this.ActiveGrid.ColumnWidths[range.Left];
        }

        /// <summary>
        /// Gets the height of the button.
        /// </summary>
        /// <param name="GroupingRange">The grouping range.</param>
        /// <param name="AdjacentRowHeight">Height of the adjacent row.</param>
        /// <returns></returns>
        private double GetButtonHeight(GridRangeInfo GroupingRange, double AdjacentRowHeight)
        {
            // Limits the button height to 20 pixels, or to the adjacent row height when that is
            // smaller. With summaries above and a group starting at row 1, there is no row above,
            // so it returns 0.
            if (this.IsSummaryRowBelow)
            {
                if (AdjacentRowHeight <= ScrollBarWidth)
                    return AdjacentRowHeight;
                else
                    return ScrollBarWidth;
            }
            else
            {
                if (GroupingRange.Top == 1)
                    return 0;
                else
                {
                    if (AdjacentRowHeight <= ScrollBarWidth)
                        return AdjacentRowHeight;
                    else
                        return ScrollBarWidth;
                }
            }
        }      

        /// <summary>
        /// Gets the height of the adjacent row.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        private double GetAdjacentRowHeight(GridRangeInfo range)
        {
            // Height of the summary row beside the group, which centres buttons and offsets
            // bracket ends by half of it. A group starting at row 1 with summaries above returns
            // 0, because the row before it is the header.
            if (this.IsSummaryRowBelow)
                return this.ActiveGrid.RowHeights[range.Bottom + 1];
            else
            {
                if (range.Top == 1)
                    return 0;
                else
                    return this.ActiveGrid.RowHeights[range.Top - 1];
            }
        }

        /// <summary>
        /// Gets the width of the adjacent column.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns></returns>
        private double GetAdjacentColumnWidth(GridRangeInfo range)
        {
            // Width of the summary column beside the group; a group starting at column 1 with
            // summaries on the left returns 0, because the column before it is the header.
            if (this.IsSummaryColumnRight)
                return this.ActiveGrid.ColumnWidths[range.Right + 1];
            else
            {
                if (range.Left == 1)
                    return 0;
                else
                    return this.ActiveGrid.ColumnWidths[range.Left - 1];
            }
        }
        
        #endregion
        #region Dispose

        /// <summary>
        /// Disposes the grouping panel.
        /// </summary>
        public new void Dispose()
        {
            // Hides the inherited Dispose. It runs the same Dispose(true) path and suppresses
            // finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool disposing)
        {
            // On the finalizer path there are no managed references to release.
            if (!disposing)
                return;

            // Empties and drops the dot map; OnPaint must not run after this.
            if (this.DotInfo != null)
            {
                this.DotInfo.Clear();
                this.DotInfo = null;
            }

            // Drops the Spreadsheet and grid references. Going through the ActiveGrid property
            // with null leaves headerRowHeight unchanged.
            this.weltaTro = null;
            this.ActiveGrid = null;
            // The base Control disposal also disposes the child buttons that are still in
            // Controls.
            base.Dispose(disposing);
        }
        #endregion
        #region Enums

        /// <summary>
        /// Specifies the Grouping Orientation in the Spreadsheet.
        /// </summary>
        public enum GroupingOrientaion
        {
            /// <summary>
            /// Specifies the grouping orientation as vertical direction.
            /// </summary>
            Vertical,
            /// <summary>
            /// Specifies the grouping orientation as horizontal direction.
            /// </summary>
            Horizontal
        }

        #endregion
    }
}
