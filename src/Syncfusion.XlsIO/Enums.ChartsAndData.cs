using System;
namespace Syncfusion.XlsIO
{
    
    /// <summary>
    /// None is listed last and takes 16, not 0, so a default value of this type is Simple.
    /// </summary>
    public enum ExcelAutoFormat
    {
        Simple,
        Classic_1,
        Classic_2,
        Classic_3,
        Accounting_1,
        Accounting_2,
        Accounting_3,
        Accounting_4,
        Colorful_1,
        Colorful_2,
        Colorful_3,
        List_1,
        List_2,
        List_3,
        Effect3D_1,
        Effect3D_2,
        None,
    }
    
    
    internal enum ExcelAutoShapeType
    {
        
        
        sp,
        
        
        grpSp,
        
        
        graphicFrame,
        
        
        cxnSp,
        
        
        pic,
        
        
        contentPart,
    }
    
    
    public enum ExcelAutoType
    {
        
        
        Auto,
        
        
        None,
        
        
        Custom,
    }
    
    public enum ExcelAxisLineIdentifier
    {
        
        
        AxisLineItself,
        
        
        MajorGridLine,
        
        
        MinorGridLine,
        
        
        WallsOrFloor,
    }
    
    
    public enum ExcelAxisTextDirection
    {
        
        
        Context,
        
        
        LeftToRight,
        
        
        RightToLeft,
    }
    
    
    public enum ExcelAxisType
    {
        
        
        Category,
        
        
        Value,
        
        
        Serie,
    }
    
    
    /// <summary>
    /// Values start at 1, so a default value of 0 matches no member.
    /// </summary>
    public enum ExcelAxisUsed
    {
        
        
        Primary = 1,
        
        
        PrimaryAndSecondary = 2,
    }
    
    
    public enum ExcelBaseFormat
    {
        
        
        Rectangle,
        
        
        Circle,
    }
    
    
    /// <summary>
    /// None is listed last and takes 4, so a zero value reads as Hairline.
    /// </summary>
    public enum ExcelBorderWeight
    {
        
        
        Hairline,
        
        
        Medium,
        
        
        Thick,
        
        
        Thin,
        
        
        None,
    }
    
    
    /// <summary>
    /// Area is 1 and Width is 2; a zero value matches no member.
    /// </summary>
    public enum ExcelBubbleSize
    {
        
        
        Area = 1,
        
        
        Width = 2,
    }
    
    /// <summary>
    /// Properties from Title to Security take 2 to 19, and the rest start at 1000, so the two
    /// ranges never overlap.
    /// </summary>
    public enum ExcelBuiltInProperty
    {
        
        
        Title = 2,
        
        
        Subject = 3,
        
        
        Author = 4,
        
        
        Keywords = 5,
        
        
        Comments = 6,
        
        
        Template = 7,
        
        
        LastAuthor = 8,
        
        
        RevisionNumber = 9,
        
        
        EditTime = 10,
        
        
        LastPrinted = 11,
        
        
        CreationDate = 12,
        
        
        LastSaveDate = 13,
        
        
        PageCount = 14,
        
        
        WordCount = 15,
        
        
        CharCount = 16,
        
        
        Thumbnail = 17,
        
        
        ApplicationName = 18,
        
        
        Security = 19,
        
        
        /// <summary>
        /// From here on the values jump to 1000, leaving a wide range between Security and Category
        /// unused.
        /// </summary>
        Category = 1000,
        
        
        PresentationTarget = 1001,
        
        
        ByteCount = 1002,
        
        
        LineCount = 1003,
        
        
        ParagraphCount = 1004,
        
        
        SlideCount = 1005,
        
        
        NoteCount = 1006,
        
        
        HiddenCount = 1007,
        
        
        MultimediaClipCount = 1008,
        
        
        ScaleCrop = 1009,
        
        
        HeadingPair = 1010,
        
        
        DocParts = 1011,
        
        
        Manager = 1012,
        
        
        Company = 1013,
        
        
        LinksDirty = 1014,
    }
    
    
    public enum ExcelCFAverageType
    {
        
        
        Above,
        
        
        Below,
        
        
        EqualOrAbove,
        
        
        EqualOrBelow,
        
        
        AboveStdDev,
        
        
        BelowStdDev,
    }
    
    
    public enum ExcelCFTopBottomType
    {
        
        
        Top,
        
        
        Bottom,
    }
    
    
    public enum ExcelCalculationMode
    {
        
        
        Manual,
        
        
        Automatic,
        
        
        AutomaticExceptTables,
    }
    
    
    public enum ExcelCategoriesLabelLevel
    {
        
        
        CategoriesLabelLevelAll,
        
        
        CategoriesLabelLevelNone,
    }
    
    
    public enum ExcelCategoryType
    {
        
        
        Category,
        
        
        Time,
        
        
        Automatic,
    }
    
    
    /// <summary>
    /// The first three members take 0 to 2 implicitly, and the values from Comments onwards are
    /// given so the sequence runs on unbroken to 9.
    /// </summary>
    public enum ExcelCellType
    {
        AllFormatConditions,
        AllValidation,
        Blanks,
        Comments = 3,
        Constants = 4,
        Formulas = 5,
        LastCell = 6,
        SameFormatConditions = 7,
        SameValidation = 8,
        Visible = 9,
    }
    
    
    public enum ExcelChartBackgroundMode
    {
        
        
        Transparent = 1,
        
        
        Opaque = 2,
    }
    
    
    public enum ExcelChartBaseUnit
    {
        
        
        Day,
        
        
        Month,
        
        
        Year,
    }
    
    
    /// <summary>
    /// Values start at 1; a zero value matches no member.
    /// </summary>
    public enum ExcelChartHorzAlignment
    {
        
        
        Left = 1,
        
        
        Center = 2,
        
        
        Right = 3,
        
        
        Justify = 4,
    }
    
    
    public enum ExcelChartLineWeight
    {
        
        
        /// <summary>
        /// Hairline is 65535, the largest 16-bit unsigned value, so it comes after Wide even though
        /// it is listed first; Narrow is 0 and is also the default.
        /// </summary>
        Hairline = 65535,
        
        
        Narrow = 0,
        
        
        Medium = 1,
        
        
        Wide = 2,
    }
    
    
    public enum ExcelChartPictureType
    {
        
        
        stack,
        
        
        stackScale,
        
        
        stretch,
    }
    
    
    public enum ExcelChartPlotEmpty
    {
        
        
        NotPlotted,
        
        
        Zero,
        
        
        Interpolated,
    }
    
    
    public enum ExcelChartType
    {
        
        
        Column_Clustered,
        
        
        Column_Stacked,
        
        
        Column_Stacked_100,
        
        
        Column_Clustered_3D,
        
        
        Column_Stacked_3D,
        
        
        Column_Stacked_100_3D,
        
        
        Column_3D,
        
        
        Bar_Clustered,
        
        
        Bar_Stacked,
        
        
        Bar_Stacked_100,
        
        
        Bar_Clustered_3D,
        
        
        Bar_Stacked_3D,
        
        
        Bar_Stacked_100_3D,
        
        
        Line,
        
        
        Line_Stacked,
        
        
        Line_Stacked_100,
        
        
        Line_Markers,
        
        
        Line_Markers_Stacked,
        
        
        Line_Markers_Stacked_100,
        
        
        Line_3D,
        
        
        Pie,
        
        
        Pie_3D,
        
        
        PieOfPie,
        
        
        Pie_Exploded,
        
        
        Pie_Exploded_3D,
        
        
        Pie_Bar,
        
        
        Scatter_Markers,
        
        
        Scatter_SmoothedLine_Markers,
        
        
        Scatter_SmoothedLine,
        
        
        Scatter_Line_Markers,
        
        
        Scatter_Line,
        
        
        Area,
        
        
        Area_Stacked,
        
        
        Area_Stacked_100,
        
        
        Area_3D,
        
        
        Area_Stacked_3D,
        
        
        Area_Stacked_100_3D,
        
        
        Doughnut,
        
        
        Doughnut_Exploded,
        
        
        Radar,
        
        
        Radar_Markers,
        
        
        Radar_Filled,
        
        
        Surface_3D,
        
        
        Surface_NoColor_3D,
        
        
        Surface_Contour,
        
        
        Surface_NoColor_Contour,
        
        
        Bubble,
        
        
        Bubble_3D,
        
        
        Stock_HighLowClose,
        
        
        Stock_OpenHighLowClose,
        
        
        Stock_VolumeHighLowClose,
        
        
        Stock_VolumeOpenHighLowClose,
        
        
        Cylinder_Clustered,
        
        
        Cylinder_Stacked,
        
        
        Cylinder_Stacked_100,
        
        
        Cylinder_Bar_Clustered,
        
        
        Cylinder_Bar_Stacked,
        
        
        Cylinder_Bar_Stacked_100,
        
        
        Cylinder_Clustered_3D,
        
        
        Cone_Clustered,
        
        
        Cone_Stacked,
        
        
        Cone_Stacked_100,
        
        
        Cone_Bar_Clustered,
        
        
        Cone_Bar_Stacked,
        
        
        Cone_Bar_Stacked_100,
        
        
        Cone_Clustered_3D,
        
        
        Pyramid_Clustered,
        
        
        Pyramid_Stacked,
        
        
        Pyramid_Stacked_100,
        
        
        Pyramid_Bar_Clustered,
        
        
        Pyramid_Bar_Stacked,
        
        
        Pyramid_Bar_Stacked_100,
        
        
        Pyramid_Clustered_3D,
        
        
        Combination_Chart,
        
        
        Funnel,
        
        
        WaterFall,
        
        
        BoxAndWhisker,
        
        
        Histogram,
        
        
        Pareto,
        
        
        TreeMap,
        
        
        SunBurst,
    }
    
    
    /// <summary>
    /// Values start at 1, as in the horizontal alignment enum above.
    /// </summary>
    public enum ExcelChartVertAlignment
    {
        
        
        Top = 1,
        
        
        Center = 2,
        
        
        Bottom = 3,
        
        
        Justify = 4,
    }
    
    public enum ExcelCheckState
    {
        Unchecked,
        Checked,
        Mixed,
    }
    
    
    public enum ExcelClearOptions
    {
        ClearFormat,
        ClearContent,
        ClearComment,
        ClearAll,
        ClearConditionalFormats,
        ClearDataValidations,
#if UWP
        // The UWP object model's name of ClearComment.
        ClearComments = ClearComment,
#endif
    }
    
    
    /// <summary>
    /// Stored as a byte, so every value must fit in 0 to 255.
    /// </summary>
    public enum ExcelColorFilterType : byte
    {
        CellColor = 1,
        FontColor = 2,
    }
    
    
    /// <summary>
    /// ColorIndexAutomatic is 0 and ColorIndexNone is 1.
    /// </summary>
    public enum ExcelColorIndex
    {
        
        
        ColorIndexAutomatic,
        
        
        ColorIndexNone = 1,
    }
    
    
    /// <summary>
    /// Stored as a byte, with TextFilter as the zero default.
    /// </summary>
    public enum ExcelCombinationFilterType : byte
    {
        TextFilter = 0,
        DateTimeFilter = 1,
    }
    
    
    /// <summary>
    /// The values have gaps; 2, 4 and 8 belong to no member, so a zero-based index cannot be used
    /// in place of the value.
    /// </summary>
    public enum ExcelComboType
    {
        
        
        Regular,
        
        
        PivotTablePageField,
        
        
        AutoFilter = 3,
        
        
        AutoComplete = 5,
        
        
        DataValidation = 6,
        
        
        PivotTableRowOrColumn = 7,
        
        
        TableTotalRow = 9,
    }
    
    
    /// <summary>
    /// Default is 0, Sql is 2, Table is 3 and List is 5; 1 and 4 belong to no member.
    /// </summary>
    public enum ExcelCommandType
    {
        
        
        Default,
        
        
        Sql = 2,
        
        
        Table = 3,
        
        
        List = 5,
    }
    
    
    public enum ExcelCommentHAlign
    {
        
        
        Left = 1,
        
        
        Center = 2,
        
        
        Right = 3,
        
        
        /// <summary>
        /// Justified and Justify share the value 4, so converting 4 back to a name returns only one
        /// of them; Distributed skips to 7.
        /// </summary>
        Justified = 4,
        
        
        Justify = 4,
        
        
        Distributed = 7,
    }
    
    
    public enum ExcelCommentVAlign
    {
        
        
        Top = 1,
        
        
        Center = 2,
        
        
        Bottom = 3,
        
        
        Justify = 4,
        
        
        /// <summary>
        /// Distributed is 7, not 5, in line with the horizontal Distributed value above.
        /// </summary>
        Distributed = 7,
    }
    
    
    /// <summary>
    /// None is 0, so an unset comparison operator reads as None; the data validation operator enum
    /// below has no None and starts at Between.
    /// </summary>
    public enum ExcelComparisonOperator
    {
        
        
        None,
        
        
        Between,
        
        
        NotBetween,
        
        
        Equal,
        
        
        NotEqual,
        
        
        Greater,
        
        
        Less,
        
        
        GreaterOrEqual,
        
        
        LessOrEqual,
        
        
        BeginsWith,
        
        
        ContainsText,
        
        
        EndsWith,
        
        
        NotContainsText,
    }
    
    
    /// <summary>
    /// The members are not in numeric order: WEB is 4 and is listed after TEXT at 6; the values 2
    /// and 3 belong to no member.
    /// </summary>
    public enum ExcelConnectionsType
    {
        
        
        ConnectionTypeODBC = 1,
        
        
        ConnectionTypeOLEDB = 5,
        
        
        ConnectionTypeTEXT = 6,
        
        
        ConnectionTypeWEB = 4,
    }
    
    
    public enum ExcelCredentialsMethod
    {
        
        
        integrated,
        
        
        none,
        
        
        stored,
    }
    
    
    /// <summary>
    /// Native and Unsafe would be 0 and 1 without the explicit value, so ByteArray follows as 2.
    /// </summary>
    public enum ExcelDataProviderType
    {
        Native,
        Unsafe = 1,
        ByteArray,
    }
    
    
    /// <summary>
    /// Each value is a separate power of two, but the enum has no Flags attribute.
    /// </summary>
    public enum ExcelDataSourceType
    {
        
        
        Worksheet = 1,
        
        
        ExternalData = 2,
        
        
        Consolidation = 4,
        
        
        ScenarioPivotTable = 8,
    }
    
    
    /// <summary>
    /// Between is 0 here, unlike the general comparison enum where Between is 1, so the two cannot
    /// be cast into each other.
    /// </summary>
    public enum ExcelDataValidationComparisonOperator
    {
        
        
        Between,
        
        
        NotBetween,
        
        
        Equal,
        
        
        NotEqual,
        
        
        Greater,
        
        
        Less,
        
        
        GreaterOrEqual,
        
        
        LessOrEqual,
        Greater_Than = Greater,
        Less_Than = Less,
        GreaterThanorEqual = GreaterOrEqual,
        LessThanEqual = LessOrEqual,
    }
    
    
    public enum ExcelDownloadType
    {
        
        
        Open,
        
        
        PromptDialog,
    }
    
    
    public enum ExcelDropLineStyle
    {
        
        
        Drop,
        
        
        HiLow,
        
        
        Series,
    }
    
    public enum ExcelEncryptionType
    {
        None,
        Standard,
        Strong,
    }
    
    
    public enum ExcelErrorBarInclude
    {
        
        
        Both,
        
        
        Plus,
        
        
        Minus,
    }
    
    
    /// <summary>
    /// Values start at 1; a zero value matches no member.
    /// </summary>
    public enum ExcelErrorBarType
    {
        
        
        Percentage = 1,
        
        
        Fixed = 2,
        
        
        StandardDeviation = 3,
        
        
        Custom = 4,
        
        
        StandardError = 5,
    }
    
    
    public enum ExcelErrorStyle
    {
        
        
        Stop,
        
        
        Warning,
        
        
        Info,
        Information = Info,
    }
    
    public enum ExcelExportType
    {
        Bool,
        Number,
        Text,
        DateTime,
        TimeSpan,
        Error,
        Formula,
#if UWP
        // The UWP object model's kinds: an integer is read as it is stored; the others are the
        // kinds above under their UWP names.
        Int,
        String = Text,
        Boolean = Bool,
        Double = Number,
#endif
    }
    
    
    /// <summary>
    /// Gradient is 7 and not 5, so the values between UnknownGradient and Gradient belong to no
    /// member.
    /// </summary>
    public enum ExcelFillType
    {
        SolidColor,
        Pattern,
        Texture,
        Picture,
        UnknownGradient,
        Gradient = 7,
    }
    
    
    /// <summary>
    /// Values start at 1, so a zero value matches no member.
    /// </summary>
    public enum ExcelFilterAction
    {
        FilterInPlace = 1,
        FilterCopy = 2,
    }
    
    
    public enum ExcelFilterDataType
    {
        NotUsed,
        FloatingPoint,
        String,
        Boolean,
        ErrorCode,
        MatchAllBlanks,
        MatchAllNonBlanks,
    }
    
    
    /// <summary>
    /// Stored as a byte; CustomFilter is 0 and is the value of an unset field.
    /// </summary>
    public enum ExcelFilterType : byte
    {
        CustomFilter = 0,
        CombinationFilter = 1,
        DynamicFilter = 2,
        ColorFilter = 3,
        IconFilter = 4,
    }
    
    
    public enum ExcelFindOptions
    {
        None,
        MatchCase,
        MatchEntireCellContent,
    }
    
    
    public enum ExcelFontVertialAlignment
    {
        Baseline,
        Superscript,
        Subscript,
    }
    
    
    /// <summary>
    /// Unknown is 0 and is the value of an unset field.
    /// </summary>
    public enum ExcelFormatType
    {
        
        
        Unknown,
        
        
        General,
        
        
        Text,
        
        
        Number,
        
        
        DateTime,
        
        
        Percentage,
        
        
        Currency,
        
        
        DecimalPercentage,
        
        
        Exponential,
    }
    
    public enum ExcelFormulaLabel
    {
        
        
        ColumnLabels,
        
        
        MixedLabels,
        
        
        NoLabels,
        
        
        RowLabels,
    }
}
