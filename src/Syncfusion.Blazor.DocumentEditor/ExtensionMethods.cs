using System;
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;

namespace Syncfusion.Blazor.DocumentEditor
{
    internal static class ExtensionMethods
    {
        /// <summary>
        /// Writes a string property with its text kept as it is (letters of any script stay
        /// unescaped); a null value is written as null.
        /// </summary>
        internal static void WriteUnicodeString(this Utf8JsonWriter writer, string propertyName, string value)
        {
            if (value == null)
            {
                writer.WriteNull(propertyName);
                return;
            }
            writer.WriteString(propertyName, JsonEncodedText.Encode(value, JavaScriptEncoder.UnsafeRelaxedJsonEscaping));
        }

        /// <summary>Writes a date in the round-trip ("o") form DateTime.Parse reads back.</summary>
        internal static void WriteDateTimeString(this Utf8JsonWriter writer, string propertyName, DateTime value)
        {
            writer.WriteString(propertyName, value.ToString("o", CultureInfo.InvariantCulture));
        }
    }
}
