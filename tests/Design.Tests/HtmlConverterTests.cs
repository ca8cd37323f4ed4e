/*
 * Checks each output form of the WebKit converter against one small page. PDF output is recognised
 * by its leading bytes, image output by its height and pixel colour, and SVG output by its markup
 * in a stream the caller supplies. Every test builds its own converter. One test converts on the
 * same instance before and after a partial conversion to show that the partial conversion leaves
 * no state behind. The failure test pins down the exact exception text produced for an input file
 * that does not exist.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using Xunit;

namespace Design.Tests
{
    /// <summary>
    /// Converts small pages through the WebKit converter, which hands the work to the WebKit tools.
    /// </summary>
    public class HtmlConverterTests
    {
        /// <summary>
        /// The blue 200x50 div with id "part" sits at the top-left corner because the body margin
        /// is 0, so partial conversion and the pixel checks target it. The three paragraphs under
        /// it make the whole page taller than that element alone.
        /// </summary>
        private const string Page = "<html><body style='margin:0'><div id='part' style='width:200px;height:50px;background:#0000ff'>Part</div>" +
                                    "<p>The whole page, first line.</p><p>Second line.</p><p>Third line.</p></body></html>";

        [Fact]
        public void HtmlStringConvertsToPdf()
        {
            var converter = new Syncfusion.WebKitHtmlConverter.WebKitHtmlConverter();
            // An empty base URL, a width of 800 and a height of 0 are passed; the test checks only
            // that a PDF comes out.
            var result = converter.Convert(Page, string.Empty, 800, 0);

            var pdf = new MemoryStream();
            result.Save(pdf);
            // A PDF file begins with "%PDF-", so the first bytes of the saved stream identify the
            // format. Reading 8 bytes assumes the converter wrote at least that many.
            Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(pdf.ToArray(), 0, 8));
        }

        [Fact]
        public void PdfSettingsTheToolCannotHonourLeaveTheConversionWorking()
        {
            // Table of contents, bookmarks, forms, disabled hyperlinks, print media and a fixed
            // viewport are all set at once. The only requirement is that conversion still yields a
            // PDF.
            var converter = new Syncfusion.WebKitHtmlConverter.WebKitHtmlConverter
            {
                EnableToc = true, EnableBookmarks = true, EnableForm = true, EnableHyperlinks = false,
                MediaType = Syncfusion.Pdf.HtmlToPdf.MediaType.Print, WebKitViewPort = new Size(800, 600)
            };

            var pdf = new MemoryStream();
            converter.Convert(Page, string.Empty, 800, 600).Save(pdf);
            Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(pdf.ToArray(), 0, 8));
        }

        [Fact]
        public void AFailedConversionReportsTheToolsErrorWithoutItsWarnings()
        {
            var converter = new Syncfusion.WebKitHtmlConverter.WebKitHtmlConverter();

            // The file-path overload is given a temp path that the test never creates, so the tool
            // cannot load its input.
            var error = Assert.Throws<InvalidOperationException>(() => converter.Convert(Path.Combine(Path.GetTempPath(), "design-tests-missing.html"), 800, 0));

            // The pattern is anchored at both ends and allows a single word after "network
            // error:". Any warning lines the tool printed would therefore make the match fail, so
            // the message must carry only the tool name, exit code 1 and the error line.
            Assert.Matches(@"^wkhtmltopdf failed \(exit code 1\): Exit with code 1 due to network error: \w+$", error.Message);
        }

        [Fact]
        public void PartialHtmlConvertsToAnImageOfThatElementOnly()
        {
            var converter = new Syncfusion.WebKitHtmlConverter.WebKitHtmlConverter();
            // The first image of a whole-page conversion gives the reference height for the
            // comparison below.
            int wholeHeight = converter.ConvertToImage(Page, string.Empty)[0].Height;

            var bitmap = (Bitmap)converter.ConvertPartialHtmlToImage(Page, string.Empty, "part")[0];

            // The element alone is 50 pixels high, so its image must be shorter than the whole
            // page with its paragraphs.
            Assert.True(bitmap.Height < wholeHeight);
            // Pixel (10, 10) lies inside the 200x50 blue div. Comparing ToArgb values checks both
            // the colour and full opacity.
            Color pixel = bitmap.GetPixel(10, 10);
            Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), pixel.ToArgb());
        }

        [Fact]
        public void AWholePageConversionAfterAPartialOneConvertsTheWholePage()
        {
            var converter = new Syncfusion.WebKitHtmlConverter.WebKitHtmlConverter();
            int wholeHeight = converter.ConvertToImage(Page, string.Empty)[0].Height;

            // The result is discarded; only the effect on the converter's later calls matters
            // here.
            converter.ConvertPartialHtmlToImage(Page, string.Empty, "part");

            // If the partial conversion's element selection carried over, this second whole-page
            // image would be cropped to the div and come out shorter.
            Assert.Equal(wholeHeight, converter.ConvertToImage(Page, string.Empty)[0].Height);
        }

        [Fact]
        public void PageConvertsToSvgInTheCallersStream()
        {
            // ConvertToSvg takes a file path, so the page is first written to a temp file.
            string page = Path.Combine(Path.GetTempPath(), "design-tests-page.html");
            File.WriteAllText(page, Page);
            var converter = new Syncfusion.WebKitHtmlConverter.WebKitHtmlConverter();
            var output = new MemoryStream();

            converter.ConvertToSvg(page, output);

            // The converter leaves the caller's stream rewound to 0, which is why the reader below
            // sees the SVG from its start.
            Assert.Equal(0, output.Position);
            Assert.Contains("<svg", new StreamReader(output).ReadToEnd());
        }
    }
}
