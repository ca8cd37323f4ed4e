/*
 * Holds the identity, size, scale, line, fill and text-wrap data at the root of the shape
 * hierarchy, and writes it as bare JSON properties into an object the caller has already opened.
 * WShapeBase's converter calls this converter before writing its own keys, so these keys come
 * before the positional ones in the output.
 */
using Syncfusion.DocIO.DLS;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    [JsonConverter(typeof(ShapeCommonConverter))]
    internal class WShapeCommon : WInline
    {
        #region constructor

        /// <summary>
        /// Line and fill formats start non-null because Write calls HasValue on them without a null
        /// check.
        /// </summary>
        internal WShapeCommon()
        {
            this.LineFormat = new WLineFormat();
            this.FillFormat = new WFillFormat();
        }
        #endregion
        #region field
        /// <summary>
        /// Null until assigned; ShapeID then reads 0, but the converter omits the key, so an
        /// assigned 0 is still written while an unassigned id is not.
        /// </summary>
        private long? shapeId;
        /// <summary>
        /// Shape ID
        /// </summary>
        internal long ShapeID { get { if (shapeId != null) return shapeId.Value; return 0; } set { this.shapeId = value; } }
        internal string Name { get; set; }
        internal string AlternativeText { get; set; }
        internal string Title { get; set; }
        internal bool Visible { get; set; }
        internal float Width { get; set; }
        internal float Height { get; set; }
        internal float WidthScale { get; set; }
        internal float HeightScale { get; set; }
        internal WLineFormat LineFormat { get; set; }
        internal WFillFormat FillFormat { get; set; }
        internal Syncfusion.DocIO.DLS.TextWrappingStyle TextWrappingStyle { get; set; }
        internal TextWrappingType TextWrappingType { get; set; }
        #endregion

        public class ShapeCommonConverter : JsonConverter<WShapeCommon>
        {
            public override bool CanConvert(System.Type typeToConvert)
            {
                return typeof(WShapeCommon).IsAssignableFrom(typeToConvert);
            }

            public override WShapeCommon Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WShapeCommon wShapeBase,
               JsonSerializerOptions options)
            {
                // Optional text keys are left out when null or empty, while visibility, size and
                // scale are written on every call.
                if (wShapeBase.shapeId != null)
                    writer.WriteNumber(KeyWords.ShapeIdProperty[WordDocument.KeyIndex], wShapeBase.ShapeID);
                if (!string.IsNullOrEmpty(wShapeBase.Name))
                    writer.WriteUnicodeString(KeyWords.NameProperty[WordDocument.KeyIndex], wShapeBase.Name);
                if (!string.IsNullOrEmpty(wShapeBase.AlternativeText))
                    writer.WriteUnicodeString(KeyWords.AlternativeTextProperty[WordDocument.KeyIndex], wShapeBase.AlternativeText);
                if (!string.IsNullOrEmpty(wShapeBase.Title))
                    writer.WriteUnicodeString(KeyWords.TitleProperty[WordDocument.KeyIndex], wShapeBase.Title);
                HelperMethods.AddBoolInfo(writer, KeyWords.VisibleProperty, WordDocument.KeyIndex, wShapeBase.Visible);
                writer.WriteNumber(KeyWords.WidthProperty[WordDocument.KeyIndex], wShapeBase.Width);
                writer.WriteNumber(KeyWords.HeightProperty[WordDocument.KeyIndex], wShapeBase.Height);
                writer.WriteNumber(KeyWords.WidthScaleProperty[WordDocument.KeyIndex], wShapeBase.WidthScale);
                writer.WriteNumber(KeyWords.HeightScaleProperty[WordDocument.KeyIndex], wShapeBase.HeightScale);

                // The nested formats are written as child objects only when HasValue reports
                // content.
                if (wShapeBase.LineFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.LineFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wShapeBase.LineFormat, typeof(WLineFormat),
                        options);
                }
                if (wShapeBase.FillFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.FillFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, wShapeBase.FillFormat, typeof(WFillFormat),
                        options);
                }
                // KeyIndex 1 writes the wrap style and type as HelperMethods numeric codes; any
                // other value writes the names WordExportHelper maps from those codes' string
                // form.
                if (WordDocument.KeyIndex == 1)
                {
                    writer.WriteNumber(KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex],
                        HelperMethods.GetTextWrappingStyle(wShapeBase.TextWrappingStyle));
                }
                else
                    writer.WriteUnicodeString(KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex],
                        WordExportHelper.GetTextWrappingStyle(HelperMethods.GetTextWrappingStyle(wShapeBase.TextWrappingStyle).ToString()));     
                  
                if (WordDocument.KeyIndex == 1)
                {
                    writer.WriteNumber(KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex],
                        HelperMethods.GetTextWrappingType(wShapeBase.TextWrappingType));
                }
                else
                    writer.WriteUnicodeString(KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex],
                        WordExportHelper.GetTextWrappingType(HelperMethods.GetTextWrappingType(wShapeBase.TextWrappingType).ToString()));
                       
            }
        }
    }
}
