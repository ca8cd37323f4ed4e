namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Drawing;
    using System.Globalization;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    
    /// <summary>
    /// The PercentTextBox Control is used to accept percentage values masked using % symbol. 
    /// The control supports unlimited percentage values based on text based input.
    /// Use DecimalDigits or MinValue/ MaxValue properties to control the amount that a user can enter.
    /// It retains all the formatting options РType, Focus, Keyboard, Copy/Paste support, MaxValue and MinValue matching to the original text tbox.
    /// <seealso cref="Syncfusion.Web.UI.WebControls.Tools.CurrencyTextBox"/>
    /// <seealso cref="Syncfusion.Web.UI.WebControls.Tools.FloatTextBox"/>
    /// <seealso cref="Syncfusion.Web.UI.WebControls.Tools.NumericTextBox"/>
    /// </summary>
    /// <example>
    /// <code lang="C#">
    /// PercentTextBox percentTextBox1 = new PercentTextBox();
    /// this.Controls.Add(percentTextBox1);
    /// percentTextBox1.Text = "50%";
    /// </code>
    /// </example>
    [ToolboxData("<{0}:PercentTextBox runat=server></{0}:PercentTextBox>")]
    [ToolboxBitmap(typeof(PercentTextBox), "ToolboxIcons.PercentTextBox.bmp")]
    [DefaultProperty("Text")]
    public class PercentTextBox: BaseNumericTextBox
    {
        #region CONSTANTS
        /// <summary>
        /// Template for client side script
        /// </summary>
        private const string c_sTemlatePercentEditScript = "<script language=\"javascript\" src=\"{0}PercentEdit.js\"></script>";

        /// <summary>
        /// Constant to get DefaultValueMaxValue Of Percent Textbox.
        /// </summary>
        private const double c_dDefaultValueMaxValue = +100;
        /// <summary>
        /// Constant to get DefaultValueMinValue of Percentage Textbox.
        /// </summary>
        private const double c_dDefaultValueMinValue = -100;
        #endregion CONSTANTS

        #region DEFAULT FORMOTS
        /// <summary>
        /// Placeholders are {0} for the number, {1} for the percent symbol and {2} for the negative
        /// sign; NegativePattern indexes this array, so only values 0 to 2 are in range.
        /// </summary>
        private readonly string[] DEF_NEGATIVE_PATTERNS = new string[]{"{2}{0} {1}","{2}{0}{1}","{2}{1}{0}"};
        /// <summary>
        /// Built in the constructor from the pattern at the same index, so it must stay the same
        /// length and order as DEF_NEGATIVE_PATTERNS.
        /// </summary>
        private readonly SubstrPos[] DEF_NEGATIVE_PATTERN_NUM_POSITIONS;
    
        /// <summary>
        /// Placeholders are {0} for the number and {1} for the percent symbol; PositivePattern
        /// indexes this array, so only values 0 to 2 are in range.
        /// </summary>
        private readonly string[] DEF_POSITIVE_PATTERNS = new string[]{"{0} {1}","{0}{1}","{1}{0}"};
        /// <summary>
        /// Built in the constructor from the pattern at the same index, so it must stay parallel to
        /// DEF_POSITIVE_PATTERNS.
        /// </summary>
        private readonly SubstrPos[] DEF_POSITIVE_PATTERN_NUM_POSITIONS;
        #endregion DEFAULT FORMOTS

        #region PROPERTIES

        #region Default/Maximum and Minimum values properties

        /// <summary>
        /// Gets default maximum value of the textbox as double.
        /// </summary>
        [
        Description("Specifies default maximum value of the control."),
        Browsable(false)
        ]
        public override double DefaultValueMaxValue
        {
            get 
            {
                // Percent range defaults to -100 through +100; the DefaultValue attributes on
                // MaxValue and MinValue use the same constants, so the designer skips serializing
                // these values.
                return c_dDefaultValueMaxValue;
            }
        }

        /// <summary>
        /// Gets default minimum value of the textbox as double.
        /// </summary>
        [
        Description("Specifies default minimum value of the control."),
        Browsable(false)
        ]
        public override double DefaultValueMinValue
        {
            get 
            {
                return c_dDefaultValueMinValue;
            }
        }

        /// <summary>
        /// MaxValue as double property used to get or set valid Maximum value that user can enter.
        /// </summary>
        [Description("Specifies Maximum Value for PerecentTextBox Control.")]
        [DefaultValue(c_dDefaultValueMaxValue)]
        public override double MaxValue
        {
            get
            {
                return base.MaxValue;
            }
            set
            {
                base.MaxValue = value;
            }
        }

        /// <summary>
        /// MinValue as double property used to get or set valid Minimum value that user can enter.
        /// </summary>
        [Description("Specifies Minimum Value for control.")]
        [DefaultValue(c_dDefaultValueMinValue)]
        public override double MinValue
        {   
            get
            {
                return base.MinValue;
            }
            set
            {
                base.MinValue = value;
            }
        }

    #endregion

        #region NumberFormat.SpecialSymbol

        /// <summary>
        /// Specifies the Special Sybmol as string used for mask for Percent TextBox.
        /// </summary>
        [Description("Specifies the Special symbol for control.")]
        [Bindable(true)]
        [Browsable(false)]
        public override string SpecialSymbol
        {
            get
            {
                // The base class masks text with SpecialSymbol, so this control uses its percent
                // symbol for that.
                return PercentSymbol;
            }
        }

        /// <summary>
        /// Percentage Symbol as string used to get or set the user-defined Percentage Symbol is used to mask in Percent Textbox 
        /// and will format the text as "%". The Percentage Symbol property is also dependent on the  DefaultCulture property.
        /// This will be ignored when user overrides some culture settings.
        /// </summary>
        [Description("Specifies percent symbol for control.")]
        [Bindable(true)]
        [Category("Culture")]
        public string PercentSymbol
        {
            get 
            {
                return NumberFormat.PercentSymbol;
            }
            set
            {
                // The IsPreInit check writes the value even when it already matches, so the change
                // flag is set during early page setup and MergeCulture later copies it into the
                // culture.
                if (NumberFormat.PercentSymbol != value || IsPreInit())
                {
                    NumberFormat.PercentSymbol = value;
                    // Marks the symbol as user-set so MergeCulture keeps it instead of the
                    // culture's own symbol.
                    m_bChangeSpecialSymbol = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Designer serialization hook found by naming convention; the value is persisted only when
        /// it differs from the default culture.
        /// </summary>
        private bool ShouldSerializePercentSymbol()
        {
            return PercentSymbol != DefaultCultureInfo.NumberFormat.PercentSymbol;
        }

        private void ResetPercentSymbol()
        {
            PercentSymbol = DefaultCultureInfo.NumberFormat.PercentSymbol;
        }
        #endregion NumberFormat.SpecialSymbol

        #region NumberFormat.DecimalSeparator

        /// <summary>
        /// Decimal Separator as string used to get or set the user-defined Decimal Separator that is used to separate 
        /// the integer text from the decimal text. The Decimal Separator property is also dependent on the  DefaultCulture property.
        /// This will be ignored when user overrides some culture settings.
        /// </summary>
        [Description("The character to use when a decimal separator position is specified.")]
        [Bindable(true)]
        [Category("Culture")]
        public override string DecimalSeparator
        {
            get 
            {
                return NumberFormat.PercentDecimalSeparator;
            }
            set
            {
                if (NumberFormat.PercentDecimalSeparator != value || IsPreInit())
                {
                    // IsNotNumeric returns false when the value contains a digit; a digit
                    // separator would make the text impossible to parse, so it is rejected.
                    if (!Utilities.IsNotNumeric(value))
                    {
                        throw new ArgumentException("DecimalSeparator cannot contain numeric symbol.");
                    }

                    NumberFormat.PercentDecimalSeparator = value;
                    m_bChangeDecimalSeparator = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        private bool ShouldSerializeDecimalSeparator()
        {
            return DecimalSeparator != DefaultCultureInfo.NumberFormat.PercentDecimalSeparator;
        }

        private void ResetDecimalSeparator()
        {
            DecimalSeparator = DefaultCultureInfo.NumberFormat.PercentDecimalSeparator;
        }

        #endregion NumberFormat.DecimalSeparator

        #region NumberFormat.DecimalDigits

        /// <summary>
        /// Decimal Digits as int used to get or set the user-defined the number of digits after the decimal point to display in the textbox. 
        /// The DecimalDigits property is also dependent on the  DefaultCulture property.
        /// This will be ignored when user overrides some culture settings.
        /// </summary>
        [Description("The Numeric value to use when a decimal digit position is specified.")]
        [Bindable(true)]
        [Category("Culture")]
        public override int DecimalDigits
        {
            get 
            {
                return NumberFormat.PercentDecimalDigits;
            }
            set
            {
                // Unlike the separators this value is not range-checked here; whatever
                // NumberFormatInfo accepts is stored.
                if (NumberFormat.PercentDecimalDigits != value || IsPreInit())
                {
                    NumberFormat.PercentDecimalDigits = value;
                    m_bChangeDecimalDigits = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        private bool ShouldSerializeDecimalDigits()
        {
            return DecimalDigits != DefaultCultureInfo.NumberFormat.PercentDecimalDigits;
        }

        private void ResetDecimalDigits()
        {
            DecimalDigits = DefaultCultureInfo.NumberFormat.PercentDecimalDigits;
        }

        #endregion NumberFormat.DecimalDigits

        #region NumberFormat.GroupSeparator

        /// <summary>
        /// GroupSeparator as string used to get or set the user-defined Group Separator that is used to separate 
        /// the integer text by certain positions. 
        /// The GroupSeparator property is also dependent on the DefaultCulture property.
        /// This will be ignored when user overrides some culture settings.
        /// </summary>
        [Description("The character to use when a Group separator position is specified.")]
        [Bindable(true)]
        [Category("Culture")]
        public override string GroupSeparator
        {
            get 
            {
                return NumberFormat.PercentGroupSeparator;
            }
            set
            {
                if (NumberFormat.PercentGroupSeparator != value || IsPreInit())
                {
                    // A group separator containing a digit would be confused with the number
                    // itself, so it is rejected.
                    if (!Utilities.IsNotNumeric(value))
                    {
                        throw new ArgumentException("GroupSeparator cannot contain numeric symbol.");
                    }

                    NumberFormat.PercentGroupSeparator = value;
                    m_bChangeGroupSeparator = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        private bool ShouldSerializeGroupSeparator()
        {
            return GroupSeparator != DefaultCultureInfo.NumberFormat.PercentGroupSeparator;
        }

        private void ResetGroupSeparator()
        {
            GroupSeparator = DefaultCultureInfo.NumberFormat.PercentGroupSeparator;
        }
        #endregion NumberFormat.GroupSeparator

        #region NumberFormat.GroupSizes

        /// <summary>
        /// GroupSizes as int[] property used to get or set the user-defined Group Sizes that is used to separate 
        /// the integer text by certain positions. 
        /// The GroupSizes property is also dependent on the  DefaultCulture property.
        /// This will be ignored when user overrides some culture settings.
        /// </summary>
        [Description("The Numeric to use when a GroupSize is specified.")]
        [Bindable(true)]
        [Category("Culture")]
        [TypeConverter(typeof(IntArrayConverter))]
        public override int[] GroupSizes
        {
            get 
            {
                return NumberFormat.PercentGroupSizes;
            }
            set
            {
                // Compares array references, not contents, so assigning a new array with equal
                // sizes still sets the change flag.
                if (NumberFormat.PercentGroupSizes != value || IsPreInit())
                {
                    NumberFormat.PercentGroupSizes = value;
                    m_bChangeGroupSizes = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        private bool ShouldSerializeGroupSizes()
        {
            // Arrays are compared by content because a reference compare would always report a
            // difference.
            return !Utilities.CompareArrays(GroupSizes, DefaultCultureInfo.NumberFormat.PercentGroupSizes);
        }

        private void ResetGroupSizes()
        {
            GroupSizes = DefaultCultureInfo.NumberFormat.PercentGroupSizes;
        }

        #endregion NumberFormat.GroupSizes

        #region NumberFormat.PositivePattern

        /// <summary>
        /// PositivePattern as int property used to get or set the user-defined Positive Pattern Format is used to define 
        /// the number format and Special Symbol position in case of the user defining a Positive value. 
        /// This will be ignored when user overrides some culture settings.
        /// The Positive Pattern Format property is also dependent on the  DefaultCulture property.
        /// </summary>
        [Description("The Positive value to use when a positvepattern is specified.")]
        [Bindable(true)]
        [Category("Culture")]
        public int PositivePattern
        {
            get 
            {
                return NumberFormat.PercentPositivePattern;
            }
            set
            {
                // The value is used directly as an index into DEF_POSITIVE_PATTERNS, so any value
                // above 2 throws when the format is requested.
                if (NumberFormat.PercentPositivePattern != value || IsPreInit())
                {
                    NumberFormat.PercentPositivePattern = value;
                    m_bChangePositivePattern = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        private bool ShouldSerializePositivePattern()
        {
            return PositivePattern != DefaultCultureInfo.NumberFormat.PercentPositivePattern;
        }

        private void ResetPositivePattern()
        {
            PositivePattern = DefaultCultureInfo.NumberFormat.PercentPositivePattern;
        }

        #endregion NumberFormat.PositivePattern

        #region NumberFormat.NegativePattern

        /// <summary>
        /// NegativePattern as int property used to get or set the user-defined Negative Pattern Format is used to define 
        /// the number format and Special Symbol position in case of the user defining a negative value.
        /// This will be ignored when user overrides some culture settings.
        /// The Negative Pattern Format property is also dependent on the  DefaultCulture property.
        /// </summary>
        [Description("The Negative value to use when a NegativePattern is specified.")]
        [Bindable(true)]
        [Category("Culture")]
        public int NegativePattern
        {
            get 
            {
                return NumberFormat.PercentNegativePattern;
            }
            set
            {
                // The value is used directly as an index into DEF_NEGATIVE_PATTERNS, so any value
                // above 2 throws when the format is requested.
                if (NumberFormat.PercentNegativePattern != value || IsPreInit())
                {
                    NumberFormat.PercentNegativePattern = value;
                    m_bChangeNegativePattern = true;
                    OnNumberFormatChanged(EventArgs.Empty);
                }
            }
        }

        private bool ShouldSerializeNegativePattern()
        {
            return NegativePattern != DefaultCultureInfo.NumberFormat.PercentNegativePattern;
        }

        private void ResetNegativePattern()
        {
            NegativePattern = DefaultCultureInfo.NumberFormat.PercentNegativePattern;
        }

        #endregion NumberFormat.NumberNegativePattern

        #endregion PROPERTIES

        #region CTOR
        /// <summary>
        /// Default Constructor.
        /// </summary>
        public PercentTextBox()
        {
            // Precomputes where the number sits in each pattern, e.g. "{2}{0} {1}" becomes "20 1"
            // with the number 1 character from the start and 2 from the end.
            int i = DEF_NEGATIVE_PATTERNS.Length;
            DEF_NEGATIVE_PATTERN_NUM_POSITIONS = new SubstrPos[i];
            for(int j = 0; j < i; j++)
            {
                DEF_NEGATIVE_PATTERN_NUM_POSITIONS[j] = new SubstrPos(DEF_NEGATIVE_PATTERNS[j]);
            }
        
            int k = DEF_POSITIVE_PATTERNS.Length;
            DEF_POSITIVE_PATTERN_NUM_POSITIONS = new SubstrPos[k];
            for(int j = 0; j < k; j++)
            {
                DEF_POSITIVE_PATTERN_NUM_POSITIONS[j] = new SubstrPos(DEF_POSITIVE_PATTERNS[j]);
            }
        }
        #endregion CTOR

        #region METHODES
                
        /// <summary>
        /// Gets array of patterns as string
        /// </summary>
        public override string[] GetPatterns(bool bNegative)
        {
            ArrayList arrs = new ArrayList();
            string[] aPatterns = bNegative ? DEF_NEGATIVE_PATTERNS : DEF_POSITIVE_PATTERNS;
            for(int i = 0, arrPatternLen = aPatterns.Length; i < arrPatternLen; i++)
            {
                string pattern = aPatterns[i];
                // Only negative patterns contain {2}; formatting with sample values "n", "%" and
                // "-" gives display samples like "-n %" and "n %".
                if (pattern.IndexOf("{2}") > -1)
                {
                    arrs.Add(string.Format(aPatterns[i], "n", "%", "-"));
                }
                else
                {
                    arrs.Add(string.Format(aPatterns[i], "n", "%"));
                }
            }
            return (string[])arrs.ToArray(typeof(string));
        }

        #region ViewState overrides

        /// <summary>
        /// Overloaded. Loads view state
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);

            // The percent symbol is kept in view state only when the user overrides culture
            // settings; otherwise the culture supplies it on each request.
            if (IsUserOverrideCulture())
            {
                NumberFormatInfo info = DefaultCultureInfo.NumberFormat;

                string sKey = GetKey(ECultureProperties.PercentSymbol);
                // Loaded after base.LoadViewState so the restored symbol overrides the value the
                // base restored from the culture.
                PercentSymbol = (string)GetViewState(sKey, info.PercentSymbol);
            }
        }
 
        /// <summary>
        /// Overloaded. Saves view state.
        /// </summary>
        protected override object SaveViewState()
        {
            if (IsUserOverrideCulture())
            {
                NumberFormatInfo info = DefaultCultureInfo.NumberFormat;

                string sKey = GetKey(ECultureProperties.PercentSymbol);
                // The default culture symbol is passed as the default so an unchanged symbol adds
                // nothing to view state.
                SetViewState(sKey, PercentSymbol, info.PercentSymbol);
            }

            return base.SaveViewState();
        }

        #endregion
        /// <summary>
        /// Used to register PercentTextBoxs Script block.
        /// </summary>
        protected override void OnRegisterClientScriptBlocks()
        {
            base.OnRegisterClientScriptBlocks();
    
            // One script include per page is enough however many percent boxes the page has.
            if(!Page.IsClientScriptBlockRegistered("PercentEdit"))
            {
                Page.RegisterClientScriptBlock("PercentEdit", string.Format(c_sTemlatePercentEditScript, GetResolvedScriptFilesPath()));
            }
        }

        /// <summary>
        /// Overloaded. Used to render Percent TextBox
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            // These attributes give the client script the same formatting rules the server uses;
            // group sizes are sent as a string produced by IntArrayConverter.
            this.m_textBox.Attributes["decSep"] = DecimalSeparator;
            // Digit count is written with the invariant culture so the client always reads plain
            // ASCII digits.
            this.m_textBox.Attributes["decDigits"] = DecimalDigits.ToString(CultureInfo.InvariantCulture);
            this.m_textBox.Attributes["grpSep"] = GroupSeparator;
            this.m_textBox.Attributes["grpSize"] = IntArrayConverter.IntArrayToString(GroupSizes);
            this.m_textBox.Attributes["perSymb"] = PercentSymbol;
        
            base.Render (writer);
        }

        /// <summary>
        /// Protected method used to get the string that will be used to display as the formatted text.
        /// </summary>
        /// <param name="isNegative">Negative the string as boolean value that can used to get the string.
        /// <seealso cref="Syncfusion.Web.UI.WebControls.Tools.CurrencyTextBox"/>
        /// <seealso cref="Syncfusion.Web.UI.WebControls.Tools.FloatTextBox"/>
        /// <seealso cref="Syncfusion.Web.UI.WebControls.Tools.NumericTextBox"/></param>
        /// <returns>
        /// Specifies the Pattern format according to the Show Option.
        /// </returns>
        protected override string GetPatternFormat(bool isNegative)
        {
            if ( isNegative )
            {
                // Throws IndexOutOfRange when NegativePattern is outside 0 to 2.
                return DEF_NEGATIVE_PATTERNS[NegativePattern];
            }
            return DEF_POSITIVE_PATTERNS[PositivePattern];
        }

        /// <summary>
        /// Protected method used to get the Pattern Number Position.
        /// </summary>
        /// <param name="isNegative">Negative the string as boolean value that can used to get the string.</param>
        /// <returns>
        /// Specifies the PatternNumbPosition according to the FormatOption.
        /// </returns>
        protected override SubstrPos GetPatternNumPosition(bool isNegative)
        {
            if ( isNegative )
            {
                return DEF_NEGATIVE_PATTERN_NUM_POSITIONS[NegativePattern];
            }
            return DEF_POSITIVE_PATTERN_NUM_POSITIONS[PositivePattern];
        }

        /// <summary>
        /// Used to merge Culture
        /// </summary>
        protected override bool MergeCulture(CultureInfo culture)
        {
            // Stops when the base rejects the culture; the percent overrides are applied only to
            // an accepted culture.
            if (!base.MergeCulture(culture)) 
            {
                return false;
            }
        
            NumberFormatInfo info = culture.NumberFormat;

            // Only properties the user explicitly set replace the culture's values; all others
            // follow the new culture.
            if (m_bChangeSpecialSymbol)
            {
                info.PercentSymbol = PercentSymbol;
            }

            if (m_bChangeDecimalSeparator)
            {
                info.PercentDecimalSeparator = DecimalSeparator;
            }

            if (m_bChangeDecimalDigits)
            {
                info.PercentDecimalDigits = DecimalDigits;
            }

            if (m_bChangeGroupSeparator)
            {
                info.PercentGroupSeparator = GroupSeparator;
            }

            if (m_bChangeGroupSizes)
            {
                info.PercentGroupSizes = GroupSizes;
            }
            
            if (m_bChangePositivePattern)
            {
                info.PercentPositivePattern = PositivePattern;
            }
            
            if (m_bChangeNegativePattern)
            {
                info.PercentNegativePattern = NegativePattern;
            }
            
            if (m_bChangeNegativeSign)
            {
                info.NegativeSign = NegativeSign;
            }
        
            // Stored only after all overrides are applied, so culture-change handlers see the
            // final format.
            m_culture = culture;
            OnCultureChanged(EventArgs.Empty);
        
            return true;
        }

        /// <summary>
        /// Protected method used to get the corresponding Client Script instance for the Percent TextBox
        /// </summary>
        protected override TextBoxClientScriptManagerBase GetClientScriptManager()
        {
            return new PercentTextBoxClientScriptManager(this, ClientObjectID);
        }

        #endregion METHODES
    }
}
