/*
 * Extends the grid's visual container so that WinForms paint, mouse and wheel input reaches the
 * spreadsheet's fill-series, selection, formula-range-selection, hyperlink, filter and auto-scroll
 * controllers before the grid's own callbacks run. Mouse handlers follow a common order: the
 * fill-series controller goes first, then base handling, then a hit test to a cell, then per-cell
 * features, and finally the matching Grid method. Child panels for formula range selection and
 * graphics are created after the base panels and are disposed together with the selection panel
 * and the grid. Ctrl plus the mouse wheel zooms in steps of 0.15, clamped to 0.5–4.0.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using Syncfusion.XlsIO.Implementation;
using Syncfusion.Windows.Forms.CellGrid;

using Syncfusion.Windows.Forms.Spreadsheet.Helpers;
using Syncfusion.Windows.Forms.Spreadsheet.GraphicCells;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.CellGrid.Helpers;

namespace Syncfusion.Windows.Forms.Spreadsheet
{
    /// <summary>
    /// Represents VisualContainerExt class
    /// </summary>

    public class VisualContainerExt : VisualContainer
    {
        #region Fields
         /// <summary>
        /// variable for graphics panel
        /// </summary>

        internal GraphicsPanel GraphicsPanel;
        /// <summary>
        /// Created in InitializeChildPanels through the virtual CreateFormulaRangePanel factory,
        /// then bound to this container's Grid through ActiveGrid.
        /// </summary>
        internal FormulaRangeSelectionPanel FormulaRangeSelectionPanel;
        

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualContainerExt"/> class.
        /// </summary>
        /// <param name="grid">The grid.</param>
        public VisualContainerExt(ObdeDex grid)
            : base(grid)
        {
           
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the grid.
        /// </summary>
        /// <value>The grid.</value>
        public SpreadsheetGrid Grid
        {
            // The cast yields null when the base grid is not a SpreadsheetGrid, and most handlers
            // below dereference Grid without a null check.
            get { return base.Grid as SpreadsheetGrid; }
        }

        #endregion

        #region Event Handler
        
        /// <summary>
        /// Handles the WinForms Paint event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Both group panels are refreshed on every paint of the container, after the base
            // paint has run.
            Grid.Spreadsheet.RefreshRowGroupPanel();
            Grid.Spreadsheet.RefreshColumnGroupPanel();
        }

        /// <summary>
        /// Handles the WinForms MouseDown event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Base mouse-down handling runs only when the fill-series controller neither consumed
            // the press as a drag selection nor has a fill selection in progress.
            if (!Grid.FillSeriesController.ProcessFillSeriesDragSelection(e) &&
                !Grid.FillSeriesController.IsFillSelection)
            {
                base.OnMouseDown(e);
            }

            RowColumnIndex rowColumnIndex = Grid.PointToCellRowColumnIndex(e.Location);

            // An empty index means the point hit no cell, so context-menu handling and
            // Grid.MouseDown are skipped too.
            if (rowColumnIndex.IsEmpty)
            {
                return;
            }

            // While a row or column is being resized, hyperlink, selection and filter-icon
            // handling are all bypassed.
            if (!Grid.IsInResizing)
            {    
                SpreadsheetColumn sColumn =
                    SelectionHelper.GetGridColumn(Grid, rowColumnIndex) as SpreadsheetColumn;
                // When the fill-series controller takes the press, neither the hyperlink renderer
                // nor any selection controller sees it.
                if (!Grid.FillSeriesController.PointerPressed(e))
                {
                    // For a cell with hyperlinks, the cell renderer gets the press first, and the
                    // selection controller sees it only if the renderer returns false.
                    if (sColumn != null && sColumn.ExcelRange != null &&
                        sColumn.ExcelRange.Hyperlinks.Count > 0 && sColumn.Renderer != null)
                    {
                        if (!sColumn.Renderer.HandlePointerOperations(sColumn,
                            new GridPointerEventArgs(PointerOperation.Pressed, e)))
                        {
                            Grid.SelectionController.HandlePointerOperations(
                             new GridPointerEventArgs(PointerOperation.Pressed, e), rowColumnIndex);
                        }
                    }
                    else if (Grid.Spreadsheet.AllowFormulaRangeSelection
                        && Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection
                        && !Grid.Spreadsheet.FormulaRangeSelectionController.HandlePointerOperations
                        (new GridPointerEventArgs(PointerOperation.Pressed, e), rowColumnIndex))
                    {
                        // Reached only when formula range selection is allowed with the mouse and
                        // that controller returned false. If either flag is false, this selection
                        // call does not run.
                        Grid.SelectionController.HandlePointerOperations(
                          new GridPointerEventArgs(PointerOperation.Pressed, e), rowColumnIndex);
                    }
                }

                // Only cells where FilteringHelper reports an applied filter are hit-tested for
                // the filter dropdown icon.
                if ((Grid.Spreadsheet.AllowFiltering)&&
                    FilteringHelper.IsFilterApplied((Grid.Worksheet as WorksheetImpl),rowColumnIndex.RowIndex,
                    rowColumnIndex.ColumnIndex))
                {
                    Rectangle rect = Grid.GetCellRect(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex);
                    Size size = Grid.Spreadsheet.FilterControl.Style.UnfilteredIcon.Size;
                    // The icon sits flush with the cell's right edge and is centred vertically.
                    // For example, a cell at (100, 40, 64×20) with a 16×16 icon gives an icon rect
                    // at x = 148, y = 40 + 10 − 8 = 42.
                    Rectangle iconRect = new Rectangle(rect.Left + rect.Width - size.Width,
                        rect.Top + rect.Height/2 - size.Height/2,
                        size.Width, size.Height);

                    if (iconRect.Contains(e.Location) && e.Button == MouseButtons.Left)
                    {
                        ShowFilterPopup(e.Location);
                        // Returning here skips context-menu handling and Grid.MouseDown for a left
                        // click on the filter icon.
                        return;
                    }
                }
            }

            if (e.Button == MouseButtons.Right)
            {
                // Context-menu preparation runs before Grid.MouseDown receives the event.
                Grid.ContextMenuStripOpening(rowColumnIndex);
            }

            Grid.MouseDown(e);
        }
        /// <summary>
        /// Does nothing when no FilterControl is set. Otherwise it initializes the popup before
        /// showing it at the click location, relative to Grid.
        /// </summary>
        private void ShowFilterPopup(Point location)
        {
            if (Grid.Spreadsheet.FilterControl != null)
            {
                Grid.Spreadsheet.FilterControl.InitializeFilterPopup();
                Grid.Spreadsheet.FilterControl.Show(Grid, location);
            }
        }
      
        /// <summary>
        /// Handles the WinForms MouseMove event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The auto-scroller receives every move first, even one outside any cell, so a drag
            // can keep scrolling.
            this.Grid.AutoScroller.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Move, e));
            
            if (!Grid.FillSeriesController.ProcessFillSeriesDragSelection(e)
                && !Grid.FillSeriesController.IsFillSelection)
            {
                base.OnMouseMove(e);
            }

            // Negative coordinates are clamped to 0, so a drag above or left of the control
            // hit-tests an edge cell. For example, (−12, 30) becomes (0, 30).
            int x = e.Location.X < 0 ? 0 : e.Location.X;
            int y = e.Location.Y < 0 ? 0 : e.Location.Y;

            RowColumnIndex rowColumnIndex = Grid.PointToCellRowColumnIndex(new Point(x, y));

            if (rowColumnIndex == RowColumnIndex.Empty)
            {
                return;
            }

            if (!Grid.IsInResizing)
            {
                // Hyperlink hover applies only when both indexes are above 0, no selection drag is
                // in progress and no cell is being edited.
                if (((rowColumnIndex.RowIndex > 0) && (rowColumnIndex.ColumnIndex > 0)) 
                    && Grid.SelectionController != null 
                    && !Grid.SelectionController.IsInSelection 
                    && !Grid.CurrentCell.IsEditing)
                {
                    SpreadsheetColumn sColumn = SelectionHelper.GetGridColumn(Grid, rowColumnIndex) as SpreadsheetColumn;
                    if (sColumn != null && sColumn.ExcelRange != null 
                        && sColumn.ExcelRange.Hyperlinks.Count > 0 && sColumn.Renderer != null)
                    {
                        sColumn.Renderer.HandlePointerOperations(sColumn, new GridPointerEventArgs(PointerOperation.Move, e));
                    }
                    else if (this.Cursor == Cursors.Hand)
                    {
                        this.Cursor = Cursors.Default;
                    }
                }


                // Move reaches the selection controller under the same gating as a press: formula
                // range selection must be allowed with the mouse, and that controller must decline
                // the event.
                if (Grid.Spreadsheet.AllowFormulaRangeSelection
                        && Grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection
                        && !Grid.Spreadsheet.FormulaRangeSelectionController.HandlePointerOperations
                    (new GridPointerEventArgs(PointerOperation.Move, e), rowColumnIndex))
                {
                    Grid.SelectionController.HandlePointerOperations(
                        new GridPointerEventArgs(PointerOperation.Move, e), rowColumnIndex);
                }
            }
            
            Grid.MouseMove(e);
        }

        /// <summary>
        /// Handles the WinForms MouseUp event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // The fill-series controller is released before base handling and before any selection
            // controller sees the release.
            Grid.FillSeriesController.PointerReleased(e);

            base.OnMouseUp(e);

            // Unlike press and move, this index is not checked for Empty, so the release handlers
            // receive it even outside any cell.
            RowColumnIndex rowColumnIndex = Grid.PointToCellRowColumnIndex(e.Location);

            SpreadsheetGrid grid = Grid;
            // The formula controller gets the release only while a formula is being edited.
            if (grid.Spreadsheet.AllowFormulaRangeSelection
                       && grid.Spreadsheet.FormulaRangeSelectionController.AllowMouseSelection
                       && grid.Spreadsheet.FormulaRangeSelectionController.IsFormulaEditing)
            {
                grid.Spreadsheet.FormulaRangeSelectionController.HandlePointerOperations(
                   new GridPointerEventArgs(PointerOperation.Released, e), rowColumnIndex);
            }

            if (Grid.SelectionController != null)
            {
                // The selection controller gets the release whenever it exists, even after the
                // formula controller has handled it.
                Grid.SelectionController.HandlePointerOperations(
                    new GridPointerEventArgs(PointerOperation.Released, e), rowColumnIndex);
            }

            this.Grid.AutoScroller.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Released, e));
            // Clearing the orientation after the release stops any auto-scroll that is still
            // running.
            if (this.Grid.AutoScroller.Orientation != AutoScrollOrientation.None)
                this.Grid.AutoScroller.Orientation = AutoScrollOrientation.None;

            Grid.OnMouseUp(e);

        }

        /// <summary>
        /// Handles the WinForms MouseDoubleClick event.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            
            RowColumnIndex rowColumnIndex = Grid.PointToCellRowColumnIndex(e.Location);

            if (rowColumnIndex == RowColumnIndex.Empty)
            {
                return;
            }

            // A double-click inside a covered range is redirected to the range's top-left cell.
            // For example, any cell in rows 2–4, columns 2–4 resolves to (2, 2).
            CoveredCellInfo coveredCell = Grid.CoveredCells.GetCoveredCell(rowColumnIndex.RowIndex, rowColumnIndex.ColumnIndex);
            if (coveredCell != null)
            {
                rowColumnIndex = new RowColumnIndex(coveredCell.Top, coveredCell.Left);
            }

            if (Grid.SelectionController != null)
            {
                // The trigger is set to Mouse before the double-tap is dispatched, so the
                // selection controller sees the activation source.
                Grid.SelectionController.SelectionTrigger = ActivationTrigger.Mouse;
                Grid.SelectionController.HandlePointerOperations(
                    new GridPointerEventArgs(PointerOperation.DoubleTapped, e), rowColumnIndex);
            }

            Grid.DoubleClick(e);
        }
        #endregion
        
        #region Methods

        /// <summary>
        /// Wires the events.
        /// </summary>
        protected override void WireEvents()
        {
            base.WireEvents();
        }

        /// <summary>
        /// Unwires the events.
        /// </summary>
        protected override void UnWireEvents()
        {
            base.UnWireEvents();
        }
        /// <summary>
        /// Initializes the child panels.
        /// </summary>
        protected override void InitializeChildPanels()
        {
            base.InitializeChildPanels();
            // Base panels are initialized first. The formula panel comes from a virtual factory,
            // so subclasses can supply their own.
            this.FormulaRangeSelectionPanel = this.CreateFormulaRangePanel();

            this.FormulaRangeSelectionPanel.ActiveGrid = this.Grid;
            this.GraphicsPanel = new GraphicsPanel(this.Grid);
            
        }

        /// <summary>
        /// Measures the child panels.
        /// </summary>
        /// <param name="availableSize">Size of the available.</param>
        protected override void MeasureChildPanels(Size availableSize)
        {
            base.MeasureChildPanels(availableSize);
           
        }

        /// <summary>
        /// Arranges the child panels.
        /// </summary>
        /// <param name="rect">The rect.</param>
        protected override void ArrangeChildPanels(Rectangle rect)
        {
            base.ArrangeChildPanels(rect);
        }
        
        /// <summary>
        /// Invalidates the measure info.
        /// </summary>
        public override void InvalidateMeasureInfo()
        {
            base.InvalidateMeasureInfo();
        }

        /// <summary>
        /// Creates the selection panel.
        /// </summary>
        /// <returns></returns>
        protected override SelectionPanel CreateSelectionPanel()
        {
            // Replaces the base selection panel with the spreadsheet's own SelectionPanelExt.
            return new SelectionPanelExt("SelectionPanelExt");
        }

        /// <summary>
        /// With zooming allowed, no cell being edited and Ctrl held, the wheel zooms out instead of
        /// scrolling. For example, from 0.55 the result 0.40 is clamped to 0.5, giving 50 percent.
        /// The int cast truncates the fraction.
        /// </summary>
        public override void MouseWheelDown()
        {
            if (Grid != null && Grid.Spreadsheet.AllowZooming && !Grid.CurrentCell.IsEditing && SelectionHelper.CheckControlKeyPressed())
            {
                double zoomFactor = Grid.ZoomFactor - 0.15;
                if (zoomFactor < 0.5)
                {
                    zoomFactor = 0.5;
                }
                else if (zoomFactor > 4d)
                {
                    zoomFactor = 4d;
                }
                int zoomFactorPercentage = (int)(zoomFactor * 100d);
                // A handler may change the percentage through ref or return false to cancel. On
                // cancel, control falls through to normal wheel scrolling.
                if (Grid.Spreadsheet.OnZoomFactorChanging(this.Grid, ref zoomFactorPercentage, ZoomTrigger.MouseWheel))
                {
                    // Worksheet.Zoom and ZoomFactor are both taken from the percentage the handler
                    // may have changed.
                    this.Grid.Worksheet.Zoom = zoomFactorPercentage;
                    this.Grid.ZoomFactor = zoomFactorPercentage / 100.0;
                    this.Grid.Spreadsheet.OnZoomFactorChanged(this.Grid, zoomFactorPercentage, ZoomTrigger.MouseWheel);
                    // A committed zoom returns here, so the wheel does not also scroll.
                    return;
                }

            }

            base.MouseWheelDown();
        }

        /// <summary>
        /// Mirrors MouseWheelDown but adds 0.15. For example, from 3.9 the result 4.05 is clamped
        /// to 4.0, giving 400 percent.
        /// </summary>
        public override void MouseWheelUp()
        {
            if (Grid != null && Grid.Spreadsheet.AllowZooming && !Grid.CurrentCell.IsEditing && SelectionHelper.CheckControlKeyPressed())
            {

                double zoomFactor = Grid.ZoomFactor + 0.15;
                if (zoomFactor < 0.5)
                {
                    zoomFactor = 0.5;
                }
                else if (zoomFactor > 4d)
                {
                    zoomFactor = 4d;
                }
                int zoomFactorPercentage = (int)(zoomFactor * 100d);
                if (Grid.Spreadsheet.OnZoomFactorChanging(this.Grid, ref zoomFactorPercentage, ZoomTrigger.MouseWheel))
                {
                    this.Grid.Worksheet.Zoom = zoomFactorPercentage;
                    Grid.ZoomFactor = zoomFactorPercentage / 100.0;
                    Grid.Spreadsheet.OnZoomFactorChanged(this.Grid, zoomFactorPercentage, ZoomTrigger.MouseWheel);
                    return;
                }
            }

            base.MouseWheelUp();
        }
        
        /// <summary>
        /// Base disposal runs first. Then the three panels are disposed and their fields nulled,
        /// and the grid is disposed last, whatever the value of disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (GraphicsPanel != null)
                GraphicsPanel.Dispose();
            if (SelectionPanel != null)
                SelectionPanel.Dispose();
            if (FormulaRangeSelectionPanel != null)
                FormulaRangeSelectionPanel.Dispose();
            FormulaRangeSelectionPanel = null;
            SelectionPanel = null;
            GraphicsPanel = null;
            if (Grid != null)
                Grid.Dispose();
        }

        /// <summary>
        /// Creates the formula range selection panel.
        /// </summary>
        /// <returns></returns>
        protected virtual FormulaRangeSelectionPanel CreateFormulaRangePanel()
        {
            // The default factory returns a plain FormulaRangeSelectionPanel, and overrides may
            // return a derived panel.
            return new FormulaRangeSelectionPanel();
        }
        #endregion
    }
}
