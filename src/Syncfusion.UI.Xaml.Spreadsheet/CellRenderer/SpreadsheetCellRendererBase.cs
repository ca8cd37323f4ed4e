/*
 * Default, mostly no-op implementation of ISpreadsheetCellRenderer that derived cell renderers
 * build on. Its public entry points (Arrange, Measure, PrepareUIElements, UnloadUIElements,
 * CharacterReceived, RaiseSaveChanges) forward to protected virtual hooks. It also holds state for
 * the current cell: SetCurrentCellState records the index, container, inner element and edit flag,
 * and may move focus; ResetCurrentCellState clears that state again. Until SetCurrentCellState has
 * run, the getters of CurrentCellIndex, CurrentCellElement, CurrentCellRendererElement,
 * CurrentStyle, IsInEditing and IsFocused throw InvalidOperationException. Callers must therefore
 * set the state before reading those properties.
 */
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.CellGrid.Helpers;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.XlsIO;
using System;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Core;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Automation.Peers;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Input;
using Windows.ApplicationModel;
using Windows.UI.Xaml.Data;

namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    public class SpreadsheetCellRendererBase : ISpreadsheetCellRenderer
    { 
        private SpreadsheetGrid grid;
        private bool useOnlyRendererElement = false;
        private bool isInEditing = false;
        private bool isFocused = false;
        private bool hasCurrentCellState = false;
        /// <summary>
        /// Index of the current cell, meaningful only while hasCurrentCellState is true;
        /// ResetCurrentCellState sets it back to RowColumnIndex.Empty.
        /// </summary>
        private RowColumnIndex currentCellIndex;
        /// <summary>
        /// Outer container of the current cell; left null when UseOnlyRendererElement is true.
        /// </summary>
        private UIElement currentCellElement;
        /// <summary>
        /// Element that receives focus, normally the Content of the GridCell container, or the
        /// element passed in directly when UseOnlyRendererElement is true.
        /// </summary>
        private UIElement currentCellRendererElement;
        private IStyle currentStyle;

        private bool displayElementOptimization = true;
        private bool supportRenderOptimization = true;
        private bool supportDrawingOptimization = true;
        private bool isFocusible = true;
        private bool isEditable = true;
        private bool allowEditInFormulaBar = true;
        /// <summary>
        /// Holds the last character typed, as set by OnCharacterReceived, or an empty string after
        /// a backspace.
        /// </summary>
        protected object PreviewInputText { get; set; }

        public SpreadsheetCellRendererBase()
        {
        }
       
        public bool IsEditable
        {
            get
            {
                return isEditable;
            }
            set
            {               
                this.isEditable = value;                
            }
        }

        public bool IsFocusible
        {
            get
            {
                return isFocusible;
            }
            set
            {
               this.isFocusible = value;
            }
        }
        
        public bool HasCurrentCellState
        {
            get { return hasCurrentCellState; }
        }

        public RowColumnIndex CurrentCellIndex
        {
            get
            {
                // Throws instead of returning the last stored index, so a renderer that is not the
                // current cell never reports a stale position.
                if (!this.HasCurrentCellState)
                    throw new InvalidOperationException("CellRowColumnIndex is only accesible when " +
                        "renderer is current cell. Check GridRenderStyleInfo.CellRowColumnIndex instead.");
                return this.currentCellIndex;
            }
        }

        public UIElement CurrentCellElement
        {
            get
            {
                if (!this.HasCurrentCellState)
                    throw new InvalidOperationException("CurrentCell Element is only accesible when renderer is current cell.");
                return this.currentCellElement;
            }
        }

        public UIElement CurrentCellRendererElement
        {
            get
            {
                if (!this.HasCurrentCellState)
                    throw new InvalidOperationException("CurrentCell Renderer Element is only accesible when renderer is current cell.");
                return this.currentCellRendererElement;
            }
        }

        public IStyle CurrentStyle
        {
            get
            {
                if (!this.HasCurrentCellState)
                    throw new InvalidOperationException("CurrentStyle is only accesible when renderer is current cell.");
                return this.currentStyle;
            }
        }

        public bool IsInEditing
        {
            get
            {
                if (!this.HasCurrentCellState)
                    throw new InvalidOperationException("IsInEditing only accesible when renderer is current cell.");
                return this.isInEditing;
            }
            // Writes are silently ignored while there is no current cell state, so a value set
            // before SetCurrentCellState is lost.
            set
            {
                if (HasCurrentCellState)
                    this.isInEditing = value;
            }
        }

        public bool IsFocused
        {
            get
            {
                if (!this.HasCurrentCellState)
                    throw new InvalidOperationException("IsFocused is only accesible when renderer is current cell.");

                return this.isFocused;
            }
            // Like IsInEditing, the write only takes effect after SetCurrentCellState has run.
            set
            {
                if (HasCurrentCellState)
                    this.isFocused = value;
            }
        }

        public bool DisplayElementOptimization
        {
            get { return this.displayElementOptimization; }
            set
            {
                this.displayElementOptimization = value;
            }
        }

        public bool SupportRenderOptimization
        {
            get { return this.supportRenderOptimization; }
            set
            {
                this.supportRenderOptimization = value;
            }
        }

        /// <summary>
        /// When true, SetCurrentCellState stores the passed element as the renderer element and
        /// CurrentCellElement then returns null.
        /// </summary>
        public bool UseOnlyRendererElement
        {
            get { return this.useOnlyRendererElement; }
            set
            {
                this.useOnlyRendererElement = value;
            }
        }

        /// <summary>
        /// When true, arrow and paging keys are not kept by an editing cell under Excel-like
        /// navigation; ResetCurrentCellState clears it.
        /// </summary>
        protected internal bool MoveCurrentCell { get; set; }
        
        public bool SupportDrawingOptimization
        {
            get { return this.supportDrawingOptimization; }
            set
            {
                this.supportDrawingOptimization = value;
            }
        }        
        
        protected virtual void OnArrange(RowColumnIndex cellRowColumnIndex, UIElement uiElement, Rect cellRect)
        {
        }

        protected virtual void OnMeasure(RowColumnIndex cellRowColumnIndex, UIElement uiElement, Size availableSize)
        {
        }

        /// <summary>
        /// The default ignores the supplied container and returns a fresh GridCell bound to Grid;
        /// derived renderers override this to fill or reuse the container.
        /// </summary>
        protected virtual GridCell OnPrepareUIElements(RowColumnIndex cellRowColumnIndex, GridCell cellContainer, SpreadsheetColumn column, bool isInEdit)
        {
            return new GridCell(Grid);
        }

        protected virtual void OnUnloadUIElements(GridCell uiElement)
        {

        }
        
        public virtual string GetFormattedText(IStyle style)
        {
            return string.Empty;
        }

        public virtual bool BeginEdit(RowColumnIndex CellRowColumnIndex, GridCell cellContainer, SpreadsheetColumn column)
        {
            return false;
        }

        public virtual bool EndEdit(RowColumnIndex cellRowColumnIndex, GridCell cellContainer, SpreadsheetColumn column)
        {
            return false;
        }

        /// <summary>
        /// Called through the explicit interface member, which returns true first when there is no
        /// current cell state. Navigation keys under AllowExcelLikeKeyNavigation with
        /// MoveCurrentCell false return IsInEditing. Otherwise they return false, except End while
        /// editing. For example, End without Ctrl calls MoveToLastUsedRange(true) and returns true.
        /// Ctrl+A, C, V or X return true only while editing. Every other key returns false.
        /// </summary>
        protected virtual bool ShouldGridTryToHandleKeyDown(KeyRoutedEventArgs e)
        {
            var isControlKeyPressed = SelectionHelper.CheckControlKeyPressed();
            switch (e.Key)
            {
                case VirtualKey.PageUp:
                case VirtualKey.PageDown:
                case VirtualKey.End:
                case VirtualKey.Home:
                case VirtualKey.Left:
                case VirtualKey.Up:
                case VirtualKey.Right:
                case VirtualKey.Down:
                    if (this.Grid.AllowExcelLikeKeyNavigation && !this.MoveCurrentCell)
                        return this.IsInEditing;
                    else
                    {
                        // Reads the field rather than the property, so this branch cannot throw
                        // even if the state was reset.
                        if (isInEditing && e.Key == VirtualKey.End)
                        {
                            Grid.CurrentCell.MoveToLastUsedRange(!isControlKeyPressed);
                            return true;
                        }
                        return false;
                    }
                case VirtualKey.A:
                case VirtualKey.C:
                case VirtualKey.V:
                case VirtualKey.X:
                    return this.IsInEditing && isControlKeyPressed;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Tells the grid's current cell about the new text, then resizes the floating cell to fit
        /// it. CurrentCellElement throws without a current cell state, and is null when
        /// UseOnlyRendererElement is true.
        /// </summary>
        protected virtual void CurrentCellValueChanged(string ChangedText)
        {
            Grid.CurrentCell.NotifyCurrentCellTexChanged(ChangedText);
            GridCell cell = CurrentCellElement as GridCell;
            GridFloatingCellHelper.UpdateFloatingCellSize(ChangedText, cell, false);
        }

        protected virtual void OnSaveChanges()
        {

        }
       
        /// <summary>
        /// Re-applies the stored index and container with editing switched on and no focus request.
        /// This refreshes the inner renderer element taken from the container's Content.
        /// </summary>
        public virtual void RefreshContent()
        {
            this.SetCurrentCellState(new RowColumnIndex(this.currentCellIndex.RowIndex, currentCellIndex.ColumnIndex), this.currentCellElement, true, false);
            if (!this.HasCurrentCellState)
                throw new InvalidOperationException("RefreshContent is only accesible when renderer is current cell.");
        }

        public virtual bool SetControlValue(Object value)
        {
            return false;
        }

        public virtual object GetControlValue()
        {
            return null;
        }
       
        /// <summary>
        /// Focus falls back to the grid, with isFocused false, when the element is null, the
        /// renderer is not focusable, or needToFocus is false. An already focused cell returns at
        /// once. With render optimization on and no edit in progress, the grid takes focus rather
        /// than the editor. Otherwise only a Control can take focus, and its Focus result becomes
        /// isFocused.
        /// </summary>
        protected virtual void SetFocus(UIElement uiElement, bool needToFocus)
        {
            if (uiElement != null && this.IsFocusible)
            {
                if (needToFocus)
                {
                    // The IsFocused getter throws without a current cell state; the public
                    // SetFocus path reaches here only after SetCurrentCellState has set that
                    // state.
                    if (IsFocused)
                        return;

                    if (SupportRenderOptimization && !IsInEditing)
                    {
                        this.Grid.Focus(FocusState.Programmatic);
                        isFocused = false;
                        return;
                    }
                    else
                        isFocused = uiElement is Control ? (uiElement as Control).Focus(FocusState.Programmatic) : false;
                    return;
                }
            }
            this.Grid.Focus(FocusState.Programmatic);
            isFocused = false;
        }

        public virtual void UpdateCellStyle(RowColumnIndex cellRowColumnIndex, GridCell uiElement, SpreadsheetColumn column, bool isInEdit)
        {
           
        }

        public virtual void ClearRecycleBin()
        {
        }

        #region Interface

        #region Public Properties

        public bool AllowEditInFormulaBar
        {
            get { return allowEditInFormulaBar; }
            set { allowEditInFormulaBar = value; }
        }
        public SpreadsheetGrid Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        #endregion

        #region Public Methods

        public void Arrange(RowColumnIndex cellRowColumnIndex, UIElement uiElement, Rect cellRect)
        {
            OnArrange(cellRowColumnIndex, uiElement, cellRect);
        }

        public void Measure(RowColumnIndex cellRowColumnIndex, UIElement uiElement, Size availableSize)
        {
            OnMeasure(cellRowColumnIndex, uiElement, availableSize);
        }

        public GridCell PrepareUIElements(RowColumnIndex cellRowColumnIndex, GridCell cellContainer, SpreadsheetColumn column, bool isInEdit)
        {
            return OnPrepareUIElements(cellRowColumnIndex, cellContainer, column, isInEdit);
        }

        public void UnloadUIElements(GridCell uiElement)
        {
            OnUnloadUIElements(uiElement);
        }

        /// <summary>
        /// With no current cell state the key goes straight to the grid, so the protected override
        /// only runs for the current cell.
        /// </summary>
        bool ISpreadsheetCellRenderer.ShouldGridTryToHandleKeyDown(KeyRoutedEventArgs e)
        {
            if (!this.HasCurrentCellState)
                return true;
            return ShouldGridTryToHandleKeyDown(e);
        }

        public void CharacterReceived(CharacterReceivedEventArgs args)
        {
            OnCharacterReceived(args);
        }

        /// <summary>
        /// Converts the key code to a character, so key code 65 gives "A". A backspace clears the
        /// preview instead of storing a control character.
        /// </summary>
        protected virtual void OnCharacterReceived(CharacterReceivedEventArgs args)
        {
            var test = Convert.ToChar(args.KeyCode);
            if (test.ToString() == "\b")
            {
                PreviewInputText = string.Empty;
                return;
            }
            PreviewInputText = test.ToString();
        }

        /// <summary>
        /// Writes the fields directly, so unlike the IsInEditing setter it takes effect even
        /// without a current cell state.
        /// </summary>
        protected void UpdateCurrentCellState(UIElement currentRendererElement, bool isInEdit)
        {
            this.currentCellRendererElement = currentRendererElement;
            this.isInEditing = isInEdit;
        }

        /// <summary>
        /// hasCurrentCellState is set first because both the IsInEditing setter and SetFocus depend
        /// on it. In the default branch the element must be a GridCell; any other type makes the
        /// cast null and reading Content throws NullReferenceException. Focus is skipped in design
        /// mode.
        /// </summary>
        public void SetCurrentCellState(RowColumnIndex currentCellIndex, UIElement currentCellElement, bool isInEditing, bool isFocused)
        {
            this.hasCurrentCellState = true;
            this.currentCellIndex = currentCellIndex;
            if (this.UseOnlyRendererElement)
            {
                this.currentCellElement = null;
                this.currentCellRendererElement = currentCellElement;
            }
            else
            {
                this.currentCellElement = currentCellElement;
                this.currentCellRendererElement = (currentCellElement as GridCell).Content as UIElement;
            }
            this.IsInEditing = isInEditing;
            bool designMode = DesignMode.DesignModeEnabled;
            if (isFocused && !designMode)
                this.SetFocus(this.IsFocusible);
        }

        /// <summary>
        /// Returns the renderer to its non-current state, after which the current-cell getters
        /// throw again and key handling defers to the grid.
        /// </summary>
        public void ResetCurrentCellState()
        {
            this.hasCurrentCellState = false;
            this.currentCellIndex = RowColumnIndex.Empty;
            this.currentCellElement = null;
            this.currentCellRendererElement = null;
            this.currentStyle = null;
            this.isInEditing = false;
            this.isFocused = false;
            this.MoveCurrentCell = false;
        }

        public void RaiseSaveChanges()
        {
            this.OnSaveChanges();
        }

        /// <summary>
        /// Targets the inner renderer element, not the container, so focus lands on the editor
        /// content.
        /// </summary>
        public void SetFocus(bool needToFocus)
        {
            this.SetFocus(this.currentCellRendererElement, needToFocus);
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Runs the disposing path of the virtual Dispose so derived renderers release their
        /// resources as well.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(true);
        }

        /// <summary>
        /// Drops the grid and element references, then calls the ClearRecycleBin hook so derived
        /// renderers can release cached elements.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.grid = null;
                this.currentCellElement = null;
                this.currentCellRendererElement = null;
                this.currentStyle = null;
                ClearRecycleBin();
            }
        }
        #endregion

        #endregion
    }
}
