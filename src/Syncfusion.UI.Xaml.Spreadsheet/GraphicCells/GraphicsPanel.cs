#region Using Directives

using System;
using Windows.Foundation;
using Windows.UI.Xaml;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.CellGrid;
using System.Collections.Generic;
using System.Linq;
using Windows.UI.Xaml.Media;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO;
#endregion

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Arranges the cell instances to hold a particular documentobject's visual representation.
    /// </summary>
    internal class GraphicsPanel : ScrollableChildFrame
    {
        /// <summary>
        /// Holds the references of the active GraphicCells.
        /// </summary>
        internal List<GraphicCell> AliveGraphicCells;

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicsPanel"/> class with a specified name.
        /// </summary>
        /// <param name="name">name of the graphicspanel object.</param>
        public GraphicsPanel(string name)
            : base(name)
        {
            AliveGraphicCells = new List<GraphicCell>();
        }

        /// <summary>
        /// Gets or sets the instance of spreadsheetgrid that holds this graphic panel.
        /// </summary>
        /// <value>Instance of spreadsheetgrid.</value>
        private SpreadsheetGrid grid;

        /// <summary>
        /// Instance of the spreadsheet grid that holds this graphics panel.
        /// </summary>
        internal SpreadsheetGrid Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        /// <summary>
        /// Visual container that holds this graphics panel.
        /// </summary>
        internal VisualContainerExt Container
        {
            get
            {
                if (grid != null)
                {
                    return this.grid.Container;
                }
                return null;
            }
        }

        /// <summary>
        /// Called to remeasure a control after a layout.
        /// </summary>
        /// <param name="availableSize">The available size that the parent can give to the child.</param>
        /// <returns>The size of the panel.</returns>
        protected override Size MeasureOverride(Size availableSize)
        {
            EnsureGraphicCells(availableSize);
            return base.MeasureOverride(availableSize);
        }

        /// <summary>
        /// When overridden in a derived class, positions child elements and determines a size for a <see cref="T:System.Windows.FrameworkElement" /> derived class.
        /// </summary>
        /// <param name="finalSize">The final area within the parent that this object should use to arrange itself and its children.</param>
        /// <returns>The actual size that is used after the element is arranged in layout.</returns>
        protected override Size ArrangeOverride(Size finalSize)
        {
            ArrangeGraphicCells(finalSize);
            return base.ArrangeOverride(finalSize);
        }

        /// <summary>
        /// Arranges the controls to hold document element visual representation.
        /// </summary>
        /// <param name="finalSize">The final size available that the parent can give to its childs.</param>
        private void ArrangeGraphicCells(Size finalSize)
        {
            // The last header line's Corner is where the body begins, so every rect below is
            // shifted by it to sit right of and below the headers. With no visible header line the
            // shift is 0.
            VisibleLineInfo columnInfo = this.Grid.VisualContainer.ScrollColumns.GetVisibleLineAtLineIndex(this.Grid.HeaderColumns - 1);
            VisibleLineInfo rowInfo = this.Grid.VisualContainer.ScrollRows.GetVisibleLineAtLineIndex(this.Grid.HeaderRows - 1);
            double renderOffsetX = 0d;
            double renderOffsetY = 0d;
            double rectX = 0d;
            double rectY = 0d;
            double headerX = columnInfo == null ? 0d : columnInfo.Corner;
            double headerY = rowInfo == null ? 0d : rowInfo.Corner;
             foreach (GraphicCell cell in AliveGraphicCells)
            {
                if (!(cell.Visibility == Visibility.Visible))
                    continue;


                ShapeImpl shape = cell.GraphicObject.Shape;
                if (shape == null)
                {
                    //Arrange Chart control
                    ArrangeChartAsGraphiCell(cell, finalSize);
                    continue;
                }

                int width = this.Grid.GetShapeWidth(shape);
                int height = this.Grid.GetShapeHeight(shape);

               
                // Region is a set of flags. A shape that crosses the frozen boundary gets a
                // separate control for each pane it touches, and each control is arranged and
                // clipped against its own pane.
                if ((cell.Region & GraphicRegion.Normal) != 0)
                {
                    rectX = this.Grid.GetShapeLeft(shape) - renderOffsetX + headerX;
                    rectY = this.Grid.GetShapeTop(shape) - renderOffsetY + headerY;
                    var rect = new Rect(rectX, rectY, width, height);
                    // Normal content scrolls, so it is clipped to the body pane. Adding the scroll
                    // offsets moves that pane into the panel's scrolled coordinates, which are the
                    // coordinates rect uses.
                    var clipRect = this.Container.GetClipRect(ScrollAxisRegion.Body, ScrollAxisRegion.Body);

                    //To draw the shape while scrolling.
                    clipRect.X += this.Container.HorizontalOffset;
                    clipRect.Y += this.Container.VerticalOffset;
                    this.ArrangeGraphicCellControl(cell, cell.Control, clipRect, rect);
                }

                if ((cell.Region & GraphicRegion.FrozenRow)!= 0)
                {
                    Rect clipRect = this.Container.GetClipRect(ScrollAxisRegion.Footer, ScrollAxisRegion.Header);
                    // The frozen-row clip starts just below the column headers, and its height is
                    // reduced by the same amount. Example: headerY 20 and a clip height of 300
                    // give a clip from 20 to 300.
                    clipRect.Y = headerY;
                    clipRect.Height -= clipRect.Y;
                    rectX = this.Grid.GetShapeLeft(shape) - renderOffsetX + headerX;
                    // Adding VerticalOffset cancels the vertical scroll, so this copy stays pinned
                    // vertically but still moves with horizontal scrolling.
                    rectY = this.Grid.GetShapeTop(shape) + headerY + this.Container.VerticalOffset;
                    clipRect.X += this.Container.HorizontalOffset;
                    clipRect.Y += this.Container.VerticalOffset;

                    //To draw the shape while scrolling.
                    var rect = new Rect(rectX, rectY, width, height);
                    this.ArrangeGraphicCellControl(cell, cell.FrozenRowControl, clipRect, rect);
                }

                if ((cell.Region & GraphicRegion.FrozenColumn) != 0)
                {
                    var clipRect = this.Container.GetClipRect(ScrollAxisRegion.Header, ScrollAxisRegion.Footer);
                    clipRect.X = headerX;
                    clipRect.Width -= clipRect.X;
                    // Adding HorizontalOffset cancels the horizontal scroll, so the frozen-column
                    // copy stays in place sideways while rectY scrolls like normal content.
                    rectX = this.Grid.GetShapeLeft(shape) + headerX + this.Container.HorizontalOffset;
                    clipRect.X += this.Container.HorizontalOffset;
                    clipRect.Y += this.Container.VerticalOffset;
                    rectY = this.Grid.GetShapeTop(shape) - renderOffsetY + headerY;

                    //To draw the shape while scrolling.
                    var rect = new Rect(rectX, rectY, width, height);
                    this.ArrangeGraphicCellControl(cell, cell.FrozenColumnControl, clipRect, rect);
                }

                if ((cell.Region & GraphicRegion.Frozen) != 0)
                {
                    // This is the frozen corner: both offsets are added, so this copy moves on
                    // neither axis.
                    var clipRect = this.Container.GetClipRect(ScrollAxisRegion.Footer, ScrollAxisRegion.Footer);
                    clipRect.X = headerX;
                    clipRect.Width -= clipRect.X;
                    clipRect.Y = headerY;
                    clipRect.Height -= clipRect.Y;
                    rectX = this.Grid.GetShapeLeft(shape) + headerX + this.Container.HorizontalOffset;
                    rectY = this.Grid.GetShapeTop(shape) + headerY + this.Container.VerticalOffset;
                    clipRect.X += this.Container.HorizontalOffset;
                    clipRect.Y += this.Container.VerticalOffset;

                    //To draw the shape while scrolling.
                    var rect = new Rect(rectX, rectY, width, height);
                    this.ArrangeGraphicCellControl(cell, cell.FrozenControl, clipRect, rect);
                }
                
            }
        }

        /// <summary>
        /// Arranges the controls to hold document chart visual representation.
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="finalSize"></param>
        private void ArrangeChartAsGraphiCell(GraphicCell cell, Size finalSize)
        {
            IChart chart = cell.GraphicObject.Chart;
            if (chart == null)
                return;

            // The chart is shown at half the panel's width and the panel's height less 20, scaled
            // by the zoom; its stored size is left as it is. Example: a panel of 800x600 at zoom 1
            // gives width 400 and height 580.
            int height = (int)((finalSize.Height - 20) * this.Grid.ZoomFactor);
            int width = (int)(finalSize.Width / 2 * this.Grid.ZoomFactor);
            // The chart is centred in the panel rather than placed at a cell position. Example: a
            // width of 400 on an 800-wide panel gives rectLeft 200.
            double rectLeft = (finalSize.Width - width) / 2;
            double rectTop = (finalSize.Height - height) / 2;

            //To draw the chart while scrolling.
            var rect = new Rect(rectLeft, rectTop, width, height);
            GraphicCellControl chartControl = cell.Control;

            // Arranging goes through the renderer when there is one, so a derived renderer's
            // Arrange override takes effect.
            if (cell.Renderer != null)
                cell.Renderer.Arrange(chartControl, rect);
            else
                chartControl.Arrange(rect);
        }

        /// <summary>
        /// To arrange a graphic cell.
        /// </summary>
        /// <param name="graphicCell">graphic cell is an instance of graphic cell.</param>
        /// <param name="control">controller is an instance of graphic cell control.</param> 
        /// <param name="containerRect">containerRect is an instance of rectangle for container.</param>
        /// <param name="cellRect">cellRect is an instance of rectangle for the cell.</param>
        private void ArrangeGraphicCellControl(GraphicCell graphicCell, GraphicCellControl control, Rect containerRect, Rect cellRect)
        {
            bool clip = false;
            // rect is the visible part in the control's own coordinates, with the origin at its
            // top-left, which is the space Clip is applied in.
            Rect rect = new Rect(0, 0, cellRect.Width, cellRect.Height);

            if (cellRect.X < containerRect.X)
            {
                clip = true;
                // A shape wholly left of the pane shows nothing, so its width becomes 0.
                if (containerRect.X > cellRect.Right)
                    rect.Width = 0;
                else
                {
                    // Example: cellRect.X 10, containerRect.X 50 and width 100 leave a visible
                    // strip from 40 with width 60.
                    rect.X = containerRect.X - cellRect.X;
                    rect.Width -= (rect.X);
                }
            }

            if (cellRect.Y < containerRect.Y)
            {
                clip = true;
                if (containerRect.Y > cellRect.Bottom)
                    rect.Height = 0;
                else
                {
                    rect.Y = (containerRect.Y - cellRect.Y);
                    rect.Height -= (rect.Y);
                }
            }

            if (cellRect.Right > containerRect.Right)
            {
                clip = true;
                // The right overflow is taken from the width already cut on the left, so clipping
                // both edges can bring the width to 0 but never below it.
                var width = (rect.Width) - (cellRect.Right - containerRect.Right);
                if (width < 0)
                    rect.Width = 0;
                else
                    rect.Width = width;
            }

            if (cellRect.Bottom > containerRect.Bottom)
            {
                clip = true;
                var height = (rect.Height) - (cellRect.Bottom - containerRect.Bottom);
                if (height < 0)
                    rect.Height = 0;
                else
                    rect.Height = height;
            }

            // Clip is reset to null only when one is set, so an unclipped control is not
            // reassigned on every layout pass.
            if (clip)
                control.Clip = new RectangleGeometry { Rect = rect };
            else if (control.Clip != null)
                control.Clip = null; 

            // The control is arranged at its full rect; the clip hides whatever lies outside the
            // pane.
            if (graphicCell.Renderer != null)
                graphicCell.Renderer.Arrange(control, cellRect);
            else
                control.Arrange(cellRect);
        }

        /// <summary>
        /// Ensures the <see cref="GraphicCell"/> visual representation for a <see cref="GraphicObject"/>.
        /// </summary>
        /// <param name="availableSize">Available size.</param>
        private void EnsureGraphicCells(Size availableSize)
        {
            // Every cell starts the pass unclaimed. Cells still unclaimed at the end are
            // collapsed, and while unclaimed they are the pool reused for other objects.
            AliveGraphicCells.ForEach(element => element.IsEnsured = false);
            int topRow = this.Grid.ScrollRows.ScrollLineIndex;
            int leftColumn = this.Grid.ScrollColumns.ScrollLineIndex;
            int bottomRow = this.Grid.ScrollRows.LastBodyVisibleLineIndex;
            int rightColumn = this.Grid.ScrollColumns.LastBodyVisibleLineIndex;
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

                // A shape is a candidate when its top-left anchor is at or before the last visible
                // row and column. It is created if it also reaches the first visible line, or if
                // it starts inside the frozen rows or columns, which stay on screen whatever the
                // scroll.
                if (shape.TopRow <= bottomRow && shape.LeftColumn <= rightColumn)
                {
                    if (shape.BottomRow >= topRow && shape.RightColumn >= leftColumn)
                        toCreate = true;

                    if (shape.TopRow < this.Grid.FrozenRows || shape.LeftColumn < this.Grid.FrozenColumns)
                    {
                        toCreate = true;
                        // If the shape lies entirely inside the frozen corner, only the corner
                        // copy is needed.
                        if (shape.BottomRow < grid.FrozenRows && shape.RightColumn < this.Grid.FrozenColumns)
                            region = GraphicRegion.Frozen;
                        else if (shape.TopRow < grid.FrozenRows && shape.LeftColumn >= grid.FrozenColumns)
                        {
                            // If the shape ends inside the frozen rows it needs only the
                            // frozen-row copy. Otherwise Normal is kept as well, so the part below
                            // the frozen rows scrolls.
                            if (shape.BottomRow < grid.FrozenRows)
                                region = GraphicRegion.FrozenRow;
                            else
                                region |= GraphicRegion.FrozenRow;
                        }
                        else if (shape.TopRow >= grid.FrozenRows && shape.LeftColumn < grid.FrozenColumns)
                        {
                            if (shape.RightColumn < grid.FrozenColumns)
                                region = GraphicRegion.FrozenColumn;
                            else
                                region |= GraphicRegion.FrozenColumn;
                        }
                        else if (shape.TopRow < this.Grid.FrozenRows && shape.LeftColumn < this.Grid.FrozenColumns)
                        {
                            // A shape starting in the frozen corner gets a corner copy plus a copy
                            // for each pane it reaches.
                            if (shape.BottomRow >= grid.FrozenRows && shape.RightColumn >= this.Grid.FrozenColumns)
                                region |= GraphicRegion.Frozen | GraphicRegion.FrozenRow | GraphicRegion.FrozenColumn;
                            else if (shape.BottomRow >= grid.FrozenRows)
                                region = GraphicRegion.Frozen | GraphicRegion.FrozenColumn;
                            else
                                region = GraphicRegion.Frozen | GraphicRegion.FrozenRow;
                        }
                    }
                }

                if (toCreate)
                {
                    // The cell that showed this same shape last pass is preferred, so its controls
                    // only need updating. Otherwise any unclaimed cell is retargeted before a new
                    // one is created.
                    GraphicCell cell = AliveGraphicCells.Find(el => el.GraphicObject.Shape == shape && el.IsEnsured == false);
                    if (cell == null)
                        cell = AliveGraphicCells.Find(el => el.IsEnsured == false);
                    if (cell == null)
                    {
                        // A cell without a renderer is not tracked and not measured.
                        cell = this.CreateGraphicCell(graphicObject, region);
                        if (cell.Renderer != null) 
                            AliveGraphicCells.Add(cell);
                        else
                            continue;

                    }
                    else
                    {
                        // Reassigning GraphicObject and calling UpdateGraphicCell is what
                        // retargets a recycled cell to this object.
                        cell.Region = region;
                        cell.IsEnsured = true;
                        cell.GraphicObject = graphicObject;
                        cell.UpdateGraphicCell();
                        cell.Visibility = Visibility.Visible;

                        if (cell.Renderer == null)
                            continue;
                    }

                    //To create the graphic cell controls.
                    if ((region & GraphicRegion.Normal) != 0)
                        this.MeasureGraphicCells(cell, cell.Control, shape);
                    else if (cell.Control != null && cell.Control.Visibility != Visibility.Collapsed)
                        cell.Control.Visibility = Visibility.Collapsed;

                    // Each region flag owns its own control. Controls for regions the shape no
                    // longer touches are collapsed, so a reused cell does not keep showing a stale
                    // copy.
                    if ((region & GraphicRegion.FrozenRow) != 0)
                        this.MeasureGraphicCells(cell, cell.FrozenRowControl, shape);
                    else if (cell.FrozenRowControl != null && cell.FrozenRowControl.Visibility != Visibility.Collapsed)
                        cell.FrozenRowControl.Visibility = Visibility.Collapsed;

                    if ((region & GraphicRegion.FrozenColumn) != 0)
                        this.MeasureGraphicCells(cell, cell.FrozenColumnControl, shape);
                    else if (cell.FrozenColumnControl != null && cell.FrozenColumnControl.Visibility != Visibility.Collapsed)
                        cell.FrozenColumnControl.Visibility = Visibility.Collapsed;

                    if ((region & GraphicRegion.Frozen) != 0)
                        this.MeasureGraphicCells(cell, cell.FrozenControl, shape);
                    else if (cell.FrozenControl != null && cell.FrozenControl.Visibility != Visibility.Collapsed)
                        cell.FrozenControl.Visibility = Visibility.Collapsed;
                }
            }
            // Unclaimed cells stay in AliveGraphicCells for later reuse but are hidden.
            AliveGraphicCells.Where(el => el.IsEnsured == false).ToList().ForEach(el => el.Visibility = Visibility.Collapsed);
        }

        /// <summary>
        /// To ensure a graphic cell for chart objects.
        /// </summary>
        /// <param name="graphicObject">A graphic object.</param>
        /// <param name="availableSize">An arrange size.</param>
        private void EnsureChartAsGraphicCell(GraphicObject graphicObject, Size availableSize)
        {
            IChart chart = graphicObject.Chart;
            if (chart == null)
                return;

            // A chart taller than the available height less a margin of 10, or with a negative
            // height, is shrunk. Example: available height 500 and chart height 620 give 490.
            if (availableSize.Height > 0)
            {
                if (this.Grid.GetChartHeight(chart) > availableSize.Height - 10 || this.Grid.GetChartHeight(chart) < 0)
                    chart.Height = availableSize.Height - 10;
            }

            if (availableSize.Width > 0)
            {
                if (this.Grid.GetChartWidth(chart) > availableSize.Width - 10 || this.Grid.GetChartWidth(chart) < 0)
                    chart.Width = availableSize.Width - 10;
            }

            // When the available size is under 10, the fit above leaves a negative size, so it is
            // clamped to 0.
            if (chart.Height < 0)
                chart.Height = 0;

            if (chart.Width < 0)
                chart.Width = 0;

            // Charts are matched by chart instance alone, without the IsEnsured check used for
            // shapes, so a chart reuses the cell already holding it.
            GraphicCell cell = AliveGraphicCells.Find(el => el.GraphicObject.Chart == chart);
            if (cell == null)
            {
                cell = this.CreateGraphicCell(graphicObject, GraphicRegion.Normal);
                if (cell.Renderer != null)
                    AliveGraphicCells.Add(cell);
                else
                    return;

            }
            else
            {
                cell.Region = GraphicRegion.Normal;
                cell.IsEnsured = true;
                cell.Visibility = Visibility.Visible;
                cell.GraphicObject = graphicObject;
                cell.UpdateGraphicCell();

                if (cell.Renderer == null)
                    return;
            }

            //To create the graphic cell for chart controls.
            GraphicCellControl chartControl = cell.Control;

            // The control must be a child of the panel to take part in layout; the Contains check
            // avoids adding it twice.
            if (!this.Children.Contains(chartControl))
                this.Children.Add(chartControl);

            if (cell.Renderer != null)
                cell.Renderer.Measure(chartControl, new Size(this.Grid.GetChartWidth(chart), this.Grid.GetChartHeight(chart)));
            else
                chartControl.Measure(new Size(this.Grid.GetChartWidth(chart), this.Grid.GetChartHeight(chart)));
        }

        /// <summary>
        /// To measure graphic cell controls.
        /// </summary>
        /// <param name="graphicCell">An instance of the graphic cell.</param>
        /// <param name="control">An instance of graphic cell control.</param> 
        /// <param name="shape">An instance of shape.</param>
        private void MeasureGraphicCells(GraphicCell graphicCell, GraphicCellControl control, ShapeImpl shape)
        {
            // Rotation is about the shape's centre. Example: a 100x40 shape turns about (50, 20).
            // The halving is integer division, so a width of 101 gives 50.
            if (shape.ShapeRotation != 0)
                control.RenderTransform = new RotateTransform { Angle = shape.ShapeRotation, CenterX = this.Grid.GetShapeWidth(shape) / 2, CenterY = this.Grid.GetShapeHeight(shape) / 2 };
            else if (control.RenderTransform != null)
                control.RenderTransform = null;

            // The control must be a child of the panel to take part in layout; the Contains check
            // avoids adding it twice.
            if (!this.Children.Contains(control))
                this.Children.Add(control);

            if (graphicCell.Renderer != null)
                graphicCell.Renderer.Measure(control, new Size(this.Grid.GetShapeWidth(shape), this.Grid.GetShapeHeight(shape)));
            else
                control.Measure(new Size(this.Grid.GetShapeWidth(shape), this.Grid.GetShapeHeight(shape)));
        }

        /// <summary>
        /// Creates/Retrives a new instance of graphic cell.
        /// </summary>
        /// <param name="obj">GraphicObject passed to the graphic cell.</param>
        /// <param name="region">Region will be the part of grid.</param>
        /// <returns>An instance of the graphic cell.</returns>
        private GraphicCell CreateGraphicCell(GraphicObject obj, GraphicRegion region)
        {
            GraphicCell cell = new GraphicCell(this.Grid.GraphicModel)
            {
                Region = region,
                GraphicObject = obj
            };
            //To create the graphic cell controls.
            cell.UpdateGraphicCell();
            // The cell is marked ensured at once, so the end-of-pass collapse and later Find calls
            // in the same pass skip it.
            cell.Visibility = Visibility.Visible;
            cell.IsEnsured = true;
            return cell;
        }

        protected override void Dispose(bool disposing)
        {
            // Only explicit disposal releases anything. Cells are disposed before the list is
            // dropped, and clearing Grid makes Container return null afterwards.
            if (!disposing)
                return;
            base.Dispose(disposing);
            this.Children.Clear();
            if (AliveGraphicCells != null)
            {
                AliveGraphicCells.ForEach(cells => cells.Dispose());
                AliveGraphicCells = null;
            }    
            this.Grid = null;
        }
    }
}
