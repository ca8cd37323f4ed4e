/*
 * Builds the markup of a drop-down: a text input posted under Name, a button span and a popup div.
 * The popup holds a list when there are items, and otherwise stays empty for target content. The
 * element ids are derived from ID, which comes from the name unless an "id" HTML attribute
 * overrides it. RenderControl builds the markup and then registers a script descriptor, the
 * control script and, when no custom CSS is set, the theme stylesheet with the page's static
 * resource manager. GetItems picks the list source in a fixed order of priority.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared.Html;
using Syncfusion.Mvc.Tools;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Renders a GenericDropDown: a text box and a drop-down button, and a hidden popup panel that
    /// holds the list of items or receives the target content on the client.
    /// </summary>
    public class GenericDropDown
    {
        protected HtmlHelper htmlHelper;
        protected IDictionary<string, object> htmlAttributes;

        /// <summary>
        /// The name is required. The ID taken from it is replaced by an "id" attribute matched in
        /// any case, and if several keys match, the last one wins.
        /// </summary>
        public GenericDropDown(string name, GenericDropDownModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("GenericDropDown Name cannot be null or empty");
            this.Name = name;
            this.ID = HtmlHelper.GenerateIdFromName(name);
            if (htmlAttributes != null)
            {
                foreach (KeyValuePair<string, object> attribute in htmlAttributes)
                {
                    if (Convert.ToString(attribute.Key, CultureInfo.InvariantCulture).ToLower() == "id")
                        this.ID = HtmlHelper.GenerateIdFromName(Convert.ToString(attribute.Value, CultureInfo.InvariantCulture));
                }
            }
            this.Model = model;
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = htmlHelper;
        }

        public string Name { get; set; }

        public string ID { get; set; }

        public GenericDropDownModel Model { get; set; }

        public string RenderControl()
        {
            // The skin's name is the root class unless the skin is None and custom CSS is set. For
            // example, None with "myTheme" gives "myTheme", while None without custom CSS gives
            // "None".
            string skin = Model.AutoFormat != Skins.None || string.IsNullOrEmpty(Model.CustomCSS) ? Model.AutoFormat.ToString() : Model.CustomCSS;
            HtmlTag container = new HtmlTag("div", root =>
            {
                // The input carries Name, so the typed text posts under the control's name; a null
                // Text becomes an empty value attribute.
                HtmlTag text = new HtmlTag("input", TagRenderMode.SelfClosing).Id(ID + "_text").Attributes("type", "text")
                    .Attributes("name", Name).Attributes("value", Model.Text ?? string.Empty).AddClass("sf-ddtext");
                if (!Model.AllowTextEdit)
                    text.Attributes("readonly", "readonly");
                root.Add(text);
                root.Add("span").Id(ID + "_button").AddClass("sf-ddbutton");
                root.Add("div", popup =>
                {
                    // The popup is hidden unless InitiallyPopupShown is set; the client script
                    // shows it later.
                    popup.Id(ID + "_popup").AddClass("sf-ddpopup").Style("display", Model.InitiallyPopupShown ? "block" : "none");
                    // Empty sizes are left out, so the stylesheet decides the popup's size.
                    if (!Model.PopupPanelWidth.IsEmpty) popup.Style("width", Model.PopupPanelWidth.ToString());
                    if (!Model.PopupPanelHeight.IsEmpty) popup.Style("height", Model.PopupPanelHeight.ToString());
                    List<BaseItem> items = GetItems();
                    // With no items, no list is written and the popup div stays empty.
                    if (items.Count > 0)
                        popup.Add("ul", list =>
                        {
                            // When Value is null, data-value falls back to the text; an item with
                            // Text "Red" and no Value gets data-value "Red".
                            foreach (BaseItem item in items)
                                list.Add("li").Text(item.Text).Attributes("data-value", item.Value ?? item.Text).AddClass("sf-dditem");
                        });
                });
            }).Id(ID).AddClasses("sf-genericdropdown", skin);
            if (Model.RightToLeft) container.AddClass("sf-rtl");
            if (!Model.Width.IsEmpty) container.Style("width", Model.Width.ToString());
            // Every attribute except an id, in any case, is copied onto the root; the id was
            // already used to form ID.
            if (htmlAttributes != null)
                foreach (KeyValuePair<string, object> attribute in htmlAttributes)
                    if (attribute.Key.ToLower() != "id")
                        container.Attributes(attribute.Key, Convert.ToString(attribute.Value, CultureInfo.InvariantCulture));
            // Resources are registered after the markup is built, so the descriptor is keyed by
            // the final ID.
            RegisterResources();
            return container.ToString();
        }

        /// <summary>
        /// Items added through the builder, else the model's Items, else one item per DataSource
        /// record, its text taken from the field BaseModel.Text names.
        /// </summary>
        internal List<BaseItem> GetItems()
        {
            // Builder items take priority over the model's Items, and either one takes priority
            // over DataSource; a non-empty source stops the search.
            if (Model.ItemsCollection != null && Model.ItemsCollection.Count > 0)
                return Model.ItemsCollection;
            if (Model.Items != null && Model.Items.Count > 0)
                return Model.Items.Cast<BaseItem>().ToList();
            List<BaseItem> items = new List<BaseItem>();
            if (Model.DataSource != null)
                foreach (object record in Model.DataSource)
                {
                    object text = record;
                    // Model.BaseModel.Text names the property to read and has to be non-null when
                    // DataSource is used. A record without that property, or a string record, is
                    // converted itself, so the record "Apple" gives the text "Apple".
                    System.Reflection.PropertyInfo property = record.GetType().GetProperty(Model.BaseModel.Text);
                    if (property != null && !(record is string))
                        text = property.GetValue(record, null);
                    // Value is left null, so the rendered data-value falls back to this text.
                    items.Add(new BaseItem { Text = Convert.ToString(text, CultureInfo.InvariantCulture) });
                }
            return items;
        }

        private void RegisterResources()
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            MvcScriptDescriptor descriptor = new SfScriptDescriptor("Syncfusion.Mvc.Shared.GenericDropDown", ID);
            descriptor.AddProperty("id", ID);
            if (!string.IsNullOrEmpty(Model.TargetContentId)) descriptor.AddProperty("targetContentId", Model.TargetContentId);
            // The enum options are sent by name, for example "Down" or "Left".
            descriptor.AddProperty("allowMultipleSelection", Model.AllowMultipleSelection);
            descriptor.AddProperty("popupDirection", Model.PopupDirection.ToString());
            descriptor.AddProperty("popupHorizontalDistance", Model.PopupHorizontalDistance.ToString());
            descriptor.AddProperty("popupContentsAlignment", Model.PopupContentsAlignment.ToString());
            // Each row pairs a client event name with its handler, and only handlers that are set
            // are attached.
            string[,] events =
            {
                { "ClientSideOnClick", Model.ClientSideOnClick }, { "ClientSideOnLoaded", Model.ClientSideOnLoaded },
                { "ClientSideOnTextChanged", Model.ClientSideOnTextChanged }, { "ClientSideOnPopupShown", Model.ClientSideOnPopupShown },
                { "ClientSideOnBeforePopupShown", Model.ClientSideOnBeforePopupShown }, { "ClientSideOnPopupHidden", Model.ClientSideOnPopupHidden }
            };
            for (int i = 0; i < events.GetLength(0); i++)
                if (!string.IsNullOrEmpty(events[i, 1]))
                    descriptor.AddEvent(events[i, 0], events[i, 1]);
            manager.AddScriptDescriptor(ID, descriptor);
            manager.RegisterScriptResource(new EmbeddedResource(GetType().Assembly, "Syncfusion.Mvc.Shared.UI.GenericDropDown.scripts.GenericDropDown.js"));
            // The theme sheet path includes the skin name, for example Themes.Vista.sf-tools.css;
            // with custom CSS set, no built-in sheet is registered.
            if (string.IsNullOrEmpty(Model.CustomCSS))
                manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + Model.AutoFormat + ".sf-tools.css"));
        }
    }
}
