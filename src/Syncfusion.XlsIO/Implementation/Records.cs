using System;

namespace Syncfusion.XlsIO.Parser.Biff_Records
{
    /// <summary>
    /// An array formula and the block of cells it fills (one-based rows and columns).
    /// </summary>
    public class ArrayRecord
    {
        public int FirstRow { get; set; }

        public int LastRow { get; set; }

        public int FirstColumn { get; set; }

        public int LastColumn { get; set; }

        public string Formula { get; set; }
    }

    /// <summary>
    /// The width, format, visibility and outline of a run of columns. The width is in 1/256 of
    /// the width of a character of the standard font.
    /// </summary>
    public class ColumnInfoRecord
    {
        public ushort FirstColumn { get; set; }

        public ushort LastColumn { get; set; }

        public ushort ColumnWidth { get; set; }

        public ushort ExtendedFormatIndex { get; set; }

        public bool IsHidden { get; set; }

        public bool IsCollapsed { get; set; }

        public bool IsUserSet { get; set; }

        public ushort OutlineLevel { get; set; }

        internal ColumnInfoRecord Clone()
        {
            return (ColumnInfoRecord)MemberwiseClone();
        }
    }

    /// <summary>
    /// A group of rows or columns of one outline level.
    /// </summary>
    public interface IOutlineWrapper
    {
        int FirstIndex { get; set; }

        int LastIndex { get; set; }

        ushort OutlineLevel { get; set; }

        ExcelGroupBy GroupBy { get; set; }

        bool IsCollapsed { get; set; }

        IRange OutlineRange { get; set; }
    }
}

namespace Syncfusion.XlsIO.Parser.Biff_Records.Charts
{
    /// <summary>
    /// The formatting runs of a chart text: each run gives the font from a character on.
    /// </summary>
    public class ChartAlrunsRecord
    {
        /// <summary>
        /// One run: the first character (zero-based) it formats and the index of its font.
        /// </summary>
        public struct TRuns
        {
            public ushort FirstCharIndex;

            public ushort FontIndex;
        }
    }
}

namespace Syncfusion.XlsIO.Parser.Biff_Records.Formula
{
    /// <summary>
    /// A token of a formula in its binary (BIFF) form, as <see cref="Implementation.EvaluateEventArgs"/>
    /// names it. The model keeps formulas as text and computes them through the CalcEngine, so
    /// nothing makes tokens.
    /// </summary>
    public abstract class Ptg
    {
    }
}
