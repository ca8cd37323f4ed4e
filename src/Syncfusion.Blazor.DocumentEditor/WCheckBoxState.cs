using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// WCheckBoxState.
    /// </summary>
    [JsonConverter(typeof(CheckBoxStateConverter))]
    internal class WCheckBoxState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WCheckBoxState" /> class.
        /// </summary>
        internal WCheckBoxState()
        {
        }

        /// <summary>
        /// Gets the Font.
        /// </summary>
        internal string Font { get; set; }

        /// <summary>
        /// Gets the Value.
        /// </summary>
        internal string Value { get; set; }

        /// <summary>
        /// An instance counts as set when either Font or Value is non-empty. Null and the empty
        /// string are both treated as unset.
        /// </summary>
        internal bool HasValue()
        {
            if (string.IsNullOrEmpty(Font) && string.IsNullOrEmpty(Value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Represents the class with methods and properties to convert the object to and from JSON. 
        /// </summary>
        public class CheckBoxStateConverter:JsonConverter<WCheckBoxState>
        {
            /// <summary>
            /// Determines whether the current type can be converted. 
            /// </summary>
            /// <param name="typeToConvert">The type to check for convert possibility.</param>
            /// <returns>True if possible.</returns>
            public override bool CanConvert(Type typeToConvert)
            {
                // Also accepts subclasses of WCheckBoxState.
                return typeof(WCheckBoxState).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Method is not implemented. 
            /// </summary>
            /// <param name="reader">Read the JSON.</param>
            /// <param name="typeToConvert">Type of the structure.</param>
            /// <param name="options">Options for the Serializer.</param>
            /// <returns>Not implmented.</returns>
            /// <exception cref="NotSupportedException">Not supported.</exception>
            public override WCheckBoxState Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Serialization only works one way. Deserializing this type throws
                // NotSupportedException.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes a specified object as JSON. 
            /// </summary>
            /// <param name="writer">To write the check box.</param>
            /// <param name="wCheckBoxState">CheckBox state to be written.</param>
            /// <param name="options">Options to write wCheckBoxState.</param>
            public override void Write(Utf8JsonWriter writer, WCheckBoxState wCheckBoxState, JsonSerializerOptions options)
            {
                // Always writes an object, which can be an empty {} when neither field is set.
                // Callers check HasValue first to avoid that.
                writer.WriteStartObject();
                if (!string.IsNullOrEmpty(wCheckBoxState.Font))
                {
                    writer.WriteUnicodeString(KeyWords.FontProperty[WordDocument.KeyIndex], wCheckBoxState.Font);
                }
                if (!string.IsNullOrEmpty(wCheckBoxState.Value))
                {
                    writer.WriteUnicodeString(KeyWords.ValueProperty[WordDocument.KeyIndex], wCheckBoxState.Value);
                }
                writer.WriteEndObject();
            }
        }
    }
}
