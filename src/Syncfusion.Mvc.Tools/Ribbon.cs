/*
 * Turns a RibbonModel into a tree of HtmlTag elements for a ribbon control, then registers the
 * client script and stylesheet that go with it. The constructor fixes the element ID, taking it
 * from the name unless an "id" HTML attribute overrides it. RenderControl builds a context bar of
 * tab headers, an optional application menu or backstage page, and a shared group container.
 * Rendering each tab header also appends that tab's groups to the group container as a side
 * effect, so groups stay in tab order. Buttons are rendered through the library's Button and
 * SplitButton helpers and concatenated into their content divisions.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Mvc.Shared.Html;
using System.Web.UI;
using System.Web.Mvc;
using System.Web.Mvc.Html;
using Syncfusion.Mvc.Shared;
using System.Collections;
using System.Web.Routing;
using System.Reflection;
using System.IO;
using System.Configuration;
using System.Linq;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Holds the model and helper for one render; the container fields below are overwritten on
    /// every RenderControl call, so an instance is not meant to render twice at the same time.
    /// </summary>
    public class Ribbon
    {
        /// <summary>
        /// Used for partial views, button helpers, the per-request resource manager and writing the
        /// stylesheet link.
        /// </summary>
        protected HtmlHelper htmlHelper;

        /// <summary>
        /// Receives one "ribbongroup" div per tab, in the order the tabs are rendered across all
        /// tab contexts, so the nth group div matches the nth tab header.
        /// </summary>
        private HtmlTag groupContainer;

        /// <summary>
        /// Set by RenderApplicationMenu or RenderBackStagePage and only added to the output when
        /// ApplicationMenuType is not None.
        /// </summary>
        private HtmlTag menuContainer;

        /// <summary>
        /// Copied onto the outer div except for any "id" key, which is consumed by the constructor
        /// instead.
        /// </summary>
        protected IDictionary<string, object> htmlAttributes;

        /// <summary>
        /// Assigned inside a builder lambda in RenderBackStagePage and then filled with one text
        /// div per backstage page.
        /// </summary>
        private HtmlTag leftContainer;

        /// <summary>
        /// Holds the partial-view content divs of the backstage pages, next to leftContainer.
        /// </summary>
        private HtmlTag rightCotnainer;
        private string createString = String.Empty;
        private string _name = String.Empty;
        
        private string id;
        private RibbonModel model;
        /// <summary>
        /// The name is required; setting Name also derives ID from it. An "id" entry in
        /// htmlAttributes (key compared case-insensitively) then replaces that ID, passed through
        /// GenerateIdFromName, and when several keys match the last one enumerated wins. The model
        /// is not checked here, but every render step dereferences it.
        /// </summary>
        public Ribbon(string name, RibbonModel model, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            
            if (!String.IsNullOrEmpty(name))
            {
                Name = name;
            }
            else
            {
                throw new ArgumentNullException("Ribbon name cannot be null or empty");
            }
            if (htmlAttributes != null)
            {
                string key;
                string value;
                foreach (var pair in htmlAttributes)
                {
                    key = Convert.ToString(pair.Key, System.Globalization.CultureInfo.InvariantCulture);
                    value = Convert.ToString(pair.Value, System.Globalization.CultureInfo.InvariantCulture);
                    if (key.ToLower() == "id") ID = HtmlHelper.GenerateIdFromName(value);
                }
            }
            Model = model;
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = htmlHelper;
        }

        /// <summary>
        /// Setting Name always recomputes ID, so assigning it after construction discards any ID
        /// that came from the "id" HTML attribute.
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
                ID = HtmlHelper.GenerateIdFromName(Name);
            }
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }

        public RibbonModel Model
        { get { return model; } set { model = value; } }

        
        /// <summary>
        /// Builds the whole tree and writes it straight to the writer, with the same resource side
        /// effects as RenderControl.
        /// </summary>
        internal void Render(HtmlTextWriter writer)
        {
            HtmlTag component = this.RenderControl();
            component.Render(writer);
        }

        /// <summary>
        /// Same as the writer overload but returns the markup as a string.
        /// </summary>
        internal string Render()
        {
            return (this.RenderControl()).ToString();
        }
        

        /// <summary>
        /// Renders this instance.
        /// </summary>
        public HtmlTag RenderControl()
        {
            // The stylesheet is registered and its link written before any markup is built, so the
            // link is emitted ahead of the returned ribbon.
            RegisterCSSResource();
            RenderStyleSheet();
            // Must run before the outer div reads Model.CssClass below, because it chooses between
            // CustomCSS and the skin name.
            this.SetCssClass();
            // Created before the outer div so that tab rendering, which runs inside the builder
            // lambda, can append groups to it; the lambda adds it last, after the context bar and
            // menu.
            this.groupContainer = new HtmlTag("div").AddClass("groupcontainer");
            HtmlTag ribbonContainer;
            // The outer div carries name, id, the model's width, height and a "tab_height" style,
            // the base class and the skin or custom class.
            ribbonContainer = new HtmlTag("div", contextTab =>
                {
                    this.RenderContextContainer(contextTab);
                    if (Model.ApplicationMenuType == AppMenuType.ApplicationMenu)
                        RenderApplicationMenu();                  
                    else if (Model.ApplicationMenuType == AppMenuType.BackStagePage)
                        RenderBackStagePage();
                    if (Model.ApplicationMenuType != AppMenuType.None)
                        contextTab.Add(menuContainer);
                    contextTab.Add(this.groupContainer);
                }).Attributes("name", this.Name).Id(this.ID).Style("width", this.Model.Width.ToString()).Style("height",this.Model.Height.ToString()).Style("tab_height", this.Model.TabHeight.ToString())
                .AddClass("sf-ribboncontainer").AddClass(this.Model.CssClass.ToString());
            // Remaining attributes are copied verbatim; the id key is skipped because ID already
            // reflects it.
            if (this.htmlAttributes != null)
            {
                foreach (var pair in this.htmlAttributes)
                {
                    string key = Convert.ToString(pair.Key, System.Globalization.CultureInfo.InvariantCulture);
                    if (key.ToLower() != "id")
                        ribbonContainer.Attributes(key, Convert.ToString(pair.Value, System.Globalization.CultureInfo.InvariantCulture));
                }
            }
            // The handle's id is ID plus "Footer"; for ID "rb" it becomes "rbFooter".
            if (Model.Resizable)
            {
                HtmlTag div = new HtmlTag("div").Id(ID + "Footer").AddClass("rrbResizeHandle");
                ribbonContainer.Add(div);
            }
            // Runs after the markup is built and reads the same ID, so the client script is bound
            // to the element rendered above.
            RegisterResource();
            
            return ribbonContainer;
        }
        /// <summary>
        /// The list items appear in a fixed order: help button, toggle button, application menu
        /// text (inserted as raw HTML), one context bar per tab context, then the title.
        /// </summary>
        private void RenderContextContainer(HtmlTag parentDiv)
        {
            HtmlTag contextContainer = new HtmlTag("ul",
                liContainer =>
                {
                    if (Model.ShowHelpButton)
                    {
                        liContainer.Add("li").AddClasses("helpcontainer","quasatra");
                    }
                    if (Model.ShowToggleButton)
                    {
                        liContainer.Add("li").AddClasses("togglecontainer","toggleup","quasatra");
                    }
                    if (!string.IsNullOrEmpty(Model.ApplicationMenuText))
                        liContainer.Add("li").AddClass("applicationmenu").Html(Model.ApplicationMenuText);
                    foreach (RibbonTabContext tabContext in Model.TabContext)
                    {
                        RenderTabContextBar(tabContext, liContainer);

                    }
                    if (!string.IsNullOrEmpty(Model.Title))
                    {
                        liContainer.Add("li").Html(Model.Title).AddClass("title");
                    }
                }).Attributes("class", "contextcontainer");
            parentDiv.Add(contextContainer);
        }

        /// <summary>
        /// The container id is ID plus "_pageContainer". With no pages the empty list is still
        /// produced and later added.
        /// </summary>
        private void RenderBackStagePage()
        {
            menuContainer = new HtmlTag("ul").Id(this.ID + "_pageContainer").AddClass("pagecontainer");
            if (Model.BackStagePage.Count > 0)
            {
               
                // leftContainer is assigned inside this builder and used by the loop right after,
                // so this relies on Add running its builder immediately.
                menuContainer.Add("li", leftLiContainer =>
                {
                    leftLiContainer.Add("div", leftDivContainer =>
                    {
                        leftContainer = leftDivContainer.AddClass("pageborder");
                    }).AddClass("leftcontainer");
                });
                rightCotnainer = menuContainer.Add("li").AddClass("rightcontainer");
                foreach (RibbonBackStage page in Model.BackStagePage)
                {
                    leftContainer.Add("div", textDiv =>
                    {
                        if(!string.IsNullOrEmpty(page.Name))
                        textDiv.Attributes("name", page.Name);
                        // Only the page at index 0 of the list gets the "active" class; IndexOf
                        // returns the first match, so a repeated entry equal to the first page is
                        // also marked active.
                        textDiv.Html(page.Text).AddClasses("menutext", Model.BackStagePage.IndexOf(page) == 0 ? "active" : string.Empty).Attributes("unselectable", "on");
                    });

                    // Pages without a partial view still get a text entry on the left but no
                    // content div on the right, so left and right positions can differ in count.
                    if (!string.IsNullOrEmpty(page.PartialView))
                        rightCotnainer.Add("div").Html(htmlHelper.Partial(page.PartialView).ToHtmlString()).AddClass("backstagepage");
                }                        
            }
     }

        /// <summary>
        /// The container id is ID plus "_menuContainer". Each top-level item becomes an li with
        /// class "menuitem".
        /// </summary>
        private void RenderApplicationMenu()
        {            
            menuContainer = new HtmlTag("ul").Id(this.ID + "_menuContainer").AddClass("menucontainer");
            if (Model.ItemsCollection.Count > 0)
            {
                foreach (BaseItem ribbonMenu in Model.ItemsCollection)
                {
                    menuContainer.Add("li", liContainer =>
                    {
                        liContainer.AddClass("menuitem");
                        HtmlTag menuImage = new HtmlTag("span", imageDiv => 
                        {
                            imageDiv.AddClass("menuimage");
                            // The sprite class and the img element are independent, so an item may
                            // show both, either or neither.
                            if(!string.IsNullOrEmpty(ribbonMenu.SpriteCSS))                            
                               imageDiv.AddClass(ribbonMenu.SpriteCSS);                                                        
                            if(!string.IsNullOrEmpty(ribbonMenu.ImageUrl))
                                imageDiv.Add(new HtmlTag("img", TagRenderMode.SelfClosing)
                                     .Attributes("src", ribbonMenu.ImageUrl).Attributes(ribbonMenu.ImageAttributesInternal));                         
                        });
                        HtmlTag menuText = new HtmlTag("span", spanContainer =>
                        {
                            spanContainer.Html(ribbonMenu.Text).AddClass("menutext").Attributes("unselectable","on");

                        });
                        // An item with text and a URL wraps image and text in an anchor; text
                        // alone adds them directly; an item without text gets neither span and
                        // shows only its children.
                        if ((!string.IsNullOrEmpty(ribbonMenu.Text))&& !string.IsNullOrEmpty(ribbonMenu.UrlMapper))
                            liContainer.Add("a").Attributes("href", ribbonMenu.UrlMapper).Add(menuImage).Add(menuText);
                        else if (!string.IsNullOrEmpty(ribbonMenu.Text))
                            liContainer.Add(menuImage).Add(menuText);

                        // Children are nested recursively by RenderMenuChildItems under the same
                        // li.
                        if (ribbonMenu.ChildItems.Count > 0)
                        {                            
                            foreach (BaseItem menuItems in ribbonMenu.ChildItems)
                            {   
                                RenderMenuChildItems(menuItems,liContainer);                                
                            }

                        }
                    });
                }

            }

        }

        /// <summary>
        /// Each child gets its own ul holding a single li, so two siblings A and B yield li &gt; ul
        /// &gt; li(A) followed by li &gt; ul &gt; li(B) rather than one shared list. Child items
        /// use only ImageUrl, without sprite classes, image attributes or anchors.
        /// </summary>
        private void RenderMenuChildItems(BaseItem ribbonMenu, HtmlTag liContainer)
        {
            HtmlTag ul = new HtmlTag("ul",
                ulContainer =>
                {
                    ulContainer.Add("li", childItems =>
                        {
                    childItems.AddClass("menuitem");
                    childItems.Add("span", imageDiv =>
                    {
                        imageDiv.AddClass("menuimage");
                        if (!string.IsNullOrEmpty(ribbonMenu.ImageUrl))
                            imageDiv.Add(new HtmlTag("img", TagRenderMode.SelfClosing).Attributes("src", ribbonMenu.ImageUrl));
                    });
                    if (!string.IsNullOrEmpty(ribbonMenu.Text))
                        childItems.Add("span").Html(ribbonMenu.Text).AddClass("menutext");
                            // Recurses into this child's own li, so the nesting depth of the
                            // markup equals the depth of the item tree.
                            if (ribbonMenu.ChildItems.Count > 0)
                            {                            
                                foreach (BaseItem menuItems in ribbonMenu.ChildItems)
                                {   
                                    RenderMenuChildItems(menuItems,childItems);                             
                                }

                            }
						
                   	}
					
                    );  
                });
            liContainer.Add(ul);
            }

        /// <summary>
        /// Produces li.contextbar &gt; ul.navigationpane whose first li is the context title,
        /// followed by one li per tab.
        /// </summary>
        private void RenderTabContextBar(RibbonTabContext tabContext, HtmlTag liContainer)
        {
            HtmlTag contextBar = new HtmlTag("li", navigationPane =>
            {


                navigationPane.Add("ul", tabs =>
                {
                    tabs.AddClass("navigationpane");

                    tabs.Add("li", title =>
                    {
                        // The title li is always emitted; it only gets its class and text when
                        // ShowTabTitle is on and the context has text.
                        if (Model.ShowTabTitle)
                        {
                            title.AddClass("contexttitle");
                            if (!string.IsNullOrEmpty(tabContext.Text))
                            {

                                title.Html(tabContext.Text);
                            }
                        }

                    });
                    foreach (RibbonTab tab in tabContext.Tabs)
                    {

                        RenderTabs(tab, tabs);

                    }
                });
            }).AddClass("contextbar");
            liContainer.Add(contextBar);

        }

        /// <summary>
        /// The tab header is a table inside a "wrappertab" div; the table gets the "ribbontab"
        /// class.
        /// </summary>
        private void RenderTabs(RibbonTab tab, HtmlTag tabWrapper)
        {
            tabWrapper.Add("li", ribbonTab =>
            {
                ribbonTab.Add("div", tabDiv =>
                 {
                     tabDiv.Add("table", table =>
                     {
                         table.Add("tbody", tbody =>
                         {
                             tbody.Add("tr", tr =>
                             {
                                 // The image cell and text cell are each optional, so a tab with
                                 // neither yields an empty row.
                                 if (!string.IsNullOrEmpty(tab.ImageUrl))
                                     tr.Add("td", td =>
                                     {
                                         td.Add("img").Attributes("src", tab.ImageUrl);
                                     });
                                 if (!string.IsNullOrEmpty(tab.Text))
                                     tr.Add("td").Html(tab.Text).AddClass("tabtext");

                             });
                         }
                         ).Style("cellspacing", "0").Style("cellpadding", "0").Style("border", "0");
                         // Groups are appended to the shared groupContainer instead of inside the
                         // header, which keeps group panels apart from the tab strip while
                         // preserving tab order.
                         this.groupContainer.Add("div", groupUl =>
                         {
                             foreach (RibbonGroup group in tab.Groups)
                             {
                                 RenderGroups(group, groupUl);
                             }
                             groupUl.AddClass("ribbongroup");
                         });
                     }
                  ).AddClass("ribbontab");
                 }                   
                 ).AddClass("wrappertab");
            });

        }

        /// <summary>
        /// Each group div holds a "groupcontent" part with one content div per division and a
        /// "grouptitlecont" part with the optional title and expander.
        /// </summary>
        private void RenderGroups(RibbonGroup group, HtmlTag groupUl)
        {

            groupUl.Add("div", item =>
                {
                    item.Add("div", itemContainer =>
                    {
                        itemContainer.AddClass("itemcontainer");
                        foreach (RibbonGroupDivision division in group.GroupDivision)
                        {
                            RenderContent(division, itemContainer);
                        }
                    }).AddClass("groupcontent");
                    item.Add("div", groupHeading =>
                    {
                        groupHeading.AddClass("grouptitlecont");
                        if (!string.IsNullOrEmpty(group.Text))
                            groupHeading.Add("div").Text(group.Text).AddClass("grouptitle").Attributes("unselectable", "on");
                        if (group.ShowExpander)
                            groupHeading.Add("div").AddClasses("expander","quasatra");
                    });
                });
            // A divider follows every group, including the last one of a tab.
            groupUl.Add("div").AddClass("divider");


        }

        /// <summary>
        /// Buttons are rendered first and then the division's builder, which receives null and the
        /// content div.
        /// </summary>
        private void RenderContent(RibbonGroupDivision division, HtmlTag itemContainer)
        {
            
            itemContainer.Add("div", contentItem =>
            {
                contentItem.AddClass("contentitems");

                // Render Ribbon Button
                foreach (RibbonButton button in division.Buttons)
                {
                    // Buttons without an Id are skipped entirely, because the Id is passed to the
                    // button helpers as their identifier.
                    if (!String.IsNullOrEmpty(button.Id))
                        RenderButton(button, contentItem);
                }
                // Render custom view
                if (division.builder != null)
                    division.builder(null, contentItem);
            });           
        }

        /// <summary>
        /// Only the Normal and Split styles produce output; any other ButtonStyles value renders
        /// nothing.
        /// </summary>
        private void RenderButton(RibbonButton button, HtmlTag contentItem)
        {
            switch (button.ButtonStyle)
            {
                case ButtonStyles.Normal:
                    ButtonModel buttonModel = new ButtonModel();
                    {
                        buttonModel.Text = button.Text;
                        buttonModel.Height = button.Height;
                        buttonModel.Width = button.Width;
                        buttonModel.ImageUrl = button.ImageUrl;
                        buttonModel.ContentType = ContentTypes.TextAndImage;
                        buttonModel.ImagePosition = button.ImagePosition;
                        buttonModel.Enable = button.Enable;
                        buttonModel.ClientSideOnClick = button.ClientSideOnClick;
                        buttonModel.ClientSideOnLoad = button.ClientSideOnLoad;
                        buttonModel.SpriteCss = button.SpriteCss;
                        // A custom CSS class is used only when AutoFormat is Custom and CustomCSS
                        // is non-empty; Custom with empty CustomCSS falls back to setting Skin to
                        // Custom. The same rule appears in SetCssClass and RegisterResource.
                        if (this.Model.AutoFormat == Skins.Custom && !string.IsNullOrEmpty(this.Model.CustomCSS)){ buttonModel.CustomCSS = this.Model.CustomCSS; }
                        else buttonModel.Skin = Model.AutoFormat;
                    }
                    // The current inner HTML is read and reassigned with the new button appended,
                    // so buttons appear in collection order.
                    contentItem.Html(contentItem.GetInnerHtml() + (htmlHelper.Syncfusion().Button(button.Id, buttonModel, new { })).ToString());
                    break;
                case ButtonStyles.Split:
                    SplitButtonModel splitButtonModel = new SplitButtonModel();
                    {
                        splitButtonModel.Text = button.Text;
                        splitButtonModel.Height = button.Height;
                        splitButtonModel.Width = button.Width;
                        splitButtonModel.ImageUrl = button.ImageUrl;
                        splitButtonModel.ContentType = ContentTypes.TextAndImage;
                        splitButtonModel.ImagePosition = button.ImagePosition;
                        splitButtonModel.ArrowPosition = button.ArrowPosition;
                        splitButtonModel.ClientSideOnClick = button.ClientSideOnClick;
                        splitButtonModel.ClientSideOnLoad = button.ClientSideOnLoad;
                        splitButtonModel.SpriteCss = button.SpriteCss;
                        if (this.Model.AutoFormat == Skins.Custom && !string.IsNullOrEmpty(this.Model.CustomCSS)) { splitButtonModel.CustomCSS = this.Model.CustomCSS; }
                        else splitButtonModel.Skin = Model.AutoFormat;
                        List<MenuItem> items = new List<MenuItem>();
                        List<MenuItem> childItems = new List<MenuItem>();
                        // Items are copied into MenuItem objects two levels deep; grandchildren
                        // pass through unchanged as the children's ChildItems.
                        if (button.ItemsCollection != null)
                        {
                            MenuItem item;
                            foreach (BaseItem menuItem in button.ItemsCollection)
                            {
                                item = new MenuItem()
                                {
                                    Text = menuItem.Text,
                                    ImageUrl = menuItem.ImageUrl,
                                    Selected = menuItem.Selected,
                                    SpriteCSS = menuItem.SpriteCSS,
                                    UrlMapper = menuItem.UrlMapper,
                                    HtmlAttributes = menuItem.HtmlAttributes,
                                    ChildItems = menuItem.ChildItems,
                                    HasChildren = menuItem.HasChildren
                                };

                                if (menuItem.ChildItems.Count != 0)
                                {
                                    // A fresh list per parent keeps siblings from sharing
                                    // children; items without children keep Children unset.
                                    childItems = new List<MenuItem>();
                                    foreach (BaseItem childItem in menuItem.ChildItems)
                                    {
                                        childItems.Add(new MenuItem()
                                        {
                                            Text = childItem.Text,
                                            ImageUrl = childItem.ImageUrl,
                                            Selected = childItem.Selected,
                                            SpriteCSS = childItem.SpriteCSS,
                                            UrlMapper = childItem.UrlMapper,
                                            HtmlAttributes = childItem.HtmlAttributes,
                                            ChildItems = childItem.ChildItems,
                                            HasChildren = childItem.HasChildren
                                        });
                                        // Reassigning inside the loop sets the same list each
                                        // time, so the item ends with all of its converted
                                        // children.
                                        item.Children = childItems;
                                    }
                                }
                                items.Add(item);                                
                            }
                        }
                        splitButtonModel.Items = items;
                    }
                    // Appended the same way as a normal button, after whatever the division
                    // already holds.
                    contentItem.Html(contentItem.GetInnerHtml() + (htmlHelper.Syncfusion().SplitButton(button.Id, splitButtonModel, new { })).ToString());
                    break;
            }
        }
        
        /// <summary>
        /// Builds the "quasaTra" script descriptor for this element and registers it, with jQuery
        /// and the embedded script, through the per-helper resource manager.
        /// </summary>
        protected void RegisterResource()
        {
            MvcJQueryScriptDescriptor scriptDescriptor = new MvcJQueryScriptDescriptor("quasaTra", this.ID);
            scriptDescriptor.AddProperty("ClientId", ID);
            if (this.Model.TabContext != null) scriptDescriptor.AddProperty("TabContext", Model.TabContext);
            if (this.Model.ShowTabTitle.ToString() != "") scriptDescriptor.AddProperty("ShowTabTitle", Model.ShowTabTitle);
            if (Model.ApplicationMenuColor != null) scriptDescriptor.AddProperty("ApplicationMenuColor", Model.ApplicationMenuColor);
            // Width, height, tab height and backstage height are sent only when the unit is set,
            // as their string form.
            if (!(this.Model.Width.IsEmpty)) scriptDescriptor.AddProperty("Width", this.Model.Width.ToString());
            if (!(this.Model.Height.IsEmpty)) scriptDescriptor.AddProperty("Height", this.Model.Height.ToString());
            if (!(this.Model.TabHeight.IsEmpty)) scriptDescriptor.AddProperty("TabHeight", this.Model.TabHeight.ToString());
            if (!(this.Model.BackStagePageHeight.IsEmpty)) scriptDescriptor.AddProperty("BackStagePageHeight", this.Model.BackStagePageHeight.ToString());
            // Event handlers are added as script properties rather than string values, and only
            // when a handler name is given.
            if (!string.IsNullOrEmpty(Model.OnExpanderClick)) scriptDescriptor.AddScriptProperty("OnExpanderClick", Model.OnExpanderClick);
            if (!string.IsNullOrEmpty(Model.OnHelpButtonClick)) scriptDescriptor.AddScriptProperty("OnHelpButtonClick", Model.OnHelpButtonClick);
            if (!string.IsNullOrEmpty(Model.OnLoad)) scriptDescriptor.AddScriptProperty("OnLoad", Model.OnLoad);
            if (!string.IsNullOrEmpty(Model.OnTabChanged)) scriptDescriptor.AddScriptProperty("OnTabChanged", Model.OnTabChanged);
            if (!string.IsNullOrEmpty(Model.OnTabClick)) scriptDescriptor.AddScriptProperty("OnTabClick", Model.OnTabClick);
            if (!string.IsNullOrEmpty(Model.OnToggleButtonClick)) scriptDescriptor.AddScriptProperty("OnToggleButtonClick", Model.OnToggleButtonClick);
            if (!string.IsNullOrEmpty(Model.OnMenuItemClick)) scriptDescriptor.AddScriptProperty("OnMenuItemClick", Model.OnMenuItemClick);
            if (!string.IsNullOrEmpty(Model.OnBackStageItemClick)) scriptDescriptor.AddScriptProperty("OnBackStageItemClick", Model.OnBackStageItemClick);
            // Skin is left out when a custom CSS class is in use, matching the class chosen in
            // SetCssClass.
            if (!(this.Model.AutoFormat == Skins.Custom && !string.IsNullOrEmpty(this.Model.CustomCSS)))
            {
                scriptDescriptor.AddProperty("Skin", this.Model.AutoFormat.ToString());
             
            }
            // The menu type is always sent, including None.
            scriptDescriptor.AddProperty("ApplicationMenuType", this.Model.ApplicationMenuType.ToString());
            MvcStaticResourceManager resourceManager = MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);
            // Keyed by ID, so the descriptor belongs to this ribbon's element.
            resourceManager.AddScriptDescriptor(this.ID, scriptDescriptor);
            resourceManager.RegisterCommonScriptResource(CommonScripts.Jquery);
            resourceManager.RegisterScriptResource(new EmbeddedResource(this.GetType().Assembly, "Syncfusion.Mvc.Tools.Ribbon.scripts.quasaTra.js"));
            
        }
        /// <summary>
        /// Writes into the model, so rendering changes Model.CssClass as a side effect.
        /// </summary>
        void SetCssClass()
        {
            if (this.Model.AutoFormat == Skins.Custom && !String.IsNullOrEmpty(this.Model.CustomCSS))
            {
                this.Model.CssClass = this.Model.CustomCSS;
            }
            else
            {
                Model.CssClass = this.Model.AutoFormat.ToString();
            }
        }

        /// <summary>
        /// Registers the theme stylesheet with the per-helper resource manager; whether a link tag
        /// is written is decided separately in RenderStyleSheet.
        /// </summary>
        public void RegisterCSSResource()
        {
            MvcStaticResourceManager resourceManager = MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);
            Assembly currentAssembly = this.GetType().Assembly;
            // The file name is built from the skin name. AutoFormat X gives
            // "Syncfusion.Theme.Base.Themes.X.quasaTra.css", and a Custom skin still requests a
            // theme named after Custom.
            resourceManager.RegisterCssResource(new EmbeddedResource("Syncfusion.Theme.Base", "Syncfusion.Theme.Base.Themes." + this.Model.AutoFormat.ToString() + ".quasaTra.css"));
        }
        private void RenderStyleSheet()
        {
            // When appSettings contains "webpages:Version" and the request is not an Ajax request,
            // no link is written here and the registered CSS is left to the resource manager.
            if (ConfigurationManager.AppSettings.AllKeys.Contains("webpages:Version") && !htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                return;

            Assembly assemblyRef = this.GetType().Assembly;

            MvcStaticResourceManager resourceManager = MvcStaticResourceManager.GetStaticResourceManager(this.htmlHelper);

            // Nothing is written when the resource manager has no CSS code collected.
            string baseThemeCss = resourceManager.GetCssCode();
            if (!string.IsNullOrEmpty(baseThemeCss))
            {
                // The href is the CSS prefix URL, then the collected code, then "&minify=true".
                var cssEmbeddedTag = new HtmlTag("link", TagRenderMode.SelfClosing)
                     .Attributes("type", "text/css").Attributes("rel", "stylesheet")
                    .Attributes("href", string.Format("{0}{1}&minify=true", resourceManager.GetResourceManager().GetPrefixUrl(ResourceType.css), baseThemeCss));
                // The link id is "Ribbon" plus the skin name, for example "RibbonOffice2007Blue"
                // for that skin; reg is "0".
                cssEmbeddedTag.Attributes("id", "Ribbon" + this.Model.AutoFormat.ToString());
                cssEmbeddedTag.Attributes("reg", "0");

                // Written straight to the helper's output, preceded by a non-breaking space,
                // before the ribbon markup itself is returned.
                StringHelper.WriteTo(this.htmlHelper, "&nbsp;" + cssEmbeddedTag.ToString());
            }
        }
    }

}
