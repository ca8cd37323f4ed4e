using System;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using Syncfusion.Mvc.Shared.Common;
namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Exclude <c>Width</c> property this generates when try to render in view.
    /// </summary>
    [BindAttribute(Exclude = "Width")]
    public class NumericTextBoxModel
    {
        private string _customCSS;
        
        /// <summary>
        /// These message templates are not referenced by any member of this class.
        /// </summary>
        private const string maxError = "Numeric Textbox maximum value {0} cannot be less than minimum value {1}.";
        private const string minError = "Numeric Textbox minimum value {0} cannot be greater than maximum value {1}.";
        private const string stepError = "{0} is an invalid increment step value.";
        private const string valueError = "Value {0} should be between maximum value and minimum value.";
        private const string negativeError = "{0} is negative. Decimal value can't be negative.";
        /// <summary>
        /// Backing field for Value. It is null until a value is assigned.
        /// </summary>
        private double? numericValue;
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxModel" /> class.
        /// </summary>
        public NumericTextBoxModel()
        {            
            this.ClientSideFocusIn = string.Empty;
            this.ClientSideFocusOut = string.Empty;
            this.ClientSideMouseOut = string.Empty;
            this.ClientSideMouseOver = string.Empty;
            this.ClientSideValueChange = string.Empty;
            this.ClientSideOnKeyUp = string.Empty;
            this.ClientSideOnKeyPress = string.Empty;
            this.ClientSideOnKeyDown = string.Empty;
            this.Error = false;
            // Default settings. The handler names start as empty strings rather than null.
            this.StrictMode = true;
            this.WaterMarkText = string.Empty;
            this.ShowSpinButton = true;
            this.Decimal = 0;
            this.IncrementStep = 1;
            // Reading models["Skin"] assumes the application settings always contain a "Skin"
            // entry that casts to Skins. A missing key throws here, while CustomCSS is optional.
            var models = Syncfusion.Mvc.Shared.Common.Utils.ReadAppSettings();
            this.AutoFormat = (Skins)models["Skin"];            
            if (models.Keys.Contains("CustomCSS"))
                this.CustomCSS = models["CustomCSS"].ToString();
            this.Width = Unit.Pixel(143);
            this.AllowKeyBoard = true;
            this.AllowMouse = true;

            this.NegativePattern = 1;

            this.Enable = true;
        }


        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxModel" /> class.
        /// </summary>
        /// <param name="value">The value</param>
        public NumericTextBoxModel(double value)
            : this()
        {
            // Assigned after this() has set up the defaults, so it is checked against the default
            // range (Double.MinValue to 999999999999999). A larger value becomes 0.
            this.Value = value;
        }
        #endregion

        #region Private Variables

        /// <summary>
        /// Stores minimum value. 
        /// </summary>
        private double minValue = Double.MinValue;

        /// <summary>
        /// Stores maximum value.
        /// </summary>
        private double maxValue = 999999999999999;

        /// <summary>
        /// Store CSS class for NumericTextBox.
        /// </summary>
        private string cssClass = string.Empty;

        #endregion

        #region public properties

            /// <summary>
            /// Gets or sets Skin for NumericTextBox.
            /// </summary>
        public Skins AutoFormat { get; set; }

        /// <summary>
        /// Sets/Gets the value, which prevents the user from 
        /// entering numbers out of MinValue and MaxValue range.
        /// </summary>
        public bool StrictMode { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when FocusIn event is triggered.
        /// </summary>
        public string ClientSideFocusIn { get; set; }

        /// <summary>
        /// Gets or sets the value of IsInitialRendered
        /// </summary>
        public bool IsInitialRendered { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when FocusOut event is triggered.
        /// </summary> 
        public string ClientSideFocusOut { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when MouseOut event is triggered.
        /// </summary>
        public string ClientSideMouseOut { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when MouseOver event is triggered.
        /// </summary>
        public string ClientSideMouseOver { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when value changes in NumericTextBox.
        /// </summary> 
        public string ClientSideValueChange { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when KeyUp event is triggered in NumericTextBox.
        /// </summary>
        public string ClientSideOnKeyUp { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when KeyPress event is triggered in NumericTextBox.
        /// </summary>
        public string ClientSideOnKeyPress { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when KeyDown event is triggered in NumericTextBox.
        /// </summary> 
        public string ClientSideOnKeyDown { get; set; }

        /// <summary>
        /// Gets or sets the CSS class for NumericTextBox.
        /// </summary>
        /// <value>The CSS class.</value>
        public string CustomCSS
        {
            get
            {
                return this._customCSS;
            }
            set
            {
                // A non-empty class turns the skin off. An empty or null value leaves AutoFormat
                // unchanged and does not restore it.
                this._customCSS = value;                
                if (!string.IsNullOrEmpty(this._customCSS))
                {
                    this.AutoFormat = Skins.None;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value which is incremented or decremented by clicking the up or down button.
        /// </summary>        
        public float IncrementStep { get; set; }

        /// <summary>
        /// Gets or sets the maximum Value for NumericTextBox.
        /// </summary>
        public double MaxValue
        {
            get
            {
                return this.maxValue;
            }

            set
            {
                this.maxValue = value;
                // A null Value compares false, so it stays null. Only a value strictly above the
                // new maximum is lowered to it.
                if (this.Value > value)
                    this.Value = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum Value for NumericTextBox.
        /// </summary>
        public double MinValue
        {
            get
            {
                return this.minValue;
            }

            set
            {
                this.minValue = value;
            }
        }

        /// <summary>
        /// Gets or sets decimal setting for formatting NumericTextBox value.
        /// </summary>        
        public int Decimal { get; set; }

        /// <summary>
        /// Gets or sets whether to show spin button in NumericTextBox.
        /// </summary>
        public bool ShowSpinButton { get; set; }

        /// <summary>
        /// Gets or sets the numeric value to be displayed in numericTextBox.
        /// </summary>
        public double? Value 
            {
            get {
                return numericValue;
            }
            set {
                // A lifted comparison with null is false, so null is stored as is. Any
                // out-of-range number becomes 0 rather than being clamped, even when 0 itself is
                // outside the range, for example with a minimum of 5.
                if (value < MinValue || value > MaxValue)
                    numericValue = 0;
                else
                    numericValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the text to be displayed when control is empty.
        /// </summary>
        public string WaterMarkText { get; set; }

        /// <summary>
        /// Gets or sets the height for the NumericTextBox.
        /// </summary>
        public Unit Height { get; set; }

        /// <summary>
        /// Gets or sets the width for the NumericTextBox.
        /// </summary>
        public Unit Width { get; set; }

        /// <summary>
        /// Gets or sets the error state for NumericTextBox.
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// Gets or sets the text alignment of NumericTextBox value.
        /// </summary>
        public TextAlign TextAlign { get; set; }

        /// <summary>
        /// Gets or sets keyboard option for IncrementStep property.
        /// </summary>
        public bool AllowKeyBoard { get; set; }


        /// <summary>
        /// Gets or sets mouse option for IncrementStep property.
        /// </summary>
        public bool AllowMouse { get; set; }

        /// <summary>
        /// Gets or sets decimal separator for NumericTextBox.
        /// </summary>
        public string DecimalSeparator { get; set; }

        /// <summary>
        /// Gets or sets group separator for NumericTextBox.
        /// </summary>
        public string GroupSeparator { get; set; }

        /// <summary>
        /// Gets or sets negative sign for NumericTextBox.
        /// </summary>
        public string NegativeSign { get; set; }

        /// <summary>
        /// Gets or sets negative pattern for NumericTextBox.
        /// </summary>
        public int NegativePattern { get; set; }

        /// <summary>
        /// Gets or sets group sizes for NumericTextBox.
        /// </summary>
        public int[] GroupSizes { get; set; }

        /// <summary>
        /// Gets or sets whether to prevent invalid input for NumericTextBox.
        /// </summary>
        public bool ValidateOnType { get; set; }

        /// <summary>
        /// Gets or sets whether to enable the NumericTextBox RTL functionality.
        /// </summary>
        public bool RightToLeft { get; set; }

        /// <summary>
        /// Gets or sets the NumericTextBox is Enabled/Disabled.
        /// </summary>
        public bool Enable { get; set; }

        /// <summary>
        /// Get or Set the value of For Property.
        /// </summary>
        internal bool IsFor { get; set; }

        /// <summary>
        /// Gets or sets ReadOnly state of NumericTextbox.
        /// </summary>
        public bool ReadOnly { get; set; }
        #endregion

        /// <summary>
        /// Validates the NumericTextBox model properties.
        /// </summary>
        public void Validate()
        {
            // Validate fixes inconsistent settings in place rather than throwing. Every fix except
            // the Value adjustment also sets Error.
            if (this.IncrementStep > this.MaxValue)
            {
                this.Error = true;
                this.IncrementStep = 1;
            }

            // Both conditions test the same thing. When the range is inverted, it is widened to
            // the full double range rather than swapped.
            if (this.MaxValue < this.MinValue || this.MinValue > this.MaxValue)
            {
                this.Error = true;
                // MaxValue is assigned before MinValue. The MaxValue setter may lower Value, and
                // the range check that follows is then run against the widened range.
                this.MaxValue = Double.MaxValue;
                this.MinValue = Double.MinValue;
            }

            if (this.Value < this.MinValue || this.Value > this.MaxValue)
            {
                // With no lower bound set, an out-of-range value falls back to 0. Otherwise it is
                // moved to the minimum, which differs from the Value setter's plain 0.
                if (this.MinValue == Double.MinValue)
                    this.Value = 0;
                else
                    this.Value = this.MinValue;
            }

            if (this.Decimal < 0)
            {
                this.Error = true;
                this.Decimal = 0;
            }
            // This turns a null watermark into an empty string before rendering.
            if (string.IsNullOrEmpty(this.WaterMarkText))
                this.WaterMarkText = string.Empty;
        }

    }
}
