using System;
using System.Text;
using System.Drawing;
using System.IO;
using Syncfusion.HtmlConverter;
using Syncfusion.Pdf.HtmlToPdf;

namespace Syncfusion.WebKitHtmlConverter
{
    /// <summary>
    /// This class converts the specified url or html to a PDF document using the WebKit Html rendering engine. 
    /// </summary>
    /// <seealso cref="WebKitHtmlConverter"/>
    public class WebKitHtmlConverter
    {
        /// <summary>
        /// This class keeps no state of its own. Each property forwards to this inner converter, so
        /// any value set here stays in effect for every later conversion made through the same
        /// instance.
        /// </summary>
        private HtmlConverter.HtmlConverter htmlConverter;

        /// <summary>
        /// Gets or sets the path to location where the wkhtmltopdf library is located on the file system.
        /// </summary>
        public string WebKitPath
        {
            get { return htmlConverter.WebKitPath; }
            // WebKitPath is only passed on here; it is neither checked nor resolved at this point.
            set { htmlConverter.WebKitPath = value; }
        }

        /// <summary>
        /// Gets or sets the size of the HTML viewport,i.e., the screen size of a virtual device. 
        /// </summary>
        public Size WebKitViewPort
        {
            get { return htmlConverter.WebKitViewPort; }
            // Like the other properties, the viewport is only stored on the inner converter and is
            // used by the next conversion.
            set { htmlConverter.WebKitViewPort = value; }
        }

        /// <summary>
        /// Gets or sets whether to enable hyperlinks in the converter output.
        /// </summary>
        public bool EnableHyperlinks
        {
            get { return htmlConverter.EnableHyperlinks; }
            set { htmlConverter.EnableHyperlinks = value; }
        }

        /// <summary>
        /// Gets or sets whether to allow WebKit to run Javascript embedded inside the HTML page.
        /// </summary>
        public bool EnableJavaScript
        {
            get { return htmlConverter.EnableJavaScript; }
            set { htmlConverter.EnableJavaScript = value; }
        }

        /// <summary>
        /// Gets or Sets the amount of additional delay.
        /// </summary>
        public int AdditionalDelay
        {
            get { return htmlConverter.AdditionalDelay; }
            set { htmlConverter.AdditionalDelay = value; }
        }

        /// <summary>
        /// Gets or sets the path for the temporary file being used. 
        /// </summary>
        public string TempPath
        {
            get { return htmlConverter.TempPath; }
            set { htmlConverter.TempPath = value; }
        }

        /// <summary>
        /// Gets or sets whether to include bookmarks in the converter output.
        /// </summary>
        public bool EnableBookmarks
        {
            get { return htmlConverter.EnableBookmarks; }
            set { htmlConverter.EnableBookmarks = value; }
        }

        /// <summary>
        /// Gets or sets whether to generate a table of contents.
        /// </summary>
        public bool EnableToc
        {
            get { return htmlConverter.EnableToc; }
            set { htmlConverter.EnableToc = value; }
        }

        /// <summary>
        /// Gets or sets the table of content settings.
        /// </summary>
        public HtmlToPdfToc Toc
        {
            get { return htmlConverter.Toc; }
            // The Toc settings are passed on as given, separately from the EnableToc switch.
            set { htmlConverter.Toc = value; }
        }

        /// <summary>
        /// Gets or sets the collection of HTTP POST fields.
        /// </summary>
        public HttpPostFieldCollection HttpPostFields
        {
            get { return htmlConverter.HttpPostFields; }
            // The collection is passed on as given, so later changes to it reach the inner
            // converter.
            set { htmlConverter.HttpPostFields = value; }
        }

        /// <summary>
        /// Gets or sets the window status value that will be used by WebKit to determine when the page has completed loading. 
        /// </summary>
        public string WindowStatus
        {
            get { return htmlConverter.WindowStatus; }
            set { htmlConverter.WindowStatus = value; }
        }

        /// <summary>
        /// Gets or sets the cookie collection.
        /// </summary>
        public CookieCollection Cookies
        {
            get { return htmlConverter.Cookies; }
            // The cookie collection is passed on as given, so later changes to it reach the inner
            // converter.
            set { htmlConverter.Cookies = value; }
        }

        /// <summary>
        /// Gets or sets whether to enable HTML form in the converter output.
        /// </summary>
        public bool EnableForm
        {
            get { return htmlConverter.EnableForm; }
            set { htmlConverter.EnableForm = value; }
        }

        /// <summary>
        /// Gets or Sets whether the table header has to be repeated on each PDF page when viewport height exceeds 8 times the default height.
        /// </summary>
        public bool EnableRepeatTableHeader
        {
            get { return htmlConverter.EnableRepeatTableHeader; }
            set { htmlConverter.EnableRepeatTableHeader = value; }
        }

        /// <summary>
        /// Gets or Sets whether the table footer has to be repeated on each PDF page when viewport height exceeds 8 times the default height.
        /// </summary>
        public bool EnableRepeatTableFooter
        {
            get { return htmlConverter.EnableRepeatTableFooter; }
            set { htmlConverter.EnableRepeatTableFooter = value; }
        }

        /// <summary>
        /// Gets or sets the media type for the HTML conversion. 
        /// </summary>
        public MediaType MediaType
        {
            get { return htmlConverter.MediaType; }
            set { htmlConverter.MediaType = value; }
        }

        /// <summary>
        /// Gets or sets the proxy server settings.
        /// </summary>
        public WebKitProxySettings ProxySettings
        {
            get { return htmlConverter.ProxySettings; }
            set { htmlConverter.ProxySettings = value; }
        }

        /// <summary>
        /// Gets or sets whether to enable offline mode in the converter output.
        /// </summary>
        public bool EnableOfflineMode
        {
            get { return htmlConverter.EnableOfflineMode; }
            set { htmlConverter.EnableOfflineMode = value; }
        }

        /// <summary>
        /// Gets or sets a temporary file name to be used for storing the file while conversion being in process.
        /// </summary>
        public string TempFileName
        {
            get { return htmlConverter.TempFileName; }
            set { htmlConverter.TempFileName = value; }
        }

        /// <summary>
        /// Gets or sets the default background color for the partial CSS converter output.
        /// </summary>
        public Color BackgroundColor
        {
            get { return htmlConverter.BackgroundColor; }
            set { htmlConverter.BackgroundColor = value; }
        }

        /// <summary>
        /// Gets or sets the HTTP request header collection.
        /// </summary>
        public HttpRequestHeaderCollection HttpRequestHeaders
        {
            get { return htmlConverter.HttpRequestHeaders; }
            // The header collection is passed on as given, so later changes to it reach the inner
            // converter.
            set { htmlConverter.HttpRequestHeaders = value; }
        }

        ///<summary>
        /// Creates an instance of the WebKitHtmlConverter class.
        /// </summary>
        public WebKitHtmlConverter()
        {
            // The rendering engine is fixed to WebKit when the instance is created, and every
            // setting below reads and writes this inner converter.
            htmlConverter = new HtmlConverter.HtmlConverter(HtmlRenderingEngine.WebKit);
        }

        /// <summary>
        /// Converts a specified URL to a PDF document. 
        /// </summary>
        /// <param name="url">The url of the web page to convert.</param>
        /// <param name="width">The width of the html content in the PDF.</param>
        /// <param name="height">The height of the html content in the PDF.</param>
        /// <seealso cref="Convert(string,int,int)"/>
        public HtmlToPdfResult Convert(string url, int width, int height)
        {
            // Image type Jpeg and aspect ratio Ratio11 are fixed for every PDF overload; callers
            // choose only width and height.
            return htmlConverter.Convert(url, ImageType.Jpeg, width, height, AspectRatio.Ratio11);
        }

        /// <summary>
        /// Converts the specified html to a PDF document. 
        /// </summary>
        /// <param name="html">The source html.</param>
        /// <param name="baseUrl">Base URL for the file if it contains relative paths.</param>
        /// <param name="width">The width of the html content in the PDF.</param>
        /// <param name="height">The height of the html content in the PDF.</param>
        ///<see cref="Convert(string,string,int,int)"/>
        public HtmlToPdfResult Convert(string html, string baseUrl, int width, int height)
        {
            // Same fixed Jpeg image type and Ratio11 aspect ratio as the URL overload.
            return htmlConverter.Convert(html, baseUrl, ImageType.Jpeg, width, height, AspectRatio.Ratio11);
        }

        /// <summary>
        /// Converts a specified URL to a PDF document. 
        /// </summary>
        /// <param name="url">The url of the web page to convert.</param>
        /// <param name="width">The width of the html content in the PDF.</param>
        /// <param name="height">The height of the html content in the PDF.</param>
        /// <param name="username">The user name used for authentication.</param>
        /// <param name="password">The password used for authentication.</param>
        /// <seealso cref="Convert(string,int,int,string,string)"/>
        public HtmlToPdfResult Convert(string url, int width, int height, string username, string password)
        {
            // The credentials are passed straight to the inner converter with each call and are
            // not stored on this instance.
            return htmlConverter.Convert(url, ImageType.Jpeg, width, height, AspectRatio.Ratio11, username, password);
        }

        /// <summary>
        /// Converts the specified partial html content from the web page to PDF.
        /// </summary>
        /// <param name="url">The URL of the web page to convert.</param>
        /// <param name="htmlElementID">The id of the html element starting from which the partial html content is to be converted.</param>
        /// <param name="width">The width of the html content in the PDF.</param>
        /// <param name="height">The height of the html content in the PDF.</param>
        /// <seealso cref="ConvertPartialHtml(string,string,int,int)"/>
        public HtmlToPdfResult ConvertPartialHtml(string url, string htmlElementID, int width, int height)
        {
            // The element id is set on the shared inner converter only for this call; the previous
            // value is restored afterwards, so later whole-page conversions made through this
            // instance are not limited to the element.
            string previousElementID = htmlConverter.HtmlElementID;
            htmlConverter.HtmlElementID = htmlElementID;
            try
            {
                return htmlConverter.Convert(url, ImageType.Jpeg, width, height, AspectRatio.Ratio11);
            }
            finally
            {
                htmlConverter.HtmlElementID = previousElementID;
            }
        }

        /// <summary>
        /// Converts the specified partial html content from the given html string to PDF.
        /// </summary>
        /// <param name="html">The source html.</param>
        /// <param name="baseUrl">Base URL for the file if it contains relative paths.</param>
        /// <param name="htmlElementID">The id of the html element starting from which the partial html content is to be converted.</param>
        /// <param name="width">The width of the html content in the PDF.</param>
        /// <param name="height">The height of the html content in the PDF.</param>
        /// <seealso cref="ConvertPartialHtml(string,string,string,int,int)"/>
        public HtmlToPdfResult ConvertPartialHtml(string html, string baseUrl, string htmlElementID, int width, int height)
        {
            // As above, the element id is set for this call only.
            string previousElementID = htmlConverter.HtmlElementID;
            htmlConverter.HtmlElementID = htmlElementID;
            try
            {
                return htmlConverter.Convert(html, baseUrl, ImageType.Jpeg, width, height, AspectRatio.Ratio11);
            }
            finally
            {
                htmlConverter.HtmlElementID = previousElementID;
            }
        }

        /// <summary>
        /// Converts the specified partial html content from the web page to PDF.
        /// </summary>
        /// <param name="url">The URL of the web page to convert.</param>
        /// <param name="htmlElementID">The id of the html element starting from which the partial  HTML content is to be converted.</param>
        /// <param name="width">The width of the html content in the PDF.</param>
        /// <param name="height">The height of the html content in the PDF.</param>
        /// <param name="username">The user name used for authentication.</param>
        /// <param name="password">The password used for authentication.</param>
        /// <seealso cref="ConvertPartialHtml(string,string,int,int,string,string)"/>
        public HtmlToPdfResult ConvertPartialHtml(string url, string htmlElementID, int width, int height, string username, string password)
        {
            // As above, the element id is set for this call only.
            string previousElementID = htmlConverter.HtmlElementID;
            htmlConverter.HtmlElementID = htmlElementID;
            try
            {
                return htmlConverter.Convert(url, ImageType.Jpeg, width, height, AspectRatio.Ratio11, username, password);
            }
            finally
            {
                htmlConverter.HtmlElementID = previousElementID;
            }
        }

        /// <summary>
        /// Converts a specified URL to a image. 
        /// </summary>
        /// <param name="url">The url of the web page.</param>
        public Image[] ConvertToImage(string url)
        {

            Stream stream = htmlConverter.ConvertToImage(url);
            // The array always holds exactly one image, however long the page is.
            Image[] imgArray = new Image[1];
            // GDI+ keeps reading from the source stream for the lifetime of the image, so the
            // stream is left open here and must not be disposed while the image is in use.
            imgArray[0] = Image.FromStream(stream);

            return imgArray;
        }

        /// <summary>
        /// Converts a specified HTML string to a image.
        /// </summary>
        /// <param name="url">The html string</param>
        /// <param name="baseurl">Base URL for the file if it contains relative paths.</param>
        public Image[] ConvertToImage(string url, string baseurl)
        {
            // Despite its name, the first argument is the HTML text, and baseurl resolves its
            // relative paths.
            Stream stream = htmlConverter.ConvertToImage(url, baseurl);
            Image[] imgArray = new Image[1];
            // Like the URL overload, the stream stays open because the image depends on it.
            imgArray[0] = Image.FromStream(stream);
            return imgArray;
        }

        /// <summary>
        /// Converts a specified partial HTML to a image. 
        /// </summary>
        /// <param name="url">The url of the web page.</param>
        /// <param name="htmlElementID">The id of the html element starting from which the partial html content is to be converted.</param>
        public Image[] ConvertPartialHtmlToImage(string url, string htmlElementID)
        {
            // The id is set on the inner converter for this conversion only.
            string previousElementID = htmlConverter.HtmlElementID;
            htmlConverter.HtmlElementID = htmlElementID;
            Stream stream;
            try
            {
                stream = htmlConverter.ConvertToImage(url);
            }
            finally
            {
                htmlConverter.HtmlElementID = previousElementID;
            }
            Image[] imgArray = new Image[1];
            // The stream stays open because the image still reads from it.
            imgArray[0] = Image.FromStream(stream);
            return imgArray;
        }

        /// <summary>
        /// Converts a specified partial HTML string to a image.
        /// </summary>
        /// <param name="url">The html string</param>
        /// <param name="baseurl">Base URL for the file if it contains relative paths.</param>
        ///  <param name="htmlElementID">The id of the html element starting from which the partial html content is to be converted.</param>
        public Image[] ConvertPartialHtmlToImage(string url, string baseurl, string htmlElementID)
        {
            // The id is set on the inner converter for this conversion only.
            string previousElementID = htmlConverter.HtmlElementID;
            htmlConverter.HtmlElementID = htmlElementID;
            Stream stream;
            try
            {
                // The first argument is the HTML text, not a page address.
                stream = htmlConverter.ConvertToImage(url, baseurl);
            }
            finally
            {
                htmlConverter.HtmlElementID = previousElementID;
            }
            Image[] imgArray = new Image[1];
            // The stream stays open because the image still reads from it.
            imgArray[0] = Image.FromStream(stream);
            return imgArray;
        }

        /// <summary>
        /// Converts a specified URL to a SVG image. 
        /// </summary>
        /// <param name="url">The url of the web page to convert.</param>
        /// <param name="outputPath">The path of the file to be saved.</param>
        public void ConvertToSvg(string url, string outputPath)
        {
            // The SVG is written to outputPath by the inner converter; its return value is not
            // used here.
            htmlConverter.ConvertToSvg(url, outputPath);
        }


        /// <summary> 
        /// Converts a specified URL to a SVG image.
        /// </summary>
        /// <param name="url">The URL of the web page to convert.</param>
        /// <param name="outputStream">The stream instance where the output file will be written.</param>
        public void ConvertToSvg(string url, Stream outputStream)
        {
            // An empty output path makes the inner converter hand back the SVG bytes instead of a
            // file path target; the bytes are then copied into the caller's stream.
            byte[] buffer = htmlConverter.ConvertToSvg(url, string.Empty);
            outputStream.Write(buffer, 0, buffer.Length);
            // Rewinding lets the caller read the result at once, so the stream must be seekable.
            // The data is written at the stream's current position, but the position is then reset
            // to zero, not to where the write began.
            outputStream.Position = 0;
        }

        /// <summary> 
        /// Converts a specified partial HTML of a URL to a SVG image. 
        /// </summary>
        /// <param name="url">The url of the web page to convert.</param>
        /// <param name="htmlElementID">The id of the html element starting from which the partial html content is to be converted.</param> 
        /// <param name="outputPath">The path of the file to be saved.</param>
        public void ConvertPartialHtmlToSvg(string url, string htmlElementID, string outputPath)
        {
            // The id is set on the inner converter for this conversion only.
            string previousElementID = htmlConverter.HtmlElementID;
            htmlConverter.HtmlElementID = htmlElementID;
            try
            {
                htmlConverter.ConvertToSvg(url, outputPath);
            }
            finally
            {
                htmlConverter.HtmlElementID = previousElementID;
            }
        }

        /// <summary>
        /// Converts a specified partial HTML of a URL to a SVG image.
        /// </summary>
        /// <param name="url">The URL of the web page to convert.</param>
        /// <param name="htmlElementID">The id of the html element starting from which the partial html content is to be converted.</param> 
        /// <param name="outputStream">The stream instance where the output file will be written.</param>
        public void ConvertPartialHtmlToSvg(string url, string htmlElementID, Stream outputStream)
        {
            // The id is set on the inner converter for this conversion only.
            string previousElementID = htmlConverter.HtmlElementID;
            htmlConverter.HtmlElementID = htmlElementID;
            byte[] buffer;
            try
            {
                // Same empty path rule as the whole-page stream overload: the SVG comes back as a
                // byte array.
                buffer = htmlConverter.ConvertToSvg(url, string.Empty);
            }
            finally
            {
                htmlConverter.HtmlElementID = previousElementID;
            }
            outputStream.Write(buffer, 0, buffer.Length);
            // Requires a seekable stream; the position is set to zero, not to the start of the
            // written data.
            outputStream.Position = 0;
        }

        /// <summary>
        /// Converts a specified URL to a MHTML. 
        /// </summary>
        /// <param name="url">The url of the web page to convert.</param>
        /// <param name="outputPath">The path of the file to be saved.</param>
        public void ConvertToMhtml(string url, string outputPath)
        {
            // The MHTML is written to outputPath by the inner converter; its return value is not
            // used here.
            htmlConverter.ConvertToMhtml(url, outputPath);
        }

        /// <summary>
        /// Converts a specified URL to a MHTML. 
        /// </summary>
        /// <param name="url">The url of the web page to convert.</param> 
        /// <param name="outputStream">The stream instance where the output file will be written.</param>
        public void ConvertToMhtml(string url, Stream outputStream)
        {
            // An empty output path returns the MHTML as bytes, which are copied into the caller's
            // stream.
            byte[] buffer = htmlConverter.ConvertToMhtml(url, string.Empty);
            outputStream.Write(buffer, 0, buffer.Length);
            // Requires a seekable stream; the caller reads the result from position zero.
            outputStream.Position = 0;
        }
    }

}
