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
    /// The conditional format rules of one range, in order of priority.
    /// </summary>
    public interface IConditionalFormats : IParentApplication, IEnumerable<IConditionalFormat>
    {
        int Count { get; }

        IConditionalFormat this[int index] { get; }

        IConditionalFormat AddCondition();

        void Remove();

        void RemoveAt(int index);
    }

    /// <summary>
    /// One conditional format rule: what it tests and the format it gives a cell that passes.
    /// </summary>
    public interface IConditionalFormat : IParentApplication
    {
        ExcelCFType FormatType { get; set; }

        ExcelComparisonOperator Operator { get; set; }

        CFTimePeriods TimePeriodType { get; set; }

        string FirstFormula { get; set; }

        string SecondFormula { get; set; }

        string Text { get; set; }

        bool StopIfTrue { get; set; }

        bool IsBold { get; set; }

        bool IsItalic { get; set; }

        ExcelUnderline Underline { get; set; }

        ExcelKnownColors FontColor { get; set; }

        Color FontColorRGB { get; set; }

        ExcelKnownColors Color { get; set; }

        Color ColorRGB { get; set; }

        ExcelKnownColors BackColor { get; set; }

        Color BackColorRGB { get; set; }

        ExcelPattern FillPattern { get; set; }

        string NumberFormat { get; set; }

        ExcelLineStyle LeftBorderStyle { get; set; }

        ExcelLineStyle RightBorderStyle { get; set; }

        ExcelLineStyle TopBorderStyle { get; set; }

        ExcelLineStyle BottomBorderStyle { get; set; }

        ExcelKnownColors LeftBorderColor { get; set; }

        ExcelKnownColors RightBorderColor { get; set; }

        ExcelKnownColors TopBorderColor { get; set; }

        ExcelKnownColors BottomBorderColor { get; set; }

        Color LeftBorderColorRGB { get; set; }

        Color RightBorderColorRGB { get; set; }

        Color TopBorderColorRGB { get; set; }

        Color BottomBorderColorRGB { get; set; }

        bool IsFontFormatPresent { get; set; }

        bool IsFontColorPresent { get; set; }

        bool IsBackgroundColorPresent { get; set; }

        bool IsBorderFormatPresent { get; set; }

        bool IsLeftBorderModified { get; set; }

        bool IsRightBorderModified { get; set; }

        bool IsTopBorderModified { get; set; }

        bool IsBottomBorderModified { get; set; }

        IDataBar DataBar { get; }

        IIconSet IconSet { get; }

        IColorScale ColorScale { get; }
    }

    /// <summary>
    /// A point of a data bar, a colour scale or an icon set: its kind and its value.
    /// </summary>
    public interface IConditionValue
    {
        ConditionValueType Type { get; set; }

        string Value { get; set; }

        ConditionalFormatOperator Operator { get; set; }
    }

    public interface IColorConditionValue : IConditionValue
    {
        Color FormatColorRGB { get; set; }
    }

    public interface IIconConditionValue : IConditionValue
    {
        ExcelIconSetType IconSet { get; set; }

        int Index { get; set; }
    }

    public interface IDataBar
    {
        IConditionValue MinPoint { get; }

        IConditionValue MaxPoint { get; }

        Color BarColor { get; set; }

        Color BarAxisColor { get; set; }

        Color BorderColor { get; set; }

        Color NegativeFillColor { get; set; }

        Color NegativeBorderColor { get; set; }

        bool HasBorder { get; }

        bool HasGradientFill { get; set; }

        bool ShowValue { get; set; }

        DataBarAxisPosition DataBarAxisPosition { get; set; }

        DataBarDirection DataBarDirection { get; set; }
    }

    public interface IIconSet
    {
        IList<IConditionValue> IconCriteria { get; }

        ExcelIconSetType IconSet { get; set; }

        bool ReverseOrder { get; set; }

        bool ShowIconOnly { get; set; }
    }

    public interface IColorScale
    {
        IList<IColorConditionValue> Criteria { get; }

        void SetConditionCount(int count);
    }
}
