/*
 * Serialises editor model objects with System.Text.Json and feeds the result through the .docx
 * export to check that the JSON round trips. WordDocument.KeyIndex is static state that selects
 * the output form: 0 for names and 1 for numbers. Write sets it right before serialising. Because
 * ExportTests shares the "KeyIndex" collection, xUnit runs the two classes one after the other, so
 * no test sees the index changed halfway through. Document wraps a serialised paragraph in a
 * one-section document and flags the optimized form to match.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using DocumentFormat.OpenXml.Packaging;
using Syncfusion.Blazor.DocumentEditor;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace DocumentEditor.Tests
{
    /// <summary>
    /// The editor model's JSON converters, in the full form (names) and the optimized form
    /// (numbers), read back by DocxExporting as the editor's save does.
    /// </summary>
    [Collection("KeyIndex")]
    public class ConverterTests
    {
        private static string Document(string paragraphJson, bool optimized)
        {
            // The section flags are written as 0, and the reader accepts that in both forms. The
            // first test below passes optimized false with these same numbers.
            string section = "\"sectionFormat\": { \"pageWidth\": 612, \"pageHeight\": 792, \"leftMargin\": 72, \"rightMargin\": 72, \"topMargin\": 72, \"bottomMargin\": 72, \"differentFirstPage\": 0, \"differentOddAndEvenPages\": 0, \"bidi\": 0 }";
            // optimizeSfdt tells the reader whether keys and enum values are in the numeric form;
            // it must agree with the KeyIndex used to write the paragraph.
            return "{ \"optimizeSfdt\": " + (optimized ? "true" : "false") + ", \"sections\": [ { " + section + ", \"blocks\": [ " + paragraphJson + " ] } ] }";
        }

        private static WParagraph Paragraph(params WInline[] inlines)
        {
            WParagraph paragraph = new WParagraph(null);
            paragraph.Inlines.AddRange(inlines);
            return paragraph;
        }

        private static string Write(WParagraph paragraph, int keyIndex)
        {
            // KeyIndex is static and read during serialisation. It must be set before Serialize,
            // and it stays set for the next caller.
            WordDocument.KeyIndex = keyIndex;
            return JsonSerializer.Serialize(paragraph);
        }

        [Fact]
        public void ParagraphWithBoldSpanIsWrittenAndReadBack()
        {
            WSpan plain = new WSpan { Text = "plain " };
            WSpan bold = new WSpan { Text = "bold" };
            bold.CharacterFormat.Bold = true;
            string json = Write(Paragraph(plain, bold), 0);
            // Unset formatting is left out entirely: the plain span has no characterFormat at all,
            // and the bold span writes only "bold".
            Assert.Equal("{\"inlines\":[{\"text\":\"plain \"},{\"text\":\"bold\",\"characterFormat\":{\"bold\":true}}]}", json);

            W.Paragraph p = ExportTests.Export(Document(json, false), out _).Body.Elements<W.Paragraph>().Single();
            Assert.Equal("plain bold", p.InnerText);
            // Each span becomes its own run, and the bold one ends last in the paragraph with a
            // bold property.
            Assert.NotNull(p.Elements<W.Run>().Last().RunProperties.Bold);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void CharacterEnumsSurviveBothForms(int keyIndex)
        {
            WSpan span = new WSpan { Text = "styled" };
            span.CharacterFormat.Underline = Underline.Double;
            // Turquoise in the model is written to the package as Cyan, as the highlight assertion
            // below shows.
            span.CharacterFormat.HighlightColor = HighlightColor.Turquoise;
            span.CharacterFormat.BaselineAlignment = BaselineAlignment.Superscript;
            span.CharacterFormat.Strikethrough = Strikethrough.DoubleStrike;
            span.CharacterFormat.Italic = true;
            string json = Write(Paragraph(span), keyIndex);
            JsonElement format = JsonDocument.Parse(json).RootElement.GetProperty("inlines")[0].GetProperty("characterFormat");
            // The optimized form writes numbers (1 for flags), the full form names.
            Assert.Equal(keyIndex == 1 ? JsonValueKind.Number : JsonValueKind.String, format.GetProperty("underline").ValueKind);
            Assert.Equal(keyIndex == 1 ? JsonValueKind.Number : JsonValueKind.True, format.GetProperty("italic").ValueKind);

            // The document flag follows the index, so index 1 is read back as optimized and index
            // 0 as full.
            W.RunProperties rPr = ExportTests.Export(Document(json, keyIndex == 1), out _).Body.Descendants<W.Run>().Single().RunProperties;
            Assert.Equal(W.UnderlineValues.Double, rPr.Underline.Val.Value);
            Assert.Equal(W.HighlightColorValues.Cyan, rPr.Highlight.Val.Value);
            Assert.Equal(W.VerticalPositionValues.Superscript, rPr.VerticalTextAlignment.Val.Value);
            // DoubleStrike must produce only the double-strike element, with no single strike next
            // to it.
            Assert.NotNull(rPr.DoubleStrike);
            Assert.Null(rPr.Strike);
            Assert.NotNull(rPr.Italic);
        }

        [Theory]
        [InlineData(0)]
        [InlineData(1)]
        public void TabStopNamesMapToTheModelsJustificationAndLeader(int keyIndex)
        {
            WParagraph paragraph = Paragraph(new WSpan { Text = "t" });
            // Centered and Hyphenated are the DocIO names. In the package they become Center and
            // Hyphen.
            paragraph.ParagraphFormat.Tabs.Add(new WTabStop { Position = 36, TabJustification = Syncfusion.DocIO.DLS.TabJustification.Centered, TabLeader = Syncfusion.DocIO.DLS.TabLeader.Hyphenated });
            string json = Write(paragraph, keyIndex);
            W.TabStop tab = ExportTests.Export(Document(json, keyIndex == 1), out _).Body.Descendants<W.TabStop>().Single();
            Assert.Equal(W.TabStopValues.Center, tab.Val.Value);
            Assert.Equal(W.TabStopLeaderCharValues.Hyphen, tab.Leader.Value);
            // The 36-point position is written in twentieths of a point: 36 × 20 = 720.
            Assert.Equal(720, tab.Position.Value);
        }
    }
}
