using System.Globalization;

namespace Syncfusion.Windows.Forms.Spreadsheet.Resources
{
    /// <summary>
    /// Gets localized texts related to the spreadsheet.
    /// </summary>
    /// <remarks>
    /// You can use this class to get specific text localized in current(UI) culture.
    /// </remarks>
    public class GridResourceWrapper
    {
        /// <summary>
        /// Gets Alignment
        /// </summary>
        public static string Alignment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Alignment");
            }
        }

        /// <summary>
        /// Gets All Border
        /// </summary>
        public static string AllBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AllBorder");
            }
        }

        /// <summary>
        /// Gets Allow
        /// </summary>
        public static string Allow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Allow");
            }
        }

        /// <summary>
        /// Gets Angle Clockwise
        /// </summary>
        public static string AngleClockwise
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AngleClockwise");
            }
        }

        /// <summary>
        /// Gets Angle Counterclockwise
        /// </summary>
        public static string AngleCounterclockwise
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AngleCounterclockwise");
            }
        }

        /// <summary>
        /// Gets Any Value
        /// </summary>
        public static string AnyValue
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AnyValue");
            }
        }

        /// <summary>
        /// Gets Array formulas are not supported in Spreadsheet.
        /// </summary>
        public static string ArrayFormula_Error
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ArrayFormula_Error");
            }
        }

        /// <summary>
        /// Gets AutoFit Column Width
        /// </summary>
        public static string AutoFitColumnWidth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AutoFitColumnWidth");
            }
        }

        /// <summary>
        /// Gets AutoFit Row Height
        /// </summary>
        public static string AutoFitRowHeight
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "AutoFitRowHeight");
            }
        }

        /// <summary>
        /// Gets Between
        /// </summary>
        public static string Between
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Between");
            }
        }

        /// <summary>
        /// Gets Format cells that are BETWEEN
        /// </summary>
        public static string BetweenWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BetweenWindowDescription");
            }
        }

        /// <summary>
        /// Gets Between
        /// </summary>
        public static string BetweenWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BetweenWindowTitle");
            }
        }

        /// <summary>
        /// Gets between
        /// </summary>
        public static string Between_Lower
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Between_Lower");
            }
        }

        /// <summary>
        /// Gets Blanks
        /// </summary>
        public static string Blanks
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Blanks");
            }
        }

        /// <summary>
        /// Gets Border
        /// </summary>
        public static string Border
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Border");
            }
        }

        /// <summary>
        /// Gets Bottom Border
        /// </summary>
        public static string BottomBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "BottomBorder");
            }
        }

        /// <summary>
        /// Gets Directional
        /// </summary>
        public static string CF_IconSets_Directional
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CF_IconSets_Directional");
            }
        }

        /// <summary>
        /// Gets Indicators
        /// </summary>
        public static string CF_IconSets_Indicators
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CF_IconSets_Indicators");
            }
        }

        /// <summary>
        /// Gets Ratings
        /// </summary>
        public static string CF_IconSets_Ratings
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CF_IconSets_Ratings");
            }
        }

        /// <summary>
        /// Gets Shapes
        /// </summary>
        public static string CF_IconSets_Shapes
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CF_IconSets_Shapes");
            }
        }

        /// <summary>
        /// Gets Cancel
        /// </summary>
        public static string Cancel
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Cancel");
            }
        }

        /// <summary>
        /// Gets Sheet Protection
        /// </summary>
        public static string Caption
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Caption");
            }
        }

        /// <summary>
        /// Gets Caution
        /// </summary>
        public static string Caution
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Caution");
            }
        }

        /// <summary>
        /// Gets CellSize
        /// </summary>
        public static string CellSize
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CellSize");
            }
        }

        /// <summary>
        /// Gets Cells
        /// </summary>
        public static string Cells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Cells");
            }
        }

        /// <summary>
        /// Gets Clear All
        /// </summary>
        public static string ClearAll
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearAll");
            }
        }

        /// <summary>
        /// Gets Clears filter to reveal items hidden by the filter
        /// </summary>
        public static string ClearFilter
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearFilter");
            }
        }

        /// <summary>
        /// Gets Clear Rules
        /// </summary>
        public static string ClearRules
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearRules");
            }
        }

        /// <summary>
        /// Gets Clear Rules From Entire Sheet
        /// </summary>
        public static string ClearRules_FromEntireSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearRules_FromEntireSheet");
            }
        }

        /// <summary>
        /// Gets Clear Rules From Selected Cells
        /// </summary>
        public static string ClearRules_FromSelectedCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ClearRules_FromSelectedCells");
            }
        }

        /// <summary>
        /// Gets Clipboard
        /// </summary>
        public static string Clipboard
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Clipboard");
            }
        }

        /// <summary>
        /// Gets Close
        /// </summary>
        public static string Close
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Close");
            }
        }

        /// <summary>
        /// Gets Color Scales
        /// </summary>
        public static string ColorScales
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ColorScales");
            }
        }

        /// <summary>
        /// Gets Column Width
        /// </summary>
        public static string ColumnWidth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ColumnWidth");
            }
        }

        /// <summary>
        /// Gets Column Width
        /// </summary>
        public static string ColumnWidthDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ColumnWidthDescription");
            }
        }

        /// <summary>
        /// Gets Column Width
        /// </summary>
        public static string ColumnWidthTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ColumnWidthTitle");
            }
        }

        /// <summary>
        /// Gets Columns
        /// </summary>
        public static string Columns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Columns");
            }
        }

        /// <summary>
        /// Gets The values you are have entered result in error. Do you still want to apply the action?
        /// </summary>
        public static string ConditionValueError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ConditionValueError");
            }
        }

        /// <summary>
        /// Gets Format cells that contain the text
        /// </summary>
        public static string ContainsTextDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ContainsTextDescription");
            }
        }

        /// <summary>
        /// Gets Text That Contains
        /// </summary>
        public static string ContainsTextTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ContainsTextTitle");
            }
        }

        /// <summary>
        /// Gets Format Cell
        /// </summary>
        public static string Context_FormatCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_FormatCells");
            }
        }

        /// <summary>
        /// Gets Paste
        /// </summary>
        public static string Context_PasteAll
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_PasteAll");
            }
        }

        /// <summary>
        /// Gets Formatting
        /// </summary>
        public static string Context_PasteFormat
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_PasteFormat");
            }
        }

        /// <summary>
        /// Gets Formulas
        /// </summary>
        public static string Context_PasteFormulas
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_PasteFormulas");
            }
        }

        /// <summary>
        /// Gets Values
        /// </summary>
        public static string Context_PasteValues
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Context_PasteValues");
            }
        }

        /// <summary>
        /// Gets Copy
        /// </summary>
        public static string Copy
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Copy");
            }
        }

        /// <summary>
        /// Gets Custom
        /// </summary>
        public static string Custom
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Custom");
            }
        }

        /// <summary>
        /// Gets Cut
        /// </summary>
        public static string Cut
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Cut");
            }
        }

        /// <summary>
        /// Gets Data
        /// </summary>
        public static string Data
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Data");
            }
        }

        /// <summary>
        /// Gets Data Bars
        /// </summary>
        public static string DataBars
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DataBars");
            }
        }

        /// <summary>
        /// Gets Data Validation
        /// </summary>
        public static string DataValidation
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DataValidation");
            }
        }

        /// <summary>
        /// Gets Data Title
        /// </summary>
        public static string Datatitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Datatitle");
            }
        }

        /// <summary>
        /// Gets Date...
        /// </summary>
        public static string Date
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Date");
            }
        }

        /// <summary>
        /// Gets Date And Time
        /// </summary>
        public static string DateAndTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateAndTime");
            }
        }

        /// <summary>
        /// Gets Values must be dates.
        /// </summary>
        public static string DateError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateError");
            }
        }

        /// <summary>
        /// Gets A Date Occurring
        /// </summary>
        public static string DateOccuring
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateOccuring");
            }
        }

        /// <summary>
        /// Gets Format cells that contain a date occurring
        /// </summary>
        public static string DateOccuringDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateOccuringDescription");
            }
        }

        /// <summary>
        /// Gets A Date Occurring
        /// </summary>
        public static string DateOccuringTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DateOccuringTitle");
            }
        }

        /// <summary>
        /// Gets Decimal
        /// </summary>
        public static string Decimal
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Decimal");
            }
        }

        /// <summary>
        /// Gets DefaultValidationMessage
        /// </summary>
        public static string DefaultValidationMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DefaultValidationMessage");
            }
        }

        /// <summary>
        /// Gets Default Width
        /// </summary>
        public static string DefaultWidth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DefaultWidth");
            }
        }

        /// <summary>
        /// Gets Defined Names
        /// </summary>
        public static string DefinedNames
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DefinedNames");
            }
        }

        /// <summary>
        /// Gets Delete
        /// </summary>
        public static string Delete
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Delete");
            }
        }

        /// <summary>
        /// Gets Delete Cells
        /// </summary>
        public static string DeleteCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteCells");
            }
        }

        /// <summary>
        /// Gets Delete Column
        /// </summary>
        public static string DeleteColumn
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteColumn");
            }
        }

        /// <summary>
        /// Gets Range
        /// </summary>
        public static string DeleteNameRange
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteNameRange");
            }
        }

        /// <summary>
        /// Gets Delete Row
        /// </summary>
        public static string DeleteRow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteRow");
            }
        }

        /// <summary>
        /// Gets Delete Sheet
        /// </summary>
        public static string DeleteSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DeleteSheet");
            }
        }

        /// <summary>
        /// Gets Direction
        /// </summary>
        public static string Direction
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Direction");
            }
        }

        /// <summary>
        /// Gets values must be number.
        /// </summary>
        public static string DoubleValueError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "DoubleValueError");
            }
        }

        /// <summary>
        /// Gets Edit
        /// </summary>
        public static string Edit
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Edit");
            }
        }

        /// <summary>
        /// Gets Edit Name
        /// </summary>
        public static string EditName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EditName");
            }
        }

        /// <summary>
        /// Gets EncryptDescription
        /// </summary>
        public static string EncryptDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EncryptDescription");
            }
        }

        /// <summary>
        /// Gets Encrypt Document
        /// </summary>
        public static string EncryptDocument
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EncryptDocument");
            }
        }

        /// <summary>
        /// Gets End Date: enter end
        /// </summary>
        public static string EndDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EndDate");
            }
        }

        /// <summary>
        /// Gets End date is not valid
        /// </summary>
        public static string EndDateError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EndDateError");
            }
        }

        /// <summary>
        /// Gets EndDate cannot be less than the StartDate
        /// </summary>
        public static string EndDateStartDateErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EndDateStartDateErrorText");
            }
        }

        /// <summary>
        /// Gets EndTime*
        /// </summary>
        public static string EndTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EndTime");
            }
        }

        /// <summary>
        /// Gets End time is not valid
        /// </summary>
        public static string EndTimeError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EndTimeError");
            }
        }

        /// <summary>
        /// Gets Enter a date
        /// </summary>
        public static string EnterDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterDate");
            }
        }

        /// <summary>
        /// Gets Enter End Date
        /// </summary>
        public static string EnterEndDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterEndDate");
            }
        }

        /// <summary>
        /// Gets Enter End Time
        /// </summary>
        public static string EnterEndTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterEndTime");
            }
        }

        /// <summary>
        /// Gets Type a valid formula
        /// </summary>
        public static string EnterFormula
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterFormula");
            }
        }

        /// <summary>
        /// Gets Enter length
        /// </summary>
        public static string EnterLength
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterLength");
            }
        }

        /// <summary>
        /// Gets Enter Maximum
        /// </summary>
        public static string EnterMaximum
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterMaximum");
            }
        }

        /// <summary>
        /// Gets Please enter both minimum and maximum values
        /// </summary>
        public static string EnterMinMaxValue
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterMinMaxValue");
            }
        }

        /// <summary>
        /// Gets Enter Minimum
        /// </summary>
        public static string EnterMinimum
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterMinimum");
            }
        }

        /// <summary>
        /// Gets Please enter source values
        /// </summary>
        public static string EnterSource
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterSource");
            }
        }

        /// <summary>
        /// Gets Enter Start Date
        /// </summary>
        public static string EnterStartDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterStartDate");
            }
        }

        /// <summary>
        /// Gets Please enter both start and end dates
        /// </summary>
        public static string EnterStartEndDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterStartEndDate");
            }
        }

        /// <summary>
        /// Gets Please enter both start and end times
        /// </summary>
        public static string EnterStartEndTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterStartEndTime");
            }
        }

        /// <summary>
        /// Gets Enter a time
        /// </summary>
        public static string EnterTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterTime");
            }
        }

        /// <summary>
        /// Gets Enter value
        /// </summary>
        public static string EnterValue
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EnterValue");
            }
        }

        /// <summary>
        /// Gets Entire Column
        /// </summary>
        public static string EntireColumn
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EntireColumn");
            }
        }

        /// <summary>
        /// Gets Entire Row
        /// </summary>
        public static string EntireRow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EntireRow");
            }
        }

        /// <summary>
        /// Gets Equal To
        /// </summary>
        public static string EqualTo
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EqualTo");
            }
        }

        /// <summary>
        /// Gets Format cells that are EQUAL TO
        /// </summary>
        public static string EqualToWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EqualToWindowDescription");
            }
        }

        /// <summary>
        /// Gets Equal To
        /// </summary>
        public static string EqualToWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "EqualToWindowTitle");
            }
        }

        /// <summary>
        /// Gets equal to
        /// </summary>
        public static string Equalto_Lower
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Equalto_Lower");
            }
        }

        /// <summary>
        /// Gets Error Alert
        /// </summary>
        public static string ErrorAlert
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ErrorAlert");
            }
        }

        /// <summary>
        /// Gets Invalid item is entered after selecting a cell
        /// </summary>
        public static string ErrorAlertDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ErrorAlertDescription");
            }
        }

        /// <summary>
        /// Gets Error Message
        /// </summary>
        public static string ErrorMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ErrorMessage");
            }
        }

        /// <summary>
        /// Gets The value you are entering exceeds the maximum allowed for the column.
        /// </summary>
        public static string ExceedColumnWidthWarning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ExceedColumnWidthWarning");
            }
        }

        /// <summary>
        /// Gets The value you are entering exceeds the maximum allowed for this row.
        /// </summary>
        public static string ExceedRowHeightWarning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ExceedRowHeightWarning");
            }
        }

        /// <summary>
        /// Gets Filter
        /// </summary>
        public static string Filter
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Filter");
            }
        }

        /// <summary>
        /// Gets Font
        /// </summary>
        public static string Font
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Font");
            }
        }

        /// <summary>
        /// Gets Format
        /// </summary>
        public static string Format
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Format");
            }
        }

        /// <summary>
        /// Gets Format As Table Description
        /// </summary>
        public static string FormatAsTableDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FormatAsTableDescription");
            }
        }

        /// <summary>
        /// Gets Formula
        /// </summary>
        public static string Formula
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Formula");
            }
        }

        /// <summary>
        /// Gets The formula you entered contains an error.
        /// </summary>
        public static string FormulaError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FormulaError");
            }
        }

        /// <summary>
        /// Gets Gradient Fill
        /// </summary>
        public static string GradientFill
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GradientFill");
            }
        }

        /// <summary>
        /// Gets Greater Than
        /// </summary>
        public static string GreaterThan
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThan");
            }
        }

        /// <summary>
        /// Gets greater than or equal to
        /// </summary>
        public static string GreaterThanOrEqualTo_Lower
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThanOrEqualTo_Lower");
            }
        }

        /// <summary>
        /// Gets Format cells that are GREATER THAN
        /// </summary>
        public static string GreaterThanWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThanWindowDescription");
            }
        }

        /// <summary>
        /// Gets Greater Than
        /// </summary>
        public static string GreaterThanWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThanWindowTitle");
            }
        }

        /// <summary>
        /// Gets greater than
        /// </summary>
        public static string GreaterThan_Lower
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreaterThan_Lower");
            }
        }

        /// <summary>
        /// Gets Green Fill with Dark Green Text
        /// </summary>
        public static string GreenFillWithDarkGreenText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "GreenFillWithDarkGreenText");
            }
        }

        /// <summary>
        /// Gets Group
        /// </summary>
        public static string Group
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Group");
            }
        }

        /// <summary>
        /// Gets Edit Hyperlink
        /// </summary>
        public static string HLink_EditWindowName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_EditWindowName");
            }
        }

        /// <summary>
        /// Gets Insert Hyperlink
        /// </summary>
        public static string HLink_InsertWindowName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_InsertWindowName");
            }
        }

        /// <summary>
        /// Gets Hide And Unhide
        /// </summary>
        public static string HideAndUnhide
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HideAndUnhide");
            }
        }

        /// <summary>
        /// Gets Hide Columns
        /// </summary>
        public static string HideColumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HideColumns");
            }
        }

        /// <summary>
        /// Gets Hide Rows
        /// </summary>
        public static string HideRows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HideRows");
            }
        }

        /// <summary>
        /// Gets Hide Sheet
        /// </summary>
        public static string HideSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HideSheet");
            }
        }

        /// <summary>
        /// Gets Highlight Cell Rules
        /// </summary>
        public static string HighlightCellRules
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HighlightCellRules");
            }
        }

        /// <summary>
        /// Gets Icon Sets
        /// </summary>
        public static string IconSets
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "IconSets");
            }
        }

        /// <summary>
        /// Gets Ignore Blank
        /// </summary>
        public static string IgnoreBlank
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "IgnoreBlank");
            }
        }

        /// <summary>
        /// Gets In-cell Drop Down
        /// </summary>
        public static string InCellDropDown
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InCellDropDown");
            }
        }

        /// <summary>
        /// Gets Information
        /// </summary>
        public static string Information
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Information");
            }
        }

        /// <summary>
        /// Gets Input Message
        /// </summary>
        public static string InputMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InputMessage");
            }
        }

        /// <summary>
        /// Gets When cell is selected, show this input message
        /// </summary>
        public static string InputmessageDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InputmessageDescription");
            }
        }

        /// <summary>
        /// Gets Insert
        /// </summary>
        public static string Insert
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Insert");
            }
        }

        /// <summary>
        /// Gets Insert Cells
        /// </summary>
        public static string InsertCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertCells");
            }
        }

        /// <summary>
        /// Gets Insert Column
        /// </summary>
        public static string InsertColumn
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertColumn");
            }
        }

        /// <summary>
        /// Gets Insert Copied Cells
        /// </summary>
        public static string InsertCopiedCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertCopiedCells");
            }
        }

        /// <summary>
        /// Gets Insert Cut Cells
        /// </summary>
        public static string InsertCutCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertCutCells");
            }
        }

        /// <summary>
        /// Gets Insert or Delete cells is disabled.
        /// </summary>
        public static string InsertDeleteCellsError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertDeleteCellsError");
            }
        }

        /// <summary>
        /// Gets Insert Row
        /// </summary>
        public static string InsertRow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertRow");
            }
        }

        /// <summary>
        /// Gets Insert Sheet
        /// </summary>
        public static string InsertSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "InsertSheet");
            }
        }

        /// <summary>
        /// Gets Summary Column Right of Detail
        /// </summary>
        public static string IsSummaryColumnAtRight
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "IsSummaryColumnAtRight");
            }
        }

        /// <summary>
        /// Gets Summary Rows Below Detail
        /// </summary>
        public static string IsSummaryRowBelow
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "IsSummaryRowBelow");
            }
        }

        /// <summary>
        /// Gets Left Border
        /// </summary>
        public static string LeftBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LeftBorder");
            }
        }

        /// <summary>
        /// Gets Length
        /// </summary>
        public static string Length
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Length");
            }
        }

        /// <summary>
        /// Gets Less Than
        /// </summary>
        public static string LessThan
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LessThan");
            }
        }

        /// <summary>
        /// Gets less than or equal to
        /// </summary>
        public static string LessThanOrEqualTo_Lower
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LessThanOrEqualTo_Lower");
            }
        }

        /// <summary>
        /// Gets Format cells that are LESS THAN
        /// </summary>
        public static string LessThanWindowDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LessThanWindowDescription");
            }
        }

        /// <summary>
        /// Gets Less Than
        /// </summary>
        public static string LessThanWindowTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LessThanWindowTitle");
            }
        }

        /// <summary>
        /// Gets less than
        /// </summary>
        public static string Lessthan_Lower
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Lessthan_Lower");
            }
        }

        /// <summary>
        /// Gets Light Red Fill
        /// </summary>
        public static string LightRedFill
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LightRedFill");
            }
        }

        /// <summary>
        /// Gets Light Red Fill with Dark Red Text
        /// </summary>
        public static string LightRedFillWithDarkRedText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LightRedFillWithDarkRedText");
            }
        }

        /// <summary>
        /// Gets List
        /// </summary>
        public static string List
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "List");
            }
        }

        /// <summary>
        /// Gets Lock
        /// </summary>
        public static string LockCell
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "LockCell");
            }
        }

        /// <summary>
        /// Gets Maximum value must be number, number expression or a formula that returns a numeric value.
        /// </summary>
        public static string MaxNumericValueError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MaxNumericValueError");
            }
        }

        /// <summary>
        /// Gets Maximum...
        /// </summary>
        public static string Maximum
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Maximum");
            }
        }

        /// <summary>
        /// Gets Merge Across
        /// </summary>
        public static string MergeAcross
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MergeAcross");
            }
        }

        /// <summary>
        /// Gets Merge and Center
        /// </summary>
        public static string MergeAndCenter
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MergeAndCenter");
            }
        }

        /// <summary>
        /// Gets Merge Cells
        /// </summary>
        public static string MergeCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MergeCells");
            }
        }

        /// <summary>
        /// Gets Minimum and Maximum values are dates.
        /// </summary>
        public static string MinMaxDateError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MinMaxDateError");
            }
        }

        /// <summary>
        /// Gets Minimum and maximum values are numeric.
        /// </summary>
        public static string MinMaxError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MinMaxError");
            }
        }

        /// <summary>
        /// Gets Minimum and Maximum values are time.
        /// </summary>
        public static string MinMaxTimeError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MinMaxTimeError");
            }
        }

        /// <summary>
        /// Gets Minimum value must be number, number expression, cell reference or a formula that returns a numeric value.
        /// </summary>
        public static string MinNumericValueError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MinNumericValueError");
            }
        }

        /// <summary>
        /// Gets Minimum....
        /// </summary>
        public static string Minimum
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Minimum");
            }
        }

        /// <summary>
        /// Gets Maximum value must be greater than Minimum value.
        /// </summary>
        public static string MinimumMaximumErrorText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MinimumMaximumErrorText");
            }
        }

        /// <summary>
        /// Gets More Border...
        /// </summary>
        public static string MoreBorders
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MoreBorders");
            }
        }

        /// <summary>
        /// Gets Multiple Selections
        /// </summary>
        public static string MultipleSelectionsError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "MultipleSelectionsError");
            }
        }

        /// <summary>
        /// Gets Name
        /// </summary>
        public static string Name
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Name");
            }
        }

        /// <summary>
        /// Gets The Range you selected has the same name.Please select another name.
        /// </summary>
        public static string NameAlreadyExist
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NameAlreadyExist");
            }
        }

        /// <summary>
        /// Gets Name Manager
        /// </summary>
        public static string NameManager
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NameManager");
            }
        }

        /// <summary>
        /// Gets The source is currently evaluated to an error.
        /// </summary>
        public static string NameRangeError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NameRangeError");
            }
        }

        /// <summary>
        /// Gets Names scoped to workbook
        /// </summary>
        public static string NamesScopedtoWorkbook
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NamesScopedtoWorkbook");
            }
        }

        /// <summary>
        /// Gets Names scoped to Worksheet
        /// </summary>
        public static string NamesScopedtoWorksheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NamesScopedtoWorksheet");
            }
        }

        /// <summary>
        /// Gets Names with errors
        /// </summary>
        public static string NameswithErrors
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NameswithErrors");
            }
        }

        /// <summary>
        /// Gets Names without errors
        /// </summary>
        public static string NameswithoutErrors
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NameswithoutErrors");
            }
        }

        /// <summary>
        /// Gets New comment
        /// </summary>
        public static string NewComment
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NewComment");
            }
        }

        /// <summary>
        /// Gets New Name
        /// </summary>
        public static string NewName
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NewName");
            }
        }

        /// <summary>
        /// Gets New Name
        /// </summary>
        public static string NewNameRange
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NewNameRange");
            }
        }

        /// <summary>
        /// Gets No Border
        /// </summary>
        public static string NoBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NoBorder");
            }
        }

        /// <summary>
        /// Gets not equal to
        /// </summary>
        public static string NotEqualTo_Lower
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NotEqualTo_Lower");
            }
        }

        /// <summary>
        /// Gets not between
        /// </summary>
        public static string Notbetween_Lower
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Notbetween_Lower");
            }
        }

        /// <summary>
        /// Gets Values must be numeric.
        /// </summary>
        public static string NumericValueError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NumericValueError");
            }
        }

        /// <summary>
        /// Gets OK
        /// </summary>
        public static string Ok
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Ok");
            }
        }

        /// <summary>
        /// Gets Open
        /// </summary>
        public static string Open
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Open");
            }
        }

        /// <summary>
        /// Gets Organize Worksheets
        /// </summary>
        public static string OrganizeSheets
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "OrganizeSheets");
            }
        }

        /// <summary>
        /// Gets Outside Border
        /// </summary>
        public static string OutSideBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "OutSideBorder");
            }
        }

        /// <summary>
        /// Gets Password
        /// </summary>
        public static string Password
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Password");
            }
        }

        /// <summary>
        /// Gets Sheet Protection
        /// </summary>
        public static string PasswordTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "PasswordTitle");
            }
        }

        /// <summary>
        /// Gets Password
        /// </summary>
        public static string PasswordtoUnProtect
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "PasswordtoUnProtect");
            }
        }

        /// <summary>
        /// Gets Paste
        /// </summary>
        public static string Paste
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Paste");
            }
        }

        /// <summary>
        /// Gets Formula &amp; Format Option
        /// </summary>
        public static string PasteOption_FormulaFormat
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "PasteOption_FormulaFormat");
            }
        }

        /// <summary>
        /// Gets Value &amp; Format Option
        /// </summary>
        public static string PasteOption_ValueFormat
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "PasteOption_ValueFormat");
            }
        }

        /// <summary>
        /// Gets Delete columns
        /// </summary>
        public static string ProtectOptions_Deletecolumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Deletecolumns");
            }
        }

        /// <summary>
        /// Gets Delete rows
        /// </summary>
        public static string ProtectOptions_Deleterows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Deleterows");
            }
        }

        /// <summary>
        /// Gets Edit objects
        /// </summary>
        public static string ProtectOptions_EditObjects
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_EditObjects");
            }
        }

        /// <summary>
        /// Gets Format cells
        /// </summary>
        public static string ProtectOptions_Formatcells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Formatcells");
            }
        }

        /// <summary>
        /// Gets Format columns
        /// </summary>
        public static string ProtectOptions_Formatcolumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Formatcolumns");
            }
        }

        /// <summary>
        /// Gets Format rows
        /// </summary>
        public static string ProtectOptions_Formatrows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Formatrows");
            }
        }

        /// <summary>
        /// Gets Insert hyperlinks
        /// </summary>
        public static string ProtectOptions_InsertHyperlink
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_InsertHyperlink");
            }
        }

        /// <summary>
        /// Gets Insert columns
        /// </summary>
        public static string ProtectOptions_Insertcolumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Insertcolumns");
            }
        }

        /// <summary>
        /// Gets Insert rows
        /// </summary>
        public static string ProtectOptions_Insertrows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Insertrows");
            }
        }

        /// <summary>
        /// Gets Select Locked Cells
        /// </summary>
        public static string ProtectOptions_Locked
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Locked");
            }
        }

        /// <summary>
        /// Gets Select Unlocked Cells
        /// </summary>
        public static string ProtectOptions_Unlocked
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectOptions_Unlocked");
            }
        }

        /// <summary>
        /// Gets Protect Worksheet
        /// </summary>
        public static string ProtectSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheet");
            }
        }

        /// <summary>
        /// Gets Prevents other users from viewing sheets that are hidden in workbook.
        /// </summary>
        public static string ProtectSheetDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheetDescription");
            }
        }

        /// <summary>
        /// Gets Protect worksheet and contents of locked cells
        /// </summary>
        public static string ProtectSheetLabel
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheetLabel");
            }
        }

        /// <summary>
        /// Gets This action will protect the sheet from changes. Do you prefer to protect the sheet?
        /// </summary>
        public static string ProtectSheetLarge
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectSheetLarge");
            }
        }

        /// <summary>
        /// Gets Control what types of changes people can make to this sheet
        /// </summary>
        public static string ProtectWorkbookDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookDescription");
            }
        }

        /// <summary>
        /// Gets Protects the workbook structure and prevent changes in the windows of the workbook
        /// </summary>
        public static string ProtectWorkbookDescriptionText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookDescriptionText");
            }
        }

        /// <summary>
        /// Gets Protect Workbook
        /// </summary>
        public static string ProtectWorkbookTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ProtectWorkbookTitle");
            }
        }

        /// <summary>
        /// Gets Protection
        /// </summary>
        public static string Protection
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Protection");
            }
        }

        /// <summary>
        /// Gets Red Border
        /// </summary>
        public static string RedBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RedBorder");
            }
        }

        /// <summary>
        /// Gets Red Text
        /// </summary>
        public static string RedText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RedText");
            }
        }

        /// <summary>
        /// Gets The source currently evaluates to an error
        /// </summary>
        public static string ReferenceError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ReferenceError");
            }
        }

        /// <summary>
        /// Gets Refers To
        /// </summary>
        public static string Refers_To
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Refers_To");
            }
        }

        /// <summary>
        /// Gets Rename Worksheet
        /// </summary>
        public static string RenameSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RenameSheet");
            }
        }

        /// <summary>
        /// Gets Right Border
        /// </summary>
        public static string RightBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RightBorder");
            }
        }

        /// <summary>
        /// Gets Rotate Text Down
        /// </summary>
        public static string RotateTextDown
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RotateTextDown");
            }
        }

        /// <summary>
        /// Gets Rotate Text Up
        /// </summary>
        public static string RotateTextUp
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RotateTextUp");
            }
        }

        /// <summary>
        /// Gets Row Height
        /// </summary>
        public static string RowHeight
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RowHeight");
            }
        }

        /// <summary>
        /// Gets Row Height
        /// </summary>
        public static string RowHeightDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RowHeightDescription");
            }
        }

        /// <summary>
        /// Gets Row Height
        /// </summary>
        public static string RowHeightTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "RowHeightTitle");
            }
        }

        /// <summary>
        /// Gets Rows
        /// </summary>
        public static string Rows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Rows");
            }
        }

        /// <summary>
        /// Gets Save
        /// </summary>
        public static string SaveChanges
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SaveChanges");
            }
        }

        /// <summary>
        /// Gets Scope
        /// </summary>
        public static string Scope
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Scope");
            }
        }

        /// <summary>
        /// Gets Settings
        /// </summary>
        public static string Settings
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Settings");
            }
        }

        /// <summary>
        /// Gets Show error alert after invalid data is entered
        /// </summary>
        public static string ShowErrorMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ShowErrorMessage");
            }
        }

        /// <summary>
        /// Gets Show input message when cell is selected
        /// </summary>
        public static string ShowInputMessage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ShowInputMessage");
            }
        }

        /// <summary>
        /// Gets Solid Fill
        /// </summary>
        public static string SolidFill
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SolidFill");
            }
        }

        /// <summary>
        /// Gets Source
        /// </summary>
        public static string Source
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Source");
            }
        }

        /// <summary>
        /// Gets Standard Width
        /// </summary>
        public static string StandardWidth
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StandardWidth");
            }
        }

        /// <summary>
        /// Gets Values must be positive.
        /// </summary>
        public static string StandardWidthError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StandardWidthError");
            }
        }

        /// <summary>
        /// Gets Enter the new standard width
        /// </summary>
        public static string StandardWidthText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StandardWidthText");
            }
        }

        /// <summary>
        /// Gets Start Date: enter start
        /// </summary>
        public static string StartDate
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StartDate");
            }
        }

        /// <summary>
        /// Gets Start date is not valid
        /// </summary>
        public static string StartDateError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StartDateError");
            }
        }

        /// <summary>
        /// Gets StartTime
        /// </summary>
        public static string StartTime
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StartTime");
            }
        }

        /// <summary>
        /// Gets Start time is not valid
        /// </summary>
        public static string StartTimeError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "StartTimeError");
            }
        }

        /// <summary>
        /// Gets Stop
        /// </summary>
        public static string Stop
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Stop");
            }
        }

        /// <summary>
        /// Gets Structure ....
        /// </summary>
        public static string Structure
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Structure");
            }
        }

        /// <summary>
        /// Gets Style
        /// </summary>
        public static string Style
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Style");
            }
        }

        /// <summary>
        /// Gets Dark
        /// </summary>
        public static string TableFormatDark
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TableFormatDark");
            }
        }

        /// <summary>
        /// Gets Light
        /// </summary>
        public static string TableFormatLight
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TableFormatLight");
            }
        }

        /// <summary>
        /// Gets Medium
        /// </summary>
        public static string TableFormatMedium
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TableFormatMedium");
            }
        }

        /// <summary>
        /// Gets My table has headers
        /// </summary>
        public static string TableFormat_CheckBoxContent
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TableFormat_CheckBoxContent");
            }
        }

        /// <summary>
        /// Gets Table Names
        /// </summary>
        public static string TableNames
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TableNames");
            }
        }

        /// <summary>
        /// Gets Text That Contains
        /// </summary>
        public static string TextContains
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TextContains");
            }
        }

        /// <summary>
        /// Gets Text Length
        /// </summary>
        public static string TextLength
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TextLength");
            }
        }

        /// <summary>
        /// Gets Thick Bottom Border
        /// </summary>
        public static string ThickBottomBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ThickBottomBorder");
            }
        }

        /// <summary>
        /// Gets Thick Box Border
        /// </summary>
        public static string ThickBoxBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ThickBoxBorder");
            }
        }

        /// <summary>
        /// Gets Time
        /// </summary>
        public static string Time
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Time");
            }
        }

        /// <summary>
        /// Gets Values must be times.
        /// </summary>
        public static string TimeError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TimeError");
            }
        }

        /// <summary>
        /// Gets Title
        /// </summary>
        public static string Title
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Title");
            }
        }

        /// <summary>
        /// Gets Top And Bottom Border
        /// </summary>
        public static string TopAndBottomBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TopAndBottomBorder");
            }
        }

        /// <summary>
        /// Gets Top Border
        /// </summary>
        public static string TopBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TopBorder");
            }
        }

        /// <summary>
        /// Gets Top And Thick Bottom Border
        /// </summary>
        public static string TopandThickBottomBorder
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "TopandThickBottomBorder");
            }
        }

        /// <summary>
        /// Gets Unhide Columns
        /// </summary>
        public static string UnHideColumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnHideColumns");
            }
        }

        /// <summary>
        /// Gets Unhide Rows
        /// </summary>
        public static string UnHideRows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnHideRows");
            }
        }

        /// <summary>
        /// Gets Unhide Sheet
        /// </summary>
        public static string UnHideSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnHideSheet");
            }
        }

        /// <summary>
        /// Gets Prevents sheet from being hidden by others and also protects the sheet windows..
        /// </summary>
        public static string UnHideSheetDescription
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnHideSheetDescription");
            }
        }

        /// <summary>
        /// Gets Unmerge Cells
        /// </summary>
        public static string UnMergeCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnMergeCells");
            }
        }

        /// <summary>
        /// Gets To unprotect the sheet, enter the password that was used to protect the sheet
        /// </summary>
        public static string UnProtectSheet
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnProtectSheet");
            }
        }

        /// <summary>
        /// Gets Ungroup
        /// </summary>
        public static string Ungroup
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Ungroup");
            }
        }

        /// <summary>
        /// Gets Ungroup error
        /// </summary>
        public static string UngroupError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UngroupError");
            }
        }

        /// <summary>
        /// Gets Unhide Sheet
        /// </summary>
        public static string UnhideSheet_Title
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnhideSheet_Title");
            }
        }

        /// <summary>
        /// Gets Unprotect Workbook
        /// </summary>
        public static string UnprotectWorkbookTitle
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "UnprotectWorkbookTitle");
            }
        }

        /// <summary>
        /// Gets The name can have a maximum of 255 characters.
        /// </summary>
        public static string ValidNameRange
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidNameRange");
            }
        }

        /// <summary>
        /// Gets Validation Criteria
        /// </summary>
        public static string ValidationCriteria
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationCriteria");
            }
        }

        /// <summary>
        /// Gets Not able to access clipboard.
        /// </summary>
        public static string ValidationMessage_ClipboardPaste
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ClipboardPaste");
            }
        }

        /// <summary>
        /// Gets A1:A10
        /// </summary>
        public static string ValidationMessage_ContainsMutidatavalidation1
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ContainsMutidatavalidation1");
            }
        }

        /// <summary>
        /// Gets Cell1:Cell2
        /// </summary>
        public static string ValidationMessage_ContainsMutidatavalidation2
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ContainsMutidatavalidation2");
            }
        }

        /// <summary>
        /// Gets Selection contains data validation with single cell
        /// </summary>
        public static string ValidationMessage_ContainsValidationWithNormalCell
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ContainsValidationWithNormalCell");
            }
        }

        /// <summary>
        /// Gets cannot be modified. You're attempting to shift cells in a table on your worksheet. The result would be your table won't extend to include any new data. Try cutting from another.
        /// </summary>
        public static string ValidationMessage_CutTablePartially
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_CutTablePartially");
            }
        }

        /// <summary>
        /// Gets Invalid data
        /// </summary>
        public static string ValidationMessage_EnteredInvalidData
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_EnteredInvalidData");
            }
        }

        /// <summary>
        /// Gets Error
        /// </summary>
        public static string ValidationMessage_Error
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_Error");
            }
        }

        /// <summary>
        /// Gets A workbook with this name already exist. Please close the file and try again.
        /// </summary>
        public static string ValidationMessage_FileOpen
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_FileOpen");
            }
        }

        /// <summary>
        /// Gets Cannot fill down or right on merged cells
        /// </summary>
        public static string ValidationMessage_Fill_MergeError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_Fill_MergeError");
            }
        }

        /// <summary>
        /// Gets The password you supplied is not correct.
        /// </summary>
        public static string ValidationMessage_InCorrectPassword
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_InCorrectPassword");
            }
        }

        /// <summary>
        /// Gets Changing the Merge &amp; Center option requires applying a set of cell styles in the selected range. Please note that you'll have to do some additional work if this worksheet contains data outside of your selected range. Do you want to continue? (New)
        /// </summary>
        public static string ValidationMessage_MergeAndCenter
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MergeAndCenter");
            }
        }

        /// <summary>
        /// Gets The selection contains merged cells.
        /// </summary>
        public static string ValidationMessage_MergeCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MergeCells");
            }
        }

        /// <summary>
        /// Gets This operation cannot be performed on cells that intersect with the cells you have cut or copied.
        /// </summary>
        public static string ValidationMessage_MergeCutCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MergeCutCells");
            }
        }

        /// <summary>
        /// Gets Paste operation not allowed for multiple selection. (0 ,522)
        /// </summary>
        public static string ValidationMessage_MultipleSelections
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_MultipleSelections");
            }
        }

        /// <summary>
        /// Gets There's not enough space to the below or right of the current selection to complete this paste.
        /// </summary>
        public static string ValidationMessage_NotEnoughSpaceToPaste
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_NotEnoughSpaceToPaste");
            }
        }

        /// <summary>
        /// Gets Protected cells can not be changed.
        /// </summary>
        public static string ValidationMessage_ReadOnlyCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_ReadOnlyCells");
            }
        }

        /// <summary>
        /// Gets You must save the workbook before making any new changes.
        /// </summary>
        public static string ValidationMessage_SaveChanges
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_SaveChanges");
            }
        }

        /// <summary>
        /// Gets Specified table formula is not a valid refrence
        /// </summary>
        public static string ValidationMessage_TableFormatInvalidFormula
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_TableFormatInvalidFormula");
            }
        }

        /// <summary>
        /// Gets Invalid range
        /// </summary>
        public static string ValidationMessage_TableFormatInvalidRange
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_TableFormatInvalidRange");
            }
        }

        /// <summary>
        /// Gets The Range you selected has the same name.Please select another name.
        /// </summary>
        public static string Validation_Edit_NameRanges
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Validation_Edit_NameRanges");
            }
        }

        /// <summary>
        /// Gets 0,592
        /// </summary>
        public static string Validation_Edit_NameRanges_Refers_To
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Validation_Edit_NameRanges_Refers_To");
            }
        }

        /// <summary>
        /// Gets Value....
        /// </summary>
        public static string Value
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Value");
            }
        }

        /// <summary>
        /// Gets Visibility
        /// </summary>
        public static string Visibility
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Visibility");
            }
        }

        /// <summary>
        /// Gets Warning
        /// </summary>
        public static string Warning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Warning");
            }
        }

        /// <summary>
        /// Gets Grouping whole table warning
        /// </summary>
        public static string Warning_GroupingWholeTable
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Warning_GroupingWholeTable");
            }
        }

        /// <summary>
        /// Gets Whole Number
        /// </summary>
        public static string WholeNumber
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "WholeNumber");
            }
        }

        /// <summary>
        /// Gets Values must be whole numbers.
        /// </summary>
        public static string WholeNumberError
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "WholeNumberError");
            }
        }

        /// <summary>
        /// Gets Windows...
        /// </summary>
        public static string Windows
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Windows");
            }
        }

        /// <summary>
        /// Gets With
        /// </summary>
        public static string With
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "With");
            }
        }

        /// <summary>
        /// Gets Wrap Text
        /// </summary>
        public static string WrapText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "WrapText");
            }
        }

        /// <summary>
        /// Gets Yellow Fill with Dark Yellow Text
        /// </summary>
        public static string YellowFillWithDarkYellowText
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "YellowFillWithDarkYellowText");
            }
        }

        /// <summary>
        /// Gets Copy Cells
        /// </summary>
        public static string FillOption_CopyCells
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_CopyCells");
            }
        }

        /// <summary>
        /// Gets Fill Series
        /// </summary>
        public static string FillOption_FillSeries
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillSeries");
            }
        }

        /// <summary>
        /// Gets Fill Formatting Only
        /// </summary>
        public static string FillOption_FormatOnly
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FormatOnly");
            }
        }

        /// <summary>
        /// Gets Fill Without Formatting
        /// </summary>
        public static string FillOption_WithoutFormat
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_WithoutFormat");
            }
        }

        /// <summary>
        /// Gets Fill Days
        /// </summary>
        public static string FillOption_FillDays
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillDays");
            }
        }

        /// <summary>
        /// Gets Fill Weekdays
        /// </summary>
        public static string FillOption_FillWeekDays
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillWeekDays");
            }
        }

        /// <summary>
        /// Gets Fill Months
        /// </summary>
        public static string FillOption_FillMonths
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillMonths");
            }
        }

        /// <summary>
        /// Gets Fill Years
        /// </summary>
        public static string FillOption_FillYears
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "FillOption_FillYears");
            }
        }

        /// <summary>
        /// Gets Cell style not available in excel 97 to 2003 version
        /// </summary>
        public static string CellStyles_97to2003Warning
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "CellStyles_97to2003Warning");
            }
        }

        /// <summary>
        /// Gets To prevent possible loss of data, non-blank cells cannot be shifted off the worksheet.
        /// </summary>
        public static string ValidationMessage_InsertRowsColumns
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_InsertRowsColumns");
            }
        }

        /// <summary>
        /// Gets and
        /// </summary>
        public static string And
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "And");
            }
        }

        /// <summary>
        /// Gets Select a place in this document
        /// </summary>
        public static string HLink_SelectInDocument
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_SelectInDocument");
            }
        }

        /// <summary>
        /// Gets A1
        /// </summary>
        public static string HLink_DefaultCell
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_DefaultCell");
            }
        }

        /// <summary>
        /// Gets The reference is not valid. Please type a cell reference.
        /// </summary>
        public static string ValidationMessage_InvalidRerence
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "ValidationMessage_InvalidRerence");
            }
        }

        /// <summary>
        /// Gets Address:
        /// </summary>
        public static string HLink_Address
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Address");
            }
        }

        /// <summary>
        /// Gets Text to display:
        /// </summary>
        public static string HLink_TextToDisplay
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_TextToDisplay");
            }
        }

        /// <summary>
        /// Gets ScreenTip:
        /// </summary>
        public static string HLink_ScreenTip
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_ScreenTip");
            }
        }

        /// <summary>
        /// Gets Existing File or Web Page
        /// </summary>
        public static string HLink_WebPage
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_WebPage");
            }
        }

        /// <summary>
        /// Gets Place in This Document
        /// </summary>
        public static string HLink_PlaceInDocument
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_PlaceInDocument");
            }
        }

        /// <summary>
        /// Gets E-mail Address
        /// </summary>
        public static string HLink_EmailAddress
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_EmailAddress");
            }
        }

        /// <summary>
        /// Gets Subject:
        /// </summary>
        public static string HLink_Subject
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Subject");
            }
        }

        /// <summary>
        /// Gets Remove Link
        /// </summary>
        public static string HLink_Remove
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "HLink_Remove");
            }
        }

        /// <summary>
        /// Gets Sort Smallest to Largest
        /// </summary>
        public static string SortAtoZ
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SortAtoZ");
            }
        }

        /// <summary>
        /// Gets Sort Largest to Smallest
        /// </summary>
        public static string SortZtoA
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "SortZtoA");
            }
        }

        /// <summary>
        /// Gets No matches
        /// </summary>
        public static string NoMatches
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NoMatches");
            }
        }

        /// <summary>
        /// Gets No items
        /// </summary>
        public static string NoItems
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "NoItems");
            }
        }

        /// <summary>
        /// Gets Number
        /// </summary>
        public static string Number
        {
            get
            {
                return SR.GetString(CultureInfo.CurrentUICulture, "Number");
            }
        }
    }
}
