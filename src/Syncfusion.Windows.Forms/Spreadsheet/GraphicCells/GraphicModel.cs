/*
 * Holds the shape state for one spreadsheet grid: the list of graphic objects, the list of
 * selected shapes, a renderer collection keyed by name, and selection and move/resize controllers
 * built in the constructor. Renderers are looked up by shape type, and charts are split into 2D
 * and 3D by chart type. The renderer collection exists only after InitializeCellRendererCollection
 * runs. Selection notifiers raise public events and then update commands, the formula bar and the
 * current cell. Layout and invalidation calls rebuild the grid's graphics panel and refresh the
 * grid, and Dispose releases the controllers and renderers and drops all references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.Helpers;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Windows.Forms.Spreadsheet.Commands;
using Syncfusion.XlsIO;
using Syncfusion.XlsIO.Implementation.Shapes;

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    /// <summary>
    /// is a model class that is used to process all operations related to shape.
    /// </summary>
    public class GraphicModel : IDisposable
    {
        #region Fields

        private SpreadsheetGrid grid;
        /// <summary>
        /// Stays null until InitializeCellRendererCollection runs, and is set back to null by
        /// Dispose.
        /// </summary>
        private GraphicCellRendererCollection graphicCellRenderers;
        private GraphicSelectionController selectionController = null;
        private MoveResizeController moveResizeController = null;
        /// <summary>
        /// AddSelectedShapes replaces this list with a new one instead of adding to it.
        /// </summary>
        private List<ShapeImpl> selectedShapes;
        private List<GraphicObject> graphicObjects;

        #endregion

        #region Constructor

        /// <summary>
        /// Initialize the GraphicModel With the passed Spreadsheetgrid
        /// </summary>
        /// <param name="grid"></param>
        public GraphicModel(SpreadsheetGrid grid)
        {
            this.grid = grid;
            selectedShapes = new List<ShapeImpl>();
            graphicObjects = new List<GraphicObject>();
            selectionController = new GraphicSelectionController(this);
            // Both controllers take this model, so they are created after the lists they may read.
            moveResizeController = new MoveResizeController(this);
        }
        #endregion

        #region Internal Properties

        internal GraphicCopyPasteController CopyPaste
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the live list, not a copy, so the GraphicCellHelper methods add objects to it
        /// directly.
        /// </summary>
        internal List<GraphicObject> GraphicObjects
        {
            get { return this.graphicObjects; }
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the RendererCollection 
        /// </summary>
        public GraphicCellRendererCollection GraphicCellRenderers
        {
            get { return graphicCellRenderers; }
        }

        /// <summary>
        /// Get Grid Control.
        /// </summary>
        public SpreadsheetGrid SpreadsheetGrid
        {
            get { return this.grid; }
        }

        /// <summary>
        /// Gets the selectioncontroller.
        /// </summary>
        public GraphicSelectionController GraphicSelectionController
        {
            get { return selectionController; }
        }

        /// <summary>
        /// Gets the SelectedShape
        /// </summary>
        public List<ShapeImpl> SelectedShapes
        {
            get { return this.selectedShapes; }
            // The internal setter lets AddSelectedShapes swap in its new list.
            internal set { this.selectedShapes = value; }
        }

        internal Spreadsheet Spreadsheet
        {
            get
            {
                // Reads through the grid, which Dispose sets to null, so this getter needs an
                // undisposed model.
                return grid.Spreadsheet;
            }
        }

        internal MoveResizeController MoveResizeController
        {
            get { return moveResizeController; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only text box shapes take a value: it is turned into a string with ToString and applied
        /// as RTF. A null object, or any other shape type, leaves the workbook unchanged.
        /// </summary>
        internal void CommitValue(GraphicObject graphicObject, object value)
        {
            if (graphicObject == null)
                return;
            var shape = graphicObject.Shape;
            if (shape.ShapeType == ExcelShapeType.TextBox)
            {
                // The reader is built on the workbook's active sheet, not on the sheet the shape
                // belongs to.
                var reader = new RichTextReader(grid.Spreadsheet.Workbook.ActiveSheet);
                reader.SetRTF(shape, value.ToString());
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// Event that Fired when context Menu opening
        /// </summary>
        public event GraphicCellContextMenuOpeningEventHandler GraphicCellContextMenuOpening;

        /// <summary>
        /// Raised when graphic selection changing
        /// </summary>
        public event GraphicSelectionChangingEventHandler GraphicSelectionChanging;

        /// <summary>
        /// Raised when selection changed
        /// </summary>
        public event GraphicSelectionChangedEventHandler GraphicSelectionChanged;

        #endregion
        #region Internal methods

        internal void SetFocus()
        {
            // Finds the first alive graphic cell whose main control, or any of its frozen-pane
            // controls, is selected. Because && binds tighter than ||, each pair checks for null
            // before it reads IsSelected.
            GraphicCell cell = this.SpreadsheetGrid.Container.GraphicsPanel.AliveGraphicCells.Find(c => c.Control != null && c.Control.IsSelected ||
                c.FrozenRowControl != null && c.FrozenRowControl.IsSelected ||
                c.FrozenColumnControl != null && c.FrozenColumnControl.IsSelected ||
                c.FrozenControl != null && c.FrozenControl.IsSelected);

            // When no control is selected, focus is left where it is.
            if (cell != null)
            {
                cell.SetFocus();
            }
        }

        /// <summary>
        ///  Callmethod when opening Context Menu Opening
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void OnGraphicCellContextMenuOpening(Object sender, GraphicCellContextMenuOpeningEventArgs e)
        {
            // The event is raised with this model as the sender, not the sender that was passed
            // in.
            if (GraphicCellContextMenuOpening != null)
                GraphicCellContextMenuOpening(this, e);
        }

        /// <summary>
        ///Initialize Graphic Cell Renderer collection
        /// </summary>
        internal void InitializeCellRendererCollection()
        {
            // Each call builds a new collection. The Image, RichTextBox and CheckBox renderers are
            // always added, but "Chart" and "3DChart" are added only when the spreadsheet was
            // given those renderers, for example through AddGraphicChartCellRenderer. These must
            // therefore be set before this call.
            graphicCellRenderers = new GraphicCellRendererCollection(this);
            graphicCellRenderers.Add("Image", new GraphicImageCellRenderer());
            graphicCellRenderers.Add("RichTextBox", new GraphicRichTextCellRenderer());
            if (grid.Spreadsheet != null && grid.Spreadsheet.GraphicChartCellRenderer != null)
                graphicCellRenderers.Add("Chart", grid.Spreadsheet.GraphicChartCellRenderer);
            graphicCellRenderers.Add("CheckBox", new CheckBoxFormControlRenderer());
            if (grid.Spreadsheet != null && grid.Spreadsheet.Graphic3DChartCellRenderer != null)
                graphicCellRenderers.Add("3DChart", grid.Spreadsheet.Graphic3DChartCellRenderer);
        }

        /// <summary>
        /// Maps a shape type to a renderer key, and returns null for types not listed here. A Chart
        /// shape whose chart has type Pie_3D gets "3DChart"; a null chart or a 2D type gets
        /// "Chart".
        /// </summary>
        internal IGraphicCellRenderer GetCellRenderer(ExcelShapeType shape, IChart chart = null)
        {
            switch (shape)
            { 
                case ExcelShapeType.Picture:
                    return GraphicCellRenderers["Image"];
                case ExcelShapeType.TextBox:
                    return GraphicCellRenderers["RichTextBox"];
                case ExcelShapeType.CheckBox:
                    return GraphicCellRenderers["CheckBox"];
                case ExcelShapeType.Chart:
                    if (Is3DChart(chart))
                        return GraphicCellRenderers["3DChart"];
                    else
                        return GraphicCellRenderers["Chart"];
            }
            return null;
        }

        internal bool Is3DChart(IChart chart)
        {
            // With no chart the type cannot be checked, so the shape is treated as 2D.
            if (chart == null)
                return false;
            switch (chart.ChartType)
            {
                case ExcelChartType.Column_Clustered_3D:
                case ExcelChartType.Column_Stacked_3D:
                case ExcelChartType.Column_Stacked_100_3D:
                case ExcelChartType.Column_3D:
                case ExcelChartType.Bar_Clustered_3D:
                case ExcelChartType.Bar_Stacked_3D:
                case ExcelChartType.Bar_Stacked_100_3D:
                case ExcelChartType.Line_3D:
                case ExcelChartType.Pie_3D:
                case ExcelChartType.Pie_Exploded_3D:
                case ExcelChartType.Area_3D:
                // The cylinder, cone and pyramid families count as 3D in every variant, including
                // the ones without a 3D suffix.
                case ExcelChartType.Cylinder_Clustered:
                case ExcelChartType.Cylinder_Stacked:
                case ExcelChartType.Cylinder_Stacked_100:
                case ExcelChartType.Cylinder_Bar_Clustered:
                case ExcelChartType.Cylinder_Bar_Stacked:
                case ExcelChartType.Cylinder_Bar_Stacked_100:
                case ExcelChartType.Cylinder_Clustered_3D:
                case ExcelChartType.Cone_Clustered:
                case ExcelChartType.Cone_Stacked:
                case ExcelChartType.Cone_Stacked_100:
                case ExcelChartType.Cone_Bar_Clustered:
                case ExcelChartType.Cone_Bar_Stacked:
                case ExcelChartType.Cone_Bar_Stacked_100:
                case ExcelChartType.Cone_Clustered_3D:
                case ExcelChartType.Pyramid_Clustered:
                case ExcelChartType.Pyramid_Stacked:
                case ExcelChartType.Pyramid_Stacked_100:
                case ExcelChartType.Pyramid_Bar_Clustered:
                case ExcelChartType.Pyramid_Bar_Stacked:
                case ExcelChartType.Pyramid_Bar_Stacked_100:
                case ExcelChartType.Pyramid_Clustered_3D:
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region Selection Notifiers

        internal bool OnGraphicSelectionChanging(GraphicSelectionChangingEventArgs args)
        {
            if (GraphicSelectionChanging != null)
                GraphicSelectionChanging(this, args);

            // Returns true to let the change go ahead, and false when a handler set Cancel.
            return !args.Cancel;
        }

        internal void OnGraphicSelectionChanged(GraphicSelectionChangedEventArgs args)
        {
            if (GraphicSelectionChanged != null)
                GraphicSelectionChanged(this, args);

            // Subscribers are notified first; then commands, when present, the formula bar and the
            // current cell are updated in that order.
            if (grid.Spreadsheet.Commands != null)
                grid.Spreadsheet.Commands.OnGraphicCellSelectionChanged();

            grid.Spreadsheet.FormulaBar.OnGraphicCellSelectionChanged();
            grid.Spreadsheet.RefreshCurrentCell();
        }

        internal void OnUpdateLayout()
        {
            // With no graphic objects the whole update, including the refresh, is skipped.
            if (this.SpreadsheetGrid.GraphicModel.GraphicObjects.Count > 0)
            {
                this.SpreadsheetGrid.Container.GraphicsPanel.UpdateGraphicCells();
                // Rich text controls are reinitialized after the graphic cells are rebuilt, so
                // they work with the new cells.
                this.SpreadsheetGrid.Container.GraphicsPanel.ReInitializeRichText();
                this.SpreadsheetGrid.Refresh();
            }
        }

        public void InvalidateGraphicVisual(bool updateChart = false)
        {
            // Without a grid or container, such as after Dispose, nothing happens.
            if (this.SpreadsheetGrid != null && this.SpreadsheetGrid.Container != null)
            {
                // The single & evaluates both sides; with bool operands it gives the same result
                // as &&. Chart contents are cleared only when updateChart is true.
                if (GraphicObjects != null& updateChart)
                {
                    GraphicObjects.ForEach(obj =>
                    {
                        if(obj.Shape.ShapeType==ExcelShapeType.Chart)
                            obj.Content = null;
                    });
                }
                this.SpreadsheetGrid.Container.GraphicsPanel.UpdateGraphicCells();
                this.SpreadsheetGrid.Refresh();
            }
        }

        /// <summary>
        /// Add selected shapes to selectedshapelist in GraphicModel.
        /// </summary>
        /// <param name="shape"></param>
        public bool AddSelectedShapes(ShapeImpl shape)
        {
            // List.Contains compares with Equals, so adding an already selected shape returns
            // false without raising events.
            if (selectedShapes.Contains(shape)) //Already Exist then no need to redraw
                return false;

            // Two separate copies are made so that adding to newShapes leaves oldShapes as the
            // selection before the change. Example: with [A] selected, adding B gives old [A] and
            // new [A, B].
            List<ShapeImpl> oldShapes = this.SelectedShapes.ToList(), newShapes = this.SelectedShapes.ToList();
            newShapes.Add(shape);
            //Notify event
            ActivationTrigger trigger = ActivationTrigger.Program;
            // A cancelled change returns false and leaves SelectedShapes as it was.
            if (!this.GraphicSelectionController.RaiseSelectionChangingEvent(oldShapes, newShapes, trigger))
                return false;
            // A new list object is assigned, so code holding the previous SelectedShapes list
            // still sees the old contents.
            this.SelectedShapes = newShapes;

            this.GraphicSelectionController.RaiseSelectionChangedEvent(oldShapes, newShapes, trigger);
            this.InvalidateGraphicVisual();
            return true;
        }

        /// <summary>
        /// Clear Selection in GraphicModel.
        /// </summary>
        public void ClearSelection()
        {
            // Clears through the selection controller with the Program trigger, the same trigger
            // AddSelectedShapes uses.
            this.GraphicSelectionController.ClearSelection(ActivationTrigger.Program);
        }

        /// <summary>
        /// Clears Content for objects whose Shape implements IChart. Unlike
        /// InvalidateGraphicVisual, it does not update the panel or refresh the grid.
        /// </summary>
        public void InvalidateGraphicObjects()
        {
            foreach (GraphicObject graphicObject in GraphicObjects)
            {
                if (graphicObject.Shape is IChart)
                    graphicObject.Content = null;
            }
        }
        #endregion

        #region IDispose Implementation

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Each member is checked for null before it is released and then set to null, so a
            // second call does nothing.
            if (disposing)
            {
                if (this.GraphicCellRenderers != null)
                {
                    this.GraphicCellRenderers.Dispose();
                    this.graphicCellRenderers = null;
                }

                if (selectionController != null)
                {
                    selectionController.Dispose();
                    selectionController = null;
                }

                if (moveResizeController != null)
                {
                    moveResizeController.Dispose();
                    moveResizeController = null;
                }

                if (selectedShapes != null)
                {
                    selectedShapes.Clear();
                    selectedShapes = null;
                }

                if (this.graphicObjects != null)
                {
                    // The list is cleared, but the GraphicObject instances in it are not disposed
                    // here.
                    this.graphicObjects.Clear();
                    this.graphicObjects = null;
                }

                // Once the grid is null, InvalidateGraphicVisual does nothing and the Spreadsheet
                // getter can no longer be used.
                this.grid = null;
            }
        }
        #endregion
    }
}
