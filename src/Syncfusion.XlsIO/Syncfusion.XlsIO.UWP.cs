#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif
namespace Syncfusion.XlsIO
{
    public interface IPictureShape : Syncfusion.XlsIO.IShape, Syncfusion.XlsIO.IParentApplication
    {
        /// <summary>
        /// The flag lets the caller choose whether the image goes along with the shape.
        /// </summary>
        void Remove(bool removeImage);

        string FileName { get; }
    }
    public interface IPivotCache
    {
        int Index { get; }

        Syncfusion.XlsIO.ExcelDataSourceType SourceType { get; }

        Syncfusion.XlsIO.IRange SourceRange { get; set; }

        bool IsSerializePivotCache { get; set; }
    }
    public interface IPivotCaches
    {
        int Count { get; }

        Syncfusion.XlsIO.IPivotCache this[int index] { get; }

        Syncfusion.XlsIO.IPivotCache Add(Syncfusion.XlsIO.IRange range);
    }
    public interface IPivotDataFields
    {
        Syncfusion.XlsIO.IPivotDataField this[int index] { get; }

        Syncfusion.XlsIO.IPivotDataField this[string name] { get; }

        Syncfusion.XlsIO.IPivotDataField Add(Syncfusion.XlsIO.IPivotField field, string name, Syncfusion.XlsIO.PivotSubtotalTypes subtotal);

        int Count { get; }
    }
    public interface IPivotFieldGroup
    {
        Syncfusion.XlsIO.PivotFieldGroupType GroupBy { get; set; }

        /// <summary>
        /// DateTime is a value type, so both bounds always hold a value, even when grouping is not
        /// by date.
        /// </summary>
        System.DateTime StartDate { get; set; }

        System.DateTime EndDate { get; set; }

        double GroupInterval { get; set; }
    }
    public interface IPivotFieldItem
    {
        bool Visible { get; set; }

        int Position { get; set; }

        string Text { get; set; }
    }
    public interface IPivotFields : System.Collections.IEnumerable
    {
        int Count { get; }

        Syncfusion.XlsIO.IPivotField this[int index] { get; }

        Syncfusion.XlsIO.IPivotField this[string name] { get; }
    }
    public interface IPivotFilter
    {
        string Value1 { get; set; }
    }
    /// <summary>
    /// Every member is get-only, unlike IPivotFilter, whose Value1 can be set.
    /// </summary>
    public interface IPivotValueLableFilter
    {
        string Value1 { get; }

        string Value2 { get; }

        Syncfusion.XlsIO.IPivotField DataField { get; }

        Syncfusion.XlsIO.PivotFilterType Type { get; }
    }
    /// <summary>
    /// A group is itself an IRange and also enumerates its member ranges, so it can be passed
    /// wherever a single range is expected.
    /// </summary>
    public interface IRanges : Syncfusion.XlsIO.IParentApplication, Syncfusion.XlsIO.IRange, System.Collections.Generic.IEnumerable<Syncfusion.XlsIO.IRange>, System.Collections.IEnumerable
    {
        void Add(Syncfusion.XlsIO.IRange range);

        void Remove(Syncfusion.XlsIO.IRange range);

        /// <summary>
        /// Redeclared with new so that the element getter of the group is this one; the IRange
        /// indexer it hides is still reachable by casting to IRange.
        /// </summary>
        new Syncfusion.XlsIO.IRange this[int index] { get; }
    }
    /// <summary>
    /// Internal, so code outside this assembly can neither see nor implement it.
    /// </summary>
    internal interface IReparse
    {
        void Reparse();
    }
    public interface IScenario
    {
        Syncfusion.XlsIO.IRange ChangingCells { get; }

        string Comment { get; set; }

        bool Hidden { get; set; }

        int Index { get; }

        bool Locked { get; set; }

        string Name { get; set; }

        /// <summary>
        /// The property has no setter, so the list reference is fixed; ModifyScenario takes new
        /// cells and values together in one call.
        /// </summary>
        System.Collections.Generic.List<object> Values { get; }

        Syncfusion.XlsIO.IScenario ModifyScenario(Syncfusion.XlsIO.IRange changingCells, System.Collections.Generic.List<object> values);

        void Delete();

        void Show();
    }
    public interface IScenarios
    {
        Syncfusion.XlsIO.IScenario this[int index] { get; }

        Syncfusion.XlsIO.IScenario this[string name] { get; }

        Syncfusion.XlsIO.IRange ResultCells { get; }

        int Count { get; }

        /// <summary>
        /// These overloads differ only in the type of values; this one takes any single object, the
        /// other a List&lt;object&gt;.
        /// </summary>
        Syncfusion.XlsIO.IScenario Add(string name, Syncfusion.XlsIO.IRange changingCells, object values);

        Syncfusion.XlsIO.IScenario Add(string name, Syncfusion.XlsIO.IRange changingCells, System.Collections.Generic.List<object> values);

        void CreateSummary(Syncfusion.XlsIO.IRange resultantCell);

        Syncfusion.XlsIO.IScenarios Merge(Syncfusion.XlsIO.IWorksheet sheet);
    }
    public interface ISlicer
    {
        string Name { get; set; }

        string Caption { get; set; }

        double Top { get; set; }

        double Left { get; set; }

        double Height { get; set; }

        double Width { get; set; }

        /// <summary>
        /// Pixel sizes are int and cannot hold the fractional part that the double Height and Width
        /// can.
        /// </summary>
        int HeightInPixels { get; set; }

        int WidthInPixels { get; set; }

        double SlicerItemWidth { get; set; }

        double SlicerItemHeight { get; set; }

        /// <summary>
        /// Same pairing as the slicer size: int pixels next to the double item width and height.
        /// </summary>
        int SlicerItemWidthInPixels { get; set; }

        int SlicerItemHeightInPixels { get; set; }

        int NumberOfColumns { get; set; }

        bool DisplayHeader { get; set; }

        Syncfusion.XlsIO.ExcelSlicerStyle SlicerStyle { get; set; }

        Syncfusion.XlsIO.IListObject SourceTable { get; }

        Syncfusion.XlsIO.ISlicerCache SlicerCache { get; }
    }
    public interface ISlicerCache
    {
        Syncfusion.XlsIO.SlicerCrossFilterType CrossFilterType { get; set; }

        bool UseCustomListSorting { get; set; }

        string SourceName { get; }

        bool IsAscending { get; set; }

        Syncfusion.XlsIO.ISlicerCacheItems SlicerCacheItems { get; }
    }
    public interface ISlicerCacheItem
    {
        bool IsSelected { get; set; }

        string Value { get; }
    }
    public interface ISlicerCacheItems : System.Collections.IEnumerable
    {
        int Count { get; }

        Syncfusion.XlsIO.ISlicerCacheItem this[int index] { get; }
    }
    public interface ISlicers : System.Collections.IEnumerable
    {
        int Count { get; }

        Syncfusion.XlsIO.ISlicer this[int index] { get; }

        /// <summary>
        /// Returns an int rather than the slicer itself; the slicer is read through the indexer.
        /// </summary>
        int Add(Syncfusion.XlsIO.IListObject table, int index, int row, int column);

        void Remove(Syncfusion.XlsIO.ISlicer slicer);

        void RemoveAt(int index);
    }
    public interface ISortField
    {
        int Key { get; set; }

        Syncfusion.XlsIO.SortOn SortOn { get; set; }

        Syncfusion.XlsIO.OrderBy Order { get; set; }

        /// <summary>
        /// Uses the colour type of the platform (Windows.UI.Color under UWP).
        /// </summary>
        Color Color { get; set; }

        void SetPriority(int priority);
    }
}
