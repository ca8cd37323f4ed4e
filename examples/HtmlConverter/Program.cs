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
            var result = converter.Convert(page, 0, 0);
            using (var pdf = File.Create(name + ".pdf"))
                result.Save(pdf);
            Console.WriteLine("wrote " + name + ".pdf");

            converter.ConvertToSvg(page, name + ".svg");
            Console.WriteLine("wrote " + name + ".svg");

            // Last: the element's id stays set on the converter for its later conversions.
            Image element = converter.ConvertPartialHtmlToImage(page, args[1])[0];
            element.Save(name + "-" + args[1] + ".png", ImageFormat.Png);
            Console.WriteLine("wrote " + name + "-" + args[1] + ".png (" + element.Width + "x" + element.Height + ")");
        }
        catch (InvalidOperationException e)
        {
            Console.Error.WriteLine(args[0] + ": " + e.Message);
            return 1;
        }
        return 0;
    }
}
