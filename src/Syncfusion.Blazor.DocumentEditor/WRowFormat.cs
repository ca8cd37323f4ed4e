/*
 * Holds a table row's formatting in nullable fields, where null means "not set", together with a
 * WBorders object and a list of revision ids. The constructor creates Borders, and HasValue and
 * the converter call Borders.HasValue() without a null check, so neither may run after Dispose,
 * which sets Borders to null. The typed properties unwrap the fields and throw
 * InvalidOperationException when read unset, so the converter tests each field before reading its
 * property. The nested converter only writes: it emits set values as one JSON object, nesting
 * Borders and the revision ids, with key names and enum forms chosen by WordDocument.KeyIndex.
 */
using System;
using System.Collections.Generic;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syncfusion.Blazor.DocumentEditor.Models;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Class for WRowFormat.
    /// </summary>
    [JsonConverter(typeof(RowFormatConverter))]
    internal class WRowFormat
    {
        #region Fields
        internal bool? allowBreakAcrossPages;
        internal bool? isHeader;
        internal double? height;
        internal HeightType? heightType;
        internal int? gridBefore;
        internal int? gridAfter;
        /// <summary>
        /// beforeWidth and afterWidth are private and reached only through BeforeWidth and
        /// AfterWidth or by the nested converter.
        /// </summary>
        private double? beforeWidth;
        private double? afterWidth;
        internal double? gridBeforeWidth;
        internal double? gridAfterWidth;
        private float? leftMargin;
        private float? rightMargin;
        private float? topMargin;
        private float? bottomMargin;
        private float? leftIndent;
        /// <summary>
        /// Stays null until RevisionIds is first read.
        /// </summary>
        private List<string> revisionIds;
        #endregion

        #region Constructor
        /// <summary>
        /// Borders is created here because HasValue and the converter dereference it.
        /// </summary>
        internal WRowFormat()
        {
            Borders = new WBorders();
        }
        #endregion

        #region Properties
        internal float LeftIndent
        {
            get
            {
                // The cast throws InvalidOperationException when leftIndent is null; the same
                // holds for every typed property in this class.
                return (float)leftIndent;
            }
            set
            {
                leftIndent = value;
            }
        }
        internal float LeftMargin
        {
            get { return (float)leftMargin; }
            set { leftMargin = value; }
        }

        internal float RightMargin
        {
            get { return (float)rightMargin; }
            set { rightMargin = value; }
        }

        internal float TopMargin
        {
            get { return (float)topMargin; }
            set { topMargin = value; }
        }

        internal float BottomMargin
        {
            get { return (float)bottomMargin; }
            set { bottomMargin = value; }
        }

        internal bool AllowBreakAcrossPages
        {
            get { return (bool)allowBreakAcrossPages; }
            set { allowBreakAcrossPages = value; }
        }

        internal bool IsHeader
        {
            get { return (bool)isHeader; }
            set { isHeader = value; }
        }

        internal double Height
        {
            get { return (double)height; }
            set { height = value; }
        }

        internal HeightType HeightType
        {
            get { return (HeightType)heightType; }
            set { heightType = value; }
        }

        internal int GridBefore
        {
            get { return (int)gridBefore; }
            set { gridBefore = value; }
        }

        internal double BeforeWidth
        {
            get { return (double)beforeWidth; }
            set { beforeWidth = value; }
        }

        internal int GridAfter
        {
            get { return (int)gridAfter; }
            set { gridAfter = value; }
        }

        internal double AfterWidth
        {
            get { return (double)afterWidth; }
            set { afterWidth = value; }
        }

        internal WidthType GridBeforeWidthType
        {
            // The backing field gridBeforeWidthType is declared further down, after these
            // properties.
            get { return (WidthType)gridBeforeWidthType; }
            set { gridBeforeWidthType = value; }
        }
        internal double GridBeforeWidth
        {
            get { return (double)gridBeforeWidth; }
            set { gridBeforeWidth = value; }
        }

        internal WidthType GridAfterWidthType
        {
            get { return (WidthType)gridAfterWidthType; }
            set { gridAfterWidthType = value; }
        }
        internal double GridAfterWidth
        {
            get { return (double)gridAfterWidth; }
            set { gridAfterWidth = value; }
        }
        private WidthType? gridBeforeWidthType;
        internal WidthType? gridAfterWidthType;
        internal WBorders Borders { get; set; }

        /// <summary>
        /// Gets the list of revision ids
        /// </summary>
        internal List<string> RevisionIds 
        { 
            get 
            {
                // Created on first read, so RevisionIds never returns null; merely reading it
                // allocates an empty list.
                if (revisionIds == null)
                {
                    revisionIds = new List<string>();
                }
                return revisionIds; 
            }
        }
        #endregion

        internal bool HasValue()
        {
            // gridBefore and gridAfter count only when above zero: a set value of 0 adds nothing
            // here, and a null compares false with > 0. beforeWidth, afterWidth, gridBeforeWidth,
            // gridAfterWidth, both width types and the revision ids do not take part, so a row
            // holding only those returns false.
            return allowBreakAcrossPages != null || isHeader != null || height != null || heightType != null
                || Borders.HasValue() || (gridBefore > 0 && gridBefore != null) || (gridAfter > 0 && gridAfter != null)
                || leftMargin != null || rightMargin != null || topMargin != null || bottomMargin != null || leftIndent != null;
        }

        /// <summary>
        /// Clears the break, header, height, margin and indent fields and drops Borders; the grid
        /// counts, widths, width types and revision ids keep their values.
        /// </summary>
        internal void Dispose()
        {
            allowBreakAcrossPages = null;
            isHeader = null;
            height = null;
            heightType = null;
            leftMargin = null;
            rightMargin = null;
            topMargin = null;
            bottomMargin = null;
            leftIndent = null;
            // Borders is disposed and then set to null, so HasValue and the converter throw
            // NullReferenceException if used on this row format afterwards.
            if (Borders != null)
            {
                Borders.Dispose();
                Borders = null;
            }
        }
        /// <summary>
        /// Custom converter for RowFormat.
        /// </summary>
        public class RowFormatConverter : JsonConverter<WRowFormat>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WRowFormat).IsAssignableFrom(typeToConvert);
            }

            public override WRowFormat Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading is not supported, so this converter can only serialize.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes only set values, in a fixed order, into one JSON object.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WRowFormat rowFormat, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                if (rowFormat.allowBreakAcrossPages.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.AllowBreakAcrossPagesProperty, WordDocument.KeyIndex, rowFormat.AllowBreakAcrossPages);
                }
                if (rowFormat.isHeader.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.IsHeaderProperty, WordDocument.KeyIndex, rowFormat.IsHeader);
                }
                if (rowFormat.height.HasValue)
                {
                    writer.WriteNumber(KeyWords.HeightProperty[WordDocument.KeyIndex], rowFormat.Height);
                }
                if (rowFormat.heightType.HasValue)
                {
                    // With KeyIndex 1 the height type is written as the number from
                    // HelperMethods.GetHeightType; otherwise that value's text is mapped through
                    // WordExportHelper.GetHeightType and written with WriteUnicodeString.
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.HeightTypeProperty[WordDocument.KeyIndex], HelperMethods.GetHeightType(rowFormat.HeightType));
                    }
                    else
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.HeightTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetHeightType(HelperMethods.GetHeightType(rowFormat.HeightType).ToString()));
                    }
                }
                // Borders is nested only when it holds a value, and it goes through JsonSerializer
                // with the same options, so any converter registered for WBorders formats it.
                if (rowFormat.Borders.HasValue())
                {
                    writer.WritePropertyName(KeyWords.BordersProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, rowFormat.Borders, typeof(WBorders), options);
                }
                // gridBefore is written whenever it is set, even at 0, although HasValue ignores a
                // 0.
                if (rowFormat.gridBefore.HasValue)
                {
                    writer.WriteNumber(KeyWords.GridBeforeProperty[WordDocument.KeyIndex], rowFormat.GridBefore);
                }
                if (rowFormat.beforeWidth.HasValue)
                {
                    writer.WriteNumber(KeyWords.BeforeWidthProperty[WordDocument.KeyIndex], rowFormat.BeforeWidth);
                }
                if (rowFormat.gridBeforeWidth.HasValue)
                {
                    writer.WriteNumber(KeyWords.GridBeforeWidthProperty[WordDocument.KeyIndex], rowFormat.GridBeforeWidth);
                }
                // The grid width types use the same numeric-or-text split on KeyIndex as the
                // height type.
                if (rowFormat.gridBeforeWidthType.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.GridBeforeWidthTypeProperty[WordDocument.KeyIndex], HelperMethods.GetWidthType(rowFormat.GridBeforeWidthType));
                    }
                    else
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.GridBeforeWidthTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetWidthType(HelperMethods.GetWidthType(rowFormat.GridBeforeWidthType).ToString()));
                    }
                }
                if (rowFormat.gridAfter.HasValue)
                {
                    writer.WriteNumber(KeyWords.GridAfterProperty[WordDocument.KeyIndex], rowFormat.GridAfter);
                }
                if (rowFormat.afterWidth.HasValue)
                {
                    writer.WriteNumber(KeyWords.AfterWidthProperty[WordDocument.KeyIndex], rowFormat.AfterWidth);
                }
                if (rowFormat.gridAfterWidth.HasValue)
                {
                    writer.WriteNumber(KeyWords.GridAfterWidthProperty[WordDocument.KeyIndex], rowFormat.GridAfterWidth);
                }
                if (rowFormat.gridAfterWidthType.HasValue)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.GridAfterWidthTypeProperty[WordDocument.KeyIndex], HelperMethods.GetWidthType(rowFormat.GridAfterWidthType));
                    }
                    else
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.GridAfterWidthTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetWidthType(HelperMethods.GetWidthType(rowFormat.GridAfterWidthType).ToString()));
                    }
                }
                if (rowFormat.leftMargin.HasValue)
                {
                    writer.WriteNumber(KeyWords.LeftMarginProperty[WordDocument.KeyIndex], rowFormat.LeftMargin);
                }
                if (rowFormat.rightMargin.HasValue)
                {
                    writer.WriteNumber(KeyWords.RightMarginProperty[WordDocument.KeyIndex], rowFormat.RightMargin);
                }
                if (rowFormat.topMargin.HasValue)
                {
                    writer.WriteNumber(KeyWords.TopMarginProperty[WordDocument.KeyIndex], rowFormat.TopMargin);
                }
                if (rowFormat.bottomMargin.HasValue)
                {
                    writer.WriteNumber(KeyWords.BottomMarginProperty[WordDocument.KeyIndex], rowFormat.BottomMargin);
                }
                if (rowFormat.leftIndent.HasValue)
                {
                    writer.WriteNumber(KeyWords.LeftIndentProperty[WordDocument.KeyIndex], rowFormat.LeftIndent);
                }
                // Reading RevisionIds creates the list if needed, so the field is non-null on the
                // next line; ids are written only when the list is not empty.
                if (rowFormat.RevisionIds.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, rowFormat.revisionIds, typeof(List<string>), options);
                }
                writer.WriteEndObject();
            }
        }
    }
}
