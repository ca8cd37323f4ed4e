using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// Write outputs nothing, so a table style adds no properties of its own to the enclosing
    /// object.
    /// </summary>
    [JsonConverter(typeof(WTableStyle.TableStyleConverter))]
    internal class WTableStyle : WStyle
    {
        #region Constructor

        internal WTableStyle()
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only the base style's members are released, because this class holds no fields of its
        /// own.
        /// </summary>
        internal override void Dispose()
        {
            base.Dispose();
        }

        #endregion

        /// <summary>
        /// This Converter is used to serialize the WTableStyle.
        /// </summary>
        public class TableStyleConverter : JsonConverter<WTableStyle>
        {
            /// <summary>
            /// Checks whether the given type can be converted to table style or not.
            /// </summary>
            /// <param name="typeToConvert">Type of an object.</param>
            public override bool CanConvert(Type typeToConvert)
            {
                return typeof(WTableStyle).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Used to deserialize the table style information.
            /// </summary>
            public override WTableStyle Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Reading is not supported, so this converter only ever serializes.
                throw new NotSupportedException();
            }

            /// <summary>
            /// This method helps to write the table style information.
            /// </summary>
            public override void Write(Utf8JsonWriter writer, WTableStyle tableStyle, JsonSerializerOptions options)
            {
            }
        }
    }
}
