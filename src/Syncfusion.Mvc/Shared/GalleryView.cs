/*
 * Builds the HTML markup and the client-side setup for a gallery control from a GalleryViewModel.
 * The constructor fixes the element id, first from the name and then from any "id" HTML attribute.
 * RenderControl registers the theme stylesheet and may write a stylesheet link straight to the
 * helper's output. It then builds a nested div tree holding the item rows, a hidden extra-item
 * list and slide and popup buttons. Last, it registers a script descriptor keyed by the same id so
 * the client script can set up the widget. Row layout, button state and resource registration all
 * read the same Model, so Model must be set before RenderControl is called.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using Syncfusion.Mvc;
using Syncfusion.Mvc.Shared;
using Syncfusion.Mvc.Shared.Html;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Represents the Implementation of Syncfusion GalleryView control. 
    /// </summary>
    public class GalleryView
    {
        /// <summary>
        /// Htmlhelper component.
        /// </summary>
        protected HtmlHelper htmlHelper;

        /// <summary>
        /// Gets and sets the HTML attributes of the control.
        /// </summary>
        protected IDictionary<string, Object> htmlAttributes;

        #region Components
        /// <summary>
        /// Backing field for Name; assigning through the Name property also recomputes ID.
        /// </summary>
        private string _name = string.Empty;
        #endregion Components 

        /// <summary>
        /// Initializes a new instance of the <see cref="GalleryView"/> class.
        /// </summary>
        /// <param name="name">
        /// "name" as string value.
        /// </param>
        /// <param name="model">
        /// "model" of type GalleryViewModel.
        /// </param>
        /// <param name="htmlAttributes">
        /// "htmlAttributes" as IDictionary string,object values.
        /// </param>
        /// <param name="helper">
        /// "helper" of type HtmlHelper or WebViewPage.
        /// </param>
        public GalleryView(string name, GalleryViewModel model, IDictionary<string, object> htmlAttributes, HtmlHelper helper)
        {
            // A name is required because it supplies the default element id; a null or empty name
            // stops construction with an exception.
            if (!string.IsNullOrEmpty(name))
                Name = name;
            else
                throw new System.ArgumentNullException("GalleryView Id cannot be null or empty");

            if (htmlAttributes != null)
            {
                // Runs after Name was set, so an "id" attribute, matched case-insensitively,
                // replaces the id derived from the name; RenderControl skips that key later so it
                // is not emitted twice.
                foreach (KeyValuePair<string, object> keyValueEntry in htmlAttributes)
                {
                    string key = Convert.ToString(keyValueEntry.Key, System.Globalization.CultureInfo.InvariantCulture);
                    string value = Convert.ToString(keyValueEntry.Value, System.Globalization.CultureInfo.InvariantCulture);
                    if (key.ToLower() == "id")
                        ID = HtmlHelper.GenerateIdFromName(value);
                }
            }

            // A null htmlAttributes is allowed and is skipped both here and in RenderControl.
            Model = model;
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = helper;
        }

        /// <summary>
        /// Gets or sets the name property of the control.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                _name = value;
                // ID follows every Name change, so assigning Name after construction discards an
                // id taken from htmlAttributes.
                ID = HtmlHelper.GenerateIdFromName(Name);
            }
        }

        /// <summary>
        /// Gets or sets the Id of the HTML element.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Gets or sets the model of the control.
        /// </summary>
        public GalleryViewModel Model { get; set; }

        /// <summary>
        /// Renders the control in HTML format.
        /// </summary>
        /// <returns>
        /// Returns the HTML output of the whole control.
        /// </returns>
        public string RenderControl()
        {
            // CSS registration comes first because it may copy CustomCSS into Model.CssClass,
            // which the class choice below reads.
            RegisterCSSResource();
            // The stylesheet link is written directly to the output, so it appears ahead of the
            // markup this method returns.
            RenderStyleSheet();
            Syncfusion.Mvc.Shared.Html.HtmlTag galleryDiv = new Syncfusion.Mvc.Shared.Html.HtmlTag("div", innerTag =>
            {
                // The item container holds the complete rows added inside RenderGalleryItems,
                // followed by the trailing row that it returns.
                innerTag.Add("div", galleryContainer =>
                {
                    galleryContainer.Add("div", rowItems =>
                   {
                       rowItems.Add(RenderGalleryItems(rowItems));
                       rowItems.AddClass("rowitems");
                   }).Id(ID+"_ItemContainer").AddClass("gallerycontainer");

                    // Extra items go into a container hidden by inline style; its id is built from
                    // ID like the other parts.
                    galleryContainer.Add("div", extraRowItems =>
                    {
                        RenderGalleryExtraItems(extraRowItems);
                        extraRowItems.Id(ID + "_ExtraContainer").AddClass("extracontainer").Style("display", "none");
                    });
                });
                innerTag.Add("div", slideContainer =>
                {
                    // SlideUp always starts with the disabled class.
                    slideContainer.Add("div").Id(ID + "_SlideUp")
                        .AddClasses(new[] { "slideup", "disabled", "galleryimage" });
                    // SlideDown is disabled only when all items fit within ItemsToShow: for
                    // example, 5 items with ItemsToShow 3 leave it enabled, while 3 items disable
                    // it.
                    slideContainer.Add("div").Id(ID + "_SlideDown")
                        .AddClasses(new[] { "slidedown", "galleryimage", Model.ItemsCollection.Count > Model.ItemsToShow ? string.Empty : "disabled" });
                    slideContainer.Add("div").Id(ID + "_PopUp")
                        .AddClasses(new[] { "popup", "galleryimage" });
                    slideContainer.AddClass("dropdown").Id(ID + "_DropDown");
                });
            }).Attributes("name", this.Name).Attributes("id", this.ID).AddClass("sf-galleryview").Style("visibility", "hidden");

            // Mirrors RegisterCSSResource: the custom class is used only when AutoFormat is None
            // and CustomCSS is set; otherwise the skin name becomes the class, including "None"
            // when neither is set.
            if ((Model.AutoFormat != Skins.None) || string.IsNullOrEmpty(Model.CustomCSS))
                galleryDiv.AddClass((Model.AutoFormat).ToString());
            else
                galleryDiv.AddClass(Model.CssClass);

            if (htmlAttributes != null)
            {
                foreach (KeyValuePair<string, object> attributeEntry in htmlAttributes)
                {
                    string key = Convert.ToString(attributeEntry.Key, System.Globalization.CultureInfo.InvariantCulture);
                    string value = Convert.ToString(attributeEntry.Value, System.Globalization.CultureInfo.InvariantCulture);
                    // A "class" entry is appended to the generated classes instead of replacing
                    // them; "id" is skipped because the constructor already applied it.
                    if (key.ToLower() == "class")
                        galleryDiv.AddClass(value);
                    else if (key.ToLower() != "id")
                        galleryDiv.Attributes(key, value);
                }
            }

            // Registration runs after the markup is built and uses the same ID that is placed on
            // the outer div.
            RegisterResource();
            return galleryDiv.ToString();
        }

        /// <summary>
        /// Each extra item gets its own ul with a single li, so n items produce n lists; the
        /// menuimage span is always added, but the img inside it and the text span only when their
        /// values are non-empty.
        /// </summary>
        private void RenderGalleryExtraItems(HtmlTag extraRowItems)
        {
            foreach (var item in Model.ExtraItemsCollection)
            {
                HtmlTag extraItemList = new HtmlTag("ul", itemUl =>
                {
                    itemUl.Add("li", childItems =>
                    {

                        childItems.AddClass("menuitem");
                        childItems.Add("span", imageDiv =>
                        {

                            imageDiv.AddClass("menuimage");

                            if (!string.IsNullOrEmpty(item.ImageUrl))
                                imageDiv.Add("img").Attributes("src", item.ImageUrl);

                        });
                        if (!string.IsNullOrEmpty(item.Text))
                            childItems.Add("span").Html(item.Text).AddClass("menutext");

                    });
                });
                extraRowItems.Add(extraItemList);
            }
        }

        private HtmlTag RenderGalleryItems(HtmlTag rowItems)
        {
            Syncfusion.Mvc.Shared.Html.HtmlTag parentRowItem = new Syncfusion.Mvc.Shared.Html.HtmlTag("div").AddClass("galleryrow");
            foreach (var item in Model.ItemsCollection)
            {
                if ((Model.ItemsCollection.IndexOf(item) + 1) % Model.ItemsToShow < Model.ItemsToShow)
                {

                    parentRowItem.Add("div", galleryItem =>
                    {

                        galleryItem.Add("div", imageDiv =>
                        {
                            // An image URL wins over ClassName; with only a class name, the div
                            // itself carries that class and the size attributes.
                            if (!string.IsNullOrEmpty(item.ImageUrl))
                                imageDiv.Add(new Syncfusion.Mvc.Shared.Html.HtmlTag("img", TagRenderMode.SelfClosing).Attributes("src", item.ImageUrl).Attributes("height", this.Model.ItemHeight.ToString()).Attributes("width", this.Model.ItemWidth.ToString()));
                            else if (!string.IsNullOrEmpty(item.ClassName))
                                imageDiv.AddClass(item.ClassName).Attributes("height", this.Model.ItemHeight.ToString()).Attributes("width", this.Model.ItemWidth.ToString());
                        });

                        galleryItem.Add("div", textDiv =>
                        {
                            if (!string.IsNullOrEmpty(item.Text))
                                textDiv.Add("span").Html(item.Text);
                        });

                        galleryItem.AddClass("galleryitem");
                    });
                }
                // Flushes a full row into rowItems unless this is the last item, so the final row
                // is returned instead and no empty row is added. For example, 7 items with
                // ItemsToShow 3 flush after items 3 and 6 and return a row holding item 7; 6 items
                // flush only after item 3 and return items 4 to 6.
                if ((Model.ItemsCollection.IndexOf(item) + 1) % Model.ItemsToShow == 0 && Model.ItemsCollection.IndexOf(item) != Model.ItemsCollection.Count - 1)
                {
                    rowItems.Add(parentRowItem);
                    parentRowItem = new Syncfusion.Mvc.Shared.Html.HtmlTag("div").AddClass("galleryrow");
                }
            }
            // The caller adds this row itself; with no items it is an empty galleryrow div.
            return parentRowItem;
        }

        /// <summary>
        /// Registers the client side object of the control.
        /// </summary>
        protected void RegisterResource()
        {
            // The descriptor is keyed by the element id, matching the id placed on the outer div.
            MvcJQueryScriptDescriptor comp = new MvcJQueryScriptDescriptor("sfGalleryView", this.ID);

            comp.AddProperty("ClientId", this.ID);
            // Optional values are sent only when set; ItemsToShow, below, is always sent.
            if (!Model.Height.IsEmpty)
                comp.AddProperty("Height", Model.Height.ToString());
            if (!Model.Width.IsEmpty)
                comp.AddProperty("Width", Model.Width.ToString());
            if (!Model.PopUpHeight.IsEmpty)    
                comp.AddProperty("PopUpHeight", Model.PopUpHeight.ToString());
            if(Model.ItemsCollection.Count>0)
              comp.AddProperty("ItemCollection", Model.ItemsCollection);
            if (Model.ExtraItemsCollection.Count > 0)
                comp.AddProperty("ExtraItemCollection", Model.ExtraItemsCollection);

            if (!Model.ItemWidth.IsEmpty)
                comp.AddProperty("ItemWidth", Model.ItemWidth.ToString());

            if (!Model.ItemHeight.IsEmpty)
                comp.AddProperty("ItemHeight", Model.ItemHeight.ToString());

            // Handler values go through AddScriptProperty, separately from the data properties
            // added with AddProperty.
            if (!string.IsNullOrEmpty(Model.ClientSideOnLoad))
                comp.AddScriptProperty("ClientSideOnLoad", Model.ClientSideOnLoad);

            if (!string.IsNullOrEmpty(Model.ClientSideOnComplete))
                comp.AddScriptProperty("ClientSideOnComplete",Model.ClientSideOnComplete);


            if (!string.IsNullOrEmpty(Model.ClientSideOnItemClick))
                comp.AddScriptProperty("ClientSideOnItemClick", Model.ClientSideOnItemClick);

            comp.AddProperty("ItemsToShow", Model.ItemsToShow);

            // Registers the descriptor under the control's id along with the shared script and the
            // control's embedded script file.
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            manager.AddScriptDescriptor(this.ID, comp);
            manager.RegisterCommonScriptResource(CommonScripts.SfCommon);
            manager.RegisterScriptResource(new EmbeddedResource(this.GetType().Assembly, "Syncfusion.Mvc.Shared.UI.GalleryView.scripts.sfGalleryView.js"));
        }

        /// <summary>
        /// Registers the CSS resource of the control.
        /// </summary>
        public void RegisterCSSResource()
        {
            // Setting CssClass here is what the class choice in RenderControl depends on when a
            // custom stylesheet is used.
            if (Model.AutoFormat == Skins.None && !string.IsNullOrEmpty(Model.CustomCSS))
                Model.CssClass = Model.CustomCSS;
            MvcStaticResourceManager manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);
            // The built-in theme stylesheet is chosen by the AutoFormat name and registered only
            // when no CustomCSS is given.
            if (string.IsNullOrEmpty(Model.CustomCSS))
                manager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + Model.AutoFormat + ".quasaTra.css"));
        }

        private  void RenderStyleSheet()
        {
            // Returns without output for non-Ajax requests in apps whose appSettings contain the
            // "webpages:Version" key; in every other case the method goes on to try writing a
            // link.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version") && !htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                return;

            var manager = MvcStaticResourceManager.GetStaticResourceManager(htmlHelper);

            var theme = manager.GetCssCode();

            // No link is written when the manager returns no CSS code.
            if (!string.IsNullOrEmpty(theme))
            {
                // The href joins the manager's CSS prefix URL, the returned CSS code and
                // "&minify=true".
                var link = new Syncfusion.Mvc.Shared.Html.HtmlTag("link", TagRenderMode.SelfClosing)
                    .Attributes("type", "text/css")
                    .Attributes("rel", "stylesheet")
                    .Attributes("href", string.Format("{0}{1}&minify=true",
                                        new object[] { manager.GetResourceManager().GetPrefixUrl(ResourceType.css), theme }));
                // The link id combines "GalleryView" with the skin name, such as "GalleryViewNone"
                // when AutoFormat is None.
                link.Attributes("id", "GalleryView" + (Model.AutoFormat).ToString());
                link.Attributes("reg", "0");
                htmlHelper.WriteTo("&nbsp;" + link.ToString());
            }
        }
    }
}
