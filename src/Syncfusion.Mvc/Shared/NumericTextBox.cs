/*
 * Renders a numeric text box for MVC views and registers its client object with the resource
 * manager of the current request. The constructor sets the ID from the name, or from an "id" HTML
 * attribute if one is given. It then resolves the value from posted model state or view data and
 * validates the model. Render and RenderFor first register the client descriptor, the script file
 * and the skin stylesheet, and may write a link tag straight to the view. They then return the
 * wrapper markup. Only the hidden input carries Name, and any model-state error under Name marks
 * the client object and adds an error span.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using System.Web.UI.WebControls;
using Syncfusion.Mvc.Shared.Html;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Renders a NumericTextBox: a wrapper div holding the posted hidden field, the visible input
    /// and the spin buttons, and registers the client object that formats and steps the value.
    /// </summary>
    public class NumericTextBox
    {
        protected HtmlHelper htmlHelper;
        protected IDictionary<string, object> htmlAttributes;
        private string _name = string.Empty;

        public NumericTextBox(string name, NumericTextBoxModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            // Setting Name also sets ID, so the "id" attribute loop below must run after this line
            // for that attribute to win.
            this.Name = name;
            if (htmlAttributes != null)
            {
                foreach (KeyValuePair<string, object> attribute in htmlAttributes)
                {
                    // The key is compared case-insensitively, so "Id" also counts. The value goes
                    // through GenerateIdFromName, so "price.total" becomes "price_total".
                    if (Convert.ToString(attribute.Key, CultureInfo.InvariantCulture).ToLower() == "id")
                        this.ID = HtmlHelper.GenerateIdFromName(Convert.ToString(attribute.Value, CultureInfo.InvariantCulture));
                }
            }
            this.Model = model;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            // GetValue reads htmlHelper and Model, so both are assigned first. Validate then
            // checks the resolved value.
            this.GetValue();
            this.Model.Validate();
        }

        public NumericTextBoxModel Model { get; set; }

        public string Name
        {
            get { return this._name; }
            set
            {
                this._name = value;
                // Assigning Name after construction replaces any ID taken from the HTML
                // attributes.
                this.ID = HtmlHelper.GenerateIdFromName(value);
            }
        }

        public string ID { get; set; }

        /// <summary>
        /// A posted value wins over a model in view data under the ID, which wins over the model's value; a posted value
        /// that is no number leaves the model's value, and the renderer shows the binding error beside it.
        /// </summary>
        internal void GetValue()
        {
            string attemptedValue = null;
            ModelState modelState;
            // Model state is looked up by Name, not ID, because the posted field is the hidden
            // input named Name.
            if (htmlHelper.ViewData.ModelState.TryGetValue(this.Name, out modelState) && modelState.Value != null)
                attemptedValue = modelState.Value.AttemptedValue;
            // An empty posted value counts as none, so the view-data value can still apply.
            if (attemptedValue == string.Empty)
                attemptedValue = null;
            NumericTextBoxModel viewDataModel = htmlHelper.ViewData.Eval(this.ID) as NumericTextBoxModel;
            // A view-data entry that is this same Model, or that has no Value, supplies nothing.
            string viewDataValue = viewDataModel != null && viewDataModel != Model && viewDataModel.Value != null ? viewDataModel.Value.ToString() : null;
            string value = attemptedValue ?? viewDataValue;
            double number;
            // Parsing uses the invariant culture and allows group separators, so a posted
            // "1,234.5" gives 1234.5. "abc" fails the parse and leaves Model.Value unchanged.
            if (value != null && double.TryParse(value, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out number))
                this.Model.Value = number;
        }

        public string Render()
        {
            this.RegisterResources();
            // RegisterResources may write the stylesheet link to the output immediately, so that
            // link precedes the returned markup once the caller writes it.
            return this.RenderControl(null).ToString();
        }

        /// <summary>
        /// The given textbox markup takes the place of the built input, so HTML attributes meant
        /// for the input do not reach it.
        /// </summary>
        public string RenderFor(MvcHtmlString textbox)
        {
            this.RegisterResources();
            return this.RenderControl(textbox).ToString();
        }

        public void RegisterResources()
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // When the model is marked as already rendered, only the descriptor is skipped; the
            // script file and stylesheet are still registered.
            if (!Model.IsInitialRendered)
            {
                MvcScriptDescriptor descriptor = new SfScriptDescriptor("Syncfusion.Mvc.Shared.NumericTextBox", this.ID);
                descriptor.AddProperty("id", this.ID);
                descriptor.AddProperty("minValue", Model.MinValue);
                descriptor.AddProperty("maxValue", Model.MaxValue);
                descriptor.AddProperty("value", Model.Value);
                descriptor.AddProperty("incrementStep", Model.IncrementStep);
                descriptor.AddProperty("decimals", Model.Decimal);
                descriptor.AddProperty("showSpinButton", Model.ShowSpinButton);
                descriptor.AddProperty("waterMarkText", Model.WaterMarkText);
                descriptor.AddProperty("readonly", Model.ReadOnly);
                descriptor.AddProperty("enable", Model.Enable);
                descriptor.AddProperty("strictMode", Model.StrictMode);
                descriptor.AddProperty("validateOnType", Model.ValidateOnType);
                descriptor.AddProperty("allowkeyboard", Model.AllowKeyBoard);
                descriptor.AddProperty("allowmouse", Model.AllowMouse);
                descriptor.AddProperty("textalign", Model.TextAlign.ToString());
                descriptor.AddProperty("rightToLeft", Model.RightToLeft);
                // An invalid model-state entry under Name also sets the model's Error flag, not
                // only the value sent to the client.
                if (!htmlHelper.ViewData.ModelState.IsValidField(this.Name))
                    Model.Error = true;
                descriptor.AddProperty("error", Model.Error);
                // These separator and sign properties are left out of the descriptor when they are
                // null. NegativePattern is always sent.
                if (Model.DecimalSeparator != null) descriptor.AddProperty("decimalSeparator", Model.DecimalSeparator);
                if (Model.GroupSeparator != null) descriptor.AddProperty("groupSeparator", Model.GroupSeparator);
                if (Model.NegativeSign != null) descriptor.AddProperty("negativeSign", Model.NegativeSign);
                descriptor.AddProperty("negativePattern", Model.NegativePattern);
                if (Model.GroupSizes != null) descriptor.AddProperty("groupSizes", Model.GroupSizes);
                AddEvent(descriptor, "ClientSideFocusIn", Model.ClientSideFocusIn);
                AddEvent(descriptor, "ClientSideFocusOut", Model.ClientSideFocusOut);
                AddEvent(descriptor, "ClientSideMouseOver", Model.ClientSideMouseOver);
                AddEvent(descriptor, "ClientSideMouseOut", Model.ClientSideMouseOut);
                AddEvent(descriptor, "ClientSideValueChange", Model.ClientSideValueChange);
                AddEvent(descriptor, "ClientSideOnKeyUp", Model.ClientSideOnKeyUp);
                AddEvent(descriptor, "ClientSideOnKeyDown", Model.ClientSideOnKeyDown);
                AddEvent(descriptor, "ClientSideOnKeyPress", Model.ClientSideOnKeyPress);
                // A descriptor already registered under the same ID is replaced by this one.
                manager.AddScriptDescriptor(this.ID, descriptor);
            }
            manager.RegisterScriptResource(new EmbeddedResource(this.GetType().Assembly, "Syncfusion.Mvc.Shared.UI.Editor.scripts.NumericTextBox.js"));
            // With a CustomCSS set, no theme stylesheet is registered.
            if (string.IsNullOrEmpty(Model.CustomCSS))
                manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + Model.AutoFormat + ".sf-tools.css"));
            this.RenderStyleSheet(manager);
        }

        /// <summary>
        /// Handlers that are null or empty are not attached.
        /// </summary>
        private static void AddEvent(MvcScriptDescriptor descriptor, string name, string handler)
        {
            if (!string.IsNullOrEmpty(handler))
                descriptor.AddEvent(name, handler);
        }

        private void RenderStyleSheet(MvcStaticResourceManager manager)
        {
            // Under Web Pages, a normal request writes no link tag here. Ajax requests still get
            // one.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version") && !htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                return;
            // GetCssCode covers every stylesheet not yet written by the renderer, including those
            // of other controls. It does not mark them as written, so the renderer's TakeCssCode
            // still includes them.
            string code = manager.GetCssCode();
            if (!string.IsNullOrEmpty(code))
            {
                // The link id joins the control name with the skin, for example
                // "NumericTextBoxOffice2007Blue".
                HtmlTag css = new HtmlTag("link", TagRenderMode.SelfClosing).Attributes("type", "text/css").Attributes("rel", "stylesheet")
                    .Attributes("href", string.Format("{0}{1}&minify=true", manager.GetResourceManager().GetPrefixUrl(ResourceType.css), code))
                    .Attributes("id", "NumericTextBox" + Model.AutoFormat).Attributes("reg", "0");
                StringHelper.WriteTo(htmlHelper, StringHelper.NonBreakingSpace(htmlHelper) + css);
            }
        }

        protected TagBuilder RenderControl(MvcHtmlString textbox)
        {
            // The invariant culture keeps a dot as the decimal mark, so 1234.5 becomes "1234.5". A
            // null value becomes an empty string.
            string value = Model.Value == null ? string.Empty : Model.Value.Value.ToString(CultureInfo.InvariantCulture);
            TagBuilder builder = new TagBuilder("div");
            builder.Attributes.Add("id", this.ID);
            // The skin name is used unless AutoFormat is None and a CustomCSS is set. So None with
            // CustomCSS "my" gives the class "my", while None with no CustomCSS gives "None".
            builder.AddCssClass(" sf-core sf-editor " + (Model.AutoFormat != Skins.None || string.IsNullOrEmpty(Model.CustomCSS) ? Model.AutoFormat.ToString() : Model.CustomCSS));
            if (Model.RightToLeft) builder.AddCssClass(" sf-rtl");
            if (!Model.Enable) builder.AddCssClass(" disablebuttons");
            List<string> style = new List<string>();
            // Width and Height style the wrapper div, not the input.
            if (!Model.Width.IsEmpty) style.Add("width: " + Model.Width);
            if (!Model.Height.IsEmpty) style.Add("height: " + Model.Height);
            TagBuilder input = new TagBuilder("input");
            input.Attributes.Add("id", this.ID + "_numerictextbox");
            input.AddCssClass("fennoVexText");
            input.Attributes.Add("value", value);
            if (Model.ReadOnly) input.Attributes.Add("readonly", "readonly");
            if (!Model.Enable) input.Attributes.Add("disabled", "disabled");
            if (htmlAttributes != null)
            {
                foreach (KeyValuePair<string, object> attribute in htmlAttributes)
                {
                    string key = Convert.ToString(attribute.Key, CultureInfo.InvariantCulture);
                    string attributeValue = Convert.ToString(attribute.Value, CultureInfo.InvariantCulture);
                    // An "id" attribute was already applied in the constructor, so it is skipped
                    // here.
                    if (key.ToLower() == "id") continue;
                    // "class" and "style" are matched case-sensitively and go to the wrapper.
                    // Every other key, including "Class", is merged onto the input and overrides
                    // its existing attributes.
                    if (key == "class") builder.AddCssClass(attributeValue);
                    else if (key == "style") style.Add(attributeValue);
                    else input.MergeAttribute(key, attributeValue, true);
                }
            }
            // The collected styles are joined, for example "width: 150px; color:red".
            if (style.Count > 0) builder.Attributes.Add("style", string.Join("; ", style));
            TagBuilder hidden = new TagBuilder("input");
            hidden.Attributes.Add("type", "hidden");
            hidden.Attributes.Add("id", this.ID + "_hiddenField");
            hidden.Attributes.Add("name", this.Name);
            hidden.Attributes.Add("value", value);
            // The hidden field comes first and holds the same invariant-culture value as the
            // visible input.
            builder.InnerHtml += hidden.ToString(TagRenderMode.SelfClosing);
            builder.InnerHtml += textbox == null ? input.ToString(TagRenderMode.SelfClosing) : textbox.ToString();
            // Two divs whose IDs end in "_btnsplitup" and "_btnsplitdown" are added only when the
            // spin buttons are shown.
            if (Model.ShowSpinButton)
            {
                TagBuilder up = new TagBuilder("div");
                up.AddCssClass("sf-split sf-splitup");
                up.Attributes.Add("id", this.ID + "_btnsplitup");
                TagBuilder down = new TagBuilder("div");
                down.AddCssClass("sf-split sf-splitdown");
                down.Attributes.Add("id", this.ID + "_btnsplitdown");
                builder.InnerHtml += up.ToString() + down.ToString();
            }
            ModelState modelState;
            // Only the first error for Name is displayed.
            if (htmlHelper.ViewData.ModelState.TryGetValue(this.Name, out modelState) && modelState.Errors.Count > 0)
            {
                TagBuilder error = new TagBuilder("span");
                error.MergeAttribute("class", "error");
                // A value that failed to convert carries only its exception; it is named as MVC's validation message names it.
                string message = modelState.Errors[0].ErrorMessage;
                // For example, a posted "abc" with no error message gives "The value 'abc' is
                // invalid.", formatted in the current culture.
                if (string.IsNullOrEmpty(message) && modelState.Value != null)
                    message = string.Format(CultureInfo.CurrentCulture, "The value '{0}' is invalid.", modelState.Value.AttemptedValue);
                error.SetInnerText(message);
                builder.InnerHtml += error.ToString();
            }
            return builder;
        }
    }
}
