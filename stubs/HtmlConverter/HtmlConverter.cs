// Stand-in for the HTML converter library (not served) that drives the WebKit binary: every conversion
// runs Debian's wkhtmltopdf (PDF) or wkhtmltoimage (image, SVG) on the page, with the settings mapped to
// the tools' options. MHTML, which these tools do not write, is refused.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using Syncfusion.Pdf.HtmlToPdf;

namespace Syncfusion.HtmlConverter
{
    /// <summary>
    /// The rendering engine of a converter.
    /// </summary>
    public enum HtmlRenderingEngine
    {
        WebKit
    }

    /// <summary>
    /// The format of the images that the converter embeds.
    /// </summary>
    public enum ImageType
    {
        Jpeg
    }

    /// <summary>
    /// How the page image is scaled into the output.
    /// </summary>
    public enum AspectRatio
    {
        Ratio11
    }

    /// <summary>
    /// Converts a web page or an HTML string with the WebKit tools found in WebKitPath (or on the PATH).
    /// </summary>
    public class HtmlConverter
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromMinutes(2);

        private const string NoElement = "no element has the id";

        public HtmlConverter(HtmlRenderingEngine engine)
        {
            Engine = engine;
        }

        public HtmlRenderingEngine Engine { get; }

        /// <summary>
        /// The folder holding wkhtmltopdf and wkhtmltoimage; when empty, they are taken from the PATH.
        /// </summary>
        public string WebKitPath { get; set; }

        public Size WebKitViewPort { get; set; }

        public bool EnableHyperlinks { get; set; } = true;

        public bool EnableJavaScript { get; set; } = true;

        /// <summary>
        /// Milliseconds to wait after loading for scripts to finish.
        /// </summary>
        public int AdditionalDelay { get; set; }

        public string TempPath { get; set; }

        public bool EnableBookmarks { get; set; }

        public bool EnableToc { get; set; }

        public HtmlToPdfToc Toc { get; set; } = new HtmlToPdfToc();

        public HttpPostFieldCollection HttpPostFields { get; set; } = new HttpPostFieldCollection();

        public string WindowStatus { get; set; }

        public CookieCollection Cookies { get; set; } = new CookieCollection();

        public bool EnableForm { get; set; }

        /// <summary>
        /// Kept for the caller; the renderer repeats table headers and footers on each page itself.
        /// </summary>
        public bool EnableRepeatTableHeader { get; set; }

        public bool EnableRepeatTableFooter { get; set; }

        public MediaType MediaType { get; set; }

        public WebKitProxySettings ProxySettings { get; set; }

        /// <summary>
        /// When set, the page may read no local files other than its own.
        /// </summary>
        public bool EnableOfflineMode { get; set; }

        public string TempFileName { get; set; }

        public Color BackgroundColor { get; set; }

        public HttpRequestHeaderCollection HttpRequestHeaders { get; set; } = new HttpRequestHeaderCollection();

        /// <summary>
        /// When set, only the element of this id (and what it holds) is converted; a page without it fails.
        /// </summary>
        public string HtmlElementID { get; set; }

        public HtmlToPdfResult Convert(string url, ImageType imageType, int width, int height, AspectRatio aspectRatio)
        {
            return Convert(url, imageType, width, height, aspectRatio, null, null);
        }

        public HtmlToPdfResult Convert(string html, string baseUrl, ImageType imageType, int width, int height, AspectRatio aspectRatio)
        {
            return WithHtmlFile(html, baseUrl, page => Convert(page, imageType, width, height, aspectRatio, null, null));
        }

        /// <summary>
        /// Converts the page to PDF. Debian's wkhtmltopdf, built on an unpatched Qt, lays the page out for print
        /// media on its paper, keeps the page's links and makes no outline, table of contents or form fields (a
        /// table of contents fails the conversion, the other options are ignored with a warning), so the width,
        /// height, viewport, EnableHyperlinks, EnableBookmarks, EnableToc, Toc, EnableForm and MediaType are not
        /// handed on.
        /// </summary>
        public HtmlToPdfResult Convert(string url, ImageType imageType, int width, int height, AspectRatio aspectRatio, string username, string password)
        {
            var options = new List<string>();
            AddPageOptions(options, username, password);
            options.Add(url);
            return new HtmlToPdfResult(Run("wkhtmltopdf", options, ".pdf"));
        }

        public Stream ConvertToImage(string url)
        {
            List<string> options = ImageOptions("png");
            options.Add(url);
            return new MemoryStream(Run("wkhtmltoimage", options, ".png"));
        }

        public Stream ConvertToImage(string html, string baseUrl)
        {
            return WithHtmlFile(html, baseUrl, ConvertToImage);
        }

        /// <summary>
        /// Renders the page as SVG; the SVG is written to outputPath when one is given, and returned.
        /// </summary>
        public byte[] ConvertToSvg(string url, string outputPath)
        {
            List<string> options = ImageOptions("svg");
            options.Add(url);
            byte[] svg = Run("wkhtmltoimage", options, ".svg");
            if (!string.IsNullOrEmpty(outputPath))
                File.WriteAllBytes(outputPath, svg);
            return svg;
        }

        public byte[] ConvertToMhtml(string url, string outputPath)
        {
            throw new NotSupportedException("The WebKit tools here do not write MHTML.");
        }

        /// <summary>
        /// The options of wkhtmltoimage: the format and the viewport's width (the screen width the page is laid
        /// out on), then the page options.
        /// </summary>
        private List<string> ImageOptions(string format)
        {
            var options = new List<string> { "--format", format };
            if (WebKitViewPort.Width > 0)
                options.AddRange(new[] { "--width", WebKitViewPort.Width.ToString() });
            AddPageOptions(options, null, null);
            return options;
        }

        /// <summary>
        /// The options that load the page, shared by every output.
        /// </summary>
        private void AddPageOptions(List<string> options, string username, string password)
        {
            options.Add("--quiet");
            options.Add(EnableJavaScript ? "--enable-javascript" : "--disable-javascript");
            if (AdditionalDelay > 0)
                options.AddRange(new[] { "--javascript-delay", AdditionalDelay.ToString() });
            if (!string.IsNullOrEmpty(WindowStatus))
                options.AddRange(new[] { "--window-status", WindowStatus });
            if (!string.IsNullOrEmpty(username))
                options.AddRange(new[] { "--username", username, "--password", password ?? string.Empty });
            foreach (KeyValuePair<string, string> field in HttpPostFields ?? new HttpPostFieldCollection())
                options.AddRange(new[] { "--post", field.Key, field.Value });
            foreach (KeyValuePair<string, string> cookie in Cookies ?? new CookieCollection())
                options.AddRange(new[] { "--cookie", cookie.Key, cookie.Value });
            foreach (KeyValuePair<string, string> header in HttpRequestHeaders ?? new HttpRequestHeaderCollection())
                options.AddRange(new[] { "--custom-header", header.Key, header.Value });
            if (HttpRequestHeaders != null && HttpRequestHeaders.Count > 0)
                options.Add("--custom-header-propagation");
            if (ProxySettings != null && !string.IsNullOrEmpty(ProxySettings.HostName))
            {
                string credentials = string.IsNullOrEmpty(ProxySettings.UserName) ? string.Empty : ProxySettings.UserName + ":" + ProxySettings.Password + "@";
                options.AddRange(new[] { "--proxy", "http://" + credentials + ProxySettings.HostName + (ProxySettings.PortNumber > 0 ? ":" + ProxySettings.PortNumber : string.Empty) });
            }
            if (EnableOfflineMode)
                options.Add("--disable-local-file-access");
            if (!BackgroundColor.IsEmpty)
                options.AddRange(new[] { "--run-script", "document.documentElement.style.backgroundColor='" + ColorTranslator.ToHtml(BackgroundColor) + "';" });
            // Without the element the script fails with NoElement, which the tool reports as a warning.
            if (!string.IsNullOrEmpty(HtmlElementID))
                options.AddRange(new[] { "--log-level", "warn", "--debug-javascript", "--run-script", "(function(){var i='" + HtmlElementID.Replace("\\", "\\\\").Replace("'", "\\'") + "',e=document.getElementById(i);if(!e)throw new Error('" + NoElement + " \"'+i+'\"');document.body.innerHTML='';document.body.appendChild(e);})();" });
        }

        /// <summary>
        /// Writes the HTML to a temporary page, with its base address, for the converter to load.
        /// </summary>
        private T WithHtmlFile<T>(string html, string baseUrl, Func<string, T> convert)
        {
            string page = TempFile(".html");
            if (!string.IsNullOrEmpty(baseUrl))
                html = "<base href=\"" + baseUrl.Replace("\"", "&quot;") + "\">" + html;
            File.WriteAllText(page, html, Encoding.UTF8);
            try
            {
                return convert(page);
            }
            finally
            {
                File.Delete(page);
            }
        }

        private string TempFile(string extension)
        {
            string folder = string.IsNullOrEmpty(TempPath) ? Path.GetTempPath() : TempPath;
            string name = string.IsNullOrEmpty(TempFileName) ? Guid.NewGuid().ToString("N") : Path.GetFileNameWithoutExtension(TempFileName) + "-" + Guid.NewGuid().ToString("N");
            return Path.Combine(folder, name + extension);
        }

        /// <summary>
        /// Runs one of the tools into a temporary output file and returns the file's bytes.
        /// </summary>
        private byte[] Run(string tool, List<string> options, string extension)
        {
            string output = TempFile(extension);
            var start = new ProcessStartInfo(string.IsNullOrEmpty(WebKitPath) ? tool : Path.Combine(WebKitPath, tool))
            {
                Arguments = string.Join(" ", options.Concat(new[] { output }).Select(Quote)),
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
                CreateNoWindow = true
            };
            // No display is needed: Qt draws off screen.
            start.EnvironmentVariables["QT_QPA_PLATFORM"] = "offscreen";
            try
            {
                using (Process process = Process.Start(start))
                {
                    process.StandardOutput.ReadToEndAsync();
                    var errorText = process.StandardError.ReadToEndAsync();
                    if (!process.WaitForExit((int)Timeout.TotalMilliseconds))
                    {
                        process.Kill();
                        throw new TimeoutException(tool + " did not finish the conversion in time.");
                    }
                    // Only the tool's error lines: its warnings (such as Qt's about its runtime folder) are left out.
                    string errors = string.Join(" ", errorText.Result.Split('\n').Select(line => line.Trim())
                        .Where(line => line.StartsWith("Error:") || line.StartsWith("Exit with code")));
                    // A page with a broken resource still converts (the tool then ends with code 1).
                    if (!File.Exists(output) || new FileInfo(output).Length == 0)
                        throw new InvalidOperationException(tool + " failed (exit code " + process.ExitCode + "): " + errors);
                    int missing = errorText.Result.IndexOf(NoElement, StringComparison.Ordinal);
                    if (missing >= 0)
                        throw new InvalidOperationException(errorText.Result.Substring(missing).Split('\n')[0].Trim());
                }
                return File.ReadAllBytes(output);
            }
            finally
            {
                if (File.Exists(output))
                    File.Delete(output);
            }
        }

        private static string Quote(string argument)
        {
            if (argument.Length > 0 && argument.IndexOfAny(new[] { ' ', '\t', '"', '\'', '\\' }) < 0)
                return argument;
            var quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in argument)
            {
                if (c == '\\')
                {
                    backslashes++;
                    continue;
                }
                if (c == '"')
                    quoted.Append('\\', backslashes * 2 + 1);
                else
                    quoted.Append('\\', backslashes);
                backslashes = 0;
                quoted.Append(c);
            }
            quoted.Append('\\', backslashes * 2).Append('"');
            return quoted.ToString();
        }
    }
}
