// Converts an HTML file or URL through the WebKit converter, as a program calls it: the page to PDF and to
// SVG, and the element of the given id to a PNG image; prints each file it wrote.
// Usage: mono HtmlConverter.Example.exe <page.html|URL> <element id> [<output name>]
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Syncfusion.WebKitHtmlConverter;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 2 || args.Length > 3)
        {
            Console.Error.WriteLine("usage: HtmlConverter.Example <page.html|URL> <element id> [<output name>]");
            return 2;
        }
        // A page without an address's scheme is a file, which must be there: the tool takes a missing one for
        // a host name or a blank page.
        if (!args[0].Contains("://") && !File.Exists(args[0]))
        {
            Console.Error.WriteLine(args[0] + ": no such file");
            return 1;
        }
        string page = File.Exists(args[0]) ? Path.GetFullPath(args[0]) : args[0];
        string name = args.Length > 2 ? args[2] : "page";
        var converter = new WebKitHtmlConverter();
        try
        {
            // Each output is made in memory first and then written, so that one that cannot be written (a folder
            // that is not there, an id holding "/") is reported.
            var pdf = new MemoryStream();
            converter.Convert(page, 0, 0).Save(pdf);
            if (!Write(name + ".pdf", pdf))
                return 1;
            Console.WriteLine("wrote " + name + ".pdf");

            var svg = new MemoryStream();
            converter.ConvertToSvg(page, svg);
            if (!Write(name + ".svg", svg))
                return 1;
            Console.WriteLine("wrote " + name + ".svg");

            // The element of the given id alone, as an image.
            Image element = converter.ConvertPartialHtmlToImage(page, args[1])[0];
            var png = new MemoryStream();
            element.Save(png, ImageFormat.Png);
            if (!Write(name + "-" + args[1] + ".png", png))
                return 1;
            Console.WriteLine("wrote " + name + "-" + args[1] + ".png (" + element.Width + "x" + element.Height + ")");
        }
        catch (InvalidOperationException e)
        {
            Console.Error.WriteLine(args[0] + ": " + e.Message);
            return 1;
        }
        return 0;
    }

    private static bool Write(string output, MemoryStream content)
    {
        try
        {
            File.WriteAllBytes(output, content.ToArray());
            return true;
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            Console.Error.WriteLine(output + ": cannot be written (" + e.GetType().Name + ": " + e.Message + ")");
            return false;
        }
    }
}
