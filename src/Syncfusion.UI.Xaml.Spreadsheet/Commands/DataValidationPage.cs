/*
 * Runs a data validation dialog page for the spreadsheet grid. It loads the rule stored on the
 * first visited cell of the selection into a form, changes which value boxes and labels appear as
 * the allow type and comparison operator change, checks the typed bounds, and writes the rule to
 * each selected cell that passes. The two combos feed SetVisibility, and Checkvalues reads the
 * same boxes to refuse empty, unparsable, reversed or unknown reference input, reporting each
 * refusal to ShowErrorMessage by a string key. OnApplySettings calls Checkvalues once per cell,
 * pushes a history command and then calls CommandExtensions.ApplyDataValidation, all inside one
 * history transaction. OnPageLoaded must bind both lists and select the operator before the type,
 * and leaving the Settings tab runs the same checks again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syncfusion.XlsIO;
using Syncfusion.UI.Xaml.CellGrid;
using Syncfusion.UI.Xaml.Spreadsheet.Helpers;
using Syncfusion.UI.Xaml.Spreadsheet.Commands;
using Syncfusion.UI.Xaml.Spreadsheet.Resources;
using Syncfusion.UI.Xaml.Spreadsheet.History;
using System.Text.RegularExpressions;

namespace Syncfusion.UI.Xaml.Spreadsheet.Commands
{
    public sealed partial class DataValidationPage : CommandPage
    {
        /// <summary>
        /// Stays null until OnPageLoaded visits a cell. From then on it is the single cell whose
        /// DataValidation fills the form, and the loading code reads it both through this field and
        /// through ValidationRange.
        /// </summary>
        private IRange validationRange;
        /// <summary>
        /// Read only by OnPageLoaded. When true, no stored rule is read and the form keeps the Any
        /// value and Between defaults chosen just before that check.
        /// </summary>
        internal bool isClearSettings = false;
        /// <summary>
        /// Backs the allow type combo. ClearAll and OnPageLoaded select by index into this list,
        /// and FindIndex maps a stored type back to an entry by returning the first match, so a
        /// second entry with the same type would never be chosen from a stored rule.
        /// </summary>
        private List<DV_ExcelDataTypeInfo> _allowTypeList;
        /// <summary>
        /// Backs the operator combo the same way: FindIndex matches a stored CompareOperator to its
        /// first entry, and index 0 is the default.
        /// </summary>
        private List<DV_ComparisionOperatorInfo> _dataList;

        /// <summary>
        /// A plain wrapper over validationRange with no checks. OnPageLoaded sets it for the cell
        /// it visits.
        /// </summary>
        public IRange ValidationRange
        {
            get
            {
                return this.validationRange;
            }
            set
            {
                this.validationRange = value;
            }
        }
        /// <summary>
        /// The commandName goes to the base page unchanged. The two item lists built here are bound
        /// to the combos only later, in OnPageLoaded.
        /// </summary>
        public DataValidationPage(string commandName)
            : base(commandName)
        {
            // Creates the named XAML controls, so it must run before any code that touches the
            // combos, check boxes or text boxes.
            this.InitializeComponent();
            // The order of this list is relied on: index 0 (Any value) is the default, and
            // OnPageLoaded finds entries here by type.
            this._allowTypeList = new List<DV_ExcelDataTypeInfo>();
            // Any maps to ExcelDataType.Any. Checkvalues accepts this type at once, and
            // SetVisibility answers it by hiding every value box.
            this._allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.AnyValue, DV_ExcelDataType = ExcelDataType.Any });
            this._allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.WholeNumber, DV_ExcelDataType = ExcelDataType.Integer });
            this._allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.Decimal, DV_ExcelDataType = ExcelDataType.Decimal });
            // The List entry is paired with ExcelDataType.User, so every List branch in this class
            // tests for User and not for a list type.
            this._allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.List, DV_ExcelDataType = ExcelDataType.User});
            // When an existing rule is loaded, Date and Time fill the boxes from FirstDateTime and
            // SecondDateTime, while the other types use the stored formula text.
            this._allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.DateAndTime, DV_ExcelDataType = ExcelDataType.Date });
            this._allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.Time, DV_ExcelDataType = ExcelDataType.Time });
            this._allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.TextLength, DV_ExcelDataType = ExcelDataType.TextLength });
            // The Custom entry is paired with ExcelDataType.Formula. Its single box holds a
            // formula and skips the comparison and ordering checks.
            this._allowTypeList.Add(new DV_ExcelDataTypeInfo() { DV_ExcelDataTypeName = GridResourceWrapper.Custom, DV_ExcelDataType = ExcelDataType.Formula});

            // Index 0 (Between) is the default operator, and OnPageLoaded looks entries up here by
            // operator.
            this._dataList = new List<DV_ComparisionOperatorInfo>();
            // Between comes first, so selecting index 0 gives the two-box layout for the numeric,
            // date and time types.
            this._dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.Between_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.Between });
            this._dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.Notbetween_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.NotBetween });
            this._dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.Equalto_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.Equal });
            this._dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.NotEqualTo_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.NotEqual });
            this._dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.GreaterThan_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.Greater });
            this._dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.Lessthan_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.Less });
            this._dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.GreaterThanOrEqualTo_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.GreaterOrEqual });
            this._dataList.Add(new DV_ComparisionOperatorInfo() { DV_ComparisionOperatorName = GridResourceWrapper.LessThanOrEqualTo_Lower, DV_ComparisionOperator = ExcelDataValidationComparisonOperator.LessOrEqual});
        }
        /// <summary>
        /// Replacing the list through this setter does not rebind a combo that is already loaded,
        /// because ItemsSource keeps the old list until OnPageLoaded assigns it again.
        /// </summary>
        public List<DV_ExcelDataTypeInfo> AllowTypeList
        {
            get
            {
                return this._allowTypeList;
            }
            set
            {
                this._allowTypeList = value;
            }
        }
        /// <summary>
        /// Works like AllowTypeList. A new list takes effect only when OnPageLoaded next binds it,
        /// and FindIndex in OnPageLoaded searches whichever list is current.
        /// </summary>
        public List<DV_ComparisionOperatorInfo> DataList
        {
            get
            {
                return this._dataList;
            }
            set
            {
                this._dataList = value;
            }
        }
        /// <summary>
        /// Checks the minimum and maximum values.
        /// </summary>
        /// <returns>Returns TRUE, if minimum and maximum values doesnot occur error.Otherwise, returns FALSE</returns>
        private bool Checkvalues(IRange range)
        {
            // Any value accepts everything, so none of the value boxes are checked and nothing is
            // shown to the user.
            var AllowTypecomboboxsselectedValue = (ExcelDataType)this.ExcelDataTypeCombo.SelectedValue;
            // The operator is read even for List and Custom. Their combo is disabled but still
            // holds the last operator chosen, and that operator decides which empty-box message
            // appears further down.
            var CompareOperator = (ExcelDataValidationComparisonOperator)this.ComparisonOperatorCombo.SelectedValue;
            // Starts false and turns true only when a value passes the name or in-grid cell test.
            // While it is true, the literal parsers below do not report their failures.
            bool RangeCondition = false;
            if (AllowTypecomboboxsselectedValue == ExcelDataType.Any)
                return true;
            // A first value such as "=A1" or "=Price" is treated as a reference and not as a
            // literal. List and Custom types keep their own rules, and text with a comma is left
            // to the literal checks below.
            if (!string.IsNullOrEmpty(this.firstValueTxtBox.Text) && this.firstValueTxtBox.Text.StartsWith("=") && !this.firstValueTxtBox.Text.Contains(",") && this.firstValueTxtBox.Text.Length > 1 && AllowTypecomboboxsselectedValue != ExcelDataType.User && AllowTypecomboboxsselectedValue != ExcelDataType.Formula)
            {
                // Only letters, digits, underscore and dot may follow the leading "=". Anything
                // else, such as "=A1+1", is reported as a formula error.
                Regex regex = new Regex(@"^=[a-zA-Z0-9_.]*$"); 
                // A reference that spans cells, such as "=A1:B5", is refused for a bound.
                if (firstValueTxtBox.Text.Contains(":"))
                {
                    // The ":" test runs before the pattern test, so "=A1:B5" gets ReferenceError
                    // and not FormulaError, even though ":" is outside the allowed characters.
                    ShowErrorMessage("ReferenceError");
                    return false;
                }
                else if (regex.IsMatch(firstValueTxtBox.Text))
                {
                    // The pattern has already allowed "=" only in front, so this Replace just
                    // drops it: "=Price" becomes "Price" and "=B3" becomes "B3".
                    string range1 = firstValueTxtBox.Text.Replace("=", "");
                    // Both indexes come from the helper's reading of the text. The workbook name
                    // test that follows does not need them, because the two conditions are joined
                    // by "or".
                    int row = GridExcelHelper.RowIndex(range1);
                    int col = GridExcelHelper.ColumnIndex(range1);
                    // The reference is accepted if it is a workbook name, compared in upper case.
                    // It is also accepted if it parses to a cell whose row and column are above 0
                    // and below the active grid's counts.
                    if (WeltaTro.Workbook.Names.Contains(range1.ToUpper()) || (row > 0 && col > 0 && row < WeltaTro.ActiveGrid.RowCount && col < WeltaTro.ActiveGrid.ColumnCount))
                    {
                        // Once set, this flag skips the number, date and time parsing of the first
                        // value, because the bound then comes from a cell or name.
                        RangeCondition = true;
                    }
                    // Reached for a name the workbook does not hold, or for cell text whose row or
                    // column is 0 or not below the grid's row or column count.
                    if (!RangeCondition)
                    {
                        ShowErrorMessage("NameRangeError");
                        return false;
                    }
                }
                else
                {
                    // The pattern test failed, so text such as "=SUM(A1)" ends here. Text with a
                    // comma never reaches this branch and is left to the literal parsers below.
                    ShowErrorMessage("FormulaError");
                    return false;
                }
            }
            // Literal values and accepted references both arrive here. List and Custom values that
            // start with "=" also arrive, without having gone through the reference test above.
            if (!string.IsNullOrEmpty(this.firstValueTxtBox.Text))
            {
                // These defaults stay as they are whenever the parser for another type runs
                // instead. They are the values that the minimum/maximum comparison reads later.
                int firstInt = 0;
                double firstDouble = 0;
                DateTime firstDateTime = System.DateTime.Today;
                // Text length is checked as a whole number, just like the Whole number type.
                if (AllowTypecomboboxsselectedValue == ExcelDataType.Integer || AllowTypecomboboxsselectedValue == ExcelDataType.TextLength)
                {
                    // int.TryParse accepts an optional sign and surrounding spaces but no
                    // separators, so "-5" passes while "1,000" and "2.5" fail. The RangeCondition
                    // term stops an accepted reference from being reported here.
                    if (!int.TryParse(this.firstValueTxtBox.Text, out firstInt) && !RangeCondition)
                    {
                        // A dot or a percent sign gets the more specific whole-number message, so
                        // "2.5" and "10%" are explained as non-integers.
                        if (firstValueTxtBox.Text.Contains(".") || firstValueTxtBox.Text.Contains("%"))
                        {
                            ShowErrorMessage("WholeNumberError");
                        }
                        else if (CompareOperator == ExcelDataValidationComparisonOperator.Equal || CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                        {
                            ShowErrorMessage("NumericValueError");
                        }
                        else if (CompareOperator == ExcelDataValidationComparisonOperator.Between || CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                        {
                            // Under Between and NotBetween the first box is labelled as the
                            // minimum, so this message names the minimum. Greater and Less get the
                            // plain numeric message.
                            ShowErrorMessage("MinNumericValueError");
                        }
                        else
                        {
                            ShowErrorMessage("NumericValueError");
                        }
                        return false;
                    }
                }
                // double.TryParse with its default styles accepts exponents and the current
                // culture's thousands separators, so "1e3" passes as 1000. Text such as "abc" gets
                // a message chosen by the operator.
                if (AllowTypecomboboxsselectedValue == ExcelDataType.Decimal && !double.TryParse(this.firstValueTxtBox.Text, out firstDouble) && !RangeCondition)
                {
                    if (CompareOperator == ExcelDataValidationComparisonOperator.Equal || CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                    {
                        ShowErrorMessage("NumericValueError");
                    }
                    else if (CompareOperator == ExcelDataValidationComparisonOperator.Between || CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                    {
                        ShowErrorMessage("MinNumericValueError");
                    }
                    else
                    {
                        ShowErrorMessage("NumericValueError");
                    }
                    return false;
                }
                // A date that DateTime cannot parse is still accepted if it is a number. For
                // example, "45000" is read as an OLE Automation serial date.
                if (AllowTypecomboboxsselectedValue == ExcelDataType.Date && !System.DateTime.TryParse(this.firstValueTxtBox.Text, out firstDateTime) && !RangeCondition)
                {
                    // When the text is a serial number, no error is shown and validation continues
                    // with the converted date.
                    double date;
                    if (double.TryParse(this.firstValueTxtBox.Text, out date))
                    {
                        // The calculation engine's helper turns the serial number into a date.
                        // firstDateTime then takes part in the start/end comparison like any
                        // parsed date.
                        firstDateTime = Syncfusion.Calculate.CalcEngineHelper.FromOADate(date);
                    }
                    else
                    {
                        // The message matches the label SetVisibility gives the box: Equal and
                        // NotEqual show Date, Less and LessOrEqual show an end date, and every
                        // other operator shows a start date.
                        if (CompareOperator == ExcelDataValidationComparisonOperator.Equal || CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                        {
                            ShowErrorMessage("DateError");
                        }
                        else if (CompareOperator == ExcelDataValidationComparisonOperator.Less || CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
                        {
                            ShowErrorMessage("EndDateError");
                        }
                        else
                        {
                            ShowErrorMessage("StartDateError");
                        }
                        return false;
                    }
                }
                else if (AllowTypecomboboxsselectedValue == ExcelDataType.Time && !System.DateTime.TryParse(this.firstValueTxtBox.Text, out firstDateTime) && !RangeCondition)
                {
                    // equal or notequal
                    if (CompareOperator == ExcelDataValidationComparisonOperator.Equal || CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                    {
                        // Unlike Date, Time has no serial-number fallback, so any text DateTime
                        // cannot parse is refused here. The message is chosen the same way as for
                        // dates.
                        ShowErrorMessage("TimeError");
                    }
                    else if (CompareOperator == ExcelDataValidationComparisonOperator.Less || CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
                    {
                        ShowErrorMessage("EndTimeError");
                    }
                    else
                    {
                        ShowErrorMessage("StartTimeError");
                    }
                    return false;
                }
                // A List source that starts with "=" must contain something shaped like a cell
                // reference, with or without $ signs, such as "=$A$1" or "=B2". Plain comma lists
                // without "=" are not checked here.
                if (AllowTypecomboboxsselectedValue == ExcelDataType.User && this.firstValueTxtBox.Text.StartsWith("=") && !Regex.IsMatch(this.firstValueTxtBox.Text, @"([$][A-Z][$][1-9])|([$][A-Z][1-9])|([A-Z][$][1-9])|([A-Z][1-9])", RegexOptions.IgnoreCase))
                {
                    // The pattern may match anywhere after the "=" and ignores case, so "=x9" and
                    // "=$A$1:$A$5" pass. "=Fruits" is refused because it has no letter followed by
                    // a digit from 1 to 9.
                    ShowErrorMessage("ReferenceError");
                    return false;
                }


                // List and Custom types take a single source or formula, so the second box and the
                // ordering checks apply only to the comparison types.
                switch (AllowTypecomboboxsselectedValue)
                {
                    // List and Custom need no second box. Once the first box is filled and, for
                    // List, any "=" source looks like a cell, they leave the switch and pass at
                    // the final return.
                    case ExcelDataType.User:
                    case ExcelDataType.Formula:
                        break;
                    default:
                        // Every other operator uses only the first box, so it breaks out and
                        // passes even when the hidden second box still holds text from an earlier
                        // choice.
                        if (CompareOperator == ExcelDataValidationComparisonOperator.Between || CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                        {
                            // The flag is cleared so that it now describes only the second value,
                            // which is checked on its own below.
                            RangeCondition = false;
                            // Between and NotBetween need both bounds, and the message depends on
                            // whether the type is numeric or date/time.
                            if (string.IsNullOrEmpty(this.secondValueTxtBox.Text))
                            {
                                // Only one of these two tests can be true for a given type, so a
                                // single message is shown before the method returns.
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Integer || AllowTypecomboboxsselectedValue == ExcelDataType.Decimal || AllowTypecomboboxsselectedValue == ExcelDataType.TextLength)
                                {
                                    ShowErrorMessage("MinMaxErrorText");
                                }
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Date || AllowTypecomboboxsselectedValue == ExcelDataType.Time)
                                {
                                    ShowErrorMessage("EndDateStartDateError");
                                }
                                // The method stops after the message, so no parsing of the empty
                                // second box is tried.
                                return false;
                            }
                            // The second value follows the same reference rules as the first: no
                            // range with ":", and it must be a name or an in-grid cell.
                            if (this.secondValueTxtBox.Text.StartsWith("=") && !this.secondValueTxtBox.Text.Contains(",") && this.secondValueTxtBox.Text.Length > 1 )
                            {
                                // A range such as "=B1:B9" is refused for the second bound, just
                                // as it is for the first.
                                if (secondValueTxtBox.Text.Contains(":"))
                                {
                                    ShowErrorMessage("ReferenceError");
                                    return false;
                                }
                                // The second value gets no character-pattern test. Only the ":"
                                // test above and the name or cell test below apply to it.
                                string range1 = secondValueTxtBox.Text.Replace("=", "");
                                int row = GridExcelHelper.RowIndex(range1);
                                int col = GridExcelHelper.ColumnIndex(range1);
                                if (WeltaTro.Workbook.Names.Contains(range1.ToUpper()) || (row > 0 && col > 0 && row < WeltaTro.ActiveGrid.RowCount && col < WeltaTro.ActiveGrid.ColumnCount))
                                {
                                    RangeCondition = true;
                                }
                                // As for the first bound, a name the workbook lacks or a cell
                                // outside the grid's counts is refused with NameRangeError.
                                if (!RangeCondition)
                                {
                                    ShowErrorMessage("NameRangeError");
                                    return false;
                                }
                            }
                            // Parsing and the minimum/maximum comparison run only when the second
                            // value is not a reference.
                            if (!RangeCondition)
                            {
                                // Fresh defaults for the second bound. Only the parser that
                                // matches the type overwrites them.
                                int secondInt = 0;
                                double secondDouble = 0;
                                DateTime secondDateTime = System.DateTime.Today;
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Integer || AllowTypecomboboxsselectedValue == ExcelDataType.TextLength)
                                {
                                    // RangeCondition is already false inside this block, so an
                                    // unparsable second number always reaches the message below.
                                    if (!int.TryParse(this.secondValueTxtBox.Text, out secondInt) && !RangeCondition)
                                    {
                                        if (secondValueTxtBox.Text.Contains(".") || secondValueTxtBox.Text.Contains("%"))
                                        {
                                            ShowErrorMessage("WholeNumberError");
                                        }
                                        else
                                        {
                                            // This block sits inside the Between or NotBetween
                                            // branch, so the maximum message is the one shown for
                                            // an unparsable second number.
                                            if (CompareOperator == ExcelDataValidationComparisonOperator.NotBetween
                                                || CompareOperator == ExcelDataValidationComparisonOperator.Less || CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual || CompareOperator == ExcelDataValidationComparisonOperator.Between)
                                            {
                                                ShowErrorMessage("MaxNumericValueError");
                                            }
                                            else
                                            {
                                                ShowErrorMessage("MinNumericValueError");
                                            }
                                        }
                                        return false;
                                    }
                                }
                                // The decimal second bound uses the same culture parsing as the
                                // first, and its message is chosen the same way as for whole
                                // numbers.
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Decimal && !double.TryParse(this.secondValueTxtBox.Text, out secondDouble) && !RangeCondition)
                                {
                                    if (CompareOperator == ExcelDataValidationComparisonOperator.NotBetween
                                               || CompareOperator == ExcelDataValidationComparisonOperator.Less || CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual || CompareOperator == ExcelDataValidationComparisonOperator.Between)
                                    {
                                        ShowErrorMessage("MaxNumericValueError");
                                    }
                                    else
                                    {
                                        ShowErrorMessage("MinNumericValueError");
                                    }
                                    return false;
                                }
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Date && !System.DateTime.TryParse(this.secondValueTxtBox.Text, out secondDateTime) && !RangeCondition)
                                {
                                    double date;
                                    if (double.TryParse(this.secondValueTxtBox.Text, out date))
                                    {
                                        // As for the first date, a plain number such as "45000" is
                                        // read as a serial date through FromOADate, and the checks
                                        // go on.
                                        secondDateTime = Syncfusion.Calculate.CalcEngineHelper.FromOADate(date);
                                    }
                                    else
                                    {
                                        // Only Between and NotBetween reach this point, so the end
                                        // date message is what appears for unreadable text. Times
                                        // below behave the same way.
                                        if (CompareOperator == ExcelDataValidationComparisonOperator.NotBetween
                                            || CompareOperator == ExcelDataValidationComparisonOperator.Less || CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual || CompareOperator == ExcelDataValidationComparisonOperator.Between)
                                        {
                                            ShowErrorMessage("EndDateError");
                                        }
                                        else
                                        {
                                            ShowErrorMessage("StartDateError");
                                        }
                                        return false;
                                    }
                                }
                                else if (AllowTypecomboboxsselectedValue == ExcelDataType.Time && !System.DateTime.TryParse(this.secondValueTxtBox.Text, out secondDateTime) && !RangeCondition)
                                {
                                    if (CompareOperator == ExcelDataValidationComparisonOperator.NotBetween
                                       || CompareOperator == ExcelDataValidationComparisonOperator.Less || CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual || CompareOperator == ExcelDataValidationComparisonOperator.Between)
                                    {
                                        ShowErrorMessage("EndTimeError");
                                    }
                                    else
                                    {
                                        ShowErrorMessage("StartTimeError");
                                    }
                                    return false;
                                }
                                // The bounds compare the values parsed above. For example, minimum
                                // 10 and maximum 5 is refused with the MinMaxError message.
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Integer || AllowTypecomboboxsselectedValue == ExcelDataType.TextLength)
                                {
                                    // Equal bounds pass: minimum 5 and maximum 5 is accepted,
                                    // while 6 and 5 is refused. For Text length the numbers are
                                    // lengths.
                                    if (firstInt > secondInt)
                                    {
                                        ShowErrorMessage("MinMaxError");
                                        return false;
                                    }
                                }
                                // The bounds are compared as doubles, so 2.5 and 2.25 is refused
                                // because 2.5 is the larger.
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Decimal && firstDouble > secondDouble)
                                {
                                    ShowErrorMessage("MinMaxError");
                                    return false;
                                }
                                // Dates and times must not be reversed. A start that is later than
                                // the end is refused, while equal bounds are allowed.
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Date && firstDateTime > secondDateTime)
                                {
                                    ShowErrorMessage("MinMaxDateError");
                                    return false;
                                }
                                // Parsed times carry today's date, so equal clock times pass,
                                // while "17:00" as the start and "09:00" as the end is refused.
                                if (AllowTypecomboboxsselectedValue == ExcelDataType.Time && firstDateTime > secondDateTime)
                                {
                                    ShowErrorMessage("MinMaxTimeError");
                                    return false;
                                }
                            }
                            // Both bounds passed, or the second is an accepted reference, so
                            // Between and NotBetween succeed here.
                            return true;
                        }
                        break;
                }
                return true;
            }
            else if (this.firstValueTxtBox.Text == string.Empty || this.secondValueTxtBox.Text == string.Empty && (this.ComparisonOperatorCombo.IsEnabled) && (CompareOperator == ExcelDataValidationComparisonOperator.Between || CompareOperator == ExcelDataValidationComparisonOperator.NotBetween))
            {
                // An empty box under Between or NotBetween asks for both bounds, except for the
                // List and Custom types.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Between || CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                {
                    // Only Between and NotBetween enter this switch. The first box is empty at
                    // this point, so the numeric, date and time types always stop with a
                    // both-bounds message.
                    switch(AllowTypecomboboxsselectedValue)
                    {
                        case ExcelDataType.User:
                        case ExcelDataType.Formula:
                            break;
                        default:
                            if (AllowTypecomboboxsselectedValue == ExcelDataType.Time)
                            {
                                ShowErrorMessage("EnterStartEndTime");
                            }
                            else if (AllowTypecomboboxsselectedValue == ExcelDataType.Date)
                            {
                                ShowErrorMessage("EnterStartEndDate");
                            }
                            else
                            {
                                ShowErrorMessage("EnterMinMaxValue");
                            }
                            return false;
                    }
                }
                // For Less and LessOrEqual the single box holds the maximum, so the message asks
                // for a maximum or an end value.
                if (this.secondValueTxtBox.Text == string.Empty)
                {
                    // With Less or LessOrEqual and an empty second box, the message asks for the
                    // maximum. If the hidden second box still holds text, this is skipped and the
                    // generic message further down is shown.
                    if (CompareOperator == ExcelDataValidationComparisonOperator.Less || CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
                    {
                        if (AllowTypecomboboxsselectedValue == ExcelDataType.Time)
                        {
                            ShowErrorMessage("EnterEndTime");
                        }
                        else if (AllowTypecomboboxsselectedValue == ExcelDataType.Date)
                        {
                            ShowErrorMessage("EnterEndDate");
                        }
                        else if (AllowTypecomboboxsselectedValue == ExcelDataType.User)
                        {
                            // List and Custom can reach these branches because their disabled
                            // operator combo still holds the last operator chosen. They get their
                            // own source or formula message instead of a numeric one.
                            ShowErrorMessage("EnterSource");
                        }
                        else if(AllowTypecomboboxsselectedValue == ExcelDataType.Formula)
                        {
                            ShowErrorMessage("EnterFormula");
                        }
                        else
                        {
                            // Whole number, Decimal and Text length all fall to the plain maximum
                            // message.
                            ShowErrorMessage("EnterMaximum");
                        }
                        return false;
                    }
                }
                // This is still inside the empty-first-box branch, so for Greater and
                // GreaterOrEqual this test always holds.
                if (this.firstValueTxtBox.Text == string.Empty)
                {
                    // For Greater and GreaterOrEqual the single box holds the minimum, so the
                    // message asks for a minimum or a start value.
                    if (CompareOperator == ExcelDataValidationComparisonOperator.Greater || CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
                    {
                        if (AllowTypecomboboxsselectedValue == ExcelDataType.Time)
                        {
                            ShowErrorMessage("EnterStartTime");
                        }
                        else if (AllowTypecomboboxsselectedValue == ExcelDataType.Date)
                        {
                            ShowErrorMessage("EnterStartDate");
                        }
                        else if (AllowTypecomboboxsselectedValue == ExcelDataType.User)
                        {
                            ShowErrorMessage("EnterSource");
                        }
                        else if (AllowTypecomboboxsselectedValue == ExcelDataType.Formula)
                        {
                            ShowErrorMessage("EnterFormula");
                        }
                        else
                        {
                            // Whole number, Decimal and Text length ask for a minimum, matching
                            // the Minimum label SetVisibility gives the box.
                            ShowErrorMessage("EnterMinimum");
                        }
                        return false;
                    }
                }
                // The remaining operators ask for a plain value, length, source or formula,
                // depending on the type.
                if (this.firstValueTxtBox.Text == string.Empty)
                {
                    // For example, List with Between left in the operator combo passes the
                    // both-bounds switch, skips the Less and Greater tests, and ends here with
                    // EnterSource.
                    if (AllowTypecomboboxsselectedValue == ExcelDataType.Time) {
                        ShowErrorMessage("EnterTime");
                    } else if (AllowTypecomboboxsselectedValue == ExcelDataType.Date) {
                        ShowErrorMessage("EnterDate");
                    } else if (AllowTypecomboboxsselectedValue == ExcelDataType.User) {
                        ShowErrorMessage("EnterSource");
                    } else if (AllowTypecomboboxsselectedValue == ExcelDataType.Formula) {
                        ShowErrorMessage("EnterFormula");
                    } else if (AllowTypecomboboxsselectedValue == ExcelDataType.TextLength) {
                        ShowErrorMessage("EnterLength");
                    } else {
                        ShowErrorMessage("EnterValue");
                    }
                }
                else
                {
                    // The first box is filled and only the second is empty. The operators that
                    // reach this point use the first box alone, so the input passes.
                    return true;
                }
                // Every path in this branch that shows a message ends here with false.
                return false;
            }
            return true;
        }
        /// <summary>
        /// The key strings must match the case labels exactly; an unknown key shows nothing. The
        /// method is async void, so callers continue and return false before the user closes the
        /// message box.
        /// </summary>
        private async void ShowErrorMessage(string message)
        {
            switch (message)
            {
                case "MinMaxDateError":
                    // Each case awaits a modal OK box with localized text from
                    // GridResourceWrapper. The await orders work only inside this method, not in
                    // the caller.
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.MinMaxDateError, MessageBoxType.OK);
                    break;
                case "MinMaxTimeError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.MinMaxTimeError, MessageBoxType.OK);
                    break;
                case "StartDateError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.StartDateError, MessageBoxType.OK);
                    break;
                case "EndDateError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EndDateError, MessageBoxType.OK);
                    break;
                case "StartTimeError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.StartTimeError, MessageBoxType.OK);
                    break;
                case "EndTimeError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EndTimeError, MessageBoxType.OK);
                    break;
                case "NumericValueError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.NumericValueError, MessageBoxType.OK);
                    break;
                case "NameRangeError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.NameRangeError, MessageBoxType.OK);
                    break;
                case "WholeNumberError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.WholeNumberError, MessageBoxType.OK);
                    break;
                case "DateError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.DateError, MessageBoxType.OK);
                    break;
                case "TimeError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.TimeError, MessageBoxType.OK);
                    break;
                case "ReferenceError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.ReferenceError, MessageBoxType.OK);
                    break;
                case "FormulaError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.FormulaError, MessageBoxType.OK);
                    break;
                case "MinNumericValueError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.MinNumericValueError, MessageBoxType.OK);
                    break;
                case "MaxNumericValueError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.MaxNumericValueError, MessageBoxType.OK);
                    break;
                case "EnterTime":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterTime, MessageBoxType.OK);
                    break;
                case "EnterDate":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterDate, MessageBoxType.OK);
                    break;
                case "EnterStartEndDate":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterStartEndDate, MessageBoxType.OK);
                    break;
                case "EnterStartEndTime":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterStartEndTime, MessageBoxType.OK);
                    break;
                case "EnterMinMaxValue":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterMinMaxValue, MessageBoxType.OK);
                    break;
                case "EnterSource":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterSource, MessageBoxType.OK);
                    break;
                case "EnterValue":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterValue, MessageBoxType.OK);
                    break;
                case "EnterFormula":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterFormula, MessageBoxType.OK);
                    break;
                case "EnterLength":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterLength, MessageBoxType.OK);
                    break;
                case "EnterStartDate":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterStartDate, MessageBoxType.OK);
                    break;
                case "EnterStartTime":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterStartTime, MessageBoxType.OK);
                    break;
                case "EnterMinimum":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterMinimum, MessageBoxType.OK);
                    break;
                case "EnterEndDate":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterEndDate, MessageBoxType.OK);
                    break;
                case "EnterEndTime":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterEndTime, MessageBoxType.OK);
                    break;
                case "EnterMaximum":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EnterMaximum, MessageBoxType.OK);
                    break;
                // A key and its resource need not share a name: MinMaxErrorText shows
                // MinimumMaximumErrorText, and EndDateStartDateError below shows
                // EndDateStartDateErrorText.
                case "MinMaxErrorText":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.MinimumMaximumErrorText, MessageBoxType.OK);
                    break;
                case "EndDateStartDateError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.EndDateStartDateErrorText, MessageBoxType.OK);
                    break;
                case "MinMaxError":
                    await GridExcelHelper.ShowMessageBox(GridResourceWrapper.MinMaxError, MessageBoxType.OK);
                    break;
            }
        }
        /// <summary>
        /// This sets which boxes appear and what their labels say for each type and operator pair.
        /// Less and LessOrEqual label the single box as the maximum or end, because it holds the
        /// upper bound.
        /// </summary>
        private void SetVisibility(ExcelDataType allowtypecomboboxsselectedValue, ExcelDataValidationComparisonOperator CompareOperator)
        {
            // Any hides both labels and boxes and disables the operator combo and IgnoreBlank.
            // Text left in the hidden boxes is not cleared here.
            if (allowtypecomboboxsselectedValue == ExcelDataType.Any)
            {
                this.ComparisonOperatorCombo.IsEnabled = false;
                this.IgnoreBlank.IsEnabled = false;
                this.InCellDropDown.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
            else if (allowtypecomboboxsselectedValue == ExcelDataType.User)
            {
                // List keeps the operator combo disabled, shows the in-cell drop-down option, and
                // uses the first box as the source.
                this.ComparisonOperatorCombo.IsEnabled = false;
                // List enables IgnoreBlank and reveals the in-cell drop-down check box, whose
                // state OnApplySettings passes to ApplyDataValidation.
                this.IgnoreBlank.IsEnabled = true;
                this.InCellDropDown.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.firstValueTxtBlock.Text = GridResourceWrapper.Source;
                this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
            else if (allowtypecomboboxsselectedValue == ExcelDataType.Formula)
            {
                // Custom leaves IgnoreBlank in whatever state it already had.
                this.ComparisonOperatorCombo.IsEnabled = false;
                // The drop-down check box is hidden here, but OnApplySettings still passes its
                // checked state to ApplyDataValidation for every type.
                this.InCellDropDown.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.firstValueTxtBlock.Text = GridResourceWrapper.Formula;
                this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
            }
            else if (allowtypecomboboxsselectedValue == ExcelDataType.Integer || allowtypecomboboxsselectedValue == ExcelDataType.Decimal || allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
            {
                // Whole number, Decimal and Text length share one layout. Each of the eight
                // operators in DataList has its own branch below, so both boxes always get a
                // visibility.
                this.ComparisonOperatorCombo.IsEnabled = true;
                this.IgnoreBlank.IsEnabled = true;
                this.InCellDropDown.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                // Between and NotBetween show both boxes as minimum and maximum. These are the
                // same roles Checkvalues gives them when it compares the first value with the
                // second.
                if (CompareOperator == ExcelDataValidationComparisonOperator.Between)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBlock.Text = GridResourceWrapper.Minimum;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Text = GridResourceWrapper.Maximum;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBlock.Text = GridResourceWrapper.Minimum;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Text = GridResourceWrapper.Maximum;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.Greater)
                {
                    // Greater and GreaterOrEqual keep only the first box and label it as the lower
                    // bound. The second box is collapsed but keeps its text.
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBlock.Text = GridResourceWrapper.Minimum;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBlock.Text = GridResourceWrapper.Minimum;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.Less)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBlock.Text = GridResourceWrapper.Maximum;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBlock.Text = GridResourceWrapper.Maximum;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.Equal)
                {
                    // Equal and NotEqual label the single box Length for Text length and Value for
                    // the two number types.
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.Length;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.Value;
                    }
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.TextLength)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.Length;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.Value;
                    }
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
            }

            else if (allowtypecomboboxsselectedValue == ExcelDataType.Date || allowtypecomboboxsselectedValue == ExcelDataType.Time)
            {
                // Date and Time follow the numeric layout, with start and end labels in place of
                // minimum and maximum.
                this.ComparisonOperatorCombo.IsEnabled = true;
                this.IgnoreBlank.IsEnabled = true;
                this.InCellDropDown.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                if (CompareOperator == ExcelDataValidationComparisonOperator.Between)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    // The Time or Date choice sets both labels at once, even though the second
                    // label is visible only for the two-box operators.
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.StartTime;
                        this.secondValueTxtBlock.Text = GridResourceWrapper.EndTime;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.StartDate;
                        this.secondValueTxtBlock.Text = GridResourceWrapper.EndDate;
                    }
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.NotBetween)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.StartTime;
                        this.secondValueTxtBlock.Text = GridResourceWrapper.EndTime;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.StartDate;
                        this.secondValueTxtBlock.Text = GridResourceWrapper.EndDate;
                    }
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.Greater)
                {
                    // Greater and GreaterOrEqual label the single box as a start, matching the
                    // StartDateError and StartTimeError messages in Checkvalues.
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.StartTime;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.StartDate;
                    }
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.GreaterOrEqual)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.StartTime;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.StartDate;
                    }
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.Less)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.EndTime;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.EndDate;
                    }
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.LessOrEqual)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.EndTime;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.EndDate;
                    }
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.Equal)
                {
                    // Equal and NotEqual label the single box plainly as Time or Date, matching
                    // the TimeError and DateError messages.
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.Time;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.Date;
                    }
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
                else if (CompareOperator == ExcelDataValidationComparisonOperator.NotEqual)
                {
                    this.firstValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    this.firstValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Visible;
                    if (allowtypecomboboxsselectedValue == ExcelDataType.Time)
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.Time;
                    }
                    else
                    {
                        this.firstValueTxtBlock.Text = GridResourceWrapper.Date;
                    }
                    this.secondValueTxtBlock.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                    this.secondValueTxtBox.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Leaving the Settings tab runs the same checks as Apply. When they fail, the first tab is
        /// selected again so the user can correct the values.
        /// </summary>
        private void Tab_SelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            // Any, or a type combo with no selection, skips the check, so the tab change goes
            // ahead with no message.
            if (this.ExcelDataTypeCombo.SelectedValue != null && (ExcelDataType)this.ExcelDataTypeCombo.SelectedValue != ExcelDataType.Any)
            {
                // This reads the first removed item, so it expects the tab control to report the
                // tab being left.
                if ((e.RemovedItems[0] as Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem).Header.ToString() == GridResourceWrapper.Settings)
                {
                    // The grid's active range is turned into a sheet address to build the range
                    // handed to Checkvalues.
                    string currentSheetRange = GridExcelHelper.ConvertGridRangeToExcelRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, this.WeltaTro.ActiveGrid);
                    IRange range = this.WeltaTro.Workbook.ActiveSheet.Range[currentSheetRange];
                    // On failure the message has already been started, and the first tab is
                    // selected again without waiting for the user to close it.
                    if (!Checkvalues(range))
                    {
                        (this.Tab.Items[0] as Syncfusion.UI.Xaml.Controls.Navigation.SfTabItem).IsSelected = true;
                    }
                }
            }
        }

        private void ExcelDataTypeCombo_SelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            // A null value occurs when the index is set to -1, for example when FindIndex finds no
            // stored type. The layout then stays as it was.
            if (this.ExcelDataTypeCombo.SelectedValue != null)
            {
                // The operator value is cast without a null check. This depends on the operator
                // combo already having a selection, which OnPageLoaded sets first.
                this.SetVisibility((ExcelDataType)this.ExcelDataTypeCombo.SelectedValue, (ExcelDataValidationComparisonOperator)this.ComparisonOperatorCombo.SelectedValue);
            }
        }

        private void ComparisonOperatorCombo_SelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            // Both values are required, so while either combo has no selection the layout is left
            // unchanged.
            if (this.ComparisonOperatorCombo.SelectedValue != null && this.ExcelDataTypeCombo.SelectedValue != null)
            {
                this.SetVisibility((ExcelDataType)this.ExcelDataTypeCombo.SelectedValue, (ExcelDataValidationComparisonOperator)this.ComparisonOperatorCombo.SelectedValue);
            }
        }

        /// <summary>
        /// Attaches every handler this page relies on. The combo handlers keep the layout in step
        /// with the choices, and the Tab handler runs the checks again.
        /// </summary>
        protected override void WireEvents()
        {
            this.Apply.Click += Apply_Click;
            this.Cancel.Click += Cancel_Click;
            this.ClearAll.Click += ClearAll_Click;
            this.Tab.SelectionChanged += Tab_SelectionChanged;
            this.ExcelDataTypeCombo.SelectionChanged += ExcelDataTypeCombo_SelectionChanged;
            this.ComparisonOperatorCombo.SelectionChanged += ComparisonOperatorCombo_SelectionChanged;
            this.ShowErrorMsg.Click += ShowErrorMsg_Click_1;
            this.ShowInputMessage.Click += ShowInputMessage_Click;
            this.ErroralertStyle.SelectionChanged += ErroralertStyle_SelectionChanged;
            // The base class wires its own events after these handlers are attached.
            base.WireEvents();
        }

        protected override void OnPageLoaded()
        {
            // Focus and SelectedIndex 0 open the page on its first tab each time it loads.
            this.Tab.Focus(Windows.UI.Xaml.FocusState.Programmatic);
            this.Tab.SelectedIndex = 0;
            // The items sources must be set before the indexes. The operator index is set before
            // the type index because the type combo's handler reads the operator's value.
            this.ExcelDataTypeCombo.ItemsSource = this.AllowTypeList;
            this.ComparisonOperatorCombo.ItemsSource = this.DataList;
            // Index 0 selects Between and Any value, the first entries of the lists built in the
            // constructor.
            this.ComparisonOperatorCombo.SelectedIndex = 0;
            this.ExcelDataTypeCombo.SelectedIndex = 0;
            // When isClearSettings is set, the form keeps the defaults and no existing rule is
            // loaded.
            if (this.WeltaTro.ActiveGrid.SelectedRanges != null && !isClearSettings)
            {
                // Cells are walked column by column. The method returns after the first cell it
                // visits, so only the top-left cell of the first selected range fills the form. In
                // that case base.OnPageLoaded is not reached.
                foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
                {
                    // The selected range is widened by the helper before its cells are walked.
                    // OnApplySettings uses the same widening, so loading and applying see the same
                    // cells.
                    GridRangeInfo gridRange = GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid);
                    string currentSheetRange = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid);
                    for (int rangeColumn = gridRange.Left; rangeColumn <= gridRange.Right; rangeColumn++)
                    {
                        for (int rowIndex = gridRange.Top; rowIndex <= gridRange.Bottom; rowIndex++)
                        {
                            // Grid row and column indexes are used directly as the sheet's row and
                            // column. OnApplySettings uses the same pairing.
                            this.ValidationRange = WorkSheet.Range[rowIndex, rangeColumn];
                            // These flags decide whether an "=" is put back in front of a stored
                            // bound when it is shown, so that Checkvalues treats it as a reference
                            // again.
                            bool firstIsReference = false;
                            bool secondIsReference = false;
                            if (this.ValidationRange.DataValidation.FirstFormula != null)
                            {
                                string source = (this.ValidationRange.DataValidation.FirstFormula);
                                // The stored text goes to the helpers as it is, with no "="
                                // removed, unlike the typed value in Checkvalues.
                                int row = GridExcelHelper.RowIndex(source);
                                int col = GridExcelHelper.ColumnIndex(source);
                                // An existing bound that names a workbook name or an in-grid cell
                                // is shown with a leading "=", which matches how Checkvalues
                                // recognises references.
                                if (WeltaTro.Workbook.Names.Contains(source.ToUpper()) || (row > 0 && col > 0 && row < WeltaTro.ActiveGrid.RowCount && col < WeltaTro.ActiveGrid.ColumnCount))
                                {
                                    firstIsReference = true;
                                }
                            }
                            if (this.ValidationRange.DataValidation.SecondFormula != null)
                            {
                                string source = (this.ValidationRange.DataValidation.SecondFormula);
                                int row = GridExcelHelper.RowIndex(source);
                                int col = GridExcelHelper.ColumnIndex(source);
                                if (WeltaTro.Workbook.Names.Contains(source.ToUpper()) || (row > 0 && col > 0 && row < WeltaTro.ActiveGrid.RowCount && col < WeltaTro.ActiveGrid.ColumnCount))
                                {
                                    secondIsReference = true;
                                }
                            }
                            // The message texts and flags are copied for every allow type. The
                            // value boxes are filled for each type further down.
                            this.promptBoxTitleTxtBox.Text = this.ValidationRange.DataValidation.PromptBoxTitle;
                            this.promptBoxTextTxtBox.Text = this.ValidationRange.DataValidation.PromptBoxText;
                            this.errorBoxTitleTxtBox.Text = this.ValidationRange.DataValidation.ErrorBoxTitle;
                            this.errorBoxTextTxtBox.Text = this.ValidationRange.DataValidation.ErrorBoxText;
                            this.ShowInputMessage.IsChecked = this.ValidationRange.DataValidation.ShowPromptBox;
                            this.ShowErrorMsg.IsChecked = this.ValidationRange.DataValidation.ShowErrorBox;
                            this.IgnoreBlank.IsChecked = this.ValidationRange.DataValidation.IsEmptyCellAllowed;
                            // FindIndex returns -1 when the stored type or operator is not in the
                            // lists, which leaves the combo without a selection.
                            this.ExcelDataTypeCombo.SelectedIndex = this.AllowTypeList.FindIndex(dv => dv.DV_ExcelDataType == this.ValidationRange.DataValidation.AllowType);
                            // The type is set first, so its handler lays out the form with the
                            // operator still at the Between default. Setting the operator then
                            // fires the operator handler, which lays out the form again with the
                            // stored pair.
                            this.ComparisonOperatorCombo.SelectedIndex = this.DataList.FindIndex(dv => dv.DV_ComparisionOperator == this.ValidationRange.DataValidation.CompareOperator);
                            // Index 0 is Stop, 1 is Warning and 2 is Info.
                            // ErroralertStyle_SelectionChanged uses the same order.
                            if (this.ValidationRange.DataValidation.ErrorStyle == ExcelErrorStyle.Stop)
                            {
                                // Setting the index fires ErroralertStyle_SelectionChanged when it
                                // changes the selection. That handler sets the icon and writes the
                                // same style back to the active range.
                                this.ErroralertStyle.SelectedIndex = 0;
                            }
                            else if (this.ValidationRange.DataValidation.ErrorStyle == ExcelErrorStyle.Warning)
                            {
                                this.ErroralertStyle.SelectedIndex = 1;
                            }
                            else
                            {
                                this.ErroralertStyle.SelectedIndex = 2;
                            }
                            // This code only disables. When the prompt box is on, the prompt text
                            // boxes keep whatever enabled state they already had.
                            if (!this.ValidationRange.DataValidation.ShowPromptBox)
                            {
                                this.promptBoxTitleTxtBox.IsEnabled = false;
                                this.promptBoxTextTxtBox.IsEnabled = false;
                            }
                            // Works like ShowErrorMsg_Click_1: with the error box off, the style
                            // combo, icon and error texts are disabled.
                            if (!this.ValidationRange.DataValidation.ShowErrorBox)
                            {
                                this.ErroralertStyle.IsEnabled = false;
                                this.ErrorAlertImage.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                                this.errorBoxTextTxtBox.IsEnabled = false;
                                this.errorBoxTitleTxtBox.IsEnabled = false;
                            }
                            if (this.ValidationRange.DataValidation.AllowType == ExcelDataType.User)
                            {
                                // Formula text comes first. ListOfValues is read only when no
                                // first formula is stored.
                                if (this.validationRange.DataValidation.FirstFormula != null)
                                {
                                    // Quotes are removed from a stored list source.
                                    this.firstValueTxtBox.Text = this.validationRange.DataValidation.FirstFormula.Replace("\"", "");
                                }
                                else
                                {
                                    // When there is no first formula, the list is rebuilt from
                                    // ListOfValues, skipping empty entries. For example,
                                    // {"a","","b"} becomes "a,b," and the trailing comma is cut to
                                    // give "a,b".
                                    string firtFormula = string.Empty;
                                    foreach (string value in validationRange.DataValidation.ListOfValues)
                                    {
                                        if (!string.IsNullOrEmpty(value))
                                        {
                                            firtFormula += value + ",";
                                        }
                                    }
                                    if (firtFormula.LastIndexOf(',') == (firtFormula.Length - 1))
                                    {
                                        this.firstValueTxtBox.Text = firtFormula.Substring(0, firtFormula.Length - 1);
                                    }
                                    else
                                    {
                                        this.firstValueTxtBox.Text = firtFormula;
                                    }
                                }
                                // A list stored with "\0" separators is shown with commas, so it
                                // reads like the typed form.
                                if (this.validationRange.DataValidation.FirstFormula != null && this.validationRange.DataValidation.FirstFormula.Contains("\0"))
                                {
                                    // Runs after the assignment above and replaces it, so a stored
                                    // a\0b appears as a,b.
                                    this.firstValueTxtBox.Text = this.ValidationRange.DataValidation.FirstFormula.Replace("\0", ",").Replace("\"", "");
                                }
                                // The drop-down option is shown here directly, because the type
                                // handler that would show it for List may not yet have run with
                                // both values set.
                                this.InCellDropDown.Visibility = Windows.UI.Xaml.Visibility.Visible;
                                // The check box shows the drop-down, which is the inverse of the
                                // stored suppress flag.
                                this.InCellDropDown.IsChecked = !this.ValidationRange.DataValidation.IsSuppressDropDownArrow;
                            }
                            else if (this.ValidationRange.DataValidation.AllowType == ExcelDataType.Date)
                            {
                                // DateTime.ToString and the later DateTime.TryParse in Checkvalues
                                // both use the current culture, so Checkvalues can read the shown
                                // text back. The second box is filled even for single-bound
                                // operators, where SetVisibility hides it.
                                this.firstValueTxtBox.Text = this.ValidationRange.DataValidation.FirstDateTime.ToString();
                                this.secondValueTxtBox.Text = this.ValidationRange.DataValidation.SecondDateTime.ToString();
                            }
                            else if (this.validationRange.DataValidation.AllowType == ExcelDataType.Time)
                            {
                                // Time rules are shown with the full date and time text, because
                                // the same ToString is used as for dates.
                                this.firstValueTxtBox.Text = this.ValidationRange.DataValidation.FirstDateTime.ToString();
                                this.secondValueTxtBox.Text = this.ValidationRange.DataValidation.SecondDateTime.ToString();
                            }
                            else if(this.validationRange.DataValidation.AllowType == ExcelDataType.Formula)
                            {
                                // A Custom formula is shown as stored, with no "=" added in front.
                                this.firstValueTxtBox.Text = this.ValidationRange.DataValidation.FirstFormula;
                            }
                            else
                            {
                                // For example, a stored "A1" inside the grid is shown as "=A1", a
                                // stored "10" as "10", and a missing formula as an empty box.
                                this.firstValueTxtBox.Text = this.ValidationRange.DataValidation.FirstFormula == null ? (string.Empty) : (firstIsReference ? "=" : string.Empty) + this.ValidationRange.DataValidation.FirstFormula;
                                this.secondValueTxtBox.Text = this.ValidationRange.DataValidation.SecondFormula == null ? (string.Empty) : (secondIsReference ? "=" : string.Empty) + this.ValidationRange.DataValidation.SecondFormula;
                            }
                            return;
                        }
                    }
                }
            }
            // Reached only when no rule was copied in: SelectedRanges is null, isClearSettings is
            // set, or the ranges give no cell to visit.
            base.OnPageLoaded();
        }
        protected override void OnApplySettings()
        {
            // Starts true, so when no type is selected nothing is written and the base apply step
            // still runs.
            bool applied = true;
            if (this.ExcelDataTypeCombo.SelectedValue != null)
            {
                // Every cell is written on the workbook's active sheet, and the transaction that
                // begins below groups the changes.
                IWorksheet sheet = this.WeltaTro.Workbook.ActiveSheet;
                // All the cells go into one history transaction, so a single undo reverts the
                // whole apply.
                this.WeltaTro.HistoryManager.BeginTransaction("DataValidation");
                // Each entry of SelectedRanges is processed, so a selection of several ranges gets
                // the rule in every range, while OnPageLoaded reads only one cell.
                foreach (GridRangeInfo range in this.WeltaTro.ActiveGrid.SelectedRanges)
                {
                    // Each range is widened by the same helper OnPageLoaded uses and then walked
                    // column by column, top to bottom.
                    GridRangeInfo gridRange = GridExcelHelper.GetExpandRange(range, this.WeltaTro.ActiveGrid);
                    string currentSheetRange = GridExcelHelper.ConvertGridRangeToExcelRange(gridRange, this.WeltaTro.ActiveGrid);
                    for (int rangeColumn = gridRange.Left; rangeColumn <= gridRange.Right; rangeColumn++)
                    {
                        for (int rowIndex = gridRange.Top; rowIndex <= gridRange.Bottom; rowIndex++)
                        {
                            // A single-cell range, so the checks, the history entry and the
                            // written rule each cover exactly one cell at a time.
                            IRange range1 = sheet.Range[rowIndex, rangeColumn];
                            // Each cell is checked separately, so invalid input can show a message
                            // once for each cell.
                            if (Checkvalues(range1))
                            {
                                // The history entry is created before ApplyDataValidation runs,
                                // while the cell still holds its previous rule.
                                if (WeltaTro.HistoryManager.Enabled)
                                {
                                    // Skipped while history is disabled. In that case this method
                                    // adds no history entry for the cell.
                                    WeltaTro.HistoryManager.Push(new HistoryDataValidationCommand(range1, WeltaTro));
                                }
                                // applied keeps the result of the last cell processed.
                                applied = CommandExtensions.ApplyDataValidation(this.WeltaTro, sheet, range1, (ExcelDataType)this.ExcelDataTypeCombo.SelectedValue, (ExcelDataValidationComparisonOperator)this.ComparisonOperatorCombo.SelectedValue, this.firstValueTxtBox.Text, this.secondValueTxtBox.Text, this.promptBoxTitleTxtBox.Text, this.promptBoxTextTxtBox.Text, this.errorBoxTitleTxtBox.Text, this.errorBoxTextTxtBox.Text, this.ShowInputMessage.IsChecked.Value, this.ShowErrorMsg.IsChecked.Value, this.IgnoreBlank.IsChecked.Value, this.InCellDropDown.IsChecked.Value);
                            }
                            else
                            {
                                // For example, if A1 fails and A2 then passes, applied ends true
                                // and the base step still runs.
                                applied = false;
                            }
                            // Runs for cells that passed and failed alike, and repaints the grid
                            // area of the whole current range.
                            this.WeltaTro.ActiveGrid.InvalidateCell(gridRange, true);
                        }
                    }
                }
                // The transaction is committed even when some cells failed the checks.
                this.WeltaTro.HistoryManager.CommitTransaction();
            }

            // The base apply step runs only when the last cell succeeded.
            if (applied)
            {
                base.OnApplySettings();
            }
        }

        void Apply_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // The Apply button runs the same override as any other caller of OnApplySettings.
            this.OnApplySettings();
        }

        /// <summary>
        /// This resets the form to the same defaults as a fresh page, with all check boxes on and
        /// the Stop style. It changes only the form, not the sheet.
        /// </summary>
        void ClearAll_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Setting the type to Any fires its handler, which hides the value boxes. The operator
            // handler then runs with Any and Between and keeps them hidden.
            this.ExcelDataTypeCombo.SelectedIndex = 0;
            this.ComparisonOperatorCombo.SelectedIndex = 0;
            // The boxes are cleared so that Checkvalues and ApplyDataValidation no longer see the
            // loaded bounds.
            this.firstValueTxtBox.Text = string.Empty;
            this.secondValueTxtBox.Text = string.Empty;
            this.promptBoxTitleTxtBox.Text = string.Empty;
            this.promptBoxTextTxtBox.Text = string.Empty;
            this.errorBoxTitleTxtBox.Text = string.Empty;
            this.errorBoxTextTxtBox.Text = string.Empty;
            // When this changes the index, ErroralertStyle_SelectionChanged writes Stop to the
            // active range at once, before any apply.
            this.ErroralertStyle.SelectedIndex = 0;
            this.IgnoreBlank.IsChecked = true;
            this.ShowErrorMsg.IsChecked = true;
            this.ShowInputMessage.IsChecked = true;
        }

        void Cancel_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Closing writes nothing, but an error style picked earlier has already been written
            // to the sheet by ErroralertStyle_SelectionChanged and stays there.
            this.Close();
        }

        /// <summary>
        /// Besides updating the icon, this writes the style straight to the active range's
        /// validation as soon as the selection changes. The write happens outside the apply
        /// transaction.
        /// </summary>
        private void ErroralertStyle_SelectionChanged(object sender, Windows.UI.Xaml.Controls.SelectionChangedEventArgs e)
        {
            // The null checks make the handler do nothing while no style is selected, for example
            // when the index is -1.
            if (this.ErroralertStyle != null && this.ErroralertStyle.SelectedValue != null && this.ErrorAlertImage != null)
            {
                // Only the grid's active range is updated, not every selected range that
                // OnApplySettings walks.
                string range = GridExcelHelper.ConvertGridRangeToExcelRange(this.WeltaTro.ActiveGrid.SelectedRanges.ActiveRange, WeltaTro.ActiveGrid);
                IRange validationRange = WeltaTro.Workbook.ActiveSheet.Range[range];
                // Index 1 maps to Warning, index 2 to Info, and any other index to Stop, matching
                // the order used in OnPageLoaded.
                if (this.ErroralertStyle.SelectedIndex == 1)
                {
                    // Each branch loads the matching icon from the app package and sets the
                    // matching ExcelErrorStyle on the range.
                    Windows.UI.Xaml.Media.Imaging.BitmapImage warning = new Windows.UI.Xaml.Media.Imaging.BitmapImage(new Uri(@"ms-appx:///Syncfusion.WeltaTro.UWP/Ribbon/Icons/Warning.png", UriKind.Absolute));
                    this.ErrorAlertImage.Source = warning;
                    validationRange.DataValidation.ErrorStyle = ExcelErrorStyle.Warning;
                }
                else if (this.ErroralertStyle.SelectedIndex == 2)
                {
                    Windows.UI.Xaml.Media.Imaging.BitmapImage warning = new Windows.UI.Xaml.Media.Imaging.BitmapImage(new Uri(@"ms-appx:///Syncfusion.WeltaTro.UWP/Ribbon/Icons/Information.png", UriKind.Absolute));
                    this.ErrorAlertImage.Source = warning;
                    validationRange.DataValidation.ErrorStyle = ExcelErrorStyle.Info;
                }
                else
                {
                    Windows.UI.Xaml.Media.Imaging.BitmapImage warning = new Windows.UI.Xaml.Media.Imaging.BitmapImage(new Uri(@"ms-appx:///Syncfusion.WeltaTro.UWP/Ribbon/Icons/Stop.png", UriKind.Absolute));
                    this.ErrorAlertImage.Source = warning;
                    validationRange.DataValidation.ErrorStyle = ExcelErrorStyle.Stop;
                }
            }
        }

        /// <summary>
        /// The error alert style, icon and texts are enabled only while the error box is switched
        /// on, the same way OnPageLoaded sets them.
        /// </summary>
        private void ShowErrorMsg_Click_1(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {

            // Enables or disables the same four controls that OnPageLoaded disables when the
            // stored rule has no error box.
            if (this.ShowErrorMsg.IsChecked.Value)
            {
                this.ErroralertStyle.IsEnabled = true;
                this.ErrorAlertImage.Visibility = Windows.UI.Xaml.Visibility.Visible;
                this.errorBoxTextTxtBox.IsEnabled = true;
                this.errorBoxTitleTxtBox.IsEnabled = true;
            }
            else
            {
                this.ErroralertStyle.IsEnabled = false;
                this.ErrorAlertImage.Visibility = Windows.UI.Xaml.Visibility.Collapsed;
                this.errorBoxTextTxtBox.IsEnabled = false;
                this.errorBoxTitleTxtBox.IsEnabled = false;
            }
        }

        /// <summary>
        /// The prompt title and text can be edited only while the input message is on.
        /// </summary>
        private void ShowInputMessage_Click(object sender, Windows.UI.Xaml.RoutedEventArgs e)
        {
            // Both prompt boxes follow the check box directly, which undoes the disabling
            // OnPageLoaded applies when the stored rule has no prompt.
            this.promptBoxTitleTxtBox.IsEnabled = this.ShowInputMessage.IsChecked.Value;
            this.promptBoxTextTxtBox.IsEnabled = this.ShowInputMessage.IsChecked.Value;
        }
    }
}
