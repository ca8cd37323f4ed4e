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
