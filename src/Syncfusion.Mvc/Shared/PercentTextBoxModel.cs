using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared.Common;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Mvc.Shared
{
    #region Class-Percenttextbox

    /// <summary>
    /// Width is excluded from model binding, so a posted form never changes it and it keeps the
    /// value set in code or the constructor default.
    /// </summary>
    [BindAttribute(Exclude = "Width")]
    public class PercentTextBoxModel
    {
       
        #region Private Members
        // A String constant for Maximum error 
        private const string maxError = "Percent Textbox maximum value {0} cannot be less than minimum value {1}.";
        // A String constant for Minimum error 
        private const string minError = "Percent Textbox minimum value {0} cannot be greater than maximum value {1}.";
        // A String constant for step error 
        private const string stepError = "{0} is an invalid increment step value";
        // A String constant for value error 
        private const string valueError = "Value {0} should be between maxmium value and minimum value.";
        // A String constant for value error 
        private const string negativeError = "{0} is negative. Decimal value can't be negative.";
        // Private variable for double value
        private double minValue = 0;
        /// <summary>
        /// Defaults give a 0 to 100 range until MinValue or MaxValue is set.
        /// </summary>
        private double maxValue = 100;
        private double? percentValue;
        private string _customCSS;
        private string cssClass = string.Empty;
        private bool enable;
        private bool readOnly;
        #endregion

        /// <summary>
        /// Gets or sets whether the textbox is enabled.
        /// </summary>
        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; }
        }

       #region Frequently Used Properties

        /// <summary>
        /// Value constructor of percent textbox class.
        /// </summary>
        /// <param name="value">Specifies the value to show in textbox control.</param>
        public PercentTextBoxModel(double value)
            : this()
        {
            this.Value = value;
        }

	   #endregion

        #region Advanced Properties

        /// <summary>
        /// Gets or sets the property autoformat.
        /// </summary>
        public Skins AutoFormat { get; set; }

        /// <summary>
        /// Gets or sets the client side event handler for onfocus in event.
        /// </summary>
        public string ClientSideFocusIn { get; set; }

        /// <summary>
        /// Gets or sets the client side event handler for onfocus out event.
        /// </summary>
        public string ClientSideFocusOut { get; set; }

        /// <summary>
        /// Gets or sets the client side event handler For onmouseout event.
        /// </summary>
        public string ClientSideMouseOut { get; set; }

        /// <summary>
        /// Gets or sets the client side event handler for onmouseover event.
        /// </summary>
        public string ClientSideMouseOver { get; set; }
        
        /// <summary>
        /// Gets or sets the IsInitialRendered value to un-trigger valueChange
        /// event when rendering Percent Textbox control.
        /// </summary>
        public bool IsInitialRendered { get; set; }

        /// <summary>
        /// Gets or sets the client side event handler For onvaluechange event.
        /// </summary>
        public string ClientSideValueChange { get; set; }

        /// <summary>
        /// Gets or sets the client side event handler For onKeyUp event.
        /// </summary>
        public string ClientSideOnKeyUp { get; set; }

        /// <summary>
        /// Gets or sets the client side event handler for onkeydown event.
        /// </summary>
        public string ClientSideOnKeyDown { get; set; }

        /// <summary>
        /// Gets or sets the client side event handler for onkeypress event.
        /// </summary>
        public string ClientSideOnKeyPress { get; set; }

        /// <summary>
        /// Gets or sets the custom style sheet class for the percent textbox.
        /// </summary>
        public string CustomCSS
        {
            get
            {
                return _customCSS;
            }
            set
            {
                _customCSS = value;
                // A non-empty custom class turns the skin off; an empty or null class leaves the
                // current skin.
                if (!string.IsNullOrEmpty(_customCSS))
                {
                    AutoFormat = Skins.None;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Increment and Decrement step value for percent textbox.
        /// </summary>
        public float IncrementStep { get; set; }

        /// <summary>
        /// Gets or sets the number of decimal digits after decimal point for percent textbox.
        /// </summary>
        public int Decimal { get; set; }

        /// <summary>
        /// Gets or sets the maximum value that value can have in this control.
        /// </summary>
        public double MaxValue
        {
            get
            {
                return maxValue;
            }
            set
            {
                maxValue = value;

                // A null Value compares false, so a missing value stays null and is not set to the
                // new maximum.
                if (Value > value)
                    Value = value;

            }
        }

        /// <summary>
        /// Gets or sets the minimum value that value can have in this control.
        /// </summary>
        public double MinValue
        {
            get
            {
                return minValue;
            }
            set
            {
                minValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the property ShowSpinButton for percent textbox.
        /// </summary>
        public bool ShowSpinButton { get; set; }

        /// <summary>
        /// Gets or sets the value to show in textbox control.
        /// </summary>
        public double? Value
        {
            get
            {
                return percentValue;
            }
            set
            {
                // Below the minimum becomes 0 rather than the minimum, so with MinValue 10 a value
                // of 5 is stored as 0, which is still out of range until Validate moves it to 10.
                // A null value compares false and is kept.
                if (value < MinValue)
                    this.percentValue = 0;
                else
                    this.percentValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the property water mark text to percent Textbox.
        /// </summary>
        public string WaterMarkText { get; set; }

        /// <summary>
        /// Gets or sets the height of the percent textbox.
        /// </summary>
        public Unit Height { get; set; }

        /// <summary>
        /// Gets or sets the width of the percent textbox.
        /// </summary>
        public Unit Width { get; set; }

        /// <summary>
        /// Gets or sets the error message for the textbox.
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// Gets or sets StrictMode value if percent textbox have exact value controls goes into validation to get exact value.
        /// </summary>
        public bool StrictMode { get; set; }

        /// <summary>
        /// Gets or sets the text alignment for the textbox.
        /// </summary>
        public TextAlign TextAlign { get; set; }

        /// <summary>
        /// Gets or sets whether to allow keyboard input from the user or not.
        /// </summary>
        public bool AllowKeyBoard { get; set; }

        /// <summary>
        /// Gets or sets whether to allow mouse from the user or not.
        /// </summary>
        public bool AllowMouse { get; set; }

        /// <summary>
        /// Gets or sets the symbol used to represent percent,which is typically "%" 
        /// </summary>
        public string PercentSymbol { get; set; }

        /// <summary>
        /// Gets or sets whether percent value can be validated on typing.
        /// </summary>
        public bool ValidateOnType { get; set; }

        /// <summary>
        /// Gets or sets if textbox should be rendered right to left.
        /// </summary>
        public bool RightToLeft { get; set; }

        internal bool IsFor { get; set; }
        #endregion      

        #region Constructor
        /// <summary>
        /// Initalize the instance of percent textbox class.
        /// </summary>
        public PercentTextBoxModel()
        {
            ClientSideFocusIn = string.Empty;
            ClientSideFocusOut = string.Empty;
            ClientSideMouseOut = string.Empty;
            ClientSideMouseOver = string.Empty;
            ClientSideValueChange = string.Empty;
            ClientSideOnKeyUp = string.Empty;
            ClientSideOnKeyDown = string.Empty;
            ClientSideOnKeyPress = string.Empty;
            ShowSpinButton = true;
            WaterMarkText = string.Empty;
            Error = false;
            this.StrictMode = true;
            // Reads skin settings from app configuration on every construction; "Skin" is read
            // without a key check, unlike "CustomCSS".
            Dictionary<string, object> skin = Common.Utils.ReadAppSettings();
            // CustomCSS is applied after AutoFormat, so a non-empty CustomCSS sets Skins.None over
            // the configured skin.
            AutoFormat = (Skins)skin["Skin"];
            if (skin.Keys.Contains("CustomCSS"))
                this.CustomCSS = skin["CustomCSS"].ToString();
            IncrementStep = 1;
            Decimal = 2;
            Width = Unit.Pixel(143);
            AllowKeyBoard = true;
            AllowMouse = true;
            Enable = true;
        }

        #endregion      

        #region Methods

        /// <summary>
        /// Validate all the properties of Percent Textbox control.
        /// </summary>
        internal void Validate()
        {
            // The step is checked against the maximum before the range itself is repaired, so it
            // is compared with the maximum as set, not as corrected.
            if (IncrementStep > MaxValue)
            {
                Error = true;
                IncrementStep = 1;
            }
            // Both tests check the same condition. On an inverted range both limits go back to
            // 0..100; MaxValue is set first, so its setter may clamp Value to 100 before the range
            // check below.
            if (MaxValue < MinValue || MinValue > MaxValue)
            {
                Error = true;
                this.MaxValue = 100;
                this.MinValue = 0;
            }

            // A null Value fails both comparisons and is left null.
            if (Value < MinValue || Value > MaxValue)
            {
                // With no usable lower limit, an out-of-range value goes to 0 instead of
                // double.MinValue; otherwise it is pulled to the minimum, even when it was above
                // the maximum.
                if (this.MinValue == double.MinValue)
                    Value = 0;
                else
                    Value = this.MinValue;
            }
            if (Decimal < 0)
            {
                Error = true;
                Decimal = 0;
            }
            // Replaces a null watermark with an empty string so rendering never sees null.
            if (string.IsNullOrEmpty(WaterMarkText))
                WaterMarkText = string.Empty;
        }

        #endregion
    }
    #endregion
}
