using static Syncfusion.Blazor.DocumentEditor.FormField;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// Represents an options for different kinds of form fields.
/// </summary>
[JsonConverter(typeof(FormFieldConverter))]
internal class FormField
{

    public FormField()
    {
    }

    /// <summary>
    /// The output depends on the runtime subtype: text, checkbox or drop-down. Any other FormField
    /// yields an empty object.
    /// </summary>
    public class FormFieldConverter : JsonConverter<FormField>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return (typeof(FormField).IsAssignableFrom(typeToConvert));
    }
    public override FormField Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotSupportedException();
    }
    public override void Write(Utf8JsonWriter writer, FormField formField, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        // Both casts run first; a text field takes precedence, and a drop-down is tried only when
        // neither cast matched.
        TextFormField textFormField = formField as TextFormField;
        CheckboxFormField checkBoxformField = formField as CheckboxFormField;
        if (textFormField != null)
        {
            // Text field type is a number under key set 1, otherwise a text name mapped from that
            // number.
            if (WordDocument .KeyIndex == 1)
                writer.WriteNumber(KeyWords.TypeProperty[WordDocument.KeyIndex], HelperMethods.GetTextType(textFormField.Type));
            else
            {
                writer.WriteUnicodeString(KeyWords.TypeProperty[WordDocument.KeyIndex], WordExportHelper.GetTextFormFieldType(HelperMethods.GetTextType(textFormField.Type).ToString()));
            }
            
            // MaxLength and DefaultValue are always written; a null DefaultValue is written as is.
            writer.WriteNumber(KeyWords.MaxLengthProperty[WordDocument.KeyIndex], textFormField.MaxLength);
            writer.WriteUnicodeString(KeyWords.DefaultValueProperty[WordDocument.KeyIndex], textFormField.DefaultValue);
            // Only regular text uses the TextFormat enum; every other text type writes
            // StringFormat under the same format key.
            if (textFormField.Type == Syncfusion.DocIO.TextFormFieldType.RegularText)
            {
                if(WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.FormatProperty[WordDocument.KeyIndex], HelperMethods.GetTextFieldFormat(textFormField.Format));
                else
                {
                    writer.WriteUnicodeString(KeyWords.FormatProperty[WordDocument.KeyIndex], WordExportHelper.GetTextFormFieldFormat(HelperMethods.GetTextFieldFormat(textFormField.Format).ToString()));
                }
                
            }
            else
                writer.WriteUnicodeString(KeyWords.FormatProperty[WordDocument.KeyIndex], textFormField.StringFormat);
        }
        else if (checkBoxformField != null)
        {
            // Checkbox size type follows the same rule: a number under key set 1, otherwise a
            // mapped text name.
            if(WordDocument.KeyIndex == 1)
                writer.WriteNumber(KeyWords.SizeTypeProperty[WordDocument.KeyIndex], HelperMethods.GetCheckBoxType(checkBoxformField.SizeType));
            else
            {
                writer.WriteUnicodeString(KeyWords.SizeTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetCheckBoxSizeType(HelperMethods.GetCheckBoxType(checkBoxformField.SizeType).ToString()));
            }

            writer.WriteNumber(KeyWords.SizeProperty[WordDocument.KeyIndex], checkBoxformField.Size);
            // The checkbox DefaultValue is a bool and shares the key used for the text field's
            // string default value.
            HelperMethods.AddBoolInfo(writer, KeyWords.DefaultValueProperty, WordDocument.KeyIndex, checkBoxformField.DefaultValue);
            HelperMethods.AddBoolInfo(writer, KeyWords.CheckedProperty, WordDocument.KeyIndex, checkBoxformField.Checked);
        }
        else
        {
            DropDownFormField dropDownformField = formField as DropDownFormField;
            // A FormField of some other subtype falls through here and leaves the object empty.
            if (dropDownformField != null)
            {
                writer.WritePropertyName(KeyWords.DropDownItemsProperty[WordDocument.KeyIndex]);
                // A null item array is passed to the serializer as is.
                JsonSerializer.Serialize(writer, dropDownformField.DropDownItems, typeof(string[]), options);
                writer.WriteNumber(KeyWords.SelectedIndexProperty[WordDocument.KeyIndex], dropDownformField.SelectedIndex);
            }

        }
        writer.WriteEndObject();
    }
}
}

/// <summary>
/// Represents a options for textformfield.
/// </summary>
[Serializable]
internal class TextFormField : FormField
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TextFormField"/> class.
    /// </summary>
    internal TextFormField()
    {
    }

    /// <summary>
    /// Gets or sets the textformfield type.
    /// </summary>
    internal Syncfusion.DocIO.TextFormFieldType Type { get; set; }

    /// <summary>
    /// Gets or sets the maximum length of the textformfield.
    /// </summary>
    internal int MaxLength { get; set; }

    /// <summary>
    /// Gets or sets the default value of the textformfield.
    /// </summary>
    internal string DefaultValue { get; set; }

    /// <summary>
    /// Gets or sets the textformfield format.
    /// </summary>        
    internal Syncfusion.DocIO.DLS.TextFormat Format { get; set; }

    /// <summary>
    /// Gets or sets the format of the textformfield.
    /// </summary>
    internal string StringFormat { get; set; }

}

/// <summary>
/// Represents a options for checkboxfield.
/// </summary>
[Serializable]
internal class CheckboxFormField : FormField
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CheckboxFormField"/> class.
    /// </summary>
    internal CheckboxFormField()
    {
    }

    /// <summary>
    /// Gets or sets the size type of the checkbox form field.
    /// </summary>

    internal Syncfusion.DocIO.DLS.CheckBoxSizeType SizeType { get; set; }

    /// <summary>
    /// Gets or sets the size.
    /// </summary>
    internal int Size { get; set; }

    /// <summary>
    /// Gets or sets the default value boolean.
    /// </summary>
    internal bool DefaultValue { get; set; }

    /// <summary>
    /// Gets or sets the checked bool.
    /// </summary>
    internal bool Checked { get; set; }
}

/// <summary>
/// Represents a options for dropdownfield.
/// </summary>
[Serializable]
internal class DropDownFormField : FormField
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DropDownFormField"/> class.
    /// </summary>
    internal DropDownFormField()
    {
    }

    /// <summary>
    /// Gets or sets the drop down items of the drop-down form field.
    /// </summary>
    internal string[] DropDownItems { get; set; }

    /// <summary>
    /// Gets or sets the index of the selected item of the drop down form field.
    /// </summary>
    internal int SelectedIndex { get; set; }
 }
}
