using System;
using System.Collections.Generic;
using Syncfusion.XlsIO.Parser.Biff_Records;

namespace Syncfusion.XlsIO.Implementation.CellStructures
{
    /// <summary>
    /// What one cell holds: its value (string, double, bool or an error text), the formula with
    /// its last computed value, the index of its format and its rich text.
    /// </summary>
    internal sealed class CellData
    {
        internal WorksheetImpl.TRangeValueType Type;

        internal object Value;

        /// <summary>The formula without its leading '='; null when the cell has none.</summary>
        internal string Formula;

        /// <summary>The computed value of the formula, typed as a value is.</summary>
        internal object FormulaValue;

        /// <summary>The calculation stamp of the workbook when FormulaValue was computed.</summary>
        internal int CalcStamp = -1;

        internal ArrayRecord Array;

        internal int XFIndex;

        internal RichTextString RichText;

        internal bool IsBlank
        {
            get { return Formula == null && Type == WorksheetImpl.TRangeValueType.Blank; }
        }

        internal CellData Clone()
        {
            CellData copy = (CellData)MemberwiseClone();
            if (RichText != null)
                copy.RichText = RichText.Clone();
            return copy;
        }

        internal void ClearValue()
        {
            Type = WorksheetImpl.TRangeValueType.Blank;
            Value = null;
            Formula = null;
            FormulaValue = null;
            CalcStamp = -1;
            Array = null;
            RichText = null;
        }

        internal static WorksheetImpl.TRangeValueType TypeOf(object value)
        {
            if (value == null)
                return WorksheetImpl.TRangeValueType.Blank;
            if (value is double)
                return WorksheetImpl.TRangeValueType.Number;
            if (value is bool)
                return WorksheetImpl.TRangeValueType.Boolean;
            if (value is CellError)
                return WorksheetImpl.TRangeValueType.Error;
            return WorksheetImpl.TRangeValueType.String;
        }
    }

    /// <summary>
    /// An error value of a cell (#DIV/0!, #N/A, ...).
    /// </summary>
    internal sealed class CellError
    {
        internal static readonly string[] Names = { "#NULL!", "#DIV/0!", "#VALUE!", "#REF!", "#NAME?", "#NUM!", "#N/A", "#GETTING_DATA" };

        internal readonly string Text;

        internal CellError(string text)
        {
            Text = text;
        }

        internal static bool IsError(string text)
        {
            return text != null && Array.IndexOf(Names, text.ToUpperInvariant()) >= 0;
        }

        public override string ToString()
        {
            return Text;
        }

        public override bool Equals(object obj)
        {
            return obj is CellError && ((CellError)obj).Text == Text;
        }

        public override int GetHashCode()
        {
            return Text.GetHashCode();
        }
    }
}
