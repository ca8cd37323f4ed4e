/*
 * Each getter forwards to the private Name helper. It passes either the member names of an
 * enumeration, taken from Enum.GetNames, or one of the fixed name arrays declared here. Name reads
 * the incoming text as an integer and uses it as a position in that array. An enumeration's names
 * come back ordered by the members' values, so a code is a position in that list and not the
 * member's numeric value. The two agree only when the members run 0, 1, 2 without gaps.
 */
using System;
using Syncfusion.Blazor.DocumentEditor.Models;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Turns the numeric codes of the optimized JSON form back into the names the full form uses
    /// (the inverse of HelperMethods). A value that is not a known code is returned unchanged, so
    /// a name passes through as it is.
    /// </summary>
    internal static class WordExportHelper
    {
        // Names for values held in document-model enumerations, by the model enumeration's order,
        // where the editor spells them otherwise.
        internal static readonly string[] TextFormFieldTypeNames = { "RegularText", "Number", "Date", "CurrentDate", "CurrentTime", "Calculation" };
        /// <summary>
        /// Position 0 is Left and position 5 is List, so codes 0 to 5 are accepted.
        /// </summary>
        internal static readonly string[] TabJustificationNames = { "Left", "Center", "Right", "Decimal", "Bar", "List" };
        internal static readonly string[] TabLeaderNames = { "None", "Dot", "Hyphen", "Single", "Underscore" };
        internal static readonly string[] FollowCharacterNames = { "Tab", "Space", "None" };
        internal static readonly string[] StyleTypeNames = { "Paragraph", "Character", "Table" };

        /// <summary>
        /// Worked examples with TabLeaderNames: "2" returns "Hyphen". "5" is past the last index
        /// (4), so it comes back as "5". "-1" fails the lower bound and comes back unchanged. "Dot"
        /// does not parse and is returned as it is. A null value also fails int.TryParse and is
        /// returned as null.
        /// </summary>
        private static string Name(string[] names, string value)
        {
            int code;
            // int.TryParse uses the default integer style, so surrounding white space and a sign
            // are accepted: " 2" maps like "2", and "+1" maps like "1".
            if (int.TryParse(value, out code) && code >= 0 && code < names.Length)
            {
                return names[code];
            }
            return value;
        }

        /// <summary>
        /// Enum.GetNames builds a fresh array on every call, so each lookup through this overload
        /// allocates one names array.
        /// </summary>
        private static string Name<T>(string value) where T : struct, Enum
        {
            return Name(Enum.GetNames(typeof(T)), value);
        }

        /// <summary>
        /// Each getter pairs one JSON property with the name source it decodes against. A getter's
        /// output depends on the member order of that source, so reordering an enumeration changes
        /// which name a stored code yields.
        /// </summary>
        internal static string GetUnderline(string value) { return Name<Underline>(value); }
        internal static string GetLigature(string value) { return Name<Ligature>(value); }
        internal static string GetBaseAlignment(string value) { return Name<BaselineAlignment>(value); }
        internal static string GetStrikethrough(string value) { return Name<Strikethrough>(value); }
        internal static string GetHighlightColor(string value) { return Name<HighlightColor>(value); }
        internal static string GetBiDirectionalOverride(string value) { return Name<BiDirectionalOverride>(value); }
        internal static string GetTextAlignment(string value) { return Name<TextAlignment>(value); }
        internal static string GetLineSpacingType(string value) { return Name<LineSpacingType>(value); }
        internal static string GetOutlineLevel(string value) { return Name<OutlineLevel>(value); }
        internal static string GetCellVerticalAlignment(string value) { return Name<CellVerticalAlignment>(value); }
        internal static string GetWidthType(string value) { return Name<WidthType>(value); }
        internal static string GetListLevelPattern(string value) { return Name<ListLevelPattern>(value); }
        internal static string GetFootnoteType(string value) { return Name<FootnoteType>(value); }
        internal static string GetRevisionType(string value) { return Name<RevisionType>(value); }
        internal static string GetLineStyle(string value) { return Name<LineStyle>(value); }
        internal static string GetHeightType(string value) { return Name<HeightType>(value); }
        internal static string GetTableAlignment(string value) { return Name<TableAlignment>(value); }
        /// <summary>
        /// From here the name sources are DocIO enumerations rather than the editor's own model
        /// enumerations.
        /// </summary>
        internal static string GetFontHintType(string value) { return Name<DocIO.DLS.FontHintType>(value); }
        internal static string GetBreakClearType(string value) { return Name<DocIO.DLS.BreakClearType>(value); }
        internal static string GetTextFormFieldFormat(string value) { return Name<DocIO.DLS.TextFormat>(value); }
        internal static string GetCheckBoxSizeType(string value) { return Name<DocIO.DLS.CheckBoxSizeType>(value); }
        internal static string GetFootEndNoteNumberFormat(string value) { return Name<DocIO.DLS.FootEndNoteNumberFormat>(value); }
        internal static string GetFootnoteRestartIndex(string value) { return Name<DocIO.DLS.FootnoteRestartIndex>(value); }
        internal static string GetTextureStyle(string value) { return Name<DocIO.DLS.TextureStyle>(value); }
        internal static string GetContentControlType(string value) { return Name<DocIO.DLS.ContentControlType>(value); }
        internal static string GetContentControlAppearance(string value) { return Name<DocIO.DLS.ContentControlAppearance>(value); }
        internal static string GetDateCalendarType(string value) { return Name<DocIO.DLS.CalendarType>(value); }
        internal static string GetDateStorageFormat(string value) { return Name<DocIO.DLS.ContentControlDateStorageFormat>(value); }
        internal static string GetFillType(string value) { return Name<DocIO.DLS.FillType>(value); }
        internal static string GetAutoShapeType(string value) { return Name<DocIO.DLS.AutoShapeType>(value); }
        internal static string GetLineFormatType(string value) { return Name<DocIO.DLS.LineFormatType>(value); }
        internal static string GetTextWrappingStyle(string value) { return Name<DocIO.DLS.TextWrappingStyle>(value); }
        internal static string GetTextWrappingType(string value) { return Name<DocIO.DLS.TextWrappingType>(value); }
        internal static string GetHorizontalOrigin(string value) { return Name<DocIO.DLS.HorizontalOrigin>(value); }
        internal static string GetVerticalOrigin(string value) { return Name<DocIO.DLS.VerticalOrigin>(value); }
        internal static string GetTextVerticalAlignment(string value) { return Name<DocIO.DLS.VerticalAlignment>(value); }
        internal static string GetCompatibilityMode(string value) { return Name<DocIO.DLS.CompatibilityMode>(value); }
        internal static string GetLineDashStyle(string value) { return Name<DocIO.LineDashing>(value); }
        internal static string GetShapeHorizontalAlignment(string value) { return Name<DocIO.ShapeHorizontalAlignment>(value); }
        internal static string GetShapeVerticalAlignment(string value) { return Name<DocIO.ShapeVerticalAlignment>(value); }
        /// <summary>
        /// GetTableHorizontalPosition and GetHorizontalPositionAbs both use
        /// DocIO.HorizontalPosition, so for the same input they always return the same name.
        /// </summary>
        internal static string GetTableHorizontalPosition(string value) { return Name<DocIO.HorizontalPosition>(value); }
        internal static string GetHorizontalPositionAbs(string value) { return Name<DocIO.HorizontalPosition>(value); }
        internal static string GetTableVerticalPosition(string value) { return Name<DocIO.VerticalPosition>(value); }
        internal static string GetTableHorizontalRelation(string value) { return Name<DocIO.HorizontalRelation>(value); }
        internal static string GetTableVerticalRelation(string value) { return Name<DocIO.VerticalRelation>(value); }
        /// <summary>
        /// These getters use the fixed arrays above instead of an enumeration, so their codes are
        /// positions in those hand-written lists.
        /// </summary>
        internal static string GetTextFormFieldType(string value) { return Name(TextFormFieldTypeNames, value); }
        internal static string GetTabJustification(string value) { return Name(TabJustificationNames, value); }
        internal static string GetTabLeader(string value) { return Name(TabLeaderNames, value); }
        internal static string GetFollowCharacterType(string value) { return Name(FollowCharacterNames, value); }
        internal static string GetStyleType(string value) { return Name(StyleTypeNames, value); }

    }
}
