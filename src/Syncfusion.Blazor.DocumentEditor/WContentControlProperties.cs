/*
 * Holds the settings of one content control and writes them as a single JSON object through the
 * nested System.Text.Json converter; its Read method throws NotSupportedException, so this type is
 * only ever serialized. The nullable backing fields separate a flag that was never assigned from
 * one set to false, and Write emits a flag only when it was assigned. HasValue lets an owner such
 * as WRow or WCell skip the whole property when nothing meaningful is set. Every JSON key comes
 * from a KeyWords array indexed by WordDocument.KeyIndex, and the same index chooses whether enums
 * go out as numbers or as strings.
 */
using System.Collections.Generic;
using Syncfusion.DocIO.DLS;
using System.Text.Json.Serialization;
using System;
using System.Text.Json;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// WContentControlProperties.
    /// </summary>
    [JsonConverter(typeof(ContentControlPropertiesConverter))]
    internal class WContentControlProperties
    {
        /// <summary>
        /// A null field means the flag was never assigned. The matching bool property reads .Value,
        /// so reading it while the field is still null throws InvalidOperationException; code that
        /// only wants to test whether a flag is set must check the field, as Write and HasValue do.
        /// </summary>
        private bool? lockContentControl;
        private bool? lockContents;
        private bool? hasPlaceHolderText;
        private bool? multiline;
        private bool? isTemporary;
        private bool? isChecked;

        /// <summary>
        /// Initializes a new instance of the <see cref="WContentControlProperties" /> class.
        /// </summary>
        internal WContentControlProperties()
        {
            // These nested objects are created up front because HasValue and Write call HasValue
            // or Count on them without null checks. Assigning null to any of them later makes both
            // methods throw NullReferenceException.
            UncheckedState = new WCheckBoxState();
            CheckedState = new WCheckBoxState();
            ContentControlListItems = new List<WContentControlListItems>();
            XmlMapping = new XmlMapping();
            CharacterFormat = new WCharacterFormat();
        }

        /// <summary>
        /// Gets if LockContentControl.
        /// </summary>
        internal bool LockContentControl
        {
            // This returns the stored flag and throws InvalidOperationException if it was never
            // set. The setter always stores a non-null value, so after one assignment the flag
            // counts as present for both HasValue and Write.
            get { return lockContentControl.Value; }
            set { lockContentControl = value; }
        }

        /// <summary>
        /// Gets if LockContents.
        /// </summary>
        internal bool LockContents
        {
            get { return lockContents.Value; }
            set { lockContents = value; }
        }

        /// <summary>
        /// Gets the Tag.
        /// </summary>
        internal string Tag { get; set; }

        /// <summary>
        /// Gets the Color.
        /// </summary>
        internal string Color { get; set; }

        /// <summary>
        /// Gets the Title.
        /// </summary>
        internal string Title { get; set; }

        /// <summary>
        /// Gets the Appearance.
        /// </summary>
        internal ContentControlAppearance Appearance { get; set; }

        /// <summary>
        /// Gets the Type.
        /// </summary>
        internal ContentControlType Type { get; set; }

        /// <summary>
        /// Gets if the ContentControl has HasPlaceHolderText.
        /// </summary>
        internal bool HasPlaceHolderText
        {
            // This follows the same rule as the other flags: a read before any assignment throws,
            // and an assignment of false still counts as a value and is written.
            get { return hasPlaceHolderText.Value; }
            set { hasPlaceHolderText = value; }
        }

        /// <summary>
        /// Gets if the ContentControl has Multiline.
        /// </summary>
        internal bool Multiline
        {
            get { return multiline.Value; }
            set { multiline = value; }
        }

        /// <summary>
        /// Gets if the ContentControl IsTemporary.
        /// </summary>
        internal bool IsTemporary
        {
            get { return isTemporary.Value; }
            set { isTemporary = value; }
        }

        /// <summary>
        /// Gets if the ContentControl IsChecked.
        /// </summary>
        internal bool IsChecked
        {
            // IsChecked is a separate flag from CheckedState and UncheckedState. Those two hold
            // the font and value strings for each box state, while this flag records only the
            // current state.
            get { return isChecked.Value; }
            set { isChecked = value; }
        }

        /// <summary>
        /// Gets the DateCalendarType.
        /// </summary>
        internal CalendarType DateCalendarType { get; set; }

        /// <summary>
        /// Gets the DateStorageFormat.
        /// </summary>
        internal ContentControlDateStorageFormat DateStorageFormat { get; set; }

        /// <summary>
        /// Gets the DateDisplayLocale.
        /// </summary>
        internal string DateDisplayLocale { get; set; }

        /// <summary>
        /// Gets the DateDisplayFormat.
        /// </summary>
        internal string DateDisplayFormat { get; set; }

        /// <summary>
        /// Gets the WCheckBoxState.
        /// </summary>
        internal WCheckBoxState UncheckedState { get; set; }

        /// <summary>
        /// Gets the WCheckBoxState.
        /// </summary>
        internal WCheckBoxState CheckedState { get; set; }

        /// <summary>
        /// Gets the WContentControlListItems.
        /// </summary>
        internal List<WContentControlListItems> ContentControlListItems { get; set; }

        /// <summary>
        /// Gets the XmlMapping.
        /// </summary>
        internal XmlMapping XmlMapping { get; set; }

        /// <summary>
        /// Gets the CharacterFormat.
        /// </summary>
        internal WCharacterFormat CharacterFormat { get; set; }

        /// <summary>
        /// This returns false only when every tested member is unset or empty. For example, a
        /// freshly built instance returns false, and setting only Tag = "x" makes it true.
        /// Appearance, Type, DateCalendarType, DateStorageFormat, the isWordMl-style flags of
        /// nested objects and CharacterFormat are not tested here, so an instance that carries only
        /// those still reports false.
        /// </summary>
        internal bool HasValue()
        {
            // A DateDisplayLocale of "0" counts as empty here, and the writer skips it the same
            // way, so both methods agree on when a locale is present.
            if (lockContentControl == null && lockContents == null && string.IsNullOrEmpty(Tag) && string.IsNullOrEmpty(Color) && string.IsNullOrEmpty(Title) && hasPlaceHolderText == null && multiline == null && isTemporary == null && (string.IsNullOrEmpty(DateDisplayLocale) || DateDisplayLocale == "0") && string.IsNullOrEmpty(DateDisplayFormat) && isChecked == null && !UncheckedState.HasValue() && !CheckedState.HasValue() && ContentControlListItems.Count <= 0 && !XmlMapping.HasValue())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Represents the class with methods and properties to convert the object to and from JSON. 
        /// </summary>
        public class ContentControlPropertiesConverter:JsonConverter<WContentControlProperties>
        {
            /// <summary>
            /// Determines whether the current type can be converted. 
            /// </summary>
            /// <param name="typeToConvert">The type to check for convert possibility.</param>
            /// <returns>True if possible.</returns>
            public override bool CanConvert(Type typeToConvert)
            {
                // IsAssignableFrom accepts WContentControlProperties and any type derived from it.
                return typeof(WContentControlProperties).IsAssignableFrom(typeToConvert);
            }

            /// <summary>
            /// Method is not implemented. 
            /// </summary>
            /// <param name="reader">Read the JSON.</param>
            /// <param name="typeToConvert">Type of the structure.</param>
            /// <param name="options">Options for the Serializer.</param>
            /// <returns>Not implmented.</returns>
            /// <exception cref="NotSupportedException">Not supported.</exception>
            public override WContentControlProperties Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            {
                // Deserialization through this converter is not supported, so JSON input for this
                // type cannot be turned back into an object.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Writes a specified object as JSON. 
            /// </summary>
            /// <param name="writer">To write the content control properties.</param>
            /// <param name="contentControlProperties">Content control properties to be written.</param>
            /// <param name="options">Options to write contentControlProperties.</param>
            public override void Write(Utf8JsonWriter writer, WContentControlProperties contentControlProperties, JsonSerializerOptions options)
            {
                // Each optional member below is written only when it is set, so unset members are
                // left out of the JSON rather than written as defaults.
                writer.WriteStartObject();
                // This tests the private field rather than the property, which skips unset flags
                // and avoids the InvalidOperationException the property getter would throw.
                if (contentControlProperties.lockContentControl != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.LockContentControlProperty, WordDocument.KeyIndex, contentControlProperties.LockContentControl);
                }

                if (contentControlProperties.lockContents != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.LockContentsProperty, WordDocument.KeyIndex, contentControlProperties.LockContents);
                }
                if (!string.IsNullOrEmpty(contentControlProperties.Tag))
                {
                    writer.WriteUnicodeString(KeyWords.TagProperty[WordDocument.KeyIndex], contentControlProperties.Tag);
                }
                if (!string.IsNullOrEmpty(contentControlProperties.Color))
                {
                    writer.WriteUnicodeString(KeyWords.ColorProperty[WordDocument.KeyIndex], contentControlProperties.Color);
                }
                if (!string.IsNullOrEmpty(contentControlProperties.Title))
                {
                    writer.WriteUnicodeString(KeyWords.TitleProperty[WordDocument.KeyIndex], contentControlProperties.Title);
                }
                // Appearance is written only for these three values; any other value leaves the
                // key out of the output.
                if (contentControlProperties.Appearance == ContentControlAppearance.Tags || contentControlProperties.Appearance == ContentControlAppearance.StartTag || contentControlProperties.Appearance == ContentControlAppearance.EndTag)
                {
                    // When KeyIndex is 1, the enum goes out as the number from HelperMethods.
                    // Otherwise that number is turned into text and mapped to a string by
                    // WordExportHelper, so both forms start from the same numeric code.
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.AppearanceProperty[WordDocument.KeyIndex], HelperMethods.GetContentControlAppearance(contentControlProperties.Appearance));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.AppearanceProperty[WordDocument.KeyIndex], WordExportHelper.GetContentControlAppearance(HelperMethods.GetContentControlAppearance(contentControlProperties.Appearance).ToString()));
                    }
                }

                // Unlike most members, Type is always written, even when it holds its default
                // value, so the JSON object is never empty.
                if (WordDocument.KeyIndex == 1)
                {
                    writer.WriteNumber(KeyWords.TypeProperty[WordDocument.KeyIndex], HelperMethods.GetContentControlType(contentControlProperties.Type));
                }
                else
                {
                    writer.WriteUnicodeString(KeyWords.TypeProperty[WordDocument.KeyIndex], WordExportHelper.GetContentControlType(HelperMethods.GetContentControlType(contentControlProperties.Type).ToString()));
                }
                if (contentControlProperties.hasPlaceHolderText != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.HasPlaceHolderTextProperty, WordDocument.KeyIndex, contentControlProperties.HasPlaceHolderText);
                }
                if (contentControlProperties.multiline != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.MultilineProperty, WordDocument.KeyIndex, contentControlProperties.Multiline);
                }
                if (contentControlProperties.isTemporary != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.IsTemporaryProperty, WordDocument.KeyIndex, contentControlProperties.IsTemporary);
                }
                // DateCalendarType is always written, using the same number-or-string choice as
                // Type.
                if (WordDocument.KeyIndex == 1)
                {
                    writer.WriteNumber(KeyWords.DateCalendarTypeProperty[WordDocument.KeyIndex], HelperMethods.GetDateCalendarType(contentControlProperties.DateCalendarType));
                }
                else
                {
                    writer.WriteUnicodeString(KeyWords.DateCalendarTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetDateCalendarType(HelperMethods.GetDateCalendarType(contentControlProperties.DateCalendarType).ToString()));
                }
                // The storage format is written only when it is DateTime, Text or Date; any other
                // value omits the key.
                if (contentControlProperties.DateStorageFormat == ContentControlDateStorageFormat.DateTime || contentControlProperties.DateStorageFormat == ContentControlDateStorageFormat.Text || contentControlProperties.DateStorageFormat == ContentControlDateStorageFormat.Date)
                {
                    if (WordDocument.KeyIndex == 1)
                    {
                        writer.WriteNumber(KeyWords.DateStorageFormatProperty[WordDocument.KeyIndex], HelperMethods.GetDateStorageFormat(contentControlProperties.DateStorageFormat));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.DateStorageFormatProperty[WordDocument.KeyIndex], WordExportHelper.GetDateStorageFormat(HelperMethods.GetDateStorageFormat(contentControlProperties.DateStorageFormat).ToString()));
                    }
                }

                // An empty locale and the value "0" are both treated as no locale and skipped,
                // which matches the test in HasValue.
                if (!string.IsNullOrEmpty(contentControlProperties.DateDisplayLocale) && contentControlProperties.DateDisplayLocale != "0")
                {
                    writer.WriteUnicodeString(KeyWords.DateDisplayLocaleProperty[WordDocument.KeyIndex], contentControlProperties.DateDisplayLocale);
                }

                if (!string.IsNullOrEmpty(contentControlProperties.DateDisplayFormat))
                {
                    writer.WriteUnicodeString(KeyWords.DateDisplayFormatProperty[WordDocument.KeyIndex], contentControlProperties.DateDisplayFormat);
                }

                // IsChecked is written only when it was assigned, so a false that was never set is
                // not confused with one that was set explicitly.
                if (contentControlProperties.isChecked != null)
                {
                    HelperMethods.AddBoolInfo(writer, KeyWords.IsCheckedProperty, WordDocument.KeyIndex, contentControlProperties.IsChecked);
                }

                // Nested objects are serialized through JsonSerializer with their declared type.
                // That picks up the converter named in each type's JsonConverter attribute, which
                // writes a complete nested object under the property name written just before.
                if (contentControlProperties.UncheckedState.HasValue())
                {
                    writer.WritePropertyName(KeyWords.UncheckedStateProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, contentControlProperties.UncheckedState, typeof(WCheckBoxState), options);
                }

                // Checked and unchecked states are handled separately, so a box that sets only one
                // of them emits only that one key.
                if (contentControlProperties.CheckedState.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CheckedStateProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, contentControlProperties.CheckedState, typeof(WCheckBoxState), options);
                }
                
                // The list is written only when it is non-empty; each item goes through
                // ContentControlListItemsConverter, which leaves out empty DisplayText and Value.
                if (contentControlProperties.ContentControlListItems.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.ContentControlListItemsProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, contentControlProperties.ContentControlListItems, typeof(List<WContentControlListItems>), options);
                }

                // XmlMapping is included when any of its tested members, or its CustomXmlPart,
                // holds a value.
                if (contentControlProperties.XmlMapping.HasValue())
                {
                    writer.WritePropertyName(KeyWords.XmlMappingProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, contentControlProperties.XmlMapping, typeof(XmlMapping), options);
                }

                // CharacterFormat is written whenever it holds a value, even though HasValue above
                // never checks it. If this object is written at all, its character format goes
                // along with it.
                if (contentControlProperties.CharacterFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
                    System.Text.Json.JsonSerializer.Serialize(writer, contentControlProperties.CharacterFormat, typeof(WCharacterFormat), options);
                }
                // This closes the object opened at the start. Each nested Serialize call writes a
                // full value, so the start and end stay balanced.
                writer.WriteEndObject();
            }
        }
    }
}
