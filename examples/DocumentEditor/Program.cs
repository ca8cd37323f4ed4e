// Reads a document in the editor's JSON form and writes it as .docx, as the editor does when a
// document is saved as Word: DocxExporting builds the document model, which saves itself.
// Usage: DocumentEditor.Example <document.json> [<output.docx>]
using System;
using System.IO;
using Syncfusion.Blazor.DocumentEditor;
using Syncfusion.DocIO;

internal static class Program
{
    private static int Main(string[] args)
    {
        if (args.Length < 1 || args.Length > 2)
        {
            Console.Error.WriteLine("usage: DocumentEditor.Example <document.json> [<output.docx>]");
            return 2;
        }
        string input = args[0];
        string output = args.Length > 1 ? args[1] : Path.ChangeExtension(input, ".docx");
        MemoryStream docx = new MemoryStream();
        try
        {
            Syncfusion.DocIO.DLS.WordDocument document = new DocxExporting().ConvertSfdtToDocIO(File.ReadAllText(input));
            document.Save(docx, FormatType.Docx);
        }
        catch (Exception e)
        {
            // Nothing is written for a document that cannot be read.
            Console.Error.WriteLine(input + (e is IOException || e is UnauthorizedAccessException ? ": cannot be read (" : ": not a valid document (") + e.GetType().Name + ": " + e.Message + ")");
            return 1;
        }
        try
        {
            File.WriteAllBytes(output, docx.ToArray());
        }
        catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
        {
            Console.Error.WriteLine(output + ": cannot be written (" + e.GetType().Name + ": " + e.Message + ")");
            return 1;
        }
        Console.WriteLine("wrote " + output);
        return 0;
    }
}
