/*
 * Holds the character formatting of a run or style as nullable values, where null means "not set",
 * so a format can carry only the values it overrides. Each typed property wraps one nullable
 * field, and its getter throws while that field is unset, so the methods here test the field
 * before reading the property. HasValue, IsSameFormat, CopyCharacterFormat and ApplyFormatInternal
 * check, compare or merge two formats field by field, and Dispose returns values to unset. The
 * nested converter turns a format into one JSON object holding only the set values, with property
 * names and enum encodings chosen by WordDocument.KeyIndex; reading JSON back throws.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// The attribute sends every System.Text.Json serialization of this type through
    /// CharacterFormatConverter below, so a value added to this class appears in output only once
    /// that converter's Write handles it.
    /// </summary>
    [JsonConverter(typeof(WCharacterFormat.CharacterFormatConverter))]
    internal class WCharacterFormat
    {
        /// <summary>
        /// Each nullable field stores one formatting value, and null means the value is not set on
        /// this format. The matching property getter reads .Value, so it throws
        /// InvalidOperationException while the field is null, and any assignment, including false
        /// or 0, marks the value as set.
        /// </summary>
        private bool? bold;
        private bool? italic;
        private Underline? underline;
        /// <summary>
        /// Ligature is stored and written by the converter like the other enums, and Dispose resets
        /// it to unset.
        /// </summary>
        private Ligature? ligature;
        private Syncfusion.DocIO.DLS.FontHintType? fontHintType;
        /// <summary>
        /// Unlike its neighbours this field is internal, so code in the same assembly can test
        /// fontSize.HasValue directly before reading FontSize.
        /// </summary>
        internal double? fontSize;
        private BaselineAlignment? baselineAlignment;
        private Strikethrough? strikethrough;
        private HighlightColor? highlightColor;
        private bool? bidi;
        private BiDirectionalOverride? bdo;
        private bool? boldBidi;
        private bool? italicBidi;
        private double? fontSizeBidi;
        private bool? allCaps;
        private bool? complexScript;
        private bool? hidden;
        private int? localeId;
        private int? localeIdEastAsia;
        private int? localeIdBidi;
        /// <summary>
        /// Created on demand by the RevisionIds getter; a null reference and an empty list both
        /// count as having no revisions.
        /// </summary>
        private List<string> revisionIds;
        private float? characterSpacing;
        private float? scaling;

        /// <summary>
        /// A new instance has every value unset, so HasValue returns false until something is
        /// assigned.
        /// </summary>
        internal WCharacterFormat()
        {
        }

        /// <summary>
        /// Gets a value indicating whether is bold.
        /// </summary>
        internal bool Bold
        {
            // Throws InvalidOperationException when bold is unset; test bold.HasValue first, as
            // CopyCharacterFormat and the converter do.
            get { return bold.Value; }
            set { bold = value; }
        }

        /// <summary>
        /// Gets a value indicating whether is italic.
        /// </summary>
        internal bool Italic
        {
            get { return italic.Value; }
            set { italic = value; }
        }

        /// <summary>
        /// Gets or sets underline string (Specifies the number of the Underline type in the document).
        /// </summary>
        internal Underline Underline
        {
            get { return underline.Value; }
            set { underline = value; }
        }

        /// <summary>
        /// Gets or sets an Ligature type for character format.
        /// </summary>
        internal Ligature Ligature
        {
            get { return ligature.Value; }
            set { ligature = value; }
        }

        /// <summary>
        /// Gets or sets the UnderlineColor Color as string (Specifies the string of Underline Color in the document).
        /// </summary>
        internal string UnderlineColor { get; set; }

        /// <summary>
        /// Gets or sets an FontHint type for character format.
        /// </summary>
        internal Syncfusion.DocIO.DLS.FontHintType FontHintType
        {
            // The converter writes this value, but IsSameFormat and HasValue do not look at it.
            get { return fontHintType.Value; }
            set { fontHintType = value; }
        }

        /// <summary>
        /// Gets or sets the size of the font.
        /// </summary>
        internal double FontSize
        {
            // Setting FontSize to any number, including 11, marks it as set; IsSameFormat still
            // treats an unset size as equal to 11.
            get { return fontSize.Value; }
            set { fontSize = value; }
        }

        /// <summary>
        /// The font family strings have no backing nullable; null or empty stands for unset, and
        /// every check in this class uses string.IsNullOrEmpty, so an empty string behaves exactly
        /// like null.
        /// </summary>
        internal string FontFamily { get; set; }

        internal string FontFamilyAscii { get; set; }

        internal string FontFamilyFarEast { get; set; }

        internal string FontFamilyNonFarEast { get; set; }

        /// <summary>
        /// Gets or sets the BaselineAlignment type for character format.
        /// </summary>
        internal BaselineAlignment BaselineAlignment
        {
            get { return baselineAlignment.Value; }
            set { baselineAlignment = value; }
        }

        /// <summary>
        /// Gets or sets the Strikethrough type for character format.
        /// </summary>
        internal Strikethrough Strikethrough
        {
            get { return strikethrough.Value; }
            set { strikethrough = value; }
        }

        /// <summary>
        /// Gets or sets the highlight color.
        /// </summary>
        internal HighlightColor HighlightColor
        {
            get { return highlightColor.Value; }
            set { highlightColor = value; }
        }

        /// <summary>
        /// FontColor is held as a string and written unchanged; IsSameFormat substitutes its fixed
        /// default string when it is null or empty.
        /// </summary>
        internal string FontColor { get; set; }

        internal string StyleName { get; set; }

        /// <summary>
        /// The bidi booleans follow the same rule as Bold: unset throws on read, and IsSameFormat
        /// treats unset as false.
        /// </summary>
        internal bool Bidi
        {
            get { return bidi.Value; }
            set { bidi = value; }
        }

        internal BiDirectionalOverride Bdo
        {
            get { return bdo.Value; }
            set { bdo = value; }
        }

        internal bool BoldBidi
        {
            get { return boldBidi.Value; }
            set { boldBidi = value; }
        }

        internal bool ItalicBidi
        {
            get { return italicBidi.Value; }
            set { italicBidi = value; }
        }

        internal double FontSizeBidi
        {
            get { return fontSizeBidi.Value; }
            set { fontSizeBidi = value; }
        }

        /// <summary>
        /// IsSameFormat treats a null or empty value here as "Calibri", the same default it uses
        /// for FontFamily.
        /// </summary>
        internal string FontFamilyBidi { get; set; }

        /// <summary>
        /// The three locale ids are plain integers; IsSameFormat treats an unset id as 0, so an
        /// unset id and an explicit 0 compare equal.
        /// </summary>
        internal int LocaleId
        {
            get { return localeId.Value; }
            set { localeId = value; }
        }

        internal int LocaleIdEastAsia
        {
            get { return localeIdEastAsia.Value; }
            set { localeIdEastAsia = value; }
        }

        internal int LocaleIdBidi
        {
            get { return localeIdBidi.Value; }
            set { localeIdBidi = value; }
        }

        internal bool AllCaps
        {
            get { return allCaps.Value; }
            set { allCaps = value; }
        }

        internal bool ComplexScript
        {
            get { return complexScript.Value; }
            set { complexScript = value; }
        }

        /// <summary>
        /// Getter-only and never returns null: the first access creates an empty list, and callers
        /// add ids to the returned list directly. HasValue and the converter both read it, so
        /// calling either one allocates the list on a format that had none.
        /// </summary>
        internal List<string> RevisionIds
        {
            get
            {
                if (revisionIds == null)
                {
                    revisionIds = new List<string>();
                }

                return revisionIds;
            }
        }

        /// <summary>
        /// Held as float, not double, and written by the converter through JsonSerializer with the
        /// caller's options instead of WriteNumber.
        /// </summary>
        internal float CharacterSpacing
        {
            get { return characterSpacing.Value; }
            set { characterSpacing = value; }
        }
        internal float Scaling
        {
            get { return scaling.Value; }
            set { scaling = value; }
        }

        /// <summary>
        /// IsSameFormat treats unset Hidden as false, so an explicit false and an unset value
        /// compare equal.
        /// </summary>
        internal bool Hidden
        {
            get { return hidden.Value; }
            set { hidden = value; }
        }

        /// <summary>
        /// Returns true as soon as any value in this list is set or any checked string is
        /// non-empty. WParagraphStyle's converter uses it to decide whether to write a character
        /// format at all. Example: a new format returns false; after StyleName = "Strong" it
        /// returns true; after StyleName = "" it is false again. Reading RevisionIds here creates
        /// the list if it was missing.
        /// </summary>
        internal bool HasValue()
        {
            return bold.HasValue || italic.HasValue ||
        underline.HasValue || fontHintType.HasValue || strikethrough.HasValue || baselineAlignment.HasValue ||
        highlightColor.HasValue || ligature.HasValue || fontSize.HasValue || !string.IsNullOrEmpty(this.FontFamily) ||
        !string.IsNullOrEmpty(this.FontColor) || !string.IsNullOrEmpty(this.StyleName) || bidi.HasValue || bdo.HasValue ||
        boldBidi.HasValue || italicBidi.HasValue || !string.IsNullOrEmpty(this.FontFamilyBidi) || fontSizeBidi.HasValue || allCaps.HasValue ||
        localeId.HasValue || localeIdEastAsia.HasValue || localeIdBidi.HasValue || complexScript.HasValue || this.RevisionIds.Count > 0 ||
        characterSpacing.HasValue || scaling.HasValue || hidden.HasValue || !string.IsNullOrEmpty(this.UnderlineColor) ||
        !string.IsNullOrEmpty(this.FontFamilyFarEast);
        }

        /// <summary>
        /// Applies the format internal.
        /// </summary>
        /// <param name="sourceFormat">The source format.</param>
        internal void ApplyFormatInternal(WCharacterFormat sourceFormat)
        {
            // Replaces a value only when both this format and the source already have it set, so
            // values unset here stay unset even if the source has them. Example: this.bold = true
            // and source.bold = false gives false; this.bold = null and source.bold = true leaves
            // bold null. Bold, italic and underline are the values handled.
            if (bold.HasValue && sourceFormat.bold.HasValue)
            {
                this.bold = sourceFormat.bold;
            }

            if (italic.HasValue && sourceFormat.italic.HasValue)
            {
                this.italic = sourceFormat.italic;
            }

            if (underline.HasValue && sourceFormat.underline.HasValue)
            {
                this.underline = sourceFormat.underline;
            }
        }

        /// <summary>
        /// Methods that checks whether the two given formats are equal or not.
        /// </summary>
        /// <param name="characterFormat">Represents character format.</param>
        internal bool IsSameFormat(WCharacterFormat characterFormat)
        {
            // Compares effective values rather than raw fields: each boolean counts as false when
            // unset, so an unset bold equals an explicit bold = false but differs from bold =
            // true. The first difference found returns false.
            if ((this.bold.HasValue && this.bold.Value) != (characterFormat.bold.HasValue && characterFormat.bold.Value))
            {
                return false;
            }

            if ((this.italic.HasValue && this.italic.Value) != (characterFormat.italic.HasValue && characterFormat.italic.Value))
            {
                return false;
            }

            if ((this.bidi.HasValue && this.bidi.Value) != (characterFormat.bidi.HasValue && characterFormat.bidi.Value))
            {
                return false;
            }
            if ((this.boldBidi.HasValue && this.boldBidi.Value) != (characterFormat.boldBidi.HasValue && characterFormat.boldBidi.Value))
            {
                return false;
            }

            if ((this.italicBidi.HasValue && this.italicBidi.Value) != (characterFormat.italicBidi.HasValue && characterFormat.italicBidi.Value))
            {
                return false;
            }

            if ((this.complexScript.HasValue && this.complexScript.Value) != (characterFormat.complexScript.HasValue && characterFormat.complexScript.Value))
            {
                return false;
            }
            if ((this.hidden.HasValue && this.hidden.Value) != (characterFormat.hidden.HasValue && characterFormat.hidden.Value))
            {
                return false;
            }
            if ((this.allCaps.HasValue && this.allCaps.Value) != (characterFormat.allCaps.HasValue && characterFormat.allCaps.Value))
            {
                return false;
            }
            // Enum values compare by their integer value, with unset counted as 0, so an unset
            // underline equals an explicit underline whose enum value is 0.
            if ((this.underline.HasValue ? (int)this.underline.Value : 0) != (characterFormat.underline.HasValue ? (int)characterFormat.underline.Value : 0))
            {
                return false;
            }
            // Null and empty colors both map to null and so compare equal; set strings compare
            // with the string != operator, which is ordinal and case-sensitive.
            if ((!string.IsNullOrEmpty(this.UnderlineColor) ? this.UnderlineColor : null) != (!string.IsNullOrEmpty(characterFormat.UnderlineColor) ? characterFormat.UnderlineColor : null))
            {
                return false;
            }
            if ((this.strikethrough.HasValue ? (int)this.strikethrough.Value : 0) != (characterFormat.strikethrough.HasValue ? (int)characterFormat.strikethrough.Value : 0))
            {
                return false;
            }
            if ((this.bdo.HasValue ? (int)this.bdo.Value : 0) != (characterFormat.bdo.HasValue ? (int)characterFormat.bdo.Value : 0))
            {
                return false;
            }
            if ((this.highlightColor.HasValue ? (int)this.highlightColor.Value : 0) != (characterFormat.highlightColor.HasValue ? (int)characterFormat.highlightColor.Value : 0))
            {
                return false;
            }
            if ((this.baselineAlignment.HasValue ? (int)this.baselineAlignment.Value : 0) != (characterFormat.baselineAlignment.HasValue ? (int)characterFormat.baselineAlignment.Value : 0))
            {
                return false;
            }
            // An unset or empty font family counts as "Calibri", so an unset family equals an
            // explicit "Calibri". The font color, style name and bidi family checks below use the
            // same substitution with their own fixed defaults.
            if ((!string.IsNullOrEmpty(this.FontFamily) ? this.FontFamily : "Calibri") != (!string.IsNullOrEmpty(characterFormat.FontFamily) ? characterFormat.FontFamily : "Calibri"))
            {
                return false;
            }

            // The ASCII, far-east and non-far-east families have no default: null and empty count
            // as null, and any non-empty value differs from unset.
            if ((!string.IsNullOrEmpty(this.FontFamilyAscii) ? this.FontFamilyAscii : null) != (!string.IsNullOrEmpty(characterFormat.FontFamilyAscii) ? characterFormat.FontFamilyAscii : null))
            {
                return false;
            }
            if ((!string.IsNullOrEmpty(this.FontFamilyFarEast) ? this.FontFamilyFarEast : null) != (!string.IsNullOrEmpty(characterFormat.FontFamilyFarEast) ? characterFormat.FontFamilyFarEast : null))
            {
                return false;
            }
            if ((!string.IsNullOrEmpty(this.FontFamilyNonFarEast) ? this.FontFamilyNonFarEast : null) != (!string.IsNullOrEmpty(characterFormat.FontFamilyNonFarEast) ? characterFormat.FontFamilyNonFarEast : null))
            {
                return false;
            }

            if ((!string.IsNullOrEmpty(this.FontColor) ? this.FontColor : "#00000000") != (!string.IsNullOrEmpty(characterFormat.FontColor) ? characterFormat.FontColor : "#00000000"))
            {
                return false;
            }
            if ((!string.IsNullOrEmpty(this.StyleName) ? this.StyleName : "Default Paragraph Font") != (!string.IsNullOrEmpty(characterFormat.StyleName) ? characterFormat.StyleName : "Default Paragraph Font"))
            {
                return false;
            }
            if ((!string.IsNullOrEmpty(this.FontFamilyBidi) ? this.FontFamilyBidi : "Calibri") != (!string.IsNullOrEmpty(characterFormat.FontFamilyBidi) ? characterFormat.FontFamilyBidi : "Calibri"))
            {
                return false;
            }
            // An unset bidi size counts as 11: unset and 11.0 compare equal, 11 and 11.5 do not.
            // The test is exact double equality, so sizes that differ only by rounding also differ
            // here.
            if ((this.fontSizeBidi.HasValue ? this.fontSizeBidi.Value : 11) != (characterFormat.fontSizeBidi.HasValue ? characterFormat.fontSizeBidi.Value : 11))
            {
                return false;
            }

            // Unset locale ids count as 0 on both sides before comparing.
            if ((this.localeIdEastAsia.HasValue ? this.localeIdEastAsia.Value : 0) != (characterFormat.localeIdEastAsia.HasValue ? characterFormat.localeIdEastAsia.Value : 0))
            {
                return false;
            }

            if ((this.localeIdBidi.HasValue ? this.localeIdBidi.Value : 0) != (characterFormat.localeIdBidi.HasValue ? characterFormat.localeIdBidi.Value : 0))
            {
                return false;
            }

            if ((this.localeId.HasValue ? this.localeId.Value : 0) != (characterFormat.localeId.HasValue ? characterFormat.localeId.Value : 0))
            {
                return false;
            }

            // Last check, using the same default of 11 as the bidi size; the result depends only
            // on the values checked above, and reaching the return means all of them matched.
            if ((this.fontSize.HasValue ? this.fontSize.Value : 11) != (characterFormat.fontSize.HasValue ? characterFormat.fontSize.Value : 11))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Methods that helps to copy the given character format.
        /// </summary>
        /// <param name="characterFormat">Represents character format.</param>
        internal void CopyCharacterFormat(WCharacterFormat characterFormat)
        {
            // Overlays the source onto this format: each value set on the source overwrites the
            // one here, and a value unset on the source leaves this format's value as it is.
            // Example: this has bold = true and fontSize = 12, the source has only fontSize = 14;
            // afterwards bold is still true and fontSize is 14. Each HasValue or IsNullOrEmpty
            // test guards a source getter that would otherwise throw on an unset nullable.
            if (characterFormat.bold.HasValue)
            {
                this.Bold = characterFormat.Bold;
            }

            if (characterFormat.italic.HasValue)
            {
                this.Italic = characterFormat.Italic;
            }

            if (characterFormat.underline.HasValue)
            {
                this.Underline = characterFormat.Underline;
            }

            // For strings, an empty source value counts as unset and does not replace a non-empty
            // value here.
            if (!string.IsNullOrEmpty(characterFormat.UnderlineColor))
            {
                this.UnderlineColor = characterFormat.UnderlineColor;
            }

            if (characterFormat.fontHintType.HasValue)
            {
                this.FontHintType = characterFormat.FontHintType;
            }

            if (characterFormat.fontSize.HasValue)
            {
                this.FontSize = characterFormat.FontSize;
            }

            if (!string.IsNullOrEmpty(characterFormat.FontFamily))
            {
                this.FontFamily = characterFormat.FontFamily;
            }

            if (!string.IsNullOrEmpty(characterFormat.FontFamilyAscii))
            {
                this.FontFamilyAscii = characterFormat.FontFamilyAscii;
            }

            if (!string.IsNullOrEmpty(characterFormat.FontFamilyFarEast))
            {
                this.FontFamilyFarEast = characterFormat.FontFamilyFarEast;
            }

            if (!string.IsNullOrEmpty(characterFormat.FontFamilyNonFarEast))
            {
                this.FontFamilyNonFarEast = characterFormat.FontFamilyNonFarEast;
            }

            if (characterFormat.baselineAlignment.HasValue)
            {
                this.BaselineAlignment = characterFormat.BaselineAlignment;
            }

            if (characterFormat.strikethrough.HasValue)
            {
                this.Strikethrough = characterFormat.Strikethrough;
            }

            if (characterFormat.highlightColor.HasValue)
            {
                this.HighlightColor = characterFormat.HighlightColor;
            }

            if (!string.IsNullOrEmpty(characterFormat.FontColor))
            {
                this.FontColor = characterFormat.FontColor;
            }

            if (!string.IsNullOrEmpty(characterFormat.StyleName))
            {
                this.StyleName = characterFormat.StyleName;
            }

            if (characterFormat.bidi.HasValue)
            {
                this.Bidi = characterFormat.Bidi;
            }

            if (characterFormat.bdo.HasValue)
            {
                this.Bdo = characterFormat.Bdo;
            }

            if (characterFormat.boldBidi.HasValue)
            {
                this.BoldBidi = characterFormat.BoldBidi;
            }

            if (characterFormat.italicBidi.HasValue)
            {
                this.ItalicBidi = characterFormat.ItalicBidi;
            }

            if (!string.IsNullOrEmpty(characterFormat.FontFamilyBidi))
            {
                this.FontFamilyBidi = characterFormat.FontFamilyBidi;
            }

            if (characterFormat.fontSizeBidi.HasValue)
            {
                this.FontSizeBidi = characterFormat.FontSizeBidi;
            }

            if (characterFormat.localeIdEastAsia.HasValue)
            {
                // Assigns the backing field directly instead of going through the LocaleIdEastAsia
                // setter; both store the same value.
                this.localeIdEastAsia = characterFormat.LocaleIdEastAsia;
            }

            if (characterFormat.localeIdBidi.HasValue)
            {
                this.LocaleIdBidi = characterFormat.LocaleIdBidi;
            }

            if (characterFormat.complexScript.HasValue)
            {
                this.ComplexScript = characterFormat.ComplexScript;
            }

            if (characterFormat.hidden.HasValue)
            {
                this.Hidden = characterFormat.Hidden;
            }

            if (characterFormat.localeId.HasValue)
            {
                this.LocaleId = characterFormat.LocaleId;
            }

            if (characterFormat.allCaps.HasValue)
            {
                this.AllCaps = characterFormat.AllCaps;
            }
        }

        /// <summary>
        /// Helps to dispose the custom character format instance.
        /// </summary>
        internal void Dispose()
        {
            // Returns the values to unset (null), so the nullable getters throw again until they
            // are reassigned.
            this.fontSize = null;
            this.FontColor = null;
            this.FontFamily = null;
            this.FontFamilyBidi = null;
            this.bold = null;
            this.italic = null;
            this.baselineAlignment = null;
            this.underline = null;
            this.UnderlineColor = null;
            this.strikethrough = null;
            this.ligature = null;
            this.highlightColor = null;
            this.StyleName = null;
            this.bidi = null;
            this.bdo = null;
            this.boldBidi = null;
            this.italicBidi = null;
            this.fontSizeBidi = null;
            this.allCaps = null;
            this.complexScript = null;
            this.hidden = null;
            this.localeId = null;
            this.localeIdEastAsia = null;
            this.localeIdBidi = null;
            this.FontFamilyAscii = null;
            this.FontFamilyFarEast = null;
            this.FontFamilyNonFarEast = null;
            this.characterSpacing = null;
            this.scaling = null;
            // The list is emptied before the reference is dropped, so any other holder of the same
            // list object also sees it empty; a later RevisionIds read creates a fresh empty list.
            if (this.revisionIds != null)
            {
                this.revisionIds.Clear();
                this.revisionIds = null;
            }
        }

        /// <summary>
        /// This Converter is used to serialize the WCharacterFormat.
        /// </summary>
        public class CharacterFormatConverter : JsonConverter<WCharacterFormat>
        {
            /// <summary>
            /// Checks whether the given type can be converted to Character format or not.
            /// </summary>
            /// <param name="typeToConvert">Type of an object.</param>
            public override bool CanConvert(Type typeToConvert)
            {
                // Accepts WCharacterFormat and any type derived from it.
                return typeof(WCharacterFormat).IsAssignableFrom(typeToConvert);
            }
            /// <summary>
            /// Used to deserialize the CharacterFormat information.
            /// </summary>
            public override WCharacterFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // The converter is write-only: deserializing this type through JsonSerializer
                // throws NotSupportedException.
                throw new NotSupportedException();
            }
            /// <summary>
            /// Used to serialize the CharacterFormat information.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WCharacterFormat characterFormat, JsonSerializerOptions options)
            {
                // Writes one JSON object with only the values that are set; unset nullables and
                // null or empty strings are left out rather than written as null or defaults. Each
                // property name is picked from a KeyWords array by WordDocument.KeyIndex, so the
                // same format can be written under different name sets depending on that index.
                writer.WriteStartObject();
                if (characterFormat.bold.HasValue)
                {
                    // Booleans are handed to HelperMethods.AddBoolInfo along with the whole name
                    // array and the index, instead of being written here with WriteBoolean.
                    HelperMethods.AddBoolInfo(writer, KeyWords.BoldProperty, WordDocument.KeyIndex, characterFormat.Bold);
                }
                if (characterFormat.italic.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.ItalicProperty, WordDocument.KeyIndex, characterFormat.Italic);
                }
                if (characterFormat.underline.HasValue)
                {
                    // When KeyIndex is 1 the enum is written as the number
                    // HelperMethods.GetUnderline returns; for any other index that number is
                    // turned into its string form, mapped through WordExportHelper.GetUnderline,
                    // and written as a string. The font hint, strikethrough, ligature, baseline
                    // alignment, highlight color and bdo blocks below follow the same two-way
                    // pattern.
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.UnderlineProperty[WordDocument.KeyIndex], HelperMethods.GetUnderline(characterFormat.Underline));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.UnderlineProperty[WordDocument.KeyIndex], WordExportHelper.GetUnderline(HelperMethods.GetUnderline(characterFormat.Underline).ToString()));
                    }
                }
                if (!string.IsNullOrEmpty(characterFormat.UnderlineColor))
                {
                    writer.WriteUnicodeString(KeyWords.UnderlineColorProperty[WordDocument.KeyIndex], characterFormat.UnderlineColor);
                }
                if (characterFormat.fontHintType.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.FontHintTypeProperty[WordDocument.KeyIndex], HelperMethods.GetFontHintType(characterFormat.FontHintType));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.FontHintTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetFontHintType(HelperMethods.GetFontHintType(characterFormat.FontHintType).ToString()));
                    }
                }
                if (characterFormat.strikethrough.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.StrikethroughProperty[WordDocument.KeyIndex], HelperMethods.GetStrikethrough(characterFormat.Strikethrough));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.StrikethroughProperty[WordDocument.KeyIndex], WordExportHelper.GetStrikethrough(HelperMethods.GetStrikethrough(characterFormat.Strikethrough).ToString()));
                    }
                }
                if (characterFormat.ligature.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.LigatureProperty[WordDocument.KeyIndex], HelperMethods.GetLigature(characterFormat.Ligature));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.LigatureProperty[WordDocument.KeyIndex], WordExportHelper.GetLigature(HelperMethods.GetLigature(characterFormat.Ligature).ToString()));
                    }
                }
                if (characterFormat.baselineAlignment.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.BaselineAlignmentProperty[WordDocument.KeyIndex], HelperMethods.GetBaselineAlignment(characterFormat.BaselineAlignment));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.BaselineAlignmentProperty[WordDocument.KeyIndex], WordExportHelper.GetBaseAlignment(HelperMethods.GetBaselineAlignment(characterFormat.BaselineAlignment).ToString()));
                    }
                }
                if (characterFormat.highlightColor.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.HighlightColorProperty[WordDocument.KeyIndex], HelperMethods.GetHighlightColor(characterFormat.HighlightColor));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.HighlightColorProperty[WordDocument.KeyIndex], WordExportHelper.GetHighlightColor(HelperMethods.GetHighlightColor(characterFormat.HighlightColor).ToString()));
                    }
                }
                if (characterFormat.fontSize.HasValue)
                {
                    // Written as a JSON number without rounding; a size of 10.5 is written as
                    // 10.5.
                    writer.WriteNumber(KeyWords.FontSizeProperty[WordDocument.KeyIndex], characterFormat.FontSize);
                }
                if (!string.IsNullOrEmpty(characterFormat.FontFamily))
                {
                    writer.WriteUnicodeString(KeyWords.FontFamilyProperty[WordDocument.KeyIndex], characterFormat.FontFamily);
                }
                if (!string.IsNullOrEmpty(characterFormat.FontColor))
                {
                    writer.WriteUnicodeString(KeyWords.FontColorProperty[WordDocument.KeyIndex], characterFormat.FontColor);
                }
                if (!string.IsNullOrEmpty(characterFormat.StyleName))
                {
                    writer.WriteUnicodeString(KeyWords.StyleNameProperty[WordDocument.KeyIndex], characterFormat.StyleName);
                }
                if (characterFormat.bidi.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.BidiProperty, WordDocument.KeyIndex, characterFormat.Bidi);
                }
                // Bdo is written only when set and not BiDirectionalOverride.None, so an explicit
                // None gives the same output as an unset value.
                if (characterFormat.bdo.HasValue && characterFormat.Bdo != BiDirectionalOverride.None)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.BdoProperty[WordDocument.KeyIndex], HelperMethods.GetBiDirectionalOverride(characterFormat.Bdo));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.BdoProperty[WordDocument.KeyIndex], WordExportHelper.GetBiDirectionalOverride(HelperMethods.GetBiDirectionalOverride(characterFormat.Bdo).ToString()));
                    }
                }
                if (characterFormat.boldBidi.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.BoldBidiProperty, WordDocument.KeyIndex, characterFormat.BoldBidi);
                }
                if (characterFormat.italicBidi.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.ItalicBidiProperty, WordDocument.KeyIndex, characterFormat.ItalicBidi);
                }
                if (characterFormat.fontSizeBidi.HasValue)
                {
                    writer.WriteNumber(KeyWords.FontSizeBidiProperty[WordDocument.KeyIndex], characterFormat.FontSizeBidi);
                }
                if (!string.IsNullOrEmpty(characterFormat.FontFamilyBidi))
                {
                    writer.WriteUnicodeString(KeyWords.FontFamilyBidiProperty[WordDocument.KeyIndex], characterFormat.FontFamilyBidi);
                }

                if (!string.IsNullOrEmpty(characterFormat.FontFamilyAscii))
                {
                    writer.WriteUnicodeString(KeyWords.FontFamilyAsciiProperty[WordDocument.KeyIndex], characterFormat.FontFamilyAscii);
                }
                if (!string.IsNullOrEmpty(characterFormat.FontFamilyFarEast))
                {
                    writer.WriteUnicodeString(KeyWords.FontFamilyFarEastProperty[WordDocument.KeyIndex], characterFormat.FontFamilyFarEast);
                }
                if (!string.IsNullOrEmpty(characterFormat.FontFamilyNonFarEast))
                {
                    writer.WriteUnicodeString(KeyWords.FontFamilyNonFarEastProperty[WordDocument.KeyIndex], characterFormat.FontFamilyNonFarEast);
                }
                if (characterFormat.allCaps.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.AllCapsProperty, WordDocument.KeyIndex, characterFormat.AllCaps);
                }
                if (characterFormat.localeId.HasValue)
                {
                    writer.WriteNumber(KeyWords.LocaleIdProperty[WordDocument.KeyIndex], characterFormat.LocaleId);
                }
                if (characterFormat.localeIdEastAsia.HasValue)
                {
                    writer.WriteNumber(KeyWords.LocaleIdFarEastProperty[WordDocument.KeyIndex], characterFormat.LocaleIdEastAsia);
                }
                if (characterFormat.localeIdBidi.HasValue)
                {
                    writer.WriteNumber(KeyWords.LocaleIdBidiProperty[WordDocument.KeyIndex], characterFormat.LocaleIdBidi);
                }
                if (characterFormat.complexScript.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.ComplexScriptProperty, WordDocument.KeyIndex, characterFormat.ComplexScript);
                }
                if (characterFormat.hidden.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.HiddenProperty, WordDocument.KeyIndex, characterFormat.Hidden);
                }
                if (characterFormat.characterSpacing.HasValue)
                {
                    // Character spacing, scaling and revision ids go through JsonSerializer with
                    // the caller's options, so the number handling and converters registered in
                    // those options apply to them.
                    writer.WritePropertyName(KeyWords.CharacterSpacingProperty[WordDocument.KeyIndex]);

                    JsonSerializer.Serialize(writer, characterFormat.CharacterSpacing, typeof(float), options);
                }
                if (characterFormat.scaling.HasValue)
                {
                    writer.WritePropertyName(KeyWords.ScalingProperty[WordDocument.KeyIndex]);

                    JsonSerializer.Serialize(writer, characterFormat.Scaling, typeof(float), options);
                }
                // Reading RevisionIds creates the list if it was null, so this check cannot throw;
                // an empty list is left out of the output.
                if (characterFormat.RevisionIds.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]);

                    JsonSerializer.Serialize(writer, characterFormat.RevisionIds, typeof(List<string>), options);
                }
                // Closes the object opened at the start, so the caller receives one complete JSON
                // value for this format.
                writer.WriteEndObject();
            }
        }
    }
}
