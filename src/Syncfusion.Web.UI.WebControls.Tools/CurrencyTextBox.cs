/*
 * Renders a numeric text box that shows its value as money. Every format setting is read from and
 * written to the currency fields of its NumberFormat rather than the plain number fields. Each
 * setter records a change flag, so MergeCulture can copy those explicit overrides onto a newly
 * chosen culture, and raises a format-changed event. The display layout comes from two fixed
 * pattern tables indexed by PositivePattern and NegativePattern, whose number positions are worked
 * out once in the constructor. Render copies the current separators, digits, group sizes and
 * symbol onto the inner text box as attributes.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    /// <summary>
    /// A numeric edit box that shows its value as an amount of money, in the currency format of
    /// its culture (symbol, separators, digits and patterns).
    /// </summary>
    [ToolboxData("<{0}:CurrencyTextBox runat=server></{0}:CurrencyTextBox>")]
    [DefaultProperty("Text")]
    public class CurrencyTextBox : BaseNumericTextBox
    {
        #region DEFAULT FORMATS
        // {0} is the number, {1} the currency symbol, {2} the negative sign, in the order of
        // NumberFormatInfo.CurrencyPositivePattern and CurrencyNegativePattern.
        private readonly string[] DEF_POSITIVE_PATTERNS = new string[] { "{1}{0}", "{0}{1}", "{1} {0}", "{0} {1}" };
        /// <summary>
        /// With symbol "$", entry 0, "({1}{0})", shows a negative amount of 5 as ($5).
        /// </summary>
        private readonly string[] DEF_NEGATIVE_PATTERNS = new string[]
            {
                "({1}{0})", "{2}{1}{0}", "{1}{2}{0}", "{1}{0}{2}", "({0}{1})", "{2}{0}{1}", "{0}{2}{1}", "{0}{1}{2}",
                "{2}{0} {1}", "{2}{1} {0}", "{0} {1}{2}", "{1} {0}{2}", "{1} {2}{0}", "{0}{2} {1}", "({1} {0})", "({0} {1})"
            };
        /// <summary>
        /// Parallel to the pattern tables: entry i is a SubstrPos built from pattern i, so a lookup
        /// by pattern number needs no parsing.
        /// </summary>
        private readonly SubstrPos[] DEF_POSITIVE_PATTERN_NUM_POSITIONS;
        private readonly SubstrPos[] DEF_NEGATIVE_PATTERN_NUM_POSITIONS;
        #endregion

        public CurrencyTextBox()
        {
            // Built per instance, because the tables are instance fields. Each array has the same
            // length and order as its pattern table.
            DEF_POSITIVE_PATTERN_NUM_POSITIONS = new SubstrPos[DEF_POSITIVE_PATTERNS.Length];
            for (int i = 0; i < DEF_POSITIVE_PATTERNS.Length; i++)
            {
                DEF_POSITIVE_PATTERN_NUM_POSITIONS[i] = new SubstrPos(DEF_POSITIVE_PATTERNS[i]);
            }
            DEF_NEGATIVE_PATTERN_NUM_POSITIONS = new SubstrPos[DEF_NEGATIVE_PATTERNS.Length];
            for (int i = 0; i < DEF_NEGATIVE_PATTERNS.Length; i++)
            {
                DEF_NEGATIVE_PATTERN_NUM_POSITIONS[i] = new SubstrPos(DEF_NEGATIVE_PATTERNS[i]);
            }
        }

        #region PROPERTIES

        /// <summary>
        /// Hidden from the property grid because it only mirrors CurrencySymbol.
        /// </summary>
        [Browsable(false)]
        public override string SpecialSymbol
        {
            get { return CurrencySymbol; }
        }

        [Description("Specifies currency symbol for control."), Bindable(true), Category("Culture")]
        public string CurrencySymbol
        {
            get { return NumberFormat.CurrencySymbol; }
            set
            {
                // Assigns only on a real change, or always while IsPreInit() is true. Every setter
                // below follows the same rule, setting its own change flag and raising the
                // format-changed event.
                if (NumberFormat.CurrencySymbol != value || IsPreInit())
                {
                    NumberFormat.CurrencySymbol = value;
                    m_bChangeSpecialSymbol = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        [Description("The character to use when a decimal separator position is specified."), Bindable(true), Category("Culture")]
        public override string DecimalSeparator
        {
            get { return NumberFormat.CurrencyDecimalSeparator; }
            set
            {
                if (NumberFormat.CurrencyDecimalSeparator != value || IsPreInit())
                {
                    // Throws ArgumentException when Utilities.IsNotNumeric returns false for the
                    // value, before anything is changed.
                    if (!Utilities.IsNotNumeric(value))
                    {
                        throw new ArgumentException("DecimalSeparator cannot contain numeric symbol.");
                    }
                    NumberFormat.CurrencyDecimalSeparator = value;
                    m_bChangeDecimalSeparator = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        [Description("The Numeric value to use when a decimal digit position is specified."), Bindable(true), Category("Culture")]
        public override int DecimalDigits
        {
            get { return NumberFormat.CurrencyDecimalDigits; }
            set
            {
                if (NumberFormat.CurrencyDecimalDigits != value || IsPreInit())
                {
                    NumberFormat.CurrencyDecimalDigits = value;
                    m_bChangeDecimalDigits = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        [Description("The character to use when a Group separator position is specified."), Bindable(true), Category("Culture")]
        public override string GroupSeparator
        {
            get { return NumberFormat.CurrencyGroupSeparator; }
            set
            {
                if (NumberFormat.CurrencyGroupSeparator != value || IsPreInit())
                {
                    if (!Utilities.IsNotNumeric(value))
                    {
                        throw new ArgumentException("GroupSeparator cannot contain numeric symbol.");
                    }
                    NumberFormat.CurrencyGroupSeparator = value;
                    m_bChangeGroupSeparator = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        [Description("The Numeric to use when a GroupSize is specified."), Bindable(true), Category("Culture")]
        [TypeConverter(typeof(IntArrayConverter))]
        public override int[] GroupSizes
        {
            get { return NumberFormat.CurrencyGroupSizes; }
            set
            {
                // != on int[] compares references, so assigning a new array with the same sizes
                // still counts as a change.
                if (NumberFormat.CurrencyGroupSizes != value || IsPreInit())
                {
                    NumberFormat.CurrencyGroupSizes = value;
                    m_bChangeGroupSizes = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        [Description("The Positive value to use when a positvepattern is specified."), Bindable(true), Category("Culture")]
        public int PositivePattern
        {
            get { return NumberFormat.CurrencyPositivePattern; }
            set
            {
                if (NumberFormat.CurrencyPositivePattern != value || IsPreInit())
                {
                    NumberFormat.CurrencyPositivePattern = value;
                    m_bChangePositivePattern = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        [Description("The Negative value to use when a NegativePattern is specified."), Bindable(true), Category("Culture")]
        public int NegativePattern
        {
            get { return NumberFormat.CurrencyNegativePattern; }
            set
            {
                if (NumberFormat.CurrencyNegativePattern != value || IsPreInit())
                {
                    NumberFormat.CurrencyNegativePattern = value;
                    m_bChangeNegativePattern = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        #endregion PROPERTIES

        #region METHODS

        /// <summary>
        /// The patterns shown for the culture's choices, with "n" for the number.
        /// </summary>
        public override string[] GetPatterns(bool bNegative)
        {
            // Example: with symbol "$" and negative sign "-", negative entry 1, "{2}{1}{0}",
            // becomes "-$n", and positive entry 3, "{0} {1}", becomes "n $".
            string[] asPatterns = bNegative ? DEF_NEGATIVE_PATTERNS : DEF_POSITIVE_PATTERNS;
            string[] asResult = new string[asPatterns.Length];
            for (int i = 0; i < asPatterns.Length; i++)
            {
                asResult[i] = string.Format(asPatterns[i], "n", CurrencySymbol, NegativeSign);
            }
            return asResult;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Set before base.Render so the attributes are in place when the inner box is written.
            // Decimal digits use the invariant culture, so they are plain digits whatever the page
            // culture.
            this.m_textBox.Attributes["decSep"] = DecimalSeparator;
            this.m_textBox.Attributes["decDigits"] = DecimalDigits.ToString(CultureInfo.InvariantCulture);
            this.m_textBox.Attributes["grpSep"] = GroupSeparator;
            this.m_textBox.Attributes["grpSize"] = IntArrayConverter.IntArrayToString(GroupSizes);
            this.m_textBox.Attributes["curSymb"] = CurrencySymbol;

            base.Render(writer);
        }

        protected override string GetPatternFormat(bool isNegative)
        {
            // The pattern number indexes the table directly; the tables hold 4 positive and 16
            // negative entries.
            return isNegative ? DEF_NEGATIVE_PATTERNS[NegativePattern] : DEF_POSITIVE_PATTERNS[PositivePattern];
        }

        protected override SubstrPos GetPatternNumPosition(bool isNegative)
        {
            return isNegative ? DEF_NEGATIVE_PATTERN_NUM_POSITIONS[NegativePattern] : DEF_POSITIVE_PATTERN_NUM_POSITIONS[PositivePattern];
        }

        protected override bool MergeCulture(CultureInfo culture)
        {
            // When the base merge declines, nothing here changes and false is returned.
            if (!base.MergeCulture(culture))
            {
                return false;
            }

            NumberFormatInfo info = culture.NumberFormat;
            // Only values flagged as set on this control overwrite the new culture's currency
            // settings; the rest keep the culture's own. NegativeSign is a plain number field
            // shared with non-currency formats.
            if (m_bChangeSpecialSymbol) info.CurrencySymbol = CurrencySymbol;
            if (m_bChangeDecimalSeparator) info.CurrencyDecimalSeparator = DecimalSeparator;
            if (m_bChangeDecimalDigits) info.CurrencyDecimalDigits = DecimalDigits;
            if (m_bChangeGroupSeparator) info.CurrencyGroupSeparator = GroupSeparator;
            if (m_bChangeGroupSizes) info.CurrencyGroupSizes = GroupSizes;
            if (m_bChangePositivePattern) info.CurrencyPositivePattern = PositivePattern;
            if (m_bChangeNegativePattern) info.CurrencyNegativePattern = NegativePattern;
            if (m_bChangeNegativeSign) info.NegativeSign = NegativeSign;

            // The merged culture is stored, and the culture-changed event raised, only after all
            // overrides are applied.
            m_culture = culture;
            OnCultureChanged(EventArgs.Empty);

            return true;
        }

        protected override TextBoxClientScriptManagerBase GetClientScriptManager()
        {
            return new CurrencyTextBoxClientScriptManager(this, ClientObjectID);
        }

        #endregion METHODS
    }
}
