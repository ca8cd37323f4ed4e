using System;
using System.Collections.Generic;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A rectangle of cells of one worksheet (rows and columns are one-based). A value set on a
    /// range goes to each of its cells; a value read comes from its first cell.
    /// </summary>
    public interface IRange : IParentApplication, IEnumerable<IRange>
    {
        IRange this[int row, int column] { get; }

        IRange this[int row, int column, int lastRow, int lastColumn] { get; }

        IRange this[string name] { get; }

        IRange this[string name, bool IsR1C1Notation] { get; }

        string Address { get; }

        string AddressLocal { get; }

        string AddressGlobal { get; }

        string AddressR1C1 { get; }

        string AddressR1C1Local { get; }

        int Row { get; }

        int Column { get; }

        int LastRow { get; }

        int LastColumn { get; }

        int Count { get; }

        IRange[] Cells { get; }

        IRange[] Rows { get; }

        IRange[] Columns { get; }

        IRange EntireRow { get; }

        IRange EntireColumn { get; }

        IRange End { get; }

        IWorksheet Worksheet { get; }

        string Value { get; set; }

        object Value2 { get; set; }

        string Text { get; set; }

        string DisplayText { get; }

        double Number { get; set; }

        bool Boolean { get; set; }

        DateTime DateTime { get; set; }

        TimeSpan TimeSpan { get; set; }

        string Error { get; }

        string Formula { get; set; }

        string FormulaArray { get; set; }

        string FormulaStringValue { get; set; }

        double FormulaNumberValue { get; set; }

        bool FormulaBoolValue { get; set; }

        string FormulaErrorValue { get; set; }

        DateTime FormulaDateTime { get; set; }

        object CalculatedValue { get; }

        bool HasFormula { get; }

        bool HasFormulaArray { get; }

        bool HasFormulaStringValue { get; }

        bool HasFormulaNumberValue { get; }

        bool HasFormulaBoolValue { get; }

        bool HasFormulaErrorValue { get; }

        bool HasFormulaDateTime { get; }

        bool HasString { get; }

        bool HasNumber { get; }

        bool HasDateTime { get; }

        bool HasRichText { get; }

        bool HasStyle { get; }

        bool HasDataValidation { get; }

        bool IsMerged { get; }

        string NumberFormat { get; set; }

        IStyle CellStyle { get; set; }

        BuiltInStyles? BuiltInStyle { get; set; }

        IBorders Borders { get; }

        ExcelHAlign HorizontalAlignment { get; set; }

        ExcelVAlign VerticalAlignment { get; set; }

        int IndentLevel { get; set; }

        bool WrapText { get; set; }

        double ColumnWidth { get; set; }

        double RowHeight { get; set; }

        int ColumnGroupLevel { get; }

        IRange MergeArea { get; }

        ICommentShape Comment { get; }

        IRichTextString RichText { get; }

        IHyperLinks Hyperlinks { get; }

        IDataValidation DataValidation { get; }

        IConditionalFormats ConditionalFormats { get; }

        ICommentShape AddComment();

        void Merge();

        void Merge(bool clearCells);

        void UnMerge();

        void Clear();

        void Clear(bool isClearFormat);

        void Clear(ExcelClearOptions option);

        void Clear(ExcelMoveDirection direction);

        void Clear(ExcelMoveDirection direction, ExcelCopyRangeOptions options);

        IRange CopyTo(IRange destination);

        IRange CopyTo(IRange destination, ExcelCopyRangeOptions options);

        void MoveTo(IRange destination);

        IRange IntersectWith(IRange range);

        void AutofitRows();

        void AutofitColumns();

        void FreezePanes();

        IRange Group(ExcelGroupBy groupBy);

        IRange Group(ExcelGroupBy groupBy, bool bCollapsed);

        IRange Ungroup(ExcelGroupBy groupBy);

        void CollapseGroup(ExcelGroupBy groupBy);

        void ExpandGroup(ExcelGroupBy groupBy);

        void ExpandGroup(ExcelGroupBy groupBy, ExpandCollapseFlags flags);

        void BorderAround();

        void BorderAround(ExcelLineStyle borderLine);

        void BorderAround(ExcelLineStyle borderLine, ExcelKnownColors borderColor);

        void BorderAround(ExcelLineStyle borderLine, Color borderColor);

        void BorderInside();

        void BorderInside(ExcelLineStyle borderLine);

        void BorderInside(ExcelLineStyle borderLine, ExcelKnownColors borderColor);

        void BorderInside(ExcelLineStyle borderLine, Color borderColor);

        void BorderNone();

        IRange[] FindAll(string findValue, ExcelFindType flags);
    }

    /// <summary>
    /// Text of a cell whose parts have their own fonts.
    /// </summary>
    public interface IRichTextString : IParentApplication, IOptimizedUpdate
    {
        string Text { get; set; }

        string RtfText { get; set; }

        IFont GetFont(int iPosition);

        void Clear();

        void Append(string text, IFont font);
    }
}
