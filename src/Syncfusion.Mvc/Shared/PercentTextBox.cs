/*
 * Builds a percentage input control. It first resolves the current value from posted model state,
 * view data or the model. It then emits a div holding a hidden field that carries the value under
 * the control's name, a visible input or a caller-supplied textbox, optional spin buttons and the
 * first model-state error. Construction must finish first because it sets ID and Value. Each
 * render method calls RegisterResources before RenderControl: that step clamps the value and
 * registers the client script descriptor with settings and events, the script file and the skin
 * stylesheet. Model-state validity is checked in both steps, once to flag the client widget and
 * once to show the message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;
using System.Web;
using System.Configuration;
using System.Linq;
using Syncfusion.Mvc.Shared.Html;
using System.Web.UI.WebControls;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// A class that is used to create the PercentTextBox
    /// </summary>
    public class PercentTextBox
    {
        /// <summary>
        /// The HTML helper instance that this method extends.
        /// </summary>
        protected HtmlHelper htmlHelper;
        /// <summary>
        /// An object that contains the HTML attributes to set for the control.
        /// </summary>
        protected IDictionary<string, object> htmlAttributes;
        /// <summary>
        /// Property for PercentTextBox model
        /// </summary>
        private PercentTextBoxModel _model;
        /// <summary>
        /// For ID of PercentTextBox
        /// </summary>
        private string _id;
        private string _name = string.Empty;
        /// <summary>
        /// Initiate PercentTextBox
        /// </summary>
        /// <param name="name"></param>
        /// <param name="model"></param>
        /// <param name="htmlAttributes"></param>
        /// <param name="htmlHelper"></param>
        public PercentTextBox(string name, PercentTextBoxModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {

            // Setting Name also derives ID from it. An "id" entry in htmlAttributes, matched in
            // any letter case, is applied afterwards and so overrides the derived ID.
            this.Name = name;
            if (htmlAttributes != null)
            {
                string @propertyKey;
                string @propertyValue;
                foreach (KeyValuePair<string, object> helper in htmlAttributes)
                {
                    propertyKey = Convert.ToString(helper.Key, CultureInfo.InvariantCulture);
                    propertyValue = Convert.ToString(helper.Value, CultureInfo.InvariantCulture);
                    if (propertyKey.ToLower() == "id")
                        this.ID = HtmlHelper.GenerateIdFromName(propertyValue);
                }
            }
            this.Model = model;
            // The helper must be stored before GetValue runs, because GetValue reads ModelState
            // and ViewData through it.
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            this.GetValue();
            this.Model.Validate();
        }

        /// <summary>
        /// Indicates PercentTextBox Model
        /// </summary>
        public PercentTextBoxModel Model
        {
            get { return this._model; }
            set
            {
                this._model = value;
            }
        }

        /// <summary>
        /// Indicates a name
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
                // Any later change to Name resets ID, discarding an ID that came from
                // htmlAttributes.
                this.ID = HtmlHelper.GenerateIdFromName(this.Name);
            }
        }

        /// <summary>
        /// Indicates unique ID
        /// </summary>
        public string ID
        {
            get { return this._id; }
            set { this._id = value; }
        }
        //Getting final value of PercentTextBox
        internal void GetValue()
        {
            string viewDataValue;
            string numericStringValue;
            // The value precedence is: posted model-state value, then a PercentTextBoxModel found
            // in view data under ID, then the model's own Value. Example: a posted "45%" becomes
            // "45" once the percent signs are stripped, and parses to 45.
            string attemptedValue = (string)this.GetModelStateValue(this.Name, typeof(string));
            string viewDataString = this.GetViewData(this.ID);
            numericStringValue = this.Model.Value.ToString();
            // An empty posted string counts as absent, so the lookup falls through to view data.
            if (attemptedValue == string.Empty) attemptedValue = null;
            if (attemptedValue != null) attemptedValue = attemptedValue.Replace("%", "");
            // The ?? operator skips only nulls, so an empty string from view data is kept and
            // leads to a null Value.
            viewDataValue = attemptedValue ?? viewDataString ?? numericStringValue;
            if (string.IsNullOrEmpty(viewDataValue))
            {
                this.Model.Value = null;
            }
            else
                this.Model.Value = double.Parse(viewDataValue);
        }
        internal string GetViewData(string key)
        {
            string viewDataString = null;
            // The lookup uses this.ID, not the key argument; any other object type under that key
            // yields null.
            if (htmlHelper.ViewData.Eval(this.ID) is PercentTextBoxModel)
            {
                viewDataString = ((PercentTextBoxModel)htmlHelper.ViewData.Eval(this.ID)).Value.ToString();
                return viewDataString;
            }
            else
                return viewDataString;
        }
        internal object GetModelStateValue(string key, Type destinationType)
        {
            ModelState modelState;
            if (htmlHelper.ViewData.ModelState.TryGetValue(key, out modelState))
            {
                if (modelState.Value != null)
                {
                    // The conversion goes through the model-state value's ConvertTo with no
                    // culture, then is turned back into a string.
                    return modelState.Value.ConvertTo(destinationType, null /* culture */).ToString();
                }
            }
            return null;
        }
        /// <summary>
        /// PercentTextBox.
        /// </summary>
        /// <returns></returns>
        public string Render()
        {
            // Resources are registered before the markup is built, so the client script descriptor
            // exists before the element is rendered.
            this.RegisterResources();
            return this.RenderControl(null).ToString();
        }
        /// <summary>
        /// PercentTextBox.
        /// </summary>
        /// <returns></returns>
        public string RenderFor(MvcHtmlString textbox)
        {
            // Wraps markup from an existing textbox helper in place of the generated input.
            this.RegisterResources();
            return this.RenderControl(textbox).ToString();
        }
        /// <summary>
        /// PercentTextBox
        /// </summary>
        /// <returns></returns>
        public TagBuilder RenderinTagBuilder()
        {
            // Returns the unrendered builder so the caller can still change it.
            this.RegisterResources();
            return this.RenderControl(null);
        }
        /// <summary>
        /// client side scripts
        /// </summary>
        /// <param name="dynamicResourceManager"></param>
        protected void RegisterResources(MvcStaticResourceManager dynamicResourceManager)
        {
            MvcScriptDescriptor descriptor = new SfScriptDescriptor("Syncfusion.Mvc.Shared.PercentTextBox", this.ID);
            descriptor.AddProperty("minValue", Model.MinValue);
            descriptor.AddProperty("maxValue", Model.MaxValue);
            descriptor.AddProperty("showSpinButton", Model.ShowSpinButton);
            descriptor.AddProperty("value", Model.Value);
            // The step is rounded to the configured number of decimals: 0.125 with Decimal 2
            // becomes 0.12, because Math.Round rounds halves to even. Decimal must lie between 0
            // and 15, or Math.Round throws.
            descriptor.AddProperty("incrementStep", System.Math.Round((double)Model.IncrementStep, Model.Decimal));
            descriptor.AddProperty("decimals", Model.Decimal);
            descriptor.AddProperty("id", this.ID);
            descriptor.AddProperty("waterMarkText", Model.WaterMarkText);
            descriptor.AddProperty("readonly", Model.ReadOnly);
            // A model-state error on Name sets Error before it is added to the descriptor, so the
            // client widget starts in its error state.
            if (!htmlHelper.ViewData.ModelState.IsValidField(this.Name))
                this.Model.Error = true;
            descriptor.AddProperty("error", Model.Error);
            descriptor.AddProperty("strictMode", Model.StrictMode);
            descriptor.AddProperty("textalign", this.Model.TextAlign.ToString());
            descriptor.AddProperty("allowkeyboard", Model.AllowKeyBoard);
            descriptor.AddProperty("allowmouse", Model.AllowMouse);
            descriptor.AddProperty("enable", Model.Enable);
            // The percent symbol is sent only when set, leaving the client default in place
            // otherwise.
            if (Model.PercentSymbol != null) descriptor.AddProperty("percentSymbol", Model.PercentSymbol);
            descriptor.AddProperty("validateOnType", Model.ValidateOnType);
            descriptor.AddProperty("rightToLeft", Model.RightToLeft);
            // Each client event handler is attached only when its string is not empty.
            if (Model.ClientSideFocusIn != string.Empty)
            {
                descriptor.AddEvent("ClientSideFocusIn", Model.ClientSideFocusIn);
            }
            if (Model.ClientSideFocusOut != string.Empty)
            {
                descriptor.AddEvent("ClientSideFocusOut", Model.ClientSideFocusOut);
            }
            if (Model.ClientSideMouseOver != string.Empty)
            {
                descriptor.AddEvent("ClientSideMouseOver", Model.ClientSideMouseOver);
            }
            if (Model.ClientSideMouseOut != string.Empty)
            {
                descriptor.AddEvent("ClientSideMouseOut", Model.ClientSideMouseOut);
            }
            if (Model.ClientSideValueChange != string.Empty)
            {
                descriptor.AddEvent("ClientSideValueChange", Model.ClientSideValueChange);
            }
            if (Model.ClientSideOnKeyUp != string.Empty)
            {
                descriptor.AddEvent("ClientSideOnKeyUp", Model.ClientSideOnKeyUp);
            }
            if (Model.ClientSideOnKeyDown != string.Empty)
            {
                descriptor.AddEvent("ClientSideOnKeyDown", Model.ClientSideOnKeyDown);
            }
            if (Model.ClientSideOnKeyPress != string.Empty)
            {
                descriptor.AddEvent("ClientSideOnKeyPress", Model.ClientSideOnKeyPress);
            }
            // The descriptor is stored under the control ID.
            dynamicResourceManager.AddScriptDescriptor(this.ID, descriptor);
        }

        /// <summary>
        /// Registering Resources method which loads the js files
        /// </summary>
        public void RegisterResources()
        {
            // Without watermark text, a value below the minimum is raised to it: Value 5 with
            // MinValue 10 becomes 10. With any watermark text, including null, no clamping
            // happens.
            if (Model.Value < Model.MinValue && Model.Value != null && Model.WaterMarkText == "")
                Model.Value = Model.MinValue;
            if (Model.Value == null && Model.WaterMarkText == "")
                Model.Value = null;
            MvcStaticResourceManager dynamicResourceManager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // Once the model is marked as initially rendered, the descriptor is not registered
            // again. The script file and stylesheets are still registered.
            if (!Model.IsInitialRendered)
                RegisterResources(dynamicResourceManager);
            Assembly assembly = this.GetType().Assembly;
            dynamicResourceManager.RegisterScriptResource(new EmbeddedResource(assembly, "Syncfusion.Mvc.Shared.UI.Editor.scripts.PercentTextBox.js"));
            RegisterCSSResource();
            this.RenderStyleSheet();
        }

        public void RegisterCSSResource()
        {

            Assembly assembly = this.GetType().Assembly;
            MvcStaticResourceManager dynamicResourceManager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);

            // The base theme stylesheet is registered only when a skin other than None is chosen.
            if (this.Model.AutoFormat != Skins.None)
                dynamicResourceManager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + Model.AutoFormat.ToString() + ".sf-tools.css"));

        }

        private void RenderStyleSheet()
        {
            // When the "webpages:Version" app setting exists, the link is written only for AJAX
            // requests.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version") && !htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                return;
            var manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);

            var url = manager.GetCssCode();
            if (!string.IsNullOrEmpty(url))
            {
                var css = new HtmlTag("link", TagRenderMode.SelfClosing).Attributes("type", "text/css").Attributes("rel", "stylesheet")
                .Attributes("href", string.Format("{0}{1}&minify=true", manager.GetResourceManager().GetPrefixUrl(ResourceType.css), url));
                // The link id includes the skin, so Office2007Blue gives
                // "PercentTextBoxOffice2007Blue".
                css.Attributes("id", "PercentTextBox" + this.Model.AutoFormat.ToString());
                css.Attributes("reg", "0");
                StringHelper.WriteTo(htmlHelper, StringHelper.NonBreakingSpace(htmlHelper) + css.ToString());
            }
        }


        /// <summary>
        /// Default control to render PercentTextBox
        /// </summary>
        /// <returns></returns>
        protected TagBuilder RenderControl(MvcHtmlString percenttextbox)
        {
            // Fixed pixel limits: the minimum outer size is 45×20, the spin button is 18 wide and
            // 143 is the reference width.
            Unit MinWidth = Unit.Pixel(45);
            Unit MinHeight = Unit.Pixel(20);
            Unit btnWidth = Unit.Pixel(18);
            Unit maxWidth = Unit.Pixel(143);
            TagBuilder builder = new TagBuilder("div");
            builder.Attributes.Add("id", this.ID);
            // CustomCSS replaces the skin class only when AutoFormat is None and CustomCSS is not
            // empty.
            if (Model.AutoFormat != Skins.None || string.IsNullOrEmpty(Model.CustomCSS))
                builder.AddCssClass(" sf-core sf-editor " + Model.AutoFormat.ToString());
            else
                builder.AddCssClass(" sf-core sf-editor " + Model.CustomCSS.ToString());
            if (Model.RightToLeft) builder.AddCssClass(" sf-rtl");
            TagBuilder innerbuilder = new TagBuilder("input");
            // The inner input gets its id, class and value only when no textbox was passed in.
            // With a passed textbox, none of the innerbuilder settings reach the output.
            if (percenttextbox == null)
            {
                innerbuilder.Attributes.Add("id", this.ID + "_percenttextbox");
                innerbuilder.AddCssClass("fennoVexText");
                innerbuilder.MergeAttribute("value", Model.Value.ToString());
            }
            // A width of 45 or more, other than exactly 143, is written as given (200 gives
            // "width: 200px"). A width of exactly 143 writes no width style. A width below 45 is
            // raised to 45px.
            if (Model.Width.Value >= MinWidth.Value && Model.Width.Value != 143)
                builder.Attributes.Add("style", "width: " + Model.Width.ToString());
            else if (Model.Width.Value <= MinWidth.Value)
                builder.Attributes.Add("style", "width: " + MinWidth.ToString());
            // Height is appended to any width style: width 200 and height 30 give "width: 200px;
            // height: 30px". Heights below 20 are left out.
            if (Model.Height.Value >= MinHeight.Value)
                builder.Attributes["style"] = builder.Attributes.ContainsKey("style") ? builder.Attributes["style"] + "; height: " + Model.Height.ToString() : "height: " + Model.Height.ToString();
            if (Model.ShowSpinButton)
            {
                // The input width is the outer width minus the 18px button: 125px by default,
                // 182px for width 200 and 27px below the minimum. The int-to-Unit conversion
                // yields pixels.
                innerbuilder.Attributes.Add("style", "width:" + (Unit)(int)(maxWidth.Value - btnWidth.Value));
                if (Model.Width.Value >= MinWidth.Value)
                {
                    innerbuilder.MergeAttribute("style", "width:" + (Unit)(int)(Model.Width.Value - btnWidth.Value), true);

                }
                else
                {
                    innerbuilder.MergeAttribute("style", "width:" + (Unit)(int)(MinWidth.Value - btnWidth.Value), true);

                }
            }
            TagBuilder hiddenfield = new TagBuilder("input");
            hiddenfield.Attributes.Add("type", "hidden");
            if (htmlAttributes != null)
            {
                string key, value;
                // The "id" key is skipped because the constructor already used it. "class" is
                // added to the outer div, "style" replaces the div's whole computed style, and any
                // other key goes to the inner input. The "class" and "style" checks are
                // case-sensitive.
                foreach (KeyValuePair<string, Object> helper in htmlAttributes)
                {
                    key = Convert.ToString(helper.Key, CultureInfo.InvariantCulture);
                    value = Convert.ToString(helper.Value, CultureInfo.InvariantCulture);
                    if (key.ToLower() != "id")
                        if (key == "class")
                            builder.AddCssClass(value);
                        else if (key == "style")
                            builder.MergeAttribute(key, value, true);
                        else
                            innerbuilder.MergeAttribute(key, value, true);
                }
            }
            hiddenfield.Attributes.Add("id", this.ID + "_percenthiddenField");
            // Only the hidden field is given Name, so it is the input that binds under Name on
            // post. The visible input has no name unless htmlAttributes adds one.
            hiddenfield.Attributes.Add("name", this.Name);
            hiddenfield.Attributes.Add("value", Model.Value.ToString());
            if (Model.ReadOnly)
            {
                innerbuilder.Attributes.Add("readonly", "readonly");
                hiddenfield.Attributes.Add("readonly", "readonly");
            }
            // Child order in the div: hidden field, input, spin buttons, then the error span.
            builder.InnerHtml += hiddenfield.ToString(TagRenderMode.SelfClosing);
            if (!Model.Enable)
            {
                innerbuilder.Attributes.Add("disabled", "disabled");
                // A disabled control gets a "disablebuttons" class on the div.
                builder.AddCssClass(" disablebuttons");
            }
            if (percenttextbox == null)
                builder.InnerHtml += innerbuilder.ToString(TagRenderMode.SelfClosing);
            else
                builder.InnerHtml += percenttextbox.ToString();
            if (Model.ShowSpinButton)
            {
                TagBuilder upbtn = new TagBuilder("div");
                upbtn.AddCssClass("sf-split sf-splitup");
                upbtn.Attributes.Add("id", this.ID + "_btnsplitup");
                TagBuilder downbtn = new TagBuilder("div");
                downbtn.AddCssClass("sf-split sf-splitdown");
                downbtn.Attributes.Add("id", this.ID + "_btnsplitdown");
                builder.InnerHtml += upbtn.ToString() + downbtn.ToString();
            }
            // error launch
            if (!htmlHelper.ViewData.ModelState.IsValidField(this.Name))
            {
                // Only the first error recorded for Name is shown, and only when its message is
                // not null.
                var modelState = htmlHelper.ViewData.ModelState[this.Name];
                var modelErrors = modelState == null ? null : modelState.Errors;
                var modelError = (((modelErrors != null) && (modelErrors.Count != 0)) ? modelErrors[0] : null);
                if (modelError != null && modelError.ErrorMessage != null)
                {
                    var spanTag = new TagBuilder("span");
                    spanTag.MergeAttributes(this.htmlAttributes);
                    spanTag.MergeAttribute("class", "error");
                    spanTag.SetInnerText(modelError.ErrorMessage);
                    // This marks the model as in error, but the descriptor was already built by
                    // RegisterResources during the render call.
                    this.Model.Error = true;
                    builder.InnerHtml += spanTag.ToString();
                }
            }
            return builder;
        }
    }

}
