using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using System;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;

namespace Syncfusion.UI.Xaml.Spreadsheet.GraphicCells
{
    /// <summary>
    /// Used to render the visual Graphic instance I,e, Graphic object.
    /// </summary>
    public class GraphicCellControl : ContentControl, IDisposable
    {
        /// <summary>
        /// The graphic model.
        /// </summary>
        internal GraphicModel GraphicModel;

        /// <summary>
        /// The graphic cell.
        /// </summary>
        internal GraphicCell GraphicCell;

        /// <summary>
        /// The graphic selection control.
        /// </summary>
        internal GraphicSelectionControl selectionControl;

        /// <summary>
        /// The instance of border.
        /// </summary>
        private Border border;

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphicCellControl"/> class.
        /// </summary>
        public GraphicCellControl()
        {
            // Ties the control to the implicit style keyed on this type, so the template that
            // supplies PART_Border is the one applied.
            DefaultStyleKey = typeof(GraphicCellControl);
        }

        /// <summary>
        /// Identifies the isSelected dependency property.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register(
                nameof(IsSelected), 
                typeof(bool), 
                typeof(GraphicCellControl), 
                new PropertyMetadata(false));

        /// <summary>
        /// Gets or sets a value indicating whether cell is in selection or not.
        /// </summary>
        public bool IsSelected
        {
            get => (bool)GetValue(IsSelectedProperty);
            set => SetValue(IsSelectedProperty, value);
        }

        /// <summary>
        /// Called before the <see cref="E:System.Windows.Controls.Control.ApplyTemplate" /> event occurs.
        /// </summary>
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The cast yields null when the template has no element of that name or type, so any
            // later use of border has to allow for null.
            this.border = GetTemplateChild("PART_Border") as Border;
        }

        /// <summary>
        /// Invoked whenever an unhandled <see cref="E:System.Windows.Controls.Control.PointerPressed" /> event reaches this element in its route.
        /// </summary>
        /// <param name="e">The <see cref="T:Windows.UI.Xaml.Input.PointerRoutedEventArgs" /> instance containing the event data.</param>
        protected override async void OnPointerPressed(PointerRoutedEventArgs e)
        {
            var sheet = this.GraphicModel.SpreadsheetGrid.Worksheet;
            // When the sheet forbids editing objects, the press is swallowed before any controller
            // sees it, so protected objects can be neither selected nor moved. A null worksheet
            // does not block the press.
            if (sheet != null && !GridExcelHelper.CanEditObjects(sheet))
            {
                e.Handled = true;
                return;
            }

            // The renderer gets the first chance at the press; only when it reports the press
            // unhandled do the move/resize and selection controllers act on it.
            if (!await this.GraphicCell.Renderer.HandlePointerOperations(this, new GridPointerEventArgs(PointerOperation.Pressed, e)))
            {
                this.GraphicModel.MoveResizeController.OnPointerPressed(this, e);
                this.GraphicModel.GraphicSelectionController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Pressed, e), this.GraphicCell);
            }

            // With Ctrl held the control takes pointer focus and marks the event handled, so the
            // press does not reach the grid underneath.
            if (SelectionHelper.CheckControlKeyPressed())
            {
                this.Focus(FocusState.Pointer);
                e.Handled = true;
            }

            if (e.GetCurrentPoint(null).Properties.IsRightButtonPressed)
            {
                // The grid's context menu is set up on right-click before the check below, which
                // needs CellContextMenu to be non-null.
                this.GraphicModel.SpreadsheetGrid.InitializeContextMenu();
            }

            // The graphic menu is skipped while a cell is in edit mode, so a press on the object
            // does not replace the editor's menu.
            if (this.GraphicModel.SpreadsheetGrid.CellContextMenu != null && !this.GraphicModel.SpreadsheetGrid.CurrentCell.IsEditing)
            {
                this.OnGraphicCellContextMenuOpening(e);
            }
        }

        /// <summary>
        /// Invoked when an unhandled <see cref="E:System.Windows.Controls.Control.PointerMoved" /> event reaches an element in its route that is derived from this class.
        /// </summary>
        /// <param name="e">The <see cref="T:Windows.UI.Xaml.Input.PointerRoutedEventArgs" /> instance containing the event data.</param>
        protected override void OnPointerMoved(PointerRoutedEventArgs e)
        {
            var sheet = this.GraphicModel.SpreadsheetGrid.Worksheet;
            // Moves follow the same protection rule as presses, so no drag can start or continue
            // on a protected sheet.
            if (sheet != null && !GridExcelHelper.CanEditObjects(sheet))
            {
                e.Handled = true;
                return;
            }

            this.GraphicModel.MoveResizeController.OnPointerMoved(this, e);

            // The renderer is called after the move/resize controller, and its result is not
            // awaited or used.
            this.GraphicCell.Renderer.HandlePointerOperations(this, new GridPointerEventArgs(PointerOperation.Moved, e));
        }

        /// <summary>
        /// Invoked when an unhandled <see cref="E:System.Windows.Controls.Control.PointerReleased" /> event reaches an element in its route that is derived from this class.
        /// </summary>
        /// <param name="e">The <see cref="T:Windows.UI.Xaml.Input.PointerRoutedEventArgs" /> instance containing the event data.</param>
        protected override void OnPointerReleased(PointerRoutedEventArgs e)
        {
            var sheet = this.GraphicModel.SpreadsheetGrid.Worksheet;
            // Releases on a protected sheet are swallowed before the controllers see them.
            if (sheet != null && !GridExcelHelper.CanEditObjects(sheet))
            {
                e.Handled = true;
                return;
            }

            this.GraphicModel.MoveResizeController.OnPointerReleased(this, e);
            this.GraphicCell.Renderer.HandlePointerOperations(this, new GridPointerEventArgs(PointerOperation.Released, e));
            this.GraphicModel.GraphicSelectionController.HandlePointerOperations(new GridPointerEventArgs(PointerOperation.Released, e), this.GraphicCell);
            // Focus is taken on release so the keyboard handling in OnKeyDown applies to this
            // object afterwards.
            this.Focus(FocusState.Pointer);
        }

        /// <summary>
        /// Invoked when an unhandled <see cref="E:System.Windows.Controls.Control.PointerExited" /> event reaches an element in its route that is derived from this class.
        /// </summary>
        /// <param name="e">The <see cref="T:Windows.UI.Xaml.Input.PointerRoutedEventArgs" /> instance containing the event data.</param>
        protected override void OnPointerExited(PointerRoutedEventArgs e)
        {
            var sheet = this.GraphicModel.SpreadsheetGrid.Worksheet;
            if (sheet != null && !GridExcelHelper.CanEditObjects(sheet))
            {
                e.Handled = true;
                return;
            }

            this.GraphicModel.MoveResizeController.OnPointerExited(this, e);
        }

        /// <summary>
        /// Invoked when a graphic cell context menu is opening.
        /// </summary>
        /// <param name="e">Provides the event arguments.</param>
        private void OnGraphicCellContextMenuOpening(Windows.UI.Xaml.Input.PointerRoutedEventArgs e)
        {
            var spreadsheetGrid = this.GraphicModel.SpreadsheetGrid;
            var args = new GraphicCellContextMenuOpeningEventArgs(this.GraphicCell.GraphicObject.Shape);
            this.GraphicModel.SpreadsheetGrid.OnGraphicCellContextMenuOpening(args);
            // A handler's menu replaces the grid's menu only when it has at least one item; an
            // empty or null menu keeps the default.
            if (args.GraphicContextMenu != null && args.GraphicContextMenu.Items.Count > 0)
            {
                this.GraphicModel.SpreadsheetGrid.CellContextMenu = args.GraphicContextMenu;
            }

            var contextMenu = spreadsheetGrid.CellContextMenu;
            // Right-click opens the menu, while a left press only hides an open one; other buttons
            // leave the popup as it is.
            if (e.GetCurrentPoint(null).Properties.IsRightButtonPressed)
            {
                var rightClickPosition = e.GetCurrentPoint(spreadsheetGrid);
                // The grid's own origin in window coordinates is added to the grid-relative click
                // point, because SetPopupOffset takes window coordinates. For example, a click at
                // (40, 25) in a grid placed at (200, 100) gives an offset of (240, 125).
                var pt = spreadsheetGrid.TransformToVisual(null)
                            .TransformPoint(new Windows.Foundation.Point(0, 0));
                spreadsheetGrid.CellContextMenu.CellGrid = spreadsheetGrid;
                spreadsheetGrid.OpenGraphicCellContextMenu(this.GraphicCell.GraphicObject.Shape);
                contextMenu.AddItemsListView();
                contextMenu.SetPopupOffset(rightClickPosition.Position.X + pt.X, rightClickPosition.Position.Y + pt.Y);
            }
            else if (e.GetCurrentPoint(null).Properties.IsLeftButtonPressed)
            {
                contextMenu.ShowHidePopup(false);
            }

            // The event's Handled flag follows the handler's choice, so the press keeps routing
            // unless a handler stops it.
            e.Handled = args.Handled;
        }

        /// <summary>
        /// Occurs when a hold interaction on the control is starting, continuing, completing, or canceling.
        /// </summary>
        /// <param name="e">Provides the event arguments for this event.</param>
        protected override void OnHolding(HoldingRoutedEventArgs e)
        {
            // Only a completed hold opens the menu, so a long press shows it once rather than on
            // every holding state.
            if (e.HoldingState == HoldingState.Completed)
            {
                var grid = this.GraphicModel.SpreadsheetGrid;
                var position = e.GetPosition(grid);
                var pt = grid.TransformToVisual(null)
                               .TransformPoint(new Windows.Foundation.Point(0, 0));
                position.X += pt.X;
                position.Y += pt.Y;

                grid.OpenGraphicCellContextMenu(this.GraphicCell.GraphicObject.Shape);
                var contextMenu = grid.CellContextMenu;
                // A null menu skips the popup setup after OpenGraphicCellContextMenu.
                if (contextMenu != null)
                {
                    contextMenu.CellGrid = grid;
                    contextMenu.AddItemsListView();
                    contextMenu.SetPopupOffset(position.X, position.Y);
                }
            }

            base.OnHolding(e);
        }

        /// <summary>
        /// Called before the <see cref="E:UIElement.KeyDown" /> event occurs.
        /// </summary>
        /// <param name="e">The data for the event.</param>
        protected override void OnKeyDown(Windows.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            // Keys go first to the renderer, then to move/resize; the selection controller gets
            // the key only when neither takes it.
            if (!this.GraphicCell.Renderer.ShouldTryToHandleKeyDown(this, e) && !this.GraphicModel.MoveResizeController.HandleKeyDown(e, this))
            {
                this.GraphicModel.GraphicSelectionController.HandleKeyDown(e, this.GraphicCell);
            }

            // The menu key runs the opening event before the menu is built, so a menu supplied by
            // a handler is the one shown.
            if (e.Key == VirtualKey.Application)
            {
                var spreadsheetGrid = this.GraphicModel.SpreadsheetGrid;
                if (spreadsheetGrid.CellContextMenu == null)
                {
                    spreadsheetGrid.InitializeContextMenu();
                }

                var args = new GraphicCellContextMenuOpeningEventArgs(this.GraphicCell.GraphicObject.Shape);
                spreadsheetGrid.OnGraphicCellContextMenuOpening(args);
                if (args.GraphicContextMenu != null && args.GraphicContextMenu.Items.Count > 0)
                {
                    this.GraphicModel.SpreadsheetGrid.CellContextMenu = args.GraphicContextMenu;
                }

                e.Handled = args.Handled;

                var contextMenu = spreadsheetGrid.CellContextMenu;
                // A null menu skips the popup setup, as in the hold path.
                if (contextMenu == null)
                {
                    return;
                }

                var shape = this.GraphicCell.GraphicObject.Shape;
                spreadsheetGrid.CellContextMenu.CellGrid = spreadsheetGrid;
                spreadsheetGrid.OpenGraphicCellContextMenu(shape);
                contextMenu.AddItemsListView();
                var pt = spreadsheetGrid.TransformToVisual(null)
                            .TransformPoint(new Windows.Foundation.Point(0, 0));
                // With no pointer position available, the popup is anchored at the shape's
                // top-left, moved into window coordinates by the grid's origin.
                contextMenu.SetPopupOffset(shape.Left + pt.X, shape.Top + pt.Y);
            }
        }

        /// <summary>
        /// Performs the dispose.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all the resources.
        /// </summary>
        /// <param name="disposing">True for disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Called with false, nothing is released and only the managed references are left
            // alone.
            if (!disposing)
            {
                return;
            }

            // References are dropped so that pointer and key handlers are not expected to run
            // after disposal, since they use GraphicModel and GraphicCell without null checks.
            this.GraphicModel = null;
            this.GraphicCell = null;
            if (this.selectionControl != null)
            {
                this.selectionControl = null;
            }
        }
    }
}
