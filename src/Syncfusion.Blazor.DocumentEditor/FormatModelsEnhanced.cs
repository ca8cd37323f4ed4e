/*
 * Holds section-level and table-cell formatting values in nullable fields, where null means "not
 * set", and writes only the set values to JSON through write-only System.Text.Json converters.
 * Each value-type property reads its backing field through Nullable.Value, so reading an unset
 * property throws InvalidOperationException. For that reason the converters test the fields, not
 * the properties, before writing. JSON property names come from KeyWords arrays indexed by
 * WordDocument.KeyIndex, and when that index is 1, enum values are written as numeric codes rather
 * than strings. HasValue lets callers skip a format that carries nothing, and both Read methods
 * throw, so these types can be serialized but never deserialized.
 */
namespace Syncfusion.Blazor.DocumentEditor
{
    using System;
    using System.Collections.Generic;
    using Syncfusion.DocIO.DLS;
    using System.Text.Json.Serialization;
    using System.Text.Json;
    #region Section Format Methods
    /// <summary>
    /// Page setup, header and footer distances, footnote and endnote numbering, and column layout
    /// for one section, each kept as an optional value.
    /// </summary>
    [JsonConverter(typeof(SectionFormatConverter))]
    internal class WSectionFormat
    {
        #region Fields
        /// <summary>
        /// Every field is nullable so that an unset value can be told apart from a real 0 or false;
        /// HasValue and the converter both treat null as "leave this property out of the JSON".
        /// </summary>
        private double? headerDistance;
        private double? footerDistance;
        private bool? differentFirstPage;
        private bool? differentOddAndEvenPages;
        private double? pageWidth;
        private double? pageHeight;
        private double? leftMargin;
        private double? rightMargin;
        private double? topMargin;
        private double? bottomMargin;
        private bool? bidi;
        private bool? restartPageNumbering;
        private bool? equalWidth;
        private bool? lineBetweenColumns;
        private int? pageStartingNumber;
        private FootEndNoteNumberFormat? endnoteNumberFormat;
        private FootEndNoteNumberFormat? footNoteNumberFormat;
        private FootnoteRestartIndex? restartIndexForFootnotes;
        private FootnoteRestartIndex? restartIndexForEndnotes;
        private int? initialFootNoteNumber;
        private int? initialEndNoteNumber;
        private int? numberOfColumns;
        /// <summary>
        /// An empty list is treated the same as null by HasValue and Write, so an empty Columns
        /// list produces no output.
        /// </summary>
        private List<WColumn>? columns;
        /// <summary>
        /// Both null and the empty string count as unset here, because HasValue and Write use
        /// string.IsNullOrEmpty.
        /// </summary>
        private string? breakCode;
        /// <summary>
        /// Unlike breakCode, only null counts as unset, so an empty string still makes HasValue
        /// true and is written out.
        /// </summary>
        private string? pageNumberStyle;
        #endregion

        #region Properties

        /// <summary>
        /// Reference-type getters such as this one return null when unset instead of throwing,
        /// unlike the value-type properties below.
        /// </summary>
        internal string PageNumberStyle
        {
            get { return pageNumberStyle!; }
            set { this.pageNumberStyle = value; }
        }

        /// <summary>
        /// Throws InvalidOperationException when headerDistance was never assigned; code that may
        /// see an unset format must test the field, as the converter does.
        /// </summary>
        internal double HeaderDistance
        {
            get { return headerDistance!.Value; }
            set { this.headerDistance = value; }
        }

        internal double FooterDistance
        {
            get { return footerDistance!.Value; }
            set { this.footerDistance = value; }
        }

        internal bool DifferentFirstPage
        {
            get { return differentFirstPage!.Value; }
            set { this.differentFirstPage = value; }
        }

        internal bool DifferentOddAndEvenPages
        {
            get { return differentOddAndEvenPages!.Value; }
            set { this.differentOddAndEvenPages = value; }
        }

        internal double PageWidth
        {
            get { return pageWidth!.Value; }
            set { this.pageWidth = value; }
        }

        internal double PageHeight
        {
            get { return pageHeight!.Value; }
            set { this.pageHeight = value; }
        }

        internal double LeftMargin
        {
            get { return leftMargin!.Value; }
            set { this.leftMargin = value; }
        }

        internal double TopMargin
        {
            get { return topMargin!.Value; }
            set { this.topMargin = value; }
        }

        internal double RightMargin
        {
            get { return rightMargin!.Value; }
            set { this.rightMargin = value; }
        }

        internal double BottomMargin
        {
            get { return bottomMargin!.Value; }
            set { this.bottomMargin = value; }
        }

        /// <summary>
        /// This is the only public member of the class, but it follows the same rule: reading it
        /// before it is set throws.
        /// </summary>
        public bool Bidi
        {
            get { return bidi!.Value; }
            set { this.bidi = value; }
        }

        internal bool RestartPageNumbering
        {
            get { return restartPageNumbering!.Value; }
            set { this.restartPageNumbering = value; }
        }

        /// <summary>
        /// Write emits this value whenever restartPageNumbering is set, so anyone setting
        /// RestartPageNumbering must also set this, or serialization throws.
        /// </summary>
        internal int PageStartingNumber
        {
            get { return pageStartingNumber!.Value; }
            set { this.pageStartingNumber = value; }
        }

        internal FootEndNoteNumberFormat EndnoteNumberFormat
        {
            get { return endnoteNumberFormat!.Value; }
            set { this.endnoteNumberFormat = value; }
        }

        internal FootEndNoteNumberFormat FootNoteNumberFormat
        {
            get { return footNoteNumberFormat!.Value; }
            set { this.footNoteNumberFormat = value; }
        }

        internal FootnoteRestartIndex RestartIndexForFootnotes
        {
            get { return restartIndexForFootnotes!.Value; }
            set { this.restartIndexForFootnotes = value; }
        }

        internal FootnoteRestartIndex RestartIndexForEndnotes
        {
            get { return restartIndexForEndnotes!.Value; }
            set { this.restartIndexForEndnotes = value; }
        }

        /// <summary>
        /// Returns null when unset; an assigned list is stored by reference, so later changes made
        /// through it show up in this format.
        /// </summary>
        internal List<WColumn> Columns
        {
            get { return columns!; }
            set { this.columns = value; }
        }

        internal int InitialFootNoteNumber
        {
            get { return initialFootNoteNumber!.Value; }
            set { this.initialFootNoteNumber = value; }
        }

        internal int InitialEndNoteNumber
        {
            get { return initialEndNoteNumber!.Value; }
            set { this.initialEndNoteNumber = value; }
        }

        internal int NumberOfColumns
        {
            get { return numberOfColumns!.Value; }
            set { this.numberOfColumns = value; }
        }

        internal bool EqualWidth
        {
            get { return equalWidth!.Value; }
            set { this.equalWidth = value; }
        }

        internal bool LineBetweenColumns
        {
            get { return lineBetweenColumns!.Value; }
            set { this.lineBetweenColumns = value; }
        }

        internal string BreakCode
        {
            get { return breakCode!; }
            set { this.breakCode = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// All fields start as null, so a new instance reports HasValue false and serializes to an
        /// empty object.
        /// </summary>
        internal WSectionFormat()
        {

        }
        #endregion
        /// <summary>
        /// True as soon as any single field is set. For example, a format with only
        /// pageStartingNumber = 1 returns true, one whose only set member is an empty Columns list
        /// returns false, and one whose only set member is breakCode = "" also returns false.
        /// </summary>
        internal bool HasValue()
        {
            return this.headerDistance != null || this.footerDistance != null || pageWidth != null || pageHeight != null || this.leftMargin != null ||
                this.rightMargin != null || this.topMargin != null || this.bottomMargin != null || differentFirstPage != null || this.differentOddAndEvenPages != null
                || this.bidi != null || restartPageNumbering != null || pageStartingNumber != null || this.endnoteNumberFormat != null ||
                this.footNoteNumberFormat != null || this.restartIndexForEndnotes != null || this.restartIndexForFootnotes != null || this.initialEndNoteNumber != null || this.initialFootNoteNumber != null || this.numberOfColumns != null || this.equalWidth != null || this.lineBetweenColumns != null || (this.columns != null && this.columns.Count > 0)
                || this.pageNumberStyle != null || !string.IsNullOrEmpty(this.breakCode);
        }
        /// <summary>
        /// Serializes a WSectionFormat by hand so that unset fields are left out and key names
        /// follow the active KeyIndex.
        /// </summary>
        public class SectionFormatConverter : JsonConverter<WSectionFormat>
        {
            /// <summary>
            /// Accepts WSectionFormat and any type derived from it.
            /// </summary>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WSectionFormat).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Deserialization is not implemented; any attempt to read this type from JSON throws
            /// NotSupportedException.
            /// </summary>
            public override WSectionFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes one JSON object containing a property for each non-null field, in a fixed
            /// order. A format with nothing set is written as an empty object rather than null.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WSectionFormat sectionFormat, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                if (sectionFormat.headerDistance != null)
                {
                    // Each check reads the private field, and the write then reads the property,
                    // which cannot throw here because the field was just found non-null.
                    writer.WriteNumber(KeyWords.HeaderDistanceProperty[WordDocument.KeyIndex], sectionFormat.HeaderDistance);
                }
                if (sectionFormat.footerDistance != null)
                {
                    writer.WriteNumber(KeyWords.FooterDistanceProperty[WordDocument.KeyIndex], sectionFormat.FooterDistance);
                }
                if (sectionFormat.pageWidth != null)
                {
                    writer.WriteNumber(KeyWords.PageWidthProperty[WordDocument.KeyIndex], sectionFormat.PageWidth);
                }
                if (sectionFormat.pageHeight != null)
                {
                    writer.WriteNumber(KeyWords.PageHeightProperty[WordDocument.KeyIndex], sectionFormat.PageHeight);
                }
                if (sectionFormat.leftMargin != null)
                {
                    writer.WriteNumber(KeyWords.LeftMarginProperty[WordDocument.KeyIndex], sectionFormat.LeftMargin);
                }
                if (sectionFormat.rightMargin != null)
                {
                    writer.WriteNumber(KeyWords.RightMarginProperty[WordDocument.KeyIndex], sectionFormat.RightMargin);
                }
                if (sectionFormat.topMargin != null)
                {
                    writer.WriteNumber(KeyWords.TopMarginProperty[WordDocument.KeyIndex], sectionFormat.TopMargin);
                }
                if (sectionFormat.bottomMargin != null)
                {
                    writer.WriteNumber(KeyWords.BottomMarginProperty[WordDocument.KeyIndex], sectionFormat.BottomMargin);
                }
                if (sectionFormat.differentFirstPage != null)
                {
                    // Boolean values go through AddBoolInfo, which receives the whole key array
                    // plus the index and decides how the name and value are written.
                    HelperMethods.AddBoolInfo(writer, KeyWords.DifferentFirstPageProperty, WordDocument.KeyIndex, sectionFormat.DifferentFirstPage);
                }
                if (sectionFormat.differentOddAndEvenPages != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.DifferentOddAndEvenPagesProperty, WordDocument.KeyIndex, sectionFormat.DifferentOddAndEvenPages);
                }
                if (sectionFormat.bidi != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.BidiProperty, WordDocument.KeyIndex, sectionFormat.Bidi);
                }
                if (sectionFormat.restartPageNumbering != null)
                {
                    // Restart flag and starting number are written as a pair, keyed only on the
                    // restart flag.
                    HelperMethods.AddBoolInfo(writer, KeyWords.RestartPageNumberingProperty, WordDocument.KeyIndex, sectionFormat.RestartPageNumbering);
                    // PageStartingNumber throws here if only RestartPageNumbering was set.
                    writer.WriteNumber(KeyWords.PageStartingNumberProperty[WordDocument.KeyIndex], sectionFormat.PageStartingNumber);
                }
                if (sectionFormat.endnoteNumberFormat != null)
                {
                    // With KeyIndex 1 the enum is written as the numeric code from HelperMethods;
                    // otherwise that same code is turned into a string and mapped by
                    // WordExportHelper to the string form written to the JSON.
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.EndnoteNumberFormatProperty[WordDocument.KeyIndex], HelperMethods.GetFootEndNoteNumberFormat(sectionFormat.EndnoteNumberFormat));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.EndnoteNumberFormatProperty[WordDocument.KeyIndex], WordExportHelper.GetFootEndNoteNumberFormat(HelperMethods.GetFootEndNoteNumberFormat(sectionFormat.EndnoteNumberFormat).ToString()));
                    }
                }
                // Same number-or-string choice as for the endnote format, applied to footnotes.
                if (sectionFormat.footNoteNumberFormat != null)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.FootNoteNumberFormatProperty[WordDocument.KeyIndex], HelperMethods.GetFootEndNoteNumberFormat(sectionFormat.FootNoteNumberFormat));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.FootNoteNumberFormatProperty[WordDocument.KeyIndex], WordExportHelper.GetFootEndNoteNumberFormat(HelperMethods.GetFootEndNoteNumberFormat(sectionFormat.FootNoteNumberFormat).ToString()));
                    }
                }
                // Footnote and endnote restart settings share the FootnoteRestartIndex enum and
                // the same pair of helper conversions, differing only in the key used.
                if (sectionFormat.restartIndexForFootnotes != null)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.RestartIndexForFootnotesProperty[WordDocument.KeyIndex], HelperMethods.GetFootNoteRestartIndex(sectionFormat.RestartIndexForFootnotes));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.RestartIndexForFootnotesProperty[WordDocument.KeyIndex], WordExportHelper.GetFootnoteRestartIndex(HelperMethods.GetFootNoteRestartIndex(sectionFormat.RestartIndexForFootnotes).ToString()));
                    }
                }
                if (sectionFormat.restartIndexForEndnotes != null)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.RestartIndexForEndnotesProperty[WordDocument.KeyIndex], HelperMethods.GetFootNoteRestartIndex(sectionFormat.RestartIndexForEndnotes));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.RestartIndexForEndnotesProperty[WordDocument.KeyIndex], WordExportHelper.GetFootnoteRestartIndex(HelperMethods.GetFootNoteRestartIndex(sectionFormat.RestartIndexForEndnotes).ToString()));
                    }
                }
                // Starting numbers are written as given, with no range check; 0 or negative values
                // pass through unchanged.
                if (sectionFormat.initialFootNoteNumber != null)
                {
                    writer.WriteNumber(KeyWords.InitialFootNoteNumberProperty[WordDocument.KeyIndex], sectionFormat.InitialFootNoteNumber);
                }
                if (sectionFormat.initialEndNoteNumber != null)
                {
                    writer.WriteNumber(KeyWords.InitialEndNoteNumberProperty[WordDocument.KeyIndex], sectionFormat.InitialEndNoteNumber);
                }
                // Tests the property instead of the field, which is equivalent here because the
                // string getter returns null rather than throwing.
                if (sectionFormat.PageNumberStyle != null)
                {
                    writer.WriteUnicodeString(KeyWords.PageNumberStyleProperty[WordDocument.KeyIndex], sectionFormat.PageNumberStyle);
                }
                if (sectionFormat.numberOfColumns != null)
                {
                    writer.WriteNumber(KeyWords.NumberOfColumnsProperty[WordDocument.KeyIndex], sectionFormat.NumberOfColumns);
                }
                if (sectionFormat.equalWidth != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.EqualWidthProperty, WordDocument.KeyIndex, sectionFormat.EqualWidth);
                }
                if (sectionFormat.lineBetweenColumns != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.LineBetweenColumnsProperty, WordDocument.KeyIndex, sectionFormat.LineBetweenColumns);
                }
                // The columns are written only when the list has at least one entry, which matches
                // the rule used by HasValue.
                if (sectionFormat.columns != null && sectionFormat.columns.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.ColumnsProperty[WordDocument.KeyIndex]);
                    // Serializing with the same options passes the current settings to whatever
                    // converter WColumn uses, and the value lands right after the property name
                    // written above.
                    JsonSerializer.Serialize(writer, sectionFormat.Columns, options);
                }
                // An empty break code is skipped, so it never appears in the JSON as "".
                if (!string.IsNullOrEmpty(sectionFormat.BreakCode))
                {
                    writer.WriteUnicodeString(KeyWords.BreakCodeProperty[WordDocument.KeyIndex], sectionFormat.BreakCode);
                }
                // Closes the object opened at the start; every path reaches this line, so the
                // writer is always left balanced.
                writer.WriteEndObject();
            }
        }
    }
    #endregion

    #region Cell Format Methods

    /// <summary>
    /// Per-cell margins, widths, spans, alignment, borders and shading for a table cell, with unset
    /// values kept as null.
    /// </summary>
    [JsonConverter(typeof(CellFormatConverter))]
    internal class WCellFormat
    {
        #region Fields
        /// <summary>
        /// Fields are internal rather than private so that other code can test for null directly
        /// without going through the throwing getters.
        /// </summary>
        internal double? leftMargin;
        internal double? rightMargin;
        internal double? topMargin;
        internal double? bottomMargin;
        internal double? cellWidth;
        internal int? columnSpan;
        internal int? rowSpan;
        internal CellVerticalAlignment? verticalAlignment;
        internal bool? verticallyMergedCellsKeepWithNext;
        internal WidthType? preferredWidthType;
        internal double? preferredWidth;
        #endregion

        #region Properties
        /// <summary>
        /// Always created in the constructor and set to null only by Dispose; after Dispose,
        /// HasValue, CopyCellFormat and Write dereference it and throw.
        /// </summary>
        internal WBorders Borders
        {
            get;
            set;
        }
        /// <summary>
        /// Like the other value-type properties, this throws if read while the field is null.
        /// </summary>
        internal double LeftMargin
        {
            get { return leftMargin!.Value; }
            set { this.leftMargin = value; }
        }
        internal double RightMargin
        {
            get { return rightMargin!.Value; }
            set { this.rightMargin = value; }
        }
        internal double TopMargin
        {
            get { return topMargin!.Value; }
            set { this.topMargin = value; }
        }
        internal double BottomMargin
        {
            get { return bottomMargin!.Value; }
            set { this.bottomMargin = value; }
        }
        internal double CellWidth
        {
            get { return cellWidth!.Value; }
            set { this.cellWidth = value; }
        }
        internal int ColumnSpan
        {
            get { return columnSpan!.Value; }
            set { this.columnSpan = value; }
        }
        internal int RowSpan
        {
            get { return rowSpan!.Value; }
            set { this.rowSpan = value; }
        }
        /// <summary>
        /// Same lifetime as Borders: created in the constructor and cleared to null in Dispose.
        /// </summary>
        internal WShading Shading
        {
            get;
            set;
        }
        internal CellVerticalAlignment VerticalAlignment
        {
            get { return verticalAlignment!.Value; }
            set { verticalAlignment = value; }
        }
        internal bool VerticallyMergedCellsKeepWithNext
        {
            get { return verticallyMergedCellsKeepWithNext!.Value; }
            set { verticallyMergedCellsKeepWithNext = value; }
        }
        internal WidthType PreferredWidthType
        {
            get { return preferredWidthType!.Value; }
            set { preferredWidthType = value; }
        }
        internal double PreferredWidth
        {
            get { return preferredWidth!.Value; }
            set { preferredWidth = value; }
        }
        #endregion
        #region Constructor
        /// <summary>
        /// Nested border and shading objects are created up front so that HasValue, CopyCellFormat
        /// and Write can use them without null checks.
        /// </summary>
        internal WCellFormat()
        {
            Borders = new WBorders();
            Shading = new WShading();
        }
        #endregion
        /// <summary>
        /// Also true when only the nested borders or shading carry a value. cellWidth is not part
        /// of this test. This must not be called after Dispose, because Borders and Shading are
        /// null by then.
        /// </summary>
        internal bool HasValue()
        {
            return leftMargin != null || rightMargin != null || topMargin != null || bottomMargin != null || columnSpan != null || rowSpan != null ||
                preferredWidth != null || preferredWidthType != null || verticallyMergedCellsKeepWithNext != null || verticalAlignment != null || Borders.HasValue() || Shading.HasValue();
        }
        /// <summary>
        /// Returns every field to unset and releases the nested objects. The null guards make a
        /// second call skip the nested objects instead of throwing.
        /// </summary>
        internal void Dispose()
        {
            this.leftMargin = null;
            this.rightMargin = null;
            this.topMargin = null;
            this.bottomMargin = null;
            this.cellWidth = null;
            this.columnSpan = null;
            this.rowSpan = null;
            this.verticalAlignment = null;
            this.verticallyMergedCellsKeepWithNext = null;
            this.preferredWidthType = null;
            this.preferredWidth = null;
            if (Borders != null)
            {
                Borders.Dispose();
                // The null-forgiving operator is needed only because the property is declared
                // non-nullable; the instance is unusable after this.
                Borders = null!;
            }
            if (Shading != null)
            {
                Shading.Dispose();
                Shading = null!;
            }
        }
        /// <summary>
        /// Overwrites every field with the source's value, including nulls, so a value unset in the
        /// source becomes unset here too. Borders and Shading are copied into this instance's
        /// existing objects through CopyFormat, and the references themselves are not reassigned.
        /// </summary>
        internal void CopyCellFormat(WCellFormat cellFormat)
        {
            this.leftMargin = cellFormat.leftMargin;
            this.rightMargin = cellFormat.rightMargin;
            this.topMargin = cellFormat.topMargin;
            this.bottomMargin = cellFormat.bottomMargin;
            this.cellWidth = cellFormat.cellWidth;
            this.columnSpan = cellFormat.columnSpan;
            this.rowSpan = cellFormat.rowSpan;
            this.verticalAlignment = cellFormat.verticalAlignment;
            this.preferredWidthType = cellFormat.preferredWidthType;
            this.preferredWidth = cellFormat.preferredWidth;
            Borders.CopyFormat(cellFormat.Borders);
            Shading.CopyFormat(cellFormat.Shading);
            this.verticallyMergedCellsKeepWithNext = cellFormat.verticallyMergedCellsKeepWithNext;
        }
        /// <summary>
        /// Serializes a WCellFormat by hand, writing only the set values under names chosen by
        /// KeyIndex.
        /// </summary>
        public class CellFormatConverter : JsonConverter<WCellFormat>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WCellFormat).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Cell formats cannot be read back from JSON; this always throws
            /// NotSupportedException.
            /// </summary>
            public override WCellFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                throw new NotSupportedException();
            }

            /// <summary>
            /// Produces one object with a property for each set field, in a fixed order. Borders
            /// and Shading are written only when they hold something, so a fresh format gives an
            /// empty object.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WCellFormat cellFormat, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                if (cellFormat.leftMargin != null)
                {
                    writer.WriteNumber(KeyWords.LeftMarginProperty[WordDocument.KeyIndex], cellFormat.LeftMargin);
                }
                if (cellFormat.rightMargin != null)
                {
                    writer.WriteNumber(KeyWords.RightMarginProperty[WordDocument.KeyIndex], cellFormat.RightMargin);
                }
                if (cellFormat.topMargin != null)
                {
                    writer.WriteNumber(KeyWords.TopMarginProperty[WordDocument.KeyIndex], cellFormat.TopMargin);
                }
                if (cellFormat.bottomMargin != null)
                {
                    writer.WriteNumber(KeyWords.BottomMarginProperty[WordDocument.KeyIndex], cellFormat.BottomMargin);
                }
                if (cellFormat.columnSpan != null)
                {
                    writer.WriteNumber(KeyWords.ColumnSpanProperty[WordDocument.KeyIndex], cellFormat.ColumnSpan);
                }
                if (cellFormat.rowSpan != null)
                {
                    writer.WriteNumber(KeyWords.RowSpanProperty[WordDocument.KeyIndex], cellFormat.RowSpan);
                }
                if (cellFormat.preferredWidth != null)
                {
                    writer.WriteNumber(KeyWords.PreferredWidthProperty[WordDocument.KeyIndex], cellFormat.PreferredWidth);
                }
                // With KeyIndex 1 the width type is written as its numeric code; otherwise the
                // code is converted to a string and mapped through WordExportHelper.
                if (cellFormat.preferredWidthType != null)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.PreferredWidthTypeProperty[WordDocument.KeyIndex], HelperMethods.GetWidthType(cellFormat.PreferredWidthType));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.PreferredWidthTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetWidthType(HelperMethods.GetWidthType(cellFormat.PreferredWidthType).ToString()));
                    }
                }
                // Vertical alignment uses the same number-or-string choice as the width type.
                if (cellFormat.verticalAlignment != null)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex], HelperMethods.GetCellVerticalAlignment(cellFormat.VerticalAlignment));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex], WordExportHelper.GetCellVerticalAlignment(HelperMethods.GetCellVerticalAlignment(cellFormat.VerticalAlignment).ToString()));
                    }
                }
                // The nested object is written only when Borders reports a value, so no empty
                // borders object appears; it is serialized with the same options after its
                // property name.
                if (cellFormat.Borders.HasValue())
                {
                    writer.WritePropertyName(KeyWords.BordersProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, cellFormat.Borders, options);
                }
                // Shading follows the same rule as Borders. Both require the format not to have
                // been disposed.
                if (cellFormat.Shading.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ShadingProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, cellFormat.Shading, options);
                }
                // Written whenever cellWidth is set, even though HasValue does not look at this
                // field.
                if (cellFormat.cellWidth != null)
                {
                    writer.WriteNumber(KeyWords.CellWidthProperty[WordDocument.KeyIndex], cellFormat.CellWidth);
                }
                // Written through AddBoolInfo, like the other boolean settings.
                if (cellFormat.verticallyMergedCellsKeepWithNext != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.VerticallyMergedCellsKeepWithNextProperty, WordDocument.KeyIndex, cellFormat.VerticallyMergedCellsKeepWithNext);
                }
                // Closes the object opened at the top, leaving the writer balanced on every path.
                writer.WriteEndObject();
            }
        }
    }
    #endregion
}
