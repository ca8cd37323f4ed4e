using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Syncfusion.Calculate
{
    /// <summary>
    /// The engine's state: the token characters of the parsed form, the error strings, the
    /// settings, the caches and the library function table. The parser and the library functions
    /// are in the other parts of this class.
    /// </summary>
    public partial class CalcEngine : IDisposable
    {
        #region Token characters and strings of the parsed form

        // A quoted string literal is delimited by TIC. A parsed operation is wrapped in (char)146
        // markers and written in postfix order: "1+2" becomes "\x92n1n2a\x92". A library call
        // becomes 'q' + NAME + LEFTBRACKET + arguments + RIGHTBRACKET.
        internal string TIC = "\"";
        internal char CHARTIC = '"';
        internal char LEFTBRACKET = '\u0080';
        internal char RIGHTBRACKET = '\u0081';
        internal string BMARKER2 = "\u0092\u0092";
        internal string BRACELEFT = "{";
        internal string BRACERIGHT = "}";
        internal string BRACERIGHTnLEFT = ")(";
        internal char MarkerChar = '\u0082';
        internal char MarkerParseChar = '\u0083';
        internal char tempSheetPlaceHolder = '\u0089';
        internal string UNIQUESTRINGMARKER = "\u0095";
        internal string IFMarker = "qIF" + '\u0080';

        // "1E+5" and "1E-5" keep their exponent as one operator each; "^" is the power operator
        // and "&" joins text. The comparison pairs are reduced to one character each before the
        // operators are read.
        internal string STRING_E = "E";
        internal string STRING_EP = "E+";
        internal string STRING_EM = "E-";
        internal char CHAR_EP = '\u0087';
        internal char CHAR_EM = '\u0088';
        internal string STRING_or = "^";
        internal char CHAR_or = '^';
        internal string STRING_and = "&";
        internal char CHAR_and = '&';
        internal string STRING_lesseq = "<=";
        internal string STRING_greatereq = ">=";
        internal string STRING_noequal = "<>";

        // The postfix operator tokens, and among them the comparison tokens.
        internal char[] tokens = new char[] { 'a', 's', 'm', 'd', 't', 'v', '~', 'c', 'l', 'g', 'e', 'k', 'j', 'o' };
        internal char[] logicalOperators = new char[] { 'l', 'g', 'e', 'k', 'j', 'o' };

        // Characters that end a sheet name or a name when scanning a formula.
        internal string markers = "()+-*/^&<>=,;:{}%";
        internal string ValidPrecedingChars = "(+-*/^&<>=,;:{}% ";
        internal string validFunctionNameChars = "_.";

        internal string TRUEVALUESTR = "TRUE";
        internal string FALSEVALUESTR = "FALSE";

        // Structured (table) references.
        internal string TABLE_ROW = "#THIS ROW";
        internal string TABLE_DATA = "#DATA";
        internal string TABLE_HEADERS = "#HEADERS";
        internal string TABLE_TOTALS = "#TOTALS";

        // Column letters by their one-based number; slot 0 is empty.
        internal string[] charTable = new string[] { "", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };

        // 0! to 12!.
        internal double[] factorialTable = new double[] { 1, 1, 2, 6, 24, 120, 720, 5040, 40320, 362880, 3628800, 39916800, 479001600 };

        #endregion

        #region Numeric constants

        internal const double ABSOLUTEZERO = 1E-15;
        internal const double PI = Math.PI;
        // Bessel function series: accuracy, and the bounds that trigger rescaling.
        internal const double ACC = 40.0;
        internal const double BIGNO = 1.0E10;
        internal const double BIGNI = 1.0E-10;
        internal const double machineepsilon = 5E-16;
        internal const double maxrealnumber = 1E300;

        internal DateTime dateTime1900 = new DateTime(1900, 1, 1);

        #endregion

        #region Error strings

        // The values a formula may result in when it fails, in the order their indexes are used:
        // 0 "#N/A", 1 "#VALUE!", 2 "#REF!", 3 "#DIV/0!", 4 "#NUM!", 5 "#NAME?", 6 "#NULL!".
        private ArrayList errorStrings = new ArrayList(new string[] { "#N/A", "#VALUE!", "#REF!", "#DIV/0!", "#NUM!", "#NAME?", "#NULL!" });

        // The messages of formula errors; each index field below points at its message.
        private string[] formulaErrorStringTexts = new string[]
        {
            "binary operators cannot start an expression",
            "cannot parse",
            "bad library",
            "invalid char in front of",
            "number contains 2 decimal points",
            "expression cannot end with an operator",
            "invalid characters following an operator",
            "mismatched parentheses",
            "empty expression",
            "mismatched string quotes",
            "requires a single argument",
            "requires 2 arguments",
            "requires 3 arguments",
            "wrong number of arguments",
            "invalid function name",
            "formula too complex",
            "circular reference: ",
            "missing formula",
            "improper formula",
            "invalid expression",
            "cell empty",
            "invalid arguments",
            "invalid argument",
            "invalid argument value",
            "parameters not valid",
            "invalid parameter",
            "bad formula",
            "calculation overflow",
            "invalid Math argument",
            "value must be between",
            "minimum value",
            "iterations do not converge",
            "solution does not converge",
            "invalid number of places",
            "invalid parameter length",
            "number must not be null",
            "invalid suffix",
            "incorrect array length",
            "missing sheet",
        };

        private List<object> formulaErrorStrings;

        internal int operators_cannot_start_an_expression = 0;
        internal int cannot_parse = 1;
        internal int bad_library = 2;
        internal int invalid_char_in_front_of = 3;
        internal int number_contains_2_decimal_points = 4;
        internal int expression_cannot_end_with_an_operator = 5;
        internal int invalid_characters_following_an_operator = 6;
        internal int mismatched_parentheses = 7;
        internal int empty_expression = 8;
        internal int mismatched_tics = 9;
        internal int requires_a_single_argument = 10;
        internal int requires_2_args = 11;
        internal int requires_3_args = 12;
        internal int wrong_number_arguments = 13;
        internal int bad_index = 14;
        internal int too_complex = 15;
        internal int circular_reference_ = 16;
        internal int missing_formula = 17;
        internal int improper_formula = 18;
        internal int invalid_expression = 19;
        internal int cell_empty = 20;
        internal int invalid_arguments = 21;
        internal int invalid_argument = 22;
        internal int invalid_arg_value = 23;
        internal int parameters_notvalid = 24;
        internal int invalid_parameter = 25;
        internal int bad_formula = 26;
        internal int calculation_overflow = 27;
        internal int invalid_Math_argument = 28;
        internal int value_between = 29;
        internal int min_value = 30;
        internal int iterations_dont_converge = 31;
        internal int solution_converge = 32;
        internal int parameter_place = 33;
        internal int parameter_length = 34;
        internal int num_null = 35;
        internal int invalid_suffix = 36;
        internal int incorrect_array_length = 37;
        internal int missing_sheet = 38;

        /// <summary>
        /// Gets or sets the error values a formula can result in: "#N/A", "#VALUE!", "#REF!",
        /// "#DIV/0!", "#NUM!", "#NAME?" and "#NULL!", in that order.
        /// </summary>
        public ArrayList ErrorStrings
        {
            get { return errorStrings; }
            set { errorStrings = value; }
        }

        /// <summary>
        /// Gets or sets the messages of formula errors (a wrong argument count, mismatched
        /// parentheses, ...). Call <see cref="ReloadErrorStrings"/> after changing them.
        /// </summary>
        public string[] FormulaErrorStrings
        {
            get { return formulaErrorStringTexts; }
            set { formulaErrorStringTexts = value; }
        }

        #endregion

        #region Reserved words

        internal int reservedWord_NOT = 0;
        internal int reservedWord_OR = 1;
        internal int reservedWord_AND = 2;
        internal int reservedWord_XOR = 3;
        internal int reservedWord_IF = 4;
        internal int reservedWord_THEN = 5;
        internal int reservedWord_ELSE = 6;

        /// <summary>
        /// Gets or sets the words of the logical operators used when
        /// <see cref="SupportLogicalOperators"/> is set, in lower case: not, or, and, xor, if,
        /// then, else.
        /// </summary>
        public string[] ReservedWordOperators { get; set; } = new string[] { "not ", " or ", " and ", " xor ", "if ", " then ", " else " };

        #endregion

        #region Shared sheet-family state

        // The family id handed out by CreateSheetFamilyID, each registered data object's family,
        // and each family's item.
        private static int sheetFamilyID = 0;
        private static Dictionary<object, object> modelToSheetID;
        private static Dictionary<object, object> sheetFamiliesList;
        private static GridSheetFamilyItem defaultFamilyItem;
        // The number used for the next sheet token ("!n!").
        private static int TokenCount = 0;
        private static int sheetID = -1;

        #endregion

        #region Engine state

        internal ICalcData grid;
        internal string cell = string.Empty;

        private bool _isDisposed;
        private Dictionary<object, object> _formulaInfoTable;
        private Dictionary<object, object> dependentCells;
        private Dictionary<object, object> dependentFormulaCells;
        private Dictionary<object, object> iterationValues;
        private Dictionary<object, object> namedRanges;
        private Dictionary<object, object> namedRangesNonScoped;
        private Dictionary<object, object> variableNamesToTokens;
        private Dictionary<object, object> variableTokensToNames;
        private Dictionary<object, object> refreshedCells = new Dictionary<object, object>();
        private Dictionary<string, LookUps> lookupTables;
        private Hashtable libraryFunctions;
        private List<string> circCheckList = new List<string>();
        private List<object> processedCells = new List<object>();
        private List<object> breakedFormulaCells = new List<object>();
        private List<object> tempBreakedFormulaCells = new List<object>();
        private List<Object> sortedSheetNames;
        private List<string> nativeFormats;
        private ArrayParser arrayParser;
        private Random rand;
        private string download = string.Empty;

        // The id of the current calculation pass, compared against FormulaInfo.calcID.
        private int calcID = 0;
        // Depth of nested ComputedValue calls, of nested function reductions and of Refresh calls.
        internal int computedValueLevel = 0;
        internal int computeFunctionLevel = 0;
        private int dependencyLevel = 0;
        private int hitCount = 0;

        private bool lockDependencies = false;
        private bool inAPull = false;
        private bool inHandleIterations = false;
        private bool inRecalculateRange = false;
        private bool forceRefreshCall = false;
        internal bool findNamedRange = false;
        internal bool findRangeIfIntersect = false;
        internal bool ignoreBracet = false;
        private bool errorFormula = false;
        private bool exteriorFormula = false;
        private bool isIndexInteriorFormula = false;
        private bool isInteriorFunction = false;
        private bool vlookupInsideIFFormula = false;
        private bool isRangeOperand = false;
        private bool isDoubleQuotes = false;
        private bool isErrorString = false;
        private bool isAreaCalculation = false;
        private bool ignoreCellValue = false;
        private bool matchType = false;
        internal bool multiTick = false;

        private Exception libraryComputationException;

        // Settings behind properties.
        private bool rethrowExceptions = false;
        private bool rethrowLibraryComputationExceptions = false;
        private bool excelLikeComputations = false;
        private bool treatStringsAsZero = true;
        private bool useDatesInCalcs = false;
        private bool alwaysComputeDuringRefresh = true;
        private bool checkDanglingStack = false;
        private bool supportRangeOperands = false;
        private bool throwCircularException = false;
        private int iterationMaxCount = 0;
        private double iterationMaxTolerance = 0.001;
        private int maximumRecursiveCalls = 100;
        private int rowMaxCount = -1;
        private int columnMaxCount = -1;
        private LookupCachingMode enableLookupTableCaching = LookupCachingMode.None;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new engine with no data object; formulas may hold values and functions
        /// but no cell references.
        /// </summary>
        public CalcEngine()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new engine over a data object. The engine listens to its
        /// <see cref="ICalcData.ValueChanged"/> event: a value starting with
        /// <see cref="FormulaCharacter"/> is computed and the result written back, and the
        /// formulas that depend on a changed cell are computed again.
        /// </summary>
        /// <param name="parentObject">The cells the formulas refer to.</param>
        public CalcEngine(ICalcData parentObject)
        {
            this.grid = parentObject;
            if (this.grid != null)
            {
                this.grid.ValueChanged += grid_ValueChanged;
            }
            this.InitLibraryFunctions();
            this.ReloadErrorStrings();
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when a formula is about to be parsed; a handler may change its text.
        /// </summary>
        public event EventHandler<FormulaParsingEventArgs> FormulaParsing;

        /// <summary>
        /// Occurs after a library function computed its value; a handler may replace it.
        /// </summary>
        public event EventHandler<FormulaComputedEventArgs> FormulaComputed;

        /// <summary>
        /// Occurs when a formula calls a function the engine does not know.
        /// </summary>
        public event EventHandler<UnknownFunctionEventArgs> UnknownFunction;

        /// <summary>
        /// Occurs when a formula refers to another workbook.
        /// </summary>
        public event EventHandler<UpdateExternalFormulaEventArgs> UpdateExternalFormula;

        /// <summary>
        /// Occurs when a reference names a sheet token that is not registered.
        /// </summary>
        public event EventHandler<QueryExternalWorksheetEventArgs> QueryExternalWorksheet;

        /// <summary>
        /// Occurs when a name in a formula is not a registered named range.
        /// </summary>
        internal event EventHandler<UpdateNamedRangeEventArgs> UpdateNamedRange;

        #endregion

        #region Settings

        /// <summary>
        /// Gets or sets the character that starts a formula in a cell (default '=').
        /// </summary>
        public char FormulaCharacter { get; set; } = '=';

        /// <summary>
        /// Gets or sets the character between function arguments (default ',').
        /// </summary>
        public static char ParseArgumentSeparator
        {
            get { return parseArgumentSeparator; }
            set { parseArgumentSeparator = value; }
        }

        internal static char parseArgumentSeparator = ',';

        /// <summary>
        /// Gets or sets the decimal separator of numbers in formulas (default '.').
        /// </summary>
        public static char ParseDecimalSeparator
        {
            get { return parseDecimalSeparator; }
            set { parseDecimalSeparator = value; }
        }

        internal static char parseDecimalSeparator = '.';

        /// <summary>
        /// Gets or sets the separator of date and time parts that a formula may hold (default '/').
        /// </summary>
        public static char ParseDateTimeSeparator { get; set; } = '/';

        /// <summary>
        /// Gets or sets whether an error inside a library function throws instead of giving an
        /// error string.
        /// </summary>
        public bool RethrowLibraryComputationExceptions
        {
            get { return rethrowLibraryComputationExceptions; }
            set { rethrowLibraryComputationExceptions = value; }
        }

        /// <summary>
        /// Gets the exception kept from the last failed library computation, when rethrowing.
        /// </summary>
        public Exception LibraryComputationException
        {
            get { return libraryComputationException; }
        }

        /// <summary>
        /// Gets or sets whether the last parse or computation failed.
        /// </summary>
        public bool ExceptionThrown { get; set; }

        /// <summary>
        /// Gets or sets whether results follow the spreadsheet conventions (error values instead
        /// of NaN or infinity, spreadsheet function names only).
        /// </summary>
        public bool ExcelLikeComputations
        {
            get { return excelLikeComputations; }
            set { excelLikeComputations = value; }
        }

        /// <summary>
        /// Gets or sets whether an empty value counts as 0 in computations.
        /// </summary>
        public bool TreatStringsAsZero
        {
            get { return treatStringsAsZero; }
            set { treatStringsAsZero = value; }
        }

        /// <summary>
        /// Gets or sets whether the 1900 date system counts 29 February 1900 (so serial 60 is that
        /// day and serials from 1 March 1900 on match the spreadsheet ones).
        /// </summary>
        public bool Treat1900AsLeapYear { get; set; } = true;

        /// <summary>
        /// Gets or sets whether the quotes around a text result are removed.
        /// </summary>
        public bool UseNoAmpersandQuotes { get; set; }

        /// <summary>
        /// Gets or sets whether number text keeps its leading zeros when read from an argument.
        /// </summary>
        public bool GetValueFromArgPreserveLeadingZeros { get; set; }

        /// <summary>
        /// Gets or sets whether "if/then/else", "and", "or", "xor" and "not" are read as operators.
        /// </summary>
        public bool SupportLogicalOperators { get; set; }

        /// <summary>
        /// Gets or sets whether ranges over several sheets ("Sheet1:Sheet3!A1") are supported.
        /// </summary>
        public bool SupportsSheetRanges { get; set; } = true;

        /// <summary>
        /// Gets or sets whether IF only computes the branch its condition chooses.
        /// </summary>
        public bool AllowShortCircuitIFs { get; set; }

        /// <summary>
        /// Gets or sets whether the IF library function is still called when IFs are short-circuited.
        /// </summary>
        public bool EnsureIFCallDuringShortCircuit { get; set; }

        /// <summary>
        /// Gets or sets whether a formula that leaves more than one value is an error.
        /// </summary>
        public bool CheckDanglingStack
        {
            get { return checkDanglingStack; }
            set { checkDanglingStack = value; }
        }

        /// <summary>
        /// Gets or sets whether an empty cell reference reads as the current row or column.
        /// </summary>
        public bool CurrentRowNotationEnabled { get; set; } = true;

        /// <summary>
        /// Gets or sets whether formulas are computed again on every refresh, even when already
        /// computed in the current pass.
        /// </summary>
        public bool AlwaysComputeDuringRefresh
        {
            get { return alwaysComputeDuringRefresh; }
            set { alwaysComputeDuringRefresh = value; }
        }

        /// <summary>
        /// Gets or sets whether computing the dependents of a changed cell is suspended.
        /// </summary>
        public bool CalculatingSuspended { get; set; }

        /// <summary>
        /// Gets or sets whether the engine's own writes to the data object are ignored by its
        /// value-changed handler.
        /// </summary>
        public bool IgnoreValueChanged { get; set; }

        /// <summary>
        /// Gets or sets whether SUBTOTAL values are left out of SUBTOTAL ranges.
        /// </summary>
        public bool IgnoreSubtotal { get; set; }

        /// <summary>
        /// Gets or sets whether the formula text, rather than its value, is written back to the cell.
        /// </summary>
        public bool PreserveFormula { get; set; }

        /// <summary>
        /// Gets or sets whether the dependencies between cells are recorded, so changes recompute
        /// the formulas that use them.
        /// </summary>
        public bool UseDependencies { get; set; } = true;

        /// <summary>
        /// Gets or sets whether values already computed are used when formulas nest too deeply.
        /// </summary>
        public bool UseFormulaValues { get; set; }

        /// <summary>
        /// Gets the initial size of the evaluation stack, and the nesting depth from which values
        /// already computed are used.
        /// </summary>
        public int MaxStackDepth { get; set; } = 50;

        /// <summary>
        /// Gets the parser of array formulas.
        /// </summary>
        public ArrayParser ArrayParser
        {
            get
            {
                if (arrayParser == null)
                    arrayParser = new ArrayParser(this);
                return arrayParser;
            }
        }

        /// <summary>
        /// Gets or sets whether the engine is computing an area (several values at once).
        /// </summary>
        internal bool IsAreaCalculation
        {
            get { return isAreaCalculation; }
            set { isAreaCalculation = value; }
        }

        /// <summary>
        /// Gets or sets whether the formula being computed is an array formula.
        /// </summary>
        public bool IsArrayFormula { get; set; }

        /// <summary>
        /// Gets whether the data object is registered as a sheet of a family.
        /// </summary>
        public bool IsSheeted
        {
            get
            {
                GridSheetFamilyItem item = GetSheetFamilyItem(grid);
                return item != null && item.isSheeted;
            }
        }

        /// <summary>
        /// Gets the formulas by cell. In a sheet family the table is shared by its sheets.
        /// </summary>
        public Dictionary<object, object> FormulaInfoTable
        {
            get
            {
                if (IsSheeted)
                {
                    GridSheetFamilyItem item = GetSheetFamilyItem(grid);
                    if (item.sheetFormulaInfoTable == null)
                        item.sheetFormulaInfoTable = new Dictionary<object, object>();
                    return item.sheetFormulaInfoTable;
                }
                if (_formulaInfoTable == null)
                    _formulaInfoTable = new Dictionary<object, object>();
                return _formulaInfoTable;
            }
        }

        /// <summary>
        /// Gets the previous values of the cells in a circular reference.
        /// </summary>
        public Dictionary<object, object> IterationValues
        {
            get
            {
                if (iterationValues == null)
                    iterationValues = new Dictionary<object, object>();
                return iterationValues;
            }
        }

        /// <summary>
        /// Gets the library functions by upper-case name.
        /// </summary>
        public Hashtable LibraryFunctions
        {
            get
            {
                if (libraryFunctions == null)
                    InitLibraryFunctions();
                return libraryFunctions;
            }
        }

        #endregion

        #region Library function table

        /// <summary>
        /// Fills the table of library functions.
        /// </summary>
        private void InitLibraryFunctions()
        {
            libraryFunctions = new Hashtable();
            // Logical and information.
            Add("IF", ComputeIf); Add("IFS", ComputeIFS); Add("IFERROR", ComputeIfError); Add("IFNA", ComputeIfNA);
            Add("AND", ComputeAnd); Add("OR", ComputeOr); Add("XOR", ComputeXor); Add("NOT", ComputeNot);
            Add("TRUE", ComputeTrue); Add("FALSE", ComputeFalse); Add("SWITCH", ComputeSwitch);
            Add("ISBLANK", ComputeIsBlank); Add("ISERR", ComputeIsErr); Add("ISERROR", ComputeIsError); Add("ISNA", ComputeIsNA);
            Add("ISEVEN", ComputeIsEven); Add("ISODD", ComputeIsOdd); Add("ISNUMBER", ComputeIsNumber); Add("ISTEXT", ComputeIsText);
            Add("ISNONTEXT", ComputeIsNonText); Add("ISLOGICAL", ComputeIsLogical); Add("ISREF", ComputeIsRef); Add("ISFORMULA", ComputeIsFormula);
            Add("ERROR.TYPE", ComputeErrorType); Add("TYPE", ComputeType); Add("N", ComputeN); Add("CELL", ComputeCell); Add("INFO", ComputeInfo);
            Add("SHEET", ComputeSheet); Add("SHEETS", ComputeSheets);
            // Math and trigonometry.
            Add("SUM", ComputeSum); Add("SUMIF", ComputeSumif); Add("SUMPRODUCT", ComputeSumProduct); Add("PRODUCT", ComputeProduct);
            Add("SUBTOTAL", ComputeSubTotal); Add("ABS", ComputeAbs); Add("INT", ComputeInt); Add("TRUNC", ComputeTrunc);
            Add("ROUND", ComputeRound); Add("ROUNDDOWN", ComputeRounddown); Add("ROUNDUP", ComputeRoundup); Add("MOD", ComputeMod);
            Add("QUOTIENT", ComputeQuotient); Add("POWER", ComputePow); Add("SQRT", ComputeSqrt); Add("SQRTPI", ComputeSqrtpi);
            Add("EXP", ComputeExp); Add("LOG", ComputeLog); Add("LOG10", ComputeLog10); Add("FACT", ComputeFact); Add("FACTDOUBLE", ComputeFactdouble);
            Add("COMBIN", ComputeCombin); Add("COMBINA", ComputeCombinA); Add("PERMUT", ComputePermut); Add("PERMUTATIONA", ComputePermutationA);
            Add("GCD", ComputeGcd); Add("EVEN", ComputeEven); Add("FLOOR", ComputeFloor); Add("CEILING", ComputeCeiling); Add("CEILING.MATH", ComputeCeilingMath);
            Add("RAND", ComputeRand); Add("ROMAN", ComputeRoman); Add("ARABIC", ComputeArabic); Add("BASE", ComputeBase); Add("DECIMAL", ComputeDecimal);
            Add("DEGREES", ComputeDegrees); Add("RADIANS", ComputeRadians);
            Add("SIN", ComputeSin); Add("COS", ComputeCos); Add("TAN", ComputeTan); Add("ASIN", ComputeAsin); Add("ACOS", ComputeAcos);
            Add("ATAN", ComputeAtan); Add("ATAN2", ComputeAtan2); Add("COSH", ComputeCosh); Add("TANH", ComputeTanh);
            Add("ASINH", ComputeAsinh); Add("ACOSH", ComputeAcosh); Add("ATANH", ComputeAtanh); Add("COT", ComputeCot); Add("COTH", ComputeCoth);
            Add("ACOT", ComputeAcot); Add("ACOTH", ComputeAcoth); Add("CSC", ComputeCsc); Add("CSCH", ComputeCsch); Add("ACSCH", ComputeAcsch);
            Add("SEC", ComputeSecant); Add("SECH", ComputeSecanth); Add("ASECH", ComputeAsech);
            Add("BIGMUL", ComputeBigMul); Add("DIVREM", ComputeDivRem); Add("IEEEREMAINDER", ComputeIEEERemainder);
            // Statistics.
            Add("AVERAGE", ComputeAvg); Add("AVG", ComputeAvg); Add("AVERAGEIF", ComputeAverageIF); Add("COUNT", ComputeCount); Add("COUNTA", ComputeCounta);
            Add("COUNTBLANK", ComputeCountblank); Add("COUNTIF", ComputeCountif); Add("COUNTIFS", ComputeCOUNTIFS);
            Add("MAX", ComputeMax); Add("MAXA", ComputeMaxa); Add("MAXIFS", ComputeMAXIFS); Add("MIN", ComputeMin); Add("MINA", ComputeMina); Add("MINIFS", ComputeMINIFS);
            Add("MEDIAN", ComputeMedian); Add("MODE", ComputeMode); Add("MODE.SNGL", ComputeModeOsngl); Add("MODE.MULT", ComputeModeOMult);
            Add("LARGE", ComputeLarge); Add("SMALL", ComputeSmall); Add("RANK", ComputeRank); Add("RANK.EQ", ComputeRankOEq); Add("RANK.AVG", ComputeRankOAvg);
            Add("PERCENTILE", ComputePercentile); Add("PERCENTILE.EXC", ComputePercentileExc); Add("PERCENTILE.INC", ComputePercentileInc);
            Add("PERCENTRANK", ComputePercentrank); Add("PERCENTRANK.EXC", ComputePercentrankExc); Add("PERCENTRANK.INC", ComputePercentrankInc);
            Add("QUARTILE", ComputeQuartile); Add("QUARTILE.EXC", ComputeQuartileOExc); Add("QUARTILE.INC", ComputeQuartileOInc);
            Add("STDEV", ComputeStdev); Add("STDEVA", ComputeStdeva); Add("STDEVP", ComputeStdevp); Add("STDEVPA", ComputeStdevpa);
            Add("STDEV.P", ComputeStdevaP); Add("STDEV.S", ComputeStdevaS); Add("VAR", ComputeVar); Add("VARA", ComputeVara); Add("VARP", ComputeVarp);
            Add("VARPA", ComputeVarpa); Add("VAR.P", ComputeVarPAdv); Add("VAR.S", ComputeVarSAdv); Add("DEVSQ", ComputeDevsq);
            Add("GEOMEAN", ComputeGeomean); Add("HARMEAN", ComputeHarmean); Add("TRIMMEAN", ComputeTrimmean); Add("KURT", ComputeKurt);
            Add("SKEW", ComputeSkew); Add("SKEW.P", ComputeSkewP); Add("COVAR", ComputeCovar); Add("COVARIANCE.P", ComputeCovarianceP);
            Add("COVARIANCE.S", ComputeCovarianceS); Add("PEARSON", ComputePearson); Add("RSQ", ComputeRsq); Add("SLOPE", ComputeSlope);
            Add("INTERCEPT", ComputeIntercept); Add("FORECAST", ComputeForecast); Add("STEYX", ComputeSteyx); Add("LOGEST", ComputeLogest);
            Add("LOGESTB", ComputeLogestb); Add("STANDARDIZE", ComputeStandardize); Add("PROB", ComputeProb); Add("FISHER", ComputeFisher);
            Add("FISHERINV", ComputeFisherinv); Add("GAMMALN", ComputeGammaln); Add("GAMMALN.PRECISE", ComputeGammaln0Precise);
            Add("GAMMADIST", ComputeGammadist); Add("GAMMA.DIST", ComputeGammaOdist); Add("GAMMAINV", ComputeGammainv); Add("GAMMA.INV", ComputeGammaOinv);
            Add("NORM.DIST", ComputeNormOdist); Add("NORM.INV", ComputeNormOinv); Add("NORM.S.DIST", ComputeNormOsODist); Add("NORM.S.INV", ComputeNormOsOInv);
            Add("LOGNORMDIST", ComputeLognormdist); Add("LOGNORM.DIST", ComputeLognormOdist); Add("LOGINV", ComputeLoginv); Add("LOGNORM.INV", ComputeLognormOinv);
            Add("BINOMDIST", ComputeBinomdist); Add("BINOM.DIST", ComputeBinomOdist); Add("BINOM.INV", ComputeBinomOInv); Add("CRITBINOM", ComputeCritbinom);
            Add("NEGBINOMDIST", ComputeNegbinomdist); Add("NEGBINOM.DIST", ComputeNegbinomODist); Add("HYPGEOMDIST", ComputeHypgeomdist);
            Add("HYPGEOM.DIST", ComputeHypgeomOdist); Add("POISSON", ComputePoisson); Add("POISSON.DIST", ComputePoissonODist);
            Add("EXPONDIST", ComputeExpondist); Add("EXPON.DIST", ComputeExponODist); Add("WEIBULL", ComputeWeibull); Add("WEIBULL.DIST", ComputeWeiBullODist);
            Add("BETADIST", ComputeBetaDist); Add("CHISQ.DIST", ComputeChisqOdist); Add("CHISQ.DIST.RT", ComputeChisqOdistORt);
            Add("CHISQ.INV", ComputeChisqOinv); Add("CHISQ.INV.RT", ComputeChisqOinvORt); Add("CHISQ.TEST", ComputeChisqOTest);
            Add("FDIST", ComputeFdist); Add("F.DIST", ComputeFOdist); Add("F.DIST.RT", ComputeFOdistORt); Add("FINV", ComputeFinv);
            Add("F.INV", ComputeFOinv); Add("F.INV.RT", ComputeFOinvORt); Add("T.DIST", ComputeTOdist); Add("T.INV", ComputeTOInv);
            Add("ZTEST", ComputeZtest); Add("Z.TEST", ComputeZOtest); Add("CONFIDENCE.NORM", ComputeConfidenceOnorm); Add("CONFIDENCE.T", ComputeConfidenceT);
            Add("IHDIST", ComputeIHDIST); Add("UNIDIST", ComputeUnidist);
            // Text.
            Add("CONCATENATE", ComputeConcatenate); Add("CONCAT", ComputeConcat); Add("TEXTJOIN", ComputeTextJoin); Add("LEFT", ComputeLeft);
            Add("LEFTB", ComputeLeftB); Add("RIGHT", ComputeRight); Add("RIGHTB", ComputeRightB); Add("MID", ComputeMid); Add("MIDB", ComputeMidB);
            Add("LEN", ComputeLen); Add("LENB", ComputeLenB); Add("LOWER", ComputeLower); Add("UPPER", ComputeUpper); Add("PROPER", ComputeProper);
            Add("TRIM", ComputeTrim); Add("CLEAN", ComputeClean); Add("EXACT", ComputeExact); Add("FIND", ComputeFind); Add("FINDB", ComputeFindB);
            Add("SEARCH", ComputeSearch); Add("SEARCHB", ComputeSearchB); Add("REPLACE", ComputeReplace); Add("REPLACEB", ComputeReplaceB);
            Add("SUBSTITUTE", ComputeSubstitute); Add("REPT", ComputeRept); Add("TEXT", ComputeText); Add("FIXED", ComputeFixed); Add("DOLLAR", ComputeDollar);
            Add("VALUE", ComputeValue); Add("NUMBERVALUE", ComputeNumberValue); Add("T", ComputeT); Add("CHAR", ComputeChar); Add("CODE", ComputeCode);
            Add("UNICHAR", ComputeUniChar); Add("UNICODE", ComputeUniCode); Add("ASC", ComputeAsc); Add("JIS", ComputeJis); Add("BAHTTEXT", ComputeBahtText);
            Add("ENCODEURL", ComputeEncodeURL); Add("WEBSERVICE", ComputeWebService); Add("FILTERXML", ComputeFilterXml); Add("HYPERLINK", ComputeHyperlink);
            // Lookup and reference.
            Add("VLOOKUP", ComputeVLookUp); Add("HLOOKUP", ComputeHLookUp); Add("LOOKUP", ComputeLookUp); Add("MATCH", ComputeMatch);
            Add("INDEX", ComputeIndex); Add("INDIRECT", ComputeIndirect); Add("OFFSET", ComputeOffSet); Add("CHOOSE", ComputeChoose);
            Add("ADDRESS", ComputeAddress); Add("AREAS", ComputeAreas); Add("ROW", ComputeRow); Add("ROWS", ComputeRows); Add("COLUMN", ComputeColumn);
            Add("COLUMNS", ComputeColumns); Add("FORMULATEXT", ComputeFormulaText);
            // Date and time.
            Add("DATE", ComputeDate); Add("DATEVALUE", ComputeDatevalue); Add("DAY", ComputeDay); Add("DAYS", ComputeDays); Add("DAYS360", ComputeDays360);
            Add("EDATE", ComputeEDate); Add("EOMONTH", ComputeEOMonth); Add("NETWORKDAYS", ComputeNetworkDays); Add("WORKDAY", ComputeWorkDay);
            Add("WORKDAY.INTL", ComputeWorkDayintl); Add("WEEKNUM", ComputeWeeknum); Add("ISOWEEKNUM", ComputeISOWeeknum); Add("YEARFRAC", ComputeYearFrac);
            Add("TIMEVALUE", ComputeTimevalue);
            // Financial.
            Add("PMT", ComputePmt); Add("IPMT", ComputeIpmt); Add("PPMT", ComputePpmt); Add("ISPMT", ComputeIspmt); Add("PV", ComputePv); Add("FV", ComputeFv);
            Add("FVSCHEDULE", ComputeFvschedule); Add("NPV", ComputeNpv); Add("NPER", ComputeNper); Add("RATE", ComputeRate); Add("IRR", ComputeIrr);
            Add("MIRR", ComputeMirr); Add("XIRR", ComputeXirr); Add("SLN", ComputeSln); Add("SYD", ComputeSyd); Add("DB", ComputeDb); Add("DDB", ComputeDdb);
            Add("VDB", ComputeVdb); Add("EFFECT", ComputeEffect); Add("DOLLARFR", ComputeDollarFr); Add("DISC", ComputeDisc); Add("INTRATE", ComputeIntrate);
            Add("DURATION", ComputeDuration); Add("ACCRINT", ComputeACCRINT); Add("ACCRINTM", ComputeACCRINTM); Add("CUMIPMT", ComputeCUMIPMT);
            Add("CUMPRINC", ComputeCUMPRINC);
            // Database.
            Add("DAVERAGE", ComputeDAverage); Add("DCOUNT", ComputeDCount); Add("DCOUNTA", ComputeDCountA); Add("DGET", ComputeDGet);
            Add("DMAX", ComputeDMax); Add("DMIN", ComputeDMin); Add("DPRODUCT", ComputeDProduct); Add("DSTDEV", ComputeDStdev);
            Add("DSTDEVP", ComputeDStdevp); Add("DSUM", ComputeDSum); Add("DVAR", ComputeDVar); Add("DVARP", ComputeDVarp);
            // Engineering.
            Add("BESSELI", ComputeBesselI); Add("BESSELJ", ComputeBesselJ); Add("BESSELK", ComputebesselK); Add("BESSELY", ComputeBesselY);
            Add("BIN2DEC", ComputeBin2Dec); Add("BIN2HEX", ComputeBin2Hex); Add("BIN2OCT", ComputeBin2Oct); Add("DEC2BIN", ComputeDec2Bin);
            Add("DEC2HEX", ComputeDec2Hex); Add("DEC2OCT", ComputeDec2Oct); Add("HEX2BIN", ComputeHex2Bin); Add("HEX2DEC", ComputeHex2Dec);
            Add("HEX2OCT", ComputeHex2Oct); Add("OCT2BIN", ComputeOct2Bin); Add("OCT2DEC", ComputeOct2Dec); Add("OCT2HEX", ComputeOct2Hex);
            Add("BITAND", ComputeBitAnd); Add("BITOR", ComputeBitOr); Add("BITXOR", ComputeBitXor); Add("BITLSHIFT", ComputeBitLShift);
            Add("BITRSHIFT", ComputeBitRShift); Add("DELTA", ComputeDelta); Add("GESTEP", ComputeGestep); Add("CONVERT", ComputeConversion);
            Add("ERF.PRECISE", ComputeErfPrecise); Add("ERFC.PRECISE", ComputeErfCPrecise); Add("ERF", ComputeErf);
            Add("COMPLEX", ComputeComplex); Add("IMAGINARY", ComputeImaginary); Add("IMREAL", ComputeReal); Add("IMABS", ComputeImABS);
            Add("IMARGUMENT", ComputeImArgument); Add("IMCONJUGATE", ComputeImConjugate); Add("IMSUM", ComputeImSum); Add("IMSUB", ComputeImSub);
            Add("IMPRODUCT", ComputeImProduct); Add("IMDIV", ComputeImDiv); Add("IMPOWER", ComputeImPower); Add("IMSQRT", ComputeImSqrt);
            Add("IMEXP", ComputeImEXP); Add("IMLN", ComputeIMLN); Add("IMLOG10", ComputeIMLOG10); Add("IMLOG2", ComputeIMLOG2);
            Add("IMSIN", ComputeIMSin); Add("IMCOS", ComputeIMCos); Add("IMTAN", ComputeIMTan); Add("IMCOT", ComputeImCot); Add("IMSEC", ComputeIMSEC);
            Add("IMCSC", ComputeIMCSC); Add("IMSINH", ComputeImSinH); Add("IMCOSH", ComputeImCosH); Add("IMTANH", ComputeIMTanH);
            Add("IMCOTH", ComputeIMCotH); Add("IMSECH", ComputeIMSecH); Add("IMCSCH", ComputeIMCSCH); Add("IMAGINARYDIFFERENCE", ComputeImaginaryDifference);
        }

        private void Add(string name, LibraryFunction func)
        {
            if (func != null)
                libraryFunctions[name] = func;
        }

        #endregion
    }
}
