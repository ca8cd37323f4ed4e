namespace Syncfusion.Blazor.DocumentEditor
{
    // The editor's own enumerations. In the full JSON form each value goes out as its name and in
    // the optimized form as its position (HelperMethods gives the number, WordExportHelper turns a
    // number back into the name), so the order of the members is part of the format.

    /// <summary>Selects the optimized key set; see WordDocument.KeyIndex.</summary>
    internal enum KeyIndexes
    {
        SFDT = 1,
    }

    /// <summary>Formats a document can be imported from.</summary>
    internal enum ImportFormatType
    {
        Docx,
        Doc,
        Rtf,
        Txt,
        WordML,
        Html,
    }

    internal enum Underline
    {
        None,
        Single,
        Words,
        Double,
        Dotted,
        Thick,
        Dash,
        DashLong,
        DotDash,
        DotDotDash,
        Wavy,
        DottedHeavy,
        DashHeavy,
        DashLongHeavy,
        DotDashHeavy,
        DotDotDashHeavy,
        WavyHeavy,
        WavyDouble,
    }

    internal enum Ligature
    {
        None,
        Standard,
        Contextual,
        Historical,
        Discretional,
        StandardContextual,
        StandardHistorical,
        ContextualHistorical,
        StandardDiscretional,
        ContextualDiscretional,
        HistoricalDiscretional,
        StandardContextualHistorical,
        StandardContextualDiscretional,
        StandardHistoricalDiscretional,
        ContextualHistoricalDiscretional,
        All,
    }

    internal enum BaselineAlignment
    {
        Normal,
        Superscript,
        Subscript,
    }

    internal enum Strikethrough
    {
        None,
        SingleStrike,
        DoubleStrike,
    }

    internal enum HighlightColor
    {
        NoColor,
        Yellow,
        BrightGreen,
        Turquoise,
        Pink,
        Blue,
        Red,
        DarkBlue,
        Teal,
        Green,
        Violet,
        DarkRed,
        DarkYellow,
        Gray50,
        Gray25,
        Black,
    }

    internal enum BiDirectionalOverride
    {
        None,
        LTR,
        RTL,
    }

    internal enum TextAlignment
    {
        Left,
        Center,
        Right,
        Justify,
    }

    internal enum LineSpacingType
    {
        Multiple,
        AtLeast,
        Exactly,
    }

    internal enum OutlineLevel
    {
        Level1,
        Level2,
        Level3,
        Level4,
        Level5,
        Level6,
        Level7,
        Level8,
        Level9,
        BodyText,
    }

    internal enum CellVerticalAlignment
    {
        Top,
        Center,
        Bottom,
    }

    internal enum WidthType
    {
        Auto,
        Percent,
        Point,
    }

    internal enum ListLevelPattern
    {
        Arabic,
        UpRoman,
        LowRoman,
        UpLetter,
        LowLetter,
        Ordinal,
        Number,
        OrdinalText,
        LeadingZero,
        Bullet,
        FarEast,
        KanjiDigit,
        None,
    }

    internal enum FootnoteType
    {
        Footnote,
        Endnote,
    }

    internal enum RevisionType
    {
        Insertion,
        Deletion,
        MoveFrom,
        MoveTo,
    }

    internal enum FormFieldType
    {
        TextInput,
        CheckBox,
        DropDown,
    }
}

namespace Syncfusion.Blazor.DocumentEditor.Models
{
    internal enum LineStyle
    {
        None,
        Single,
        Dot,
        DashSmallGap,
        DashLargeGap,
        DashDot,
        DashDotDot,
        Double,
        Triple,
        ThinThickSmallGap,
        ThickThinSmallGap,
        ThinThickThinSmallGap,
        ThinThickMediumGap,
        ThickThinMediumGap,
        ThinThickThinMediumGap,
        ThinThickLargeGap,
        ThickThinLargeGap,
        ThinThickThinLargeGap,
        SingleWavy,
        DoubleWavy,
        DashDotStroked,
        Emboss3D,
        Engrave3D,
        Outset,
        Inset,
        Thick,
        Cleared,
    }

    internal enum HeightType
    {
        AtLeast,
        Exactly,
    }

    internal enum TableAlignment
    {
        Left,
        Center,
        Right,
    }
}
