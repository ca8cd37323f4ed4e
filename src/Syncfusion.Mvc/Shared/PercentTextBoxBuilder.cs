using Syncfusion.Mvc.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI;
using Syncfusion.Mvc.Shared.Common;
using System.Web.UI.WebControls;

namespace Syncfusion.Mvc.Shared
{
    #region Class-PercentTextboxBuilder
    /// <summary>
    /// PercentTextBoxBuilder class describes the fluent/Chaining methods for PercentTextBox control.
    /// </summary>
    public class PercentTextBoxBuilder : IPercentTextBoxBuilder
    {
        #region Private Members

        // A Model object for PercentTextbox control.
        private PercentTextBoxModel percentModel;
        // An object for MVC HtmlHelper class.
        private HtmlHelper htmlHelper;
        // An object of IDictionary interface containing html elements.
        private IDictionary<string, object> htmlAttributes;
        // A string object.
        private string Name;

        #endregion

        #region Constructor

        /// <summary>
        /// PercentTextBoxBuilder Constructor.
        /// </summary>
        /// <param name="name">A string represents name.</param>
        /// <param name="htmlAttributes">An object of IDictionary interface containing html elements.</param>
        /// <param name="htmlHelper">An object for MVC HtmlHelper class.</param>
        public PercentTextBoxBuilder(string name, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            // The name is kept as given and is used both to look up view data and as the rendered
            // control's name, so it must match the model key in ViewData.
            this.Name = name;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            // ViewData.Eval resolves the name against ViewData and the view model; only a
            // PercentTextBoxModel found there is reused, so settings prepared in the controller
            // carry through, and anything else, including null, falls back to a fresh model with
            // configured defaults.
            var viewdata = htmlHelper.ViewData.Eval(name);
            if (viewdata != null && viewdata is PercentTextBoxModel)
                this.Model = viewdata as PercentTextBoxModel;
            else
                this.Model = new PercentTextBoxModel();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets an object of PercentTextBoxModel class.
        /// </summary>
        public PercentTextBoxModel Model
        {
            get
            {
                return percentModel;
            }
            set
            {
                percentModel = value;
            }
        }

        /// <summary>
        /// Sets Autoformat skin renders the textbox with different colors based on the skin selected.
        /// </summary>
        /// <param name="skin">Skins enum specify which color skin to be applied in Percent Textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder AutoFormat(Skins skin)
        {
            // A later CustomCSS call with a non-empty class resets AutoFormat to Skins.None, so
            // the last of the two calls decides the look.
            Model.AutoFormat = skin;
            return this;
        }

        /// <summary>
        /// This method is used to validate the value based on the percent textbox attributes.
        /// </summary>
        /// <param name="mode">Boolean value if percent textbox have exact value controls goes into validation to get exact value.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder StrictMode(bool mode)
        {
            Model.StrictMode = mode;
            return this;
        }

        /// <summary>
        /// Sets Client side onfocusin handler.
        /// </summary>
        /// <param name="focusInHandler">Specifies the client side event handler for onfocus in event.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ClientSideFocusIn(string focusInHandler)
        {
            Model.ClientSideFocusIn = focusInHandler;
            return this;
        }

        /// <summary>
        /// Sets Client side onfocusout handler.
        /// </summary>
        /// <param name="focusOutHandler">Specifies the client side event handler for onfocus out event.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ClientSideFocusOut(string focusOutHandler)
        {
            Model.ClientSideFocusOut = focusOutHandler;
            return this;
        }

        /// <summary>
        /// Sets Client side onmouseout handler.
        /// </summary>
        /// <param name="mouseOutHandler">Specifies the client side event handler for onmouseout event.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ClientSideMouseOut(string mouseOutHandler)
        {
            Model.ClientSideMouseOut = mouseOutHandler;
            return this;
        }

        /// <summary>
        /// Sets Client side mouseover handler.
        /// </summary>
        /// <param name="mouseOverHandler">Specifies the client side event handler for onmouseover event.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ClientSideMouseOver(string mouseOverHandler)
        {
            Model.ClientSideMouseOver = mouseOverHandler;
            return this;
        }

        /// <summary>
        /// Sets Client side valuechanged handler.
        /// </summary>
        /// <param name="valueChangeHandler">Specifies the client side event handler for valuechanged event.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ClientSideValueChange(string valueChangeHandler)
        {
            Model.ClientSideValueChange = valueChangeHandler;
            return this;
        }

        /// <summary>
        /// Sets Client side onkeyup handler.
        /// </summary>
        /// <param name="keyUpHandler">Specifies the client side event handler for onkeyup event.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ClientSideOnKeyUp(string keyUpHandler)
        {
            Model.ClientSideOnKeyUp = keyUpHandler;
            return this;
        }

        /// <summary>
        /// Sets Client side onKeyDown handler.
        /// </summary>
        /// <param name="keyDownHandler">Specifies the client side event handler for onkeydown event.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ClientSideOnKeyDown(string keyDownHandler)
        {
            Model.ClientSideOnKeyDown = keyDownHandler;
            return this;
        }

        /// <summary>
        /// Sets Client side Onkeypress handler.
        /// </summary>
        /// <param name="keyPressHandler">Specifies the client side event handler for onkeypress event.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ClientSideOnKeyPress(string keyPressHandler)
        {
            Model.ClientSideOnKeyPress = keyPressHandler;
            return this;
        }

        /// <summary>
        /// Sets CustomCSS for percent textbox.
        /// </summary>
        /// <param name="cssClass">Specifies the custom style sheet class for the percent textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder CustomCSS(string cssClass)
        {
            Model.CustomCSS = cssClass;
            return this;
        }

        /// <summary>
        /// Sets Incremental Step value for step up and step down
        /// </summary>
        /// <param name="incrementStep">Specifies Increment and Decrement step value for percent textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder IncrementStep(float incrementStep)
        {
            // The step is not checked here; Validate resets it to 1 when it exceeds MaxValue.
            Model.IncrementStep = incrementStep;
            return this;
        }

        /// <summary>
        /// Sets Maximum value that value can have in this control.
        /// </summary>
        /// <param name="maxValue">Specifies Maximum value that value can have in this control.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder MaxValue(double maxValue)
        {
            // Setting the maximum also clamps the current value down to it, so MaxValue(50) after
            // Value(80) leaves the value at 50, while Value(80) after MaxValue(50) keeps 80 until
            // Validate runs.
            Model.MaxValue = maxValue;
            return this;
        }

        /// <summary>
        /// Sets Miminum value that value can have in this control.
        /// </summary>
        /// <param name="minValue">Specifies Miminum value that value can have in this control.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder MinValue(double minValue)
        {
            // Setting the minimum does not touch the current value, so calling MinValue before
            // Value matters: Value treats anything below the minimum then in force as out of
            // range.
            Model.MinValue = minValue;
            return this;
        }

        /// <summary>
        /// Sets Number of decimal digits after decimal point.
        /// </summary>
        /// <param name="decimalDigit">Specifies Number of decimal digits after decimal point for percent textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder Decimal(int decimalDigit)
        {
            // Negative counts are accepted here and reset to 0 by Validate.
            Model.Decimal = decimalDigit;
            return this;
        }

        /// <summary>
        /// Sets Step up and Step down buttons in Percent Textbox..
        /// </summary>
        /// <param name="spinButton">Specifies whether to show or hide Spin Buttons in Percent Textbox control.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ShowSpinButton(bool spinButton)
        {
            Model.ShowSpinButton = spinButton;
            return this;
        }

        /// <summary>
        /// Sets Value to Percent textbox control.
        /// </summary>
        /// <param name="value">Specifies the value to show in textbox control.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder Value(Nullable<double> value)
        {
            // The model setter stores 0, not the minimum, for a value below the current minimum; a
            // null value is stored as null.
            Model.Value = value;
            return this;
        }

        /// <summary>
        /// Sets water mark text to percent Textbox.
        /// </summary>
        /// <param name="waterMarkText">Specifies the water mark text to percent Textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder WaterMarkText(string waterMarkText)
        {
            Model.WaterMarkText = waterMarkText;
            return this;
        }

        /// <summary>
        /// Sets Width for the PercentTextbox.
        /// </summary>
        /// <param name="width">Width of the percent textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder Width(Unit width)
        {
            Model.Width = width;
            return this;
        }

        /// <summary>
        /// Sets Error for Percenttextbox.
        /// </summary>
        /// <param name="error">Specifies error message for the textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder Error(bool error)
        {
            Model.Error = error;
            return this;
        }

        /// <summary>
        /// Sets Text alignment for the textbox.
        /// </summary>
        /// <param name="TextAlign">Specifies the text alignment for the textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder TextAlign(TextAlign TextAlign)
        {
            Model.TextAlign = TextAlign;
            return this;
        }

        /// <summary>
        /// Sets textbox to accept keyboard input from the user or not.
        /// </summary>
        /// <param name="allowKeyboard">Whether to allow keyboard input from the user or not.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder AllowKeyboard(bool allowKeyboard)
        {
            Model.AllowKeyBoard = allowKeyboard;
            return this;
        }

        /// <summary>
        /// Sets textbox to accept text from mouse.
        /// </summary>
        /// <param name="allowMouse">Whether to allow mouse input from the user or not.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder AllowMouse(bool allowMouse)
        {
            Model.AllowMouse = allowMouse;
            return this;
        }

        /// <summary>
        /// Sets PercentSymbol for the textbox.
        /// </summary>
        /// <param name="percentSymbol">Specifies the symbol used to represent percent,which is typically "%" </param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder PercentSymbol(string percentSymbol)
        {
            Model.PercentSymbol = percentSymbol;
            return this;
        }

        /// <summary>
        /// Sets the percent textbox to validate the value on typing.
        /// </summary>
        /// <param name="validateOnType">Specifies to weather percent value can be validated on typing.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ValidateOnType(bool validateOnType)
        {
            Model.ValidateOnType = validateOnType;
            return this;
        }

        /// <summary>
        /// Sets to render the percent textbox in Right to left mode.
        /// </summary>
        /// <param name="rightToLeft">Specifies to whether to render the percent textbox in Right to left mode or not</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder RightToLeft(bool rightToLeft)
        {
            Model.RightToLeft = rightToLeft;
            return this;
        }

        /// <summary>
        /// Sets Height for the PercentTextbox.
        /// </summary>
        /// <param name="height">Height of the percent textbox.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder Height(Unit height)
        {
            Model.Height = height;
            return this;
        }

        /// <summary>
        /// Sets ReadOnly for PercentTextbox.
        /// </summary>
        /// <param name="read">Sets Textbox Readable state.</param>
        /// <returns>Builder object.</returns>
        public IPercentTextBoxBuilder ReadOnly(bool read)
        {
            Model.ReadOnly = read;
            return this;
        }

        /// <summary>
        /// Sets Textbox Enable state.
        /// </summary>
        /// <param name="enable">Textbox editabe or not.</param>
        /// <returns>Builder object</returns>
        public IPercentTextBoxBuilder Enable(bool enable)
        {
            Model.Enable = enable;
            return this;
        }
        /// <summary>
        /// Internal method to render the Percent Textbox markup in Razor page as you invoke the builder with Razor tags.
        /// </summary>
        public void Render()
        {
            // A new control object is built from the current model each time, so every builder
            // call made before this point is reflected in the output.
            PercentTextBox percent = new PercentTextBox(Name, Model, htmlAttributes, htmlHelper);

            string renderptb = string.Empty;

            // On an AJAX request the page's script manager does not run again, so the control's
            // startup script is appended to the markup here; on a full request it is left to the
            // page-level script rendering.
            if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                renderptb = percent.Render() + MvcStaticResourceManagerHelper.ScriptManager(htmlHelper.Syncfusion()).GetRenderScript();
            else
                renderptb = percent.Render();

            // The markup is written straight to the response, not returned as a string.
            StringHelper.WriteTo(htmlHelper, renderptb);
        }
        /// <summary>
        /// This field belongs to one builder; the textbox stored by RenderFor is what ToString
        /// on that builder will use.
        /// </summary>
        private MvcHtmlString textbox = null;


        /// <summary>
        /// RenderFor stores the model textbox to render with the percent textbox.
        /// </summary>
        /// <param name="textboxfor">Specifies the model textbox for percent textbox</param>
        /// <param name="controlbuilder">Specifies the controlbuilder</param>
        /// <returns>Percent textbox Builder class</returns>
        public PercentTextBoxBuilder RenderFor(MvcHtmlString textboxfor, PercentTextBoxBuilder controlbuilder)
        {
            // Only stores the textbox and hands back the given builder; nothing is rendered until
            // ToString runs.
            textbox = textboxfor; 
            if (controlbuilder != null)
                controlbuilder.textbox = textboxfor;
            return controlbuilder;
        }
        /// <summary>
        /// Internal method to render the Percent Textbox markup in Razor page as you invoke the builder with Razor tags.
        /// </summary>
        /// <returns>Null</returns>
        public override string ToString()
        {
            // The IsFor path wraps the textbox stored by RenderFor; otherwise the plain Render
            // path builds its own input.
            if (Model.IsFor)
            {
                PercentTextBox percent = new PercentTextBox(Name, Model, htmlAttributes, htmlHelper);

                string renderptb = string.Empty;
                // Same AJAX rule as Render: the startup script is appended because no later
                // page-level script pass will emit it.
                if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                    renderptb = percent.RenderFor(textbox) + MvcStaticResourceManagerHelper.ScriptManager(htmlHelper.Syncfusion()).GetRenderScript();
                else
                    renderptb = percent.RenderFor(textbox);

                StringHelper.WriteTo(htmlHelper, renderptb);
            }
            else
                Render();

             // Output has already been written to the response, so null is returned to keep Razor
             // from writing anything more.
             return null;
        }

        #endregion
    }
    #endregion


}
