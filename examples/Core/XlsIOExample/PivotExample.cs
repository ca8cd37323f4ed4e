/*
 * Hands a list of sale objects to a pivot engine and names the properties that group the rows,
 * spread across the columns and are summed. Populate is then called, and only after that is the
 * resulting grid read cell by cell by row and column index. All fields are added before Populate.
 */
using System;
using System.Collections.Generic;
using Syncfusion.XlsIO.Implementation.PivotAnalysis;

namespace XlsIOExample
{
    /// <summary>
    /// Pivots a small list of sales: regions and products down, years across, the sum of the amounts in
    /// the cells, with subtotals and grand totals; prints the grid.
    /// </summary>
    internal static class PivotExample
    {
        internal sealed class Sale
        {
            public string Region { get; set; }
            public string Product { get; set; }
            public int Year { get; set; }
            public double Amount { get; set; }
        }

        internal static void Run()
        {
            PivotEngine engine = new PivotEngine();
            engine.DataSource = new List<Sale>
            {
                new Sale { Region = "East", Product = "Apples", Year = 2023, Amount = 100 },
                new Sale { Region = "East", Product = "Pears", Year = 2023, Amount = 40 },
                new Sale { Region = "East", Product = "Apples", Year = 2024, Amount = 120 },
                new Sale { Region = "West", Product = "Apples", Year = 2024, Amount = 90 },
                new Sale { Region = "West", Product = "Pears", Year = 2023, Amount = 60 },
                new Sale { Region = "West", Product = "Pears", Year = 2024, Amount = 75 },
            };
            // Rows nest by Region, then Product, so each region lists its products with a
            // subtotal. East gives 140 for 2023 and 120 for 2024.
            engine.PivotRows.Add(new PivotItem { FieldMappingName = "Region" });
            engine.PivotRows.Add(new PivotItem { FieldMappingName = "Product" });
            engine.PivotColumns.Add(new PivotItem { FieldMappingName = "Year" });
            // Across all six sales the years total 200 for 2023 and 285 for 2024, 485 in all.
            engine.PivotCalculations.Add(new PivotComputationInfo { FieldName = "Amount", SummaryType = SummaryType.DoubleTotalSum });
            engine.Populate();

            Console.WriteLine("Pivot of " + engine.VisibleRecords.Count + " sales (sum of Amount):");
            for (int row = 0; row < engine.RowCount; row++)
            {
                string line = string.Empty;
                for (int col = 0; col < engine.ColumnCount; col++)
                {
                    string text = engine[row, col].FormattedText ?? string.Empty;
                    // The first PivotRows.Count columns, two here, hold row labels and are padded
                    // on the right. The remaining columns are numbers, right-aligned in 12
                    // characters.
                    line += col < engine.PivotRows.Count ? text.PadRight(12) : text.PadLeft(12);
                }

                // TrimEnd drops the padding left by empty trailing cells.
                Console.WriteLine("  " + line.TrimEnd());
            }
        }
    }
}
