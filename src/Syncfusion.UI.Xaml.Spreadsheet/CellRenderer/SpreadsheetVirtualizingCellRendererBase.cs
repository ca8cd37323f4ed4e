/*
 * A generic base for spreadsheet cell renderers that places either a read-only display element D
 * or an editor E inside a GridCell, and pools detached elements so scrolling reuses them instead
 * of building new ones. OnPrepareUIElements and UpdateCellStyle choose display or edit mode from
 * SupportRenderOptimization, the isInEdit flag and UseOnlyRendererElement. BeginEdit and EndEdit
 * swap the cell's content between the two kinds. Each element is taken from its bin or from a
 * factory hook, filled by an abstract OnInitialize method, then wired. On unload it is unwired
 * before it goes back into its bin. ApplyEditCellStyle and ApplyCellStyle copy an XlsIO style's
 * font, colour, alignment and rotation onto the XAML element.
 */
namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    using Syncfusion.UI.Xaml.CellGrid;
    using Syncfusion.UI.Xaml.Grid.ScrollAxis;
    using Syncfusion.UI.Xaml.Spreadsheet.Converter;
    using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
    using Syncfusion.XlsIO;
    using System;
    using Windows.UI;
    using Windows.UI.Core;
    using Windows.UI.Text;
    using Windows.UI.Xaml;
    using Windows.UI.Xaml.Controls;
    using Windows.UI.Xaml.Media;
    using GridCell = Syncfusion.UI.Xaml.CellGrid.GridCell;
    using GridHeaderCell = Syncfusion.UI.Xaml.CellGrid.GridHeaderCell;
    using HorizontalAlignment = Windows.UI.Xaml.HorizontalAlignment;
    using Rect = Windows.Foundation.Rect;
    using Size = Windows.Foundation.Size;
    using TextAlignment = Windows.UI.Xaml.TextAlignment;
    using TextBox = Windows.UI.Xaml.Controls.TextBox;
    using Thickness = Windows.UI.Xaml.Thickness;
    using UIElement = Windows.UI.Xaml.UIElement;
    using VerticalAlignment = Windows.UI.Xaml.VerticalAlignment;

    /// <summary>
    /// An abstract class to represents the virtualized excel cell renderer.
    /// </summary>
    /// <typeparam name="D">Spreadsheet display element</typeparam>
    /// <typeparam name="E">Editable element</typeparam>
    public abstract class SpreadsheetVirtualizingCellRendererBase<D, E> : SpreadsheetCellRendererBase
       where D : FrameworkElement, new()
       where E : FrameworkElement, new()
    {
        #region Fields and Constructors

        /// <summary>
        /// Defaults to pooling on. Turning it off makes the CreateOr methods always call the
        /// factory hooks and stops unloads from pooling, but elements already in the bins stay
        /// there until ClearRecycleBin or Dispose.
        /// </summary>
        private bool allowRecycle = true;

        /// <summary>
        /// Defines display recycle bin
        /// </summary>
        protected VirtualizingCellUIElementBin<D> DisplayRecycleBin = new VirtualizingCellUIElementBin<D>();

        /// <summary>
        /// Defines template recycle bin
        /// </summary>
        protected VirtualizingCellUIElementBin<ContentControl> TemplateRecycleBin = new VirtualizingCellUIElementBin<ContentControl>();

        /// <summary>
        /// Defines edit element recycle bin
        /// </summary>
        protected VirtualizingCellUIElementBin<E> EditRecycleBin = new VirtualizingCellUIElementBin<E>();

        /// <summary>
        ///  Initializes a new instance of the <see cref="SpreadsheetVirtualizingCellRendererBase{D, E}"/> class.
        /// </summary>
        public SpreadsheetVirtualizingCellRendererBase()
        {
        }        
       
        #endregion

        #region Public Members

        /// <summary>
        /// Gets or Sets a value indicating whether recycle the element.
        /// </summary>
        /// <value>The value of <c>boolean</c>.</value>
        public bool AllowRecycle
        {
            get
            {
                return this.allowRecycle;
            }
            set
            {
                this.allowRecycle = value;
            }
        }

        #endregion

        #region Virtualization and Recyling 

        /// <inheritdoc/>     
        protected sealed override GridCell OnPrepareUIElements(RowColumnIndex cellRowColumnIndex, GridCell cellContainer, SpreadsheetColumn column, bool isInEdit)
        {
            // Stays null only when display mode returns early for an empty cell; otherwise one of
            // the two branches below assigns it.
            FrameworkElement element = null;

            // When UseOnlyRendererElement is set, no container is built and a null cellContainer
            // stays null, because the renderer element itself is returned below.
            if (cellContainer == null && !this.UseOnlyRendererElement)
            {
                cellContainer = new GridCell(this.Grid);
            }

            // Display mode needs render optimization, a cell not in edit, and a container. Every
            // other combination, including all UseOnlyRendererElement renderers, goes to the edit
            // branch.
            if (this.SupportRenderOptimization && !isInEdit && !this.UseOnlyRendererElement)
            {
                //// view cell
                if (string.IsNullOrEmpty(column.DisplayText))
                {
                    // No display element is created or taken from the bin for an empty cell. The
                    // container comes back as it was passed, so any content it already holds is
                    // left untouched here.
                    return cellContainer;
                }

                // The element is initialized before it is wired, so the hooks that initialize it
                // run before any handlers are attached.
                element = this.CreateOrDisplayRecycleUIElement();
                this.InitializeDisplayElement(cellRowColumnIndex, element as D, column);
                this.WireDisplayUIElement(element as D);
            }
            else
            {
                //// edit cell
                element = this.CreateOrEditRecycleUIElement();
                this.InitializeEditElement(cellRowColumnIndex, element as E, column);
                this.WireEditUIElement(element as E);
            }

            if (!this.UseOnlyRendererElement && cellContainer != null && element != null)
            {
                // The template is cleared before Content is set, so the container shows the
                // element directly rather than through a leftover DataTemplate.
                cellContainer.ContentTemplate = null;
                cellContainer.Content = element;
            }

            if (this.UseOnlyRendererElement)
            {
                // In this mode the element always comes from the edit branch. E must therefore be
                // a GridHeaderCell subtype, or this cast throws.
                return (GridHeaderCell)element;
            }

            return cellContainer;
        }        

        /// <inheritdoc/>
        public sealed override void UpdateCellStyle(RowColumnIndex cellRowColumnIndex, GridCell uiElement, SpreadsheetColumn column, bool isInEdit)
        {
            // Unlike OnPrepareUIElements, this test does not look at UseOnlyRendererElement.
            if (this.SupportRenderOptimization && !isInEdit)
            {
                // A null DisplayText passes this test. If the cell has no content,
                // OnPrepareUIElements then returns early through its IsNullOrEmpty check, so no
                // element is added.
                if (column.DisplayText != string.Empty)
                {
                    if (uiElement.Content != null)
                    {
                        // The cast requires the existing content to be a D; content of another
                        // type throws here.
                        this.OnUpdateCellStyle(cellRowColumnIndex, (D)uiElement.Content, column);
                        return;
                    }
                    else
                    {
                        // The cell has text but no element yet, for example after an earlier
                        // empty-text unload. The element is built and initialized from scratch, so
                        // no separate style update is needed.
                        this.OnPrepareUIElements(cellRowColumnIndex, uiElement, column, isInEdit);
                    }
                }
                else
                {
                    if (uiElement.Content != null)
                    {
                        // Text became empty, so the display element is unwired, pooled and removed
                        // rather than restyled.
                        this.OnUnloadUIElements(uiElement);
                    }
                }
            }
            else
            {
                if (this.UseOnlyRendererElement)
                {
                    // With UseOnlyRendererElement the GridCell is itself the editor. The as-cast
                    // passes null when the cell is not an E.
                    this.OnUpdateEditCellStyle(cellRowColumnIndex, uiElement as E, column);
                }
                else if (isInEdit || !this.SupportRenderOptimization)
                {
                    // The content is expected to be the E that OnPrepareUIElements placed in the
                    // edit branch.
                    this.OnUpdateEditCellStyle(cellRowColumnIndex, (E)uiElement.Content, column);
                }
            }
        }

        #endregion

        #region Editing

        /// <inheritdoc />
        public sealed override bool BeginEdit(RowColumnIndex cellRowColumnIndex, GridCell cellContainer, SpreadsheetColumn column)
        {
            // With no current-cell state there is nothing to switch, so editing is refused.
            if (!this.HasCurrentCellState)
            {
                return false;
            }

            // Only optimized renderers that own a container swap elements. Others leave the cell
            // as it is and just report IsInEditing.
            if (this.SupportRenderOptimization && !this.UseOnlyRendererElement)
            {
                E editElement = default(E);

                if (cellContainer == null)
                {
                    // Unlike OnPrepareUIElements, this container is created without a reference to
                    // the grid.
                    cellContainer = new GridCell();
                }

                //// unload the view mode UI
                this.UnloadDisplayUIElement(cellContainer, column.ExcelStyle);

                //// Instantiate and set EditElement
                editElement = this.CreateOrEditRecycleUIElement();
                // The display element is unloaded first, so it is back in DisplayRecycleBin before
                // the editor is taken from EditRecycleBin.
                this.InitializeEditElement(cellRowColumnIndex, editElement, column);
                this.WireEditUIElement(editElement);
                cellContainer.Content = editElement;

                ////Update the Edit mode
                this.OnEnteredEditMode(editElement);

                // Runs after OnEnteredEditMode, so the comment indicator and the tooltip follow
                // the editing state just recorded.
                cellContainer.UpdateCellComment(this.IsInEditing);
                this.Grid.CommentTooltipService.HideTooltipCommentPopup();
            }

            // Read after OnEnteredEditMode has updated the current-cell state, so an override of
            // that hook determines what is returned here.
            return this.IsInEditing;
        }

        /// <summary>
        /// Called when [entered edit mode].
        /// </summary>
        /// <param name="currentRendererElement">The current renderer element.</param>
        protected virtual void OnEnteredEditMode(UIElement currentRendererElement)
        {
            // Records the new editor in the current-cell state with the editing flag set to true.
            this.UpdateCurrentCellState(currentRendererElement, true);
        }

        /// <summary>
        /// Called when [editing complete].
        /// </summary>
        /// <param name="currentRendererElement">The current renderer element.</param>
        protected virtual void OnEditingComplete(UIElement currentRendererElement)
        {
            // Records the display element in the current-cell state with the editing flag set to
            // false; EndEdit reads IsInEditing right after this.
            this.UpdateCurrentCellState(currentRendererElement, false);    
        }

        /// <inheritdoc />
        public sealed override bool EndEdit(RowColumnIndex cellRowColumnIndex, GridCell cellContainer, SpreadsheetColumn column)
        {
            // Mirrors BeginEdit: without current-cell state, ending the edit reports failure.
            if (!this.HasCurrentCellState)
            {
                return false;
            }

            if (this.SupportRenderOptimization && this.IsInEditing)
            {
                // Focus is released before the editor is unwired and removed from the cell.
                this.SetFocus(false);

                D displayElement = default(D);

                //// Unload the EditElement from the visual tree
                this.UnloadEditUIElement(cellContainer);

                //// Create/Recycle DynamicElement or DisplayElement
                displayElement = this.CreateOrDisplayRecycleUIElement();

                // The text is fetched from the grid by row and column index, while the display
                // element is filled from the column model on the next call.
                var text = this.Grid.GetDisplayText(cellRowColumnIndex.RowIndex, cellRowColumnIndex.ColumnIndex);
                //// Initialize DynamicElement or DisplayElement from Model
                this.InitializeDisplayElement(cellRowColumnIndex, displayElement, column);

                //// Attach all events to DynamicElement or DisplayElement
                this.WireDisplayUIElement(displayElement);

                //// Update the View Mode
                cellContainer.Content = displayElement;

                // Must run last, because the return value below depends on the state this call
                // records.
                this.OnEditingComplete(displayElement);
            }

            // True means the cell left edit mode. When render optimization is off, nothing is
            // swapped and the result reflects only the current-cell state.
            return !this.IsInEditing;
        }

        #endregion

        #region Event Handling Methods

        /// <inheritdoc/>
        protected override void OnUnloadUIElements(GridCell uiElement)
        {
            // Nothing to unload for a missing container.
            if (uiElement == null)
            {
                return;
            }

            // The element is unwired and removed whether or not recycling is on; only pooling it
            // depends on AllowRecycle.
            if (!this.UseOnlyRendererElement)
            {
                // A display-mode cell holds a D in its Content; the style argument plays no part
                // in unloading.
                this.UnloadDisplayUIElement(uiElement, null);
            }
            else
            {
                // With UseOnlyRendererElement only an E found in the container's Content is
                // pooled.
                this.UnloadEditUIElement(uiElement);
            }
        }

        /// <inheritdoc />
        protected override void OnArrange(RowColumnIndex cellRowColumnIndex, UIElement uiElement, Rect cellRect)
        {
            // The element receives the whole cell rectangle with no inset.
            uiElement.Arrange(cellRect);
        }

        /// <inheritdoc />
        protected override void OnMeasure(RowColumnIndex cellRowColumnIndex, UIElement uiElement, Size availableSize)
        {
            // The available size is passed through unchanged, so the element measures against the
            // full cell.
            uiElement.Measure(availableSize);
        }

        /// <inheritdoc />
        public override void ClearRecycleBin()
        {
            // The null checks let this run after Dispose, which sets the bins to null.
            if (this.DisplayRecycleBin != null)
            {
                // Clear removes every renderer's queue in the bin, together with its weak
                // references.
                this.DisplayRecycleBin.Clear();
            }

            if (this.EditRecycleBin != null)
            {
                this.EditRecycleBin.Clear();
            }

            if (this.TemplateRecycleBin != null)
            {
                this.TemplateRecycleBin.Clear();
            }
        }

        #endregion

        #region Memory Management Methods

        /// <inheritdoc />
        protected override void Dispose(bool disposing)
        {
            // Each bin is emptied and dropped, so the pooled elements are no longer referenced by
            // this renderer.
            if (this.DisplayRecycleBin != null)
            {
                this.DisplayRecycleBin.Clear();
                this.DisplayRecycleBin = null;
            }

            if (this.TemplateRecycleBin != null)
            {
                this.TemplateRecycleBin.Clear();
                this.TemplateRecycleBin = null;
            }

            if (this.EditRecycleBin != null)
            {
                this.EditRecycleBin.Clear();
                this.EditRecycleBin = null;
            }

            // Current-cell state is reset before the base class disposes.
            this.ResetCurrentCellState();

            base.Dispose(disposing);
        }

        #endregion

        #region Virtual Methods

        /// <summary>
        /// Override to create <see cref="T:E"/> instance.
        /// </summary>
        /// <returns></returns>
        protected virtual E OnCreateEditUIElement()
        {
            // The default factory uses the new() constraint. Overrides can return a preconfigured
            // editor, which the recycle path then reuses.
            return new E();
        }

        /// <summary>
        /// Override to create <see cref="T:D"/> instance.
        /// </summary>
        /// <returns></returns>
        protected virtual D OnCreateDisplayUIElement()
        {
            // Called only when the display bin gives nothing back, or when recycling is off.
            return new D();
        }

        /// <summary>
        /// Override to create <see cref="ContentControl"/> as template instance.
        /// </summary>
        /// <returns></returns>
        protected virtual ContentControl OnCreateTemplateUIElement()
        {
            // Used only by the template recycle path, once TemplateRecycleBin has no live element
            // to return.
            return new ContentControl();
        }

        /// <summary>
        /// Override to update the style for cell.
        /// </summary>
        /// <param name="cellRowColumnIndex">cell row column index.</param>
        /// <param name="uiElement">view cell ui element.</param>
        /// <param name="column">the model.</param>
        protected virtual void OnUpdateCellStyle(RowColumnIndex cellRowColumnIndex, D uiElement, SpreadsheetColumn column)
        {
        }

        /// <summary>
        /// Override to refreshes the UI element properties with its cell style changes.
        /// </summary>
        /// <param name="uiElement">The content control.</param>
        /// <param name="style">The style extended format.</param>
        protected virtual void OnUpdateTemplateElement(ContentControl uiElement, IStyle style)
        {
        }

        /// <summary>
        /// Override to update the style for editable cell.
        /// </summary>
        /// <param name="cellRowColumnIndex">cell row column index.</param>
        /// <param name="uiElement">editable cell ui element.</param>
        /// <param name="column">the model.</param>
        protected virtual void OnUpdateEditCellStyle(RowColumnIndex cellRowColumnIndex, E uiElement, SpreadsheetColumn column)
        {
        }

        /// <summary>
        /// Override to wire edit ui element events.
        /// </summary>
        /// <param name="uiElement">edit ui element.</param>
        protected virtual void OnWireEditUIElement(E uiElement)
        {
        }

        /// <summary>
        /// Override to unwire edit ui element events.
        /// </summary>
        /// <param name="uiElement">edit ui element.</param>
        protected virtual void OnUnwireEditUIElement(E uiElement)
        {
        }

        /// <summary>
        /// Override to wire display ui element events.
        /// </summary>
        /// <param name="uiElement">display ui element.</param>
        protected virtual void OnWireDisplayUIElement(D uiElement)
        {
        }

        /// <summary>
        /// Override to unwire display ui element events.
        /// </summary>
        /// <param name="uiElement">display ui element.</param>
        protected virtual void OnUnwireDisplayUIElement(D uiElement)
        {
        }

        /// <summary>
        /// Override to wire template ui element.
        /// </summary>
        /// <param name="uiElement">template ui element.</param>
        protected virtual void OnWireTemplateUIElement(ContentControl uiElement)
        {
        }

        /// <summary>
        /// Override to unwire template ui element.
        /// </summary>
        /// <param name="uiElement">template ui element.</param>
        protected virtual void OnUnWireTemplateUIElement(ContentControl uiElement)
        {
        }

        /// <summary>
        /// Called when [edit element loaded].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        protected virtual void OnEditElementLoaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Called when [edit element lost focus].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="RoutedEventArgs" /> instance containing the event data.</param>
        protected virtual async void OnEditElementLostFocus(object sender, RoutedEventArgs e)
        {
            // IsFocused is cleared only when the element losing focus is the renderer element
            // recorded for the current cell.
            if (this.HasCurrentCellState && this.CurrentCellRendererElement == sender)
            {
                this.IsFocused = false;
            }

            // Focus is given back only while a container-based edit is active and the current cell
            // has not finished or started validation.
            if (this.UseOnlyRendererElement || !HasCurrentCellState || !this.IsInEditing || this.Grid.CurrentCell.IsValidated || this.Grid.CurrentCell.IsValidating)
            {
                return;
            }

            // The refocus is queued on the element's dispatcher at Normal priority, so it runs
            // after the current focus change has completed. This keeps focus in the editor until
            // validation has run.
            Control element = sender as Control;
            await element.Dispatcher.RunAsync(CoreDispatcherPriority.Normal, () =>
            {
                element.Focus(FocusState.Programmatic);
            });
        }

        /// <summary>
        /// Returns true only when the current cell validates and leaves edit mode; the two
        /// arguments do not affect the result.
        /// </summary>
        private bool CheckToAllowFocus(object element, object sender)
        {
            if (this.Grid.CurrentCell.ValidateAndEndEdit())
            {
                return true;
            }

            return false;
        }       

        #endregion

        /// <summary>
        /// Initializes the editing element.
        /// </summary>
        /// <param name="rowColumnIndex">Row column index.</param>
        /// <param name="uiElement">UI element.</param>
        /// <param name="column">Column.</param>
        public void InitializeEditElement(RowColumnIndex rowColumnIndex, E uiElement, SpreadsheetColumn column)
        {
            // A public entry point that forwards to the abstract hook, so callers outside the
            // class can initialize an editor the same way BeginEdit does.
            this.OnInitializeEditElement(rowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// Called when [initialize edit element].
        /// </summary>
        /// <param name="rowColumnIndex">Index of the row column.</param>
        /// <param name="uiElement">The UI element.</param>
        /// <param name="column">The column.</param>
        protected abstract void OnInitializeEditElement(RowColumnIndex rowColumnIndex, E uiElement, SpreadsheetColumn column);

        /// <summary>
        /// Initializes the display element.
        /// </summary>
        /// <param name="rowColumnIndex">Row column index.</param>
        /// <param name="uiElement">UI element.</param>
        /// <param name="column">Column.</param>
        public void InitializeDisplayElement(RowColumnIndex rowColumnIndex, D uiElement, SpreadsheetColumn column)
        {
            // Forwards to the abstract hook; EndEdit and OnPrepareUIElements both go through here
            // before wiring.
            this.OnInitializeDisplayElement(rowColumnIndex, uiElement, column);
        }

        /// <summary>
        /// Called when [initialize display element].
        /// </summary>
        /// <param name="rowColumnIndex">Index of the row column.</param>
        /// <param name="uiElement">The UI element.</param>
        /// <param name="column">The column.</param>
        protected abstract void OnInitializeDisplayElement(RowColumnIndex rowColumnIndex, D uiElement, SpreadsheetColumn column);

        /// <summary>
        /// Pool first, factory second.
        /// </summary>
        private D CreateOrDisplayRecycleUIElement()
        {
            D uiElement;
            // Recycle

            if (this.AllowRecycle)
            {
                // Each bin is keyed by renderer, so only elements this instance pooled are
                // returned. Dequeue gives null for an empty queue, and also when the front weak
                // reference's target has been collected. That dead entry is consumed, so a fresh
                // element is built even if live ones are queued behind it.
                uiElement = this.DisplayRecycleBin.Dequeue(this);
                if (uiElement != null)
                {
                    // Dequeue has already made the element Visible again, undoing the Collapsed
                    // state set when it was pooled.
                    return uiElement;
                }
            }

            uiElement = this.OnCreateDisplayUIElement();
            return uiElement;
        }

        private E CreateOrEditRecycleUIElement()
        {
            E uiElement;

            if (this.AllowRecycle)
            {
                // Same rules as the display bin: per-renderer queue and weak references, with a
                // collected front entry yielding null.
                uiElement = this.EditRecycleBin.Dequeue(this);

                if (uiElement != null)
                {
                    return uiElement;
                }
            }

            // Reached when recycling is off or the bin had no live editor.
            uiElement = this.OnCreateEditUIElement();

            return uiElement;
        }

        /// <summary>
        /// Create or recycle the UI element.
        /// </summary>
        /// <returns></returns>
        private ContentControl CreateOrRecycleTemplateUIElement()
        {
            ContentControl uiElement = null;

            if (this.AllowRecycle)
            {
                // Takes the template bin's front entry under the same weak-reference rules.
                uiElement = this.TemplateRecycleBin.Dequeue(this);

                if (uiElement != null)
                {
                    return uiElement;
                }
            }

            uiElement = this.OnCreateTemplateUIElement();

            return uiElement;
        }

        private void UnloadDisplayUIElement(GridCell uiElements, IStyle style)
        {
            D displayElement = default(D);
            ContentControl templateElement = null;
 
            if (uiElements != null)
            {
                // Only content that is a D is treated as a display element; anything else takes
                // the early-return path below.
                displayElement = uiElements.Content as D;
            }
            else
            {
                displayElement = uiElements as D;
            }
           
            if (displayElement == null)
            {
                // Content that is not a D is cleared but not pooled, so non-display content is
                // dropped rather than reused.
                if (uiElements.ContentTemplate != null)
                {
                    uiElements.ContentTemplate = null;
                }

                if (uiElements.Content != null)
                {
                    uiElements.Content = null;
                }

                return;
            }

            if (displayElement != null)
            {
                // Handlers are detached before pooling, so an element in the bin raises nothing
                // into this renderer until it is wired again.
                this.UnwireDisplayUIElement(displayElement);

                if (this.AllowRecycle)
                {
                    // Enqueue also collapses the element, so it stays hidden until Dequeue makes
                    // it Visible again.
                    this.DisplayRecycleBin.Enqueue(this, displayElement);
                }

                if (uiElements != null)
                {
                    uiElements.Content = null;
                }
            }
            else if (templateElement != null)
            {
                this.UnWireTemplateUIElement(templateElement);

                if (this.AllowRecycle)
                {
                    this.TemplateRecycleBin.Enqueue(this, templateElement);
                }
            }

            // In container mode both Content and ContentTemplate end up cleared, leaving an empty
            // cell for the next element.
            if (!this.UseOnlyRendererElement && uiElements != null)
            {
                uiElements.Content = null;
                uiElements.ContentTemplate = null;
            }
            else if (displayElement.Parent is Panel)
            {
                (displayElement.Parent as Panel).Children.Remove(displayElement);
            }
            else if (templateElement.Parent is Panel)
            {
                (templateElement.Parent as Panel).Children.Remove(templateElement);
            }
        }
      
        /// <summary>
        /// Only content of type E is unloaded; any other content stays in the container.
        /// </summary>
        private void UnloadEditUIElement(GridCell uiElements)
        {
            E editElement = default(E);
            if (uiElements != null)
            {
                editElement = uiElements.Content as E;
            }

            if (editElement != null)
            {
                // As with display elements, the editor is unwired before it enters the bin.
                this.UnwireEditUIElement(editElement);

                // Recycle
                if (this.AllowRecycle)
                {
                    this.EditRecycleBin.Enqueue(this, editElement);
                }

                if (uiElements != null)
                {
                    // Detaching it here means a pooled editor has no parent when it is next placed
                    // in a cell.
                    uiElements.Content = null;
                }
            }
        }

        /// <summary>
        /// The private wrappers give every wire and unwire a single path to the overridable hooks.
        /// </summary>
        private void WireEditUIElement(E uiElement)
        {
            this.OnWireEditUIElement(uiElement);
        }

        private void UnwireEditUIElement(E uiElement)
        {
            this.OnUnwireEditUIElement(uiElement);
        }

        private void WireDisplayUIElement(D uiElement)
        {
            this.OnWireDisplayUIElement(uiElement);
        }

        private void UnwireDisplayUIElement(D uiElement)
        {
            this.OnUnwireDisplayUIElement(uiElement);
        }

        private void WireTemplateUIElement(ContentControl uiElement)
        {
            this.OnWireTemplateUIElement(uiElement);
        }

        private void UnWireTemplateUIElement(ContentControl uiElement)
        {
            this.OnUnWireTemplateUIElement(uiElement);
        }        

        #region Helper Methods
     
        internal void ApplyEditCellStyle(Control uiElement, SpreadsheetColumn column)
        {
            // Zero border and minimum sizes let the editor shrink to the cell's exact bounds.
            // Padding comes from the column, with true selecting edit-mode padding.
            uiElement.BorderThickness = new Thickness(0);

            uiElement.MinHeight = 0;
            uiElement.MinWidth = 0;

            uiElement.Padding = column.GetPadding(true);
           
            TextBox textBox = uiElement as TextBox;

            VerticalAlignment verticalAlignment;
            TextAlignment textAlignment;
            HorizontalAlignment horizontalAlignment;

            if (column.ExcelStyle != null)
            {
                // Table and conditional formats are applied before ExcelStyle is read into style
                // below, so any change they make to it is picked up.
                if (column.ExcelRange != null)
                {
                    column.ApplyTableFormats();
                    column.ApplyConditionalFormats();
                }

                IStyle style = column.ExcelStyle;

                // Font Color
                uiElement.Foreground = style.Font.RGBColor.ConvertColorToBrush();

                // Background Color
                uiElement.Background = style.Color.ConvertColorToBrush();

                // Bold and italic are both set explicitly either way, so a recycled editor does
                // not carry them over from its previous cell.
                uiElement.FontStyle = style.Font.Italic ? FontStyle.Italic : FontStyle.Normal;

                // Font Weight
                uiElement.FontWeight = style.Font.Bold ? Windows.UI.Text.FontWeights.Bold : Windows.UI.Text.FontWeights.Normal;

                // Font Family
                uiElement.FontFamily = new FontFamily(style.Font.FontName.ToString());

                // Font Size
                if (style.Font.Size > 0)
                {
                    // Converts the point size and applies zoom. For example, 11 pt at zoom 1 gives
                    // 14.3, which rounds to 14; at zoom 1.5 it gives 21.45, which rounds to 21. A
                    // size of zero or less leaves FontSize as it was, which on a recycled element
                    // is the previous cell's size.
                    uiElement.FontSize = Math.Round(style.Font.Size * 1.3 * this.Grid.ZoomFactor);
                }
            }
            else
            {
                // Foreground
                uiElement.Foreground = new SolidColorBrush(Colors.Black);

                // Background Property
                uiElement.Background = new SolidColorBrush(Colors.White);

                // Without an XlsIO style, the editor falls back to black text on white with the
                // workbook's standard font.
                uiElement.FontStyle = FontStyle.Normal;

                // Font Weight
                uiElement.FontWeight = Windows.UI.Text.FontWeights.Normal;

                // Font Size                
                uiElement.FontSize = SpreadsheetTextBoxPaint.GetFontSize(this.Grid, null);

                // Font Family
                uiElement.FontFamily = new FontFamily(this.Grid.Spreadsheet.Workbook.StandardFont);
            }

            // Vertical alignment is resolved from the grid for the column's own cell index.
            verticalAlignment = column.GetVerticalAlignment(this.Grid, column.CellRowColumnIndex);

            // Seeded with Left and passed by ref; GetHorizontalAlignment returns the element
            // alignment and may overwrite this text alignment. Its last argument, true, selects
            // the editing variant.
            textAlignment = TextAlignment.Left;
            horizontalAlignment = column.GetHorizontalAlignment(ref textAlignment, this.Grid, column.CellRowColumnIndex, true);

            uiElement.HorizontalContentAlignment = horizontalAlignment;
            uiElement.VerticalContentAlignment = verticalAlignment;

            if (textBox != null)
            {
                // Only a TextBox has a TextAlignment to set; other editors get content alignment
                // alone.
                textBox.TextAlignment = textAlignment;
            }

            // A GridHeaderCell keeps its own HorizontalAlignment and VerticalAlignment; only its
            // content alignment is changed.
            if (!(uiElement is GridHeaderCell))
            {
                uiElement.HorizontalAlignment = horizontalAlignment;
                uiElement.VerticalAlignment = verticalAlignment;
            }
        }

        internal void ApplyCellStyle(TextBlock uiElement, SpreadsheetColumn column)
        {
            IStyle style = column.ExcelStyle;

            // CanRotateText overwrites this through its out argument.
            double rotateAngle = 0.0;
            // CanRotateText sets rotateAngle through its out argument; the angle is used below
            // only when rotation applies.
            bool canRotate = SpreadsheetTextBoxPaint.CanRotateText(column.ExcelStyle, out rotateAngle);

            // Trimming, padding and the transform are reset on every call, because a recycled
            // TextBlock may still hold values from another cell.
            uiElement.TextTrimming = TextTrimming.None;

            uiElement.Padding = column.GetPadding(false);

            // Clears any rotation left from a cell this TextBlock showed before; a new transform
            // is added only when rotation applies.
            uiElement.RenderTransform = null;

            if (canRotate)
            {
                // Angles greater than 0 and at most 90 anchor the text to the top, and every other
                // angle to the bottom. For example, 45 gives Top and -45 gives Bottom.
                uiElement.VerticalAlignment = (rotateAngle > 0.0 && rotateAngle <= 90.0) ?
                    VerticalAlignment.Top : VerticalAlignment.Bottom;

                // Rotated text always starts from the left, whatever the cell's horizontal
                // alignment.
                uiElement.HorizontalAlignment = HorizontalAlignment.Left;
                uiElement.TextAlignment = TextAlignment.Left;

                RotateTransform rotateTransform = new RotateTransform();
                if (rotateAngle > 0.0 && rotateAngle < 90.0)
                {
                    // Tracing 45 degrees: the center is (5, 20), the angle is 45 and the alignment
                    // is Top.
                    rotateTransform.CenterX = 5.0;
                    rotateTransform.CenterY = 20.0;
                }
                else if (rotateAngle == 90.0)
                {
                    // Exactly 90 degrees uses center (8, 12).
                    rotateTransform.CenterX = 8.0;
                    rotateTransform.CenterY = 12.0;
                }
                else if (rotateAngle == -90.0)
                {
                    // Exactly -90 degrees uses center (8, 4).
                    rotateTransform.CenterX = 8.0;
                    rotateTransform.CenterY = 4.0;
                }
                else
                {
                    // Any other angle, such as -45, sets only CenterX, so CenterY stays at its
                    // default of 0.
                    rotateTransform.CenterX = 5.0;
                }

                rotateTransform.Angle = rotateAngle;
                uiElement.RenderTransform = rotateTransform;
            }
            else
            {
                // Seeded with Left and passed by ref so GetHorizontalAlignment can replace it;
                // false selects display rather than edit alignment.
                TextAlignment textAlignment = TextAlignment.Left;

                /* set the vertical alignment */
                uiElement.VerticalAlignment = style.ConvertExcelVerticalAlign();

                uiElement.HorizontalAlignment = column.GetHorizontalAlignment(ref textAlignment, this.Grid, column.CellRowColumnIndex, false);

                /* set the horizontal alignment */
                uiElement.TextAlignment = textAlignment;
            }

            // Style values win when present. Without a style, the cell gets black, regular,
            // unwrapped text in the workbook's standard font.
            if (style != null)
            {
                // Font Color
                uiElement.Foreground = style.Font.RGBColor.ConvertColorToBrush();
                uiElement.FontStyle = style.Font.Italic ? FontStyle.Italic : FontStyle.Normal;
                uiElement.FontWeight = style.Font.Bold ? FontWeights.Bold : FontWeights.Normal;
                uiElement.FontFamily = new FontFamily(style.Font.FontName);
                // Wrapping follows the cell's WrapText flag, so a recycled TextBlock drops
                // wrapping when it moves to a cell without it.
                uiElement.TextWrapping = style.WrapText ? TextWrapping.Wrap : TextWrapping.NoWrap;

                // Font Size
                if (style.Font.Size > 0)
                {
                    // Same scaling as the editor: points times 1.3 times zoom, rounded. A
                    // non-positive size keeps the previous FontSize.
                    uiElement.FontSize = Math.Round(style.Font.Size * 1.3 * this.Grid.ZoomFactor);
                }
            }
            else
            {
                //// Default style for cell.
                // Foreground color.
                uiElement.Foreground = new SolidColorBrush(Colors.Black);
                // Weight and style are reset so a recycled TextBlock loses bold or italic left
                // from an earlier cell.
                uiElement.FontWeight = FontWeights.Normal;
                uiElement.FontStyle = FontStyle.Normal;

                //// For NotApplicable XlsIO apply the “Wrap Text” property with TextWrapping="NoWrap".
                uiElement.TextWrapping = TextWrapping.NoWrap;

                // Font Size
                uiElement.FontSize = SpreadsheetTextBoxPaint.GetFontSize(this.Grid, null);

                // Font Family
                uiElement.FontFamily = new FontFamily(this.Grid.Spreadsheet.Workbook.StandardFont);

                //// For no format case we need to apply the “Wrap Text” property with TextWrapping="NoWrap".
                uiElement.TextWrapping = TextWrapping.NoWrap;
            }
        }

        #endregion
    }
}
