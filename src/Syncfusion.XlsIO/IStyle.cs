using System;
using System.Collections.Generic;
using Syncfusion.XlsIO.Implementation;
#if UWP
using Color = Windows.UI.Color;
#else
using Color = System.Drawing.Color;
#endif

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// The format of a cell: number format, alignment, font, fill, borders and protection.
    /// </summary>
    public interface IExtendedFormat : IParentApplication
    {
        IBorders Borders { get; }

        IFont Font { get; }

        IInterior Interior { get; }

        ExcelKnownColors ColorIndex { get; set; }

        Color Color { get; set; }

        ExcelPattern FillPattern { get; set; }

        bool HasBorder { get; }

        ExcelHAlign HorizontalAlignment { get; set; }

        ExcelVAlign VerticalAlignment { get; set; }

        int IndentLevel { get; set; }

        int Rotation { get; set; }

        bool ShrinkToFit { get; set; }

        bool WrapText { get; set; }

        bool Locked { get; set; }

        bool FormulaHidden { get; set; }

        string NumberFormat { get; set; }

#if UWP
        INumberFormat NumberFormatSettings { get; }
#endif
    }

    /// <summary>
    /// The style of a range or a named style of the workbook.
    /// </summary>
    public interface IStyle : IExtendedFormat, IOptimizedUpdate
    {
        string Name { get; }

        bool BuiltIn { get; }
    }

    public interface IFont : IParentApplication, IOptimizedUpdate
    {
        bool Bold { get; set; }

        bool Italic { get; set; }

        ExcelUnderline Underline { get; set; }

        bool Strikethrough { get; set; }

        bool Subscript { get; set; }

        bool Superscript { get; set; }

        double Size { get; set; }

        string FontName { get; set; }

        ExcelKnownColors Color { get; set; }

        Color RGBColor { get; set; }

        ExcelFontVertialAlignment VerticalAlignment { get; set; }
    }

    /// <summary>
    /// The four edges and two diagonals of a format; a value set on the collection goes to the
    /// four edges.
    /// </summary>
    public interface IBorders : IParentApplication, IEnumerable<IBorder>
    {
        int Count { get; }

        IBorder this[ExcelBordersIndex index] { get; }

        ExcelKnownColors Color { get; set; }

        Color ColorRGB { get; set; }

        ExcelLineStyle LineStyle { get; set; }

        ExcelLineStyle Value { get; set; }
    }

    public interface IInterior
    {
        ExcelKnownColors ColorIndex { get; set; }

        Color Color { get; set; }

        ExcelPattern FillPattern { get; set; }
    }
}
