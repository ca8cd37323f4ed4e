using System;
using System.Collections;
using Syncfusion.Windows.Forms.Spreadsheet;

namespace Syncfusion.Windows.Forms.CellGrid
{
    /// <summary>
    /// Data of a grid for the formula engine: the values of its cells, and the values of the
    /// cells its formulas refer to.
    /// </summary>
    public interface ICalcData : Syncfusion.Calculate.ICalcData
    {
        /// <summary>
        /// The value of a cell a formula refers to (computed again when it is out of date).
        /// </summary>
        string GetDependentCellValue(int row, int col);
    }

    public partial class FormulaEngine : Syncfusion.Calculate.CalcEngine
    {
        public FormulaEngine(ICalcData grid)
            : base(grid)
        {
        }
    }
}
