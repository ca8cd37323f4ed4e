using System;
namespace Syncfusion.XlsIO
{
    // The enumerations of the object model that Enums.ChartsAndData.cs (A to F) leaves out: cells, styles, borders,
    // versions, conditional formats, validations, shapes, tables and pivots, as their callers use them.

    public enum ExcelVersion
    {
        Excel97to2003,
        Excel2007,
        Excel2010,
        Excel2013,
        Excel2016,
        Xlsx,
    }

    public enum ExcelOpenType
    {
        Automatic,
        SpreadsheetML2007,
        SpreadsheetML2010,
        CSV,
    }

    public enum ExcelSaveType
    {
        SaveAsXLS,
        SaveAsTemplate,
        SaveAsMacro,
    }

    public enum ExcelHAlign
    {
        HAlignGeneral,
        HAlignLeft,
        HAlignCenter,
        HAlignRight,
        HAlignFill,
        HAlignJustify,
        HAlignCenterAcrossSelection,
        HAlignDistributed,
    }

    public enum ExcelVAlign
    {
        VAlignTop,
        VAlignCenter,
        VAlignBottom,
        VAlignJustify,
        VAlignDistributed,
    }

    public enum ExcelLineStyle
    {
        None,
        Thin,
        Medium,
        Dashed,
        Dotted,
        Thick,
        Double,
        Hair,
        Medium_dashed,
        Dash_dot,
        Medium_dash_dot,
        Dash_dot_dot,
        Medium_dash_dot_dot,
        Slanted_dash_dot,
    }

    public enum ExcelBordersIndex
    {
        DiagonalDown = 5,
        DiagonalUp = 6,
        EdgeLeft = 7,
        EdgeTop = 8,
        EdgeBottom = 9,
        EdgeRight = 10,
        InsideVertical = 11,
        InsideHorizontal = 12,
    }

    public enum ExcelUnderline
    {
        None,
        Single,
        Double,
        SingleAccounting,
        DoubleAccounting,
    }

    public enum ExcelPattern
    {
        None,
        Solid,
        Percent50,
        Percent70,
        Percent25,
        DarkHorizontal,
        DarkVertical,
        DarkDownwardDiagonal,
        DarkUpwardDiagonal,
        ForwardDiagonal,
        Percent75,
        Horizontal,
        Vertical,
        LightDownwardDiagonal,
        LightUpwardDiagonal,
        Angle,
        Percent60,
        Percent10,
        Percent05,
        Gradient,
    }

    /// <summary>
    /// Indexes of the default 56-colour palette of a workbook (8 to 63); Automatic stands for the
    /// system colour of the element.
    /// </summary>
    public enum ExcelKnownColors
    {
        None = -1,
        Black = 8,
        White = 9,
        Red = 10,
        Bright_green = 11,
        Blue = 12,
        Yellow = 13,
        Pink = 14,
        Turquoise = 15,
        Dark_red = 16,
        Green = 17,
        Dark_blue = 18,
        Dark_yellow = 19,
        Violet = 20,
        Teal = 21,
        Grey_25_percent = 22,
        Grey_50_percent = 23,
        Blue_grey = 24,
        Plum = 25,
        Ivory = 26,
        Light_turquoise = 27,
        Dark_purple = 28,
        Coral = 29,
        Ocean_blue = 30,
        Ice_blue = 31,
        Dark_blue2 = 32,
        Pink2 = 33,
        Yellow2 = 34,
        Turquoise2 = 35,
        Violet2 = 36,
        Dark_red2 = 37,
        Teal2 = 38,
        Blue2 = 39,
        Sky_blue = 40,
        Light_turquoise2 = 41,
        Light_green = 42,
        Light_yellow = 43,
        Pale_blue = 44,
        Rose = 45,
        Lavender = 46,
        Tan = 47,
        Light_blue = 48,
        Aqua = 49,
        Lime = 50,
        Gold = 51,
        Light_orange = 52,
        Orange = 53,
        Blue_grey2 = 54,
        Grey_40_percent = 55,
        Dark_teal = 56,
        Sea_green = 57,
        Dark_green = 58,
        Olive_green = 59,
        Brown = 60,
        Plum2 = 61,
        Indigo = 62,
        Grey_80_percent = 63,
        Automatic = 64,
    }

    public enum ExcelGroupBy
    {
        ByRows,
        ByColumns,
        ByRow = ByRows,
        ByColumn = ByColumns,
    }

    [Flags]
    public enum ExpandCollapseFlags
    {
        Default = 0,
        IncludeSubgroups = 1,
        ExpandParent = 2,
    }

    [Flags]
    public enum ExcelCopyRangeOptions
    {
        None = 0,
        UpdateFormulas = 1,
        UpdateMerges = 2,
        CopyStyles = 4,
        CopyShapes = 8,
        CopyErrorIndicators = 16,
        CopyConditionalFormats = 32,
        CopyDataValidations = 64,
        CopyValueAndSourceFormatting = 128,
        All = UpdateFormulas | UpdateMerges | CopyStyles | CopyShapes | CopyErrorIndicators | CopyConditionalFormats | CopyDataValidations,
    }

    public enum ExcelInsertOptions
    {
        FormatDefault,
        FormatAsBefore,
        FormatAsAfter,
    }

    public enum ExcelMoveDirection
    {
        MoveLeft,
        MoveUp,
        None,
    }

    [Flags]
    public enum ExcelFindType
    {
        Text = 1,
        Formula = 2,
        FormulaStringValue = 4,
        Error = 8,
        Number = 16,
        FormulaValue = 32,
        Values = 64,
        Comments = 128,
    }

    public enum ExcelHyperLinkType
    {
        None,
        Url,
        File,
        Unc,
        Workbook,
    }

    public enum WorksheetVisibility
    {
        Visible,
        Hidden,
        StrongHidden,
    }

    [Flags]
    public enum ExcelSheetProtection
    {
        None = 0,
        Objects = 1,
        Scenarios = 2,
        FormattingCells = 4,
        FormattingColumns = 8,
        FormattingRows = 16,
        InsertingColumns = 32,
        InsertingRows = 64,
        InsertingHyperlinks = 128,
        DeletingColumns = 256,
        DeletingRows = 512,
        LockedCells = 1024,
        Sorting = 2048,
        Filtering = 4096,
        UsingPivotTables = 8192,
        UnLockedCells = 16384,
        Content = 32768,
        All = 65535,
    }

    [Flags]
    public enum ExcelIgnoreError
    {
        None = 0,
        EvaluateToError = 1,
        EmptyCellReferences = 2,
        NumberAsText = 4,
        OmittedCells = 8,
        InconsistentFormula = 16,
        TextDate = 32,
        UnlockedFormulaCells = 64,
        All = 127,
    }

    public enum MeasureUnits
    {
        Pixel,
        Point,
        Inch,
        Millimeter,
        Centimeter,
        Percent,
        Em,
    }

    public enum BuiltInStyles
    {
        Normal,
        RowLevel_1,
        ColLevel_1,
        Comma,
        Currency,
        Percent,
        Comma0,
        Currency0,
        Hyperlink,
        FollowedHyperlink,
        Note,
        WarningText,
        Emphasis1,
        Emphasis2,
        Emphasis3,
        Title,
        Heading1,
        Heading2,
        Heading3,
        Heading4,
        Input,
        Output,
        Calculation,
        CheckCell,
        LinkedCell,
        Total,
        Good,
        Bad,
        Neutral,
        Accent1,
        Accent1_20,
        Accent1_40,
        Accent1_60,
        Accent2,
        Accent2_20,
        Accent2_40,
        Accent2_60,
        Accent3,
        Accent3_20,
        Accent3_40,
        Accent3_60,
        Accent4,
        Accent4_20,
        Accent4_40,
        Accent4_60,
        Accent5,
        Accent5_20,
        Accent5_40,
        Accent5_60,
        Accent6,
        Accent6_20,
        Accent6_40,
        Accent6_60,
        ExplanatoryText,
    }

    public enum ExcelCFType
    {
        CellValue = 1,
        Formula = 2,
        ColorScale = 3,
        DataBar = 4,
        IconSet = 6,
        Blank = 7,
        NoBlank = 8,
        SpecificText = 9,
        ContainsErrors = 10,
        NotContainsErrors = 11,
        TimePeriod = 12,
        Duplicate = 13,
        Unique = 14,
        TopBottom = 15,
        AboveBelowAverage = 16,
    }

    public enum CFTimePeriods
    {
        Today,
        Yesterday,
        Tomorrow,
        Last7Days,
        ThisWeek,
        LastWeek,
        NextWeek,
        ThisMonth,
        LastMonth,
        NextMonth,
    }

    public enum ConditionValueType
    {
        None = -1,
        Number = 0,
        LowestValue = 1,
        HighestValue = 2,
        Percent = 3,
        Formula = 4,
        Percentile = 5,
        Automatic = 6,
    }

    public enum ConditionalFormatOperator
    {
        GreaterThanorEqualTo,
        GreaterThan,
    }

    public enum ExcelIconSetType
    {
        ThreeArrows,
        ThreeArrowsGray,
        ThreeFlags,
        ThreeTrafficLights1,
        ThreeTrafficLights2,
        ThreeSigns,
        ThreeSymbols,
        ThreeSymbols2,
        FourArrows,
        FourArrowsGray,
        FourRedToBlack,
        FourRating,
        FourTrafficLights,
        FiveArrows,
        FiveArrowsGray,
        FiveRating,
        FiveQuarters,
        ThreeStars,
        ThreeTriangles,
        FiveBoxes,
    }

    public enum DataBarDirection
    {
        context,
        leftToRight,
        rightToLeft,
    }

    public enum DataBarAxisPosition
    {
        None,
        Automatic,
        Middle,
#if UWP
        // The UWP object model names the same positions in lower case.
        none = None,
        automatic = Automatic,
        middle = Middle,
#endif
    }

    public enum ExcelDataType
    {
        Any,
        Integer,
        Decimal,
        User,
        Date,
        Time,
        TextLength,
        Formula,
        Whole = Integer,
        List = User,
        DateTime = Date,
    }

    public enum TableBuiltInStyles
    {
        None,
        TableStyleMedium28, TableStyleMedium27, TableStyleMedium26, TableStyleMedium25, TableStyleMedium24,
        TableStyleMedium23, TableStyleMedium22, TableStyleMedium21, TableStyleMedium20, TableStyleMedium19,
        TableStyleMedium18, TableStyleMedium17, TableStyleMedium16, TableStyleMedium15, TableStyleMedium14,
        TableStyleMedium13, TableStyleMedium12, TableStyleMedium11, TableStyleMedium10, TableStyleMedium9,
        TableStyleMedium8, TableStyleMedium7, TableStyleMedium6, TableStyleMedium5, TableStyleMedium4,
        TableStyleMedium3, TableStyleMedium2, TableStyleMedium1,
        TableStyleLight21, TableStyleLight20, TableStyleLight19, TableStyleLight18, TableStyleLight17,
        TableStyleLight16, TableStyleLight15, TableStyleLight14, TableStyleLight13, TableStyleLight12,
        TableStyleLight11, TableStyleLight10, TableStyleLight9, TableStyleLight8, TableStyleLight7,
        TableStyleLight6, TableStyleLight5, TableStyleLight4, TableStyleLight3, TableStyleLight2,
        TableStyleLight1,
        TableStyleDark11, TableStyleDark10, TableStyleDark9, TableStyleDark8, TableStyleDark7,
        TableStyleDark6, TableStyleDark5, TableStyleDark4, TableStyleDark3, TableStyleDark2,
        TableStyleDark1,
    }

    public enum ExcelShapeType
    {
        Unknown,
        Chart,
        Picture,
        Comment,
        AutoShape,
        TextBox,
        CheckBox,
        OptionButton,
        ComboBox,
        Line,
        Rectangle,
        Oval,
        Group,
        AnchoredTextBox,
        HiperLink,
        Slicer,
        OleObject,
    }

    public enum ExcelSlicerStyle
    {
        /// <summary>
        /// No style of its own: the slicer is shown in the default style.
        /// </summary>
        None,
        SlicerStyleLight1,
        SlicerStyleLight2,
        SlicerStyleLight3,
        SlicerStyleLight4,
        SlicerStyleLight5,
        SlicerStyleLight6,
        SlicerStyleOther1,
        SlicerStyleOther2,
        SlicerStyleDark1,
        SlicerStyleDark2,
        SlicerStyleDark3,
        SlicerStyleDark4,
        SlicerStyleDark5,
        SlicerStyleDark6,
    }

    public enum SlicerCrossFilterType
    {
        None,
        ShowItemsWithDataAtTop,
        ShowItemsWithNoData,
    }

    public enum SortOn
    {
        Values,
        CellColor,
        FontColor,
        CellIcon,
    }

    public enum OrderBy
    {
        Ascending,
        Descending,
        OnTop,
        OnBottom,
    }

    public enum SparklineType
    {
        Line,
        Column,
        ColumnStacked100,
    }

    public enum SparklineEmptyCells
    {
        Gaps,
        Zero,
        Line,
    }

    public enum PivotSubtotalTypes
    {
        None = 0,
        Default = 1,
        Sum = 2,
        Counta = 4,
        Average = 8,
        Max = 16,
        Min = 32,
        Product = 64,
        Count = 128,
        Stdev = 256,
        Stdevp = 512,
        Var = 1024,
        Varp = 2048,
    }

    public enum PivotFilterType
    {
        CaptionEqual,
        CaptionNotEqual,
        CaptionBeginsWith,
        CaptionContains,
        ValueEqual,
        ValueGreaterThan,
        ValueLessThan,
        Count,
    }

    public enum PivotFieldGroupType
    {
        None,
        Seconds,
        Minutes,
        Hours,
        Days,
        Months,
        Quarters,
        Years,
    }

    /// <summary>
    /// The kind of an OLE object. The Office Open XML kinds, whose document is embedded as it is,
    /// stand together: the Excel and PowerPoint ones from ExcelWorksheet to PowerPointPresentation,
    /// the Word ones from WordDocument to WordMacroDocument.
    /// </summary>
    public enum OleObjectType
    {
        Undefined,
        AdobeAcrobatDocument,
        BitmapImage,
        MediaClip,
        Equation,
        GraphChart,
        Excel_97_2003_Worksheet,
        ExcelChart,
        ExcelWorksheet,
        ExcelMacroWorksheet,
        ExcelBinaryWorksheet,
        PowerPointMacroSlide,
        PowerPointSlide,
        PowerPointMacroPresentation,
        PowerPointPresentation,
        WordDocument,
        WordMacroDocument,
        MIDISequence,
        OpenDocumentPresentation,
        OpenDocumentSpreadsheet,
        OpenDocumentText,
        OpenOfficeSpreadsheet1_1,
        OpenOfficeText_1_1,
        OpenOfficeSpreadsheet,
        OpenOfficeText,
        Package,
        PowerPoint_97_2003_Presentation,
        PowerPoint_97_2003_Slide,
        VideoClip,
        VisioDrawing,
        WaveSound,
        WordPadDocument,
        Word_97_2003_Document,
    }

    public enum OleLinkType
    {
        Embed,
        Link,
    }
}
