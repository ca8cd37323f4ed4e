using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Drawing;
using System.Globalization;
using System.Collections;
using System.Resources;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Text box control for entering percent values.
    /// </summary>
    [ToolboxBitmap(typeof(Utilities), "ToolboxIcons.PercentTextBox.bmp")]
    [ClientControlType("Syncfusion.Web.UI.PercentTextBox")]
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:PercentTextBox runat=server></{0}:PercentTextBox>")]
    public class PercentTextBox : BaseNumericTextBox
    {
        #region Constants

        /// <summary>
        /// Kept alongside c_sPercentTextBoxLink; scripts are registered from the embedded resource
        /// named there, not through this template.
        /// </summary>
        private const string c_sTemlatePercentEditScript = "<script language=\"javascript\" src=\"{0}PercentEdit.js\"></script>";

        private const string c_sPercentTextBoxLink = "Syncfusion.Web.UI.WebControls.Shared.Controls.Scripts.PercentEdit.js";
        /// <summary>
        /// Specifies default value for <see>
        /// <cref>PercentTextBox.RightToLeft</cref>
        /// </see>
        /// is No.
        /// </summary>
        public const RightToLeft RightToLeft_Default = RightToLeft.No;

        /// <summary>
        /// Specifies default value for
        /// <see cref="PercentTextBox.ValidationOnType">ValidationOnType</see> is No.
        /// </summary>
        public const ValidationOnType c_clrDefaultValidationType = ValidationOnType.No;

        /// <summary>
        /// Specifies default value for the DefaultValueMaxValue.
        /// </summary>
        private const double c_dDefaultValueMaxValue = 100;
        /// <summary>
        /// Specifies default value for the DefaultValueMinValue.
        /// </summary>
        private const double c_dDefaultValueMinValue = -100;
        /// <summary>
        /// Standard .NET percent format specifier, which multiplies the value by 100 before
        /// formatting; GetFormattedValue divides by 100 first so the shown number equals the stored
        /// one.
        /// </summary>
        private const string c_sPercentFormatCharacter = "P"; // Format character used by .NET
        /// <summary>
        /// This field holds patterns that are used for numbers less than zero.
        /// </summary>
        private readonly SubstrPos[] DEF_NEGATIVE_PATTERN_NUM_POSITIONS;

        /// <summary>
        /// This field holds patterns that are used for numbers greater than or equal than zero
        /// </summary>
        private readonly SubstrPos[] DEF_POSITIVE_PATTERN_NUM_POSITIONS;

        #endregion Constants

        #region Default Property Values

        /// <summary>
        /// Specifies default maximum value of the control.
        /// </summary>
        [Browsable(false)]
        [Description("Specifies default maximum value of the control.")]
        public override double DefaultValueMaxValue
        {
            // The range defaults to -100..100, and the same 100 also serves as the divisor in
            // GetFormattedValue.
            get { return c_dDefaultValueMaxValue; }
        }

        #endregion Default Property Values

        #region RightToLeft Property

        /// <summary>
        /// Gets and sets property RightToLeft.
        /// </summary>
        [DefaultValue(RightToLeft.No)]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [Description("Represents control reading order.")]
        [Browsable(true)]
        [Bindable(true)]
        [Localizable(true)]
        public virtual RightToLeft RightToLeft
        {
            // Stored in view state so a value set in markup or code survives postbacks; the
            // default is not written, keeping view state small.
            get { return (RightToLeft) GetViewState("RightToLeft", RightToLeft.No); }
            set { SetViewState("RightToLeft", value, RightToLeft.No); }
        }

        #endregion RightToLeft Property

        #region ValidationType Property

        /// <summary>
        /// Gets and sets property ValidationOnType.
        /// </summary>
        [DefaultValue(ValidationOnType.No)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Description("Represents validation type.")]
        [Browsable(true)]
        [Bindable(true)]
        [Localizable(true)]
        public virtual ValidationOnType ValidationOnType
        {
            get { return (ValidationOnType) GetViewState("ValidationOnType", ValidationOnType.No); }
            set { SetViewState("ValidationOnType", value, ValidationOnType.No); }
        }

        #endregion ValidationType Property

        #region IsRTL Property

        /// <summary>
        /// Chooses the dir attribute written in Render.
        /// </summary>
        internal bool IsRTL
        {
            get { return (RightToLeft == RightToLeft.Yes); }
        }

        #endregion IsRTL Property

        #region DefaultValueMinValue Property

        /// <summary>
        /// Specifies default minimum value of the control.
        /// </summary>
        [Browsable(false)]
        [Description("Specifies default minimum value of the control.")]
        public override double DefaultValueMinValue
        {
            get { return c_dDefaultValueMinValue; }
        }

        #endregion DefaultValueMinValue Property

        #region MaxValue Property

        /// <summary>
        /// Gets\Sets MaxValue.
        /// </summary>
        [DefaultValue(c_dDefaultValueMaxValue)]
        [Description("Specifies Maximum Value for PerecentTextBox Control.")]
        public override double MaxValue
        {
            get { return base.MaxValue; }
            set { base.MaxValue = value; }
        }

        #endregion MaxValue Property                

        #region MinValue Property

        /// <summary>
        /// Gets\Sets MinValue.
        /// </summary>
        [DefaultValue(c_dDefaultValueMinValue)]
        [Description("Specifies Minimum Value for control.")]
        public override double MinValue
        {
            get { return base.MinValue; }
            set { base.MinValue = value; }
        }

        #endregion MinValue Property
        #region SpecialSymbol Property

        /// <summary>
        /// Gets or sets SpecialSymbol Property.
        /// </summary>
        [Bindable(true)]
        [Description("Specifies the Special symbol for control.")]
        [Browsable(false)]
        public override string SpecialSymbol
        {
            // The base class works with a generic special symbol; for this control that symbol is
            // always the culture's percent symbol.
            get { return PercentSymbol; }
        }

        #endregion SpecialSymbol Property

        #region PercentSymbol Property

        /// <summary>
        /// Specifies percent symbol of the control.
        /// </summary>
        [Description("Specifies percent symbol for control.")]
        [Category("Culture")]
        [Bindable(true)]
        public string PercentSymbol
        {
            get { return NumberFormat.PercentSymbol; }
            set
            {
                // During PreInit the assignment is applied even when equal, so the change flag
                // gets set and MergeCulture later copies the value onto a new culture.
                if (NumberFormat.PercentSymbol == value && !IsPreInit())
                    return;
                NumberFormat.PercentSymbol = value;
                // Marks the symbol as user-set so MergeCulture keeps it instead of taking the
                // culture's value.
                m_bChangeSpecialSymbol = true;
                OnNumberFormatChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Serializes PercentSymbol only if it is not the default value. 
        /// </summary>
        /// <returns>Returns true if the PercentSymbol is not the default value.</returns>
        private bool ShouldSerializePercentSymbol()
        {
            // Compared against DefaultCultureInfo, not the current culture, so a value matching
            // the default culture is left out of markup.
            return (PercentSymbol != DefaultCultureInfo.NumberFormat.PercentSymbol);
        }

        /// <summary>
        /// Resets the PercentSymbol to the default value.
        /// </summary>
        private void ResetPercentSymbol()
        {
            PercentSymbol = DefaultCultureInfo.NumberFormat.PercentSymbol;
        }

        #endregion PercentSymbol Property          

        #region DecimalSeparator Property

        /// <summary>
        /// The character to be used as separator between the 
        /// integral and fractional parts of the number. 
        /// </summary>
        [Category("Culture"), Bindable(true)]
        [Description("The character to use when a decimal separator position is specified.")]
        public override string DecimalSeparator
        {
            get { return NumberFormat.PercentDecimalSeparator; }
            set
            {
                if (NumberFormat.PercentDecimalSeparator == value && !IsPreInit())
                    return;
                // Rejects any value that contains a digit, since a digit used as separator could
                // not be told apart from the number when parsing.
                if (!Utilities.IsNotNumeric(value))
                    throw new ArgumentException("DecimalSeparator cannot contain numeric symbol.");
                NumberFormat.PercentDecimalSeparator = value;
                m_bChangeDecimalSeparator = true;
                OnNumberFormatChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Serializes DecimalSeparator only if it is not the default value. 
        /// </summary>
        /// <returns> Returns true if the DecimalSeparator is not the default value.</returns> 
        private bool ShouldSerializeDecimalSeparator()
        {
            return (DecimalSeparator != DefaultCultureInfo.NumberFormat.PercentDecimalSeparator);
        }

        /// <summary>
        /// Resets the DecimalSeparator to the default value.
        /// </summary>
        private void ResetDecimalSeparator()
        {
            DecimalSeparator = DefaultCultureInfo.NumberFormat.PercentDecimalSeparator;
        }

        #endregion DecimalSeparator Property
        #region DecimalDigits Property

        /// <summary>
        /// Specifies new decimal value which is actually number of decimal digits in text box.
        /// </summary>
        [Category("Culture"), Bindable(true)]
        [Description("The Numeric value to use when a decimal digit position is specified.")]
        public override int DecimalDigits
        {
            get { return NumberFormat.PercentDecimalDigits; }
            set
            {
                // Same PreInit rule as PercentSymbol: equal values are still applied and flagged
                // during PreInit.
                if (NumberFormat.PercentDecimalDigits == value && !IsPreInit())
                    return;
                NumberFormat.PercentDecimalDigits = value;
                m_bChangeDecimalDigits = true;
                OnNumberFormatChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Serializes DecimalDigits only if it is not the default value. 
        /// </summary>
        /// <returns> Returns true if the DecimalDigits is not the default value.</returns> 
        private bool ShouldSerializeDecimalDigits()
        {
            return (DecimalDigits != DefaultCultureInfo.NumberFormat.PercentDecimalDigits);
        }

        /// <summary>
        /// Resets the DecimalDigits to the default value.
        /// </summary>
        private void ResetDecimalDigits()
        {
            DecimalDigits = DefaultCultureInfo.NumberFormat.PercentDecimalDigits;
        }

        #endregion DecimalDigits Property

        #region GroupSeparator Property

        /// <summary>
        /// The character to be used as separator between groups of 
        /// digits in the integral part of the number. 
        /// </summary>
        [Category("Culture"), Bindable(true)]
        [Description("The character to use when a Group separator position is specified.")]
        public override string GroupSeparator
        {
            get { return NumberFormat.PercentGroupSeparator; }
            set
            {
                if (NumberFormat.PercentGroupSeparator == value && !IsPreInit())
                    return;
                // Same digit check as DecimalSeparator, for the same parsing reason.
                if (!Utilities.IsNotNumeric(value))
                    throw new ArgumentException("GroupSeparator cannot contain numeric symbol.");
                NumberFormat.PercentGroupSeparator = value;
                m_bChangeGroupSeparator = true;
                OnNumberFormatChanged(EventArgs.Empty);
            }
        }


        /// <summary>
        /// Serializes GroupSeparator only if it is not the default value. 
        /// </summary>
        /// <returns> Returns true if the GroupSeparator is not the default value.</returns> 
        private bool ShouldSerializeGroupSeparator()
        {
            return (GroupSeparator != DefaultCultureInfo.NumberFormat.PercentGroupSeparator);
        }

        /// <summary>
        /// Resets the GroupSeparator to the default value.
        /// </summary>
        private void ResetGroupSeparator()
        {
            GroupSeparator = DefaultCultureInfo.NumberFormat.PercentGroupSeparator;
        }

        #endregion GroupSeparator Property
        #region GroupSizes Property

        /// <summary>
        /// Sets sizes of numbers between of the group separations. 
        /// </summary>
        [Category("Culture"), Bindable(true)]
        [Description("The Numeric to use when a GroupSize is specified.")]
        [TypeConverter(typeof (IntArrayConverter))]
        public override int[] GroupSizes
        {
            get { return NumberFormat.PercentGroupSizes; }
            set
            {
                // This compares array references, so a new array with the same contents still
                // counts as a change and is flagged.
                if (NumberFormat.PercentGroupSizes == value && !IsPreInit())
                    return;
                NumberFormat.PercentGroupSizes = value;
                m_bChangeGroupSizes = true;
                OnNumberFormatChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Serializes GroupSizes only if it is not the default value. 
        /// </summary>
        /// <returns> Returns true if the GroupSizes is not the default value.</returns> 
        private bool ShouldSerializeGroupSizes()
        {
            // Compared element by element, unlike the setter, so an equal copy is not serialized.
            return (!Utilities.CompareArrays(GroupSizes, DefaultCultureInfo.NumberFormat.PercentGroupSizes));
        }

        /// <summary>
        /// Resets the GroupSizes to the default value.
        /// </summary>
        private void ResetGroupSizes()
        {
            GroupSizes = DefaultCultureInfo.NumberFormat.PercentGroupSizes;
        }

        #endregion GroupSizes Property

        #region PositivePattern Property

        /// <summary>
        /// The formatting pattern for positive numbers. 
        /// </summary>
        [Category("Culture"), Bindable(true)]
        [Description("The Positive value to use when a positivepattern is specified.")]
        public int PositivePattern
        {
            get { return NumberFormat.PercentPositivePattern; }
            set
            {
                // The value indexes DEF_POSITIVE_PATTERNS in GetPatternFormat, so only 0 to 2 can
                // be used there.
                if (NumberFormat.PercentPositivePattern == value && !IsPreInit())
                    return;
                NumberFormat.PercentPositivePattern = value;
                m_bChangePositivePattern = true;
                OnNumberFormatChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Serializes PositivePattern only if it is not the default value. 
        /// </summary>
        /// <returns> Returns true if the PositivePattern is not the default value.</returns> 
        private bool ShouldSerializePositivePattern()
        {
            return (PositivePattern != DefaultCultureInfo.NumberFormat.PercentPositivePattern);
        }

        /// <summary>
        /// Resets the PositivePattern to the default value.
        /// </summary>
        private void ResetPositivePattern()
        {
            PositivePattern = DefaultCultureInfo.NumberFormat.PercentPositivePattern;
        }

        #endregion PositivePattern Property
        #region NegativePattern Property

        /// <summary>
        /// The formatting pattern for negative numbers. 
        /// </summary>
        [Category("Culture"), Bindable(true)]
        [Description("The Negative value to use when a NegativePattern is specified.")]
        public int NegativePattern
        {
            get { return NumberFormat.PercentNegativePattern; }
            set
            {
                // The value indexes DEF_NEGATIVE_PATTERNS in GetPatternFormat, so only 0 to 2 can
                // be used there.
                if (NumberFormat.PercentNegativePattern == value && !IsPreInit())
                    return;
                NumberFormat.PercentNegativePattern = value;
                m_bChangeNegativePattern = true;
                OnNumberFormatChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Serializes NegativePattern only if it is not the default value. 
        /// </summary>
        /// <returns> Returns true if the NegativePattern is not the default value.</returns> 
        private bool ShouldSerializeNegativePattern()
        {
            return (NegativePattern != DefaultCultureInfo.NumberFormat.PercentNegativePattern);
        }

        /// <summary>
        /// Resets the NegativePattern to the default value.
        /// </summary>
        private void ResetNegativePattern()
        {
            NegativePattern = DefaultCultureInfo.NumberFormat.PercentNegativePattern;
        }

        #endregion NegativePattern Property

        #region Display Patterns

        /// <summary>
        /// This field holds patterns that are used for numbers less than zero.
        /// </summary>
        private readonly string[] DEF_NEGATIVE_PATTERNS =
            {
                "{2}{0} {1}",
                "{2}{0}{1}",
                "{2}{1}{0}"
            };

        /// <summary>
        /// This field holds patterns that are used for numbers greater than or equal than zero
        /// </summary>
        private readonly string[] DEF_POSITIVE_PATTERNS =
            {
                "{0} {1}",
                "{0}{1}",
                "{1}{0}"
            };

        #endregion Display Patterns

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the PercentTextBox class.
        /// </summary>
        public PercentTextBox()
        {
            // Works out once per instance where the number sits inside each pattern;
            // GetPatternNumPosition relies on the arrays having the same order and length as the
            // pattern arrays.
            int iNegCount = DEF_NEGATIVE_PATTERNS.Length;
            DEF_NEGATIVE_PATTERN_NUM_POSITIONS = new SubstrPos[iNegCount];
            for (int iPos = 0; iPos < iNegCount; iPos++)
                DEF_NEGATIVE_PATTERN_NUM_POSITIONS[iPos] = new SubstrPos(DEF_NEGATIVE_PATTERNS[iPos]);

            int iPosCount = DEF_POSITIVE_PATTERNS.Length;
            DEF_POSITIVE_PATTERN_NUM_POSITIONS = new SubstrPos[iPosCount];
            for (int iPos = 0; iPos < iPosCount; iPos++)
                DEF_POSITIVE_PATTERN_NUM_POSITIONS[iPos] = new SubstrPos(DEF_POSITIVE_PATTERNS[iPos]);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Returns array of positive or negative patterns that will be used to format text box value.
        /// </summary>
        /// <param name="bNegative">"true" - Negative patterns, "false" - Positive patterns.</param>
        /// <returns>string[]</returns>
        public override string[] GetPatterns(bool bNegative)
        {
            ArrayList arr = new ArrayList();
            string[] arrP = bNegative ? DEF_NEGATIVE_PATTERNS : DEF_POSITIVE_PATTERNS;
            int iLen = arrP.Length;
            for (int iPos = 0; iPos < iLen; iPos++)
            {
                string strP = arrP[iPos];
                // Only negative patterns contain {2}; a third argument is passed only for those.
                // With "n" and "%", negative pattern 0 gives "-n %" and positive pattern 2 gives
                // "%n".
                if (strP.IndexOf("{2}") > -1)
                    arr.Add(String.Format(arrP[iPos], "n", "%", "-"));
                else
                    arr.Add(String.Format(arrP[iPos], "n", "%"));
            }
            return (string[]) arr.ToArray(typeof (string));
        }

        #endregion Public Methods

        #region Overridden Methods

        #region ViewState, LoadViewState, SaveViewState

        /// <summary>
        /// Restores view-state information that was saved during a previous request.
        /// </summary>
        /// <param name="savedState">An Object that represents the MakedTextBox control state to be restored.</param>
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            // The percent symbol is read back only when the user overrides the culture; otherwise
            // it comes from the culture.
            if (!IsUserOverrideCulture())
                return;
            NumberFormatInfo nfi = DefaultCultureInfo.NumberFormat;
            string strKey = GetKey(ECultureProperties.PercentSymbol);
            // Falls back to the default culture's symbol when nothing was saved, which is the case
            // when SetViewState skipped the default value.
            PercentSymbol = (string) GetViewState(strKey, nfi.PercentSymbol);
        }

        /// <summary>
        /// Saves any server control view-state changes that have occurred since the time the page was posted back to the server.
        /// </summary>
        /// <returns>Returns the server control's current view state.</returns>
        protected override object SaveViewState()
        {
            // Mirrors LoadViewState: the symbol is written under the same key and omitted when it
            // equals the default culture's symbol.
            if (IsUserOverrideCulture())
            {
                NumberFormatInfo nfi = DefaultCultureInfo.NumberFormat;
                string strKey = GetKey(ECultureProperties.PercentSymbol);
                SetViewState(strKey, PercentSymbol, nfi.PercentSymbol);
            }
            // The symbol is stored before the base call so that it is part of the state the base
            // returns.
            return base.SaveViewState();
        }

        #endregion ViewState, LoadViewState, SaveViewState

        #region OnRegisterClientScriptBlocks

        /// <summary>
        /// Register necessary client scripts.
        /// </summary>
        protected override void OnRegisterClientScriptBlocks()
        {
            base.OnRegisterClientScriptBlocks();
            WebResourceManager.RegisterControlResource(this, c_sPercentTextBoxLink, typeof (PercentTextBox));
        }

        #endregion OnRegisterClientScriptBlocks

        #region Rendering

        private Control SetRootControl()
        {
            Control root = null;
            // At design time the dir attribute goes on a new child div added to Controls; at run
            // time it goes on the control itself.
            if (Utilities.IsDesignTime())
            {
                HtmlControl divControl = new HtmlBlockElement();
                Controls.Add(divControl);
                root = divControl;
            }
            else
            {
                root = this;
            }
            return root;
        }

        /// <summary>
        /// Render the control and content to the client.
        /// </summary>
        /// <param name="writer">The HtmlTextWriter that writes output.</param>
        protected override void Render(HtmlTextWriter writer)
        {
            Control root = SetRootControl();

            ReadingOrder eDir = IsRTL ? ReadingOrder.RightToLeft : ReadingOrder.LeftToRight;
            HtmlGenericControlEx.SetDir(root, eDir);

            // These attributes give the client script the same separators, digits, group sizes and
            // symbol the server formats with. Digits use the invariant culture so the client
            // always gets plain ASCII digits.
            ScriptDataWriter.SetCustomAttribute(m_textBox.ClientID, "decSep", DecimalSeparator);
            ScriptDataWriter.SetCustomAttribute(m_textBox.ClientID, "decDigits", 
                DecimalDigits.ToString(CultureInfo.InvariantCulture));
            ScriptDataWriter.SetCustomAttribute(m_textBox.ClientID, "grpSep", GroupSeparator);
            // Group sizes are sent as one string built by IntArrayConverter, the same converter
            // the property uses at design time.
            ScriptDataWriter.SetCustomAttribute(m_textBox.ClientID, "grpSize", IntArrayConverter.IntArrayToString(GroupSizes));
            ScriptDataWriter.SetCustomAttribute(m_textBox.ClientID, "perSymb", PercentSymbol);
            ScriptDataWriter.SetCustomAttribute(m_textBox.ClientID, "ValType", ValidationOnType.ToString());

            base.Render(writer);
        }

        #endregion Rendering

        /// <summary>
        /// Gets string with needed format.
        /// </summary>
        /// <param name="isNegative">Is format for negative value.</param>
        /// <returns></returns>
        #region GetPatternFormat

        protected override string GetPatternFormat(bool isNegative)
        {
            // The pattern properties index these arrays directly, so a value outside 0 to 2 throws
            // IndexOutOfRangeException.
            if (isNegative)
                return DEF_NEGATIVE_PATTERNS[NegativePattern];
            return DEF_POSITIVE_PATTERNS[PositivePattern];
        }

        #endregion GetPatternFormat
        #region GetPatternNumPosition

        /// <summary>
        /// Gets beginning and end offset of number in format, where it is exclude special symbol and sign.
        /// </summary>
        /// <param name="isNegative">format for negative value.</param>
        /// <returns></returns>
        protected override SubstrPos GetPatternNumPosition(bool isNegative)
        {
            // The index must match GetPatternFormat so that the number's offsets describe the same
            // pattern.
            if (isNegative)
                return DEF_NEGATIVE_PATTERN_NUM_POSITIONS[NegativePattern];
            return DEF_POSITIVE_PATTERN_NUM_POSITIONS[PositivePattern];
        }

        #endregion GetPatternNumPosition        

        /// <summary>
        /// Merge properties from culture.
        /// </summary>
        /// <param name="culture">Culture.</param>        
        protected override bool MergeCulture(CultureInfo culture)
        {
            // When the base rejects the culture, its number format is left unchanged.
            if (!base.MergeCulture(culture))
                return false;
            NumberFormatInfo nfi = culture.NumberFormat;

            // Only values the user explicitly set are copied over, so every other property follows
            // the new culture.
            if (m_bChangeSpecialSymbol)
                nfi.PercentSymbol = PercentSymbol;
            if (m_bChangeDecimalSeparator)
                nfi.PercentDecimalSeparator = DecimalSeparator;
            if (m_bChangeDecimalDigits)
                nfi.PercentDecimalDigits = DecimalDigits;
            if (m_bChangeGroupSeparator)
                nfi.PercentGroupSeparator = GroupSeparator;
            if (m_bChangeGroupSizes)
                nfi.PercentGroupSizes = GroupSizes;
            if (m_bChangePositivePattern)
                nfi.PercentPositivePattern = PositivePattern;
            if (m_bChangeNegativePattern)
                nfi.PercentNegativePattern = NegativePattern;
            if (m_bChangeNegativeSign)
                nfi.NegativeSign = NegativeSign;

            // The culture is stored before the event is raised so handlers see the merged format.
            m_culture = culture;
            OnCultureChanged(EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Gets Text Property manager.
        /// </summary>
        /// <returns>Returns TextProperty manager.</returns>
        protected override TextBoxClientScriptManagerBase GetClientScriptManager()
        {
            return new PercentTextBoxClientScriptManager(this, ClientObjectId);
        }

        /// <summary>
        /// Character that .NET uses for formating.
        /// </summary>
        protected override string FormatCharacter
        {
            get { return c_sPercentFormatCharacter; }
        }

        protected override string GetFormattedValue(double? dVal)
        {
            // The "P" specifier multiplies by 100, so 25 becomes 0.25 and is shown as 25 %. Null
            // passes through unchanged.
            if (dVal.HasValue)
                dVal /= c_dDefaultValueMaxValue;
            return base.GetFormattedValue(dVal);
        }

        #endregion Overridden Methods

        #region RegisterResourceFiles

        /// <summary>
        /// Registers the resource file in the page.
        /// </summary>
        /// <param name="page">Current Page</param>
        public static void RegisterResourceFiles(Page page)
        {
            // Base spin text box resources are registered first, then this control's own script.
            BaseSpinTextBox.RegisterResourceFiles(page);

            ClientScriptManager csm = page.ClientScript;
            csm.RegisterClientScriptResource(typeof (PercentTextBox), c_sPercentTextBoxLink);
        }

        #endregion RegisterResourceFiles
    }
}
