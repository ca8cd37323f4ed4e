using Syncfusion.Mvc.Tools;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Builder class for MaskEditTextBox
    /// </summary>
    public class MaskEditTextBoxBuilder : IMaskEditTextBoxBuilder
    {
        #region Properties

        /// <summary>
        /// Gets or sets the instance of the MaskEditTextBox
        /// </summary>
        /// <value>The instance of the MaskEditTextBox class with the properties set.</value>
        public MaskEditTextBoxModel Model { get; set; }

        /// <summary>
        /// Gets the Html helper
        /// </summary>
        private HtmlHelper htmlHelper { get; set; }
        /// <summary>
        /// Gets the Html attributes
        /// </summary>
        private IDictionary<String, object> htmlAttributes { get; set; }
        /// <summary>
        /// Gets the Name of the control
        /// </summary>
        private string Name { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// MaskEditTextBoxBuilder class Constructor
        /// </summary>
        /// <param name="name">MaskEditTextBox's Id.</param>
        /// <param name="htmlAttributes">The Html attributes</param>
        /// <param name="htmlHelper">An object of HtmlHelper.</param>
        public MaskEditTextBoxBuilder(string name, IDictionary<String, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            // The name is kept both as the element id for rendering and as the key used to look up
            // an existing model in view data.
            this.Name = name;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            // ViewData.Eval searches view data and the view model by this name, so a preset
            // MaskEditTextBoxModel under the same key is picked up.
            var value = htmlHelper.ViewData.Eval(name);

            // Use the view data value as the model when it is a MaskEditTextBoxModel; otherwise start with a new model.
            if (value != null && value is MaskEditTextBoxModel)
                this.Model = value as MaskEditTextBoxModel;
            else
                this.Model = new MaskEditTextBoxModel();
        }
        #endregion

        #region Public Methods
        

        /// <summary>
        /// set the maskedit AutoFormat
        /// </summary>
        /// <param name="skins">Skin applied to the control.</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface.</returns>
        public IMaskEditTextBoxBuilder AutoFormat(Skins skins)
        {
            Model.AutoFormat = skins;
            return this;
        }
        /// <summary>
        /// set the maskedit Error
        /// </summary>
        /// <param name="error">Whether error is to be corrected or not.</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface.</returns>
        public IMaskEditTextBoxBuilder Error(bool error)
        {
            Model.Error = error;
            return this;
        }

        /// <summary>
        /// Sets the ClientSideFocusIn event handler
        /// </summary>
        /// <param name="focusInHandler">Value given by user</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder ClientSideFocusIn(string focusInHandler)
        {
            Model.ClientSideFocusIn = focusInHandler;
            return this;
        }
        /// <summary>
        /// Sets the ClientSideFocusOut event handler
        /// </summary>
        /// <param name="focusOutHandler">Value given by user</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder ClientSideFocusOut(string focusOutHandler)
        {
            Model.ClientSideFocusOut = focusOutHandler;
            return this;
        }
        /// <summary>
        /// Sets the ClientSideMouseOut event handler
        /// </summary>
        /// <param name="mouseOutHandler">Value given by user</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder ClientSideMouseOut(string mouseOutHandler)
        {
            Model.ClientSideMouseOut = mouseOutHandler;
            return this;
        }
        /// <summary>
        /// Sets the ClientSideMouseOver event handler
        /// </summary>
        /// <param name="mouseOverHandler">Value given by user</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder ClientSideMouseOver(string mouseOverHandler)
        {
            Model.ClientSideMouseOver = mouseOverHandler;
            return this;
        }
        /// <summary>
        /// Sets the ClientSideValueChange event handler
        /// </summary>
        /// <param name="valueChangeHandler">Value given by user</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder ClientSideValueChange(string valueChangeHandler)
        {
            Model.ClientSideValueChange = valueChangeHandler;
            return this;
        }
        /// <summary>
        /// Sets the ClientSideOnKeyUp event handler
        /// </summary>
        /// <param name="keyUpHandler">Value given by user</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder ClientSideOnKeyUp(string keyUpHandler)
        {
            Model.ClientSideOnKeyUp = keyUpHandler;
            return this;
        }
        /// <summary>
        /// Sets the ClientSideOnKeyDown event handler
        /// </summary>
        /// <param name="keyDownHandler">Value given by user</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder ClientSideOnKeyDown(string keyDownHandler)
        {
            Model.ClientSideOnKeyDown = keyDownHandler;
            return this;
        }
        /// <summary>
        /// Sets the ClientSideOnKeyPress event handler
        /// </summary>
        /// <param name="keyPressHandler">Value given by user</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder ClientSideOnKeyPress(string keyPressHandler)
        {
            Model.ClientSideOnKeyPress = keyPressHandler;
            return this;
        }

        /// <summary>
        /// Set the masketextbox CssClass.
        /// </summary>
        /// <param name="cssClass">CssClass of the masketextbox.</param>
        /// <returns>Returns the IMaskEditTextBoxBuilder interface</returns>
        public IMaskEditTextBoxBuilder CustomCSS(string cssClass)
        {
            Model.CustomCSS = cssClass;
            return this;
        }

        /// <summary>
        /// The mask format string is stored as given; this setter checks nothing about it.
        /// </summary>
        public IMaskEditTextBoxBuilder Mask(string maskFormat)
        {
            Model.Mask = maskFormat;
            return this;
        }

        public IMaskEditTextBoxBuilder Value(string value)
        {
            Model.Value = value;
            return this;
        }

        public IMaskEditTextBoxBuilder WaterMarkText(string waterMarkText)
        {
            Model.WaterMarkText = waterMarkText;
            return this;
        }

        public IMaskEditTextBoxBuilder Height(Unit height)
        {
            Model.Height = height;
            return this;
        }
        public IMaskEditTextBoxBuilder Width(Unit width)
        {
            Model.Width = width;
            return this;
        }
        public IMaskEditTextBoxBuilder CustomChar(string customChar)
        {
            Model.CustomChar = customChar;
            return this;
        }
        public IMaskEditTextBoxBuilder InputMode(InputMode inputMode)
        {
            Model.InputMode = inputMode;
            return this;
        }
        public IMaskEditTextBoxBuilder TextAlign(TextAlign textAlign)
        {
            Model.TextAlign = textAlign;
            return this;
        }
        public IMaskEditTextBoxBuilder HidePromptOnLeave(bool hidePromptOnLeave)
        {
            Model.HidePromptOnLeave = hidePromptOnLeave;
            return this;
        }
        public IMaskEditTextBoxBuilder BindingMode(BindingModes mode)
        {
            Model.BindingMode = mode;
            return this;
        }
        /// <summary>
        /// Rendering MaskEditTextBox.
        /// </summary>
        public void Render()
        {
            // Rendering reads the model as it is now, so all chained setters must run first.
            MaskEditTextBox maskeditProperties = new MaskEditTextBox(Name, Model, htmlAttributes, htmlHelper);
            string rendered = string.Empty;
            // On an AJAX request the client scripts are appended after the markup, because the
            // page script manager does not run.
            if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                rendered = maskeditProperties.Render() + htmlHelper.Syncfusion().ScriptManager().GetRenderScript();
            else
                rendered = maskeditProperties.Render();
            StringHelper.WriteTo(htmlHelper, rendered);

        }
        /// <summary>
        /// Converting into MaskTextboxfor type.
        /// </summary>
        /// <param name="textboxfor">Html Helper of MaskEditTextBox for strongly typed view</param>
        /// <param name="controlbuilder">Property of MaskEditTextBox.</param>
        /// <returns>MaskedTextbox For control</returns>
        public MaskEditTextBoxBuilder RenderFor(MvcHtmlString textboxfor, MaskEditTextBoxBuilder controlbuilder)
        {
            // The textbox is kept on this builder and on the builder passed in, so each builder
            // renders only its own textbox.
            textbox = textboxfor;
            if (controlbuilder != null)
                controlbuilder.textbox = textboxfor;
            // The builder passed in is returned, not this instance, so the chain continues on that
            // builder.
            return controlbuilder;
        }

        private MvcHtmlString textbox = null;

        /// <summary>
        /// Converting into String type.
        /// </summary>
        /// <value>Converting the values to string type.</value>
        public override string ToString()
        {
            // When IsFor is set, the markup wraps the textbox passed to RenderFor instead of
            // making its own input. That value comes from this builder's own field.
            if (Model.IsFor == true)
            {
                MaskEditTextBox maskeditProperties = new MaskEditTextBox(Name, Model, htmlAttributes, htmlHelper);
                string rendered = string.Empty;
                if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                    rendered = maskeditProperties.RenderFor(textbox) + htmlHelper.Syncfusion().ScriptManager().GetRenderScript();
                else
                    rendered = maskeditProperties.RenderFor(textbox);
                StringHelper.WriteTo(htmlHelper, rendered);
            }
            else
            {
                Render();
            }
            // The markup has already been written to the view writer, so returning null keeps the
            // view from emitting it a second time.
            return null;
        }
        #endregion

    }
}
