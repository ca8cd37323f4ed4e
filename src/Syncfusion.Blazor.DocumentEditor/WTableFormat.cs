/*
 * Holds table-level formatting in nullable fields, where null means "not set", along with nested
 * WBorders and WShading objects that the constructor creates. CopyTableFormat merges only the set
 * values of another table format into this one, HasValue reports whether anything is set, and
 * Dispose clears the fields and drops the nested objects. HasValue, CopyTableFormat and the
 * converter dereference Borders and Shading without null checks, so a disposed format must not be
 * passed to or used by them. The nested converter only writes: it emits set values as one JSON
 * object, nesting borders and shading, with key names and enum forms chosen by
 * WordDocument.KeyIndex.
 */
using System;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syncfusion.Blazor.DocumentEditor.Models;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Class for WTableFormat.
    /// </summary>
    [JsonConverter(typeof(TableFormatConverter))]
    internal class WTableFormat
    {
        #region Fields

        internal bool? allowAutoFit;
        internal double? cellSpacing;
        internal double? leftMargin;
        internal double? rightMargin;
        internal double? topMargin;
        internal double? bottomMargin;
        internal double? leftIndent;
        internal TableAlignment? tableAlignment;
        internal double? preferredWidth;
        internal WidthType? preferredWidthType;
        internal bool? bidi;
        /// <summary>
        /// Read through .Value in HorizontalPositionAbs, so an unset value throws
        /// InvalidOperationException on read, as the casts in the other typed properties do.
        /// </summary>
        private Syncfusion.DocIO.HorizontalPosition? horizontalPositionAbs;
        private float? horizontalPosition;

        #endregion
        #region Internal Properties
        internal bool AllowAutoFit
        {
            get { return (bool)allowAutoFit; }
            set { allowAutoFit = value; }
        }

        /// <summary>
        /// Created in the constructor and set to null by Dispose.
        /// </summary>
        internal WBorders Borders { get; set; }

        internal double CellSpacing
        {
            get { return (double)cellSpacing; }
            set { cellSpacing = value; }
        }

        internal double LeftMargin
        {
            get { return (double)leftMargin; }
            set { leftMargin = value; }
        }

        internal double RightMargin
        {
            get { return (double)rightMargin; }
            set { rightMargin = value; }
        }

        internal double TopMargin
        {
            get { return (double)topMargin; }
            set { topMargin = value; }
        }

        internal double BottomMargin
        {
            get { return (double)bottomMargin; }
            set { bottomMargin = value; }
        }

        internal double LeftIndent
        {
            get { return (double)leftIndent; }
            set { leftIndent = value; }
        }
        /// <summary>
        /// Created in the constructor and set to null by Dispose.
        /// </summary>
        internal WShading Shading { get; set; }

        internal TableAlignment TableAlignment
        {
            get { return (TableAlignment)tableAlignment; }
            set { tableAlignment = value; }
        }

        internal double PreferredWidth
        {
            get { return (double)preferredWidth; }
            set { preferredWidth = value; }
        }

        internal WidthType PreferredWidthType
        {
            get { return (WidthType)preferredWidthType; }
            set { preferredWidthType = value; }
        }

        public bool Bidi
        {
            get { return (bool)bidi; }
            set { bidi = value; }
        }

        internal Syncfusion.DocIO.HorizontalPosition HorizontalPositionAbs
        {
            // .Value throws InvalidOperationException when horizontalPositionAbs is null.
            get { return horizontalPositionAbs.Value; }
            set { horizontalPositionAbs = value; }
        }

        internal float HorizontalPosition
        {
            get { return (float)horizontalPosition; }
            set { horizontalPosition = value; }
        }
        internal string StyleName { get; set; }
        #endregion

        #region Constructor
        internal WTableFormat()
        {
            Borders = new WBorders();
            Shading = new WShading();
        }
        #endregion

        internal bool HasValue()
        {
            // True if any scalar field is set, StyleName is non-empty, or the nested Borders or
            // Shading reports a value; empty nested objects alone give false.
            return allowAutoFit != null || cellSpacing != null
                || leftMargin != null || rightMargin != null || topMargin != null || bottomMargin != null || leftIndent != null || tableAlignment != null || preferredWidth != null || preferredWidthType != null
                || Shading.HasValue() || Borders.HasValue() || bidi != null
                || horizontalPositionAbs != null || horizontalPosition != null || !string.IsNullOrEmpty(StyleName);
        }

        /// <summary>
        /// oldTableFormat must not be null, and its Borders and Shading must exist, since they are
        /// dereferenced directly. Only set values are copied: if the source has just leftMargin =
        /// 5, only LeftMargin changes here.
        /// </summary>
        internal void CopyTableFormat(WTableFormat oldTableFormat)
        {
            if (oldTableFormat.allowAutoFit != null)
            {
                this.AllowAutoFit = oldTableFormat.AllowAutoFit;
            }
            if (oldTableFormat.cellSpacing != null)
            {
                CellSpacing = oldTableFormat.CellSpacing;
            }
            if (oldTableFormat.leftMargin != null)
            {
                LeftMargin = oldTableFormat.LeftMargin;
            }
            if (oldTableFormat.rightMargin != null)
            {
                RightMargin = oldTableFormat.RightMargin;
            }
            if (oldTableFormat.topMargin != null)
            {
                TopMargin = oldTableFormat.TopMargin;
            }
            if (oldTableFormat.bottomMargin != null)
            {
                BottomMargin = oldTableFormat.BottomMargin;
            }
            if (oldTableFormat.leftIndent != null)
            {
                LeftIndent = oldTableFormat.LeftIndent;
            }
            if (oldTableFormat.tableAlignment != null)
            {
                this.TableAlignment = oldTableFormat.TableAlignment;
            }
            if (oldTableFormat.preferredWidth != null)
            {
                this.PreferredWidth = oldTableFormat.PreferredWidth;
            }
            if (oldTableFormat.preferredWidthType != null)
            {
                this.PreferredWidthType = oldTableFormat.PreferredWidthType;
            }
            if (oldTableFormat.Borders.HasValue())
            {
                // The same WBorders instance is assigned, not a copy, so both table formats then
                // share it and a change or Dispose through either one shows in the other.
                Borders = oldTableFormat.Borders;
            }

            if(oldTableFormat.Shading.HasValue())
            {
                // As with Borders, the WShading instance is shared rather than copied.
                Shading = oldTableFormat.Shading;
            }

            if (oldTableFormat.bidi != null)
            {
                Bidi = oldTableFormat.Bidi;
            }

            if (oldTableFormat.horizontalPositionAbs != null)
            {
                HorizontalPositionAbs = oldTableFormat.HorizontalPositionAbs;
            }

            if (oldTableFormat.horizontalPosition != null)
            {
                HorizontalPosition = oldTableFormat.HorizontalPosition;
            }

            // An empty StyleName on the source leaves this format's style name unchanged.
            if (!string.IsNullOrEmpty(oldTableFormat.StyleName))
            {
                StyleName = oldTableFormat.StyleName;
            }
        }
        internal void Dispose()
        {
            allowAutoFit = null;
            cellSpacing = null;
            leftIndent = null;
            leftMargin = null;
            topMargin = null;
            rightMargin = null;
            bottomMargin = null;
            tableAlignment = null;
            preferredWidth = null;
            preferredWidthType = null;
            horizontalPositionAbs = null;
            horizontalPosition = null;
            // StyleName is cleared along with the scalar fields, so HasValue no longer counts it.
            StyleName = null;
            // Borders and Shading are disposed before being dropped; if they were shared by
            // CopyTableFormat, the other table format sees them cleared.
            if(Borders != null)
            {
                Borders.Dispose();
                Borders = null;
            }
            if(Shading != null)
            {
                Shading.Dispose();
                Shading = null;
            }
            bidi = null;
        }
        /// <summary>
        /// Custom converter for TableFormat.
        /// </summary>
        public class TableFormatConverter : JsonConverter<WTableFormat>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WTableFormat).IsAssignableFrom(typeToConvert);
            }

            public override WTableFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading is not supported, so this converter can only serialize.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes only set values into one JSON object, with borders and shading nested after
            /// the width fields.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WTableFormat wTableFormat, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                if (wTableFormat.allowAutoFit.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.AllowAutoFitProperty, WordDocument.KeyIndex, wTableFormat.AllowAutoFit);
                }
                if (wTableFormat.cellSpacing.HasValue)
                {
                    writer.WriteNumber(KeyWords.CellSpacingProperty[WordDocument.KeyIndex], wTableFormat.CellSpacing);
                }
                if (wTableFormat.leftMargin.HasValue)
                {
                    writer.WriteNumber(KeyWords.LeftMarginProperty[WordDocument.KeyIndex], wTableFormat.LeftMargin);
                }
                if (wTableFormat.rightMargin.HasValue)
                {
                    writer.WriteNumber(KeyWords.RightMarginProperty[WordDocument.KeyIndex], wTableFormat.RightMargin);
                }
                if (wTableFormat.topMargin.HasValue)
                {
                    writer.WriteNumber(KeyWords.TopMarginProperty[WordDocument.KeyIndex], wTableFormat.TopMargin);
                }
                if (wTableFormat.bottomMargin.HasValue)
                {
                    writer.WriteNumber(KeyWords.BottomMarginProperty[WordDocument.KeyIndex], wTableFormat.BottomMargin);
                }
                if (wTableFormat.leftIndent.HasValue)
                {
                    writer.WriteNumber(KeyWords.LeftIndentProperty[WordDocument.KeyIndex], wTableFormat.LeftIndent);
                }
                if (wTableFormat.tableAlignment.HasValue)
                {
                    // With KeyIndex 1 the alignment is written as the number from
                    // HelperMethods.GetTableAlignment; otherwise that value's text is mapped
                    // through WordExportHelper.GetTableAlignment and written with
                    // WriteUnicodeString. The same split applies to the width type and absolute
                    // horizontal position below.
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.TableAlignmentProperty[WordDocument.KeyIndex], HelperMethods.GetTableAlignment(wTableFormat.TableAlignment));
                    }
                    else
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.TableAlignmentProperty[WordDocument.KeyIndex], WordExportHelper.GetTableAlignment(HelperMethods.GetTableAlignment(wTableFormat.TableAlignment).ToString()));
                    }
                }
                if (wTableFormat.preferredWidth.HasValue)
                {
                    writer.WriteNumber(KeyWords.PreferredWidthProperty[WordDocument.KeyIndex], wTableFormat.PreferredWidth);
                }
                if (wTableFormat.preferredWidthType.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.PreferredWidthTypeProperty[WordDocument.KeyIndex], HelperMethods.GetWidthType(wTableFormat.PreferredWidthType));
                    }
                    else
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.PreferredWidthTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetWidthType(HelperMethods.GetWidthType(wTableFormat.PreferredWidthType).ToString()));
                    }
                }
                // Borders and Shading are nested only when they hold a value, and they go through
                // JsonSerializer with the same options, so their own converters format them.
                if (wTableFormat.Borders.HasValue())
                {
                    writer.WritePropertyName(KeyWords.BordersProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wTableFormat.Borders, typeof(WBorders), options);
                }
                if (wTableFormat.Shading.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ShadingProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wTableFormat.Shading, typeof(WShading), options);
                }
                if (wTableFormat.bidi.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.BidiProperty, WordDocument.KeyIndex, wTableFormat.Bidi);
                }

                // The field is tested before reading the property, whose .Value would throw if it
                // were unset.
                if (wTableFormat.horizontalPositionAbs.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.HorizontalPositionAbsProperty[WordDocument.KeyIndex], HelperMethods.GetHorizontalPositionAbs(wTableFormat.HorizontalPositionAbs));
                    }
                    else
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.HorizontalPositionAbsProperty[WordDocument.KeyIndex], WordExportHelper.GetHorizontalPositionAbs(HelperMethods.GetHorizontalPositionAbs(wTableFormat.HorizontalPositionAbs).ToString()));
                    }
                }

                if (wTableFormat.horizontalPosition.HasValue)
                {
                    writer.WriteNumber(KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex], wTableFormat.HorizontalPosition);
                }

                // StyleName is written only when non-empty, matching HasValue.
                if (!string.IsNullOrEmpty(wTableFormat.StyleName))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.StyleNameProperty[WordDocument.KeyIndex], wTableFormat.StyleName);
                }

                writer.WriteEndObject();
            }
        }
    }
}
