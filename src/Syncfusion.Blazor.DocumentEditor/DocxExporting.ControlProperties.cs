/*
 * Converts the editor's JSON-style description of a content control into the properties of a DocIO
 * ContentControlProperties object, and resolves an inline's revision IDs against revisions stored
 * on the exporter. The property dictionary arrives as text under the block's content control key,
 * is deserialized, and each recognised key is copied across. Some keys apply only for certain
 * control types. Key names come from KeyWords arrays indexed by WordDocument.KeyIndex. When that
 * index is 1, enum-valued strings first pass through WordExportHelper mappers before Enum.Parse;
 * otherwise they are parsed as they stand.
 */
namespace Syncfusion.Blazor.DocumentEditor
{
    internal partial class DocxExporting
    {
        /// <summary>
        /// These collections are created together with the exporter instance and are never reset
        /// here, so anything stored in one call is still present on later calls to the same
        /// instance.
        /// </summary>
        private System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>> images = new System.Collections.Generic.Dictionary<long, System.Collections.Generic.List<string>>();
        private System.Collections.Generic.Dictionary<int, string> listID = new System.Collections.Generic.Dictionary<int, string>();
        private System.Collections.Generic.Dictionary<string, Syncfusion.DocIO.DLS.WComment> commentCollection = new System.Collections.Generic.Dictionary<string, Syncfusion.DocIO.DLS.WComment>();
        /// <summary>
        /// Maps a revision ID string to its DocIO Revision; RetrieveItemRevisions only reads it, so
        /// it must already be filled for the IDs an inline refers to.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, Syncfusion.DocIO.DLS.Revision> revisionCollection = new System.Collections.Generic.Dictionary<string, Syncfusion.DocIO.DLS.Revision>();
        private System.Collections.Generic.List<Syncfusion.DocIO.DLS.WField> fieldBeginCollection = new System.Collections.Generic.List<Syncfusion.DocIO.DLS.WField>();
        private System.Collections.Generic.Dictionary<string, Syncfusion.DocIO.DLS.CustomXMLPart> customXmlPart = new System.Collections.Generic.Dictionary<string, Syncfusion.DocIO.DLS.CustomXMLPart>();
        private System.Collections.Generic.Dictionary<string, int> styleNames = new System.Collections.Generic.Dictionary<string, int>();
        private System.Collections.Generic.List<string> uniqueCommentParaIds = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Fills contentProperty in place and returns nothing. Keys absent from the dictionary
        /// leave the matching property untouched, but a present key whose text is not a valid enum
        /// name throws from Enum.Parse.
        /// </summary>
        internal void SerializeContentControlProperties(System.Collections.Generic.Dictionary<string, object> block, Syncfusion.DocIO.DLS.ContentControlProperties contentProperty)
        {
            // Stays RichText when the dictionary has no type key, and the placeholder, multiline
            // and checked checks below test this local rather than contentProperty.Type.
            var contentControl = Syncfusion.DocIO.DLS.ContentControlType.RichText;
            // Values of a Dictionary<string, object> deserialized by System.Text.Json are
            // JsonElements, and ToString yields their raw JSON text, so the nested object is read
            // by deserializing that text again.
            var contentProperties = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, object>>(block[KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]].ToString());
            if (contentProperties.ContainsKey(KeyWords.TypeProperty[WordDocument.KeyIndex]))
            {
                // Enum.Parse also accepts a numeric string. For example, with KeyIndex 0 and a
                // stored value "Text", the result is ContentControlType.Text without any mapping.
                contentControl = (Syncfusion.DocIO.DLS.ContentControlType)System.Enum.Parse(typeof(Syncfusion.DocIO.DLS.ContentControlType), WordDocument.KeyIndex == 1 ? Syncfusion.Blazor.DocumentEditor.WordExportHelper.GetContentControlType(contentProperties[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString()) : contentProperties[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString());
                contentProperty.Type = contentControl;

            }
            // Placeholder text is taken only for Text and RichText controls. With no type key the
            // local default is RichText, so the flag is still applied.
            if (contentProperties.ContainsKey(KeyWords.HasPlaceHolderTextProperty[WordDocument.KeyIndex]) &&
                (contentControl == Syncfusion.DocIO.DLS.ContentControlType.Text || contentControl == Syncfusion.DocIO.DLS.ContentControlType.RichText))
            {
                contentProperty.HasPlaceHolderText = Syncfusion.Blazor.DocumentEditor.Helper.ParseBoolValue(contentProperties[KeyWords.HasPlaceHolderTextProperty[WordDocument.KeyIndex]].ToString());
            }
            // Multiline is honoured only for plain Text controls; for a RichText control the key
            // is ignored.
            if (contentProperties.ContainsKey(KeyWords.MultilineProperty[WordDocument.KeyIndex]) && contentControl == Syncfusion.DocIO.DLS.ContentControlType.Text)
            {
                contentProperty.Multiline = Syncfusion.Blazor.DocumentEditor.Helper.ParseBoolValue(contentProperties[KeyWords.MultilineProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.IsTemporaryProperty[WordDocument.KeyIndex]))
            {
                contentProperty.IsTemporary = Syncfusion.Blazor.DocumentEditor.Helper.ParseBoolValue(contentProperties[KeyWords.IsTemporaryProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
            {
                string colorValue = contentProperties[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                // Only this exact literal skips GetRgbCode and reaches GetColor unchanged; every
                // other colour string is converted first.
                if (colorValue != "#00000000")
                {
                    colorValue = GetRgbCode(colorValue);
                }
                contentProperty.Color = Syncfusion.Blazor.DocumentEditor.HelperMethods.GetColor(colorValue);
            }
            if (contentProperties.ContainsKey(KeyWords.TitleProperty[WordDocument.KeyIndex]))
            {
                contentProperty.Title = contentProperties[KeyWords.TitleProperty[WordDocument.KeyIndex]].ToString();
            }
            if (contentProperties.ContainsKey(KeyWords.TagProperty[WordDocument.KeyIndex]))
            {
                contentProperty.Tag = contentProperties[KeyWords.TagProperty[WordDocument.KeyIndex]].ToString();
            }
            if (contentProperties.ContainsKey(KeyWords.AppearanceProperty[WordDocument.KeyIndex]))
            {
                contentProperty.Appearance = (Syncfusion.DocIO.DLS.ContentControlAppearance)System.Enum.Parse(typeof(Syncfusion.DocIO.DLS.ContentControlAppearance), WordDocument.KeyIndex == 1 ? Syncfusion.Blazor.DocumentEditor.WordExportHelper.GetContentControlAppearance(contentProperties[KeyWords.AppearanceProperty[WordDocument.KeyIndex]].ToString()) : contentProperties[KeyWords.AppearanceProperty[WordDocument.KeyIndex]].ToString());
            }
            // Unlike the checks above, the checkbox and date branches test contentProperty.Type.
            // When the type key was missing, that field keeps whatever value it already had on the
            // object.
            if (contentProperties.ContainsKey(KeyWords.CheckedStateProperty[WordDocument.KeyIndex]) && contentProperty.Type == Syncfusion.DocIO.DLS.ContentControlType.CheckBox)
            {
                Syncfusion.DocIO.DLS.CheckBoxState state = new Syncfusion.DocIO.DLS.CheckBoxState();
                // The checked-state value is itself an object, so its JsonElement text is
                // deserialized into a second dictionary that is read by indexer.
                System.Collections.Generic.Dictionary<string, object> checkState = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, object>>(contentProperties[KeyWords.CheckedStateProperty[WordDocument.KeyIndex]].ToString());
                if (checkState[KeyWords.ValueProperty[WordDocument.KeyIndex]] != null)
                {
                    state.Value = checkState[KeyWords.ValueProperty[WordDocument.KeyIndex]].ToString();
                }
                if (checkState[KeyWords.FontProperty[WordDocument.KeyIndex]] != null)
                {
                    state.Font = checkState[KeyWords.FontProperty[WordDocument.KeyIndex]].ToString();
                }

                contentProperty.CheckedState = state;
            }
            if (contentProperties.ContainsKey(KeyWords.UncheckedStateProperty[WordDocument.KeyIndex]) && contentProperty.Type == Syncfusion.DocIO.DLS.ContentControlType.CheckBox)
            {
                Syncfusion.DocIO.DLS.CheckBoxState uncheckState = new Syncfusion.DocIO.DLS.CheckBoxState();
                System.Collections.Generic.Dictionary<string, object> checkUncheckState = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, object>>(contentProperties[KeyWords.UncheckedStateProperty[WordDocument.KeyIndex]].ToString());
                // As with the checked state, both keys must exist; a missing key throws, while an
                // explicit JSON null is skipped by these checks.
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
            // IsChecked is gated on the local type, so it is skipped when no type key was given,
            // even if contentProperty.Type was already CheckBox.
            if (contentProperties.ContainsKey(KeyWords.IsCheckedProperty[WordDocument.KeyIndex]) && contentControl == Syncfusion.DocIO.DLS.ContentControlType.CheckBox)
            {
                contentProperty.IsChecked = Syncfusion.Blazor.DocumentEditor.Helper.ParseBoolValue(contentProperties[KeyWords.IsCheckedProperty[WordDocument.KeyIndex]].ToString());
            }

            // The calendar type is set only for Date controls, while the storage format, locale
            // and display format below are copied for any control type.
            if (contentProperties.ContainsKey(KeyWords.DateCalendarTypeProperty[WordDocument.KeyIndex]) && contentProperty.Type == Syncfusion.DocIO.DLS.ContentControlType.Date)
            {
                contentProperty.DateCalendarType = (Syncfusion.DocIO.DLS.CalendarType)System.Enum.Parse(typeof(Syncfusion.DocIO.DLS.CalendarType), WordDocument.KeyIndex == 1 ? Syncfusion.Blazor.DocumentEditor.WordExportHelper.GetDateCalendarType(contentProperties[KeyWords.DateCalendarTypeProperty[WordDocument.KeyIndex]].ToString()) : contentProperties[KeyWords.DateCalendarTypeProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.DateStorageFormatProperty[WordDocument.KeyIndex]))
            {
                contentProperty.DateStorageFormat = (Syncfusion.DocIO.DLS.ContentControlDateStorageFormat)System.Enum.Parse(typeof(Syncfusion.DocIO.DLS.ContentControlDateStorageFormat), WordDocument.KeyIndex == 1 ? Syncfusion.Blazor.DocumentEditor.WordExportHelper.GetDateStorageFormat(contentProperties[KeyWords.DateStorageFormatProperty[WordDocument.KeyIndex]].ToString()) : contentProperties[KeyWords.DateStorageFormatProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.DateDisplayLocaleProperty[WordDocument.KeyIndex]))
            {
                // The locale string is parsed directly as a LocaleIDs name or number, with no
                // KeyIndex-dependent mapping step.
                contentProperty.DateDisplayLocale = (Syncfusion.Office.LocaleIDs)System.Enum.Parse(typeof(Syncfusion.Office.LocaleIDs), contentProperties[KeyWords.DateDisplayLocaleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.DateDisplayFormatProperty[WordDocument.KeyIndex]))
            {
                contentProperty.DateDisplayFormat = contentProperties[KeyWords.DateDisplayFormatProperty[WordDocument.KeyIndex]].ToString();
            }
            if (contentProperties.ContainsKey(KeyWords.ContentControlListItemsProperty[WordDocument.KeyIndex]))
            {
                // List items are read only for ComboBox and DropDownList; for any other type the
                // key is present but ignored.
                if (contentProperty.Type == Syncfusion.DocIO.DLS.ContentControlType.ComboBox || contentProperty.Type == Syncfusion.DocIO.DLS.ContentControlType.DropDownList)
                {
                    System.Collections.Generic.List<object> contentControlItems = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<object>>(contentProperties[KeyWords.ContentControlListItemsProperty[WordDocument.KeyIndex]].ToString());
                    foreach (object listItem in contentControlItems)
                    {
                        Syncfusion.DocIO.DLS.ContentControlListItem item = new Syncfusion.DocIO.DLS.ContentControlListItem();
                        // Each array element is a JsonElement whose text is deserialized into its
                        // own dictionary, so an element that is not a JSON object fails here.
                        System.Collections.Generic.Dictionary<string, object> contentControlItem = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.Dictionary<string, object>>(listItem.ToString());
                        if (contentControlItem.ContainsKey(KeyWords.DisplayTextProperty[WordDocument.KeyIndex]))
                        {
                            item.DisplayText = contentControlItem[KeyWords.DisplayTextProperty[WordDocument.KeyIndex]].ToString();
                        }
                        if (contentControlItem.ContainsKey(KeyWords.ValueProperty[WordDocument.KeyIndex]))
                        {
                            item.Value = contentControlItem[KeyWords.ValueProperty[WordDocument.KeyIndex]].ToString();
                        }
                        // Items are appended to the existing collection in array order, so items
                        // already on contentProperty stay in front of them. A missing display text
                        // or value leaves that field at the ListItem default.
                        contentProperty.ContentControlListItems.Add(item);
                    }
                }
            }
            if (contentProperties.ContainsKey(KeyWords.LockContentControlProperty[WordDocument.KeyIndex]))
            {
                contentProperty.LockContentControl = Syncfusion.Blazor.DocumentEditor.Helper.ParseBoolValue(contentProperties[KeyWords.LockContentControlProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.LockContentsProperty[WordDocument.KeyIndex]))
            {
                contentProperty.LockContents = Syncfusion.Blazor.DocumentEditor.Helper.ParseBoolValue(contentProperties[KeyWords.LockContentsProperty[WordDocument.KeyIndex]].ToString());
            }
            if (contentProperties.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
            {
                // The whole property dictionary is passed, not the value found under the character
                // format key, and the target is the control's own CharacterFormat.
                SerializeCharacterformat(contentProperties, contentProperty.CharacterFormat);
            }
        }

        /// <summary>
        /// Returns a new list that is never null: empty when the inline has no revision IDs key or
        /// when none of its IDs are known. Otherwise the list is in the order in which each
        /// revision first appears.
        /// </summary>
        internal System.Collections.Generic.List<Syncfusion.DocIO.DLS.Revision> RetrieveItemRevisions(System.Collections.Generic.Dictionary<string, object> inline)
        {
            System.Collections.Generic.List<Syncfusion.DocIO.DLS.Revision> revisions = new System.Collections.Generic.List<Syncfusion.DocIO.DLS.Revision>();
            if (inline.ContainsKey(KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]))
            {
                System.Collections.Generic.List<string> revisionIDs = System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<string>>(inline[KeyWords.RevisionIdsProperty[WordDocument.KeyIndex]].ToString());
                for (int i = 0; i < revisionIDs.Count; i++)
                {
                    // Unknown IDs are skipped silently, and a revision already in the result is
                    // not added twice. For IDs ["a","b","a","x"] with only "a" and "b" stored, the
                    // result is [Ra, Rb].
                    if (this.revisionCollection.ContainsKey(revisionIDs[i]) && !revisions.Contains(this.revisionCollection[revisionIDs[i]]))
                    {
                        revisions.Add(this.revisionCollection[revisionIDs[i]]);
                    }
                }
            }
            // The list is freshly built on each call, so callers may change it without affecting
            // revisionCollection.
            return revisions;
        }
    }
}
