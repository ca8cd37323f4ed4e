/*
 * Gives each DocxExporting instance its own lookup tables and turns two kinds of editor JSON into
 * DocIO objects: content control settings into a ContentControlProperties, and an item's revision
 * ids into Revision objects. SerializeContentControlProperties deserializes the nested properties
 * object once and then handles each key on its own. Some steps are gated by the type read from the
 * JSON, and others by the Type already stored on the target, so the result depends on both.
 * RetrieveItemRevisions reads only from revisionCollection and never adds to it. The image and
 * shape serializers use it to attach revisions.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using Syncfusion.DocIO.DLS;
namespace Syncfusion.Blazor.DocumentEditor
{
    internal partial class DocxExporting
    {
        /// <summary>
        /// Every collection below starts empty when a DocxExporting is constructed and belongs to
        /// that instance alone, so two exports run on separate instances never share entries.
        /// </summary>
        private Dictionary<long, List<string>> images = new Dictionary<long, List<string>>();
        private Dictionary<int, string> listID = new Dictionary<int, string>();
        /// <summary>
        /// Keyed by string id, so each id can map to only one WComment, and adding an id that is
        /// already present throws.
        /// </summary>
        private Dictionary<string, WComment> commentCollection = new Dictionary<string, WComment>();
        /// <summary>
        /// Revision lookup table used by RetrieveItemRevisions; entries must be registered before
        /// the items that reference them are read.
        /// </summary>
        private Dictionary<string, Revision> revisionCollection = new Dictionary<string, Revision>();
        /// <summary>
        /// A plain list keeps insertion order and allows the same WField to appear more than once.
        /// </summary>
        private List<WField> fieldBeginCollection = new List<WField>();
        private Dictionary<string, CustomXMLPart> customXmlPart = new Dictionary<string, CustomXMLPart>();
        /// <summary>
        /// Maps a style name string to an int, with one entry per distinct name.
        /// </summary>
        private Dictionary<string, int> styleNames = new Dictionary<string, int>();
        /// <summary>
        /// A list rather than a set, so uniqueness is kept only by whoever adds to it.
        /// </summary>
        private List<string> uniqueCommentParaIds = new List<string>();
        /// <summary>
        /// Applies each content control setting present in the block's JSON to contentProperty;
        /// missing keys leave existing values. The properties key itself must exist.
        /// </summary>
        internal void SerializeContentControlProperties(Dictionary<string, object> block, ContentControlProperties contentProperty)
        {
            // RichText default keeps the type-gated checks meaningful when no type key exists,
            // without writing Type.
            var contentControl = ContentControlType.RichText;
            // The stored value is turned back into text and parsed again. When the outer
            // dictionary came from System.Text.Json, each value is a JsonElement, and its ToString
            // returns the raw JSON of a nested object, so the round trip works.
            var contentProperties = JsonSerializer.Deserialize<Dictionary<string, object>>(block[KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]].ToString());
            // Type is written only when this key exists, so a block without it keeps whatever Type
            // contentProperty already had.
            if (contentProperties.ContainsKey(KeyWords.TypeProperty[WordDocument.KeyIndex]))
            {
                // KeyIndex 1 maps the name via GetContentControlType; otherwise an unknown name
                // makes Enum.Parse throw.
                contentControl = (ContentControlType)Enum.Parse(typeof(ContentControlType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetContentControlType(contentProperties[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString()) : contentProperties[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString());
                // contentControl now holds the parsed type, and every later check on
                // contentControl follows the JSON and not the earlier value of
                // contentProperty.Type.
                contentProperty.Type = contentControl;

            }
            // Example: with no type key, contentControl stays RichText, so HasPlaceHolderText is
            // still applied. With type Picture it is skipped.
            if (contentProperties.ContainsKey(KeyWords.HasPlaceHolderTextProperty[WordDocument.KeyIndex]) &&
                (contentControl == ContentControlType.Text || contentControl == ContentControlType.RichText))
            {
                contentProperty.HasPlaceHolderText = Helper.ParseBoolValue(contentProperties[KeyWords.HasPlaceHolderTextProperty[WordDocument.KeyIndex]].ToString());
            }
            // Only an explicit Text type enables Multiline. The RichText default means a block
            // without a type key never sets it.
            if (contentProperties.ContainsKey(KeyWords.MultilineProperty[WordDocument.KeyIndex]) && contentControl == ContentControlType.Text)
            {
                contentProperty.Multiline = Helper.ParseBoolValue(contentProperties[KeyWords.MultilineProperty[WordDocument.KeyIndex]].ToString());
            }
            // IsTemporary has no type gate and is applied to every control.
            if (contentProperties.ContainsKey(KeyWords.IsTemporaryProperty[WordDocument.KeyIndex]))
            {
                contentProperty.IsTemporary = Helper.ParseBoolValue(contentProperties[KeyWords.IsTemporaryProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
            {
                // A JSON null here makes ToString throw, because the value is never null-checked.
                string colorValue = contentProperties[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                // The transparent value skips GetRgbCode and goes straight to GetColor.
                if (colorValue != "#00000000")
                {
                    colorValue = GetRgbCode(colorValue);
                }
                // GetColor receives either the transparent string unchanged or the value returned
                // by GetRgbCode.
                contentProperty.Color = HelperMethods.GetColor(colorValue);
            }
            if (contentProperties.ContainsKey(KeyWords.TitleProperty[WordDocument.KeyIndex]))
            {
                // Title and Tag are copied as plain text. A JSON null value makes ToString throw.
                contentProperty.Title = contentProperties[KeyWords.TitleProperty[WordDocument.KeyIndex]].ToString();
            }
            if (contentProperties.ContainsKey(KeyWords.TagProperty[WordDocument.KeyIndex]))
            {
                contentProperty.Tag = contentProperties[KeyWords.TagProperty[WordDocument.KeyIndex]].ToString();
            }
            if (contentProperties.ContainsKey(KeyWords.AppearanceProperty[WordDocument.KeyIndex]))
            {
                // Appearance uses the same KeyIndex rule as Type: with KeyIndex 1 the name is
                // mapped through WordExportHelper, otherwise it is parsed as it stands.
                contentProperty.Appearance = (ContentControlAppearance)Enum.Parse(typeof(ContentControlAppearance), WordDocument.KeyIndex == 1 ? WordExportHelper.GetContentControlAppearance(contentProperties[KeyWords.AppearanceProperty[WordDocument.KeyIndex]].ToString()) : contentProperties[KeyWords.AppearanceProperty[WordDocument.KeyIndex]].ToString());
            }
            // Gated on contentProperty.Type, so without a type key the caller's existing Type
            // decides.
            if (contentProperties.ContainsKey(KeyWords.CheckedStateProperty[WordDocument.KeyIndex]) && contentProperty.Type == ContentControlType.CheckBox)
            {
                // A fresh CheckBoxState is built, so a value or font missing from the JSON is not
                // merged from the previous CheckedState; the whole object is replaced.
                CheckBoxState state = new CheckBoxState();
                Dictionary<string, object> checkState = JsonSerializer.Deserialize<Dictionary<string, object>>(contentProperties[KeyWords.CheckedStateProperty[WordDocument.KeyIndex]].ToString());
                // Missing value or font keys throw; explicit nulls are skipped.
                if (checkState[KeyWords.ValueProperty[WordDocument.KeyIndex]] != null)
                {
                    state.Value = checkState[KeyWords.ValueProperty[WordDocument.KeyIndex]].ToString();
                }
                if (checkState[KeyWords.FontProperty[WordDocument.KeyIndex]] != null)
                {
                    state.Font = checkState[KeyWords.FontProperty[WordDocument.KeyIndex]].ToString();
                }

                // The state object is assigned even when both value and font were null, which
                // leaves an empty CheckBoxState in place.
                contentProperty.CheckedState = state;
            }
            if (contentProperties.ContainsKey(KeyWords.UncheckedStateProperty[WordDocument.KeyIndex]) && contentProperty.Type == ContentControlType.CheckBox)
            {
                // The unchecked state follows the same rules as the checked one, starting from a
                // fresh object that replaces UncheckedState completely.
                CheckBoxState uncheckState = new CheckBoxState();
                Dictionary<string, object> checkUncheckState = JsonSerializer.Deserialize<Dictionary<string, object>>(contentProperties[KeyWords.UncheckedStateProperty[WordDocument.KeyIndex]].ToString());
                // Missing value or font keys throw; explicit nulls are skipped.
                if (checkUncheckState[KeyWords.ValueProperty[WordDocument.KeyIndex]] != null)
                {
                    uncheckState.Value = checkUncheckState[KeyWords.ValueProperty[WordDocument.KeyIndex]].ToString();
                }
                if (checkUncheckState[KeyWords.FontProperty[WordDocument.KeyIndex]] != null)
                {
                    uncheckState.Font = checkUncheckState[KeyWords.FontProperty[WordDocument.KeyIndex]].ToString();
                }

                contentProperty.UncheckedState = uncheckState;
            }
            // This gate uses contentControl and not contentProperty.Type. Example: if the target
            // is already CheckBox and the JSON has no type key, the checked and unchecked states
            // are applied but IsChecked is skipped, because contentControl stays RichText.
            if (contentProperties.ContainsKey(KeyWords.IsCheckedProperty[WordDocument.KeyIndex]) && contentControl == ContentControlType.CheckBox)
            {
                contentProperty.IsChecked = Helper.ParseBoolValue(contentProperties[KeyWords.IsCheckedProperty[WordDocument.KeyIndex]].ToString());
            }

            // Only Date controls get a calendar type; the other date settings apply to any type.
            if (contentProperties.ContainsKey(KeyWords.DateCalendarTypeProperty[WordDocument.KeyIndex]) && contentProperty.Type == ContentControlType.Date)
            {
                // With KeyIndex 1 the calendar name is mapped through GetDateCalendarType before
                // Enum.Parse, and otherwise the raw text must match a CalendarType name.
                contentProperty.DateCalendarType = (CalendarType)Enum.Parse(typeof(CalendarType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetDateCalendarType(contentProperties[KeyWords.DateCalendarTypeProperty[WordDocument.KeyIndex]].ToString()) : contentProperties[KeyWords.DateCalendarTypeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.DateStorageFormatProperty[WordDocument.KeyIndex]))
            {
                // The storage format has no type gate, so it is written even for non-Date
                // controls.
                contentProperty.DateStorageFormat = (ContentControlDateStorageFormat)Enum.Parse(typeof(ContentControlDateStorageFormat), WordDocument.KeyIndex == 1 ? WordExportHelper.GetDateStorageFormat(contentProperties[KeyWords.DateStorageFormatProperty[WordDocument.KeyIndex]].ToString()) : contentProperties[KeyWords.DateStorageFormatProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.DateDisplayLocaleProperty[WordDocument.KeyIndex]))
            {
                // The locale text goes straight to Enum.Parse with no KeyIndex mapping. Enum.Parse
                // accepts either a LocaleIDs member name or its numeric value as a string.
                contentProperty.DateDisplayLocale = (Office.LocaleIDs)Enum.Parse(typeof(Office.LocaleIDs), contentProperties[KeyWords.DateDisplayLocaleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.DateDisplayFormatProperty[WordDocument.KeyIndex]))
            {
                // The display format is stored as given, without checking it.
                contentProperty.DateDisplayFormat = contentProperties[KeyWords.DateDisplayFormatProperty[WordDocument.KeyIndex]].ToString();
            }
            if (contentProperties.ContainsKey(KeyWords.ContentControlListItemsProperty[WordDocument.KeyIndex]))
            {
                // Items outside ComboBox and DropDownList are dropped; kept items are appended in
                // JSON order.
                if (contentProperty.Type == ContentControlType.ComboBox || contentProperty.Type == ContentControlType.DropDownList)
                {
                    // The list value is parsed again as a JSON array, and each element is a
                    // JsonElement that holds one item object.
                    var contentControlItems = JsonSerializer.Deserialize<List<object>>(contentProperties[KeyWords.ContentControlListItemsProperty[WordDocument.KeyIndex]].ToString());
                    foreach (object listItem in contentControlItems)
                    {
                        // An item without display text or value keeps the ContentControlListItem
                        // defaults for that field.
                        ContentControlListItem item = new ContentControlListItem();
                        Dictionary<string, object> contentControlItem = JsonSerializer.Deserialize<Dictionary<string, object>>(listItem.ToString());
                        if (contentControlItem.ContainsKey(KeyWords.DisplayTextProperty[WordDocument.KeyIndex]))
                        {
                            item.DisplayText = contentControlItem[KeyWords.DisplayTextProperty[WordDocument.KeyIndex]].ToString();
                        }
                        if (contentControlItem.ContainsKey(KeyWords.ValueProperty[WordDocument.KeyIndex]))
                        {
                            item.Value = contentControlItem[KeyWords.ValueProperty[WordDocument.KeyIndex]].ToString();
                        }
                        // Items are appended to the existing collection, which is never cleared,
                        // so items already on contentProperty stay ahead of the new ones.
                        contentProperty.ContentControlListItems.Add(item);
                    }
                }
            }
            if (contentProperties.ContainsKey(KeyWords.LockContentControlProperty[WordDocument.KeyIndex]))
            {
                // The two lock flags have no type gate and are applied independently.
                contentProperty.LockContentControl = Helper.ParseBoolValue(contentProperties[KeyWords.LockContentControlProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.LockContentsProperty[WordDocument.KeyIndex]))
            {
                contentProperty.LockContents = Helper.ParseBoolValue(contentProperties[KeyWords.LockContentsProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
            {
                // The whole contentProperties dictionary is passed, not the nested value, so
                // SerializeCharacterformat looks up the character format key itself.
                this.SerializeCharacterformat(contentProperties, contentProperty.CharacterFormat);
            }
        }

        /// <summary>
        /// Collects distinct known revisions for the item's ids in order; unknown ids are ignored
        /// and no ids key yields an empty list.
        /// </summary>
        internal List<Revision> RetrieveItemRevisions(Dictionary<string, object> inline)
        {
            // A new list is returned on every call, so callers may change it without touching
            // revisionCollection.
            List<Revision> revisions = new List<Revision>();
            if (inline.ContainsKey(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]))
            {
                // Ids are parsed as JSON strings, so a numeric id in the array makes
                // deserialization throw.
                List<string> revisionIDs = JsonSerializer.Deserialize<List<string>>(inline[KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]].ToString());
                // Iterating in array order keeps the first occurrence of each Revision at the
                // position of its first matching id.
                for (int i = 0; i < revisionIDs.Count; i++)
                {
                    // The Contains check stops one Revision being added twice when several ids map
                    // to it.
                    if (this.revisionCollection.ContainsKey(revisionIDs[i]) && !revisions.Contains(this.revisionCollection[revisionIDs[i]]))
                    {
                        revisions.Add(this.revisionCollection[revisionIDs[i]]);
                    }
                }
            }
            // The result is empty, not null, when the key is absent or no id matches.
            return revisions;
        }
    }
}
