/*
 * Produces the markup and client registration for a masked text input. The constructor fixes the
 * element id, taken from the name or from an id attribute. It also prefers a posted value in
 * ModelState over the model's value, so a redisplayed form keeps what the user typed.
 * RegisterResources queues the client settings and handlers with the page's resource manager, and
 * RenderControl builds the wrapper div. Render and RenderFor call these two in that order.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Renders a MaskEditTextBox: the input (or the textbox given to RenderFor) in a wrapper div,
    /// and registers the client object that applies the mask while typing.
    /// </summary>
    public class MaskEditTextBox
    {
        protected HtmlHelper htmlHelper;
        protected IDictionary<string, object> htmlAttributes;
        private string _name = string.Empty;

        public MaskEditTextBox(string name, MaskEditTextBoxModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            this.Name = name;
            if (htmlAttributes != null)
            {
                foreach (KeyValuePair<string, object> attribute in htmlAttributes)
                {
                    // The id attribute, matched in any casing, overrides the id the Name setter
                    // just derived; RenderControl skips it later so it is not written twice.
                    if (Convert.ToString(attribute.Key, CultureInfo.InvariantCulture).ToLower() == "id")
                        this.ID = HtmlHelper.GenerateIdFromName(Convert.ToString(attribute.Value, CultureInfo.InvariantCulture));
                }
            }
            this.Model = model;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            ModelState modelState;
            // A ModelState entry under the field name carries the submitted text, which replaces
            // Model.Value so that both the input and the client object start from it.
            if (htmlHelper.ViewData.ModelState.TryGetValue(this.Name, out modelState) && modelState.Value != null)
                this.Model.Value = modelState.Value.AttemptedValue;
        }

        public MaskEditTextBoxModel Model { get; set; }

        public string Name
        {
            get { return this._name; }
            set
            {
                this._name = value;
                // Setting the name again also resets ID and discards an id taken from the html
                // attributes.
                this.ID = HtmlHelper.GenerateIdFromName(value);
            }
        }

        public string ID { get; set; }

        public string Render()
        {
            this.RegisterResources();
            return this.RenderControl(null).ToString();
        }

        public string RenderFor(MvcHtmlString textbox)
        {
            this.RegisterResources();
            return this.RenderControl(textbox).ToString();
        }

        public void RegisterResources()
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // The descriptor is added only while IsInitialRendered is false; the script and
            // stylesheet below are registered in either case.
            if (!Model.IsInitialRendered)
            {
                MvcScriptDescriptor descriptor = new SfScriptDescriptor("Syncfusion.Mvc.Shared.MaskEditTextBox", this.ID);
                descriptor.AddProperty("id", this.ID);
                descriptor.AddProperty("mask", Model.Mask);
                descriptor.AddProperty("value", Model.Value);
                descriptor.AddProperty("waterMarkText", Model.WaterMarkText);
                descriptor.AddProperty("customChar", Model.CustomChar);
                descriptor.AddProperty("inputMode", Model.InputMode.ToString());
                descriptor.AddProperty("textalign", Model.TextAlign.ToString());
                descriptor.AddProperty("hidePromptOnLeave", Model.HidePromptOnLeave);
                descriptor.AddProperty("bindingMode", Model.BindingMode.ToString());
                // An invalid field turns Error on, but nothing here turns off an Error that was
                // already set on the model.
                if (!htmlHelper.ViewData.ModelState.IsValidField(this.Name))
                    Model.Error = true;
                descriptor.AddProperty("error", Model.Error);
                string[,] events =
                {
                    { "ClientSideFocusIn", Model.ClientSideFocusIn }, { "ClientSideFocusOut", Model.ClientSideFocusOut },
                    { "ClientSideMouseOver", Model.ClientSideMouseOver }, { "ClientSideMouseOut", Model.ClientSideMouseOut },
                    { "ClientSideValueChange", Model.ClientSideValueChange }, { "ClientSideOnKeyUp", Model.ClientSideOnKeyUp },
                    { "ClientSideOnKeyDown", Model.ClientSideOnKeyDown }, { "ClientSideOnKeyPress", Model.ClientSideOnKeyPress }
                };
                // events[i, 0] is the client event name and events[i, 1] the handler; entries with
                // an empty handler are skipped.
                for (int i = 0; i < events.GetLength(0); i++)
                    if (!string.IsNullOrEmpty(events[i, 1]))
                        descriptor.AddEvent(events[i, 0], events[i, 1]);
                manager.AddScriptDescriptor(this.ID, descriptor);
            }
            manager.RegisterScriptResource(new EmbeddedResource(this.GetType().Assembly, "Syncfusion.Mvc.Shared.UI.Editor.scripts.MaskEditTextBox.js"));
            if (string.IsNullOrEmpty(Model.CustomCSS))
                manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + Model.AutoFormat + ".sf-tools.css"));
        }

        protected TagBuilder RenderControl(MvcHtmlString textbox)
        {
            TagBuilder builder = new TagBuilder("div");
            builder.Attributes.Add("id", this.ID + "_wrapper");
            // The skin name becomes the class unless AutoFormat is None and CustomCSS is set: None
            // with CustomCSS "mine" gives sf-core sf-editor sf-maskedit mine.
            builder.AddCssClass(" sf-core sf-editor sf-maskedit " + (Model.AutoFormat != Skins.None || string.IsNullOrEmpty(Model.CustomCSS) ? Model.AutoFormat.ToString() : Model.CustomCSS));
            List<string> style = new List<string>();
            if (!Model.Width.IsEmpty) style.Add("width: " + Model.Width);
            if (!Model.Height.IsEmpty) style.Add("height: " + Model.Height);
            TagBuilder input = new TagBuilder("input");
            input.Attributes.Add("type", "text");
            input.Attributes.Add("id", this.ID);
            input.Attributes.Add("name", this.Name);
            input.Attributes.Add("value", Model.Value);
            if (!string.IsNullOrEmpty(Model.WaterMarkText)) input.Attributes.Add("placeholder", Model.WaterMarkText);
            if (htmlAttributes != null)
            {
                foreach (KeyValuePair<string, object> attribute in htmlAttributes)
                {
                    string key = Convert.ToString(attribute.Key, CultureInfo.InvariantCulture);
                    string value = Convert.ToString(attribute.Value, CultureInfo.InvariantCulture);
                    if (key.ToLower() == "id") continue;
                    // class goes to the wrapper and style joins the wrapper's style list; any
                    // other attribute goes to the input and replaces a same-named one, such as
                    // type or value.
                    if (key == "class") builder.AddCssClass(value);
                    else if (key == "style") style.Add(value);
                    else input.MergeAttribute(key, value, true);
                }
            }
            if (style.Count > 0) builder.Attributes.Add("style", string.Join("; ", style));
            // A supplied textbox is inserted as it is, so the generated input is dropped, along
            // with the passed attributes other than class and style.
            builder.InnerHtml = textbox == null ? input.ToString(TagRenderMode.SelfClosing) : textbox.ToString();
            return builder;
        }
    }
}
