using System;
#if UWP
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Input;
#else
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
#endif
using Syncfusion.UI.Xaml.Grid.ScrollAxis;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Grid;
using Syncfusion.XlsIO;
#if UWP
using Windows.UI;
using Windows.UI.Core;
#else
using System.Windows.Media.Effects;
#endif

namespace Syncfusion.UI.Xaml.Spreadsheet.CellRenderer
{
    /// <summary>
    /// A renderer has to implement this interface to provide rendering to the Spreadsheet.
    /// </summary>
    public interface ISpreadsheetCellRenderer : IDisposable
    {
        /// <summary>
        /// Gets or sets a value indicating whether to allow edit in Formula Bar while renderer is in edit state
        /// </summary>
        bool AllowEditInFormulaBar
        {
            get;
            set;
        }

        /// <summary>
        /// Gets a value indicating whether a cell is in currentState.
        /// </summary>
        bool HasCurrentCellState
        {
            get;
        }

        /// <summary>
        /// Gets or sets the GridControl of the renderer.
        /// </summary>
        SpreadsheetGrid Grid
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets value indicating whether to support drawing optimization.
        /// </summary>
        bool SupportDrawingOptimization
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to support rendering optimization.
        /// </summary>
        bool SupportRenderOptimization
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to optimize display element with respect to background.
        /// </summary>
        bool DisplayElementOptimization
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to use the only renderer element for displaying and editing.
        /// </summary>
        bool UseOnlyRendererElement
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the current cell renderer element.
        /// </summary>
        UIElement CurrentCellRendererElement { get; }

        /// <summary>
        /// Gets the current grid cell.
        /// </summary>
        UIElement CurrentCellElement { get; }

        /// <summary>
        /// This method called to arrange the element.
        /// </summary>
        /// <param name="cellRowColumnIndex">The cell row and column index.</param>
        /// <param name="uiElement">The element to arrange.</param>
        /// <param name="cellRect">The measure rect for the element.</param>
        void Arrange(RowColumnIndex cellRowColumnIndex, UIElement uiElement, Rect cellRect);

        /// <summary>
        /// This method called to measure the element.
        /// </summary>
        /// <param name="cellRowColumnIndex">The cell row and column index.</param>
        /// <param name="uiElement">The element to measure.</param>
        /// <param name="availableSize">The size to measure the element for arrangement</param>
        void Measure(RowColumnIndex cellRowColumnIndex, UIElement uiElement, Size availableSize);

        /// <summary>
        /// This method will be called to prepare UIElements for the given row and column index.
        /// </summary>
        /// <param name="cellRowColumnIndex">The cell row and column index.</param>
        /// <param name="cellContainer"></param>
        /// <param name="column"></param>
        /// <param name="isInEdit">Indicates whether the cell is in editing</param>
        GridCell PrepareUIElements(RowColumnIndex cellRowColumnIndex, GridCell cellContainer, SpreadsheetColumn column, bool isInEdit);

        /// <summary>
        /// This method will be called when a cell going to display to update the cell appearance for the user changes.
        /// </summary>
        /// <param name="cellRowColumnIndex">The cell row and column index.</param>
        /// <param name="uiElement">The cell’s element which are displayed in both display and edit state</param>
        /// <param name="column"></param>
        /// <param name="isInEdit">The editing state of the cell.</param>
        void UpdateCellStyle(RowColumnIndex cellRowColumnIndex, GridCell uiElement, SpreadsheetColumn column, bool isInEdit);

        /// <summary>
        /// Add the current UIElement to recycle bin. This should be called by the GridControl.
        /// </summary>
        /// <param name="uiElement"></param>
        void UnloadUIElements(GridCell uiElement);

        /// <summary>
        /// Gets the string value of the value in the specified style.
        /// </summary>
        /// <param name="style">Style.</param>
        /// <returns>String value.</returns>
        string GetFormattedText(IStyle style);

        /// <summary>
        /// This method will be called before edit a cell. Should return a bool to indicate whether to allow edit or not.
        /// If allow edit return true otherwise return false.
        /// </summary>
        /// <param name="CellRowColumnIndex"></param>
        /// <param name="EditElement"></param>
        /// <param name="column"></param>
        /// <returns>Boolean value indicating whether to edit value or not.</returns>
        bool BeginEdit(RowColumnIndex CellRowColumnIndex, GridCell EditElement, SpreadsheetColumn column);

        /// <summary>
        /// This method will be called when end editing cell.
        /// </summary>
        /// <param name="cellRowColumnIndex">The cell row and column index.</param>
        /// <param name="cellElement">The cell element.</param>
        /// <param name="column"></param>
        /// <returns>Boolean value.</returns>
        bool EndEdit(RowColumnIndex cellRowColumnIndex, GridCell cellElement, SpreadsheetColumn column);

        /// <summary>
        /// This method will be called to set state of the currentCell by grid.
        /// </summary>
        /// <param name="currentCellIndex">Gets the RowColumnIndex object associated with this cell.</param>
        /// <param name="currentCellElement">The current cell's container</param>
        /// <param name="isInEditing">Denotes whether the cell is in edit state.</param>
        /// <param name="isFocused">Denotes whether the GridControl is in Focused.</param>
        void SetCurrentCellState(RowColumnIndex currentCellIndex, UIElement currentCellElement, bool isInEditing, bool isFocused);

        /// <summary>
        /// This method Reset the current cell state.
        /// </summary>
        void ResetCurrentCellState();

        /// <summary>
        /// Clearn the internal recycle bin.
        /// </summary>
        void ClearRecycleBin();

        /// <summary>
        /// Save the changes made in cell editor by calling the Grid.
        /// </summary>
        void RaiseSaveChanges();

        /// <summary>
        /// Sends the focus to the current cell element in renderer if the renderer can focus to its element 
        /// otherwise Grid must focus the current cell element.
        /// </summary>
        /// <param name="needToFocus"></param>
        void SetFocus(bool needToFocus);

        /// <summary>
        /// Set the control value to the cell editor.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        bool SetControlValue(object value);

        /// <summary>
        /// Gets the value in the cell editor.
        /// </summary>
        /// <returns>Returns the value in the cell editor</returns>
        object GetControlValue();

#if UWP
        /// <summary>
        /// Returns a value indicating whether the renderer element should be given a chance to handle the KeyDown event first.
        /// </summary>
        /// <param name="e">A KeyEventArgs object which send with KeyDowm event.</param>
        /// <returns></returns>
        bool ShouldGridTryToHandleKeyDown(KeyRoutedEventArgs e);
#else
        /// <summary>
        /// Returns a value indicating whether the renderer element should be given a chance to handle the KeyDown event first.
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        bool ShouldGridTryToHandleKeyDown(KeyEventArgs e);
#endif

        /// <summary>
        /// This method will be called when a character has been entered by the Grid's control. 
        /// </summary>
        /// <param name="args"></param>
#if UWP
        void CharacterReceived(CharacterReceivedEventArgs args);
#else
        void CharacterReceived(TextCompositionEventArgs args);
#endif

        }
    }
