/*
 * Adds a dictionary to the zip archive that maps the fixed keys "Workbook", "CalcChain" and
 * "Custom" to the entry names found for them after GetAllRelation runs.
 */
using Syncfusion.Compression.Zip;
using System;
using System.Collections.Generic;

namespace Syncfusion.Windows.Forms.Spreadsheet.Helpers
{
    internal class ZipArchiveExt : ZipArchive
    {
        internal Dictionary<string, string> XMLItems = new Dictionary<string, string>();

        internal void GetAllRelation()
        {
            foreach (ZipArchiveItem item in Items)
            {
                string itemName = item.ItemName;
                string[] key = { "Workbook", "CalcChain", "Custom" };

                // These are prefix matches, and Add throws if two entries match the same key.
                if (itemName.StartsWith("xl/workbook"))
                    this.XMLItems.Add(key[0], itemName);
                else if (itemName.StartsWith("xl/calcChain"))
                    this.XMLItems.Add(key[1], itemName);
                else if (itemName.StartsWith("customXml/item1.xml"))
                    this.XMLItems.Add(key[2], itemName);
            }
        }
    }
}
