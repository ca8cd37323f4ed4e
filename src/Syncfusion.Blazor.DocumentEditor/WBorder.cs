/*
 * Holds one border's formatting in nullable fields, where null means "not set", so a border can
 * carry only some of its properties. The typed properties unwrap those fields and throw
 * InvalidOperationException if read while unset, which is why the other members test the fields,
 * not the properties. CopyFormat merges only the set values of another border into this one,
 * HasValue reports whether anything is set, and Dispose returns every field to unset. The nested
 * converter only writes: it emits the set values as one JSON object, picking key names and value
 * forms by WordDocument.KeyIndex.
 */
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using Syncfusion.Blazor.DocumentEditor.Models;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Class for WBorder.
    /// </summary>
    [JsonConverter(typeof(BorderConverter))]
    internal class WBorder
    {
        #region Fields
        /// <summary>
        /// Each field stays null until a value is assigned, and null means the property is absent
        /// from the border.
        /// </summary>
        internal LineStyle? lineStyle;
        internal double? lineWidth;
        internal bool? shadow;
        internal double? space;
        internal bool? hasNoneStyle;
        #endregion

        #region Constructor
        internal WBorder() { }
        #endregion

        #region Internal Properties
        internal string Color { get; set; }

        internal LineStyle LineStyle
        {
            // The cast unwraps the nullable and throws InvalidOperationException when lineStyle is
            // null, so check the field before reading this.
            get { return (LineStyle)lineStyle; }
            set { lineStyle = value; }
        }

        internal double LineWidth
        {
            get { return (double)lineWidth; }
            set { lineWidth = value; }
        }

        internal bool Shadow
        {
            get { return (bool)shadow; }
            set { shadow = value; }
        }

        internal double Space
        {
            get { return (double)space; }
            set { space = value; }
        }

        internal bool HasNoneStyle
        {
            get { return (bool)hasNoneStyle; }
            set { hasNoneStyle = value; }
        }
#endregion

        internal bool HasValue()
        {
            // Color counts only when it is non-empty, so a Color of "" with every other field null
            // gives false.
            return lineStyle != null || lineWidth != null || shadow != null || space != null || hasNoneStyle != null|| !string.IsNullOrEmpty(Color);
        }

        /// <summary>
        /// Merges the other border into this one: a null border changes nothing, and any unset
        /// field or empty Color on the source leaves this border's value in place, so a source with
        /// only lineWidth = 2 changes just LineWidth.
        /// </summary>
        public void CopyFormat(WBorder border)
        {
            if (border != null)
            {
                if (!String.IsNullOrEmpty(border.Color))
                {
                    Color = border.Color;
                }
                if (border.lineStyle != null)
                {
                    LineStyle = border.LineStyle;
                }
                if (border.lineWidth != null)
                {
                    LineWidth = border.LineWidth;
                }
                if (border.shadow != null)
                {
                    Shadow = border.Shadow;
                }
                if (border.space != null)
                {
                    Space = border.Space;
                }
                if (border.hasNoneStyle != null)
                {
                    HasNoneStyle = border.HasNoneStyle;
                }
            }
        }
        /// <summary>
        /// Resets every field to unset, so HasValue returns false afterwards.
        /// </summary>
        internal void Dispose()
        {
            lineStyle = null;
            lineWidth = null;
            shadow = null;
            space = null;
            hasNoneStyle = null;
            Color = null;
        }
        /// <summary>
        /// Custom converter for Border.
        /// </summary>
        public class BorderConverter : JsonConverter<WBorder>
        {
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WBorder).IsAssignableFrom(typeToConvert);
            }

            public override WBorder Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading is not supported, so this converter can only serialize.
                throw new NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WBorder border, JsonSerializerOptions options)
            {
                writer.WriteStartObject();

                if (border.lineStyle.HasValue)
                {
                    // With KeyIndex 1 the line style is written as the number from
                    // HelperMethods.GetLineStyle; with any other index that value's text goes
                    // through WordExportHelper.GetLineStyle and is written with
                    // WriteUnicodeString.
                    if (WordDocument.KeyIndex == 1)
                    {
                        // Each KeyWords entry is an array of key names, and WordDocument.KeyIndex
                        // picks which one is used.
                        writer.WriteNumber(KeyWords.LineStyleProperty[WordDocument.KeyIndex], HelperMethods.GetLineStyle(border.LineStyle));
                    }
                    else
                    {
                        ExtensionMethods.WriteUnicodeString(writer, KeyWords.LineStyleProperty[WordDocument.KeyIndex], WordExportHelper.GetLineStyle(HelperMethods.GetLineStyle(border.LineStyle).ToString()));
                    }
                }
                if (border.lineWidth.HasValue)
                {
                    writer.WriteNumber(KeyWords.LineWidthProperty[WordDocument.KeyIndex], border.LineWidth);
                }
                if (border.shadow.HasValue)
                {
                    // AddBoolInfo gets the whole key array plus the index and picks the key name
                    // itself.
                    HelperMethods.AddBoolInfo(writer, KeyWords.ShadowProperty, WordDocument.KeyIndex, border.Shadow);
                }
                if (border.space.HasValue)
                {
                    writer.WriteNumber(KeyWords.SpaceProperty[WordDocument.KeyIndex], border.Space);
                }
                if (border.hasNoneStyle.HasValue)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.HasNoneStyleProperty, WordDocument.KeyIndex, border.HasNoneStyle);
                }
                // Color is written last, and only when non-empty, matching HasValue.
                if (!string.IsNullOrEmpty(border.Color))
                {
                    ExtensionMethods.WriteUnicodeString(writer, KeyWords.ColorProperty[WordDocument.KeyIndex], border.Color);
                }

                writer.WriteEndObject();
            }
        }
    }
}
