/*
 * Shows the shapes and charts of a sheet as controls laid over the grid's cells, and keeps them in
 * step with scrolling and frozen panes. A pass first claims a graphic cell for each graphic in
 * view, reusing pooled cells where it can, and decides which panes each shape reaches. It then
 * computes pixel bounds for each shown control from the shape's position, the header corner and
 * the scroll offsets, and clips it to its pane. Scroll changes on either axis run the whole pass
 * again. Controls are parented to the grid's selection panel, and unclaimed cells stay pooled but
 * hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Lays out the graphics of a sheet over its cells: creates (or reuses) a graphic cell for
    /// each graphic in view, and places its controls at the position of the shape, one control a
    /// pane (normal, frozen rows, frozen columns, frozen corner) clipped to that pane.
    /// </summary>
    internal class GraphicsPanel : IDisposable
    {
        /// <summary>
        /// Pool of graphic cells kept across passes; after a pass, the cells with IsEnsured set are
        /// the ones showing a graphic.
        /// </summary>
        internal List<GraphicCell> AliveGraphicCells;
        private SpreadsheetGrid grid;

        public GraphicsPanel(SpreadsheetGrid grid)
        {
            this.grid = grid;
            AliveGraphicCells = new List<GraphicCell>();
        }

        /// <summary>
        /// Follows the scrolling of the grid (called once the grid has its cell area).
        /// </summary>
        internal void WireEvents()
        {
            grid.ScrollRows.Changed += OnScrollChanged;
            grid.ScrollColumns.Changed += OnScrollChanged;
        }

        internal SpreadsheetGrid Grid
        {
            get { return grid; }
        }

        /// <summary>
        /// All graphic controls are children of this panel, so their bounds are in its client
        /// coordinates.
        /// </summary>
        private Control Host
        {
            get { return grid.VisualContainer.SelectionPanel; }
        }

        private void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Sheets without graphics skip the layout pass on every scroll.
            if (grid != null && grid.GraphicModel != null && grid.GraphicModel.GraphicObjects.Count > 0)
                UpdateGraphicCells();
        }

        /// <summary>
        /// Creates the graphic cells in view and places their controls.
        /// </summary>
        internal void UpdateGraphicCells()
        {
            if (grid == null || grid.VisualContainer == null)
                return;
            // Ensuring must come first, because arranging only visits cells whose Visibility the
            // ensuring pass has set.
            Size available = grid.VisualContainer.ClientSize;
            EnsureGraphicCells(available);
            ArrangeGraphicCells(available);
        }

        /// <summary>
        /// Reads the text of the text boxes again into their controls.
        /// </summary>
        internal void ReInitializeRichText()
        {
            // Only cells claimed in the last pass that show a text box shape are refreshed.
            foreach (GraphicCell cell in AliveGraphicCells.Where(c => c.IsEnsured && c.GraphicObject.Shape != null && c.GraphicObject.Shape.ShapeType == ExcelShapeType.TextBox))
                cell.UpdateGraphicCell();
        }

        private void EnsureGraphicCells(Size availableSize)
        {
            // Every cell starts the pass unclaimed; cells still unclaimed at the end are hidden and
            // reused for other graphics.
            AliveGraphicCells.ForEach(element => element.IsEnsured = false);
            // Row and column range of the scrolled body in view; shapes are tested against it by
            // their anchor cells.
            int topRow = grid.ScrollRows.ScrollLineIndex;
            int leftColumn = grid.ScrollColumns.ScrollLineIndex;
            int bottomRow = grid.ScrollRows.LastBodyVisibleLineIndex;
            int rightColumn = grid.ScrollColumns.LastBodyVisibleLineIndex;
            foreach (GraphicObject graphicObject in grid.GraphicModel.GraphicObjects)
            {
                ShapeImpl shape = graphicObject.Shape;
                if (shape == null)
                {
                    EnsureChartAsGraphicCell(graphicObject, availableSize);
                    continue;
                }
                bool toCreate = false;
                GraphicRegion region = GraphicRegion.Normal;
                // A shape that starts after the last visible row or column is skipped, even when
                // frozen.
                if (shape.TopRow <= bottomRow && shape.LeftColumn <= rightColumn)
                {
                    if (shape.BottomRow >= topRow && shape.RightColumn >= leftColumn)
                        toCreate = true;
                    // A shape that starts in frozen rows or columns is created even if it is
                    // scrolled out of the body. Its region becomes a flag set naming each pane it
                    // reaches. Example with 3 frozen rows and 2 frozen columns: rows 1 to 5 and
                    // columns 0 to 1 fall in the last branch, reach past the frozen rows only, and
                    // get Frozen and FrozenColumn.
                    if (shape.TopRow < grid.FrozenRows || shape.LeftColumn < grid.FrozenColumns)
                    {
                        toCreate = true;
                        if (shape.BottomRow < grid.FrozenRows && shape.RightColumn < grid.FrozenColumns)
                            region = GraphicRegion.Frozen;
                        else if (shape.TopRow < grid.FrozenRows && shape.LeftColumn >= grid.FrozenColumns)
                            region = shape.BottomRow < grid.FrozenRows ? GraphicRegion.FrozenRow : region | GraphicRegion.FrozenRow;
                        else if (shape.TopRow >= grid.FrozenRows && shape.LeftColumn < grid.FrozenColumns)
                            region = shape.RightColumn < grid.FrozenColumns ? GraphicRegion.FrozenColumn : region | GraphicRegion.FrozenColumn;
                        else if (shape.TopRow < grid.FrozenRows && shape.LeftColumn < grid.FrozenColumns)
                        {
                            // Reaching past both frozen edges means the shape spans all four
                            // panes, so Normal is kept.
                            if (shape.BottomRow >= grid.FrozenRows && shape.RightColumn >= grid.FrozenColumns)
                                region |= GraphicRegion.Frozen | GraphicRegion.FrozenRow | GraphicRegion.FrozenColumn;
                            else if (shape.BottomRow >= grid.FrozenRows)
                                region = GraphicRegion.Frozen | GraphicRegion.FrozenColumn;
                            else
                                region = GraphicRegion.Frozen | GraphicRegion.FrozenRow;
                        }
                    }
                }
                // Shapes that reach neither the body nor a frozen pane leave no cell claimed, so a
                // cell that showed them ends up hidden.
                if (!toCreate)
                    continue;

                // The cell that showed this shape last pass is preferred, so its controls only
                // need updating; else an unclaimed cell is retargeted before a new one is made.
                GraphicCell cell = AliveGraphicCells.Find(el => el.GraphicObject.Shape == shape && !el.IsEnsured);
                // Falls back to any unclaimed cell, which is then retargeted to this graphic.
                if (cell == null)
                    cell = AliveGraphicCells.Find(el => !el.IsEnsured);
                if (cell == null)
                {
                    cell = CreateGraphicCell(graphicObject, region);
                    // A cell without a renderer is not pooled and no control is shown for it.
                    if (cell.Renderer == null)
                        continue;
                    AliveGraphicCells.Add(cell);
                }
                else
                {
                    // Region and target are set before UpdateGraphicCell so the refresh uses the
                    // new graphic.
                    cell.Region = region;
                    cell.IsEnsured = true;
                    cell.GraphicObject = graphicObject;
                    cell.UpdateGraphicCell();
                    cell.Visibility = true;
                    if (cell.Renderer == null)
                        continue;
                }
                // Each of the four controls is shown or hidden by its own flag, so a reused cell
                // drops panes it no longer reaches.
                ShowControl(cell.Control, (region & GraphicRegion.Normal) != 0);
                ShowControl(cell.FrozenRowControl, (region & GraphicRegion.FrozenRow) != 0);
                ShowControl(cell.FrozenColumnControl, (region & GraphicRegion.FrozenColumn) != 0);
                ShowControl(cell.FrozenControl, (region & GraphicRegion.Frozen) != 0);
            }
            // Cells no claim reached stay in the pool for later passes but are hidden.
            AliveGraphicCells.Where(el => !el.IsEnsured).ToList().ForEach(el => el.Visibility = false);
        }

        private void ShowControl(GraphicCellControl control, bool show)
        {
            if (control == null)
                return;
            if (show)
            {
                // A control is added to the panel on first show; later shows only toggle Visible.
                if (control.Parent != Host)
                    Host.Controls.Add(control);
                control.Visible = true;
            }
            else if (control.Visible)
            {
                control.Visible = false;
            }
        }

        private void EnsureChartAsGraphicCell(GraphicObject graphicObject, Size availableSize)
        {
            IChart chart = graphicObject.Chart;
            if (chart == null)
                return;
            // Keeps the chart 10 pixels inside the view on each axis, and resets a negative
            // measured size. A zero client size skips the clamp.
            if (availableSize.Height > 0 && (grid.GetChartHeight(chart) > availableSize.Height - 10 || grid.GetChartHeight(chart) < 0))
                chart.Height = availableSize.Height - 10;
            if (availableSize.Width > 0 && (grid.GetChartWidth(chart) > availableSize.Width - 10 || grid.GetChartWidth(chart) < 0))
                chart.Width = availableSize.Width - 10;
            if (chart.Height < 0)
                chart.Height = 0;
            if (chart.Width < 0)
                chart.Width = 0;
            // A chart's cell is found by its chart alone, whether or not it was claimed this pass.
            GraphicCell cell = AliveGraphicCells.Find(el => el.GraphicObject.Chart == chart);
            if (cell == null)
            {
                cell = CreateGraphicCell(graphicObject, GraphicRegion.Normal);
                if (cell.Renderer == null)
                    return;
                AliveGraphicCells.Add(cell);
            }
            else
            {
                cell.Region = GraphicRegion.Normal;
                cell.IsEnsured = true;
                cell.Visibility = true;
                cell.GraphicObject = graphicObject;
                cell.UpdateGraphicCell();
                if (cell.Renderer == null)
                    return;
            }
            // Charts are only shown in the normal pane, with no frozen copies.
            ShowControl(cell.Control, true);
        }

        private void ArrangeGraphicCells(Size finalSize)
        {
            // The last header line's corner is where the body begins; shapes are placed from it.
            VisibleLineInfo columnInfo = grid.ScrollColumns.GetVisibleLineAtLineIndex(grid.HeaderColumns - 1);
            VisibleLineInfo rowInfo = grid.ScrollRows.GetVisibleLineAtLineIndex(grid.HeaderRows - 1);
            double headerX = columnInfo == null ? 0d : columnInfo.Corner;
            double headerY = rowInfo == null ? 0d : rowInfo.Corner;
            // Scroll offsets in pixels, used to shift shapes in scrolling panes.
            double scrollX = grid.ScrollColumns.ScrollBar.Value;
            double scrollY = grid.ScrollRows.ScrollBar.Value;
            Rectangle view = new Rectangle(Point.Empty, finalSize);
            foreach (GraphicCell cell in AliveGraphicCells)
            {
                // Hidden cells keep their old bounds until they are shown again.
                if (!cell.Visibility)
                    continue;
                ShapeImpl shape = cell.GraphicObject.Shape;
                if (shape == null)
                {
                    ArrangeChartAsGraphicCell(cell, finalSize);
                    continue;
                }
                int width = grid.GetShapeWidth(shape);
                int height = grid.GetShapeHeight(shape);
                int left = grid.GetShapeLeft(shape);
                int top = grid.GetShapeTop(shape);
                // Pixel span of the scrolled body on each axis; the frozen panes lie between the
                // header corner and the start of these spans.
                DoubleSpan bodyRows = grid.ScrollRows.GetClipPoints(ScrollAxisRegion.Body, false);
                DoubleSpan bodyColumns = grid.ScrollColumns.GetClipPoints(ScrollAxisRegion.Body, false);
                if ((cell.Region & GraphicRegion.Normal) != 0)
                {
                    // Example: left 300, scrollX 120 and headerX 40 place the control at x 220. It
                    // is clipped to the body.
                    Rectangle rect = new Rectangle((int)(left - scrollX + headerX), (int)(top - scrollY + headerY), width, height);
                    Rectangle clip = Rectangle.FromLTRB((int)bodyColumns.Start, (int)bodyRows.Start, (int)bodyColumns.End, (int)bodyRows.End);
                    ArrangeGraphicCellControl(cell.Control, clip, rect);
                }
                if ((cell.Region & GraphicRegion.FrozenRow) != 0)
                {
                    // Frozen rows do not scroll vertically, so only the horizontal offset applies,
                    // and the clip runs from the header down to the body's top.
                    Rectangle rect = new Rectangle((int)(left - scrollX + headerX), (int)(top + headerY), width, height);
                    Rectangle clip = Rectangle.FromLTRB((int)bodyColumns.Start, (int)headerY, (int)bodyColumns.End, (int)bodyRows.Start);
                    ArrangeGraphicCellControl(cell.FrozenRowControl, clip, rect);
                }
                if ((cell.Region & GraphicRegion.FrozenColumn) != 0)
                {
                    // Frozen columns do not scroll horizontally, so only the vertical offset
                    // applies, and the clip runs from the header to the body's left edge.
                    Rectangle rect = new Rectangle((int)(left + headerX), (int)(top - scrollY + headerY), width, height);
                    Rectangle clip = Rectangle.FromLTRB((int)headerX, (int)bodyRows.Start, (int)bodyColumns.Start, (int)bodyRows.End);
                    ArrangeGraphicCellControl(cell.FrozenColumnControl, clip, rect);
                }
                if ((cell.Region & GraphicRegion.Frozen) != 0)
                {
                    // The frozen corner ignores both scroll offsets and is clipped to the area
                    // above and left of the body.
                    Rectangle rect = new Rectangle((int)(left + headerX), (int)(top + headerY), width, height);
                    Rectangle clip = Rectangle.FromLTRB((int)headerX, (int)headerY, (int)bodyColumns.Start, (int)bodyRows.Start);
                    ArrangeGraphicCellControl(cell.FrozenControl, clip, rect);
                }
            }
        }

        private void ArrangeChartAsGraphicCell(GraphicCell cell, Size finalSize)
        {
            IChart chart = cell.GraphicObject.Chart;
            if (chart == null || cell.Control == null)
                return;
            // A chart sheet shows its chart centred in the view.
            chart.Width = finalSize.Width / 2;
            chart.Height = finalSize.Height - 20;
            int height = grid.GetChartHeight(chart);
            int width = grid.GetChartWidth(chart);
            // Centres the measured size. Example: an 800 by 600 view sets the chart to 400 by 580.
            // If the grid reports 400 by 580, the bounds are 200, 10, 400, 580.
            cell.Control.Bounds = new Rectangle((finalSize.Width - width) / 2, (finalSize.Height - height) / 2, width, height);
        }

        /// <summary>
        /// Places the control at its rectangle and clips it to the pane it is shown in.
        /// </summary>
        private static void ArrangeGraphicCellControl(GraphicCellControl control, Rectangle paneRect, Rectangle cellRect)
        {
            if (control == null)
                return;
            // Bounds are always the shape's full rectangle; clipping is done only through Region.
            control.Bounds = cellRect;
            Rectangle visible = Rectangle.Intersect(paneRect, cellRect);
            // A control fully inside its pane drops any clip left by an earlier pass.
            if (visible == cellRect)
            {
                if (control.Region != null)
                    control.Region = null;
                return;
            }
            // Region is in control coordinates. Example: cell 100, 50, 200 by 100 against a pane
            // starting at y 80 intersects to 100, 80, 200 by 70, which becomes 0, 30, 200 by 70.
            visible.Offset(-cellRect.X, -cellRect.Y);
            // With no overlap, an empty region leaves nothing of the control visible.
            control.Region = new Region(visible.Width > 0 && visible.Height > 0 ? visible : Rectangle.Empty);
        }

        private GraphicCell CreateGraphicCell(GraphicObject graphicObject, GraphicRegion region)
        {
            // Region and GraphicObject are set before UpdateGraphicCell so it builds the controls
            // for them.
            GraphicCell cell = new GraphicCell(grid.GraphicModel)
            {
                Region = region,
                GraphicObject = graphicObject
            };
            cell.UpdateGraphicCell();
            cell.Visibility = true;
            // A new cell counts as claimed at once, so later graphics in the same pass cannot take
            // it.
            cell.IsEnsured = true;
            return cell;
        }

        public void Dispose()
        {
            // Handlers are removed before the grid reference is dropped.
            if (grid != null)
            {
                grid.ScrollRows.Changed -= OnScrollChanged;
                grid.ScrollColumns.Changed -= OnScrollChanged;
            }
            if (AliveGraphicCells != null)
            {
                // Each pooled cell is disposed, shown or hidden, and the pool is set to null.
                AliveGraphicCells.ForEach(cell => cell.Dispose());
                AliveGraphicCells = null;
            }
            grid = null;
        }
    }
}
