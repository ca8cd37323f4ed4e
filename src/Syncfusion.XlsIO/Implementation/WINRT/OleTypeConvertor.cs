/*
 * Maps each kind of embedded object to a pair of program id and class id, held in one static table
 * that is filled once when the class is first used. Type turns each class id string into a Guid as
 * the table is built, so no string is parsed again at lookup time. GetGUID and ToOleString read
 * the two halves of the same pair. Both return an empty value for a kind with no entry instead of
 * throwing.
 */
using System;
using System.Collections.Generic;

namespace Syncfusion.XlsIO.Implementation.WINRT
{
    /// <summary>
    /// The program id and class id of the application of each kind of OLE object. The class ids of
    /// the OpenDocument and OpenOffice kinds are not recorded here (they are empty).
    /// </summary>
    internal static class OleTypeConvertor
    {
        /// <summary>
        /// Keys must be distinct, because a repeated kind would make the collection initializer's
        /// Add throw while the type is being initialized. A class id string that Guid cannot parse
        /// would fail initialization in the same way, and every later use of the class would then
        /// fail too.
        /// </summary>
        private static readonly Dictionary<OleObjectType, KeyValuePair<string, Guid>> s_types = new Dictionary<OleObjectType, KeyValuePair<string, Guid>>
        {
            { OleObjectType.AdobeAcrobatDocument, Type("AcroExch.Document", "B801CA65-A1FC-11D0-85AD-444553540000") },
            { OleObjectType.BitmapImage, Type("PBrush", "0003000A-0000-0000-C000-000000000046") },
            { OleObjectType.MediaClip, Type("MPlayer", "00022601-0000-0000-C000-000000000046") },
            { OleObjectType.Equation, Type("Equation.3", "0002CE02-0000-0000-C000-000000000046") },
            { OleObjectType.GraphChart, Type("MSGraph.Chart.8", "00020803-0000-0000-C000-000000000046") },
            { OleObjectType.Excel_97_2003_Worksheet, Type("Excel.Sheet.8", "00020820-0000-0000-C000-000000000046") },
            { OleObjectType.ExcelWorksheet, Type("Excel.Sheet.12", "00020830-0000-0000-C000-000000000046") },
            { OleObjectType.ExcelMacroWorksheet, Type("Excel.SheetMacroEnabled.12", "00020832-0000-0000-C000-000000000046") },
            { OleObjectType.ExcelBinaryWorksheet, Type("Excel.SheetBinaryMacroEnabled.12", "00020833-0000-0000-C000-000000000046") },
            { OleObjectType.ExcelChart, Type("Excel.Chart.8", "00020821-0000-0000-C000-000000000046") },
            { OleObjectType.MIDISequence, Type("MIDFile", "00022603-0000-0000-C000-000000000046") },
            { OleObjectType.OpenDocumentPresentation, Type("PowerPoint.OpenDocumentPresentation.12", null) },
            { OleObjectType.OpenDocumentSpreadsheet, Type("Excel.OpenDocumentSpreadsheet.12", null) },
            { OleObjectType.OpenDocumentText, Type("Word.OpenDocumentText.12", null) },
            { OleObjectType.OpenOfficeSpreadsheet1_1, Type("soffice.StarCalcDocument.6", null) },
            { OleObjectType.OpenOfficeText_1_1, Type("soffice.StarWriterDocument.6", null) },
            { OleObjectType.OpenOfficeSpreadsheet, Type("opendocument.CalcDocument.1", null) },
            { OleObjectType.OpenOfficeText, Type("opendocument.WriterDocument.1", null) },
            { OleObjectType.Package, Type("Package", "0003000C-0000-0000-C000-000000000046") },
            { OleObjectType.PowerPoint_97_2003_Presentation, Type("PowerPoint.Show.8", "64818D10-4F9B-11CF-86EA-00AA00B929E8") },
            { OleObjectType.PowerPointMacroPresentation, Type("PowerPoint.ShowMacroEnabled.12", "DC020317-E6E2-4A62-B9FA-B3EFE16626F4") },
            { OleObjectType.PowerPointPresentation, Type("PowerPoint.Show.12", "CF4F55F4-8F87-4D47-80BB-5808164BB3F8") },
            { OleObjectType.PowerPoint_97_2003_Slide, Type("PowerPoint.Slide.8", "64818D11-4F9B-11CF-86EA-00AA00B929E8") },
            { OleObjectType.PowerPointMacroSlide, Type("PowerPoint.SlideMacroEnabled.12", "3C18EAE4-BC25-4134-B7DF-1ECA1337DDDC") },
            { OleObjectType.PowerPointSlide, Type("PowerPoint.Slide.12", "048EB43E-2059-422F-95E0-557DA96038AF") },
            { OleObjectType.VideoClip, Type("AVIFile", "00022602-0000-0000-C000-000000000046") },
            { OleObjectType.VisioDrawing, Type("Visio.Drawing.11", "00021A14-0000-0000-C000-000000000046") },
            { OleObjectType.WaveSound, Type("SoundRec", "00020C01-0000-0000-C000-000000000046") },
            { OleObjectType.WordPadDocument, Type("WordPad.Document.1", "73FDDC80-AEA9-101A-98A7-00AA00374959") },
            { OleObjectType.Word_97_2003_Document, Type("Word.Document.8", "00020906-0000-0000-C000-000000000046") },
            { OleObjectType.WordMacroDocument, Type("Word.DocumentMacroEnabled.12", "18A06B6B-2F3F-4E2B-A611-52BE631B2D22") },
            { OleObjectType.WordDocument, Type("Word.Document.12", "F4754C9B-64F5-4B40-8AF4-679732AC0607") },
        };

        /// <summary>
        /// A null class id becomes Guid.Empty, so GetGUID gives the same value for the kinds listed
        /// with null as for a kind missing from the table. Callers cannot tell those cases apart by
        /// the Guid alone.
        /// </summary>
        private static KeyValuePair<string, Guid> Type(string progId, string classId)
        {
            return new KeyValuePair<string, Guid>(progId, classId == null ? Guid.Empty : new Guid(classId));
        }

        /// <summary>
        /// The class id of the application of a kind of object (empty for an undefined kind).
        /// </summary>
        internal static Guid GetGUID(OleObjectType type)
        {
            KeyValuePair<string, Guid> value;
            // TryGetValue keeps an unlisted enum value from raising KeyNotFoundException; it falls
            // back to Guid.Empty instead.
            return s_types.TryGetValue(type, out value) ? value.Value : Guid.Empty;
        }

        /// <summary>
        /// The program id of a kind of object (empty for an undefined kind).
        /// </summary>
        internal static string ToOleString(OleObjectType type)
        {
            KeyValuePair<string, Guid> value;
            // Every listed kind has a non-null program id, so this returns string.Empty for an
            // unlisted kind and never null.
            return s_types.TryGetValue(type, out value) ? value.Key : string.Empty;
        }
    }
}
