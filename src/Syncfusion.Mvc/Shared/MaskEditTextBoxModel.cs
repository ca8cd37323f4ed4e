using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared.Common;
namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Settings for a masked input box. Defaults come from application settings in the same way as
    /// for the numeric model, but there are no range checks or Validate method.
    /// </summary>
    public class MaskEditTextBoxModel
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MaskEditTextBoxModel" /> class.
        /// </summary>
        public MaskEditTextBoxModel()
        {
            this.ClientSideFocusIn = string.Empty;
            this.ClientSideFocusOut = string.Empty;
            this.ClientSideMouseOut = string.Empty;
            this.ClientSideMouseOver = string.Empty;
            this.ClientSideValueChange = string.Empty;
            this.ClientSideOnKeyUp = string.Empty;
            this.ClientSideOnKeyDown = string.Empty;
            this.ClientSideOnKeyPress = string.Empty;
            this.WaterMarkText = string.Empty;
            // Value and Mask start as empty strings and the handlers as empty strings, so
            // renderers see no nulls unless a caller assigns null.
            this.Value = "";
            this.Mask = "";
            // The "Skin" entry is required here as well. A missing key throws while the model is
            // being constructed.
            var models = Syncfusion.Mvc.Shared.Common.Utils.ReadAppSettings();
            this.AutoFormat = (Skins)models["Skin"];
            // Assigned after the skin, so a non-empty CustomCSS wins through the reset to
            // Skins.None that its setter performs.
            if (models.Keys.Contains("CustomCSS"))
                this.CustomCSS = models["CustomCSS"].ToString();
            this.Error = false;
            this.BindingMode = BindingModes.StrippedValue;
            HidePromptOnLeave = false;
        }

        #endregion

        #region constructor with parameters

        /// <summary>
        /// Initializes a new instance of the <see cref="MaskEditTextBoxModel" /> class.
        /// </summary>
        /// <param name="value">The Input Value.</param> 
        /// <param name="mask">The Mask for Input value.</param>
        public MaskEditTextBoxModel(string value, string mask)
            : this()
        {
            // Mask is set before Value, but Value is stored without any check against the mask.
            this.Mask = mask;
            this.Value = value;

        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets Skin for MaskEditTextBox.
        /// </summary>
        public Skins AutoFormat { get; set; }

        /// <summary>
        /// Gets or sets BindingMode for MaskEditTextBox in Unobtrusive validation.
        /// </summary>
        public BindingModes BindingMode { get; set; }

        /// <summary>
        /// Gets or sets the error state for MaskEditTextBox.
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// Gets or sets the value of IsInitialRendered
        /// </summary>
        public bool IsInitialRendered { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when FocusIn event is triggered.
        /// </summary>
        public string ClientSideFocusIn { get; set; }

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
        /// Gets or sets client-side script to invoke when value changes in MaskEditTextBox.
        /// </summary>  
        public string ClientSideValueChange { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when KeyUp event is triggered in MaskEditTextBox.
        /// </summary>
        public string ClientSideOnKeyUp { get; set; }

        /// <summary>
        /// Gets or sets client-side script to invoke when KeyDown event is triggered in MaskEditTextBox.
        /// </summary> 
        public string ClientSideOnKeyDown { get; set; }


        /// <summary>
        /// Gets or sets client-side script to invoke when KeyPress event is triggered in MaskEditTextBox.
        /// </summary>
        public string ClientSideOnKeyPress { get; set; }

        private string _customCSS;
        /// <summary>
        /// Gets or sets the CSS class for MaskEditTextBox.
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
                this._customCSS = value;
                // A non-empty custom class turns the skin off. Clearing it again does not bring
                // the previous skin back.
                if (!string.IsNullOrEmpty(this._customCSS))
                {
                    this.AutoFormat = Skins.None;
                }
            }
        }
        /// <summary>
        /// Gets or sets the Mask value for MaskEditTextBox.
        /// </summary>
        public string Mask { get; set; }

        /// <summary>
        /// Gets or sets the Input value for MaskEditTextBox.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Gets or sets the text to be displayed when control is empty.
        /// </summary>
        public string WaterMarkText { get; set; }

        /// <summary>
        /// Gets or sets the height for the MaskEditTextBox.
        /// </summary>
        public Unit Height { get; set; }

        /// <summary>
        /// Gets or sets the width for the MaskEditTextBox.
        /// </summary>
        public Unit Width { get; set; }

        /// <summary>
        /// Gets or sets the custom character for MaskEditTextBox.
        /// </summary>
        public string CustomChar { get; set; }

        /// <summary>
        /// Gets or sets the input mode for MaskEditTextBox.
        /// </summary>
        public InputMode InputMode { get; set; }

        /// <summary>
        /// Gets or sets the text alignment of MaskEditTextBox value.
        /// </summary>
        public TextAlign TextAlign { get; set; }

        /// <summary>
        /// Get or Set the value of For Property.
        /// </summary>
        internal bool IsFor { get; set; }

        /// <summary>
        /// Gets or sets hiding of prompt text on leave
        /// </summary>
        public bool HidePromptOnLeave { get; set; }
        #endregion
    }
}
