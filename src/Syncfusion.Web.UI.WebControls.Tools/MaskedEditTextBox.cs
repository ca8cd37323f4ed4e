namespace Syncfusion.Web.UI.WebControls.Tools
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Web.UI;
    using System.Text.RegularExpressions;
    using System.Drawing.Design;
    using System.Drawing;
    using System.Web.UI.WebControls;
    using static Syncfusion.Web.UI.WebControls.Tools.Mask;
    using Syncfusion.Web.UI.HTML;
    using System.Globalization;
    using System.ComponentModel.Design;
    using Syncfusion.Documentation;

    /// <summary>
    /// A masked edit box control allows to enter only characters that correspond to text mask pattern.
    /// </summary>
    [ToolboxData("<{0}:MaskedEditTextBox runat=server></{0}:MaskedEditTextBox>")]
    [ToolboxBitmap(typeof(MaskedEditTextBox), "ToolboxIcons.MaskedEditTextBox.bmp")]
    [DefaultProperty("Text")]
    public class MaskedEditTextBox : BaseEditTextBox, ICultureSeparators
    {
        #region constant
        private const string c_sTemlateMaskedEditScript = "<script language=\"javascript\" src=\"{0}MaskedEdit.js\"></script>";
        private const bool c_bDefUseLocaleDefault = true;
        private const bool c_bDefAllowPrompt = false;
        private const CharacterCasing c_ccDefCharacterCasing = CharacterCasing.Normal;
        private const char c_chDefPaddingCharacter = ' ';
        private const char c_chDefPromptCharacter = '_';
        private const char c_chDefPassivePromptCharacter = ' ';
        private const string c_sDefMask = "";
        private const string c_sDefValue = "";
        private const string c_sDefScriptMask = ".*";
        private const string c_sDefNumericFormatMask = @"(-)?[0-9{0}]*(\.[0-9{1}]+)?";
        private const double c_dDefMaxValue = double.MaxValue;
        private const double c_dDefMinValue = double.MinValue;
        private const ClipModes c_cmDefClipMode = ClipModes.IncludeLiterals;
        private const SpecialCultureValues c_scvDefSpecialCultureValue = SpecialCultureValues.None;
        private const MaskedUsageMode c_mumDefUsageMode = MaskedUsageMode.Normal;
        private const CultureSourceType c_cstDefaultValueCultureSource = CultureSourceType.FromClient;
        #endregion constant
        #region field
        /// <summary>Culture.</summary>
        protected CultureInfo m_culture;
        /// <summary>Client side culture.</summary>
        private CultureInfo m_clientSideCulture;
        /// <summary>User override culture.</summary>
        private CultureInfo m_userOverrideCulture;

        private bool m_bChangeDecimalSeparator = false;
        private bool m_bUseLocaleDefault = false;
        private bool m_bAllowPrompt = false;
        private CharacterCasing m_ccCharacterCasing = CharacterCasing.Normal;
        private char m_chPaddingCharacter = c_chDefPaddingCharacter;
        private char m_chPassivePromptCharacter = c_chDefPassivePromptCharacter;
        private char m_chPromptCharacter = c_chDefPromptCharacter;
        private SpecialCultureValues m_scvSpecialCultureValue = SpecialCultureValues.None;
        private MaskedUsageMode m_mumUsageMode;
        private static readonly MaskTranslator m_mtMaskTranslator;
        private ClipModes m_cmClipMode;
        private string m_sEmptyMaskSymbols = String.Format("[{0}{1}]", MaskCollections.c_chToLowerCase, MaskCollections.c_chToUpperCase);
        private static string[] m_sCulturePropertNames = { "DecimalSeparator", "DateSeparator", "ThousandSeparator", "TimeSeparator", "UserOverrideCulture", "SpecialCultureValue" };
        private static string[] m_arrClipModesFilter = { "", @"[\" + MaskCollections.c_chDecimalSeparator + @"\" + MaskCollections.c_chThousandSeparator + @"\" + MaskCollections.c_chTimeSeparator + @"\" + MaskCollections.c_chDateSeparator + @"]" };
        private static string m_sMaskSymbolsRegExpFilter = String.Format("[{0}{1}{2}{3}{4}{5}]", MaskCollections.c_chDigit, MaskCollections.c_chDigitOptional, MaskCollections.c_chSymbolRequired, MaskCollections.c_chAllCharacterOptional, MaskCollections.c_chAllCharacterRequired, MaskCollections.c_chAllCharacter);
        private static string[] c_arrUsageModes = { "", String.Format(@"[^{0}]", MaskCollections.c_chDigit)};
        private static readonly Hashtable m_htCultureProperties;
        #endregion field
        #region properties
        #region own
        /// <summary>
        /// Names of the culture properties that can be overridden by the user.
        /// </summary>
        protected override Hashtable UserOverrideCultureProperties
        {
            get { return m_htCultureProperties; }
        }

        /// <summary>
        /// Use this property to define the mask string for the MaskedEditTextbox.
        /// </summary>
        [
        Category("Appearance"),
        DefaultValue(""),
        Description(" Use this property to define the mask string for the MaskedEditTextbox."), // Description of the property which is displayed in VS.NET Properties Window.
        Bindable(true)]
        public string Mask
        {
            get { return GetViewStateString("Mask"); }
            set
            {
                if (value != this.Mask)
                {
                    SetViewStateString("Mask", value);
                    OnChangedMask(EventArgs.Empty);
                }
            }
        }
 
        /// <summary>
        /// The Value of the Control,in the range specified by minimum and maximum properties.
        /// </summary>
        [
        Category("Data"),
        DefaultValue(""),
        Description("The Value of the Control,in the range specified by minimum and maximum properties."),
        TypeConverter(typeof(StringConverter)),
        Bindable(true)]
        public string Value
        {
            get
            {
                object oValue = GetViewState("Value", c_sDefValue);
                return oValue as string;
            }
            set
            {
                if (value != Value)
                {
                    // The value is stored before the range check, because CorrectValueRange reads
                    // it back from view state.
                    SetValueInViewState(value);
                    CorrectValueRange();
					UpdateText();
					// The value change is raised only once the client script side is ready.
					// Earlier changes only update view state.
					if (IsPreLoad())// we call OnValueChange only if TextBoxClientScript is ready.
					{
						OnValueChange(EventArgs.Empty);
					}
                }
            }
        }

        /// <summary>
        /// The maximum value for the MaskedEditTextBox Control.
        /// </summary>
        [
        Category("Appearance"),
        Bindable(true),
        DefaultValue(c_dDefMaxValue),
        Description("The maximum value for the MaskedEditTextBox Control."),
        TypeConverter(typeof(DoubleTypeConverter))
        ]
        public double MaxValue
        {
            get
            {
                return (double)GetViewState("MaxValue", c_dDefMaxValue);
            }
            set
            {
                if (value != MaxValue)
                {
                    // Equal bounds are allowed. Only a maximum below the current minimum is
                    // rejected, so when narrowing to a range below the current one, set MinValue
                    // first.
                    if (value < MinValue)
                    {
                        throw new System.ArgumentOutOfRangeException("BaseNumericTextBox.MaxValue", value,
                            "MaxValue must be greater than MinValue.");
                    }
                    else
                    {
                        SetViewState("MaxValue", value, c_dDefMaxValue);
                        CorrectValueRange();
                    }
                }
            }
        }

        /// <summary>
        /// The minimum value for the MaskedEditTextBox Control.
        /// </summary>
        [
        Category("Appearance"),
        TypeConverter(typeof(DoubleTypeConverter)),
        Description(" The minimum value for the MaskedEditTextBox Control."),
        Bindable(true),
        DefaultValue(c_dDefMinValue)
        ]
        public double MinValue
        {
            get
            {
                return (double)GetViewState("MinValue", c_dDefMinValue);
            }
            set
            {
                if (value != MinValue)
                {
                    // When moving the range upward, set MaxValue before MinValue, or this check
                    // throws.
                    if (value > MaxValue)
                    {
                        throw new System.ArgumentOutOfRangeException("BaseNumericTextBox.MinValue", value,
                            "Value must be smaller than MaxValue.");
                    }
                    else
                    {
                        SetViewState("MinValue", value, c_dDefMinValue);
                        CorrectValueRange();
                    }
                }
            }
        }

        /// <summary>
        /// Indicates if all characters should be left alone or converted to uppercase or lowercase.
        /// </summary>
        [Description("Indicates if all characters should be left alone or converted to uppercase or lowercase.")]
        [DefaultValue(CharacterCasing.Normal)]
        [Category("Behavior")]
        public CharacterCasing CharacterCasing
        {
            get { return m_ccCharacterCasing; }
            set
            {
                if (value != m_ccCharacterCasing)
                {
                    m_ccCharacterCasing = value;
                    OnCasingChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// This properyt specifies if the prompt character can be allowed to be entered as a input character.
        /// </summary>
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("This properyt specifies if the prompt character can be allowed to be entered as a input character.")]
        public bool AllowPrompt
        {
            get { return m_bAllowPrompt; }
            set
            {
                if (value != m_bAllowPrompt)
                {
                    m_bAllowPrompt = value;
                    UpdateText();
                }
            }
        }

        /// <summary>
        /// Specifies the format of the text that will be returned by the MaskedEditBox control.
        /// </summary>
        [Category("Behavior")]
        [DefaultValue(ClipModes.IncludeLiterals)]
        [Description("Specifies the format of the text that will be returned by the MaskedEditBox control.")]
        [RefreshProperties(RefreshProperties.All)]
        [Browsable(true)]
        public ClipModes ClipMode
        {
            get { return m_cmClipMode; }
            set
            {
                if (value != m_cmClipMode)
                {
                    m_cmClipMode = value;
                    UpdateText();
                }
            }
        }

        /// <summary>
        /// Specifies the character that will be used instead of mask characters when the mask position has not been filled while using the Text property.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(c_chDefPaddingCharacter)]
        [Description("Specifies the character that will be used instead of mask characters when the mask position has not been filled while using the Text property.")]
        [TypeConverter(typeof(CharConverter))]
        public char PaddingCharacter
        {
            get { return m_chPaddingCharacter; }
            set
            {
                if (value != m_chPaddingCharacter)
                {
                    m_chPaddingCharacter = value;
                    OnCharacterChange(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Specifies the character that will be used instead of mask characters when the mask position has not been filled.
        /// </summary>
        [
        DefaultValue(c_chDefPromptCharacter),
        Category("Appearance"),
        TypeConverter(typeof(CharConverter)),
        Description("Specifies the character that will be used instead of mask characters when the mask position has not been filled.")
        ]
        public char PromptCharacter
        {
            get { return m_chPromptCharacter; }
            set
            {
                if (value != m_chPromptCharacter)
                {
                    m_chPromptCharacter = value;
                    OnCharacterChange(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The prompt character that will serve as placeholder for mask characters when the control does not have the focus.
        /// </summary>
        [
        DefaultValue(c_chDefPassivePromptCharacter),
        Category("Appearance"),
        TypeConverter(typeof(CharConverter)),
        Description("The prompt character that will serve as placeholder for mask characters when the control does not have the focus.")
        ]
        public char PassivePromptCharacter
        {
            get { return m_chPassivePromptCharacter; }
            set
            {
                if (value != m_chPassivePromptCharacter)
                {
                    m_chPassivePromptCharacter = value;
                    OnCharacterChange(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Specifies if the MaskedEditBox is to behave as a numeric control.
        /// </summary>
        [
        DefaultValue(c_mumDefUsageMode),
        Category("Behavior"),
        Description("Specifies if the MaskedEditBox is to behave as a numeric control."),
        RefreshProperties(RefreshProperties.All)
        ]
        public MaskedUsageMode UsageMode
        {
            get { return m_mumUsageMode; }
            set
            {
                if (value != m_mumUsageMode)
                {
                    m_mumUsageMode = value;
                    UpdateText();
                }
            }
        }

        /// <summary>
        /// Specify if the individual globalization property changes are to be ignored.
        /// </summary>
		[
		DefaultValue(c_bDefUseLocaleDefault),
		Category("Behavior"),
		Description("Specify if the individual globalization property changes are to be ignored."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false),
        RefreshProperties(RefreshProperties.Repaint)
		]
        public bool UseLocaleDefault
        {
            get { return m_bUseLocaleDefault; }
            set
            {
                if (value != m_bUseLocaleDefault)
                {
                    m_bUseLocaleDefault = value;
                }
            }
        }

        /// <summary>
        /// Represents empty textbox value string with out any case modificators
        /// </summary>
        protected string EmptyValue
        {
            get
            {
                // Case modifier symbols occupy no input position, so they are removed from the
                // empty text.
                Regex rgMask = new Regex(m_sEmptyMaskSymbols);
                string sInnerText = EmptyValueWithCaseModificators;
                return rgMask.Replace(sInnerText, "");
            }
        }

        
        /// <summary>
        /// Represents empty textbox value string with case modificators 
        /// </summary>
        protected string EmptyValueWithCaseModificators
        {
            get
            {
                // Protected symbols are resolved first, so that an escaped mask symbol stays
                // literal and is not replaced by the prompt.
                string sOldMask = PreprocessMask(Mask);
                Regex rgMask = new Regex(m_sMaskSymbolsRegExpFilter);
                // Every mask placeholder symbol becomes the prompt character, giving the text a
                // blank input shows. Case modifiers are left in here.
                string sText = rgMask.Replace(sOldMask, GetSpaceSymbol(PromptCharacter));
                return sText;
            }
        }
        #endregion own
        #region ICultureSeparators Members
        /// <summary>
        /// CultureSource property specifies which culture is to be used for converting the value from double.ToString() to text and also for converting text to double. CultureSource property can be one of the following values:
        /// FromClient - culture is obtained from the data posted by browser; FromServer - culture is obtained from web-server hosting page; UserOverride - user defined culture.
        /// </summary>
        [Category("Culture"),
        Description("CultureSource property can be one of the following values: FromClient - culture is obtained from the data posted by browser; FromServer - culture is obtained from web-server hosting page; UserOverride - user defined culture."),
        DefaultValue(c_cstDefaultValueCultureSource),
        Bindable(true)]
        public override CultureSourceType CultureSource
        {
            get
            {
                // The stored boxed enum is unboxed through a nullable cast. FromClient is the
                // default when nothing is stored.
                return (GetViewState("CultureSource", CultureSourceType.FromClient) as CultureSourceType?).Value;
            }
            set
            {
                if (value != this.CultureSource)
                {
                    SetViewState("CultureSource", value, CultureSourceType.FromClient);
                    OnCultureSourceChanged(System.EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Base culture used in control formatting routines. Effective culture is formed via combining this property with 
        /// specific culture properties like NegativeSign, DecimalSign etc.
        /// </summary>
        [Bindable(true),
        Description("Base culture used in control formatting routines. Effective culture is formed via combining UserOverrideCulture with specific culture properties like NegativeSign, DecimalSign etc."),
        Category("Culture")]
        public CultureInfo UserOverrideCulture
        {
            get
            {
                return m_userOverrideCulture;
            }
            set
            {
                if (value != m_userOverrideCulture)
                {
                    m_userOverrideCulture = value;
                    OnUserOverrideCultureChanged(System.EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reset user override culture to server-side culture.
        /// </summary>
        private void ResetUserOverrideCulture()
        {
            UserOverrideCulture = new CultureInfo(Utilities.ServerSideCulture.Name, true);
        }

        /// <summary>
        /// Check whether UserOverrideCulture property has to be serialized or not.
        /// </summary>
        /// <returns>_true_ if the property has to be serialized, _false_ otherwise.</returns>
        private bool ShouldSerializeUserOverrideCulture()
        {
            // This reads UserOverrideCulture.Name, so it throws if the property has been set to
            // null.
            return (UserOverrideCulture.Name != Utilities.ServerSideCulture.Name);
        }

        /// <summary>
        /// The character to use when a decimal separator position is specified. 
        /// </summary>
        [Bindable(true),
        Description(" The character to use when a decimal separator position is specified. "),
        Category("Culture")]
        public char DecimalSeparator
        {
            get
            {
                // Only the first character of the culture separator is exposed. Multi-character
                // separators are truncated.
                return NumberFormat.NumberDecimalSeparator[0];
            }
            set
            {
                if (value != NumberFormat.NumberDecimalSeparator[0])
                {
                    // Digits are rejected because a digit separator could not be told apart from
                    // the number itself.
                    if (Char.IsNumber(value))
                        throw new ArgumentException("DecimalSeparator cannot contain numeric symbol.");
                    NumberFormat.NumberDecimalSeparator = Utilities.ToString(value);
                    // Only the decimal separator is remembered as a user change, so MergeCulture
                    // reapplies it when the culture is rebuilt. The other separators are lost on a
                    // culture change.
                    m_bChangeDecimalSeparator = true;
                    OnCultureSeparatorsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reset decimal separator to culture-defined value. 
        /// </summary>
        private void ResetDecimalSeparator()
        {
            DecimalSeparator = DefaultCultureInfo.NumberFormat.NumberDecimalSeparator[0];
        }

        /// <summary>
        /// Check whether DecimalSeparator property has to be serialized or not.
        /// </summary>
        /// <returns>_true_ if the property has to be serialized, _false_ otherwise.</returns>
        private bool ShouldSerializeDecimalSeparator()
        {
            return (DecimalSeparator != DefaultCultureInfo.NumberFormat.NumberDecimalSeparator[0]);
        }

        /// <summary>
        /// The character to use when a date separator position is specified. 
        /// </summary>
        [Category("Culture"),
        Description("The character to use when a date separator position is specified.")]
        public char DateSeparator
        {
            get
            {
                return DateTimeFormat.DateSeparator[0];
            }
            set
            {
                if (value != DateTimeFormat.DateSeparator[0])
                {
                    DateTimeFormat.DateSeparator = Utilities.ToString(value);
                    OnCultureSeparatorsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reset date separator to culture-defined value. 
        /// </summary>
        private void ResetDateSeparator()
        {
            DateSeparator = DefaultCultureInfo.DateTimeFormat.DateSeparator[0];
        }

        /// <summary>
        /// Check whether DateSeparator property has to be serialized or not.
        /// </summary>
        /// <returns>_true_ if the property has to be serialized, _false_ otherwise.</returns>
        private bool ShouldSerializeDateSeparator()
        {
            return (DateSeparator != DefaultCultureInfo.DateTimeFormat.DateSeparator[0]);
        }

        /// <summary>
        /// The character used for separating thousand islands. 
        /// </summary>
        [Category("Culture"),
        Description("The character to use when a thousands separator position is specified.")]
        public char ThousandSeparator
        {
            get
            {
                return NumberFormat.NumberGroupSeparator[0];
            }
            set
            {
                if (value != NumberFormat.NumberGroupSeparator[0])
                {
                    NumberFormat.NumberGroupSeparator = Utilities.ToString(value);
                    OnCultureSeparatorsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reset thousand islands separator to culture-defined value. 
        /// </summary>
        private void ResetThousandSeparator()
        {
            ThousandSeparator = DefaultCultureInfo.NumberFormat.NumberGroupSeparator[0];
        }

        /// <summary>
        /// Check whether ThousandSeparator property has to be serialized or not.
        /// </summary>
        /// <returns>_true_ if the property has to be serialized, _false_ otherwise.</returns>
        private bool ShouldSerializeThousandSeparator()
        {
            return (ThousandSeparator != DefaultCultureInfo.NumberFormat.NumberGroupSeparator[0]);
        }

        /// <summary>
        /// The character to use when a time separator position is specified. 
        /// </summary>
        [Category("Culture"),
        Description("The character to use when a time separator position is specified.")]
        public char TimeSeparator
        {
            get
            {
                return DateTimeFormat.TimeSeparator[0];
            }
            set
            {
                if (value != DateTimeFormat.TimeSeparator[0])
                {
                    DateTimeFormat.TimeSeparator = Utilities.ToString(value);
                    OnCultureSeparatorsChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Reset time separator to culture-defined value. 
        /// </summary>
        private void ResetTimeSeparator()
        {
            TimeSeparator = DefaultCultureInfo.DateTimeFormat.TimeSeparator[0];
        }

        /// <summary>
        /// Check whether TimeSeparator property has to be serialized or not.
        /// </summary>
        /// <returns>_true_ if the property has to be serialized, _false_ otherwise.</returns>
        private bool ShouldSerializeTimeSeparator()
        {
            return (TimeSeparator != DefaultCultureInfo.DateTimeFormat.TimeSeparator[0]);
        }

        /// <summary>
        /// The special culture value will override the current culture if set to value other than none.
        /// </summary>
        [
        Category("Culture"),
        Description("The special culture value will override the current culture if set to value other than none."),
        RefreshProperties(RefreshProperties.Repaint),
        Browsable(false),
        DefaultValue(c_scvDefSpecialCultureValue)
        ]
        public SpecialCultureValues SpecialCultureValue
        {
            get { return m_scvSpecialCultureValue; }
            set
            {
                if (value != m_scvSpecialCultureValue)
                {
                    m_scvSpecialCultureValue = value;
                }
            }
        }
        #endregion ICultureSeparators Members

        #region protected
        /// <summary>
        /// Client side culture.
        /// </summary>
        [DocumentationExclude]
        protected internal CultureInfo ClientSideCulture
        {
            get
            {
                // The client culture is looked up once and cached. A null lookup falls back to the
                // server culture each time without being cached.
                if (m_clientSideCulture == null)
                {
                    m_clientSideCulture = Utilities.GetClientSideCulture(Page);
                }

                if (m_clientSideCulture == null)
                {
                    return Utilities.ServerSideCulture;
                }
                else
                {
                    return m_clientSideCulture;
                }
            }
        }
#endregion protected

#region internal
        /// <summary>
        /// Culture used to calculate numeric text values.
        /// </summary>
        protected internal CultureInfo Culture
        {
            get { return m_culture; }
        }

        /// <summary>
        /// Number format used to parse numbers.
        /// </summary>
        protected internal NumberFormatInfo NumberFormat
        {
            get{return Culture.NumberFormat;}
        }

        /// <summary>
        /// Date format used to parse dates.
        /// </summary>
        protected internal DateTimeFormatInfo DateTimeFormat
        {
            get{return Culture.DateTimeFormat;}
        }
        #endregion internal
        #endregion properties

        /// <summary>
        /// The culture property names become the keys of a shared table with null values. Only key
        /// membership is used.
        /// </summary>
        static MaskedEditTextBox()
        {
            m_mtMaskTranslator = new MaskTranslator();
            m_htCultureProperties = new Hashtable();
            foreach (string sPropertyName in m_sCulturePropertNames)
            {
                m_htCultureProperties.Add(sPropertyName, null);
            }
        }

        /// <summary>
        /// Initializes a new instance of <see cref="MaskedEditTextBox"/> class.
        /// </summary>
        public MaskedEditTextBox()
        {
            // initializing default properties
            m_culture = CloneDefaultCultureInfo();
            m_userOverrideCulture = CloneDefaultCultureInfo();
        }

        protected void OnCultureSeparatorsChanged(EventArgs empty)
        {
            if (CanUpdate())
            {
                UpdateText();
            }
        }

        protected void OnCultureSourceChanged(EventArgs empty)
        {
            if (CanUpdate())
            {
                UpdateCulture();
            }
        }

        protected void OnUserOverrideCultureChanged(EventArgs empty)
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

        /// <summary>
        /// Method that is called when the user changes the mask property in the current object.
        /// </summary>
        protected virtual void OnChangedMask(EventArgs args)
        {
            RegExp = MakeRegExpFromMask(Mask,PassivePromptCharacter);
            UpdateText();
        }

        /// <summary>
        /// Method is called if CharacterCase property has changed. 
        /// </summary>
        /// <param name="empty">A System.EventArgs that contains the event data.</param>
        protected void OnCasingChanged(EventArgs empty)
        {
            // The value is recased before Text is assigned, so both hold the same casing before
            // the mask is reapplied.
            object oValue = ChangeCasing(Value);
            SetValueInViewState(oValue);
            Text = ChangeCasing(Value);
            UpdateText();
        }

        /// <summary>
        /// Method is called if any serializable character property of the textbox
        /// has been changed
        /// </summary>
        /// <param name="empty">A System.EventArgs that contains the event data.</param>
        protected void OnCharacterChange(EventArgs empty)
        {
            UpdateText();
        }
		protected void CorrectValueRange()
		{
			string sValue = this.Value;

			// Only numeric values are clamped. Other text passes through unchanged.
			if (Utilities.IsNumeric(sValue))
			{
				double dValue = System.Convert.ToDouble(sValue);

				if (dValue < MinValue)
				{
					// Assigning Value calls this method again. The clamped value lies in range, so
					// the recursion stops after one step.
					Value = MinValue.ToString();
				}
				else
				{
					if (dValue > MaxValue)
					{
						Value = MaxValue.ToString();
					}
				}
			}
		}

#region protected
		/// <summary>
		/// Overrides the method to update the text of the textbox.
		/// </summary>
        protected override void UpdateText()
        {
            if (CanUpdate())
            {
                if (String.Empty == Mask)
                {
                    Text = Value;
                }
                else
                {
                    // The displayed text keeps the full mask with passive prompts. The stored
                    // value uses the clip and usage filtered mask with padding characters.
                    Text = GetInputTextValueByMask(Mask, Value, PassivePromptCharacter);
                    object oValue = GetTextValueByMask(Mask, Value, PaddingCharacter);
                    SetValueInViewState(oValue);
                }
            }
        }

        /// <summary>
        /// Gets the new mask filtered by ClipMode.
        /// </summary>
        /// <param name="sOldMask">Old System.String.</param>
        /// <returns>New System.String like mask, but filtered by ClipMode.</returns>
        protected string GetClilpMode(string sOldMask)
        {
            string sNewMask = sOldMask;
            // The filter is indexed by the ClipMode enum value. The first entry is empty and keeps
            // the mask as is; the second removes the four separator symbols. An enum value past
            // this array throws.
            string sFilter = m_arrClipModesFilter[(int)ClipMode];

            if (String.Empty != sFilter)
            {
                Regex rgMask = new Regex(sFilter);
                sNewMask = rgMask.Replace(sOldMask, "");
            }
            return sNewMask;
        }

        /// <summary>
        /// Gets the new mask filtered by UsageMode.
        /// </summary>
        /// <param name="sOldMask">Old System.String.</param>
        /// <returns>New System.String like mask, but filtered by UsageMode.</returns>
        protected string GetUsageMode(string sOldMask)
        {
            string sNewMask = sOldMask;
            // Indexed by the UsageMode enum value. Numeric mode removes every symbol except the
            // digit symbol, so only digits reach the stored value.
            string sFilter = c_arrUsageModes[(int)UsageMode];

            if (String.Empty != sFilter)
            {
                Regex rgMask = new Regex(sFilter);
                sNewMask = rgMask.Replace(sOldMask, "");
            }
            return sNewMask;
        }

        /// <summary>
        /// Gets a System.Object corresponds to sMask and sTextValue.
        /// </summary>
        /// <param name="sMask">Mask System.String.</param>
        /// <param name="sTextValue">Text System.String.</param>
        /// <param name="chSpaceSymbol">Symbol used as placeholder for enpty mask positions.</param>
        /// <returns>Text System.Object corresponds to sMask and sTextValue.</returns>
        protected string GetTextValueByMask(string sMask, string sTextValue, char chSpaceSymbol)
        {
            string sText = sTextValue;
            if (string.Empty != sMask)
            {
                string sClipMask = GetClilpMode(sMask);
                sClipMask = GetUsageMode(sClipMask);
                // The placeholder is kept in the stored value only when literals are included.
                // Otherwise unfilled positions are dropped.
                string sRejectionSymbol = ClipMode == ClipModes.IncludeLiterals ? Utilities.ToString(chSpaceSymbol) : string.Empty;
                sText = m_mtMaskTranslator.ProcessTextByMask(sClipMask, sTextValue, this, sRejectionSymbol);
            }
            return sText;
        }

        /// <summary>
        /// Gets a System.Object corresponds to sMask and sTextValue.
        /// </summary>
        /// <param name="sMask">Mask System.String.</param>
        /// <param name="sTextValue">Text System.String.</param>
        /// <param name="chSpaceSymbol">Symbol used as placeholder for enpty mask positions.</param>
        /// <returns>Text System.Object corresponds to sMask and sTextValue.</returns>
        protected string GetInputTextValueByMask(string sMask, string sTextValue, char chSpaceSymbol)
        {
            string sText = string.Empty;
            if (string.Empty != sMask)
            {
                sText = m_mtMaskTranslator.ProcessTextByMask(sMask, sTextValue, this, GetSpaceSymbol(chSpaceSymbol));
            }
            return sText;
        }

        /// <summary>
        /// Gets a System.String that corresponds mask space symbol
        /// </summary>
        /// <param name="chSpaceSymbol">Symbol used as placeholder for enpty mask positions.</param>
        /// <returns>System.String that holds the space symbol, or the null character when no mask is set.</returns>
        protected string GetSpaceSymbol(char chSpaceSymbol)
        {
            // With no mask there are no empty positions to fill, so the placeholder becomes the
            // null character.
            if (string.Empty == Mask)
                chSpaceSymbol = '\0';
            return Utilities.ToString(chSpaceSymbol);
        }

        /// <summary>
        /// Changes text with respect to CharacterCasing property.
        /// </summary>
        /// <param name="sText">Source System.String.</param>
        /// <returns>System.String same as Text but with CharacterCasing property.</returns>
        protected string ChangeCasing(string sText)
        {
            if (CharacterCasing.Upper == CharacterCasing)
            {
                return sText.ToUpper();
            }
            else if (CharacterCasing.Lower == CharacterCasing)
            {
                return sText.ToLower();
            }
            else
            {
                return sText;
            }
        }

        /// <summary>
        /// Performs specific actions that are required to correctly update culture.
        /// </summary>
        protected void UpdateCulture()
        {
            CultureInfo culture = null;
            switch(CultureSource)
            {
                case CultureSourceType.FromClient:
                    culture = new CultureInfo(this.ClientSideCulture.Name, true);
                    break;
                case CultureSourceType.FromServer:
                    culture = new CultureInfo(Utilities.ServerSideCulture.Name, true);
                    break;
                case CultureSourceType.UserOverride:
                    // The user override culture goes through the default culture helper. The other
                    // sources build a new culture by name with user overrides enabled.
                    InitializeDefaultCultureInfo(this.UserOverrideCulture.Name);
                    culture = CloneDefaultCultureInfo();
                    break;
            }
            MergeCulture(culture);
        }

        protected bool BaseMergeCulture( CultureInfo culture)
        {
            // In design mode after load, culture merging is skipped and the decimal separator flag
            // is cleared.
            if ((IsLoaded() && base.Site != null && base.Site.DesignMode) == true)
            {
                m_bChangeDecimalSeparator = false;
                return false;
            }
            return true;
        }
        /// <summary>
        /// Merges custom settings like UserOverrideCulture and IndividualCultureSeparators
        /// with default culture and invokes OnCultureChanged().
        /// </summary>
        /// <param name="culture">Parameter for merge operation.</param>
        protected bool MergeCulture(CultureInfo culture)
        {
            if (!(this.BaseMergeCulture(culture)))
            {
                return false;
            }

            NumberFormatInfo nf = culture.NumberFormat;

            // The user's decimal separator is read from the old culture before m_culture is
            // replaced, then copied onto the new one.
            if (this.m_bChangeDecimalSeparator == true)
            {
                nf.NumberDecimalSeparator = Utilities.ToString(this.DecimalSeparator);
            }

            m_culture = culture;
            this.OnCultureChanged(System.EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Performs specific actions that are required to correctly update value property after some changes
        /// made to a control.
        /// </summary>
        protected override void UpdateValue()
        {
            if (IsPreLoad())
            {
                Value = GetTextValueByMask(Mask, Text, PaddingCharacter);
            }
        }

        /// <summary>
        /// Gets a System.String that contains regular expression corresponds to sMask.
        /// </summary>
        /// <param name="sMask">Mask System.String.</param>
        /// <param name="chSpaceSymbol">Symbol used as placeholder for enpty mask positions.</param>
        /// <returns>System.String that contains regular expression corresponds to sMask.</returns>
        protected string MakeRegExpFromMask(string sMask, char chSpaceSymbol)
        {
            string sSpaceSymbol = GetSpaceSymbol(chSpaceSymbol);
            // With no mask in Numeric mode the pattern allows an optional minus sign, digits or
            // the space symbol, and an optional fraction after a literal dot. Any other empty mask
            // matches anything. Example: a space symbol '_' gives ^(-)?[0-9_]*(\.[0-9_]+)?$.
            string sNewMask = (string.Empty == sMask && MaskedUsageMode.Numeric == UsageMode) ?
                String.Format(c_sDefNumericFormatMask, sSpaceSymbol, sSpaceSymbol) : c_sDefScriptMask;
            if (string.Empty != sMask)
            {
                sNewMask = m_mtMaskTranslator.TransformMask(sMask, sSpaceSymbol, this);
            }
            // The pattern is anchored at both ends so the whole input must match, not just a
            // substring.
            return string.Format("^{0}$", sNewMask);
        }

        /// <summary>
        /// Method is called to set all corresponding to ControlStyle properties to the inner TextBox control.
        /// </summary>
        protected void CorrectControlStyle()
        {
            m_textBox.Font.CopyFrom(this.ControlStyle.Font);
            m_textBox.ForeColor = this.ControlStyle.ForeColor;

            m_textBox.Style["width"] = Width.ToString();

            // When the outer control has a border, the inner box border is removed so that only
            // one border is drawn.
            m_textBox.BorderStyle = this.BorderStyle == BorderStyle.NotSet ? BorderStyle.NotSet : BorderStyle.None;
            m_textBox.Style.Add("color", Syncfusion.Web.UI.HTML.HtmlColorConverter.GetColorName(this.ControlStyle.ForeColor));
            // A white background is the fallback when no back color is set.
            m_textBox.BackColor = this.BackColor.IsEmpty == true ? Color.White : BackColor;

        }

        /// <summary>
        /// Removes all unprotected mask symbols from the mask,
        /// deletes all protected mask symbols that don't follow unprotected mask symbol.
        /// </summary>
        /// <param name="sOldMask">Mask System.String to be preprocessed.</param>
        /// <returns>Preprocessed System.String.</returns>
        protected string PreprocessMask(string sOldMask)
        {
            string sNewMask = string.Empty;

            // we skip all protected symbols from the string for the first time
            bool fProtectedSymbolsSkipped = false;
            // A protected symbol escapes the next character. The first one in a run is dropped and
            // the second is kept as a literal, so a doubled protected symbol yields one literal
            // protected symbol.
            for(int i = 0; i < sOldMask.Length; ++i)
            {
                if(MaskCollections.c_chProtectedSymbol == sOldMask[i])
                {
                    // protected symbol found
                    sNewMask += fProtectedSymbolsSkipped ? sOldMask[i].ToString() : string.Empty;
                    fProtectedSymbolsSkipped = !fProtectedSymbolsSkipped;
                }else
                {
                    // not protected symbol found
                    sNewMask += sOldMask[i];
                    // Any ordinary character ends the run, so the next protected symbol is treated
                    // as an escape again.
                    fProtectedSymbolsSkipped = false;
                }
            }
            return sNewMask;
        }

        /// <summary>
        /// Method is called when we need to save the value to view state.
        /// </summary>
        /// <param name="oValue">Value object to save.</param>
        private void SetValueInViewState(object oValue)
        {
            SetViewState("Value", oValue, c_sDefValue);
        }

        /// <summary>
        /// Register maskedEdit.js file.
        /// </summary>
        protected override void OnRegisterClientScriptBlocks()
        {
            base.OnRegisterClientScriptBlocks();
            // The script tag is registered once per page, even when there are several of these
            // controls.
            if (!Page.IsClientScriptBlockRegistered("MaskedEdit"))
            {
                Page.RegisterClientScriptBlock("MaskedEdit", String.Format(c_sTemlateMaskedEditScript, GetResolvedScriptFilesPath()));
            }
        }

        /// <summary>
        /// Override OnInit method.
        /// </summary>
        /// <param name="e">Object that contains the event data.</param>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            UpdateRegExp();
            // Text is refreshed twice. The second call follows the inner box border change.
            UpdateText();

            m_textBox.BorderStyle = this.BorderStyle == BorderStyle.NotSet ? BorderStyle.NotSet : BorderStyle.None;
            UpdateText();
        }

        /// <summary>
        /// Initialization tasks.
        /// </summary>
        /// <param name="e">Event arguments.</param>
        protected override void OnPreLoad(EventArgs e)
        {
            base.OnPreLoad(e);
            // Text is rebuilt from Value before the pattern, then Value is read back from Text
            // through the clipped mask.
            UpdateText();
            UpdateRegExp();
            UpdateValue();
        }

        /// <summary>
        /// OnLoad method of the control.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            UpdateText();
            UpdateRegExp();
            UpdateValue(); 
        }

        /// <summary>
        /// Updates regular expression for matching old value and its new corrections.
        /// Should be called after every property changes such as Mask, PaddingCharacter etc.
        /// </summary>
        protected override void UpdateRegExp()
        {
            base.UpdateRegExp();
            RegExp = MakeRegExpFromMask(Mask, this.PassivePromptCharacter);
        }

        /// <summary>
        /// Determines in index is inside range specified by properties MinValue and MaxValue.
        /// </summary>
        /// <param name="value">Value to check.</param>
        /// <returns>Returns true if index is in range specified by properties MinValue and MaxValue. Otherwise method returns false.</returns>
        protected override bool ValidateValue(string value)
        {
            bool fIsValid = true;
            if (Utilities.IsNumeric(value))
            {
                double dValue = System.Convert.ToDouble(value);

                // The bounds are inclusive. Non-numeric text is always reported as valid.
                if (dValue > MaxValue || dValue < MinValue)
                {
                    fIsValid = false;
                }
            }
            return fIsValid;
        }

        /// <summary>
        /// Method that is called when the inner value has changed.
        /// </summary>
        /// <param name="e">A System.EventArgs that contains the event data.</param>
        protected override void OnValueChange(EventArgs e)
        {
            UpdateValue();
            base.OnValueChange(e);
        }

        /// <summary>
        ///  Processes any properties and modifies outer html before it is going to be rendered.
        /// </summary>
        /// <param name="writer">Recieves HTML contents as they are generated by the control.</param>
        protected override void Render(HtmlTextWriter writer)
        {
            // Padding characters in the text are shown to the user as passive prompts.
            m_textBox.Text = Text.Replace(PaddingCharacter, PassivePromptCharacter);

            m_textBox.Attributes["allowPrompt"] = Utilities.ToString(AllowPrompt);
            m_textBox.Attributes["passivePromptCharacter"] = Utilities.ToString(PassivePromptCharacter);
            // With no mask, an empty prompt attribute tells the script that there are no positions
            // to fill.
            m_textBox.Attributes["promptCharacter"] = string.Empty == Mask ? "" : Utilities.ToString(PromptCharacter);
            // The client pattern uses the active prompt character, while the server-side RegExp
            // uses the passive one.
            m_textBox.Attributes["regExp"] = MakeRegExpFromMask(Mask, PromptCharacter);
            m_textBox.Attributes["title"] = Mask;
            m_textBox.Attributes["formatMask"] = EmptyValue;
            m_textBox.Attributes["fullMask"] = EmptyValueWithCaseModificators;
            m_textBox.Attributes["decimalSeparator"] = DecimalSeparator.ToString();
            m_textBox.Attributes["characterCasing"] = this.CharacterCasing.ToString();
            m_textBox.Attributes["usageMode"] = UsageMode.ToString();
            if (MaskedUsageMode.Numeric == UsageMode)
            {
                // Bounds are written with the invariant culture, so the client script gets a dot
                // decimal separator whatever the page culture is.
                m_textBox.Attributes["minValue"] = MinValue.ToString(CultureInfo.InvariantCulture);
                m_textBox.Attributes["maxValue"] = MaxValue.ToString(CultureInfo.InvariantCulture);
            }
            
            CorrectControlStyle();
            
            base.Render(writer);
        }

        /// <summary>
        /// Renders child controls into the control tree, particularly adds inner TextBox to the Controls collection.
        /// </summary>
        /// <param name="output">Recieves HTML contents of children as they are generated by the control.</param>
        protected override void RenderChildren(HtmlTextWriter output)
        {
            // The inner box fills its wrapper, and the outer control's width sets the real size.
            m_textBox.Width = new Unit("100%");

            // This encloses the HtmlInputText in a span.This is required because Firefox doesn't support the width property
            HtmlInlineElement inline = new HtmlInlineElement();
            // The box is wrapped in an inline element so that the width applies in browsers that
            // ignore it on the input itself.
            inline.Controls.Add(m_textBox);
            inline.RenderControl(output);
        }

		/// <summary>
		/// Returns an instance of client script manager for this text box.
		/// </summary>
        /// <returns>TextBoxClientScriptManagerBase derived object is returned.</returns>
		protected override TextBoxClientScriptManagerBase GetClientScriptManager()
		{
			return new MaskedEditTextBoxClientScriptManager(this, this.ClientObjectID);
		}
#endregion protected
    }
}
