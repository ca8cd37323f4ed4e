/*
 * Renders a button, or a split button with a drop-down menu, as HTML and registers the client-side
 * object that drives it. The extension methods build a Button and call RenderControl.
 * RenderControl builds the button element and then branches on whether the model is a
 * SplitButtonModel. Either branch calls RegisterResources with its own client type name before
 * returning the markup. On AJAX requests, Render also appends the script manager's output so the
 * client object is created along with the partial markup.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Routing;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Shared.Html;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// A button with a drop-down menu of items beside its arrow.
    /// </summary>
    public class SplitButtonModel : ButtonModel
    {
        /// <summary>
        /// A split button starts with an empty item list, so rendering one with no items gives an
        /// empty menu instead of failing on null.
        /// </summary>
        public SplitButtonModel()
        {
            Button = Buttons.SplitButton;
            Items = new List<MenuItem>();
        }

        public ArrowPositions ArrowPosition { get; set; }

        public List<MenuItem> Items { get; set; }
    }

    /// <summary>
    /// Renders a Button or SplitButton: a button element with its image and text placed as the
    /// model says (a split button adds its arrow and menu), and registers its client object.
    /// </summary>
    public class Button
    {
        private readonly HtmlHelper htmlHelper;
        private readonly IDictionary<string, object> htmlAttributes;

        /// <summary>
        /// The model is only stored here and is not checked for null. Render checks it before any
        /// member is read.
        /// </summary>
        public Button(string id, ButtonModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            if (string.IsNullOrEmpty(id))
                throw new ArgumentNullException("Button Id cannot be null or empty");
            // The id is passed through GenerateIdFromName, so ID is the sanitized form of the
            // value given. ID is also the prefix of the wrapper and menu ids.
            ID = HtmlHelper.GenerateIdFromName(id);
            Model = model;
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = htmlHelper;
        }

        public string ID { get; set; }

        public ButtonModel Model { get; set; }

        public string RenderControl()
        {
            // The skin class gives way to CustomCSS only when Skin is None and CustomCSS is
            // non-empty. For example, Skin None with CustomCSS "mine" adds "sf-button mine" plus
            // "image" followed by the lowercased ImagePosition name.
            HtmlTag button = new HtmlTag("button").Id(ID).Attributes("type", Model.Type.ToString().ToLower())
                .AddClasses("sf-button", Model.Skin == Skins.None && !string.IsNullOrEmpty(Model.CustomCSS) ? Model.CustomCSS : Model.Skin.ToString(), "image" + Model.ImagePosition.ToString().ToLower());
            // Empty Height and Width units add no style, so the stylesheet decides the size.
            if (!Model.Height.IsEmpty) button.Style("height", Model.Height.ToString());
            if (!Model.Width.IsEmpty) button.Style("width", Model.Width.ToString());
            if (!Model.Enable) button.Attributes("disabled", "disabled");
            // Caller attributes are added after the built-in type, style and disabled settings. A
            // null dictionary is skipped.
            if (htmlAttributes != null)
                button.Attributes(htmlAttributes);
            // An image shows unless the content is TextOnly. ImageUrl takes priority over
            // SpriteCss, so at most one image element is added.
            if (Model.ContentType != ContentTypes.TextOnly)
            {
                if (!string.IsNullOrEmpty(Model.ImageUrl))
                    button.Add(new HtmlTag("img", TagRenderMode.SelfClosing).Attributes("src", Model.ImageUrl).AddClass("sf-buttonimage"));
                else if (!string.IsNullOrEmpty(Model.SpriteCss))
                    button.Add("span").AddClasses("sf-buttonimage", Model.SpriteCss);
            }
            // Text shows unless the content is ImageOnly, and only when it is non-empty.
            if (Model.ContentType != ContentTypes.ImageOnly && !string.IsNullOrEmpty(Model.Text))
                button.Add("span").Text(Model.Text).AddClass("sf-buttontext");
            // The runtime type of the model picks the branch. A plain ButtonModel returns the bare
            // button element with the Button client type.
            SplitButtonModel split = Model as SplitButtonModel;
            if (split == null)
            {
                RegisterResources("Syncfusion.Mvc.Tools.Button");
                return button.ToString();
            }
            // The arrow span goes inside the button, after the image and text.
            button.Add("span").AddClasses("sf-arrow", "arrow" + split.ArrowPosition.ToString().ToLower());
            // For a split button the returned markup is the wrapper div, holding the button
            // followed by the menu list.
            HtmlTag wrapper = new HtmlTag("div").Id(ID + "_wrapper").AddClass("sf-splitbutton").Add(button);
            wrapper.Add("ul", menu =>
            {
                // The menu is rendered hidden with an inline display:none style.
                menu.Id(ID + "_menu").AddClass("sf-splitmenu").Style("display", "none");
                foreach (MenuItem item in split.Items)
                    RenderItem(menu, item);
            });
            RegisterResources("Syncfusion.Mvc.Tools.SplitButton");
            return wrapper.ToString();
        }

        /// <summary>
        /// Renders one menu item and recurses into its children. An item with a UrlMapper becomes a
        /// link; otherwise it is a plain span. Each level of children gets its own nested ul inside
        /// the parent li.
        /// </summary>
        private static void RenderItem(HtmlTag menu, MenuItem item)
        {
            HtmlTag li = menu.Add("li").AddClasses("sf-menuitem", item.SpriteCSS);
            HtmlTag content = string.IsNullOrEmpty(item.UrlMapper) ? li.Add("span") : li.Add("a").Attributes("href", item.UrlMapper);
            if (!string.IsNullOrEmpty(item.ImageUrl))
                content.Add(new HtmlTag("img", TagRenderMode.SelfClosing).Attributes("src", item.ImageUrl));
            content.Add("span").Text(item.Text);
            if (item.Children != null && item.Children.Count > 0)
                li.Add("ul", children =>
                {
                    foreach (MenuItem child in item.Children)
                        RenderItem(children, child);
                });
        }

        /// <summary>
        /// Builds the client descriptor under ID. The type argument selects the client class, while
        /// the same Button.js script is registered for both kinds.
        /// </summary>
        private void RegisterResources(string type)
        {
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            MvcScriptDescriptor descriptor = new SfScriptDescriptor(type, ID);
            descriptor.AddProperty("id", ID);
            descriptor.AddProperty("enable", Model.Enable);
            // Client events are added only when a handler name is set.
            if (!string.IsNullOrEmpty(Model.ClientSideOnClick))
                descriptor.AddEvent("ClientSideOnClick", Model.ClientSideOnClick);
            if (!string.IsNullOrEmpty(Model.ClientSideOnLoad))
                descriptor.AddEvent("ClientSideOnLoad", Model.ClientSideOnLoad);
            manager.AddScriptDescriptor(ID, descriptor);
            manager.RegisterScriptResource(new EmbeddedResource(GetType().Assembly, "Syncfusion.Mvc.Tools.Button.scripts.Button.js"));
            // The theme stylesheet for Skin is registered only when no CustomCSS is set. A custom
            // look therefore supplies all of its own styling.
            if (string.IsNullOrEmpty(Model.CustomCSS))
                manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + Model.Skin + ".sf-tools.css"));
        }
    }

    public static class ButtonExtensions
    {
        /// <summary>
        /// RouteValueDictionary turns the anonymous object's properties into attribute name and
        /// value pairs.
        /// </summary>
        public static MvcHtmlString Button(this ComponentFactory factory, string id, ButtonModel model, object htmlAttributes)
        {
            return Render(factory, new Button(id, model, new RouteValueDictionary(htmlAttributes), factory.htmlHelper));
        }

        /// <summary>
        /// SplitButton differs from Button only in requiring a SplitButtonModel, which makes
        /// RenderControl take the split branch.
        /// </summary>
        public static MvcHtmlString SplitButton(this ComponentFactory factory, string id, SplitButtonModel model, object htmlAttributes)
        {
            return Render(factory, new Button(id, model, new RouteValueDictionary(htmlAttributes), factory.htmlHelper));
        }

        private static MvcHtmlString Render(ComponentFactory factory, Button button)
        {
            // This check has to run before RenderControl, which reads the model throughout.
            if (button.Model == null)
                throw new ArgumentNullException("Button Model not defined");
            string html = button.RenderControl();
            if (factory.htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                html += factory.htmlHelper.Syncfusion().ScriptManager().GetRenderScript();
            return MvcHtmlString.Create(html);
        }
    }
}
