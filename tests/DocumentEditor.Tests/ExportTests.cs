/*
 * Converts editor documents in JSON form to .docx through DocxExporting.ConvertSfdtToDocIO, saves
 * them to memory, reopens the package with DocumentFormat.OpenXml and checks the WordprocessingML
 * it contains. Export is the shared path: convert, save, rewind, open, and run the Office 2019
 * schema validator before any case-specific assertion. Body wraps block JSON in one section of
 * fixed page size and appends optional top-level keys such as styles, lists, comments, revisions
 * or protection. A few cases call the converter directly, either to expect a rejection or to
 * inspect the chart in the converted document.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.Blazor.DocumentEditor;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DocumentEditor.Tests
{
    /// <summary>The export of an editor document (JSON) to .docx, read back with DocumentFormat.OpenXml.</summary>
    [Collection("KeyIndex")]
    public class ExportTests
    {
        /// <summary>
        /// The page is 612 × 792 points with 72-point margins on each side. The culture case edits
        /// the leftMargin text here by string replacement, so its exact spelling matters.
        /// </summary>
        private const string Section = "\"sectionFormat\": { \"pageWidth\": 612, \"pageHeight\": 792, \"leftMargin\": 72, \"rightMargin\": 72, \"topMargin\": 72, \"bottomMargin\": 72, \"differentFirstPage\": false, \"differentOddAndEvenPages\": false, \"bidi\": false }";

        /// <summary>
        /// The out package stays open on its MemoryStream. Callers can then read other parts, such
        /// as numbering, styles, settings or comments, after the main document is returned.
        /// </summary>
        internal static W.Document Export(string json, out WordprocessingDocument package)
        {
            // Converts the JSON into the library's in-memory document. Malformed input throws
            // here, which the rejection case relies on.
            Syncfusion.DocIO.DLS.WordDocument document = new DocxExporting().ConvertSfdtToDocIO(json);
            MemoryStream stream = new MemoryStream();
            document.Save(stream, Syncfusion.DocIO.FormatType.Docx);
            // Rewinds after saving, so that Open reads the package from its start rather than from
            // the end of the written data.
            stream.Position = 0;
            package = WordprocessingDocument.Open(stream, false);
            // Every package written must be valid WordprocessingML.
            Assert.Empty(new DocumentFormat.OpenXml.Validation.OpenXmlValidator(DocumentFormat.OpenXml.FileFormatVersions.Office2019).Validate(package).Select(e => e.Path.XPath + ": " + e.Description).Take(1).Select(s => s.Replace("http://schemas.openxmlformats.org/wordprocessingml/2006/main", "w")));
            return package.MainDocumentPart.Document;
        }

        /// <summary>
        /// rest is spliced in after the sections array inside the root object, so it must begin
        /// with a comma followed by a key.
        /// </summary>
        private static string Body(string blocks, string rest = "")
        {
            // A second key keeps the container from being taken for the compressed form.
            return "{ \"defaultTabWidth\": 36, \"sections\": [ { " + Section + ", \"blocks\": [ " + blocks + " ] } ]" + rest + " }";
        }

        [Fact]
        public void SampleDocumentKeepsTextBoldRunTableAndList()
        {
            W.Document doc = Export(File.ReadAllText("sample.json"), out WordprocessingDocument package);
            List<W.Paragraph> top = doc.Body.Elements<W.Paragraph>().ToList();
            Assert.Equal("A plain first paragraph.", top[0].InnerText);
            Assert.Equal("This paragraph is bold.", top[1].InnerText);
            W.Run bold = top[1].Elements<W.Run>().Single(r => r.InnerText == "bold");
            Assert.NotNull(bold.RunProperties.Bold);
            // The plain opening run of the bold paragraph has no run properties element at all,
            // not an empty one.
            Assert.Null(top[1].Elements<W.Run>().First().RunProperties);

            W.Table table = doc.Body.Elements<W.Table>().Single();
            // Cells are read in document order: the header row Name and Value, then Width and 42.
            Assert.Equal(new[] { "Name", "Value", "Width", "42" }, table.Descendants<W.TableCell>().Select(c => c.InnerText));
            Assert.Equal(2, table.Elements<W.TableRow>().Count());

            List<W.Paragraph> items = top.Where(p => p.ParagraphProperties?.NumberingProperties != null).ToList();
            Assert.Equal(new[] { "First item", "Second item" }, items.Select(p => p.InnerText));
            // Follows the paragraph's numbering id to its numbering instance, and from there to
            // the abstract definition. That definition's first level must be decimal with the text
            // "%1.".
            int numId = items[0].ParagraphProperties.NumberingProperties.NumberingId.Val;
            W.Numbering numbering = package.MainDocumentPart.NumberingDefinitionsPart.Numbering;
            int abstractId = numbering.Elements<W.NumberingInstance>().Single(n => n.NumberID == numId).AbstractNumId.Val;
            W.Level level = numbering.Elements<W.AbstractNum>().Single(a => a.AbstractNumberId == abstractId).Elements<W.Level>().First();
            Assert.Equal(W.NumberFormatValues.Decimal, level.NumberingFormat.Val.Value);
            Assert.Equal("%1.", level.LevelText.Val.Value);
        }

        /// <summary>
        /// Each input must throw. ThrowsAny accepts any exception type, so the cases do not pin
        /// down which error occurs.
        /// </summary>
        [Theory]
        [InlineData("not json")]
        [InlineData("{ \"sections\": [ { \"blocks\": [ { \"rows\": [ { \"cells\": [] } ] } ] } ], \"x\": 1 }")]
        [InlineData("{ \"sections\": [] }")]
        public void MalformedDocumentIsRejected(string json)
        {
            // No row format, or a single entry that is not the compressed form: the conversion fails.
            Assert.ThrowsAny<Exception>(() => new DocxExporting().ConvertSfdtToDocIO(json));
        }

        [Fact]
        public void CompressedContainerIsUnwrapped()
        {
            // A one-paragraph document is zipped as an entry named sfdt, base64-encoded, and
            // placed as the only key of a new root object.
            string inner = Body("{ \"inlines\": [ { \"text\": \"zipped\" } ] }");
            MemoryStream zip = new MemoryStream();
            // Passing true leaves the MemoryStream usable after the archive is disposed. The
            // archive must be disposed before ToArray so that its central directory is written.
            using (ZipArchive archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (StreamWriter writer = new StreamWriter(archive.CreateEntry("sfdt").Open()))
            {
                writer.Write(inner);
            }
            string json = "{ \"sfdt\": \"" + Convert.ToBase64String(zip.ToArray()) + "\" }";
            // A single paragraph with the inner text shows that the inner document, not the
            // wrapper, was converted.
            Assert.Equal("zipped", Export(json, out _).Body.Elements<W.Paragraph>().Single().InnerText);
        }

        [Fact]
        public void MergedCellsBecomeGridSpanAndVerticalMerge()
        {
            // Braces are doubled because the template goes through string.Format. The placeholders
            // are column span, row span and text.
            string cell = "{{ \"cellFormat\": {{ \"columnSpan\": {0}, \"rowSpan\": {1}, \"cellWidth\": 100 }}, \"blocks\": [ {{ \"inlines\": [ {{ \"text\": \"{2}\" }} ] }} ] }}";
            // Three rows: a cell spanning two columns; then a cell spanning two rows beside "b";
            // then only "c". The exporter must fill the grid position under the tall cell.
            string rows = "{ \"rowFormat\": {}, \"cells\": [ " + string.Format(cell, 2, 1, "wide") + " ] },"
                + "{ \"rowFormat\": {}, \"cells\": [ " + string.Format(cell, 1, 2, "tall") + ", " + string.Format(cell, 1, 1, "b") + " ] },"
                + "{ \"rowFormat\": {}, \"cells\": [ " + string.Format(cell, 1, 1, "c") + " ] }";
            W.Table table = Export(Body("{ \"tableFormat\": {}, \"rows\": [ " + rows + " ] }"), out _).Body.Elements<W.Table>().Single();
            List<W.TableRow> tr = table.Elements<W.TableRow>().ToList();
            // The column span becomes gridSpan 2, and the row-spanning cell starts a vertical
            // merge.
            Assert.Equal(2, tr[0].Elements<W.TableCell>().Single().TableCellProperties.GridSpan.Val.Value);
            Assert.Equal(W.MergedCellValues.Restart, tr[1].Elements<W.TableCell>().First().TableCellProperties.VerticalMerge.Val.Value);
            // The third row gets a continuation cell in front of its own cell.
            List<W.TableCell> last = tr[2].Elements<W.TableCell>().ToList();
            Assert.Equal(2, last.Count);
            Assert.Equal(W.MergedCellValues.Continue, last[0].TableCellProperties.VerticalMerge.Val.Value);
            Assert.Equal("c", last[1].InnerText);
        }

        [Fact]
        public void ContinuationOfACellMergedBothWaysKeepsTheStartCellsSpan()
        {
            string cell = "{{ \"cellFormat\": {{ \"columnSpan\": {0}, \"rowSpan\": {1}, \"cellWidth\": 100 }}, \"blocks\": [ {{ \"inlines\": [ {{ \"text\": \"{2}\" }} ] }} ] }}";
            // A 2 × 2 cell beside "a", above a row holding only "b". The second row's continuation
            // cell must therefore cover both grid columns.
            string rows = "{ \"rowFormat\": {}, \"cells\": [ " + string.Format(cell, 2, 2, "big") + ", " + string.Format(cell, 1, 1, "a") + " ] },"
                + "{ \"rowFormat\": {}, \"cells\": [ " + string.Format(cell, 1, 1, "b") + " ] }";
            W.TableRow second = Export(Body("{ \"tableFormat\": {}, \"rows\": [ " + rows + " ] }"), out _).Body.Descendants<W.TableRow>().Last();
            // Cells without gridSpan count as 1, so the spans read 2 for the continuation cell and
            // 1 for "b".
            Assert.Equal(new[] { 2, 1 }, second.Elements<W.TableCell>().Select(c => c.TableCellProperties.GridSpan?.Val?.Value ?? 1));
        }

        [Fact]
        public void ParagraphFormatScalesMultipleLineSpacingAndMapsAlignment()
        {
            // Editor values are in points and line multiples, while the expected OpenXml values
            // are in twips and 240ths of a line.
            string json = Body("{ \"paragraphFormat\": { \"lineSpacing\": 1.5, \"textAlignment\": \"Justify\", \"leftIndent\": 36, \"firstLineIndent\": -18, \"tabs\": [ { \"position\": 72, \"tabJustification\": \"Center\", \"tabLeader\": \"Dot\" } ] }, \"inlines\": [ { \"text\": \"x\" } ] }");
            W.ParagraphProperties pPr = Export(json, out _).Body.Elements<W.Paragraph>().Single().ParagraphProperties;
            // A multiple of 1.5 becomes 1.5 × 240 = 360, with the Auto rule.
            Assert.Equal("360", pPr.SpacingBetweenLines.Line.Value);
            Assert.Equal(W.LineSpacingRuleValues.Auto, pPr.SpacingBetweenLines.LineRule.Value);
            // Justify maps to Both. The 36-point left indent becomes 720 twips, and the first-line
            // indent of −18 points becomes a 360-twip hanging indent.
            Assert.Equal(W.JustificationValues.Both, pPr.Justification.Val.Value);
            Assert.Equal("720", pPr.Indentation.Left.Value);
            Assert.Equal("360", pPr.Indentation.Hanging.Value);
            W.TabStop tab = pPr.Tabs.Elements<W.TabStop>().Single();
            Assert.Equal(W.TabStopValues.Center, tab.Val.Value);
            Assert.Equal(W.TabStopLeaderCharValues.Dot, tab.Leader.Value);
        }

        [Fact]
        public void BorderWithoutStyleOrWithNoneIsLeftOut()
        {
            // The top border has style None, the bottom border has no style, and the left border
            // has a style, a width and an eight-digit color.
            string json = Body("{ \"paragraphFormat\": { \"borders\": { \"top\": { \"lineStyle\": \"None\", \"lineWidth\": 1 }, \"bottom\": { \"lineWidth\": 1 }, \"left\": { \"lineStyle\": \"ThickThinSmallGap\", \"lineWidth\": 1.5, \"color\": \"#FF0000FF\" } } }, \"inlines\": [] }");
            W.ParagraphBorders borders = Export(json, out _).Body.Elements<W.Paragraph>().Single().ParagraphProperties.ParagraphBorders;
            Assert.Null(borders.TopBorder);
            Assert.Null(borders.BottomBorder);
            Assert.Equal("thickThinSmallGap", borders.LeftBorder.Val.ToString());
            // Border sizes are in eighths of a point: 1.5 × 8 = 12.
            Assert.Equal(12u, borders.LeftBorder.Size.Value);
            // Only the first six hex digits after the "#" are written; the last two are dropped.
            Assert.Equal("FF0000", borders.LeftBorder.Color.Value);
        }

        [Fact]
        public void EveryBorderUnderlineAndCalendarIsWrittenUnderTheFormatsName()
        {
            // One document with each of the editor's line styles (None writes no border), underlines and date calendars.
            string[] lines = Enum.GetNames<Syncfusion.Blazor.DocumentEditor.Models.LineStyle>().Where(n => n != "None").ToArray();
            string[] underlines = Enum.GetNames<Underline>();
            string[] calendars = Enum.GetNames<Syncfusion.DocIO.DLS.CalendarType>();
            // Writes one paragraph per line style, one run per underline and one date content
            // control per calendar, all in name order. List positions therefore line up with the
            // name arrays for the index lookups below.
            string blocks = string.Join(", ", lines.Select(n => "{ \"paragraphFormat\": { \"borders\": { \"bottom\": { \"lineStyle\": \"" + n + "\", \"lineWidth\": 1 } } }, \"inlines\": [] }")
                .Concat(underlines.Select(n => "{ \"inlines\": [ { \"text\": \"u\", \"characterFormat\": { \"underline\": \"" + n + "\" } } ] }"))
                .Concat(calendars.Select(n => "{ \"inlines\": [ { \"contentControlProperties\": { \"type\": \"Date\", \"dateCalendarType\": \"" + n + "\" }, \"inlines\": [ { \"text\": \"1/2/2024\" } ] } ] }")));
            W.Body body = Export(Body(blocks), out _).Body;
            // The package is valid, and each value is there as a format value of its own.
            List<W.BorderValues> borders = body.Descendants<W.BottomBorder>().Select(b => b.Val.Value).ToList();
            List<W.UnderlineValues> underlineValues = body.Descendants<W.Underline>().Select(u => u.Val.Value).ToList();
            List<W.CalendarValues> calendarValues = body.Descendants<W.Calendar>().Select(c => c.Val.Value).ToList();
            // Distinct counts equal to the name counts show that no two editor values collapse
            // into one format value.
            Assert.Equal(lines.Length, borders.Distinct().Count());
            Assert.Equal(underlines.Length, underlineValues.Distinct().Count());
            Assert.Equal(calendars.Length, calendarValues.Distinct().Count());
            // Spot checks on names that differ between the editor's enums and the OpenXml values.
            Assert.Equal(W.BorderValues.Dotted, borders[Array.IndexOf(lines, "Dot")]);
            Assert.Equal(W.BorderValues.Dashed, borders[Array.IndexOf(lines, "DashLargeGap")]);
            Assert.Equal(W.UnderlineValues.Wave, underlineValues[Array.IndexOf(underlines, "Wavy")]);
            Assert.Equal(W.UnderlineValues.DashedHeavy, underlineValues[Array.IndexOf(underlines, "DashHeavy")]);
            Assert.Equal(W.UnderlineValues.DashDotHeavy, underlineValues[Array.IndexOf(underlines, "DotDashHeavy")]);
            Assert.Equal(W.UnderlineValues.DashDotDotHeavy, underlineValues[Array.IndexOf(underlines, "DotDotDashHeavy")]);
            Assert.Equal(W.CalendarValues.GregorianUs, calendarValues[Array.IndexOf(calendars, "GregorianUS")]);
            Assert.Equal(W.CalendarValues.GregorianMeFrench, calendarValues[Array.IndexOf(calendars, "GregorianMiddleEastFrench")]);
        }

        [Fact]
        public void StylesWithTakenNamesAreRenumbered()
        {
            // Three styles share one name: two paragraph styles and one character style.
            string styles = ", \"styles\": [ { \"name\": \"Note\", \"type\": \"Paragraph\", \"basedOn\": \"Normal\", \"characterFormat\": { \"italic\": true } }, { \"name\": \"Note\", \"type\": \"Paragraph\" }, { \"name\": \"Note\", \"type\": \"Character\" } ]";
            Export(Body("{ \"paragraphFormat\": { \"styleName\": \"Note\" }, \"inlines\": [ { \"text\": \"n\" } ] }", styles), out WordprocessingDocument package);
            List<W.Style> all = package.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<W.Style>().ToList();
            // The first paragraph style keeps the name along with its basedOn and italic. The
            // second paragraph style is renamed with a _0 suffix.
            W.Style note = all.Single(s => s.StyleName.Val == "Note" && s.Type.Value == W.StyleValues.Paragraph);
            Assert.Equal("Normal", note.BasedOn.Val.Value);
            Assert.NotNull(note.StyleRunProperties.Italic);
            Assert.Contains(all, s => s.StyleName.Val == "Note_0" && s.Type.Value == W.StyleValues.Paragraph);
            // Another style type keeps the name.
            Assert.Contains(all, s => s.StyleName.Val == "Note" && s.Type.Value == W.StyleValues.Character);
        }

        [Fact]
        public void HighlightInStylesDefaultsAndListLevelsLeavesAValidPackage()
        {
            // Export validates the package; a style, the defaults and a list level have no place for a highlight, a run has.
            string marked = "\"characterFormat\": { \"highlightColor\": \"Yellow\", \"bidi\": true, \"complexScript\": true, \"bold\": true }";
            string rest = ", " + marked + ", \"styles\": [ { \"name\": \"Pager\", \"type\": \"Character\", " + marked + " }, { \"name\": \"Marked\", \"type\": \"Paragraph\", " + marked + " } ]"
                + ", \"lists\": [ { \"listId\": 0, \"abstractListId\": 0 } ], \"abstractLists\": [ { \"abstractListId\": 0, \"levels\": [ { \"listLevelPattern\": \"Arabic\", \"numberFormat\": \"%1.\", " + marked + " } ] } ]";
            W.Run run = Export(Body("{ \"paragraphFormat\": { \"styleName\": \"Marked\", \"listFormat\": { \"listId\": 0, \"listLevelNumber\": 0 } }, \"inlines\": [ { \"text\": \"p\", \"characterFormat\": { \"styleName\": \"Pager\", \"highlightColor\": \"Yellow\" } } ] }", rest), out WordprocessingDocument package).Descendants<W.Run>().Single();
            // Only the run keeps the highlight. The other places keep their remaining properties,
            // such as bold on the character style and the complex-script mark on the list level.
            Assert.Equal(W.HighlightColorValues.Yellow, run.RunProperties.Highlight.Val.Value);
            W.Style pager = package.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<W.Style>().Single(s => s.StyleName.Val == "Pager");
            Assert.NotNull(pager.StyleRunProperties.Bold);
            Assert.NotNull(package.MainDocumentPart.NumberingDefinitionsPart.Numbering.Descendants<W.NumberingSymbolRunProperties>().Single().ComplexScript);
        }

        [Fact]
        public void ProtectionGetsDefaultCryptSettingsOnlyWithHashAndSalt()
        {
            string rest = ", \"protectionType\": \"ReadOnly\", \"formatting\": false, \"enforcement\": true, \"hashValue\": \"aGFzaA==\", \"saltValue\": \"c2FsdA==\"";
            Export(Body("{ \"inlines\": [] }", rest), out WordprocessingDocument package);
            // Protection is written to the settings part, not to the main document.
            W.DocumentProtection protection = package.MainDocumentPart.DocumentSettingsPart.Settings.Elements<W.DocumentProtection>().Single();
            Assert.Equal(W.DocumentProtectionValues.ReadOnly, protection.Edit.Value);
            Assert.True(protection.Enforcement.Value);
            // With a hash and a salt present, the package carries these spin-count and algorithm
            // values, which the JSON does not supply.
            Assert.Equal(100000u, protection.CryptographicSpinCount.Value);
            Assert.Equal(14, protection.CryptographicAlgorithmSid.Value);

            // A protection type given as the string "3" maps to Comments. Without a hash and a
            // salt, no crypt settings are written.
            Export(Body("{ \"inlines\": [] }", ", \"protectionType\": \"3\", \"formatting\": false, \"enforcement\": true"), out package);
            protection = package.MainDocumentPart.DocumentSettingsPart.Settings.Elements<W.DocumentProtection>().Single();
            Assert.Equal(W.DocumentProtectionValues.Comments, protection.Edit.Value);
            Assert.Null(protection.CryptographicSpinCount);
        }

        [Fact]
        public void FieldsBookmarksAndCommentsAreKept()
        {
            string comments = ", \"comments\": [ { \"commentId\": \"c1\", \"author\": \"Ann\", \"date\": \"2024-01-02T03:04:05Z\", \"blocks\": [ { \"inlines\": [ { \"text\": \"Check\" } ] } ], \"done\": true } ]";
            // The inline markers in order are: bookmark start (0), comment start (0), field begin
            // (0), code PAGE, separator (2), result 1, field end (1), comment end (1) and bookmark
            // end (1).
            string inlines = "{ \"bookmarkType\": 0, \"name\": \"here\" }, { \"commentId\": \"c1\", \"commentCharacterType\": 0 }, { \"fieldType\": 0 }, { \"text\": \"PAGE\" }, { \"fieldType\": 2 }, { \"text\": \"1\" }, { \"fieldType\": 1 }, { \"commentId\": \"c1\", \"commentCharacterType\": 1 }, { \"bookmarkType\": 1, \"name\": \"here\" }";
            W.Paragraph p = Export(Body("{ \"inlines\": [ " + inlines + " ] }", comments), out WordprocessingDocument package).Body.Elements<W.Paragraph>().Single();
            Assert.Equal("here", p.Elements<W.BookmarkStart>().Single().Name.Value);
            Assert.Single(p.Elements<W.BookmarkEnd>());
            // The field keeps its three markers in order, with the code text between begin and
            // separate.
            Assert.Equal(new[] { W.FieldCharValues.Begin, W.FieldCharValues.Separate, W.FieldCharValues.End }, p.Descendants<W.FieldChar>().Select(f => f.FieldCharType.Value));
            Assert.Equal("PAGE", p.Descendants<W.FieldCode>().Single().Text);
            // The comment's author and body come from the top-level comments array.
            W.Comment comment = package.MainDocumentPart.WordprocessingCommentsPart.Comments.Elements<W.Comment>().Single();
            Assert.Equal("Ann", comment.Author.Value);
            Assert.Equal("Check", comment.InnerText);
            // The comment's id must be the same in the comments part, the range start and the
            // reference. This is what links the marked text to the comment.
            Assert.Equal(comment.Id.Value, p.Elements<W.CommentRangeStart>().Single().Id.Value);
            Assert.Equal(comment.Id.Value, p.Descendants<W.CommentReference>().Single().Id.Value);
        }

        [Fact]
        public void PlainTextContentControlKeepsItsInlinesText()
        {
            // Two inlines, the second one bold, inside a plain-text control.
            string control = "{ \"contentControlProperties\": { \"type\": \"Text\" }, \"inlines\": [ { \"text\": \"Jane \" }, { \"text\": \"Roe\", \"characterFormat\": { \"bold\": true } } ] }";
            W.SdtRun sdt = Export(Body("{ \"inlines\": [ " + control + " ] }"), out _).Body.Descendants<W.SdtRun>().Single();
            W.Run run = sdt.SdtContentRun.Elements<W.Run>().Single();
            // The control's content comes out as one run with both texts joined, and that run
            // carries the bold.
            Assert.Equal("Jane Roe", run.InnerText);
            Assert.NotNull(run.RunProperties.Bold);
        }

        [Fact]
        public void RevisionsMarkInsertedAndDeletedRuns()
        {
            string revisions = ", \"revisions\": [ { \"revisionId\": \"r1\", \"author\": \"Bo\", \"date\": \"2024-01-02T00:00:00Z\", \"revisionType\": \"Insertion\" }, { \"revisionId\": \"r2\", \"author\": \"Bo\", \"date\": \"2024-01-02T00:00:00Z\", \"revisionType\": \"Deletion\" } ]";
            // Runs point to revisions by id. The insertion becomes an inserted run carrying the
            // revision's author, and the deletion becomes a deleted run whose text is written as
            // deleted text.
            W.Paragraph p = Export(Body("{ \"inlines\": [ { \"text\": \"new\", \"revisionIds\": [\"r1\"] }, { \"text\": \"old\", \"revisionIds\": [\"r2\"] } ] }", revisions), out _).Body.Elements<W.Paragraph>().Single();
            Assert.Equal("new", p.Elements<W.InsertedRun>().Single().InnerText);
            Assert.Equal("Bo", p.Elements<W.InsertedRun>().Single().Author.Value);
            Assert.Equal("old", p.Elements<W.DeletedRun>().Single().Descendants<W.DeletedText>().Single().Text);
        }

        [Fact]
        public void CheckBoxWhoseUncheckedStateHasANullFontIsExported()
        {
            // The unchecked state has a value but a null font. The export must still succeed and
            // keep the control's text.
            string control = "{ \"contentControlProperties\": { \"type\": \"CheckBox\", \"uncheckedState\": { \"value\": \"2610\", \"font\": null } }, \"inlines\": [ { \"text\": \"x\" } ] }";
            Assert.Equal("x", Export(Body("{ \"inlines\": [ " + control + " ] }"), out _).Body.Descendants<W.SdtRun>().Single().InnerText);
        }

        [Fact]
        public void ListLevelWithoutANumberPlaceholderKeepsItsWholeText()
        {
            // A level with pattern None and a number format that has no %1 placeholder.
            string rest = ", \"lists\": [ { \"listId\": 0, \"abstractListId\": 0 } ], \"abstractLists\": [ { \"abstractListId\": 0, \"levels\": [ { \"listLevelPattern\": \"None\", \"numberFormat\": \"Note:\" } ] } ]";
            Export(Body("{ \"paragraphFormat\": { \"listFormat\": { \"listId\": 0, \"listLevelNumber\": 0 } }, \"inlines\": [ { \"text\": \"b\" } ] }", rest), out WordprocessingDocument package);
            Assert.Equal("Note:", package.MainDocumentPart.NumberingDefinitionsPart.Numbering.Descendants<W.LevelText>().Single().Val.Value);
        }

        [Fact]
        public void LineChartSeriesKeepsItsDataPointColors()
        {
            string chart = "{ \"chartTitle\": \"t\", \"chartType\": \"Line\", \"width\": 200, \"height\": 100, \"chartSeries\": [ { \"seriesName\": \"s\", \"dataPoints\": [ { \"fill\": { \"rgb\": \"#FF0000\" }, \"line\": { \"color\": \"#00FF00\" } } ] } ] }";
            // Works on the converter's in-memory document instead of a saved package, taking the
            // chart from the first section's only paragraph.
            Syncfusion.DocIO.DLS.WordDocument document = new DocxExporting().ConvertSfdtToDocIO(Body("{ \"inlines\": [ " + chart + " ] }"));
            Syncfusion.DocIO.DLS.WChart wChart = ((Syncfusion.DocIO.DLS.WSection)document.Sections[0]).Body.Paragraphs.Single().Items.OfType<Syncfusion.DocIO.DLS.WChart>().Single();
            // The single data point's colors land on the series' default data point format.
            Syncfusion.OfficeChart.IOfficeChartSerieDataFormat format = wChart.Series[0].DataPoints.DefaultDataPoint.DataFormat;
            Assert.Equal("FF0000", format.Fill.ForeColor.ToHex());
            Assert.Equal("00FF00", format.LineProperties.LineColor.ToHex());
        }

        [Fact]
        public void SectionSizesWithADecimalPointAreReadAlikeInEveryCulture()
        {
            // Keeps the current culture so the finally block can restore it, leaving later code on
            // the same thread unaffected.
            CultureInfo culture = CultureInfo.CurrentCulture;
            // German formatting uses a comma as the decimal separator, so a culture-dependent
            // parse of 72.5 would not give 72.5.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string json = Body("{ \"inlines\": [] }").Replace("\"leftMargin\": 72", "\"leftMargin\": 72.5");
                // 72.5 points × 20 = 1450 twips.
                Assert.Equal(1450u, Export(json, out _).Body.Descendants<W.PageMargin>().Single().Left.Value);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
