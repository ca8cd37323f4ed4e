using System;
using System.Collections.Generic;
using System.IO;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO
{
    // What a worksheet holds beside its cells: validations, hyperlinks, comments, tables, filters,
    // sorting, shapes, sparklines and print settings.

    /// <summary>
    /// The data validation of a range: what a cell may take and the prompt and error shown.
    /// </summary>
    public interface IDataValidation : IParentApplication
    {
        ExcelDataType AllowType { get; set; }

        ExcelDataValidationComparisonOperator CompareOperator { get; set; }

        string FirstFormula { get; set; }

        string SecondFormula { get; set; }

        DateTime FirstDateTime { get; set; }

        DateTime SecondDateTime { get; set; }

        string[] ListOfValues { get; set; }

        IRange DataRange { get; set; }

        bool IsEmptyCellAllowed { get; set; }

        bool IsSuppressDropDownArrow { get; set; }

        bool ShowPromptBox { get; set; }

        bool ShowErrorBox { get; set; }

        string PromptBoxTitle { get; set; }

        string PromptBoxText { get; set; }

        string ErrorBoxTitle { get; set; }

        string ErrorBoxText { get; set; }

        ExcelErrorStyle ErrorStyle { get; set; }
    }

    public interface IHyperLink : IParentApplication
    {
        string Address { get; set; }

        string Name { get; }

        string ScreenTip { get; set; }

        string TextToDisplay { get; set; }

        ExcelHyperLinkType Type { get; set; }

        IRange Range { get; }
    }

    public interface IHyperLinks : IParentApplication, IEnumerable<IHyperLink>
    {
        int Count { get; }

        IHyperLink this[int index] { get; }

        IHyperLink Add(IRange range);

        IHyperLink Add(IShape shape);

        IHyperLink Add(IRange range, ExcelHyperLinkType hyperlinkType, string address, string screenTip);

        void RemoveAt(int index);
    }

    /// <summary>
    /// A shape of a worksheet, placed by its top-left cell and size.
    /// </summary>
    public interface IShape : IParentApplication
    {
        int Id { get; }

        string Name { get; set; }

        ExcelShapeType ShapeType { get; }

        int Height { get; set; }

        int Width { get; set; }

        int Top { get; set; }

        int Left { get; set; }

        int TopRow { get; set; }

        int LeftColumn { get; set; }

        int BottomRow { get; set; }

        int RightColumn { get; set; }

        bool IsShapeVisible { get; set; }

        bool IsMoveWithCell { get; set; }

        int ShapeRotation { get; set; }

        void Remove();

        void Select();
    }

    public interface ITextBoxShape : IShape
    {
        string Text { get; set; }

        IRichTextString RichText { get; }
    }

    public interface ICommentShape : ITextBoxShape
    {
        string Author { get; set; }

        bool AutoSize { get; set; }

        int Row { get; }

        int Column { get; }
    }

    public interface ICheckBoxShape : IShape
    {
        string Text { get; set; }

        ExcelCheckState CheckState { get; set; }

        IRange LinkedCell { get; set; }
    }

    public interface IShapes : IParentApplication, IEnumerable<IShape>
    {
        int Count { get; }

        IShape this[int index] { get; }

        IShape this[string name] { get; }

        void Remove(IShape shape);
    }

    public interface IPictures : IParentApplication, IEnumerable<IPictureShape>
    {
        int Count { get; }

        IPictureShape this[int index] { get; }

        IPictureShape this[string name] { get; }

        IPictureShape AddPicture(int topRow, int leftColumn, Stream stream);

        IPictureShape AddPicture(int topRow, int leftColumn, int bottomRow, int rightColumn, Stream stream);
    }

    public interface ITextBoxes : IParentApplication, IEnumerable<ITextBoxShape>
    {
        int Count { get; }

        ITextBoxShape this[int index] { get; }

        ITextBoxShape this[string name] { get; }

        ITextBoxShape AddTextBox(int row, int column, int height, int width);
    }

    public interface ICheckBoxes : IParentApplication, IEnumerable<ICheckBoxShape>
    {
        int Count { get; }

        ICheckBoxShape this[int index] { get; }

        ICheckBoxShape this[string name] { get; }
    }

    public interface IComments : IParentApplication, IEnumerable<ICommentShape>
    {
        int Count { get; }

        ICommentShape this[int index] { get; }

        ICommentShape this[int iRow, int iColumn] { get; }

        ICommentShape AddComment(int iRow, int iColumn);

        void Clear();
    }

    /// <summary>
    /// A chart of a worksheet (its series are not read here: only its place and kind).
    /// </summary>
    public interface IChart : IParentApplication
    {
        string Name { get; set; }

        ExcelChartType ChartType { get; set; }

        IRange DataRange { get; set; }

        double Height { get; set; }

        double Width { get; set; }

        double Top { get; set; }

        double Left { get; set; }
    }

    /// <summary>
    /// A chart placed on a worksheet as a shape.
    /// </summary>
    public interface IChartShape : IChart, IShape
    {
    }

    /// <summary>
    /// A table of a worksheet: a range with a header row, columns and a style.
    /// </summary>
    public interface IListObject
    {
        string Name { get; set; }

        string DisplayName { get; set; }

        int Index { get; }

        IRange Location { get; set; }

        IWorksheet Worksheet { get; }

        IList<IListObjectColumn> Columns { get; }

        TableBuiltInStyles BuiltInTableStyle { get; set; }

        bool ShowHeaderRow { get; set; }

        bool ShowFirstColumn { get; set; }

        bool ShowLastColumn { get; set; }

        bool ShowTableStyleRowStripes { get; set; }

        bool ShowTableStyleColumnStripes { get; set; }

        IAutoFilters AutoFilters { get; }
    }

    public interface IListObjectColumn
    {
        string Name { get; set; }

        int Id { get; }
    }

    public interface IListObjects : IList<IListObject>
    {
        IListObject this[string name] { get; }

        IListObject Create(string name, IRange range);
    }

    /// <summary>
    /// The filter of one column of the filter range.
    /// </summary>
    public interface IAutoFilter : IParentApplication
    {
        int Index { get; }

        ExcelFilterType FilterType { get; set; }

        IFilter FilteredItems { get; }

        void AddTextFilter(IEnumerable<string> filterCollection);

        void AddTextFilter(string filter);

        void RemoveText(IEnumerable<string> filterCollection);

        void RemoveText(string filter);

        void RemoveDynamicFilter();
    }

    public interface IFilter
    {
        ExcelFilterType FilterType { get; }
    }

    public interface IDataSort
    {
        IRange SortRange { get; set; }

        ISortFields SortFields { get; }

        void Sort();
    }

    public interface ISortFields : IEnumerable<ISortField>
    {
        int Count { get; }

        ISortField this[int index] { get; }

        ISortField Add(int key, SortOn sortBasedOn, OrderBy orderBy);

        void Remove(int key);
    }

    public interface ISparkline
    {
        IRange DataRange { get; set; }

        IRange ReferenceRange { get; set; }
    }

    public interface ISparklines : IList<ISparkline>
    {
        ISparkline Add(IRange dataRange, IRange referenceRange);
    }

    public interface ISparklineGroup : IList<ISparklines>
    {
        SparklineType SparklineType { get; set; }

        SparklineEmptyCells DisplayEmptyCellsAs { get; set; }

        bool DisplayAxis { get; set; }

        bool ShowFirstPoint { get; set; }

        bool ShowLastPoint { get; set; }

        bool ShowHighPoint { get; set; }

        bool ShowLowPoint { get; set; }

        bool ShowMarkers { get; set; }

        bool ShowNegativePoint { get; set; }

        Color SparklineColor { get; set; }

        Color FirstPointColor { get; set; }

        Color LastPointColor { get; set; }

        Color HighPointColor { get; set; }

        Color LowPointColor { get; set; }

        Color MarkersColor { get; set; }

        Color NegativePointColor { get; set; }

        ISparklines Add();
    }

    public interface ISparklineGroups : IList<ISparklineGroup>
    {
        ISparklineGroup Add();
    }

    public interface IPageSetup : IParentApplication
    {
        bool IsSummaryRowBelow { get; set; }

        bool IsSummaryColumnRight { get; set; }
    }

    /// <summary>
    /// The pivot fields of a pivot table, named in the pivot interfaces of this folder.
    /// </summary>
    public interface IPivotField
    {
        string Name { get; set; }
    }

    public interface IPivotDataField
    {
        string Name { get; set; }
    }

    public interface IPivotTable
    {
        string Name { get; set; }

        IPivotCache Cache { get; }
    }
}
