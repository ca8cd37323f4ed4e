#region Using
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
#endregion

namespace Syncfusion.Blazor.DocumentEditor;

/// <summary>
/// Represents a structure that contains paragraph formatting information such as paragraph alignment, indentation and spacing.
/// </summary>
[JsonConverter(typeof(ParagraphFormatConverter))]
internal class WParagraphFormat
{
    /// <summary>
    /// Every nullable field below means "not set" when null: the converter omits it, HasValue
    /// ignores it, and CopyParagraphFormat does not copy it.
    /// </summary>
    [JsonIgnore]
    internal double? leftIndent;
    
    private double? rightIndent;

    private double? firstLineIndent;

    private double? afterSpacing;

    private double? beforeSpacing;

    private double? lineSpacing;

    private bool? spaceAfterAuto;

    private bool? spaceBeforeAuto;

    private LineSpacingType? lineSpacingType;

    private OutlineLevel? outlineLevel;

    private TextAlignment? textAlignment;

    private bool? bidi;

    private bool? contextualSpacing;

    private bool? keepWithNext;

    private bool? keepLinesTogether;

    private bool? widowControl;

    /// <summary>
    /// Created on first read of Tabs, so a null field means no tab list was ever requested.
    /// </summary>
    private List<WTabStop> tabs;


    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="WParagraphFormat"/> class.
    /// </summary>
    internal WParagraphFormat()
    {
        // ListFormat and Borders start non-null, so the converter and HasValue can inspect them
        // until Dispose sets them to null.
        this.ListFormat = new WListFormat();
        this.Borders = new WBorders();
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets or sets a value that represents the left indent, relative to the page left margin, of paragraphs 
    /// created from this style.
    /// </summary>
    /// <returns>The left indent, in points, of the paragraph style.</returns>
    internal double LeftIndent
    {
        // This getter and the other value getters below cast a nullable field and throw
        // InvalidOperationException while it is unset; check the field first.
        get { return (double)this.leftIndent; }
        set
        {
            this.leftIndent = value;
        }
    }

    /// <summary>
    /// Gets or sets value that represents the right indent, relative to the page right margin, 
    /// of the paragraphs created from this style.
    /// </summary>
    /// <returns>The right indent, in points, of the paragraph style.</returns>
    internal double RightIndent
    {
        get { return (double)this.rightIndent; }
        set
        {
            this.rightIndent = value;
        }
    }

    /// <summary>
    /// Gets or sets value that represents the paragraph first line indent, 
    /// relative to the page left margin, of the paragraphs created from this style.
    /// </summary>
    /// <returns>The paragraph first line indent, in points, of the paragraph style.</returns>
    internal double FirstLineIndent
    {
        get { return (double)this.firstLineIndent; }
        set
        {
            this.firstLineIndent = value;
        }
    }

    /// <summary>
    /// Gets or sets a Text Alignment Value that represents the text alignment applied to
    /// a text in paragraph.
    /// </summary>
    /// <returns>A <see cref="TextAlignment"/> Enumeration value that represent the type
    /// of text alignment used in a paragraph.</returns>
    internal TextAlignment TextAlignment
    {
        get { return (TextAlignment)this.textAlignment; }
        set
        {
            this.textAlignment = value;
        }
    }

    /// <summary>
    /// Gets or sets the outline level.
    /// </summary>
    internal OutlineLevel OutlineLevel
    {
        get { return (OutlineLevel)this.outlineLevel; }
        set { this.outlineLevel = value; }
    }

    /// <summary>
    /// Gets or sets the space, in points, after paragraphs of the specified style;
    /// the spacing appears between the paragraphs created from this style.
    /// </summary>
    /// <returns>The spacing, in points, after the paragraph style.</returns>
    internal double AfterSpacing
    {
        get { return (double)this.afterSpacing; }
        set
        {
            this.afterSpacing = value;
        }
    }

    /// <summary>
    /// Gets or sets the space, in points, before paragraphs of the specified style;
    /// the spacing appears between the paragraphs created from this style.
    /// </summary>
    /// <returns>The spacing, in points, before the paragraph style.</returns>
    internal double BeforeSpacing
    {
        get { return (double)this.beforeSpacing; }
        set
        {
            this.beforeSpacing = value;
        }
    }

    /// <summary>
    /// Gets or sets a Boolean value that represents whether spacing after paragraph is set.
    /// If this is Set to True, spacing after paragraph is automatically determined from style.
    /// </summary>
    /// <returns>A Boolean value</returns>
    internal bool SpaceAfterAuto
    {
        get { return (bool)this.spaceAfterAuto; }
        set
        {
            this.spaceAfterAuto = value;
        }
    }

    /// <summary>
    /// Gets or sets a Boolean value that represents whether spacing before paragraph is set.
    /// If this is Set to True, spacing before paragraph is automatically determined from style.
    /// </summary>
    /// <returns>A Boolean value</returns>
    internal bool SpaceBeforeAuto
    {
        get { return (bool)this.spaceBeforeAuto; }
        set
        {
            this.spaceBeforeAuto = value;
        }
    }

    /// <summary>
    /// Gets or sets a Boolean value that represents whether to keep paragraph with next paragraph.
    /// If this true, keep paragraph with next paragraph otherwise not.
    /// </summary>
    /// <returns>A Boolean value</returns>
    internal bool KeepWithNext
    {
        get { return (bool)this.keepWithNext; }
        set { this.keepWithNext = value; }
    }

    /// <summary>
    /// Gets or sets a Boolean value that represents whether to keep all the lines of the paragraph together on the same page, 
    /// rather than having part of the paragraph split over two different pages. 
    /// </summary>
    /// <returns>A Boolean value</returns>
    internal bool KeepLinesTogether
    {
        get { return (bool)this.keepLinesTogether; }
        set { this.keepLinesTogether = value; }
    }

    /// <summary>
    /// Gets or sets a Boolean value that represents whether orphan or widow control is enabled. If this is true, 
    /// the first line of a paragraph can't be displayed by itself at the bottom of the page, and the final line of a paragraph 
    /// can't be displayed by itself at the top of the page 
    /// </summary>
    /// <returns>A Boolean value</returns>
    internal bool WidowControl
    {
        get { return (bool)this.widowControl; }
        set { this.widowControl = value; }
    }

    /// <summary>
    /// Gets or sets the line spacing.
    /// </summary>
    internal double LineSpacing
    {
        get { return (double)this.lineSpacing; }
        set { this.lineSpacing = value; }
    }

    /// <summary>
    /// Gets or sets the type of the line spacing.
    /// </summary>
    internal LineSpacingType LineSpacingType
    {
        get { return (LineSpacingType)this.lineSpacingType; }
        set { this.lineSpacingType = value; }
    }

    /// <summary>
    /// Gets or sets the list format.
    /// </summary>    
    internal WListFormat ListFormat { get; set; }

    /// <summary>
    /// Gets or sets the name of the style.
    /// </summary>
    /// <returns>The name of the paragraph style.</returns>
    internal string StyleName { get; set; }

    /// <summary>
    /// Gets or sets whether the paragraph is right to left. Returns true if the paragraph is right to left.
    /// </summary>
    /// <returns>True if the paragraph is right to left</returns>
    public bool Bidi
    {
        get { return (bool)this.bidi; }
        set { this.bidi = value; }
    }

    /// <summary>
    /// Gets or sets whether paragraph spacing is added before or after the paragraph if the previous and next paragraphs are of the same paragraph 
    /// style.
    /// </summary>
    internal bool ContextualSpacing
    {
        get { return (bool)this.contextualSpacing; }
        set { this.contextualSpacing = value; }
    }
    /// <summary>
    /// Gets the borders of paragraph.
    /// </summary>    
    internal WBorders Borders { get; set; }
    /// <summary>
    /// Obtains a TabCollection object that represents a group of TabStop objects that represent the 
    /// custom tab stops for the paragraph being referred
    /// </summary>
    internal List<WTabStop> Tabs
    {
        get
        {
            // Reading Tabs creates the list, so afterwards the converter writes a tabs entry even
            // when the list is empty.
            if (this.tabs == null)
                this.tabs = new List<WTabStop>();
            return this.tabs;
        }
    }
    #endregion

    #region Methods

    /// <summary>
    /// Checks whether any paragraph format is set.
    /// </summary>
    internal bool HasValue()
    {
        // The format is empty only when every field is null, StyleName is null or empty, tabs is
        // null or has no items, and ListFormat and Borders are null or hold nothing.
        if (this.leftIndent == null && this.rightIndent == null
            && this.firstLineIndent == null && this.beforeSpacing == null
            && this.afterSpacing == null && this.spaceAfterAuto == null
            && this.spaceBeforeAuto == null && this.lineSpacing == null
            && this.lineSpacingType == null && this.textAlignment == null && (this.ListFormat == null || !this.ListFormat.HasValue())
            && this.keepLinesTogether == null && this.keepWithNext == null
            && this.widowControl == null && this.outlineLevel == null && string.IsNullOrEmpty(this.StyleName)
            && (this.tabs == null || this.tabs.Count <= 0) && this.bidi == null
            && this.contextualSpacing == null && !(this.Borders != null && this.Borders.HasValue()))
            return false;
        else
            return true;
    }
    /// <summary>
	/// Check format of paragraph.
	/// </summary>
	internal bool IsEqualParagraphFormat(WParagraphFormat dest)
	{
		//Checks left margin.
		if (!dest.leftIndent.HasValue && this.leftIndent.HasValue || (dest.leftIndent.HasValue && this.leftIndent != dest.leftIndent))
			return false;
		//Checks right margin.
		if (!dest.rightIndent.HasValue && this.rightIndent.HasValue || (dest.rightIndent.HasValue && this.rightIndent != dest.rightIndent))
			return false;
		//Checks fistline ident.
		if (!dest.firstLineIndent.HasValue && this.firstLineIndent.HasValue || (dest.firstLineIndent.HasValue && this.firstLineIndent != dest.firstLineIndent))
			return false;
		//Checks before spacing.
		if (!dest.beforeSpacing.HasValue && this.beforeSpacing.HasValue || (dest.beforeSpacing.HasValue && this.beforeSpacing != dest.beforeSpacing))
			return false;
		//Checks after spacing.
		if (!dest.afterSpacing.HasValue && this.afterSpacing.HasValue || (dest.afterSpacing.HasValue && this.afterSpacing != dest.afterSpacing))
			return false;
		//Checks text alignment.
		if (!dest.textAlignment.HasValue && this.textAlignment.HasValue || (dest.textAlignment.HasValue && this.textAlignment != dest.textAlignment))
			return false;
		//Checks bidi.
		if (!dest.bidi.HasValue && this.bidi.HasValue || (dest.bidi.HasValue && this.bidi != dest.bidi))
			return false;
		//Checks contextual spacing.
		if (!dest.contextualSpacing.HasValue && this.contextualSpacing.HasValue || (dest.contextualSpacing.HasValue && this.contextualSpacing != dest.contextualSpacing))
			return false;
		//Checks keep with next.
		if (!dest.keepWithNext.HasValue && this.keepWithNext.HasValue || (dest.keepWithNext.HasValue && this.keepWithNext != dest.keepWithNext))
			return false;
		//Checks keep lines together.
		if (!dest.keepLinesTogether.HasValue && this.keepLinesTogether.HasValue || (dest.keepLinesTogether.HasValue && this.keepLinesTogether != dest.keepLinesTogether))
			return false;
        // Checks widow control.
        if (!dest.widowControl.HasValue && this.widowControl.HasValue || (dest.widowControl.HasValue && this.widowControl != dest.widowControl))
            return false;
		//Checks outline level
		if (!dest.outlineLevel.HasValue && this.outlineLevel.HasValue || (dest.outlineLevel.HasValue && this.outlineLevel != dest.outlineLevel))
			return false;
        //Checks paragraph line spacing.
		if (!dest.lineSpacing.HasValue && this.lineSpacing.HasValue || (dest.lineSpacing.HasValue && this.lineSpacing != dest.lineSpacing))
			return false;
		//Checks paragraph line spacing type.
		if (!dest.lineSpacingType.HasValue && this.lineSpacingType.HasValue || (dest.lineSpacingType.HasValue && this.lineSpacingType != dest.lineSpacingType))
			return false;        
		// A setting set in dest but unset here counts as a difference.
		// Tabs, borders, the list format, the style name and the auto-spacing
		// flags are not compared.
		return true;
	}
    /// <summary>
    /// Merges only the settings that are set in the source, so values already held here survive
    /// wherever the source is unset. Tabs and borders are not copied.
    /// </summary>
    internal void CopyParagraphFormat(WParagraphFormat paragraphFormat)
    {
        // An empty source style name never replaces an existing one.
        if(!string.IsNullOrEmpty(paragraphFormat.StyleName))
        {
            this.StyleName = paragraphFormat.StyleName;
        }
        if (paragraphFormat.leftIndent != null)
        {
            this.LeftIndent = paragraphFormat.LeftIndent;
        }
        if (paragraphFormat.rightIndent != null)
        {
            this.RightIndent = paragraphFormat.RightIndent;
        }
        if (paragraphFormat.firstLineIndent != null)
        {
            this.FirstLineIndent = paragraphFormat.FirstLineIndent;
        }
        if (paragraphFormat.textAlignment != null)
        {
            this.TextAlignment = paragraphFormat.TextAlignment;
        }
        if (paragraphFormat.outlineLevel != null)
        {
            this.OutlineLevel = paragraphFormat.OutlineLevel;
        }
        if (paragraphFormat.afterSpacing != null)
        {
            this.AfterSpacing = paragraphFormat.AfterSpacing;
        }
        if (paragraphFormat.beforeSpacing != null)
        {
            this.BeforeSpacing = paragraphFormat.BeforeSpacing;
        }
        if (paragraphFormat.spaceAfterAuto != null)
        {
            this.SpaceAfterAuto = paragraphFormat.SpaceAfterAuto;
        }
        if (paragraphFormat.spaceBeforeAuto !=null)
        {
            this.SpaceBeforeAuto = paragraphFormat.SpaceBeforeAuto;
        }
        if (paragraphFormat.keepWithNext != null)
        {
            this.KeepWithNext = paragraphFormat.KeepWithNext; 
        }
        if (paragraphFormat.keepLinesTogether != null)
        {
            this.KeepLinesTogether = paragraphFormat.KeepLinesTogether;
        }
        if (paragraphFormat.widowControl !=null)
        {
            this.WidowControl = paragraphFormat.WidowControl;
        }
        if (paragraphFormat.lineSpacing != null)
        {
            this.LineSpacing = paragraphFormat.LineSpacing;
        }
        if (paragraphFormat.lineSpacingType != null)
        {
            this.LineSpacingType = paragraphFormat.LineSpacingType;
        }
        if (paragraphFormat.bidi != null)
        {
            this.Bidi = paragraphFormat.Bidi;
        }
        if (paragraphFormat.contextualSpacing != null)
        {
            this.ContextualSpacing = paragraphFormat.ContextualSpacing;
        }
        if (paragraphFormat.ListFormat != null)
        {
            // This assigns the source's list format by reference, so both paragraph formats share
            // one WListFormat and a later change or Dispose through either one affects both.
            this.ListFormat = paragraphFormat.ListFormat;
        }
    }

    /// <summary>
    /// Disposes the object.
    /// </summary>
    internal void Dispose()
    {
        this.leftIndent = null;
        this.rightIndent = null;
        this.firstLineIndent = null;
        this.beforeSpacing = null;
        this.afterSpacing = null;
        this.spaceAfterAuto = null;
        this.spaceBeforeAuto = null;
        this.lineSpacing = null;
        this.lineSpacingType = null;
        this.textAlignment = null;
        this.outlineLevel = null;
        this.StyleName = null;
        // Clear empties the list object itself, which affects any caller that still holds a
        // reference from Tabs.
        if (this.tabs != null)
        {
            this.tabs.Clear();
            this.tabs = null;
        }
        this.bidi = null;
        this.keepWithNext = null;
        this.keepLinesTogether = null;
        this.widowControl = null;
        // ListFormat may be shared through CopyParagraphFormat, so disposing it here clears the
        // list id and level for every holder.
        if (this.ListFormat != null)
        {
            this.ListFormat.Dispose();
            this.ListFormat = null;
        }
        if (this.Borders != null)
        {
            this.Borders.Dispose();
            this.Borders = null;
        }
    }
    #endregion

    public class ParagraphFormatConverter : JsonConverter<WParagraphFormat>
    {
        public override bool CanConvert(Type typeToConvert)
        {
            return typeof(WParagraphFormat).IsAssignableFrom(typeToConvert);
        }

        /// <summary>
        /// This converter is write-only; deserializing a WParagraphFormat always throws.
        /// </summary>
        public override WParagraphFormat? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            throw new NotSupportedException();
        }

        public override void Write(Utf8JsonWriter writer, WParagraphFormat paragraphFormat, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            // Each block below checks the nullable field rather than the property, because the
            // property getters throw on unset values.
            if (paragraphFormat.leftIndent != null)
            {
                writer.WriteNumber(KeyWords.LeftIndentProperty[WordDocument.KeyIndex], paragraphFormat.LeftIndent);
            }
            if (paragraphFormat.rightIndent != null)
            {
                writer.WriteNumber(KeyWords.RightIndentProperty[WordDocument.KeyIndex], paragraphFormat.RightIndent);
            }
            if (paragraphFormat.firstLineIndent != null)
            {
                writer.WriteNumber(KeyWords.FirstLineIndentProperty[WordDocument.KeyIndex], paragraphFormat.FirstLineIndent);
            }
            if (paragraphFormat.beforeSpacing != null)
            {
                writer.WriteNumber(KeyWords.BeforeSpacingProperty[WordDocument.KeyIndex], paragraphFormat.BeforeSpacing);
            }
            if (paragraphFormat.afterSpacing != null)
            {
                writer.WriteNumber(KeyWords.AfterSpacingProperty[WordDocument.KeyIndex], paragraphFormat.AfterSpacing);
            }
            if (paragraphFormat.spaceBeforeAuto != null)
            {
                HelperMethods.AddBoolInfo(writer, KeyWords.SpaceBeforeAutoProperty, WordDocument.KeyIndex, paragraphFormat.SpaceBeforeAuto);
            }
            if (paragraphFormat.spaceAfterAuto != null)
            {
                HelperMethods.AddBoolInfo(writer, KeyWords.SpaceAfterAutoProperty, WordDocument.KeyIndex, paragraphFormat.SpaceAfterAuto);
            }
            if (paragraphFormat.lineSpacing != null)
            {
                writer.WriteNumber(KeyWords.LineSpacingProperty[WordDocument.KeyIndex], paragraphFormat.LineSpacing);
            }
            if (paragraphFormat.lineSpacingType != null)
            {
                // With KeyIndex 1 the enum is written as a numeric code; with any other key set
                // the same code is turned into a string name. The same rule applies to outline
                // level and text alignment below.
                if (WordDocument.KeyIndex == 1)
                {
                    writer.WriteNumber(KeyWords.LineSpacingTypeProperty[WordDocument.KeyIndex], HelperMethods.GetLineSpacingType(paragraphFormat.LineSpacingType));
                }
                else
                {
                    writer.WriteUnicodeString(KeyWords.LineSpacingTypeProperty[WordDocument.KeyIndex], WordExportHelper.GetLineSpacingType(HelperMethods.GetLineSpacingType(paragraphFormat.LineSpacingType).ToString()));
                }
            }
            if (paragraphFormat.outlineLevel != null)
            {
                if (WordDocument.KeyIndex == 1)
                {
                    writer.WriteNumber(KeyWords.OutlineLevelProperty[WordDocument.KeyIndex], HelperMethods.GetOutlineLevel(paragraphFormat.OutlineLevel));
                }
                else
                {
                    writer.WriteUnicodeString(KeyWords.OutlineLevelProperty[WordDocument.KeyIndex], WordExportHelper.GetOutlineLevel(HelperMethods.GetOutlineLevel(paragraphFormat.OutlineLevel).ToString()));
                }
            }
            if (paragraphFormat.textAlignment != null)
            {
                if (WordDocument.KeyIndex == 1)
                {
                    writer.WriteNumber(KeyWords.TextAlignmentProperty[WordDocument.KeyIndex], HelperMethods.GetTextAlignment(paragraphFormat.TextAlignment));
                }
                else
                {
                    writer.WriteUnicodeString(KeyWords.TextAlignmentProperty[WordDocument.KeyIndex], WordExportHelper.GetTextAlignment(HelperMethods.GetTextAlignment(paragraphFormat.TextAlignment).ToString()));
                }
            }
            if (!string.IsNullOrEmpty(paragraphFormat.StyleName))
            {
                writer.WriteUnicodeString(KeyWords.StyleNameProperty[WordDocument.KeyIndex], paragraphFormat.StyleName);
            }
            // A list format that holds only an nsid fails HasValue and is left out entirely.
            if (paragraphFormat.ListFormat != null && paragraphFormat.ListFormat.HasValue())
            {
                writer.WritePropertyName(KeyWords.ListFormatProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, paragraphFormat.ListFormat, typeof(WListFormat), options);
            }
            // This checks the field and not Count, so an empty list that was created by reading
            // Tabs is still written.
            if (paragraphFormat.tabs != null)
            {
                writer.WritePropertyName(KeyWords.TabsProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, paragraphFormat.tabs, typeof(List<WTabStop>), options);
            }
            if (paragraphFormat.keepWithNext != null)
            {
                HelperMethods.AddBoolInfo(writer, KeyWords.KeepWithNextProperty, WordDocument.KeyIndex, paragraphFormat.KeepWithNext);
            }
            if (paragraphFormat.keepLinesTogether != null)
            {
                HelperMethods.AddBoolInfo(writer, KeyWords.KeepLinesTogetherProperty, WordDocument.KeyIndex, paragraphFormat.KeepLinesTogether);
            }
            if (paragraphFormat.widowControl != null)
            {
                HelperMethods.AddBoolInfo(writer, KeyWords.WidowControlProperty, WordDocument.KeyIndex, paragraphFormat.WidowControl);
            }
            if (paragraphFormat.bidi != null)
            {
                HelperMethods.AddBoolInfo(writer, KeyWords.BidiProperty, WordDocument.KeyIndex, paragraphFormat.Bidi);
            }
            if (paragraphFormat.contextualSpacing != null)
            {
                HelperMethods.AddBoolInfo(writer, KeyWords.ContextualSpacingProperty, WordDocument.KeyIndex, paragraphFormat.ContextualSpacing);
            }
            // Borders is not null-checked here, so writing a format after Dispose throws
            // NullReferenceException.
            if (paragraphFormat.Borders.HasValue())
            {
                writer.WritePropertyName(KeyWords.BordersProperty[WordDocument.KeyIndex]);
                JsonSerializer.Serialize(writer, paragraphFormat.Borders, typeof(WBorders), options);
            }
            writer.WriteEndObject();
        }
    }
}
