/*
 * Computes the value of a parsed formula token array, avoiding a full recalculation where it can.
 * A lone token yields its constant, or the value of the cell it refers to. A token followed by a
 * percent token yields that value divided by 100. Longer formulas go to the sheet's calc engine,
 * but only when the formula text is supplied and an engine exists; otherwise the result is null. A
 * separate check reports whether a token array holds a cell reference or a variable-argument
 * function token.
 */
using System;
using Syncfusion.XlsIO.Parser.Biff_Records.Formula;

namespace Syncfusion.XlsIO.Implementation
{
    internal class FormulaEvaluator
    {
        /// <summary>
        /// Passes no formula text, so any formula of two or more tokens, other than
        /// value-then-percent, returns null.
        /// </summary>
        public object TryGetValue(Syncfusion.XlsIO.Parser.Biff_Records.Formula.Ptg[] formula, IWorksheet sheet)
        {
            return this.TryGetValue(formula, sheet, null);
        }
        internal object TryGetValue(Syncfusion.XlsIO.Parser.Biff_Records.Formula.Ptg[] formula, IWorksheet sheet, string formulaString)
        {
            // A null or empty token array yields null rather than throwing.
            if (formula == null || formula.Length == 0)
                return null;

            if (formula.Length == 1)
            {
                Ptg token = formula[0];
                return GetSingleTokenResult(token, sheet);
            }
            
            // For 50% the tokens are a number 50 then a percent token, giving 50 / 100 = 0.5; a
            // null first value converts to 0.
            if (formula.Length == 2 && formula[1].TokenCode == Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tPercent)
            {
                object value = GetSingleTokenResult(formula[0], sheet);
                return Convert.ToDouble(value) / 100;
            }

            if (formula.Length >= 2 && formulaString != null && sheet.CalcEngine != null)
                return sheet.CalcEngine.ParseAndComputeFormula(formulaString);

            return null;
        }

        /// <summary>
        /// Returns null for any token code not listed below, and for references that resolve to
        /// nothing or to a multi-cell range without a formula.
        /// </summary>
        private object GetSingleTokenResult(Ptg token, IWorksheet sheet)
        {
            object value = null;
            switch (token.TokenCode)
            {
                case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tBoolean:
                    value = (token as BooleanPtg).Value;
                    break;

                case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tNumber:
                    value = (token as DoublePtg).Value;
                    break;

                case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tInteger:
                    // The integer is widened to double so integer and number tokens both produce a
                    // double.
                    value = (double)(token as IntegerPtg).Value;
                    break;

                case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tStringConstant:
                    value = (token as StringConstantPtg).Value;
                    break;

                case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tName1: case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tRef1:
                case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tName2: case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tRef2:
                case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tName3: case Syncfusion.XlsIO.Parser.Biff_Records.Formula.FormulaToken.tRef3:
                    IRange range = null;
                    // The shared case covers both reference and name token codes, so the token's
                    // runtime type decides how it is resolved.
                    if (token is RefPtg)
                        range = (token as RefPtg).GetRange(sheet.Workbook, sheet);
                    else if (token is NamePtg)
                    {
                        // A name is replaced by the range at its local address on its own
                        // worksheet, so it is then read like a plain cell reference.
                        range = (token as NamePtg).GetRange(sheet.Workbook, sheet) as NameImpl;
                        if (range != null && range is NameImpl)
                            range = range.Worksheet[(range as NameImpl).AddressLocal];
                    }

                    if (range != null)
                    {
                        // For a formula cell, the result cached with the cell is read rather than
                        // recalculated; the cell type combines the Formula flag with the result
                        // kind, and any other combination leaves the value null.
                        if (range.HasFormula)
                        {
                            WorksheetImpl.TRangeValueType rangeType = (range.Worksheet as WorksheetImpl).GetCellType(range.Row, range.Column, true);
                            switch (rangeType)
                            {
                                case WorksheetImpl.TRangeValueType.Formula | WorksheetImpl.TRangeValueType.Error:
                                    value = (range.Worksheet as WorksheetImpl).GetFormulaErrorValue(range.Row, range.Column);
                                    break;

                                case WorksheetImpl.TRangeValueType.Formula | WorksheetImpl.TRangeValueType.Boolean:
                                    value = (range.Worksheet as WorksheetImpl).GetFormulaBoolValue(range.Row, range.Column);
                                    break;

                                case WorksheetImpl.TRangeValueType.Formula | WorksheetImpl.TRangeValueType.Number:
                                    value = (range.Worksheet as WorksheetImpl).GetFormulaNumberValue(range.Row, range.Column);
                                    break;
                                case WorksheetImpl.TRangeValueType.Formula | WorksheetImpl.TRangeValueType.String:
                                    value = (range.Worksheet as WorksheetImpl).GetFormulaStringValue(range.Row, range.Column);
                                    break;
                            }
                        }
                        else if ((range as RangeImpl).IsSingleCell)
                            value = range.Value2;
                    }
                    break;
            }

            return value;
        }
        /// <summary>
        /// Returns true at the first tFunctionVar2, tRef1, tRef2 or tRef3 token; names, area tokens
        /// and other function tokens do not count, and an empty array gives false.
        /// </summary>
        internal bool CheckFomula(Ptg[] tokens)
        {
            for (int i = 0; i < tokens.Length; i++)
            {
                Ptg ptg = tokens[i];
                if (ptg.TokenCode == FormulaToken.tFunctionVar2 || ptg.TokenCode == FormulaToken.tRef1 || ptg.TokenCode == FormulaToken.tRef2 || ptg.TokenCode == FormulaToken.tRef3)
                    return true;
            }

            return false;
        }
    }
}
