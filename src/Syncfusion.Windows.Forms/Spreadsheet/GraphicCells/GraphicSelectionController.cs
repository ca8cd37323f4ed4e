/*
 * Keeps the set of selected shapes, which is stored on GraphicModel, in step with keyboard input,
 * mouse presses and the grid's own cell selection. Every change follows the same order:
 * RaiseSelectionChangingEvent, which can veto it, then setting SelectedShapes, then
 * RaiseSelectionChangedEvent. RaiseSelectionChangedEvent hands focus back and forth between shapes
 * and cells. It saves the grid's ranges and current cell and clears them when shapes become
 * selected, and it restores them through MoveSelectionToGrid when no shapes remain. The grid's
 * CellClick and SelectionChanging events are subscribed in the constructor so that selecting cells
 * clears the shape selection, and they are unsubscribed on Dispose. Ctrl+X, Ctrl+C and Ctrl+V are
 * passed on to the spreadsheet's shape copy-paste controller.
 */
#region Namespace
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.XlsIO;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.Windows.Forms.CellGrid.ScrollAxis;
using Syncfusion.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics.Eventing.Reader;
using System.Linq.Expressions;
using Syncfusion.XlsIO.Implementation.Shapes;

#endregion

namespace Syncfusion.Windows.Forms.Spreadsheet.GraphicCells
{
    public class GraphicSelectionController : IDisposable
    {

        #region Private Fields
        private GraphicModel model;

        /// <summary>
        /// Saved grid ranges to restore once the shape selection is empty; it is set to null after
        /// restoring, so the next change takes a fresh snapshot.
        /// </summary>
        GridRangeInfoList gridSelectedRanges;

        /// <summary>
        /// The last non-empty current cell of the grid, moved back to by MoveSelectionToGrid.
        /// </summary>
        RowColumnIndex currentcellRowColumnIndex;
        #endregion
        #region Constructors

        /// <summary>
        /// Subscribing to grid events here means the instance stays attached to the grid until
        /// Dispose.
        /// </summary>
        public GraphicSelectionController(GraphicModel model)
        {
            this.model = model;
            this.WireEvents();
        }
        #endregion

        internal GraphicModel Model
        {
            get { return model; }
        }

        #region Public Properties


        /// <summary>
        /// The set lives on the model, so other readers of GraphicModel.SelectedShapes see the same
        /// list.
        /// </summary>
        public List<ShapeImpl> SelectedShapes
        {
            get
            {
                return Model.SelectedShapes;
            }
            internal set
            {
                Model.SelectedShapes = value;
            }
        }

        #endregion

        #region Internal Methods
        /// <summary>
        /// Replaces the selection with the given list and always reports a keyboard trigger;
        /// nothing changes if the changing event vetoes.
        /// </summary>
        internal void AddSelection(List<ShapeImpl> shapes)
        {
            List<ShapeImpl> oldshapes = this.SelectedShapes.ToList();
            if (this.RaiseSelectionChangingEvent(oldshapes, shapes, CellGrid.Helpers.ActivationTrigger.Keyboard))
            {
                this.SelectedShapes.Clear();
                this.SelectedShapes = shapes;
                this.RaiseSelectionChangedEvent(oldshapes, shapes, CellGrid.Helpers.ActivationTrigger.Keyboard);
            }
        }

        internal void HandlePointerOperations(GridPointerEventArgs args, GraphicCell cell)
        {
            // Only a press changes the selection; other pointer operations are ignored here.
            if (args.Operation == PointerOperation.Press)
            {
                this.OnPointerPressed(args.OriginalEventArgs as MouseEventArgs, cell);
            }
        }

        internal void HandleKeyDown(PreviewKeyDownEventArgs e, GraphicCell cell)
        {
            // The Control state is read once and used by the Tab, A, X, C and V cases.
            bool control = SelectionHelper.CheckControlKeyPressed();
            switch (e.KeyCode)
            {
                case Keys.Tab:
                    {
                        // Ctrl+Tab is left to other handlers.
                        if (control)
                            break;
                        ProcessTabKeyNavigation(cell);
                        // Marks the key as input so the control receives it instead of treating it
                        // as dialog navigation, such as moving focus on Tab.
                        e.IsInputKey = true;
                        break;
                    }

                case Keys.A:
                    {
                        if (!control)
                            break;
                        SelectAllGraphicCells();
                        e.IsInputKey = true;
                        break;
                    }
                case Keys.Delete:
                    {
                        // Deleting sends selection back to the grid; the redraw calls follow
                        // because the shape objects were removed from the model.
                        RemoveSelectedGraphicCells();
                        e.IsInputKey = true;
                        Model.InvalidateGraphicObjects();
                        Model.InvalidateGraphicVisual();
                        break;
                    }
                case Keys.Escape:
                    {
                        // Escape clears shapes by raising the same events with an empty list, so
                        // RaiseSelectionChangedEvent restores the saved cell selection.
                        List<ShapeImpl> newShapes = new List<ShapeImpl>();
                        List<ShapeImpl> oldShapes = this.SelectedShapes.ToList();
                        if (this.RaiseSelectionChangingEvent(oldShapes, newShapes, CellGrid.Helpers.ActivationTrigger.Keyboard))
                        {
                            this.SelectedShapes.Clear();
                            this.SelectedShapes = newShapes;
                            this.RaiseSelectionChangedEvent(oldShapes, newShapes, CellGrid.Helpers.ActivationTrigger.Keyboard);
                        }
                        e.IsInputKey = true;
                        break;
                    }
                case Keys.X:
                    {
                        // Cut and copy go ahead only when the copy-paste controller reports a
                        // selected shape on the active grid.
                        if (!control || !Model.Spreadsheet.GraphicCopyPaste.CanCutCopy())
                            break;
                        Model.Spreadsheet.GraphicCopyPaste.Cut();
                        e.IsInputKey = true;
                        break;
                    }
                case Keys.C:
                    {
                        if (!control || !Model.Spreadsheet.GraphicCopyPaste.CanCutCopy())
                            break;
                        Model.Spreadsheet.GraphicCopyPaste.Copy();
                        e.IsInputKey = true;
                        break;
                    }
                case Keys.V:
                    {
                        // Ctrl+V is consumed only when a paste actually happens; otherwise the key
                        // passes on.
                        if (control && Model.Spreadsheet.GraphicCopyPaste.CanPaste())
                        {
                            Model.Spreadsheet.GraphicCopyPaste.Paste();
                            e.IsInputKey = true;
                        }
                        break;
                    }
            }
        }

        #endregion

        #region  Protected Methods


        internal bool RaiseSelectionChangingEvent(List<ShapeImpl> oldshapes, List<ShapeImpl> newshapes, CellGrid.Helpers.ActivationTrigger trigger)
        {
            // The grid's current cell gets the first chance to veto; if it refuses, the model
            // event is not raised at all.
            if (model.SpreadsheetGrid.CurrentCell.HasCurrentCell &&
                !this.Model.SpreadsheetGrid.CurrentCell.OnGraphicSelectionChanging())
            {
                return false;
            }

            GraphicSelectionChangingEventArgs args = new GraphicSelectionChangingEventArgs();

            args.OldSelectedShapes = oldshapes;
            args.NewSelectedShapes = newshapes;
            args.SelectionTrigger = trigger;

            // Callers apply the change only when this returns true.
            return model.OnGraphicSelectionChanging(args);
        }

        internal void RaiseSelectionChangedEvent(List<ShapeImpl> oldshapes, List<ShapeImpl> newshapes, CellGrid.Helpers.ActivationTrigger trigger)
        {
            // Remembers the current cell before the grid selection might be cleared below.
            if (!model.SpreadsheetGrid.CurrentCell.CellRowColumnIndex.IsEmpty)
            {
                currentcellRowColumnIndex=model.SpreadsheetGrid.CurrentCell.CellRowColumnIndex;
            }
           
            // The snapshot is retaken whenever the grid has ranges, but an empty grid selection
            // never overwrites an existing snapshot. This has to happen before the clear below, or
            // only empty ranges would be saved.
            if (gridSelectedRanges == null || model.SpreadsheetGrid.SelectedRanges.Count > 0)
                gridSelectedRanges = model.SpreadsheetGrid.SelectedRanges.Clone();
            // Keeps shapes and cells from being selected together: once any shape is selected, the
            // grid's current cell and ranges are removed.
            if (SelectedShapes.Count>0 && model.SpreadsheetGrid.SelectedRanges.Count > 0)
            {
                model.SpreadsheetGrid.CurrentCell.RemoveCurrentCell();
                model.SpreadsheetGrid.SelectionController.ClearSelection();
            }
            // With no shapes left, the saved cell selection is put back.
            if (SelectedShapes.Count<=0 && gridSelectedRanges!=null)
            {
                MoveSelectionToGrid();
            }
            
            GraphicSelectionChangedEventArgs args = new GraphicSelectionChangedEventArgs();

            args.OldSelectedShapes = oldshapes;
            args.NewSelectedShapes = newshapes;
            args.SelectionTrigger = trigger;

            model.OnGraphicSelectionChanged(args);
            this.Model.InvalidateGraphicVisual();
        }

        /// <summary>
        /// Returns true when there was nothing to clear or the change was allowed, and false on a
        /// veto. The grid event handlers use that result to cancel cell clicks and cell selection.
        /// </summary>
        internal bool ClearSelection(CellGrid.Helpers.ActivationTrigger trigger)
        {
            if (SelectedShapes.Count <= 0)
            {
                return true;
            }
            List<ShapeImpl> oldShapes=this.SelectedShapes.ToList();
            List<ShapeImpl> newshapes=new List<ShapeImpl>();
            if (this.RaiseSelectionChangingEvent(oldShapes, newshapes, trigger))
            {
                SelectedShapes = newshapes;
                this.RaiseSelectionChangedEvent(oldShapes, newshapes, trigger);

                this.Model.InvalidateGraphicVisual();
                return true;
            }
            return false;
        }

        protected virtual void ProcessTabKeyNavigation(GraphicCell cell)
        {
            bool shift = SelectionHelper.CheckShiftKeyPressed();
            CellGrid.Helpers.ActivationTrigger trigger = CellGrid.Helpers.ActivationTrigger.Keyboard;
            ShapeImpl shapeToBeSelected = null;

            // The index is the clicked cell's position in GraphicObjects, matched by name; Tab
            // order follows that list.
            int index = model.GraphicObjects.FindIndex(obj => obj.Name == cell.GraphicObject.Name);
            if (shift)
            {
                int prevIndex = index - 1;

                if (prevIndex == index)
                    return;
                // Shift+Tab wraps from the first object to the last: with 3 objects, index 0 goes
                // to 2.
                if (prevIndex < 0)
                    prevIndex =model.GraphicObjects.Count - 1;

                shapeToBeSelected = model.GraphicObjects[prevIndex].Shape;
            }
            else
            {
                int nextIndex = index + 1;

                if (nextIndex == index)
                    return;
                // Tab wraps from the last object to the first: with 3 objects, index 2 goes to 0.
                if (nextIndex > model.GraphicObjects.Count - 1)
                    nextIndex = 0;

                shapeToBeSelected = model.GraphicObjects[nextIndex].Shape;
            }

            if (shapeToBeSelected == null)
                return;

            List<ShapeImpl> newshapes =
                new List<ShapeImpl>() { shapeToBeSelected };
            List<ShapeImpl> oldshapes = SelectedShapes.ToList();

            if (this.RaiseSelectionChangingEvent(oldshapes, newshapes, trigger))
            {
                // The target is scrolled into view and focused before the selection changes, so
                // its graphic cell exists when the changed event redraws.
                BringShapeIntoView(shapeToBeSelected);
                this.SelectedShapes.Clear();

                this.SelectedShapes = newshapes;

                this.RaiseSelectionChangedEvent(oldshapes, newshapes, trigger);
            }
        }

        protected virtual void OnPointerPressed(MouseEventArgs args, GraphicCell cell)
        {
            // Any open grid popup is hidden on every press, even when no shape is hit.
            Model.Spreadsheet.ActiveGrid.ShowHidePopup(false);
            if (cell == null || cell.GraphicObject.Shape == null)
            {
                return;
            }
            this.ProcessPointerSelection(args, cell);
        }
        private void MoveSelectionToGrid()
        {
            // For each saved range, the current cell is moved back and the range is re-added to
            // the grid selection; the grid then gets focus.
            foreach (GridRangeInfo range in gridSelectedRanges)
            {

                model.SpreadsheetGrid.CurrentCell.MoveCurrentCell(currentcellRowColumnIndex);
                model.SpreadsheetGrid.SelectionController.ClearSelection();
                model.SpreadsheetGrid.SelectionController.AddSelection(range);
            }
            this.model.SpreadsheetGrid.Focus();
            gridSelectedRanges = null;
        }

        /// <summary>
        /// Removes the selected shapes from the model, calls Remove on each shape and returns
        /// selection to the grid. The selection events are not raised here.
        /// </summary>
        internal void RemoveSelectedGraphicCells()
        {
            model.GraphicObjects.RemoveAll(
                obj =>
                   SelectedShapes.Contains(obj.Shape));
            SelectedShapes.ForEach(
                shape =>
                shape.Remove());
            MoveSelectionToGrid();
            SelectedShapes.Clear();
        }

        private void SelectAllGraphicCells()
        {
            // Select all takes every graphic object's shape, in model order.
            List<ShapeImpl> newshapes = model.GraphicObjects.Select(cell =>
                                                       cell.Shape).ToList();
            List<ShapeImpl> oldshapes = SelectedShapes.ToList();
            if (this.RaiseSelectionChangingEvent(oldshapes, newshapes, CellGrid.Helpers.ActivationTrigger.Keyboard))
            {
                this.SelectedShapes.Clear();
                this.SelectedShapes = newshapes;
                this.RaiseSelectionChangedEvent(oldshapes, newshapes, CellGrid.Helpers.ActivationTrigger.Keyboard);
            }
        }

        internal void SetCurrentGraphicObject(GraphicCell cell)
        {
            // The renderer's current object is set only when the cell has a renderer.
            if (cell.Renderer != null)
            {
                cell.Renderer.CurrentGraphicObject = cell.GraphicObject;
            }
        }

        private void BringShapeIntoView(ShapeImpl shape)
        {
            // Graphic cells exist only for live shapes, so the lookup by name can miss a shape
            // that is scrolled out of view.
            GraphicCell gCell = model.SpreadsheetGrid.Container.GraphicsPanel.AliveGraphicCells.Find
           (c => c.GraphicObject.Name == shape.Name);

            if (gCell == null || !gCell.Visibility)
            {

                // Scrolling the shape's bottom-right cell into view can create its graphic cell;
                // the lookup is then repeated before focusing.
                model.SpreadsheetGrid.ScrollInView(new RowColumnIndex(shape.BottomRow, shape.RightColumn));

                GraphicCell nCell = model.SpreadsheetGrid.Container.GraphicsPanel.AliveGraphicCells.Find
                  (c => c.GraphicObject.Name == shape.Name);

                if (nCell != null)
                {
                    nCell.SetFocus();
                    SetCurrentGraphicObject(nCell);
                }
            }
            else
            {
                gCell.SetFocus();
                SetCurrentGraphicObject(gCell);
            }
        }
     
        #endregion

        #region UnMethod
        private void WireEvents()
        {
            // Without a model or grid there is nothing to subscribe to, and UnWireEvents uses the
            // same guard.
            if (this.model == null || this.model.SpreadsheetGrid == null)
                return;

            this.model.SpreadsheetGrid.CellClick += new CellGrid.Helpers.GridCellClickEventHandler(CellGrid_CellClick);
            this.model.SpreadsheetGrid.SelectionChanging += Grid_SelectionChanging;

        }

        private void UnWireEvents()
        {
            if (this.model == null || this.model.SpreadsheetGrid == null)
                return;

            this.model.SpreadsheetGrid.CellClick -= new CellGrid.Helpers.GridCellClickEventHandler(CellGrid_CellClick);
            this.model.SpreadsheetGrid.SelectionChanging -= Grid_SelectionChanging;
        }

        private void CellGrid_CellClick(object sender, CellGrid.Helpers.GridCellClickEventArgs args)
        {
            // A cell click is cancelled when clearing the shape selection is vetoed.
            args.Cancel = !this.ClearSelection(CellGrid.Helpers.ActivationTrigger.Mouse);
        }

        private void Grid_SelectionChanging(object sender, CellGrid.Helpers.SelectionChangingEventArgs e)
        {
            // Only a selection with a non-empty active range clears shapes; an event that is
            // already cancelled stays cancelled.
            if (e.NewRanges.ActiveRange != GridRangeInfo.Empty)
            {
                bool clearSelection = !this.ClearSelection(e.SelectionTrigger);

                if (!e.Cancel)
                    e.Cancel = clearSelection;
            }
        }

        private void ProcessPointerSelection(MouseEventArgs args, GraphicCell cell)
        {
            CellGrid.Helpers.ActivationTrigger trigger = CellGrid.Helpers.ActivationTrigger.Mouse;
            // A plain press selects only the pressed shape. If that shape is already selected, the
            // selection is kept, and GraphicCellHelper.IsShapeAllowSelection can refuse the press.
            if (!SelectionHelper.CheckControlKeyPressed() && !SelectionHelper.CheckShiftKeyPressed())
            {
                if (SelectedShapes.Contains(cell.GraphicObject.Shape))
                {
                    return;
                }
                if (!GraphicCellHelper.IsShapeAllowSelection(cell,this.Model,args))
                {
                    return;
                }

                List<ShapeImpl> newShapes = new List<ShapeImpl>() { cell.GraphicObject.Shape };
                List<ShapeImpl> oldShapes = this.SelectedShapes.ToList();

                if (this.RaiseSelectionChangingEvent(oldShapes, newShapes, trigger))
                {
                    this.SelectedShapes.Clear();
                    this.SelectedShapes = newShapes;
                    this.RaiseSelectionChangedEvent(oldShapes, newShapes, trigger);
                }
            }
            else
            {
                // With Ctrl or Shift the pressed shape is toggled: removed if it is selected,
                // otherwise added to a copy of the current list.
                List<ShapeImpl> oldShapes = this.SelectedShapes.ToList();
                List<ShapeImpl> newShapes = this.SelectedShapes.ToList();
                if (SelectedShapes.Contains(cell.GraphicObject.Shape))
                {
                    newShapes.Remove(cell.GraphicObject.Shape);
                    if (this.RaiseSelectionChangingEvent(oldShapes, newShapes, trigger))
                    {
                        this.SelectedShapes = newShapes;
                        this.RaiseSelectionChangedEvent(oldShapes, newShapes, trigger);
                    }
                }
                else
                {
                    newShapes.Add(cell.GraphicObject.Shape);
                    if (this.RaiseSelectionChangingEvent(oldShapes, newShapes, trigger))
                    {
                        this.SelectedShapes = newShapes;
                        this.RaiseSelectionChangedEvent(oldShapes, newShapes, trigger);
                    }
                }

            }
            // When exactly one shape ends up selected, the pressed cell becomes the renderer's
            // current graphic object.
            if (SelectedShapes.Count == 1)
            {
                SetCurrentGraphicObject(cell);
            }
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// On disposing, detaches from the grid events before dropping the model, because
        /// UnWireEvents reads the model.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            UnWireEvents();
            this.model = null;
        }

        #endregion
    }
}
