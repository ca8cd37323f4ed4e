using Syncfusion.DocIO.DLS;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using static Syncfusion.Blazor.DocumentEditor.FormFieldData;
using static Syncfusion.Blazor.DocumentEditor.TextFormField;
namespace Syncfusion.Blazor.DocumentEditor
{
/// <summary>
/// An object that represents form field data.
/// </summary>
[JsonConverter(typeof(FormFieldDataConverter))]
internal class FormFieldData
{
    /// <summary>
    /// Fixed at construction; it has no setter, so the property name under which FieldInput is
    /// written cannot change later.
    /// </summary>
    private FormFieldType formType;

    /// <summary>
    /// Initializes a new instance of the <see cref="FormFieldData"/> class.
    /// </summary>
    /// <param name="type">The type.</param>
    internal FormFieldData(FormFieldType type)
    {
        this.formType = type;
    }

    /// <summary>
    /// Gets or sets the form field name.
    /// </summary>
    /// <value>The name.</value>
    internal string Name
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this form field is enabled/disabled.
    /// </summary>
    /// <value>
    ///   <c>true</c> if enabled; otherwise, <c>false</c>.
    /// </value>
    internal bool Enabled
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the help text for the form field when mouse over on form field.
    /// </summary>
    /// <value>The help text.</value>
    internal string HelpText
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the status bar text for the form field.
    /// </summary>
    /// <value>The status text.</value>
    internal string StatusText
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the options of the form field.
    /// </summary>
    internal FormField FieldInput
    {
        get;
        set;
    }

    /// <summary>
    /// Gets the type of the form field.
    /// </summary>
    internal FormFieldType FormType
    {
        get
        {
            return this.formType;
        }
    }

    public class FormFieldDataConverter : JsonConverter<FormFieldData>
{
    public override bool CanConvert(Type typeToConvert)
    {
        return (typeof(FormFieldData).IsAssignableFrom(typeToConvert));
    }
    public override FormFieldData Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        throw new NotSupportedException();
    }
    /// <summary>
    /// Name, HelpText and StatusText are always written, even when null.
    /// </summary>
    public override void Write(Utf8JsonWriter writer, FormFieldData formFieldData, JsonSerializerOptions options)
    {
        writer.WriteStartObject();
        writer.WriteUnicodeString(KeyWords.NameProperty[WordDocument.KeyIndex], formFieldData.Name);
        HelperMethods.AddBoolInfo(writer, KeyWords.EnabledProperty, WordDocument.KeyIndex, formFieldData.Enabled);
        writer.WriteUnicodeString(KeyWords.HelpTextProperty[WordDocument.KeyIndex], formFieldData.HelpText);
        writer.WriteUnicodeString(KeyWords.StatusTextProperty[WordDocument.KeyIndex], formFieldData.StatusText);
        // Any type other than TextInput or CheckBox is written under the drop-down key, whatever
        // FieldInput actually holds.
        if (formFieldData.FormType == FormFieldType.TextInput)
        {
            writer.WritePropertyName(KeyWords.TextInputProperty[WordDocument.KeyIndex]);
            // FieldInput is serialized as FormField, so FormFieldConverter chooses the output
            // shape from the runtime subtype.
            JsonSerializer.Serialize(writer, formFieldData.FieldInput, typeof(FormField), options);

        }
        else if (formFieldData.FormType == FormFieldType.CheckBox)
        {
            writer.WritePropertyName(KeyWords.CheckBoxProperty[WordDocument.KeyIndex]);
            JsonSerializer.Serialize(writer, formFieldData.FieldInput, typeof(FormField), options);
        }
        else
        {
            writer.WritePropertyName(KeyWords.DropDownListProperty[WordDocument.KeyIndex]);
            JsonSerializer.Serialize(writer, formFieldData.FieldInput, typeof(FormField), options);
        }
        writer.WriteEndObject();
    }
}
}
}
