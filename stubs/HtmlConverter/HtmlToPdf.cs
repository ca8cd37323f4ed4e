// Stand-in for the HTML-to-PDF settings and result types of the converter library (not served): the
// values the WebKit converter passes on to the renderer, and the PDF it hands back.
using System;
using System.Collections.Generic;
using System.IO;

namespace Syncfusion.Pdf.HtmlToPdf
{
    /// <summary>
    /// The PDF that a conversion produced.
    /// </summary>
    public class HtmlToPdfResult
    {
        private readonly byte[] document;

        internal HtmlToPdfResult(byte[] document)
        {
            this.document = document;
        }

        /// <summary>
        /// Writes the PDF to the stream.
        /// </summary>
        public void Save(Stream stream)
        {
            stream.Write(document, 0, document.Length);
        }
    }

    /// <summary>
    /// Settings of the generated table of contents.
    /// </summary>
    public class HtmlToPdfToc
    {
        /// <summary>
        /// The heading of the table of contents page.
        /// </summary>
        public string Title { get; set; }
    }

    /// <summary>
    /// Form fields sent with the page request, by name.
    /// </summary>
    public class HttpPostFieldCollection : Dictionary<string, string>
    {
    }

    /// <summary>
    /// Extra HTTP headers sent with every request of the page, by name.
    /// </summary>
    public class HttpRequestHeaderCollection : Dictionary<string, string>
    {
    }

    /// <summary>
    /// Cookies sent with the page request, by name.
    /// </summary>
    public class CookieCollection : Dictionary<string, string>
    {
    }

    /// <summary>
    /// The CSS media type the page is laid out for.
    /// </summary>
    public enum MediaType
    {
        Screen,
        Print
    }

    /// <summary>
    /// The proxy server the renderer goes through.
    /// </summary>
    public class WebKitProxySettings
    {
        public string HostName { get; set; }

        public int PortNumber { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
