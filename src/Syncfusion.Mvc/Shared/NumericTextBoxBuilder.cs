using Syncfusion.Mvc.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Fluent builder: every setter writes straight into Model and returns this, so calls can be
    /// chained in any order and the last call for a property wins. Nothing is rendered until Render
    /// or ToString runs.
    /// </summary>
    public class NumericTextBoxBuilder : INumericTextBoxBuilder
    {
        /// <summary>
        /// Held per builder instance. RenderFor stores into the builder it returns and Render
        /// reads it back when Model.IsFor is set.
        /// </summary>
        MvcHtmlString textbox = null;
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="NumericTextBoxBuilder" /> class.
        /// </summary>
        /// <param name="name">The name of NumericTextBox.</param>
        /// <param name="htmlAttributes">The HTML attributes for NumericTextBox.</param>
        /// <param name="htmlHelper">An object of HtmlHelper for HTML rendering.</param>
        public NumericTextBoxBuilder(string name, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            Name = name;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            // The control name doubles as a ViewData key. A NumericTextBoxModel stored under that
            // key is reused as is, and the builder's setters then change that shared instance.
            var data = htmlHelper.ViewData.Eval(name);
            // Any other value under the name, or none, is ignored and a fresh model with
            // application-setting defaults is used instead. The null check is implied by the type
            // test, since 'is' is false for null.
            if (data != null && data is NumericTextBoxModel)
                Model = data as NumericTextBoxModel;
            else
                Model = new NumericTextBoxModel();
        }
        #endregion

        #region Interface Implementation

        /// <summary>
        /// Gets or sets the NumericTextBox model properties.
        /// </summary>
        /// <value>The model.</value>
        public NumericTextBoxModel Model { get; set; }

        /// <summary>
        /// Gets or sets the HtmlHelper for HTML rendering.
        /// </summary>
        /// <value>The HtmlHelper.</value>
        private HtmlHelper htmlHelper { get; set; }

        /// <summary>
        /// Gets or sets the HTML attributes.
        /// </summary>
        /// <value>The HTML attributes.</value>
        private IDictionary<string, object> htmlAttributes { get; set; }

        /// <summary>
        /// Gets or sets name for NumericTextBox.
        /// </summary>
        /// <value>The name.</value>
        private string Name { get; set; }

        /// <summary>
        /// Sets an AutoFormat property of NumericTextBox.
        /// </summary> 
        /// <param name="skin">Skin for NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining AutoFormat.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").AutoFormat(Skins.Metro).Render()</code></example>
        public INumericTextBoxBuilder AutoFormat(Skins skin)
        {
            // A later CustomCSS call resets AutoFormat to Skins.None when its value is non-empty,
            // so the skin set here does not survive that call.
            Model.AutoFormat = skin;
            return this;
        }

        /// <summary>
        /// Sets StrictMode property of NumericTextBox.
        /// </summary>
        /// <param name="mode">Sets/Gets the value, which prevents the user from 
        /// entering numbers out of MinValue and MaxValue range.</param>
        /// <example>This example illustrates defining StrictMode property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").StrictMode(true).Render() </code></example>
        /// <returns>NumericTextBox builder instance.</returns>
        public INumericTextBoxBuilder StrictMode(bool mode)
        {
            Model.StrictMode = mode;
            return this;
        }

        /// <summary>
        /// Adds the client-side FocusIn event which is triggered, when focus enters into this control.
        /// </summary>
        /// <param name="focusInHandler">Sets client side script for FocusIn event of NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates registering client side FocusIn event.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ClientSideFocusIn("FocusInHandler").Render() </code></example>
        public INumericTextBoxBuilder ClientSideFocusIn(string focusInHandler)
        {
            // Stored as given. The model defaults these handler names to an empty string, so
            // passing null here replaces that default with null.
            Model.ClientSideFocusIn = focusInHandler;
            return this;
        }

        /// <summary>
        /// Adds the client-side FocusOut event which is triggered, when focus gets out from this control.
        /// </summary>
        /// <param name="focusOutHandler">Sets client side script for FocusOut event of NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates registering client side FocusOutEvent.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ClientSideFocusOut("FocusOutHandler").Render() </code></example>
        public INumericTextBoxBuilder ClientSideFocusOut(string focusOutHandler)
        {
            Model.ClientSideFocusOut = focusOutHandler;
            return this;
        }

        /// <summary>
        /// Adds the client-side MouseOut event which is triggered, when mouse pointer is out from this control.
        /// </summary>
        /// <param name="mouseOutHandler">Sets client side script for MouseOut event of NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates registering client side MouseOutEvent.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ClientSideMouseOut("MouseOutHandler").Render() </code></example>
        public INumericTextBoxBuilder ClientSideMouseOut(string mouseOutHandler)
        {
            Model.ClientSideMouseOut = mouseOutHandler;
            return this;
        }

        /// <summary>
        /// Adds the client-side MouseOver event which is triggered, when mouse pointer is over this control.
        /// </summary>
        /// <param name="mouseOverHandler">Sets client side script for MouseOver event of NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates registering client side MouseOverEvent.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ClientSideMouseOver("MouseOverHandler").Render() </code></example>
        public INumericTextBoxBuilder ClientSideMouseOver(string mouseOverHandler)
        {
            Model.ClientSideMouseOver = mouseOverHandler;
            return this;
        }

        /// <summary>
        /// Registers the client side event which is triggered when value changes in NumericTextBox.
        /// </summary>
        /// <param name="valueChangeHandler">Sets client-side script for NumericTextBox ValueChange event.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates the registering client side Value Change event.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ClientSideValueChange("ValueChangeHandler").Render() </code></example>
        public INumericTextBoxBuilder ClientSideValueChange(string valueChangeHandler)
        {
            Model.ClientSideValueChange = valueChangeHandler;
            return this;
        }

        /// <summary>
        /// Registers the client side event which is triggered when key up event occurs.
        /// </summary>
        /// <param name="keyUpHandler">Sets client side script for NumericTextBox KeyUp event.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates registering client side KeyUpEvent.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ClientSideOnKeyUp("KeyUpHandler").Render() </code></example>
        public INumericTextBoxBuilder ClientSideOnKeyUp(string keyUpHandler)
        {
            Model.ClientSideOnKeyUp = keyUpHandler;
            return this;
        }

        /// <summary>
        /// Registers the client side event which is triggered when key press event occurs.
        /// </summary>
        /// <param name="keyPressHandler">Sets client-side script for NumericTextBox KeyPress event.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates registering client side KeyPressEvent.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ClientSideOnKeyPress("KeyPressHandler").Render() </code></example>
        public INumericTextBoxBuilder ClientSideOnKeyPress(string keyPressHandler)
        {
            Model.ClientSideOnKeyPress = keyPressHandler;
            return this;
        }

        /// <summary>
        /// Registers the client side event which is triggered when key down event occurs.
        /// </summary>
        /// <param name="keyDownHandler">Sets client side script for NumericTextBox KeyDown event.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates registering client side KeyDownEvent.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ClientSideOnKeyDown("KeyDownHandler").Render() </code></example>
        public INumericTextBoxBuilder ClientSideOnKeyDown(string keyDownHandler)
        {
            Model.ClientSideOnKeyDown = keyDownHandler;
            return this;
        }

        /// <summary>
        /// Sets custom CSS Class for NumericTextBox.
        /// </summary>
        /// <param name="cssClass">CSS Class for NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining CustomCSS.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").CustomCSS("CustomClass").Render() </code></example>
        public INumericTextBoxBuilder CustomCSS(string cssClass)
        {
            Model.CustomCSS = cssClass;
            return this;
        }

        /// <summary>
        /// Sets the value which is incremented or decremented by clicking the up or down button.
        /// </summary>
        /// <param name="incrementStep">Sets the increment value for NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining IncrementStep property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").IncrementStep(12).Render() </code></example>
        public INumericTextBoxBuilder IncrementStep(float incrementStep)
        {
            // No check against MaxValue happens here. The model only compares the two when
            // Validate runs.
            Model.IncrementStep = incrementStep;
            return this;
        }

        /// <summary>
        /// Sets the maximum Value for NumericTextBox.
        /// </summary>
        /// <param name="maxValue">Sets the maximum numeric value to be entered in NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining MaxValue property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").MaxValue(102).Render() </code></example>
        public INumericTextBoxBuilder MaxValue(double maxValue)
        {
            // Setting MaxValue clamps an existing Value above it down to the new maximum. The
            // order of calls therefore matters: Value(500).MaxValue(100) keeps 100, while
            // MaxValue(100).Value(500) stores 0.
            Model.MaxValue = maxValue;
            return this;
        }

        /// <summary>
        /// Sets the minimum Value for NumericTextBox.
        /// </summary>
        /// <param name="minValue">Sets the minimum numeric value to be entered in NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining MinValue property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").MinValue(0).Render() </code></example>
        public INumericTextBoxBuilder MinValue(double minValue)
        {
            // Unlike MaxValue, setting MinValue leaves an existing Value untouched even when it
            // now lies below the minimum. Only Value's own setter or Validate corrects it.
            Model.MinValue = minValue;
            return this;
        }

        /// <summary>
        /// Determines the decimal digits that should be displayed in Text box.
        /// </summary>
        /// <param name="decimalDigit">Gets or sets decimal setting for formatting NumericTextBox value.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining Decimal property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").Decimal(2).Render() </code></example>
        public INumericTextBoxBuilder Decimal(int decimalDigit)
        {
            // Negative counts are accepted here. They are reset to 0 only when Validate runs.
            Model.Decimal = decimalDigit;
            return this;
        }

        /// <summary>
        /// Sets the ShowSpinButton property for NumericTextBox.
        /// </summary>
        /// <param name="spinButton">Shows/hides the spin buttons.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining ShowSpinButton property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ShowSpinButton(true).Render() </code></example>
        public INumericTextBoxBuilder ShowSpinButton(bool spinButton)
        {
            Model.ShowSpinButton = spinButton;
            return this;
        }

        /// <summary>
        /// Sets the value for NumericTextBox.
        /// </summary>
        /// <param name="value">Numeric value to be displayed in numericTextBox.</param> 
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining Value property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").Value(123).Render() </code></example>
        public INumericTextBoxBuilder Value(double? value)
        {
            // Out-of-range values are not rejected. The model's Value setter silently stores 0
            // instead, so MinValue and MaxValue should be set before Value.
            Model.Value = value;
            return this;
        }

        /// <summary>
        /// Sets the water mark text for NumericTextBox.
        /// </summary>
        /// <param name="waterMarkText">WaterMark text.</param>
        /// <returns>Sets the text to be displayed when control is empty.</returns>
        /// <example>This example illustrates defining WaterMarkText property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").WaterMarkText("sample").Render() </code></example>
        public INumericTextBoxBuilder WaterMarkText(string waterMarkText)
        {
            Model.WaterMarkText = waterMarkText;
            return this;
        }

        /// <summary>
        /// Sets the width for NumericTextBox.
        /// </summary>
        /// <param name="width">Sets the width for the NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining Width property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").Width(Unit.Pixel(145)).Render() </code></example>
        public INumericTextBoxBuilder Width(Unit width)
        {
            Model.Width = width;
            return this;
        }

        /// <summary>
        /// Sets whether to apply error style for NumericTextBox.
        /// </summary>
        /// <param name="error">Sets the error state for NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining Error property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").Error(true).Render() </code></example>
        public INumericTextBoxBuilder Error(bool error)
        {
            Model.Error = error;
            return this;
        }

        /// <summary>
        /// Sets the text alignment of NumericTextBox value.
        /// </summary>
        /// <param name="TextAlign">Align NumericTextBox value.</param>   
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining TextAlign property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").TextAlign(TextAlign.Left).Render()</code></example>
        public INumericTextBoxBuilder TextAlign(TextAlign TextAlign)
        {
            Model.TextAlign = TextAlign;
            return this;
        }

        /// <summary>
        /// Enables keyboard operations for IncrementStep property.
        /// </summary>
        /// <param name="allowKeyboard">Enables/Disables the AllowKeyboard IncrementStep.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining AllowKeyboard IncrementStep.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").AllowKeyboard(false).Render()</code></example>
        public INumericTextBoxBuilder AllowKeyboard(bool allowKeyboard)
        {
            // This maps onto the model's AllowKeyBoard property, which has a different
            // capitalisation from this method's name.
            Model.AllowKeyBoard = allowKeyboard;
            return this;
        }

        /// <summary>
        /// Enables mouse operations for IncrementStep property.
        /// </summary>
        /// <param name="allowMouse">Enables/Disables the AllowMouse IncrementStep.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining AllowMouse IncrementStep property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").AllowMouse(false).Render()</code></example>
        public INumericTextBoxBuilder AllowMouse(bool allowMouse)
        {
            Model.AllowMouse = allowMouse;
            return this;
        }

        /// <summary>
        /// Sets the decimal separator for NumericTextBox.
        /// </summary>
        /// <param name="decimalSeparator">Character sequence that separates integral and fractional digits.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining NumberFormat.DecimalSeparator property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").DecimalSeparator(".").Render()</code></example>
        public INumericTextBoxBuilder DecimalSeparator(string decimalSeparator)
        {
            Model.DecimalSeparator = decimalSeparator;
            return this;
        }

        /// <summary>
        /// Sets the group separator for NumericTextBox.
        /// </summary>
        /// <param name="groupSeparator">Character sequence that separates integral digits in groups.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining NumberFormat.GroupSeparator property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").GroupSeparator(",").Render()</code></example>
        public INumericTextBoxBuilder GroupSeparator(string groupSeparator)
        {
            Model.GroupSeparator = groupSeparator;
            return this;
        }

        /// <summary>
        /// Sets the negative sign for NumericTextBox.
        /// </summary>
        /// <param name="negativeSign">Character sequence to indicate negative number.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining NumberFormat.NegativeSign property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").NegativeSign("&lt;").Render()</code></example>
        public INumericTextBoxBuilder NegativeSign(string negativeSign)
        {
            Model.NegativeSign = negativeSign;
            return this;

        }

        /// <summary>
        /// Sets the negative pattern for NumericTextBox.
        /// </summary>
        /// <param name="negativePattern">Pattern to format negative number.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining NumberFormat.NegativePattern property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").NegativePattern(2).Render()</code></example>
        public INumericTextBoxBuilder NegativePattern(int negativePattern)
        {
            Model.NegativePattern = negativePattern;
            return this;
        }

        /// <summary>
        /// Sets the group sizes for NumericTextBox.
        /// </summary>
        /// <param name="groupSizes">Integral group sizes settings.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining the NumberFormat.GroupSizes property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").GroupSizes(new int[]{2}).Render()</code></example>
        public INumericTextBoxBuilder GroupSizes(int[] groupSizes)
        {
            // The array reference is stored, not copied, so changing the caller's array afterwards
            // also changes the model.
            Model.GroupSizes = groupSizes;
            return this;
        }

        /// <summary>
        /// Sets whether to prevent invalid input for NumericTextBox.
        /// </summary>
        /// <param name="validateOnType">Prevent invalid input for NumericTextBox if it is true.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining ValidateOnType property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").ValidateOnType(true).Render()</code></example>
        public INumericTextBoxBuilder ValidateOnType(bool validateOnType)
        {
            Model.ValidateOnType = validateOnType;
            return this;
        }

        /// <summary>
        /// Enables/Disables the NumericTextBox RTL functionality.
        /// </summary>
        /// <param name="rightToLeft">Enables the RightToLeft functionality if it set to true.</param>
        /// <returns>Numeric TextBox builder instance.</returns>
        /// <example>This example illustrates defining RightToLeft property.
        /// <code>@Html.Syncfusion().NumericTextBox("Numeric1").RightToLeft(true).Render() </code></example>
        public INumericTextBoxBuilder RightToLeft(bool rightToLeft)
        {
            Model.RightToLeft = rightToLeft;
            return this;
        }

        /// <summary>
        /// Sets the NumericTextBox is Enabled/Disabled.
        /// </summary>
        /// <param name="enable">Sets the enable state for NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining Enable property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").Enable(true).Render() </code></example>
        public INumericTextBoxBuilder Enable(bool enable)
        {
            Model.Enable = enable;
            return this;
        }

        /// <summary>
        /// Sets the height for NumericTextBox.
        /// </summary>
        /// <param name="height">Sets the height for the NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining Height property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").Height(Unit.Pixel(10)).Render() </code></example>
        public INumericTextBoxBuilder Height(Unit height)
        {
            Model.Height = height;
            return this;
        }

        /// <summary>
        /// Sets the ReadOnly state of NumericTextBox.
        /// </summary>
        /// <param name="read">Sets the read only state for NumericTextBox.</param>
        /// <returns>NumericTextBox builder instance.</returns>
        /// <example>This example illustrates defining ReadOnly property.
        /// <code> @Html.Syncfusion().NumericTextBox("Numeric1").ReadOnly(true).Render() </code></example>
        public INumericTextBoxBuilder ReadOnly(bool read)
        {
            Model.ReadOnly = read;
            return this;
        }
        #endregion


        #region Render


        /// <summary>
        /// Renders html code for NumericTextBox.
        /// </summary>
        public void Render()
        {
            // IsFor selects the strongly typed path, which wraps markup stored earlier through
            // RenderFor in the instance field, instead of building the input from Name.
            if (Model.IsFor)
            {
                // This local hides the instance field of the same name, which is why the field is
                // qualified with this on the next lines.
                NumericTextBox textbox = new NumericTextBox(Name, Model, this.htmlAttributes, this.htmlHelper);
                string s = string.Empty;
                // On AJAX requests the pending script is appended to the markup, presumably
                // because a partial response has no later point where page scripts are emitted.
                // Full page requests leave the scripts to be written elsewhere.
                if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())  
                    s = textbox.RenderFor(this.textbox) + htmlHelper.Syncfusion().ScriptManager().GetRenderScript();    
                
                else
                    s = textbox.RenderFor(this.textbox);  
              StringHelper.WriteTo(htmlHelper, s);
            }
            else
            {
                // Plain path: the markup is produced from Name, Model and the attribute dictionary
                // alone.
                NumericTextBox textbox = new NumericTextBox(Name, Model, this.htmlAttributes, this.htmlHelper);
                string s = string.Empty;
                if (this.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())   
                    s = textbox.Render() +  htmlHelper.Syncfusion().ScriptManager().GetRenderScript();    
                else
                    s = textbox.Render();
                StringHelper.WriteTo(this.htmlHelper, s);
            }
        }

        /// <summary>
        /// Renders the For property.
        /// </summary>
        /// <param name="textboxfor">For Property To Be Rendered.</param>
        /// <param name="controlbuilder">NumericTextBox Builder.</param>
        /// <returns>NumericTextBox Builder.</returns>
        public NumericTextBoxBuilder RenderFor(MvcHtmlString textboxfor, NumericTextBoxBuilder controlbuilder)
        {
            // Only stores the markup in the given builder's field and returns that builder. The markup
            // is used only by a later Render while Model.IsFor is true.
            (controlbuilder ?? this).textbox = textboxfor;
            return controlbuilder;
        }

        /// <summary>
        /// Renders the Mvc control.
        /// </summary>
        /// <returns>The string that renders the Mvc control.</returns>
        public override string ToString()
        {
            // Writing happens as a side effect through StringHelper.WriteTo, so Razor prints
            // nothing extra for this call. A second ToString call or an explicit Render writes the
            // control twice.
            Render();
            return null;
        }

        #endregion 
    }
}
