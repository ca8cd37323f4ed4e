// Stand-in for the maker's Word document library: the enumerations the document editor (042)
// names. Members follow the names the editor's JSON carries and the WordprocessingML values the
// .docx writer maps them to.
namespace Syncfusion.DocIO
{
    /// <summary>
    /// This stub's FormatType has only these seven members, while Syncfusion's DocIO also names
    /// other formats, such as Docm and Dotx, so a format that only the library names cannot be
    /// chosen here.
    /// </summary>
    public enum FormatType { Automatic, Doc, Docx, Rtf, Txt, WordML, Html }

    public enum HorizontalPosition { None, Left, Center, Right, Inside, Outside }

    public enum VerticalPosition { None, Top, Center, Bottom, Inside, Outside, Inline }

    public enum HorizontalRelation { Column, Margin, Page }

    public enum VerticalRelation { Margin, Page, Paragraph }

    public enum LineDashing { Solid, Dash, Dot, DashDot, DashDotDot, DotGEL, DashGEL, LongDashGEL, DashDotGEL, LongDashDotGEL, LongDashDotDotGEL }

    public enum ShapeHorizontalAlignment { None, Center, Inside, Left, Outside, Right }

    public enum ShapeVerticalAlignment { None, Bottom, Center, Inline, Inside, Outside, Top }

    public enum TextFormFieldType { RegularText, NumberText, DateText, CurrentDateText, CurrentTimeText, Calculation }
}

namespace Syncfusion.DocIO.DLS
{
    public enum FontHintType { Default, EastAsia, CS }

    public enum BreakClearType { None, Left, Right, All }

    public enum BreakType { LineBreak, PageBreak, ColumnBreak, TextWrappingBreak }

    public enum TextFormat { None, Uppercase, Lowercase, FirstCapital, Titlecase }

    public enum CheckBoxSizeType { Auto, Exactly }

    public enum CommentMarkType { CommentStart, CommentEnd }

    public enum FieldCharType { Begin, Separator, End }

    public enum FieldMarkType { FieldSeparator, FieldEnd }

    public enum HorizontalOrigin { Margin, Page, Column, Character, LeftMargin, RightMargin, InsideMargin, OutsideMargin }

    public enum VerticalOrigin { Margin, Page, Paragraph, Line, TopMargin, BottomMargin, InsideMargin, OutsideMargin }

    public enum LineFormatType { Solid, Patterned, Gradient, None }

    public enum TextWrappingStyle { Inline, TopAndBottom, Square, InFrontOfText, Behind, Tight, Through }

    public enum TextWrappingType { Both, Left, Right, Largest }

    public enum TextureStyle { TextureNone, TextureSolid, Texture5Percent, Texture10Percent, Texture12Pt5Percent, Texture15Percent, Texture20Percent, Texture25Percent, Texture30Percent, Texture35Percent, Texture37Pt5Percent, Texture40Percent, Texture45Percent, Texture50Percent, Texture55Percent, Texture60Percent, Texture62Pt5Percent, Texture65Percent, Texture70Percent, Texture75Percent, Texture80Percent, Texture85Percent, Texture87Pt5Percent, Texture90Percent, Texture95Percent, TextureDarkHorizontal, TextureDarkVertical, TextureDarkDiagonalDown, TextureDarkDiagonalUp, TextureDarkCross, TextureDarkDiagonalCross, TextureHorizontal, TextureVertical, TextureDiagonalDown, TextureDiagonalUp, TextureCross, TextureDiagonalCross }

    public enum FootEndNoteNumberFormat { Arabic, UpperCaseRoman, LowerCaseRoman, UpperCaseLetter, LowerCaseLetter }

    public enum FootnoteRestartIndex { DoNotRestart, RestartForEachSection, RestartForEachPage }

    public enum EndnoteRestartIndex { DoNotRestart, RestartForEachSection }

    public enum FootnoteType { Footnote, Endnote }

    public enum PageNumberStyle { Arabic, RomanUpper, RomanLower, LetterUpper, LetterLower }

    public enum SectionBreakCode { NoBreak, NewColumn, NewPage, EvenPage, OddPage }

    public enum ProtectionType { NoProtection, AllowOnlyReading, AllowOnlyFormFields, AllowOnlyComments, AllowOnlyRevisions }

    public enum CompatibilityMode { Word2003, Word2007, Word2010, Word2013 }

    public enum FillType { FillSolid, FillPatterned, FillGradient, FillTextured, FillBackground, FillPicture }

    public enum ListPatternType { UpRoman, LowRoman, UpLetter, LowLetter, Arabic, LeadingZero, Bullet, Ordinal, OrdinalText, Number, None, KanjiDigit, FarEast }

    public enum ListType { Numbered, Bulleted }

    public enum FollowCharacterType { Tab, Space, Nothing }

    /// <summary>
    /// This stub's AutoShapeType lists only these basic shapes and arrows; Syncfusion's DocIO
    /// enumeration has many more, such as the flowchart shapes, so a shape outside this list has no
    /// member here.
    /// </summary>
    public enum AutoShapeType { Unknown, Rectangle, RoundedRectangle, Oval, Triangle, RightTriangle, Diamond, Parallelogram, Trapezoid, Hexagon, Octagon, Pentagon, Star5Point, Arrow, RightArrow, LeftArrow, UpArrow, DownArrow, Circular_Arrow, StraightConnector, ElbowConnector, CurvedConnector, Line, Heart, Cloud, Can, Cube }

    public enum ContentControlType { RichText, BuildingBlockGallery, CheckBox, ComboBox, Date, DropDownList, Group, Picture, RepeatingSection, Text }

    public enum ContentControlAppearance { BoundingBox, Tags, StartTag, EndTag, Hidden }

    public enum ContentControlDateStorageFormat { Date, DateTime, Text }

    public enum CalendarType { Gregorian, GregorianArabic, GregorianMiddleEastFrench, GregorianUS, GregorianXlitEnglish, GregorianXlitFrench, Hebrew, Hijri, Japan, Korea, Saka, Taiwan, Thai }

    public enum RevisionType { None, Insertions, Deletions, Formatting, MoveFrom, MoveTo }


    public enum TableRowHeightType { AtLeast, Exactly }

    public enum HorizontalAlignment { Left, Center, Right, Justify, Distribute }

    public enum VerticalAlignment { Top, Middle, Bottom }

    public enum LineSpacingRule { AtLeast, Exactly, Multiple }

    public enum OutlineLevel { Level1, Level2, Level3, Level4, Level5, Level6, Level7, Level8, Level9, BodyText }

    public enum TabJustification { Left, Centered, Right, Decimal, Bar, List }

    public enum TabLeader { NoLeader, Dotted, Hyphenated, Single, Heavy }

    public enum SubSuperScript { None, SuperScript, SubScript }

    public enum UnderlineStyle { None, Single, Words, Double, Dotted, Thick, Dash, DashLong, DotDash, DotDotDash, Wavy, DottedHeavy, DashHeavy, DashLongHeavy, DotDashHeavy, DotDotDashHeavy, WavyHeavy, WavyDouble }

    public enum LigatureType { None, Standard, Contextual, Historical, Discretional, StandardContextual, StandardHistorical, ContextualHistorical, StandardDiscretional, ContextualDiscretional, HistoricalDiscretional, StandardContextualHistorical, StandardContextualDiscretional, StandardHistoricalDiscretional, ContextualHistoricalDiscretional, All }

    public enum BiDirectionalOverride { None, LTR, RTL }

    public enum BorderStyle { None, Single, Thick, Double, Hairline, Dot, DashLargeGap, DotDash, DotDotDash, Triple, ThinThickSmallGap, ThinThinSmallGap, ThinThickThinSmallGap, ThickThinMediumGap, ThinThickMediumGap, ThinThickThinMediumGap, ThickThinLargeGap, ThinThickLargeGap, ThinThickThinLargeGap, Wave, DoubleWave, DashSmallGap, DashDotStroker, Emboss3D, Engrave3D, Outset, Inset, Cleared }

    public enum FtsWidth { None, Auto, Percentage, Point }

    public enum RowAlignment { Left, Center, Right }

    public enum CellMerge { None, Start, Continue }

    public enum StyleType { ParagraphStyle, CharacterStyle, TableStyle, NumberingStyle, OtherStyle }
}
