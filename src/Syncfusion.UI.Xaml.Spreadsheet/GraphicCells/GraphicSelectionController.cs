/*
 * Manages which drawing shapes on a spreadsheet grid are selected and keeps that in step with the
 * grid's own cell selection. Pointer presses (mouse and pen) or touch taps, and key presses on a
 * graphic cell, are turned into a new shape list. Every change runs the same sequence:
 * RaiseSelectionChangingEvent, which may refuse it; the SelectedShapes assignment; then
 * RaiseSelectionChangedEvent. The controller subscribes to the grid's CellClick and
 * SelectionChanging events so that choosing cells first clears the shapes. When shapes are
 * selected, the grid's current cell and ranges are saved and cleared, and they are put back once
 * no shape remains selected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.XlsIO.Implementation.Shapes;
using Windows.Devices.Input;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using KeyEventArgs = Windows.UI.Xaml.Input.KeyRoutedEventArgs;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Represents a controller for handling graphic cell selection events.
    /// </summary>
    public class GraphicSelectionController : IDisposable
    {
        #region Fields

        /// <summary>
        /// Represents an instance of the <see cref="GraphicModel"/> class.
        /// </summary>
        private GraphicModel model;

        /// <summary>
        /// Copy of the grid's selected ranges, taken by RaiseSelectionChangedEvent and replayed by
        /// MoveSelectionToGrid; null means there is nothing to restore.
        /// </summary>
        private GridRangeInfoList gridSelectedRanges;

        /// <summary>
        /// Last non-empty grid current cell seen when a shape selection changed;
        /// MoveSelectionToGrid moves the current cell back here.
        /// </summary>
        private Syncfusion.UI.Xaml.Grid.ScrollAxis.RowColumnIndex currentcellRowColumnIndex;

        /// <summary>
        /// Where the last press landed; OnPointerReleased compares the release point with it to
        /// decide whether a touch counts as a tap.
        /// </summary>
        private Point pointerPressedPosition;

        #endregion

        #region ctor

        /// <summary>
        /// Subscribes to the grid's cell click and selection events right away; if the model or its
        /// grid is null, no handlers are attached.
        /// </summary>
        public GraphicSelectionController(GraphicModel model)
        {
            this.model = model;
            WireEvents();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets an instance of Graphic model.
        /// </summary>
        internal GraphicModel Model
        {
            get { return model; }
        }

        /// <summary>
        /// Gets all the selected shape List
        /// </summary>
        public List<ShapeImpl> SelectedShapes
        {
            get { return Model.SelectedShapes; }
            // The setter replaces the model's list object itself, so a list passed in here becomes
            // the live selection.
            internal set { Model.SelectedShapes = value; }
        }

        #endregion

        #region Methods

        internal void AddSelection(List<ShapeImpl> shapes)
        {
            // ToList takes a copy, so the old list in the event arguments keeps its shapes after
            // SelectedShapes is cleared below.
            List<ShapeImpl> oldRanges = SelectedShapes.ToList();
            // Despite the variable name, a true result means the change is allowed to go ahead.
            bool canceled = RaiseSelectionChangingEvent(oldRanges, shapes, ActivationTrigger.Program);
            if (canceled)
            {
                this.SelectedShapes.Clear();
                this.SelectedShapes = shapes;
                RaiseSelectionChangedEvent(oldRanges, shapes, ActivationTrigger.Program);
            }
        }

        /// <summary>
        /// Only Pressed and Released are acted on; other pointer operations fall through the switch
        /// and do nothing.
        /// </summary>
        internal void HandlePointerOperations(GridPointerEventArgs args, GraphicCell cell)
        {
            switch (args.Operation)
            {
                case PointerOperation.Pressed:
                    this.OnPointerPressed(args.OriginalEventArgs as PointerRoutedEventArgs, cell);
                    break;
                case PointerOperation.Released:
                    this.OnPointerReleased(args.OriginalEventArgs as PointerRoutedEventArgs, cell);
                    break;
            }

        }

        internal void HandleKeyDown(KeyEventArgs e, GraphicCell cell)
        {
            bool ctrlkey = SelectionHelper.CheckControlKeyPressed();

            VirtualKey key = e.Key;
            switch (key)
            {
                // Ctrl+Tab is left unhandled so it can bubble up; plain Tab and Shift+Tab move
                // between shapes.
                case VirtualKey.Tab:
                    if (ctrlkey)
                        break;
                    ProcessTabKeyNavigation(cell);
                    e.Handled = true;
                    break;
                case VirtualKey.A: // Select all the shapes
                    if (ctrlkey)
                    {

                        SelectAllGraphicCells();
                        e.Handled = true;
                    }

                    break;
                case VirtualKey.Delete://delete the selected shapes
                    RemoveSelectedGraphicCells();
                    e.Handled = true;
                    break;
                // Escape marks the key handled even when the changing event refuses to empty the
                // selection.
                case VirtualKey.Escape://deselect the selected shapes
                    var newList = new List<ShapeImpl>();
                    var oldList = this.SelectedShapes.ToList();
                    bool canceled = RaiseSelectionChangingEvent(oldList, newList, ActivationTrigger.Program);
                    if (canceled)
                    {
                        this.SelectedShapes.Clear();
                        this.SelectedShapes = newList;
                        RaiseSelectionChangedEvent(oldList, newList, ActivationTrigger.Program);
                    }
                    e.Handled = true;
                    break;
                case VirtualKey.X: //cut
                    // Cut, copy and paste only run with Ctrl held and when the spreadsheet's
                    // graphic copy-paste helper reports the action as possible; otherwise the key
                    // stays unhandled.
                    if (ctrlkey && Model.Spreadsheet.GraphicCopyPaste.CanCutCopy())
                    {
                        Model.Spreadsheet.GraphicCopyPaste.Cut();
                        e.Handled = true;
                    }
                    break;
                case VirtualKey.C://copy
                    if (ctrlkey && Model.Spreadsheet.GraphicCopyPaste.CanCutCopy())
                    {
                        Model.Spreadsheet.GraphicCopyPaste.Copy();
                        e.Handled = true;
                    }
                    break;
                case VirtualKey.V: //paste
                    if (ctrlkey && Model.Spreadsheet.GraphicCopyPaste.CanPaste())
                    {
                        Model.Spreadsheet.GraphicCopyPaste.Paste();
                        e.Handled = true;
                    }
                    break;

            }
        }

        /// <summary>
        /// Raises the selection changing event.
        /// </summary>
        /// <param name="oldshapes">The old selected Shape List.</param>
        /// <param name="newshapes">The new selected Shape List.</param>
        /// <param name="trigger">The selection triggered type.</param>
        internal bool RaiseSelectionChangingEvent(List<ShapeImpl> oldshapes, List<ShapeImpl> newshapes, ActivationTrigger trigger)
        {
            // If the grid has a current cell, that cell gets the first say; when it returns false,
            // no changing event is raised and false is returned.
            if (model.SpreadsheetGrid.CurrentCell.HasCurrentCell)
            {
                if (!(Model.SpreadsheetGrid.CurrentCell.OnGraphicSelectionChanging()))
                    return false;
            }

            GraphicSelectionChangingEventArgs args = new GraphicSelectionChangingEventArgs()
            {
                OldSelectedShapes = oldshapes,
                NewSelectedShapes = newshapes,
                SelectionTrigger = trigger
            };

            // The model's result decides the outcome: true lets the caller apply the new
            // selection.
            return model.OnGraphicSelectionChanging(args);
        }

        /// <summary>
        /// Raises the selection changed event.
        /// </summary>
        /// <param name="oldshapes">The old selected Shape List.</param>
        /// <param name="newshapes">The new selected Shape List.</param>
        /// <param name="trigger">The selection triggered type.</param>
        internal void RaiseSelectionChangedEvent(List<ShapeImpl> oldshapes, List<ShapeImpl> newshapes, ActivationTrigger trigger)
        {

            // The stored index is only overwritten by a non-empty one, so a cell saved earlier
            // survives later changes made while no cell is current.
            if (!model.SpreadsheetGrid.CurrentCell.CellRowColumnIndex.IsEmpty)
            {
                currentcellRowColumnIndex = model.SpreadsheetGrid.CurrentCell.CellRowColumnIndex;
            }

            if (model.SpreadsheetGrid.SelectedRanges.Count > 0)
            {
                // The ranges are cloned because the grid's own selection is cleared just below.
                gridSelectedRanges = this.model.SpreadsheetGrid.SelectedRanges.Clone();
            }

            // This reads SelectedShapes after the caller has already assigned the new list, so
            // callers must update the selection before calling this method.
            if(SelectedShapes.Count > 0 && model.SpreadsheetGrid.SelectedRanges.Count>0)
            {
                model.SpreadsheetGrid.CurrentCell.RemoveCurrentCell();
                model.SpreadsheetGrid.SelectionController.ClearSelection();
            }

            // When the last shape has been deselected and ranges were saved earlier, the grid
            // selection is put back; for example Escape with one shape selected empties the list
            // and then restores the saved cells.
            if (SelectedShapes.Count <= 0 && gridSelectedRanges != null)
            {
                MoveSelectionToGrid();
            }

            GraphicSelectionChangedEventArgs args = new GraphicSelectionChangedEventArgs()
            {
                OldSelectedShapes = oldshapes,
                NewSelectedShapes = newshapes,
                SelectionTrigger = trigger
            };
            model.OnGraphicSelectionChanged(args);
            model.InvalidateGraphicVisual();
        }

        /// <summary>
        /// Returns true when there was nothing to clear or the clearing went ahead, and false only
        /// when the changing event refused it; grid event handlers use false to cancel their own
        /// action.
        /// </summary>
        internal bool ClearSelection(ActivationTrigger trigger)
        {
            if (this.SelectedShapes.Count > 0)
            {
                // Fire the Selection Changing event.
                List<ShapeImpl> oldshapes = SelectedShapes.ToList();
                List<ShapeImpl> newshapes = new List<ShapeImpl>();
                bool canceled = RaiseSelectionChangingEvent(oldshapes, newshapes, trigger);
                if (canceled)
                {
                    // Clear all the selected shapes. 
                    this.SelectedShapes = newshapes;

                    // Now fire the Selection Changed event.
                    RaiseSelectionChangedEvent(oldshapes, newshapes, trigger);

                    model.InvalidateGraphicVisual();

                    return true;
                }
                return false;
            }
            // With no shapes selected, no events are raised at all.
            return true;
        }

        /// <summary>
        /// Cycles focus through the model's graphic objects in list order, wrapping at both ends,
        /// and makes the next one the only selected shape.
        /// </summary>
        protected virtual void ProcessTabKeyNavigation(GraphicCell cell)
        {
            bool isBack = SelectionHelper.CheckShiftKeyPressed();
            var activationTrigger = ActivationTrigger.Program;
            ShapeImpl nextShape = null;
            // Objects are matched by Name, so the first object whose name matches the cell's is
            // used; FindIndex yields -1 when none matches.
            int index = model.GraphicObjects.FindIndex(obj => (obj.Name == cell.GraphicObject.Name));
            if (isBack)
            {
                int indexback = index - 1;

                if (indexback == index)
                    return;

                // Wraps to the last object; with three objects and index 0, Shift+Tab gives -1,
                // which becomes 2. An index of -1 gives -2 and also lands on the last object.
                if (indexback < 0)
                {
                    indexback = model.GraphicObjects.Count - 1;
                }
                nextShape = model.GraphicObjects[indexback].Shape;
            }
            else
            {
                int indexfwd = index + 1;

                if (indexfwd == index)
                    return;

                // Wraps to the first object; with three objects and index 2, Tab gives 3, which
                // becomes 0. An index of -1 moves to 0.
                if (indexfwd > model.GraphicObjects.Count - 1)
                {
                    indexfwd = 0;
                }
                nextShape = model.GraphicObjects[indexfwd].Shape;
            }


            if (nextShape == null)
            {
                return;
            }

            var newList = new List<ShapeImpl>() { nextShape };
            var oldList = this.SelectedShapes.ToList();
            var canceled = RaiseSelectionChangingEvent(oldList, newList, activationTrigger);
            if (canceled)
            {
                // The shape is scrolled into view and focused before the selection lists are
                // swapped.
                BringShapeIntoView(nextShape);
                this.SelectedShapes.Clear();
                this.SelectedShapes = newList;
                RaiseSelectionChangedEvent(oldList, newList, activationTrigger);
            }

        }

        /// <summary>
        /// Occurs when pointer is pressed within graphic cell and selects its shape.
        /// </summary>
        /// <param name="args">The graphic cell pointer event args.</param>
        /// <param name="cell">The graphic cell.</param>
        protected virtual void OnPointerPressed(PointerRoutedEventArgs args, GraphicCell cell)
        {
            // Any grid popup is hidden on every press, even when the press is then ignored.
            Model.Spreadsheet.ActiveGrid.ShowHidePopup(false);
            if (cell == null || cell.GraphicObject.Shape == null)
            {
                return;
            }
            // The press point is always recorded, but for touch the selection waits until release
            // so the gesture can be told apart from a drag.
            this.pointerPressedPosition = SelectionHelper.GetPointPosition(args);
            if (args.Pointer.PointerDeviceType != PointerDeviceType.Touch)
                ProcessPointerSelection(args, cell);
        }

        /// <summary>
        /// Occurs when pointer is released within graphic cell and selects its shape on touch.
        /// </summary>
        /// <param name="args">The graphic cell pointer event args.</param>
        /// <param name="cell">The graphic cell.</param>
        protected virtual void OnPointerReleased(PointerRoutedEventArgs args, GraphicCell cell)
        {
            // The comparison uses the position from the last press recorded by OnPointerPressed.
            var releasedPoint = (args != null) ? SelectionHelper.GetPointPosition(args) : default(Point);
            double xSelectionDifference = Math.Abs(releasedPoint.X - this.pointerPressedPosition.X);
            double ySelectionDifference = Math.Abs(releasedPoint.Y - this.pointerPressedPosition.Y);
            // A touch release selects when either axis moved less than 2.5; a press at (10,10) and
            // release at (30,11) differ by 20 and 1, so the 1 on Y is enough to select.
            if (args.Pointer.PointerDeviceType == PointerDeviceType.Touch && (xSelectionDifference < 2.5 || ySelectionDifference < 2.5))
                ProcessPointerSelection(args, cell);
        }

        /// <summary>
        /// Replays each saved range onto the grid, moving the current cell back to the saved index
        /// before each one, and then gives the grid keyboard focus.
        /// </summary>
        private void MoveSelectionToGrid()
        {
            if (gridSelectedRanges != null)
            foreach (var range in gridSelectedRanges)
            {
                model.SpreadsheetGrid.CurrentCell.MoveCurrentCell(currentcellRowColumnIndex);
                model.SpreadsheetGrid.SelectionController.ClearSelection();
                model.SpreadsheetGrid.SelectionController.AddSelection(range);
            }
            model.SpreadsheetGrid.Focus(FocusState.Programmatic);
            // Dropping the saved ranges stops the same selection from being restored a second
            // time.
            gridSelectedRanges = null;
        }

        /// <summary>
        /// Deletes the selected shapes directly, without raising the selection changing or changed
        /// events.
        /// </summary>
        internal void RemoveSelectedGraphicCells()
        {
            // Entries are removed from the model's list first, then each shape is removed through
            // its own Remove call.
            model.GraphicObjects.RemoveAll((obj) => this.SelectedShapes.Contains(obj.Shape));
            this.SelectedShapes.ForEach(shape =>
            {
                shape.Remove();
    
            });
            // Grid selection is restored before the list is cleared, with whatever ranges were
            // saved when the shapes became selected.
            MoveSelectionToGrid();
            this.SelectedShapes.Clear();
        }

        private void SelectAllGraphicCells()
        {
            // Builds the new selection from every graphic object in model order, selecting all
            // shapes at once through the usual changing and changed events.
            List<ShapeImpl> newshapes = model.GraphicObjects.Select(cell => cell.Shape).ToList();
            List<ShapeImpl> oldshapes = this.SelectedShapes.ToList();
            bool canceled = RaiseSelectionChangingEvent(oldshapes, newshapes, ActivationTrigger.Program);
            if (canceled)
            {
                this.SelectedShapes.Clear();
                SelectedShapes = newshapes;
                RaiseSelectionChangedEvent(oldshapes, newshapes, ActivationTrigger.Program);
            }
        }

        /// <summary>
        /// Records the cell's object as the renderer's current one; cells without a renderer are
        /// skipped.
        /// </summary>
        internal void SetCurrentGraphicObject(GraphicCell cell)
        {
            if (cell.Renderer != null)
            {
                cell.Renderer.CurrentGraphicObject = cell.GraphicObject;
            }
        }
        #endregion

        #region Helpers

        //For Shift + Tab navigation and Tab navigation for switching between shapes
        private async void BringShapeIntoView(ShapeImpl shape)
        {
            // Looks up the realised graphic cell by shape name; a cell that is not alive or is
            // hidden is treated as off screen.
            var shapeGraphicCell = this.model.SpreadsheetGrid.Container.GraphicsPanel.AliveGraphicCells.Find(c => c.GraphicObject.Name == shape.Name);
            if (shapeGraphicCell == null || shapeGraphicCell.Visibility != Visibility.Visible)
            {
                // Scrolls so the shape's bottom-right anchor cell is shown, which brings the
                // lower-right corner of the shape into view.
                this.model.SpreadsheetGrid.ScrollInView(new Syncfusion.UI.Xaml.Grid.ScrollAxis.RowColumnIndex(shape.BottomRow, shape.RightColumn));
                // The lookup is queued on the grid's dispatcher rather than run straight after
                // scrolling; if the cell still is not alive then, nothing is focused.
                await model.SpreadsheetGrid.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
                {
                    var graphicCell = this.model.SpreadsheetGrid.Container.GraphicsPanel.AliveGraphicCells.Find(c => c.GraphicObject.Name == shape.Name);
                    if (graphicCell != null)
                    {
                        graphicCell.SetFocus();
                        SetCurrentGraphicObject(graphicCell);
                    }
                });
            }
            else
            {
                shapeGraphicCell.SetFocus();
                SetCurrentGraphicObject(shapeGraphicCell);
            }
        }

        #endregion

        #region WireEvents & UnWire Events

        /// <summary>
        /// Wires the events associated with the model.
        /// </summary>
        private void WireEvents()
        {
            // Without a model or grid there is nothing to subscribe to, so construction still
            // succeeds.
            if (model == null || model.SpreadsheetGrid == null)
                return;

            this.model.SpreadsheetGrid.CellClick += new GridCellClickEventHandler(CellGrid_CellClick);
            this.model.SpreadsheetGrid.SelectionChanging += new SelectionChangingEventHandler(Grid_SelectionChanging);
        }

        /// <summary>
        /// Unwires the events associated with the model.
        /// </summary>
        private void UnWireEvents()
        {
            if (model == null || model.SpreadsheetGrid == null)
                return;

            // Removal works because delegates built from the same instance method and target
            // compare equal.
            this.model.SpreadsheetGrid.CellClick -= new GridCellClickEventHandler(CellGrid_CellClick);
            this.model.SpreadsheetGrid.SelectionChanging -= new SelectionChangingEventHandler(Grid_SelectionChanging);
        }

        private void CellGrid_CellClick(object sender, GridCellClickEventArgs args)
        {

            // A cell click is cancelled only when clearing the selected shapes was refused.
            args.Cancel = !ClearSelection(ActivationTrigger.Pointer);

        }

        private void Grid_SelectionChanging(object sender, SelectionChangingEventArgs e)
        {
            // Only selections that produce a non-empty active range clear the shapes.
            if (e.NewRanges.ActiveRange != GridRangeInfo.Empty)
            {
                bool clearSelectionCanceled = !ClearSelection(e.SelectionTrigger);
                // An earlier cancellation by another handler is never overwritten, so a refusal
                // here can only add a cancel.
                if (!e.Cancel)
                {
                    e.Cancel = clearSelectionCanceled;
                }
            }
        }

        /// <summary>
        /// Process the point selection.
        /// </summary>
        /// <param name="args">The graphic cell pointer event args.</param>
        /// <param name="cell">The graphic cell.</param>
        private void ProcessPointerSelection(PointerRoutedEventArgs args, GraphicCell cell)
        {
            ActivationTrigger activationTrigger = ActivationTrigger.Pointer;
            bool ctrlkey = SelectionHelper.CheckControlKeyPressed();
            bool shiftkey = SelectionHelper.CheckShiftKeyPressed();

            // With Ctrl or Shift held, the clicked shape is toggled: removed if selected, added
            // otherwise, and the rest of the selection is kept.
            if (ctrlkey || shiftkey)
            {
                var oldshapes = this.SelectedShapes.ToList();
                var newshapes = this.SelectedShapes.ToList();
                if (this.SelectedShapes.Contains(cell.GraphicObject.Shape))
                {
                    newshapes.Remove(cell.GraphicObject.Shape);
                    var canceled = RaiseSelectionChangingEvent(oldshapes, newshapes, activationTrigger);
                    if (canceled)
                    {
                        this.SelectedShapes = newshapes;
                        RaiseSelectionChangedEvent(oldshapes, newshapes, activationTrigger);
                    }
                }
                else
                {
                    newshapes.Add(cell.GraphicObject.Shape);
                    var canceled = RaiseSelectionChangingEvent(oldshapes, newshapes, activationTrigger);
                    if (canceled)
                    {
                        this.SelectedShapes = newshapes;
                        RaiseSelectionChangedEvent(oldshapes, newshapes, activationTrigger);
                    }
                }
            }
            else
            {
                // A plain click on a shape that is already selected leaves the whole selection as
                // it is, so a multi-selection survives.
                if (SelectedShapes.Contains(cell.GraphicObject.Shape))
                {
                    return;
                }
                else
                {
                    var newList = new List<ShapeImpl>() { cell.GraphicObject.Shape };
                    var oldList = this.SelectedShapes.ToList();
                    var canceled = RaiseSelectionChangingEvent(oldList, newList, activationTrigger);
                    if (canceled)
                    {
                        this.SelectedShapes.Clear();
                        this.SelectedShapes = newList;
                        RaiseSelectionChangedEvent(oldList, newList, activationTrigger);
                    }
                }

            }
            // The renderer's current object is only set when exactly one shape ended up selected.
            if (SelectedShapes.Count == 1)
                SetCurrentGraphicObject(cell);
        }

        #endregion

        /// <summary>
        /// Standard dispose pattern: the finalizer is suppressed after managed cleanup.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources used by the controller and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><b>True</b> to release both managed and unmanaged resources; <b>False</b> to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unsubscribing first stops grid events from reaching the controller after the
                // model reference is dropped.
                UnWireEvents();
                model = null;
            }

        }
    }
}
