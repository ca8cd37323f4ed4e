/*
 * Declares the worksheet contract as member signatures only. Indexers and properties return IRange
 * objects for cells, and collection properties reach the sheet's names, comments, hyperlinks,
 * tables, filters, shapes, sparklines, page setup and scenarios. Row and column methods take
 * integer indices, and view settings sit beside calculation control through a CalcEngine from
 * Syncfusion.Calculate. IMigrantRange extends IRange with a single repositioning method.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Calculate;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A worksheet: a grid of cells with their values, formulas and styles, row and column
    /// sizes, merges, names, comments, hyperlinks, tables and shapes.
    /// </summary>
    public interface IWorksheet : ITabSheet
    {
        IRange Range { get; }

        /// <summary>
        /// Both indexers take the same parameters as the IRange indexers, one for a single cell and
        /// one for a block from a first to a last row and column.
        /// </summary>
        IRange this[int row, int column] { get; }

        IRange this[int row, int column, int lastRow, int lastColumn] { get; }

        IRange this[string name] { get; }

        IRange UsedRange { get; }

        IRange[] UsedCells { get; }

        IRange[] MergedCells { get; }

        /// <summary>
        /// The returned object is itself an IRange, so every IRange member works on it after
        /// ResetRowColumn has placed it.
        /// </summary>
        IMigrantRange MigrantRange { get; }

        INames Names { get; }

        IComments Comments { get; }

        IHyperLinks HyperLinks { get; }

        IListObjects ListObjects { get; }

        IAutoFilters AutoFilters { get; }

        IShapes Shapes { get; }

        IPictures Pictures { get; }

        ITextBoxes TextBoxes { get; }

        ICheckBoxes CheckBoxes { get; }

        IChartShapes Charts { get; }

        ISparklineGroups SparklineGroups { get; }

        IPageSetup PageSetup { get; }

        IScenarios Scenarios { get; }

        /// <summary>
        /// The CalcEngine type comes from Syncfusion.Calculate, so callers that use this property
        /// depend on that namespace.
        /// </summary>
        CalcEngine CalcEngine { get; }

        int FirstVisibleRow { get; set; }

        int FirstVisibleColumn { get; set; }

        int HorizontalSplit { get; set; }

        int VerticalSplit { get; set; }

        bool IsFreezePanes { get; }

        bool IsGridLinesVisible { get; set; }

        bool IsRowColumnHeadersVisible { get; set; }

        int Zoom { get; set; }

        double StandardWidth { get; set; }

        double StandardHeight { get; set; }

        /// <summary>
        /// Calculate, EnableSheetCalculations and DisableSheetCalculations take no arguments, so
        /// none of them is limited to a range.
        /// </summary>
        void Calculate();

        void EnableSheetCalculations();

        void DisableSheetCalculations();

        /// <summary>
        /// Each InsertRow overload adds one parameter to the one before it: an index, then a count,
        /// then ExcelInsertOptions. InsertColumn follows the same pattern.
        /// </summary>
        void InsertRow(int iRowIndex);

        void InsertRow(int iRowIndex, int iRowCount);

        void InsertRow(int iRowIndex, int iRowCount, ExcelInsertOptions insertOptions);

        void InsertColumn(int iColumnIndex);

        void InsertColumn(int iColumnIndex, int iColumnCount);

        void InsertColumn(int iColumnIndex, int iColumnCount, ExcelInsertOptions insertOptions);

        /// <summary>
        /// DeleteRow and DeleteColumn have only the index and count forms, with no options
        /// overload.
        /// </summary>
        void DeleteRow(int index);

        void DeleteRow(int index, int count);

        void DeleteColumn(int index);

        void DeleteColumn(int index, int count);

        double GetColumnWidth(int iColumnIndex);

        double GetRowHeight(int iRow);

        void SetColumnWidth(int iColumnIndex, double value);

        void SetRowHeight(int iRowIndex, double value);

        /// <summary>
        /// The pixel getters return int. SetColumnWidthInPixels takes an int, while
        /// SetRowHeightInPixels takes a double.
        /// </summary>
        int GetColumnWidthInPixels(int iColumnIndex);

        int GetRowHeightInPixels(int iRowIndex);

        void SetColumnWidthInPixels(int iColumnIndex, int value);

        void SetRowHeightInPixels(int iRowIndex, double value);

        void AutofitColumn(int colIndex);

        void Activate();

        bool IsColumnVisible(int columnIndex);

        void ShowRow(int rowIndex, bool isVisible);

        void ShowColumn(int columnIndex, bool isVisible);

        void HideRow(int rowIndex);

        void HideColumn(int columnIndex);

        bool IsRowVisible(int rowIndex);

        IRange[] FindAll(string findValue, ExcelFindType flags);

        /// <summary>
        /// This adds ExcelFindOptions to the two-argument FindAll, which IRange also declares.
        /// Replace is overloaded the same way.
        /// </summary>
        IRange[] FindAll(string findValue, ExcelFindType flags, ExcelFindOptions findOptions);

        void Replace(string oldValue, string newValue);

        void Replace(string oldValue, string newValue, ExcelFindOptions findOptions);

        void RemovePanes();

        void AutofitRow(int rowIndex);
    }

    /// <summary>
    /// One reusable cell range that is moved from cell to cell, to read or write many cells
    /// without a new range object for each.
    /// </summary>
    public interface IMigrantRange : IRange
    {
        /// <summary>
        /// The method takes only a row and a column, with no end cell, so each move places the
        /// range on one cell.
        /// </summary>
        void ResetRowColumn(int iRow, int iColumn);
    }
}
