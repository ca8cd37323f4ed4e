/*
 * Implements the shared server-side logic of numeric text box controls. A double Value is kept in
 * view state as a magnitude plus a separate IsNegative flag and is bounded by MinValue and
 * MaxValue. It is shown as text using culture-dependent separators, digit counts, group sizes and
 * optional symbol patterns that subclasses supply. Text flows to Value through UpdateValue, which
 * detects the sign, strips symbols and separators and parses with the invariant culture; Value
 * flows back to Text through UpdateText and GetTextFromValue. UpdateCulture picks the culture from
 * the client, the server or a user-chosen name, and in user-override mode the separator settings
 * round-trip through view state. Each text or number-format change rebuilds the validation regular
 * expression, which Render passes to client script as an attribute together with the range, step,
 * sign and prefix/suffix strings.
 */
using System;
using System.Text;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;

using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections;
using System.Design;
using System.ComponentModel.Design;
using Syncfusion.Documentation;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Subclasses supply the symbol, separators, digit counts, group sizes and patterns. When they
	/// override GetPatternFormat and GetPatternNumPosition, AddSymbol, RemoveSymbol, GetRegEx and
	/// the prefix/suffix helpers wrap the bare number; otherwise the number is used without
	/// decoration.
	/// </summary>
	public abstract class BaseNumericTextBox: BaseSpinTextBox, INumericCultureSupport, ICultureSupport
	{
        #region Consts

		/// <summary>
		/// Joins the positive-number and negative-number expressions into one alternation of two
		/// groups, each already anchored with ^ and $.
		/// </summary>
		private const  string							 c_sRegExpConcatMask				= "({0})|({1})";
		/// <summary>
		/// Formatted with the negative sign to give a pattern that matches that sign or an opening
		/// parenthesis anywhere in the text, e.g. "-|\(" for a minus sign.
		/// </summary>
		private const  string							 c_sRegExpIsNegativeMask			= "{0}|\\(";
		/// <summary>
		/// Placeholder {1} takes the escaped group separator inside the digit class and {0} the
		/// escaped decimal separator; with '.' and ',' it yields [\d,]+(\.[\d]+), so once the
		/// separator is present at least one fraction digit must follow.
		/// </summary>
		protected const string							 c_sDefRegExpDecimalFormat			= @"[\d{1}]+({0}[\d]+)";
		/// <summary>
		/// Used when DecimalDigits is 0: digits and group separators only, e.g. [\d,]+ for a ','
		/// group separator.
		/// </summary>
		protected const string							 c_sDefRegExpIntegerFormat			= @"[\d{1}]+";
		protected const bool							 c_bDefaultValueIsNegative          = false;
        protected const int                              c_nDefaultValueDecimalDigits       = 0    ;
        protected const string                           c_sDefaultValueGroupSeparator      = ""   ;
        protected const float							 c_fDefaultValueIncrementStep       = 1    ;
        protected const int                              c_nDefaultValueGroupSizes          = 0    ;
        protected const double                           c_dDefaultValueValue               = 0    ;
        /// <summary>
        /// The default bounds are the extremes of double, so an unconfigured control is effectively
        /// unbounded.
        /// </summary>
        private   const double                           c_dDefaultValueMaxValue        = Double.MaxValue;
        private   const double                           c_dDefaultValueMinValue        = Double.MinValue;
        protected const CultureSourceType                c_cstDefaultValueCultureSource = CultureSourceType.FromClient;
        private   const TextAlign                        c_taDefaultNumericTextAlign    = TextAlign.Right;

        #endregion

        #region Members
        /// <summary>
        /// Padding source for CorrectFractionPart; with 21 zeros, asking for more than 21 fraction
        /// digits makes Substring throw.
        /// </summary>
        protected readonly string DEF_ZEROSTR = new string('0', 21);
		/// <summary>
		/// Culture whose NumberFormat backs the NumberFormat property, and through it the
		/// NegativeSign property; the constructor fills it.
		/// </summary>
		protected CultureInfo               m_culture     = null;
        /// <summary>
        /// Cache for ClientSideCulture; it stays null while the page yields no client culture, so
        /// the lookup is retried on the next read.
        /// </summary>
        private CultureInfo                 m_clientSideCulture = null;
        
        /// <summary>
        /// Change flags for culture-specific properties; in this class only the NegativeSign setter
        /// raises one, and MergeCulture clears all of them in design mode.
        /// </summary>
        protected bool m_bChangeSpecialSymbol				= false;
		protected bool m_bChangeDecimalSeparator			= false;
		protected bool m_bChangeDecimalDigits				= false;
		protected bool m_bChangeGroupSeparator				= false;
		protected bool m_bChangeGroupSizes					= false;
		protected bool m_bChangePositivePattern				= false;
		protected bool m_bChangeNegativePattern				= false;
		protected bool m_bChangeNegativeSign				= false;

		/// <summary>
		/// Each value is an index into m_sCulturePropertNames, which GetKey uses to obtain the
		/// view-state key for that property.
		/// </summary>
		protected enum ECultureProperties
		{
			CurrencySymbol = 0,
			DecimalSeparator = 1,
			DecimalDigits = 2,
			GroupSeparator = 3,
			GroupSizes = 4,
			PositivePattern = 5,
			NegativePattern = 6,
			NegativeSign = 7,
			PercentSymbol = 8,
		}
		/// <summary>
		/// These names serve both as view-state keys for persisted culture settings and as keys of
		/// the shared property table. The last entry has no enum counterpart and equals the
		/// view-state key of UserOverrideCulture.
		/// </summary>
		private static string[] m_sCulturePropertNames =
		{
			"CurrencySymbol", 
			"DecimalSeparator", 
			"DecimalDigits", 
			"GroupSeparator",
			"GroupSizes", 
			"PositivePattern", 
			"NegativePattern", 
			"NegativeSign", 
			"PercentSymbol", 
			"UserOverrideCulture"
		};

		/// <summary>
		/// Static, so every instance shares one table of culture property names, each mapped to
		/// null.
		/// </summary>
		private static readonly Hashtable               m_htCultureProperties;
        #endregion
        #region Constructors and Destructors
        public BaseNumericTextBox():base()
		{
			// Both start from a clone of the base class's default culture; UserOverrideCulture
			// keeps only the name of what it is given.
			m_culture                 = CloneDefaultCultureInfo();
			UserOverrideCulture = CloneDefaultCultureInfo();
		}
		static BaseNumericTextBox()
		{
			// Runs once for the type before first use, putting every property name into the table
			// with a null value.
			m_htCultureProperties = new Hashtable();
			foreach (string sKey in m_sCulturePropertNames)
			{
				m_htCultureProperties.Add(sKey, null);
			}
		}
        #endregion
        #region Abstract members
        /// <summary>
        /// Special symbol shown together with the number.
        /// </summary>
        public abstract string SpecialSymbol
        {
            get;
        }

        /// <summary>
        /// Separator between integer and fraction parts.
        /// </summary>
        public abstract string DecimalSeparator
        {
            get;
            set;
        }

        /// <summary>
        /// Separator between digit groups.
        /// </summary>
        public abstract string GroupSeparator
        {
            get;
            set;
        }

        /// <summary>
        /// Number of digits in the fraction part.
        /// </summary>
        public abstract int DecimalDigits
        {
            get;
            set;
        }

        /// <summary>
        /// Sizes of digit groups.
        /// </summary>
        public abstract int[] GroupSizes
        {
            get;
            set;
        }

        /// <summary>
        /// Returns the available patterns for positive or negative numbers.
        /// </summary>
        public abstract string[] GetPatterns(bool bNegative);
        #endregion
        #region NegativeSign

		/// <summary>
		/// The Negative sign to use when Negative sign property is specified.
		/// </summary>
		[Description(" The Negative sign to use when Negative sign property is specified.")] 
		[Category("Culture")]
		[Bindable(true)]
		public string NegativeSign
		{
			// The sign is read from and written to the NumberFormat of m_culture, not view state.
			get { return NumberFormat.NegativeSign;	}
			set
			{
				// While IsPreInit() holds, the assignment runs even when the sign is unchanged, so
				// the change flag and the format-changed handling still take effect.
				if (NumberFormat.NegativeSign != value || IsPreInit())
				{
					NumberFormat.NegativeSign = value;
					m_bChangeNegativeSign = true;
					// Reparses the text before load and rebuilds the regex and text, so the new
					// sign applies at once.
					OnNumberFormatChanged(EventArgs.Empty);
				}
			}
		}

		private bool ShouldSerializeNegativeSign()
		{
			// The designer compares against the default culture's sign, not the currently merged
			// one.
			return (NegativeSign != DefaultCultureInfo.NumberFormat.NegativeSign);
		}

        /// <summary>
        /// Resets the value for the NegativeSign from DataBinder.
        /// </summary>
        private void ResetNegativeSign()
        {
			this.NegativeSign = DefaultCultureInfo.NumberFormat.NegativeSign;
        }
        #endregion
        #region CultureSource
		/// <summary>
		/// CultureSource property can be one of the following values:
		///		FromClient - culture is obtained from the data posted by browser;
		///		FromServer - culture is obtained from web-server hosting page;
		///		UserOverride - user defined culture.
		/// </summary>
        [DefaultValue(CultureSourceType.FromClient)]
		[Category("Culture")]
		[Description("CultureSource property can be one of the following values: FromClient - culture is obtained from the data posted by browser; FromServer - culture is obtained from web-server hosting page; UserOverride - user defined culture.")]
		[Bindable(true)]
		public override CultureSourceType CultureSource
		{
            get
            {
                // An unset entry reads as FromClient, and SetViewState receives the same default,
                // so the default value need not be stored.
                return (CultureSourceType)GetViewState("CultureSource", CultureSourceType.FromClient);
            }
			set
			{
                if (this.CultureSource != value)
                {
                    this.SetViewState("CultureSource", value, CultureSourceType.FromClient);
                    // Rebuilds the active culture when updates are allowed.
                    OnCultureSourceChanged(EventArgs.Empty);
                }
			}
		}
		private bool ShouldSerializeCultureSource() 
		{
            return CultureSourceType.FromClient != this.CultureSource;
		}
        /// <summary>
        /// Resets the value for the CultureSource from DataBinder.
        /// </summary>
        private void ResetCultureSource()
        {
            this.CultureSource = CultureSourceType.FromClient;
        }
        #endregion

		#region UserOverrideCulture
		/// <summary>
		/// Base culture used in control formatting routines. 
		/// Effective culture is formed via combining UserOverrideCulture with specific culture properties like NegativeSign, DecimalSign etc.
		/// </summary>
		[Description("Base culture used in control formatting routines. Effective culture is formed via combining UserOverrideCulture with specific culture properties like NegativeSign, DecimalSign etc.")]
        [Bindable(true)]
		[Category("Culture")]
		public CultureInfo UserOverrideCulture
		{
			get 
			{
				// Only the name is stored; each read builds a new CultureInfo from it, so settings
				// changed on an assigned CultureInfo object are not carried over. The server
				// culture name is the default.
				string name = GetViewState("UserOverrideCulture", Utilities.ServerSideCulture.Name) as string;	
				return new CultureInfo(name); 
			}
			set
			{
				// Compared by name, so assigning another object with the same name does nothing; a
				// null value throws at value.Name.
				if (UserOverrideCulture.Name != value.Name)
				{
					SetViewState("UserOverrideCulture", value.Name, Utilities.ServerSideCulture.Name);	
					OnUserOverrideCultureChanged(EventArgs.Empty);
				}
			}
		}

        /// <summary>
        /// Invokes this method on designer stage to determine whether 
        /// UserOverrideCulture property could be serialized.
        /// </summary>
        /// <returns>the value indicates whether serializee the UserOverrideCulture</returns>
		private bool ShouldSerializeUserOverrideCulture()
		{
            return UserOverrideCulture.Name != Utilities.ServerSideCulture.Name;
		}

        /// <summary>
		/// Resets the value for the UserOverrideCulture from DataBinder.
		/// Invokes this method on designer to reset value of UserOverrideCulture to its default value.
		/// </summary>
        private void ResetUserOverrideCulture()
        {
            // Resetting to the server culture name matches the view-state default, so no entry is
            // left stored.
            this.UserOverrideCulture = new CultureInfo(Utilities.ServerSideCulture.Name, true);
        }

		#endregion
        #region ClientSideCulture
        /// <summary>
        /// Contains method GetClientSideCulture()
        /// </summary>
        protected internal CultureInfo ClientSideCulture
        {
            get
            {
                // Only a non-null result is cached.
                if (null == m_clientSideCulture)
                {
                    m_clientSideCulture = Utilities.GetClientSideCulture(Page);
                }
                // Falls back to the server culture when the page offers no client culture.
                return (null != m_clientSideCulture) ? m_clientSideCulture : Utilities.ServerSideCulture;
            }
        }
        #endregion
        #region Culture
        /// <summary>
        /// Provides access to base culture used in control formatting routines.
        /// It could be one of: server-side, client-side or user-defined. Effective culture is formed via combining with specific culture propertis:
        /// NegativeSign, DecimalSign etc.
        /// </summary>
        protected internal CultureInfo Culture
        {
            get { return m_culture; }
        }
        /// <summary>
        /// Shortcut for Culture.NumberFormat
        /// </summary>
        protected internal NumberFormatInfo NumberFormat
        {
            get { return Culture.NumberFormat; }
        }
        #endregion
        #region UserOverrideCultureProperties
        /// <summary>
        /// Returns the static table that all instances share.
        /// </summary>
        protected override Hashtable UserOverrideCultureProperties
        {
            get { return m_htCultureProperties; }
        }
        #endregion
        #region DefaultValueMaxValue
        /// <summary>
        /// Subclasses can override this default. The MaxValue getter, ShouldSerializeMaxValue and
        /// ResetMaxValue all treat it as the default; DefaultValueMinValue plays the same role for
        /// MinValue.
        /// </summary>
        [Browsable(false)]
        public virtual Double DefaultValueMaxValue
        {
            get {
                return c_dDefaultValueMaxValue;
            }
        }
        #endregion
        #region DefaultValueMinValue
        [Browsable(false)]
        public virtual Double DefaultValueMinValue
        {
            get {
                return c_dDefaultValueMinValue;
            }
        }
        #endregion
        #region Value
        /// <summary>
        /// Specifies value of the control.
        /// </summary>
		[Description("Specifies value of the control.")]
		[Category("Data")]
        [Bindable(true)]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [DefaultValue(0d)]   
		public double Value
		{
			get 
			{
			    // The stored number is the magnitude and IsNegative carries the sign, e.g. stored
			    // 5 with IsNegative true reads as -5.
			    object val = GetViewState("Value", c_dDefaultValueValue);
			    double inVal = (double)val;
			    return IsNegative ? -inVal : inVal;
			}
			set
			{
				// An equal assignment is ignored, so no text update or event runs.
				if (Value != value)
				{
					if (value > MaxValue || value < MinValue)
						throw new ArgumentOutOfRangeException("BaseNumericTextBox.Value", value,
							"Value can not be less than this.MinValue or greater than this.MaxValue.");
					
					// Splits the value into flag and magnitude, e.g. -12.5 stores IsNegative true
					// and 12.5, while 0 clears the flag.
					IsNegative = value < 0;
					double inVal = Math.Abs(value);
					SetViewState("Value", inVal, c_dDefaultValueValue);   

					// Text is rewritten when updates are allowed; OnValueChange follows only while
					// IsPreLoad() holds.
					OnChangeValue(EventArgs.Empty);
                    if (IsPreLoad())
                    {
                        OnValueChange(EventArgs.Empty);
                    }
				}
			}
		}
        
        /// <summary>
        /// Checks value of Value property.
        /// </summary>
        /// <returns>false when Value == c_dDefaultValueValue, true otherwise.</returns>
        private bool ShouldSerializeValue()
        {
            return (c_dDefaultValueValue != Value);
        }

        /// <summary>
        /// Resets the value for the Value.
        /// </summary>
        private void ResetValue()
        {
            this.Value = c_dDefaultValueValue;
        }

		#endregion Value
		#region MaxValue
        /// <summary>
        /// Specifies the maximum value that the control admits.
        /// </summary>
        [Description("Specifies the maximum value that the control admits.")]
        [Category("Behavior")]
        [DefaultValue(c_dDefaultValueMaxValue)]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [Bindable(true)]
        public virtual double MaxValue
        {
            // An unset entry reads as DefaultValueMaxValue, which a subclass may override.
            get { return (double)GetViewState("MaxValue", DefaultValueMaxValue); }
            set
            {
                if (MaxValue != value)
                {
                    // MaxValue equal to MinValue is allowed, pinning the range to one value.
                    if (value < MinValue)
                        throw new ArgumentOutOfRangeException("BaseNumericTextBox.MaxValue", value,
                            "MaxValue must be greater than MinValue.");

                    SetViewState("MaxValue", value, DefaultValueMaxValue);

                    // The new bound is stored first, so the clamping Value assignment passes the
                    // range check, e.g. Value 50 with a new MaxValue of 10 becomes 10.
                    if (Value > value)
                    {
                        Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Checks value of MaxValue property.
        /// </summary>
        /// <returns>false when MaxValue == DefaultValueMaxValue, true otherwise.</returns>
        protected bool ShouldSerializeMaxValue()
        {
            return (DefaultValueMaxValue != MaxValue);
        }

        /// <summary>
        /// Resets the value for the MaxValue.
        /// </summary>
        protected void ResetMaxValue()
        {
            this.MaxValue = DefaultValueMaxValue;
        }
		#endregion MaxValue
		#region MinValue
        /// <summary>
        /// Specifies the minimum value that can be enter into the control.
        /// </summary>
        [Description(" Specifies the minimum value that can be enter into the control.")]
        [Category("Behavior")]
        [DefaultValue(c_dDefaultValueMinValue)]
        [TypeConverter(typeof(DoubleTypeConverter))]
        [Bindable(true)]
        public virtual double MinValue
        {
            get { return (double)GetViewState("MinValue", DefaultValueMinValue); }
            set
            {
                if (MinValue != value)
                {
                    if (value > MaxValue)
                        throw new ArgumentOutOfRangeException("BaseNumericTextBox.MinValue", value,
                            "Value must be smaller than MaxValue.");

                    SetViewState("MinValue", value, DefaultValueMinValue);

                    // Same order as in MaxValue: with Value -5 and a new MinValue of 0, Value
                    // becomes 0.
                    if (Value < value)
                    {
                        Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// Checks value of MinValue property.
        /// </summary>
        /// <returns>false when MinValue == DefaultValueMinValue, true otherwise.</returns>
        protected bool ShouldSerializeMinValue()
        {
            return (DefaultValueMinValue != MinValue);
        }

        /// <summary>
        /// Resets the value for the MinValue.
        /// </summary>
        protected void ResetMinValue()
        {
            this.MinValue = DefaultValueMinValue;
        }
		#endregion MinValue
		#region Increment
        /// <summary>
        /// Specifies the incrementstep value for Control.
        /// </summary>
		[Description("Specifies the incrementstep value for Control.")]
		[Category("Behavior")]
        [DefaultValue(c_fDefaultValueIncrementStep)]
        [TypeConverter(typeof(FloatTypeConverter))]
        [Bindable(true)]
        public float IncrementStep
        {
            get { return (float)GetViewState("IncrementStep", c_fDefaultValueIncrementStep); }
            set
            {
                // Zero and negative steps throw; any positive float is stored.
                if (value <= 0)
                {
                    throw new ArgumentOutOfRangeException("BaseNumericTextBox.IncrementStep", value, "Must be large form zero.");
                }
                SetViewState("IncrementStep", value, c_fDefaultValueIncrementStep);
            }
        }

        /// <summary>
        /// Checks value of IncrementStep property.
        /// </summary>
        /// <returns>false when IncrementStep == c_fDefaultValueIncrementStep, true otherwise.</returns>
        private bool ShouldSerializeIncrementStep()
        {
            return (c_fDefaultValueIncrementStep != IncrementStep);
        }

        /// <summary>
        /// Resets the value for the IncrementStep.
        /// </summary>
        private void ResetIncrementStep()
        {
            this.IncrementStep = c_fDefaultValueIncrementStep;
        }

        /// <summary>
        /// Exposes the default step while keeping it out of the property grid.
        /// </summary>
        [Browsable(false)]
        public float DefaultValueIncrementStep
        {
            get
            {
                return c_fDefaultValueIncrementStep;
            }
        }
		#endregion Increment
		#region IsNegative
        /// <summary>
        /// Return true if the value of textbox is Negative.
        /// </summary>
        [Description("Return true if the value of textbox is Negative.")]
        [Browsable(false)]
        [DefaultValue(c_bDefaultValueIsNegative)]
        protected bool IsNegative
        {
            get
            {
                // Defaults to false. The Value setter and UpdateValue set it, and the Value getter
                // applies it to the stored magnitude.
                object val = GetViewState("IsNegative", c_bDefaultValueIsNegative);
                bool inNeg = (bool)val;
                return inNeg;
            }
            set
            {
                SetViewState("IsNegative", value, c_bDefaultValueIsNegative);
            }
        }
		#endregion IsNegative
		#region TextAlign

		/// <summary>
		/// Alignment of text in Text property.
		/// </summary>
		[DefaultValue(c_taDefaultNumericTextAlign)]
		public override TextAlign TextAlignment
		{
			// Behavior is inherited unchanged; the override only declares right alignment as the
			// designer default.
			get{ return base.TextAlignment; }
			set{ base.TextAlignment = value; }
		}

		/// <summary>
		/// Method, invoked from BaseTextBox.PreRender() to adjust TextAlignment property.
		/// Optional functionality.
		/// </summary>
		protected override TextAlign GetDefaultTextAlignment()
		{
            // Numeric text aligns right by default.
            return c_taDefaultNumericTextAlign;
		}

		#endregion TextAlign

        #region Update Text, RegExp, Value
        protected override void UpdateText()
		{
			// Only the magnitude is formatted; AddSymbol restores the sign by choosing the
			// negative pattern from IsNegative.
			double val = Math.Abs(Value);
			string sVal = val.ToString(NumberFormat);
			Text = GetTextFromValue(sVal, DecimalSeparator, DecimalDigits, GroupSeparator, GroupSizes);
		}
        protected override void UpdateRegExp()
        {
            // After the base update, RegExp is set from the current decimal and group separators.
            base.UpdateRegExp();
            UpdateRegExp(DecimalSeparator, GroupSeparator);
        }

		#endregion
		#region MergeCulture

		/// <summary>
		/// Assignes culture info to properties _currencySymbol, _decimalSeparator, _decimalDigits, _groupSeparator, _groupSizes and special symbol.
		/// </summary>
		/// <returns>true if succeeded, false if failed or if culture is null.</returns>
		protected virtual bool MergeCulture(CultureInfo culture)
		{
			// This applies only in design mode after load: every change flag is cleared and false
			// is returned. Otherwise it returns true without touching state, leaving any merging
			// to overrides.
			if (IsLoaded() && null != this.Site && this.Site.DesignMode)
			{
				m_bChangeSpecialSymbol = false;
				m_bChangeDecimalSeparator = false;
				m_bChangeDecimalDigits = false;
				m_bChangeGroupSeparator = false;
				m_bChangeGroupSizes = false;
				m_bChangePositivePattern = false;
				m_bChangeNegativePattern = false;
				m_bChangeNegativeSign = false;

				return false;
			}
			return true;
		}
		#endregion MergeCulture

        /// <summary>
        /// Method checks that specified pattern number has their own pattern format.
        /// If exists pattern number has own pattern format, method calls GetPatternNum() method
        /// with Number (1) parameter otherwise invoke with NegativeSign (-1) parameter.
        /// </summary>
        /// <param name="isNegative">if false - returnned prefix for positive numbers, else returns prefix for negative numbers.</param>
        /// <returns>String that contains pattern format or null when outputFormat represents pattern only with Number value.</returns>
        protected virtual string GetPatternFormat(bool isNegative)
        {
            // Returning null means no pattern, so numbers are shown and matched without prefix,
            // suffix or symbol.
            return null;
        }

        /// <summary>
        /// Take position of number in output format for positive and negative patterns.
        /// </summary>
        /// <param name="isNegative">if false - returnned prefix for positive numbers, else returns prefix for negative numbers.</param>
        /// <returns>Substring position info or null</returns>
        protected virtual SubstrPos GetPatternNumPosition(bool isNegative)
        {
            // Null means there are no prefix/suffix positions; RemoveSymbol then returns its input
            // unchanged, and GetPrefix and GetSuffix return empty strings.
            return null;
        }

		#region ChangeEvents
		protected virtual void OnChangeValue(EventArgs e)
        {
            // Text is rebuilt only when CanUpdate() allows it.
            if (CanUpdate())
            {
                UpdateText();
            }
        }
		/// <summary>
		/// Changes to the culture source and to the user override culture both rebuild the culture
		/// through UpdateCulture when allowed.
		/// </summary>
		protected virtual void OnCultureSourceChanged(EventArgs e)
        {
            if (CanUpdate())
            {
                UpdateCulture();
            }
        }
        protected virtual void OnUserOverrideCultureChanged(EventArgs e)
        {
            if (CanUpdate())
            {
                UpdateCulture();
            }
        }
        protected virtual void OnCultureChanged(EventArgs e)
        {
            if (CanUpdate())
            {
                UpdateText();
            }
        }
		protected virtual void OnNumberFormatChanged(EventArgs e)
        {
            // Before load, the current text is reparsed with the new separators so that Value
            // follows the new format.
            if(IsPreLoad())
                UpdateValue(DecimalSeparator, GroupSeparator);
            
            if (CanUpdate())
            {
                // The regex is rebuilt first, then the text, both with the new separators.
                UpdateRegExp(DecimalSeparator, GroupSeparator);
                UpdateText();
            }
        }
		protected override void OnTextChanged(EventArgs e)
        {
			string sDecSep = DecimalSeparator;
			string sGrpSep = GroupSeparator;
			// The regex is rebuilt for the current separators before the text is parsed into
			// Value; base handling runs last and sees the updated Value.
			UpdateRegExp(sDecSep, sGrpSep);
		    UpdateValue(sDecSep, sGrpSep);
            base.OnTextChanged(e);
        }
        #endregion
        #region UpdateValue
        protected override void UpdateValue()
        {
            // Text is parsed into Value only while IsPreLoad() holds; later calls leave Value
            // unchanged.
            if (IsPreLoad())
                UpdateValue(DecimalSeparator, GroupSeparator);
        }
        #endregion

		#region Load/Save/Clone
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);

            // Only in UserOverride mode are the separator settings kept in view state; the other
            // modes rebuild them from the client or server culture.
            if (IsUserOverrideCulture())
            {
                // Missing entries fall back to the default culture's number format values.
                NumberFormatInfo info = DefaultCultureInfo.NumberFormat;
                string tmp = GetKey(ECultureProperties.DecimalSeparator);
                DecimalSeparator = (string)GetViewState(tmp, info.NumberDecimalSeparator);
                tmp = GetKey(ECultureProperties.DecimalDigits);
                DecimalDigits = (int)GetViewState(tmp, info.NumberDecimalDigits);
                tmp = GetKey(ECultureProperties.GroupSeparator);
                GroupSeparator = (string)GetViewState(tmp, info.NumberGroupSeparator);
                tmp = GetKey(ECultureProperties.GroupSizes);
                GroupSizes = (int[])GetViewState(tmp, info.NumberGroupSizes);
                tmp = GetKey(ECultureProperties.NegativeSign);
                // The NegativeSign setter also raises its change flag and runs the format-changed
                // handling.
                NegativeSign= (string)GetViewState(tmp, info.NegativeSign);
            }
        }

		[DocumentationExclude]
        protected override object SaveViewState()
        {
            // Writes the same five settings that LoadViewState reads, passing the default
            // culture's values as defaults. This must happen before base.SaveViewState so the
            // entries end up in the saved state.
            if (IsUserOverrideCulture())
            {
                NumberFormatInfo info = DefaultCultureInfo.NumberFormat;
                string tmp = GetKey(ECultureProperties.DecimalSeparator);
                SetViewState(tmp, this.DecimalSeparator, info.NumberDecimalSeparator);
                tmp = GetKey(ECultureProperties.DecimalDigits);
                SetViewState(tmp, this.DecimalDigits, info.NumberDecimalDigits);
                tmp = GetKey(ECultureProperties.GroupSeparator);
                SetViewState(tmp, this.GroupSeparator, info.NumberGroupSeparator);
                tmp = GetKey(ECultureProperties.GroupSizes);
                SetViewState(tmp, this.GroupSizes, info.NumberGroupSizes);
                tmp = GetKey(ECultureProperties.NegativeSign);
                SetViewState(tmp, this.NegativeSign, info.NegativeSign);
            }
            return base.SaveViewState();
        }

        protected string GetKey(ECultureProperties eKey)
        {
			// Relies on the enum's numeric values matching the array order.
			string sViewStateKey = m_sCulturePropertNames[(int)eKey];
            return sViewStateKey;
        }

        protected bool IsUserOverrideCulture()
        {
            // Only the UserOverride source counts as user override.
            bool bUserOverrideCulture = CultureSourceType.UserOverride == this.CultureSource;
            return bUserOverrideCulture;
        }

        #endregion
		#region Server Events
        protected override void OnInit(System.EventArgs e)
        {
            base.OnInit(e);
            // The regex is built first, then UpdateCulture picks the culture and hands it to
            // MergeCulture.
            UpdateRegExp(DecimalSeparator, GroupSeparator);
            UpdateCulture();
        }

        /// <summary>
        /// Invoked from Page, calls Value's change event if necessary.
        /// </summary>
        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Parses the posted text into Value, then rebuilds the regex; UpdateValue itself also
            // ends by rebuilding it.
            UpdateValue(DecimalSeparator, GroupSeparator);
            UpdateRegExp(DecimalSeparator, GroupSeparator);
		}
		#endregion
		
		#region Properties
		#region Render

        /// <summary>
        ///			Render control to client.
        /// </summary>
        /// <param name="output">Html text writer class, allowing to build html output dinamically.</param>
        protected override void Render(HtmlTextWriter output)
        {
            // Client script receives the same validation expression under both attributes.
            m_textBox.Attributes["regExp"] = RegExp;
            m_textBox.Attributes["negRegEx"] = RegExp;
            m_textBox.Attributes["negSign"] = NegativeSign;
            m_textBox.Attributes["isNegative"] = IsNegative.ToString();
            // Bounds and step use the invariant culture so client script can parse them with '.'
            // as the separator; the title text uses the current thread culture for display.
            m_textBox.Attributes["minVal"] = MinValue.ToString(CultureInfo.InvariantCulture);
            m_textBox.Attributes["maxVal"] = MaxValue.ToString(CultureInfo.InvariantCulture);
            m_textBox.Attributes["incrStep"] = IncrementStep.ToString(CultureInfo.InvariantCulture);
            m_textBox.Attributes["title"] = string.Format("Range of values: from {0} to {1}", this.MinValue, this.MaxValue);

            // The inline style forces right alignment whatever TextAlignment holds.
            m_textBox.Style["text-align"] = "right";

            // Prefix and suffix are sent for both signs; they are empty when the subclass defines
            // no pattern positions.
            m_textBox.Attributes["posPrefix"] = GetPrefix(false);
            m_textBox.Attributes["posSuffix"] = GetSuffix(false);
            m_textBox.Attributes["negPrefix"] = GetPrefix(true);
            m_textBox.Attributes["negSuffix"] = GetSuffix(true);
            
            m_textBox.Attributes["defText"] = GetDefaultText();
            base.Render(output);
        }

        /// <summary>
        /// Method calls to get the text of the default value. Used when control initializes.
        /// </summary>
        /// <returns></returns>
        private string GetDefaultText()
        {
            string sText = string.Empty;
            // Formats the default value 0 the same way UpdateText does, e.g. "0.00" for two digits
            // and '.', plus any pattern; AddSymbol chooses that pattern from the current
            // IsNegative.
            double val = Math.Abs(c_dDefaultValueValue);
            string sVal = val.ToString(this.NumberFormat);
            sText = GetTextFromValue(sVal, DecimalSeparator, DecimalDigits, GroupSeparator, GroupSizes);

            return sText;
        }
		#endregion

		#region Culture

        protected override void InitializeDefaultCultureInfo(String sServerSideCultureName)
        {
            // After the base builds the default culture, its number format is reduced to integers
            // without grouping. Group sizes {0} mean CorrectGroupSeparators never inserts a
            // separator.
            base.InitializeDefaultCultureInfo(sServerSideCultureName);

            NumberFormatInfo numberFormat = DefaultCultureInfo.NumberFormat;
            numberFormat.NumberDecimalDigits = c_nDefaultValueDecimalDigits;//0
            numberFormat.NumberGroupSeparator = c_sDefaultValueGroupSeparator; //""
            numberFormat.NumberGroupSizes = new int[] { c_nDefaultValueGroupSizes }; //{0}
        }

        /// <summary>
        /// Updates culture.
        /// </summary>
        private void UpdateCulture()
        {
            CultureInfo culture = null;
            switch (this.CultureSource)
            {
                // Passing true as the second argument keeps the machine user's overrides of that
                // culture's settings.
                case CultureSourceType.FromClient: culture = new CultureInfo(this.ClientSideCulture.Name, true);
                    break;
                case CultureSourceType.FromServer: culture = new CultureInfo(Utilities.ServerSideCulture.Name, true);
                    break;
                // UserOverride rebuilds the default culture from the chosen name and works on a
                // clone of it.
                case CultureSourceType.UserOverride: InitializeDefaultCultureInfo(UserOverrideCulture.Name);
                    culture = CloneDefaultCultureInfo();
                    break;
            }
            // A CultureSource other than these three leaves culture null when it reaches
            // MergeCulture.
            MergeCulture(culture);
        }

		#endregion

		#region RegEx

        protected void UpdateRegExp(string sDecimalSeparator, string sGroupSeparator)
		{
			// Both expressions come from GetRegEx; without a pattern they are the same bare number
			// expression.
			string sNumberRegExp	 = GetRegEx(false, sDecimalSeparator, sGroupSeparator);
            string sNegNumberRegExp  = GetRegEx(true, sDecimalSeparator, sGroupSeparator);

            string sResRegExp =  string.Format(c_sRegExpConcatMask, sNumberRegExp, sNegNumberRegExp);

			RegExp = sResRegExp;
		}

		#endregion
		#region Value

		protected void UpdateValue(string decSep, string grpSep)
		{
			// Fallback for text that does not parse: MinValue if it is positive, else 0, e.g.
			// MinValue 5 and text "abc" give 5.
			double currency = MinValue > 0 ? MinValue : 0;
            string pattern = string.Format(c_sRegExpIsNegativeMask, this.NegativeSign);
            
            Regex check = new Regex(pattern);
            // The sign must be known before RemoveSymbol, which picks the negative or positive
            // pattern from IsNegative.
            IsNegative = check.IsMatch(Text);

            string number = Text;

            if (!Utilities.IsStringEmpty(number))
            {
                number = RemoveSymbol(Text);
            }

            NumberFormatInfo invariant = CultureInfo.InvariantCulture.NumberFormat;

            // Group separators are removed before the decimal separator becomes '.', so a '.'
            // group separator is gone first, e.g. "1.234,5" becomes "1234.5" and then parses as
            // 1234.5.
            if (string.Empty != grpSep)
            {
                number = number.Replace(grpSep, "");
            }
			if (string.Empty != decSep)
			{
				number = number.Replace(decSep, ".");
			}
            // If parsing fails, the MinValue-based starting value is kept. The parsed number is
            // unsigned, and the sign is applied next.
            double parsed;
            if (double.TryParse(number, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
                NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowExponent, invariant, out parsed))
            {
                currency = parsed;
            }

            // Applies the sign detected in the text to the parsed magnitude.
            currency = IsNegative ? -currency : currency;
			// Out-of-range text is brought into the MinValue/MaxValue range before it reaches the
			// Value setter.
			currency = Math.Min(Math.Max(currency, MinValue), MaxValue);
			// Setting Value may rewrite Text through OnChangeValue; the regex is rebuilt
			// afterwards.
			Value = currency;
			UpdateRegExp(DecimalSeparator, GroupSeparator);
		}
		#endregion

		#region Symbol support

        /// <summary>
        /// Pattern placeholders are {0} for the number, then the symbol when SpecialSymbol is
        /// non-null, then the negative sign for negatives; so the sign is {1} without a symbol and
        /// {2} with one. Without a pattern the value is returned unchanged.
        /// </summary>
        protected string AddSymbol(string baseVal)
        {
            string odrerSymbol = this.SpecialSymbol;
            string resultVal = baseVal;
            string retPattern = GetPatternFormat(IsNegative);
            if (retPattern != null)
            {
                if( odrerSymbol == null )
                {
                    if (IsNegative)
                    {
                        resultVal = string.Format(retPattern, baseVal, this.NegativeSign);
                    }
                    else
                    {
                        resultVal = string.Format(retPattern, baseVal);
                    }
                }
                else
                {
                    if (IsNegative)
                    {
                        resultVal = string.Format(retPattern, baseVal, odrerSymbol, this.NegativeSign);
                    }
                    else
                    {
                        resultVal = string.Format(retPattern, baseVal, odrerSymbol);
                    }                    
                }
            }

            return resultVal;
        }

        /// <summary>
        /// Cuts the number out of the text using the positions the subclass reports for the current
        /// IsNegative, so callers must set IsNegative first.
        /// </summary>
        protected string RemoveSymbol(string val)
        {
            string orderSymbol = this.SpecialSymbol;
            SubstrPos pos = GetPatternNumPosition(IsNegative);
            if( pos != null )
            {
                if (IsNegative)
                {
                    val = pos.GetSubstrFrom(val, orderSymbol, this.NegativeSign);
                }
                else
                {
                    val = pos.GetSubstrFrom(val, orderSymbol, null);
                }
            }

            return val;
        }

        /// <summary>
        /// Unlike AddSymbol and RemoveSymbol, the sign comes from the argument rather than
        /// IsNegative, so Render can request both variants; GetSuffix works the same way.
        /// </summary>
        protected string GetPrefix(bool isNegative)
        {
            string wrk = this.SpecialSymbol;
            string resPrefix = string.Empty;
            
            SubstrPos pos = GetPatternNumPosition(isNegative);
            if (pos != null)
            {
                string input = isNegative ? this.NegativeSign : null;
                resPrefix = pos.GetPrefixFrom(wrk, input);
            }
            return resPrefix;
        }

        protected string GetSuffix(bool isNegative)
        {
            string wrk = this.SpecialSymbol;

            string resSuffix = string.Empty;

            SubstrPos pos = GetPatternNumPosition(isNegative);
            if (pos != null)
            {
                string input = isNegative ? this.NegativeSign : null;
                resSuffix = pos.GetSuffixFrom(wrk, input);
            }

            return resSuffix;
        }
        
        protected string GetRegEx(bool isNegative, string decSep, string groupSep)
		{
            string orderSymbol = this.SpecialSymbol;
            
            StringBuilder regExp = new StringBuilder();
			regExp.Append("^");
			
			// Integers use only the digit-and-group class; decimals add a separator followed by
			// digits.
			string digitppl  = DecimalDigits == 0 ? c_sDefRegExpIntegerFormat : c_sDefRegExpDecimalFormat;

			// Both separators are regex-escaped, so characters such as '.' match literally.
			string numberRegExp = string.Format(digitppl,
				Regex.Escape(decSep), Regex.Escape(groupSep));
			string retVal = GetPatternFormat(isNegative);
            
            if (retVal != null)
			{
                // Parentheses in the pattern, as used for bracketed negatives, become literal.
                // This happens before formatting, so the number expression's own group still
                // groups.
                retVal = retVal.Replace("(", @"\(");
                retVal = retVal.Replace(")", @"\)");
                if (orderSymbol == null)
                {
                    if (isNegative)
                    {
                        regExp.AppendFormat(retVal, numberRegExp, this.NegativeSign);
                    }
                    else
                    {
                        regExp.AppendFormat(retVal, numberRegExp);
                    }
                }
                else
                {
                    if (isNegative)
                    {
                        // The symbol is regex-escaped; the argument order matches AddSymbol.
                        regExp.AppendFormat(retVal, numberRegExp, Regex.Escape(orderSymbol), this.NegativeSign);
                    }
                    else
                    {
                        regExp.AppendFormat(retVal, numberRegExp, Regex.Escape(orderSymbol));
                    }
                }                    
			}
            else
            {
                // Without a pattern the expression is just the anchored number, e.g.
                // ^[\d,]+(\.[\d]+)$ for two decimal digits with '.' and ','.
                regExp.Append(numberRegExp);
            }
			regExp.Append("$");

			return regExp.ToString();
		}

		#endregion

        #region Correct value
        protected string GetTextFromValue(string val, string decSep, int decDigits, string grpSep, int[] grpSizes)
        {
            // Order matters: the fraction is fixed first so a separator is always present,
            // grouping counts leftward from that separator, and the symbol wraps the finished
            // number.
            val = CorrectFractionPart(val, decSep, decDigits);
            val = CorrectGroupSeparators(val, decSep, grpSep, grpSizes);
            val = AddSymbol(val);
            // With zero decimal digits, the separator added by CorrectFractionPart is removed
            // again, e.g. "12." becomes "12"; every occurrence in the result is replaced.
            if (decDigits == 0)
            {
                val = val.Replace(decSep, "");
            }
            return val;
        }

        private string CorrectFractionPart(string val, string decSep, int decDigits)
        {
            // With '.' and 2 digits: "12" becomes "12.00", "12.3" becomes "12.30", and "12.345" is
            // cut to "12.34" without rounding.
            int nDecSepIndex = val.IndexOf(decSep);

            StringBuilder sVal = new StringBuilder(val);

            if (nDecSepIndex < 0)
            {
                sVal.AppendFormat("{0}{1}", decSep, DEF_ZEROSTR.Substring(0, decDigits));
            }
            else
            {
                // Number of characters after the separator.
                int FracBoundF = val.Length - nDecSepIndex - decSep.Length;
                if (FracBoundF < decDigits)
                {
                    sVal.AppendFormat(DEF_ZEROSTR.Substring(0, decDigits - FracBoundF));
                }
                else
                {
                    // Keeps exactly decDigits characters after the separator.
                    int newEnd = val.Length - (FracBoundF - decDigits);
                    sVal.Remove(newEnd, val.Length - newEnd);
                }
            }
            return sVal.ToString();

        }

        private string CorrectGroupSeparators(string val, string decSep, string grpSep, int[] grpSizes)
        {
            // Walks left from the decimal separator; if the separator is absent the index is -1
            // and nothing is inserted.
            int DecSepIndex = val.IndexOf(decSep);
            int nIndex = grpSizes.Length - 1;
            int nCountEl = 0;
            // grpSizes needs at least one entry, or this index throws. A first size of 0 is never
            // reached because j starts at 1, so no separator is added.
            int nMaxCount = grpSizes[nCountEl];
            StringBuilder sb = new StringBuilder(val);

            // Inserting at i shifts only characters at or right of i, so indices still to visit
            // stay valid, and the loop stops before index 0, so no separator leads the text. Trace
            // for "1234567.00" with {3} and ',': inserts at 4, then at 1, giving "1,234,567.00".
            for (int i = DecSepIndex - 1, j = 1; i > 0; --i, ++j)
            {
                if (j == nMaxCount)
                {
                    sb.Insert(i, grpSep);

                    // Sizes are used in order and then wrap to the first, e.g. {3,2} gives groups
                    // of 3, 2, 3, 2 counting from the separator.
                    nCountEl = (nCountEl + 1 > nIndex) ? 0 : nCountEl + 1;
                    nMaxCount += grpSizes[nCountEl]; 
                }
            }
            return sb.ToString();
        }

        private float CorrectIncrementStep(float incrStep, int decDigits)
        {
            return 0;
        }
        #endregion
		#endregion
	}
}
