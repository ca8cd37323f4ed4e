/*
 * Saves formula cell addresses as XML in the workbook's custom XML parts, and on load reads them
 * back to re-parse those formulas. SaveFormulaCellsInXML adds one CellAddress element per parsed
 * formula to FormulaCellsList. CreateXMLFile turns an element into UTF-8 bytes and rebuilds the
 * custom parts with that calc chain first. ReadCalcChainXMLElements opens the saved package as a
 * zip and uses ZipArchiveExt to find customXml/item1.xml. It re-parses each listed cell, or uses
 * ParseXLSFormatFormulas when that item is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Syncfusion.Compression.Zip;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.XlsIO;

namespace Syncfusion.UI.Xaml.Spreadsheet.Helpers
{
    internal class ZipArchiveExt : ZipArchive
    {
        /// <summary>
        /// Maps the labels Workbook, CalcChain and Custom to package item names, and stays empty
        /// until GetAllRelation runs.
        /// </summary>
        internal Dictionary<string, string> XMLItems = new Dictionary<string, string>();

        /// <summary>
        /// Keys are added with Dictionary.Add, so at most one item may match each prefix, because a
        /// repeated key throws ArgumentException.
        /// </summary>
        internal void GetAllRelation()
        {
            foreach (ZipArchiveItem item in Items)
            {
                string itemName = item.ItemName;
                string[] key = { "Workbook", "CalcChain", "Custom" };
                if (itemName.StartsWith("xl/workbook"))
                {
                    XMLItems.Add(key[0], itemName);
                }
                else if (itemName.StartsWith("xl/calcChain"))
                {
                    XMLItems.Add(key[1], itemName);
                }
                else if (itemName.StartsWith("customXml/item1.xml"))
                {
                    XMLItems.Add(key[2], itemName);
                }
            }
        }

    }
    internal static class CustomXmlPartExt
    {
        /// <summary>
        /// Appends to FormulaCellsList without clearing it, so entries already present stay ahead
        /// of the new ones.
        /// </summary>
        internal static void SaveFormulaCellsInXML(this WeltaTro weltaTro)
        {
            var sheetItem = FormulaEngine.GetSheetFamilyItem(weltaTro.ActiveGrid);

            foreach (string id in weltaTro.ParsedFormulas.Keys)
            {
                var sheetToken = weltaTro.ActiveGrid.FormulaEngine.SheetToken(id);
                var sheetName = sheetItem.GetSheetNameForToken(sheetToken).ToString();
                XElement cellAddress = new XElement("CellAddress");
                var row = weltaTro.ActiveGrid.FormulaEngine.RowIndex(id);
                // The cell reference is the column letters followed by the row, so column label C
                // and row 5 give r="C5".
                var sequench = GridRangeInfo.GetAlphaLabel(weltaTro.ActiveGrid.FormulaEngine.ColumnIndex(id)) + row;
                XAttribute rowElement = new XAttribute("r", sequench);
                // Despite the attribute's use, i holds the sheet's name, and the reader looks the
                // sheet up by this name.
                XAttribute sheetIndexAttribute = new XAttribute("i", sheetName);
                cellAddress.Add(rowElement);
                cellAddress.Add(sheetIndexAttribute);
                weltaTro.FormulaCellsList.Add(cellAddress);
            }
        }

        internal static void CreateXMLFile(this WeltaTro weltaTro, XElement formulaCells)
        {
            var stream = CreateXMLFile(formulaCells);
            var customXmlParts = weltaTro.ActiveSheet.Workbook.CustomXmlparts;
            // The calc chain goes first (customXml/item1.xml, the part read on load); the workbook's
            // other parts are kept after it, and a calc chain saved before is replaced.
            var otherParts = customXmlParts.Where(part => part.Id != "SpreadsheetCalcChain" && !IsCalcChain(part.Data)).ToList();
            customXmlParts.Clear();
            customXmlParts.Add("SpreadsheetCalcChain").Data = stream;
            foreach (var part in otherParts)
            {
                customXmlParts.Add(part.Id).Data = part.Data;
            }
        }

        /// <summary>
        /// True only when the bytes parse as XML with a FormulaCells root. Null or malformed data
        /// gives false, and only XmlException is caught.
        /// </summary>
        private static bool IsCalcChain(byte[] data)
        {
            try
            {
                return data != null && XDocument.Load(new MemoryStream(data)).Root.Name == "FormulaCells";
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
        }

        private static byte[] CreateXMLFile(XElement formulaCells)
        {
            // The declaration sets version 1.0, UTF-8 and standalone, and formulaCells becomes the
            // document root.
            XDocument xDocument = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), formulaCells);

            var memoryStream = new MemoryStream();
            xDocument.Save(memoryStream);
            return memoryStream.ToArray();
        }

        internal static void ReadCalcChainXMLElements(this WeltaTro weltaTro, Stream mStream)
        {
            ZipArchiveExt zipArchiveExt = new ZipArchiveExt();
            zipArchiveExt.Open(mStream, false);
            zipArchiveExt.GetAllRelation();
            if (!(zipArchiveExt.XMLItems != null))
            {
                return;
            }
            if (zipArchiveExt.XMLItems.ContainsKey("Custom") && zipArchiveExt.XMLItems["Custom"] != null)
            {
                // Entries are handled in document order. Each cell's current value on the named
                // sheet is passed to ParseCalcChainFormulas together with its address.
                foreach (var item in XDocument.Parse((XElement.Load(zipArchiveExt[zipArchiveExt.XMLItems["Custom"]].DataStream).ToString())).Root.Elements())
                {
                    // The first element without the expected attributes stops processing, so any later entries
                    // are not parsed.
                    if (!item.HasAttributes || item.Attribute("r") == null || item.Attribute("i") == null)
                    {
                        return;
                    }
                    var sequench = item.Attribute("r").Value.ToString();
                    var sheetName = item.Attribute("i").Value.ToString();

                    var sheetIndex = FormulaHelper.GetGrid(weltaTro, sheetName);
                    // A sheet name with no matching grid stops processing of this entry and all
                    // later ones.
                    if (sheetIndex == null)
                    {
                        return;
                    }
                    FormulaHelper.ParseCalcChainFormulas(weltaTro, sheetIndex, sequench, sheetIndex.Worksheet[sequench].Value);
                }
            }
            else
            {
                // Without a custom item1 part, formulas are parsed by the XLS-format path instead.
                FormulaHelper.ParseXLSFormatFormulas(weltaTro);
            }
            zipArchiveExt.Dispose();
        }
    }
}
