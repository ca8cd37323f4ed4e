/*
 * Reads a paragraph's inline list from the JSON model and appends matching DocIO items to a
 * WParagraph: text runs, breaks, bookmarks, images, fields and form fields, comment marks, charts,
 * content controls, footnotes, shapes and editable ranges. Each inline is classified by the first
 * key it contains, in a fixed order of checks, so an inline with several recognised keys takes the
 * earliest branch. Field state lives in the instance fields fieldBegin and fieldBeginCollection
 * and carries over from one paragraph to the next: a field begin is pushed, a separator attaches
 * to the newest open field, and an end attaches and pops, so nested fields pair with the innermost
 * one. Comment marks look up comments already stored in commentCollection by id. Chart inlines go
 * through SerializeChart, which calls the title, legend, data, axis and data table helpers in
 * turn.
 */
namespace Syncfusion.Blazor.DocumentEditor
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using Syncfusion.DocIO.DLS;
    using Syncfusion.DocIO;
    using Syncfusion.OfficeChart;

    internal partial class DocxExporting
    {
        /// <summary>
        /// Convert the Inline Entity model JSON data to Paragraph item.
        /// </summary>
        /// <param name="dict">The dict object.</param>
        /// <param name="paragraph">The paragraph.</param>
        internal void SerializeInline(Dictionary<string, object> dict, DocIO.DLS.WParagraph paragraph)
        {
            // Every model key is chosen from an array by WordDocument.KeyIndex, so the same code
            // reads either key naming of the model. The inlines key must be present or the lookup
            // throws. The list is deserialised from the entry's string form, and each element is
            // deserialised again into a dictionary below.
            List<object> inlines = JsonSerializer.Deserialize<List<object>>(dict[KeyWords.InlinesProperty[WordDocument.KeyIndex]].ToString());

            // Inlines are handled strictly in model order, because later branches inspect
            // paragraph.LastItem and the open-field state left by earlier inlines.
            for (int i = 0; i < inlines.Count; i++)
            {
                // Inline items
                Dictionary<string, object> inline = JsonSerializer.Deserialize<Dictionary<string, object>>(inlines[i].ToString());
                // Revisions are read once per inline and attached by AddRevisionsToRange to
                // whatever item the chosen branch creates; branches that delegate to other
                // serializers do not use them here.
                List<Revision> revisions = this.RetrieveItemRevisions(inline);

                // The text branch compares the whole text with single control characters, so a
                // break is produced only when the text is exactly that one character; a control
                // character inside longer text stays as plain text.
                if (inline.ContainsKey(KeyWords.TextProperty[WordDocument.KeyIndex]))
                {
                    // It is a text
                    string text = inline[KeyWords.TextProperty[WordDocument.KeyIndex]].ToString();
                    IWTextRange textRange;
                    // A form feed (U+000C) becomes a page break, and its text range is used for
                    // the character formatting applied after the branches.
                    if (text == "\u000C")
                    {
                        Break pageFeed = paragraph.AppendBreak(BreakType.PageBreak);
                        textRange = pageFeed.TextRange;
                        AddRevisionsToRange(pageFeed, revisions, pageFeed.CharacterFormat);
                    }
                    else if (text == "\u000E")
                    {
                        // U+000E becomes a column break, following the same pattern as the page
                        // break.
                        Break columnBreak = paragraph.AppendBreak(BreakType.ColumnBreak);
                        textRange = columnBreak.TextRange;
                        AddRevisionsToRange(columnBreak, revisions, columnBreak.CharacterFormat);
                    }
                    else if (text == "\r")
                    {
                        // A carriage return is built by hand instead of through AppendBreak, so
                        // that its text range text can be set to "\r" before the break is added;
                        // it is still of LineBreak type, like the U+000B case below, but with that
                        // text.
                        Break carriageReturn = new Break(paragraph.Document, BreakType.LineBreak);
                        carriageReturn.TextRange.Text = "\r";
                        textRange = carriageReturn.TextRange;
                        paragraph.Items.Add(carriageReturn);
                        AddRevisionsToRange(carriageReturn, revisions, carriageReturn.CharacterFormat);
                    }
                    else if (text == "\u000B")
                    {
                        // A vertical tab (U+000B) becomes an ordinary line break appended with
                        // AppendBreak.
                        Break lineFeed = paragraph.AppendBreak(BreakType.LineBreak);
                        textRange = lineFeed.TextRange;
                        AddRevisionsToRange(lineFeed, revisions, lineFeed.CharacterFormat);
                    }
                    else if (paragraph.Items.Count > 0 && paragraph.LastItem is WField && string.IsNullOrEmpty((paragraph.LastItem as WField)?.FieldCode))
                    {
                        (paragraph.LastItem as WField).FieldCode = text;
                        // When the paragraph's last item is a field whose code is still empty,
                        // this text becomes the field code instead of a new run, and that field
                        // receives this inline's revisions and formatting.
                        textRange = paragraph.LastItem as IWTextRange;
                        AddRevisionsToRange(textRange, revisions, textRange.CharacterFormat);
                    }
                    else if (this.fieldBegin != null && paragraph.Items.Count > 0
                        && paragraph.LastItem is IWTextRange && !string.IsNullOrEmpty((paragraph.LastItem as IWTextRange)?.Text))
                    {
                        (paragraph.LastItem as IWTextRange).Text += text;
                        // While a field is open, meaning a begin has been seen and no separator or
                        // end has cleared fieldBegin yet, text is appended to a preceding
                        // non-empty text range instead of starting a new run. No revisions are
                        // added here, and the formatting of this inline is then applied to the
                        // whole merged range.
                        textRange = paragraph.LastItem as IWTextRange;
                    }
                    else
                    {
                        // It is a regular text
                        textRange = paragraph.AppendText(text);
                        // Any other text becomes a new run appended at the end of the paragraph.
                        AddRevisionsToRange(textRange, revisions, textRange.CharacterFormat);
                    }

                    // Character formatting is applied last in every text branch, so it lands on
                    // the break, field or run that the branch chose.
                    this.SerializeCharacterformat(inline, textRange.CharacterFormat);
                }
                else if (inline.ContainsKey(KeyWords.BreakClearTypeProperty[WordDocument.KeyIndex]))
                {
                    // It is a break item
                    Break break1 = paragraph.AppendBreak(BreakType.TextWrappingBreak);
                    // When KeyIndex is 1, the stored value is first mapped through
                    // WordExportHelper.GetBreakClearType. Enum.Parse is called with ignoreCase
                    // true, and a name that matches no BreakClearType member throws.
                    break1.TextRange.CharacterFormat.BreakClear = (BreakClearType)Enum.Parse(typeof(BreakClearType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetBreakClearType(inline[KeyWords.BreakClearTypeProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.BreakClearTypeProperty[WordDocument.KeyIndex]].ToString(), true);
                    AddRevisionsToRange(break1, revisions, break1.CharacterFormat);
                }
                else if (inline.ContainsKey(KeyWords.BookmarkTypeProperty[WordDocument.KeyIndex]))
                {
                    // It is a bookmark item
                    Dictionary<string, object> properties = null;
                    // The properties dictionary is built only when its key exists; each later read
                    // re-checks that same key before touching it, so a null properties object is
                    // never dereferenced.
                    if (inline.ContainsKey(KeyWords.PropertiesProperty[WordDocument.KeyIndex]))
                    {
                        properties = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.PropertiesProperty[WordDocument.KeyIndex]].ToString());
                    }

                    // Bookmark type "0" opens a bookmark and "1" closes it; any other value adds
                    // nothing to the paragraph.
                    if (inline[KeyWords.BookmarkTypeProperty[WordDocument.KeyIndex]].ToString().Equals("0"))
                    {
                        BookmarkStart bookMarkStart = paragraph.AppendBookmarkStart(inline[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString());
                        if (inline.ContainsKey(KeyWords.PropertiesProperty[WordDocument.KeyIndex]))
                        {
                            if (properties.ContainsKey(KeyWords.ColumnFirstProperty[WordDocument.KeyIndex]))
                            {
                                // ColumnFirst and ColumnLast are optional and set independently.
                                // short.Parse throws on non-numeric text and on values outside the
                                // short range, for example "40000".
                                bookMarkStart.ColumnFirst = short.Parse(properties[KeyWords.ColumnFirstProperty[WordDocument.KeyIndex]].ToString());
                            }

                            if (properties.ContainsKey(KeyWords.ColumnLastProperty[WordDocument.KeyIndex]))
                            {
                                bookMarkStart.ColumnLast = short.Parse(properties[KeyWords.ColumnLastProperty[WordDocument.KeyIndex]].ToString());
                            }
                        }
                    }
                    else if (inline[KeyWords.BookmarkTypeProperty[WordDocument.KeyIndex]].ToString().Equals("1"))
                    {
                        BookmarkEnd bookMarkEnd = paragraph.AppendBookmarkEnd(inline[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString());
                        if (inline.ContainsKey(KeyWords.PropertiesProperty[WordDocument.KeyIndex]))
                        {
                            if (properties.ContainsKey(KeyWords.IsAfterParagraphMarkProperty[WordDocument.KeyIndex]))
                            {
                                // Each of the three end-mark flags is optional and is parsed
                                // through Helper.ParseBoolValue only when present.
                                bookMarkEnd.IsAfterParagraphMark = Helper.ParseBoolValue(properties[KeyWords.IsAfterParagraphMarkProperty[WordDocument.KeyIndex]].ToString());
                            }

                            if (properties.ContainsKey(KeyWords.IsAfterRowMarkProperty[WordDocument.KeyIndex]))
                            {
                                bookMarkEnd.IsAfterRowMark = Helper.ParseBoolValue(properties[KeyWords.IsAfterRowMarkProperty[WordDocument.KeyIndex]].ToString());
                            }

                            if (properties.ContainsKey(KeyWords.IsAfterCellMarkProperty[WordDocument.KeyIndex]))
                            {
                                bookMarkEnd.IsAfterCellMark = Helper.ParseBoolValue(properties[KeyWords.IsAfterCellMarkProperty[WordDocument.KeyIndex]].ToString());
                            }
                        }
                    }
                }
                else if (inline.ContainsKey(KeyWords.ImageStringProperty[WordDocument.KeyIndex]))
                {
                    // It is an image
                    this.SerializeImage(inline, paragraph, null);
                }
                else if (inline.ContainsKey(KeyWords.FieldTypeProperty[WordDocument.KeyIndex]))
                {
                    // It is a field item
                    if (inline[KeyWords.FieldTypeProperty[WordDocument.KeyIndex]].ToString() == "0")
                    {
                        // Field type "0" is a field begin. With form-field data present, the kind
                        // of form field is chosen by key: TextInput gives a text field, CheckBox
                        // gives a check box, and anything else is treated as a drop-down and must
                        // then carry the drop-down list key.
                        if (inline.ContainsKey(KeyWords.FormFieldDataProperty[WordDocument.KeyIndex]))
                        {
                            Dictionary<string, object> formField = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.FormFieldDataProperty[WordDocument.KeyIndex]].ToString());
                            if (formField.ContainsKey(KeyWords.TextInputProperty[WordDocument.KeyIndex]))
                            {
                                // fieldBegin is assigned before it is configured, so any text that
                                // follows in the model while this field is open is merged by the
                                // text branch above.
                                this.fieldBegin = new WTextFormField(paragraph.Document);
                                SerializeFormFieldData(this.fieldBegin as WTextFormField, formField);
                                Dictionary<string, object> textFormField = JsonSerializer.Deserialize<Dictionary<string, object>>(formField[KeyWords.TextInputProperty[WordDocument.KeyIndex]].ToString());
                                // As with the break type, the text field type passes through a
                                // WordExportHelper mapping only when KeyIndex is 1. Max length and
                                // default value are required keys here.
                                string type = WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextFormFieldType(textFormField[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString()) : textFormField[KeyWords.TypeProperty[WordDocument.KeyIndex]].ToString();
                                (this.fieldBegin as WTextFormField).Type = GetTextType(type);
                                (this.fieldBegin as WTextFormField).MaximumLength = int.Parse(textFormField[KeyWords.MaxLengthProperty[WordDocument.KeyIndex]].ToString());
                                (this.fieldBegin as WTextFormField).DefaultText = textFormField[KeyWords.DefaultValueProperty[WordDocument.KeyIndex]].ToString();
                                // Only RegularText fields receive the format through the
                                // TextFormat enum mapping; number and date types keep the raw
                                // format string as StringFormat.
                                if ((this.fieldBegin as WTextFormField).Type == TextFormFieldType.RegularText)
                                {
                                    string textFormat = WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextFormFieldFormat(textFormField[KeyWords.FormatProperty[WordDocument.KeyIndex]].ToString()) : textFormField[KeyWords.FormatProperty[WordDocument.KeyIndex]].ToString();
                                    (this.fieldBegin as WTextFormField).TextFormat = GetTextFormat(textFormat);
                                }
                                else
                                {
                                    (this.fieldBegin as WTextFormField).StringFormat = textFormField[KeyWords.FormatProperty[WordDocument.KeyIndex]].ToString();
                                }
                            }
                            else if (formField.ContainsKey(KeyWords.CheckBoxProperty[WordDocument.KeyIndex]))
                            {
                                // The check box follows the same pattern as the text field: shared
                                // form data first, then its own sub-dictionary.
                                this.fieldBegin = new WCheckBox(paragraph.Document);
                                SerializeFormFieldData(this.fieldBegin as WCheckBox, formField);
                                Dictionary<string, object> checkBox = JsonSerializer.Deserialize<Dictionary<string, object>>(formField[KeyWords.CheckBoxProperty[WordDocument.KeyIndex]].ToString());
                                string sizeType = WordDocument.KeyIndex == 1 ? WordExportHelper.GetCheckBoxSizeType(checkBox[KeyWords.SizeTypeProperty[WordDocument.KeyIndex]].ToString()) : checkBox[KeyWords.SizeTypeProperty[WordDocument.KeyIndex]].ToString();
                                (this.fieldBegin as WCheckBox).SizeType = GetCheckBoxType(sizeType);
                                // A size of 0 leaves CheckBoxSize at its default. For example "0"
                                // is skipped, while "20" sets the size to 20.
                                if (int.Parse(checkBox[KeyWords.SizeProperty[WordDocument.KeyIndex]].ToString()) != 0)
                                {
                                    (this.fieldBegin as WCheckBox).CheckBoxSize = int.Parse(checkBox[KeyWords.SizeProperty[WordDocument.KeyIndex]].ToString());
                                }

                                (this.fieldBegin as WCheckBox).DefaultCheckBoxValue = Helper.ParseBoolValue(checkBox[KeyWords.DefaultValueProperty[WordDocument.KeyIndex]].ToString());
                                (this.fieldBegin as WCheckBox).Checked = Helper.ParseBoolValue(checkBox[KeyWords.CheckedProperty[WordDocument.KeyIndex]].ToString());
                            }
                            else
                            {
                                this.fieldBegin = new WDropDownFormField(paragraph.Document);
                                SerializeFormFieldData(this.fieldBegin as WDropDownFormField, formField);
                                Dictionary<string, object> comboBox = JsonSerializer.Deserialize<Dictionary<string, object>>(formField[KeyWords.DropDownListProperty[WordDocument.KeyIndex]].ToString());
                                List<object> listItems = JsonSerializer.Deserialize<List<object>>(comboBox[KeyWords.DropDownItemsProperty[WordDocument.KeyIndex]].ToString());
                                // Items are added in model order, so the selected index set below
                                // refers to positions in this list.
                                for (int k = 0; k < listItems.Count; k++)
                                {
                                    (this.fieldBegin as WDropDownFormField).DropDownItems.Add(listItems[k].ToString());
                                }

                                (this.fieldBegin as WDropDownFormField).DropDownSelectedIndex = int.Parse(comboBox[KeyWords.SelectedIndexProperty[WordDocument.KeyIndex]].ToString());
                            }

                            // The item count is taken before the add, so the clean-up loop below
                            // covers only items at or after the position of the new form field.
                            int count = paragraph.Items.Count;
                            paragraph.Items.Add(this.fieldBegin);
                            int itemsCount = count;
                            // Any item from that position on that is not a WFormField is removed,
                            // leaving only form-field items. The index advances only when an item
                            // is kept, because RemoveAt shifts the next item into the same slot.
                            // For example, with 3 items before the add, if positions 3 and 4 hold
                            // the form field and another item, position 4 is removed and the loop
                            // stops with 4 items.
                            while (itemsCount < paragraph.Items.Count)
                            {
                                if (!(paragraph.Items[itemsCount] is WFormField))
                                {
                                    paragraph.Items.RemoveAt(itemsCount);
                                }
                                else
                                {
                                    itemsCount++;
                                }
                            }

                            // The new begin is pushed so a later separator or end can be paired
                            // with it.
                            this.fieldBeginCollection.Add(this.fieldBegin);
                        }
                        else
                        {
                            // Without form-field data a plain WField is opened and pushed in the
                            // same way.
                            this.fieldBegin = new WField(paragraph.Document);
                            paragraph.Items.Add(this.fieldBegin);
                            this.fieldBeginCollection.Add(this.fieldBegin);
                        }

                        // Revisions and formatting go on whichever begin was created, whether a
                        // form field or a plain field.
                        AddRevisionsToRange(this.fieldBegin, revisions, this.fieldBegin.CharacterFormat);
                        this.SerializeCharacterformat(inline, this.fieldBegin.CharacterFormat);
                    }
                    else
                    {
                        // Field separator and field end
                        this.fieldBegin = null;
                        // Field type "2" is a separator and any other non-zero type is an end.
                        // fieldBegin was cleared just above, so text that follows is no longer
                        // merged into a previous run.
                        WFieldMark fieldMark = paragraph.AppendFieldMark(inline[KeyWords.FieldTypeProperty[WordDocument.KeyIndex]].ToString() == "2" ? FieldMarkType.FieldSeparator : FieldMarkType.FieldEnd);
                        // With no open field in the collection, the mark is still appended but is
                        // not linked to any field.
                        if (this.fieldBeginCollection.Count > 0)
                        {
                            if (fieldMark.Type == FieldMarkType.FieldSeparator)
                            {
                                // A separator attaches to the newest open field without closing
                                // it.
                                this.fieldBeginCollection[this.fieldBeginCollection.Count - 1].FieldSeparator = fieldMark;
                            }
                            else
                            {
                                // An end attaches to the newest open field and pops it. For
                                // example, begin A, begin B, end, end gives the first end to B and
                                // the second to A.
                                this.fieldBeginCollection[this.fieldBeginCollection.Count - 1].FieldEnd = fieldMark;
                                this.fieldBeginCollection.RemoveAt(this.fieldBeginCollection.Count - 1);
                            }
                        }

                        AddRevisionsToRange(fieldMark, revisions, fieldMark.CharacterFormat);
                        this.SerializeCharacterformat(inline, fieldMark.CharacterFormat);
                    }
                }
                else if (inline.ContainsKey(KeyWords.CommentIdProperty[WordDocument.KeyIndex]))
                {
                    // It is Comment
                    string key = inline[KeyWords.CommentIdProperty[WordDocument.KeyIndex]].ToString();
                    // A comment id not found in commentCollection is skipped, and no mark is
                    // added.
                    if (this.commentCollection.ContainsKey(key))
                    {
                        DocIO.DLS.WComment comment = this.commentCollection[key];
                        // The marks are keyed by the comment's TagBkmk rather than the model id,
                        // so the start and end marks share the comment's own tag.
                        key = comment.Format.TagBkmk;
                        // Character type "0" opens the comment range; any other value closes it,
                        // and the comment object itself is added right after the end mark.
                        if (inline[KeyWords.CommentCharacterTypeProperty[WordDocument.KeyIndex]].ToString() == "0")
                        {
                            comment.CommentRangeStart = new WCommentMark(paragraph.Document, key);
                            comment.CommentRangeStart.Comment = comment;
                            paragraph.Items.Add(comment.CommentRangeStart);
                        }
                        else
                        {
                            comment.CommentRangeEnd = new WCommentMark(paragraph.Document, key, CommentMarkType.CommentEnd);
                            comment.CommentRangeEnd.Comment = comment;
                            paragraph.Items.Add(comment.CommentRangeEnd);
                            paragraph.Items.Add(comment);
                        }
                    }
                }
                else if (inline.ContainsKey(KeyWords.ChartTitleProperty[WordDocument.KeyIndex]))
                {
                    // A chart is recognised by its title key. Width, height and chart type must
                    // all be present; float.Parse uses the current culture, so the decimal
                    // separator follows that culture.
                    float width = float.Parse(inline[KeyWords.WidthProperty[WordDocument.KeyIndex]].ToString());
                    float height = float.Parse(inline[KeyWords.HeightProperty[WordDocument.KeyIndex]].ToString());
                    DocIO.DLS.WChart chart = paragraph.AppendChart(width, height);
                    string chartType = inline[KeyWords.ChartTypeProperty[WordDocument.KeyIndex]].ToString();
                    this.SerializeChart(inline, chart, chartType);
                    // SerializeChart also reads the revisions itself and applies them with the
                    // chart's character format once all properties are set.
                    AddRevisionsToRange(chart, revisions, null);
                }
                else if (inline.ContainsKey(KeyWords.ContentControlPropertiesProperty[WordDocument.KeyIndex]))
                {
                    // Content controls, footnotes and shapes are handed to their own serializers,
                    // which append to the paragraph themselves.
                    this.SerializeInlineContentControl(inline, paragraph, null);
                }
                else if (inline.ContainsKey(KeyWords.FootnoteTypeProperty[WordDocument.KeyIndex]))
                {
                    this.SerializeFootnote(inline, paragraph);
                }
                else if (inline.ContainsKey(KeyWords.ShapeIdProperty[WordDocument.KeyIndex]) && inline.ContainsKey(KeyWords.ChildShapeProperty[WordDocument.KeyIndex]))
                {
                    // Group shapes are tested before plain shapes because both carry a shape id;
                    // only inlines that also have child shapes take this path.
                    this.SerializeGroupShape(inline, paragraph, null);
                }
                else if (inline.ContainsKey(KeyWords.ShapeIdProperty[WordDocument.KeyIndex]))
                {
                    this.SerializeShape(inline, paragraph, null);
                }
                else if (inline.ContainsKey(KeyWords.EditRangeIdProperty[WordDocument.KeyIndex]))
                {
                    // An inline carrying the editable-range-start key closes the range with its
                    // id; an inline without that key opens a new range.
                    if (inline.ContainsKey(KeyWords.EditableRangeStartProperty[WordDocument.KeyIndex]))
                    {
                        EditableRangeEnd editableRange = paragraph.AppendEditableRangeEnd(inline[KeyWords.EditRangeIdProperty[WordDocument.KeyIndex]].ToString());
                    }
                    else
                    {
                        string rangeID = inline[KeyWords.EditRangeIdProperty[WordDocument.KeyIndex]].ToString();
                        // The start is added to the paragraph first, and its optional group, user
                        // and column bounds are set afterwards. short.Parse throws on out-of-range
                        // column values.
                        EditableRangeStart editableRangeStart = new EditableRangeStart(paragraph.Document, rangeID);
                        paragraph.Items.Add(editableRangeStart);
                        if (inline.ContainsKey(KeyWords.GroupProperty[WordDocument.KeyIndex]))
                        {
                            editableRangeStart.EdGrp = inline[KeyWords.GroupProperty[WordDocument.KeyIndex]].ToString();
                        }

                        if (inline.ContainsKey(KeyWords.UserProperty[WordDocument.KeyIndex]))
                        {
                            editableRangeStart.SingleUser = inline[KeyWords.UserProperty[WordDocument.KeyIndex]].ToString();
                        }

                        if (inline.ContainsKey(KeyWords.ColumnFirstProperty[WordDocument.KeyIndex]))
                        {
                            editableRangeStart.FirstColumn = short.Parse(inline[KeyWords.ColumnFirstProperty[WordDocument.KeyIndex]].ToString());
                        }

                        if (inline.ContainsKey(KeyWords.ColumnLastProperty[WordDocument.KeyIndex]))
                        {
                            editableRangeStart.LastColumn = short.Parse(inline[KeyWords.ColumnLastProperty[WordDocument.KeyIndex]].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Convert chart model JSON data to WChart.
        /// </summary>
        /// <param name="inline">The inline object.</param>
        /// <param name="chart">The chart.</param>
        /// <param name="chartType">The chart type.</param>
        internal void SerializeChart(Dictionary<string, object> inline, DocIO.DLS.WChart chart, string chartType)
        {
            // Revisions are read again from the same inline so they can be applied at the end with
            // the chart's paragraph-item character format.
            List<Revision> revisions = this.RetrieveItemRevisions(inline);
            if (inline.ContainsKey(KeyWords.ChartTypeProperty[WordDocument.KeyIndex]))
            {
                // The chart type name must match an OfficeChartType member exactly, since
                // Enum.Parse is case-sensitive here; an unknown name throws.
                chart.ChartType = (OfficeChartType)Enum.Parse(typeof(OfficeChartType), chartType);
            }

            // Position uses the literal keys "x" and "y" rather than KeyWords arrays, so these
            // keys do not depend on KeyIndex.
            if (inline.ContainsKey("x"))
            {
                chart.HorizontalPosition = float.Parse(inline["x"].ToString());
            }

            if (inline.ContainsKey("y"))
            {
                chart.VerticalPosition = float.Parse(inline["y"].ToString());
            }

            if (inline.ContainsKey(KeyWords.ChartTitleProperty[WordDocument.KeyIndex]))
            {
                // A null title in the model gives an empty title string rather than leaving the
                // default.
                if (inline[KeyWords.ChartTitleProperty[WordDocument.KeyIndex]] == null)
                {
                    chart.ChartTitle = string.Empty;
                }
                else
                {
                    chart.ChartTitle = inline[KeyWords.ChartTitleProperty[WordDocument.KeyIndex]].ToString();
                }
            }

            if (inline.ContainsKey(KeyWords.ChartTitleAreaProperty[WordDocument.KeyIndex]))
            {
                SerializeChartTitleArea(inline, chart.ChartTitleArea, chart);
            }

            if (inline.ContainsKey(KeyWords.ChartAreaProperty[WordDocument.KeyIndex]))
            {
                // The chart area is a nested JSON object deserialised on its own; only its fore
                // colour is read.
                Dictionary<string, object> chartArea = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.ChartAreaProperty[WordDocument.KeyIndex]].ToString());
                if (chartArea.ContainsKey(KeyWords.ForeColorProperty[WordDocument.KeyIndex]))
                {
                    // Whenever a fore colour key is present, the chart area fill is set to the
                    // colour value in the model; a null one (the model's chart area writes its
                    // unset colour as null) gives opaque white.
                    object foreColor = chartArea[KeyWords.ForeColorProperty[WordDocument.KeyIndex]];
                    chart.ChartArea.Fill.ForeColor = HelperMethods.GetColor(foreColor == null ? "#FFFFFFFF" : foreColor.ToString());
                }
            }

            if (inline.ContainsKey(KeyWords.ChartLegendProperty[WordDocument.KeyIndex]))
            {
                SerializeChartLegend(inline, chart);
            }

            if (inline.ContainsKey(KeyWords.PlotAreaProperty[WordDocument.KeyIndex]))
            {
                // The plot area copies the chart area colour, so this step must come after the
                // chart area block. Without a chart area key, it copies whatever colour the chart
                // area already has.
                chart.PlotArea.Fill.ForeColor = chart.ChartArea.Fill.ForeColor;
            }

            if (inline.ContainsKey(KeyWords.ChartCategoryProperty[WordDocument.KeyIndex]))
            {
                // Categories are written before series and axes, so that those later steps work on
                // a chart whose data is already filled in.
                SerializeChartData(inline, chart, chart.Categories, chartType);
            }

            if (inline.ContainsKey(KeyWords.ChartSeriesProperty[WordDocument.KeyIndex]))
            {
                SerializeChartSeries(inline, chart, chart.Series, chartType);
            }

            if (inline.ContainsKey(KeyWords.ChartPrimaryCategoryAxisProperty[WordDocument.KeyIndex]))
            {
                SerializePrimaryCategoryAxis(inline, chart.PrimaryCategoryAxis, chart);
            }

            if (inline.ContainsKey(KeyWords.ChartPrimaryValueAxisProperty[WordDocument.KeyIndex]))
            {
                SerializePrimaryValueAxis(inline, chart.PrimaryValueAxis, chart, chartType);
            }

            // A data table key with a null value is treated as having no table. Otherwise
            // HasDataTable is turned on before the table's flags are written.
            if (inline.ContainsKey(KeyWords.ChartDataTableProperty[WordDocument.KeyIndex]) && inline[KeyWords.ChartDataTableProperty[WordDocument.KeyIndex]] != null)
            {
                chart.HasDataTable = true;
                SerializeChartDataTable(inline, chart.DataTable, chart);
            }

            // Revisions go on last, after every chart property has been set.
            AddRevisionsToRange(chart, revisions, chart.ParaItemCharFormat);
        }

        /// <summary>
        /// Converts chart data table model to IOfficeChartDataTable.
        /// </summary>
        /// <param name="inline">The inline object.</param>
        /// <param name="chartDataTable">The chart data table.</param>
        /// <param name="chart">The word chart.</param>
        internal static void SerializeChartDataTable(Dictionary<string, object> inline, IOfficeChartDataTable chartDataTable, DocIO.DLS.WChart chart)
        {
            // Each of the four flags is optional; a missing flag leaves the table's current value
            // unchanged.
            Dictionary<string, object> chartdatatable = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.ChartDataTableProperty[WordDocument.KeyIndex]].ToString());

            if (chartdatatable.ContainsKey(KeyWords.ShowSeriesKeysProperty[WordDocument.KeyIndex]))
            {
                chartDataTable.ShowSeriesKeys = Helper.ParseBoolValue(chartdatatable[KeyWords.ShowSeriesKeysProperty[WordDocument.KeyIndex]].ToString());
            }

            if (chartdatatable.ContainsKey(KeyWords.HasHorzBorderProperty[WordDocument.KeyIndex]))
            {
                chartDataTable.HasHorzBorder = Helper.ParseBoolValue(chartdatatable[KeyWords.HasHorzBorderProperty[WordDocument.KeyIndex]].ToString());
            }

            if (chartdatatable.ContainsKey(KeyWords.HasVertBorderProperty[WordDocument.KeyIndex]))
            {
                chartDataTable.HasVertBorder = Helper.ParseBoolValue(chartdatatable[KeyWords.HasVertBorderProperty[WordDocument.KeyIndex]].ToString());
            }

            if (chartdatatable.ContainsKey(KeyWords.HasBordersProperty[WordDocument.KeyIndex]))
            {
                chartDataTable.HasBorders = Helper.ParseBoolValue(chartdatatable[KeyWords.HasBordersProperty[WordDocument.KeyIndex]].ToString());
            }
        }

        /// <summary>
        /// Converts chart legend model to IOfficeChartLegend.
        /// </summary>
        /// <param name="inline">The inline object.</param>
        /// <param name="chart">The word chart.</param>
        internal static void SerializeChartLegend(Dictionary<string, object> inline, DocIO.DLS.WChart chart)
        {
            Dictionary<string, object> legend = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.ChartLegendProperty[WordDocument.KeyIndex]].ToString());
            // A legend with no position, or a null one, disables the legend entirely, and its
            // title area is then ignored.
            if (legend.ContainsKey(KeyWords.PositionProperty[WordDocument.KeyIndex]) && legend[KeyWords.PositionProperty[WordDocument.KeyIndex]] != null)
            {
                // The position name is parsed case-sensitively, and an unknown name throws.
                chart.Legend.Position = (OfficeLegendPosition)Enum.Parse(typeof(OfficeLegendPosition), legend[KeyWords.PositionProperty[WordDocument.KeyIndex]].ToString());
                if (legend.ContainsKey(KeyWords.ChartTitleAreaProperty[WordDocument.KeyIndex]))
                {
                    // The legend dictionary is passed in place of the inline, so
                    // SerializeChartTitleArea reads the title area nested inside the legend.
                    SerializeChartTitleArea(legend, chart.Legend.TextArea, chart);
                }
            }
            else
            {
                chart.HasLegend = false;
            }
        }
    }
}
