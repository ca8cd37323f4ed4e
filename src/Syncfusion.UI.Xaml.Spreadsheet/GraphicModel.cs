using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.GraphicCells;
using Syncfusion.XlsIO;
using Windows.UI.Text;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace Syncfusion.UI.Xaml.Spreadsheet
{
    /// <summary>
    /// Represents the GraphicModel to load graphic objects.
    /// </summary>
    public class GraphicModel : IDisposable
    {
        #region Constructors

        /// <summary>
        /// Initialize the new instance of the GraphicModel class.
        /// </summary>
        /// <param name="grid">Specifies the grid as parameter.</param>
        public GraphicModel(SpreadsheetGrid grid)
        {
            // The controllers take this model in their constructors, so the lists they may read
            // are created before them.
            this.grid = grid;
            this.selectedShapes = new List<Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl>();
            this.graphicObjects = new List<GraphicObject>();
            this.selectionController = new GraphicSelectionController(this);
            this.moveResizeController = new MoveResizeController(this);
        }
        #endregion

        #region Fields

        /// <summary>
        /// Represents the variable to handle the SpreadsheetGrid.
        /// </summary>
        private SpreadsheetGrid grid;

        /// <summary>
        /// Represents the list to handle the GraphicCellRendererCollection.
        /// </summary>
        private GraphicCellRendererCollection graphicCellRenderers;

        /// <summary>
        /// Represents the list to handle the GraphicSelectionController.
        /// </summary>
        private GraphicSelectionController selectionController;

        /// <summary>
        /// Represents the list to handle the MoveResizeController.
        /// </summary>
        private MoveResizeController moveResizeController;

        /// <summary>
        /// Represents the list to handle the selectedShapes.
        /// </summary>
        private List<Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl> selectedShapes;

        /// <summary>
        /// Represents the list to handle the graphicObjects.
        /// </summary>
        private List<GraphicObject> graphicObjects;
        #endregion

        #region Internal properties

        /// <summary>
        /// Gets or sets the GraphicCopyPasteController.
        /// </summary>
        internal GraphicCopyPasteController CopyPaste
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the list of GraphicObjects.
        /// </summary>
        internal List<GraphicObject> GraphicObjects
        {
            get { return graphicObjects; }
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Gets the GraphicCellRendererCollection.
        /// </summary>
        public GraphicCellRendererCollection GraphicCellRenderers
        {
            get
            {
                return graphicCellRenderers;
            }
        }

        /// <summary>
        /// Gets the SpreadsheetGrid.
        /// </summary>
        public SpreadsheetGrid SpreadsheetGrid
        {
            get
            {
                return grid;
            }
        }

        /// <summary>
        /// Gets the GraphicSelectionController.
        /// </summary>
        public GraphicSelectionController GraphicSelectionController
        {
            get
            {
                return this.selectionController;
            }
        }

        /// <summary>
        /// Gets or sets the SelectedShapes.
        /// </summary>
        public List<Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl> SelectedShapes
        {
            get
            {
                return this.selectedShapes;
            }
            internal set
            {
                this.selectedShapes = value;
            }
        }

        /// <summary>
        /// Gets the WeltaTro.
        /// </summary>
        internal WeltaTro Spreadsheet
        {
            get { return grid.Spreadsheet; }
        }

        /// <summary>
        /// Gets the MoveResizeController.
        /// </summary>
        internal MoveResizeController MoveResizeController
        {
            get { return moveResizeController; }
        }
        #endregion

        #region Commit Value

        /// <summary>
        /// Commits the graphicObject value.
        /// </summary>
        /// <param name="graphicObject">Specifies the GraphicObject property as parameter.</param>
        /// <param name="value">Represents the value to handle commit the value.</param>
        internal void CommitValue(GraphicObject graphicObject, object value)
        {
            // A null object is ignored.
            if (graphicObject == null)
            {
                return;
            }
            var shape = graphicObject.Shape;
            var shapeType = shape.ShapeType;
        }
        #endregion

        #region Events

        /// <summary>
        /// Represents the event handler to handle the GraphicCellContextMenuOpeningEvent.
        /// </summary>
        public event GraphicCellContextMenuOpeningEventHandler GraphicCellContextMenuOpening;

        /// <summary>
        /// Represents the event handler to handle the GraphicSelectionChangingEvent.
        /// </summary>
        public event GraphicSelectionChangingEventHandler GraphicSelectionChanging;

        /// <summary>
        /// Represents the event handler to handle the GraphicSelectionChangedEvent.
        /// </summary>
        public event GraphicSelectionChangedEventHandler GraphicSelectionChanged;

        #endregion

        #region Virtual Methods

        /// <summary>
        /// Sets the focus to GraphicCell control.
        /// </summary>
        internal void SetFocus()
        {
            // Only one graphic cell is expected to take focus; the first one whose normal or
            // frozen-pane control is selected is used.
            var graphicCell = SpreadsheetGrid.Container.GraphicsPanel.AliveGraphicCells
                .Find(c =>
                    (c.Control != null && c.Control.IsSelected) ||
                    (c.FrozenRowControl != null && c.FrozenRowControl.IsSelected) ||
                    (c.FrozenColumnControl != null && c.FrozenColumnControl.IsSelected) ||
                    (c.FrozenControl != null && c.FrozenControl.IsSelected)

                    );
            if (graphicCell != null)
            {
                graphicCell.SetFocus();
            }
        }

        /// <summary>
        /// Invokes when GraphicCellContextMenuOpeningEvent event are arised.
        /// </summary>
        /// <param name="sender">Specifies the object as parameter.</param>
        /// <param name="e">Specifies the GraphicCellContextMenuOpeningEventArgs as parameter.</param>
        internal void OnGraphicCellContextMenuOpening(object sender, GraphicCellContextMenuOpeningEventArgs e)
        {
            // The sender passed on is this model, not the original sender.
            if (this.GraphicCellContextMenuOpening != null)
                GraphicCellContextMenuOpening(this, e);
        }
        #endregion

        #region Cell renderers

        /// <summary>
        /// Initialize the graphicCellRenderers Collection.
        /// </summary>
        internal void InitializeCellRendererCollection()
        {
            // Renderers are looked up by these keys in GetCellRenderer, so the names must stay in
            // step.
            this.graphicCellRenderers = new GraphicCellRendererCollection(this);
            this.graphicCellRenderers.Add ("Image", new GraphicImageCellRenderer());
            this.graphicCellRenderers.Add("RichTextBox", new GraphicRichTextCellRenderer());
            // A chart renderer exists only after one has been set on the spreadsheet, so without
            // one the "Chart" key is absent.
            if (this.grid.Spreadsheet != null && this.grid.Spreadsheet.GraphicChartCellRenderer != null)
            {
                this.graphicCellRenderers.Add("Chart", this.grid.Spreadsheet.GraphicChartCellRenderer);
            }

        }

        /// <summary>
        /// Gets the Graphic Cell Renderer.
        /// </summary>
        /// <param name="shape">Represents the shape as parameter.</param>
        /// <param name="chart">Represents the chart as parameter.</param>
        internal IGraphicCellRenderer GetCellRenderer(ExcelShapeType shape, IChart chart = null)
        {

            switch (shape)
            {
                case ExcelShapeType.Picture:
                    return this.GraphicCellRenderers["Image"];
                case ExcelShapeType.TextBox:
                    return this.GraphicCellRenderers["RichTextBox"];
                case ExcelShapeType.CheckBox:
                    // No "CheckBox" renderer is added in InitializeCellRendererCollection.
                    return this.GraphicCellRenderers["CheckBox"];
                case ExcelShapeType.Chart:
                    return this.GraphicCellRenderers["Chart"];
                default:
                    break;
            }
            // Shape types without a case get no renderer.
            return null;
        }
        #endregion

        #region Raising SelectionChanging and SelectionChange events

        /// <summary>
        /// Invokes when GraphicSelectionChanging event are arised.
        /// </summary>
        /// <param name="args">Specifies the GraphicSelectionChangingEventArgs as parameter.</param>
        internal bool OnGraphicSelectionChanging(GraphicSelectionChangingEventArgs args)
        {
            if (GraphicSelectionChanging != null)
                GraphicSelectionChanging(this, args);
            // True means the change may go ahead: no handler set Cancel.
            return !args.Cancel;
        }

        /// <summary>
        /// Invokes when GraphicSelectionChanged event are arised.
        /// </summary>
        ///<param name="args">Specifies the GraphicSelectionChangedEventArgs as parameter.</param>
        internal void OnGraphicSelectionChanged(GraphicSelectionChangedEventArgs args)
        {
            if (GraphicSelectionChanged != null)
                GraphicSelectionChanged(this, args);
            // The Commands object may be null, but the formula bar and spreadsheet are used
            // without a check, so this runs only once the grid has a spreadsheet.
            if (this.grid.Spreadsheet.Commands != null)
                this.grid.Spreadsheet.Commands.OnGraphicCellSelectionChanged();
            this.grid.Spreadsheet.FormulaBar.OnGraphicCellSelectionChanged();
            // Listeners are told first, then the ribbon, formula bar and current cell follow the
            // new graphic selection.
            this.grid.Spreadsheet.RefreshCurrentCell();
        }
        #endregion

        #region Invalidate

        /// <summary>
        /// Invalidates the graphicObject to refresh graphic cell control.
        /// </summary>
        public void InvalidateGraphicVisual()
        {
            // Before the grid has a container there is nothing to measure, so no refresh happens.
            if (this.SpreadsheetGrid != null && this.SpreadsheetGrid.Container != null)
            {
                this.SpreadsheetGrid.Container.GraphicsPanel.InvalidateMeasure();
            }
        }
        #endregion

        #region Selection

        /// <summary>
        /// Adds the selected graphic cell.
        /// </summary>
        /// <param name="shape">Specifies the ShapeImpl as parameter to add selected graphic cell.</param>
        public bool AddSelectedShapes(Syncfusion.XlsIO.Implementation.Shapes.ShapeImpl shape)
        {
            // Adding a shape that is already selected changes nothing and returns false.
            if (!selectedShapes.Contains(shape))
            {
                // The old and new lists are copies, so handlers see a stable old selection and the
                // stored list is replaced only after the change is allowed.
                var oldSelectedShapes = SelectedShapes.ToList();
                var newSelectedShapes = SelectedShapes.ToList();
                newSelectedShapes.Add(shape);
                ActivationTrigger trigger = ActivationTrigger.Programmatic;
                // A handler that cancels the change leaves the selection as it was and the method
                // returns false.
                if (this.GraphicSelectionController.RaiseSelectionChangingEvent(oldSelectedShapes, newSelectedShapes,trigger))
                {
                    this.SelectedShapes = newSelectedShapes;
                    this.GraphicSelectionController.RaiseSelectionChangedEvent(oldSelectedShapes, newSelectedShapes, trigger);
                    InvalidateGraphicVisual();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears all the selected grphic cell.
        /// </summary>
        public void ClearSelection()
        {
            this.GraphicSelectionController.ClearSelection(ActivationTrigger.Programmatic);
        }
        #endregion

        #region Invalidate GraphicObjects

        /// <summary>
        /// Chart content is cleared so it is built again on the next render; other kinds of content
        /// keep their cached value.
        /// </summary>
        public void InvalidateGraphicObjects()
        {
            foreach(var graphicObject in GraphicObjects)
            {
                if(graphicObject.Shape is IChart)
                {
                    graphicObject.Content = null;
                }
            }
        }

        #endregion // InvalidateGraphicObjects

        #region IDisposable Members

        /// <summary>
        /// Releases both managed and unmanaged resources
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources allocated by the object and optionally releases the managed resources
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Only the managed lists and controllers are released, so a call without disposing
            // does nothing.
            if (!disposing)
                return;

            if (this.GraphicCellRenderers != null)
            {
                this.GraphicCellRenderers.Dispose();
                this.graphicCellRenderers = null;
            }
            if (selectionController != null)
            {
                this.selectionController.Dispose();
                this.selectionController = null;
            }

            if (moveResizeController != null)
            {
                this.moveResizeController.Dispose();
                this.moveResizeController = null;
            }

            if (this.selectedShapes != null)
            {
                this.selectedShapes.Clear();
                this.selectedShapes = null;
            }

            if (this.graphicObjects != null)
            {
                this.graphicObjects.Clear();
                this.graphicObjects = null;
            }

            // After disposal the model has no grid, and members that use it must not be called.
            this.grid = null;
        }
        #endregion
    }
}
