/*
 * Adds a preset shape type and a text frame to the shared shape data, and serializes the whole
 * shape as one JSON object. ShapeConverter opens and closes that object itself and lets the
 * WShapeBase and WShapeCommon converters write their properties into it, because those converters
 * write bare properties without an enclosing object.
 */
using Syncfusion.DocIO.DLS;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;

namespace Syncfusion.Blazor.DocumentEditor
{
    [JsonConverter(typeof(ShapeConverter))]
    internal class WShape : WShapeBase
    {
        #region constructor
        internal WShape()
        {
            this.TextFrame = new WTextFrame();
        }
        #endregion

        internal AutoShapeType AutoShapeType { get; set; }
        internal WTextFrame TextFrame { get; set; }

        public class ShapeConverter : JsonConverter<WShape>
        {
            public override bool CanConvert(System.Type typeToConvert)
            {
                return typeof(WShape).IsAssignableFrom(typeToConvert);
            }

            public override WShape Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WShape wShape,
               JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                JsonSerializer.Serialize(writer, wShape,
                    typeof(WShapeBase), options);
                // With KeyIndex 1 the type is written as the numeric code from HelperMethods;
                // otherwise that code's string form is mapped to a name by WordExportHelper.
                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex],
                        HelperMethods.GetAutoShapeType(wShape.AutoShapeType));
                else
                    writer.WriteUnicodeString(KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex],
                        WordExportHelper.GetAutoShapeType(HelperMethods.GetAutoShapeType(wShape.AutoShapeType).ToString()));

                writer.WritePropertyName(KeyWords.TextFrameProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, wShape.TextFrame, typeof(WTextFrame));

                // Revision ids appear only when the shape has any.
                if (wShape.RevisionIds.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wShape.RevisionIds, typeof(List<string>), options);
                }

                writer.WriteEndObject();
            }
        }
    }
}
