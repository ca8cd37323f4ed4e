/*
 * Declares shared option sets for date-time formats, image and text layout, picker display, preset
 * colour palettes, the kinds of date-time section and list selection modes.
 */
namespace Syncfusion.Web.UI.WebControls.Shared
{
    public enum DateTimeFormatType
    {
        Long,
        Short,
        Time,
        CustomChar,
        CustomString
    }

    public enum DisplayType
    {
        ImageAboveText,
        ImageBeforeText,
        TextOnly,
        ImageOnly,
        ImageSplit
    }

    public enum PickerDisplayMode
    {
        PopupWithPickerButton,
        PopupWithoutPickerButton,
        StaticDisplay
    }

    public enum PresetPalette
    {
        Standard,
        WebSafe,
        System,
        GrayScale,
        Office2007
    }

    public enum SectionDisplayType
    {
        Numeric,
        NumericWithZero,
        Abbreviature,
        Name,
        Separator
    }

    /// <summary>
    /// Hour_12 sits last at 10, apart from Hour at 3, so the sections are not ordered by size of
    /// unit.
    /// </summary>
    public enum SectionType
    {
        Year,
        Month,
        Day,
        Hour,
        Minute,
        Second,
        Millisecond,
        DateSeparator,
        TimeSeparator,
        AMPM,
        Hour_12
    }

    /// <summary>
    /// None is zero, so an unset value allows no selection; MultiSimple and MultiExtended are the
    /// two multi-item kinds.
    /// </summary>
    public enum SelectionMode
    {
        None,
        One,
        MultiSimple,
        MultiExtended
    }
}
