/*
 * Records where a spreadsheet's formula cells are and keeps that list as a custom XML part of the
 * workbook, then reads it back on load so those formulas can be parsed again.
 * SaveFormulaCellsInXML adds one element per parsed formula to the spreadsheet's FormulaCellsList.
 * CreateXMLFile turns an element into UTF-8 bytes and stores them as the workbook's only custom
 * XML part. ReadCalcChainXMLElements opens the saved package as a zip and uses ZipArchiveExt to
 * find that part. It re-parses each listed cell, or falls back to ParseXLSFormatFormulas when no
 * such part exists.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Syncfusion.Compression.Zip;
using System.IO;
using System.Threading.Tasks;
using Syncfusion.Windows.Forms.CellGrid;
using Syncfusion.XlsIO;

#nullable disable

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    internal static class CustomXmlPartExt
    {
        /// <summary>
        /// Collects the formula cells of the spreadsheet as xml elements.
        /// </summary>
        internal static void SaveFormulaCellsInXML(this Spreadsheet weltaTro)
        {
            // The sheet family item maps a sheet token taken from a tokenized reference back to
            // its sheet name.
            GridSheetFamilyItem sheetFamilyItem = FormulaEngine.GetSheetFamilyItem(weltaTro.ActiveGrid);
            // Each key is a tokenized cell reference, and each one yields an element whose
            // attribute r holds the address and whose attribute i holds the sheet name.
            foreach (string tokenizedString in weltaTro.ParsedFormulas.Keys)
            {
                string token = weltaTro.ActiveGrid.FormulaEngine.SheetToken(tokenizedString);
                string gridname = sheetFamilyItem.GetSheetNameForToken(token).ToString();

                XElement formula = new XElement(name: "CellAddress");
                int RowIndex = weltaTro.ActiveGrid.FormulaEngine.RowIndex(tokenizedString);
                // The address is the column's alpha label followed by the row number, so a label
                // "C" and row 5 give "C5".
                string cellAddress = GridRangeInfo.GetAlphaLabel(weltaTro.ActiveGrid.FormulaEngine.ColumnIndex(tokenizedString)) + RowIndex;
                XAttribute customXmlPath = new XAttribute(name: "r", value: cellAddress);
                XAttribute Index = new XAttribute(name: "i", value: gridname);
                formula.Add(customXmlPath);
                formula.Add(Index);
                weltaTro.FormulaCellsList.Add(formula);
            }
        }
            /// <summary>
            /// Stores Formula cells details in customXMLParts.
            /// </summary>
            internal static void CreateXMLFile(this Spreadsheet weltaTro, XElement formulaCells)
        {
            // Clearing first means the workbook always holds just this one custom part after the
            // call.
            byte[] mdata = CreateXMLFile(formulaCells);
            (weltaTro.ActiveSheet as ITabSheet).Workbook.CustomXmlparts.Clear();
            (weltaTro.ActiveSheet as ITabSheet).Workbook.CustomXmlparts.Add("SpreadsheetCalcChain").Data = mdata;
        }

        /// <summary>
        /// Create a xml file for the formula cells.
        /// </summary>
        /// <returns>Write Formula cells in xml file.</returns>
        static byte[] CreateXMLFile(XElement formulaCells)
        {
            XDocument doc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"), formulaCells);
            MemoryStream stream = new MemoryStream();
            doc.Save(stream);
            // ToArray copies the whole buffer whatever the stream position, so there is no need to
            // rewind after Save.
            return stream.ToArray();
        }

        /// <summary>
        /// Used for reading calcchain xml elements.
        /// </summary>
        internal static void ReadCalcChainXMLElements(this Spreadsheet weltaTro, Stream mStream)
        {
            ZipArchiveExt zipArchive = new ZipArchiveExt();
            zipArchive.Open(mStream, false);

            // This fills XMLItems, which the checks below depend on.
            zipArchive.GetAllRelation();

            if (zipArchive.XMLItems == null)
                return;

            // The "Custom" entry exists only for "customXml/item1.xml", and each child of its root
            // element describes one formula cell.
            if (zipArchive.XMLItems.ContainsKey("Custom") && zipArchive.XMLItems["Custom"] != null)
                Parallel.ForEach(source: XDocument.Parse(XElement.Load(zipArchive[zipArchive.XMLItems["Custom"]].DataStream).ToString()).Root.Elements(),
                                                body: (element) => {
                                                    if (!element.HasAttributes)
                                                        return;

                                                    string r = element.Attribute("r").Value.ToString();
                                                    string i = element.Attribute("i").Value.ToString();
                                                    // The sheet name in attribute i selects the grid,
                                                    // and a name with no matching grid skips that cell.
                                                    SpreadsheetGrid grid = FormulaHelper.GetGrid(weltaTro, i);

                                                    if(grid == null)
                                                        return;

                                                    // The cell's current worksheet value at address r is
                                                    // handed over to be parsed as that cell's formula.
                                                    FormulaHelper.ParseCalcChainFormulas(weltaTro, grid, r, grid.Worksheet[r].Value);
                                                });
            else
                FormulaHelper.ParseXLSFormatFormulas(weltaTro);

            zipArchive.Dispose();
        }
    }
}
