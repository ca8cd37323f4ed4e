using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl;
using Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl.Designer;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Represents the coponent that displays interactive images.
    /// </summary>
    [ParseChildren(true)]
    [ToolboxBitmap(typeof(Utilities), "ToolboxIcons.gallery.bmp")]
    [DefaultProperty("Text")]
    [ToolboxData("<{0}:GalleryView id=GalleryView runat=server><Items><{0}:GalleryViewItem /> </Items></{0}:GalleryView>")]
    [DesignTimeVisible(true)]
    [Designer(typeof(GalleryViewDesigner))]
    public class GalleryView : WebControl, IPostBackEventHandler, IScriptControl, IScriptProviderService, INamingContainer
    {        
        #region Properties

        /// <summary>
        /// Gets a value indicating whether DesignTime is set.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        internal bool DesignTime
        {
            get
            {
                return DesignMode;
            }
        }

        /// <summary>
        /// Gets a value indicating whether auto format is used.
        /// </summary>
        internal bool UseAutoFormat
        {
            get
            {
                return (AutoFormat != GallerySkins.None);
            }
        }

        #endregion

        #region"Class Variables"

        /// <summary>
        /// Private Gallery web resource manager
        /// </summary>
        private GalleryViewWebResourceManager m_ribbonWebResourceManager;

        /// <summary>
        /// Private galleryroot
        /// </summary>
        private HtmlBlockElement m_galleryRoot;
		
        /// <summary>
        /// Private gallerydropdown
        /// </summary>
        private HtmlBlockElement m_galleryDropDown;

        /// <summary>
        /// Private htmlblockelement gallery
        /// </summary>
        private HtmlBlockElement m_listRoot;

        /// <summary>
        /// Private list of gallery items
        /// </summary>
        private List<GalleryViewItem> _items = new List<GalleryViewItem>();

        /// <summary>
        /// Private list of gallery extra items
        /// </summary>
        private List<GalleryViewExtraItem> _extraitems = new List<GalleryViewExtraItem>();

        #endregion

        #region "Events and Delegates"

        /// <summary>
        /// Defines the delegate method for a GalleryView Click event
        /// </summary>
        public delegate void GalleryClickEventHandler(object Sender, GalleryClickEventArgs e);

        /// <summary>
        /// Occurs when a gallery item is clicked
        /// </summary>
        public event GalleryClickEventHandler Click;

        #endregion
        
        #region "Web Resources Management"

        /// <summary>
        /// Gets the current web resource manager instance used to resolve all the control resources.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        protected GalleryViewWebResourceManager WebResourceManager
        {
            get
            {
                if (this.m_ribbonWebResourceManager == null)
                {
                    this.m_ribbonWebResourceManager = CreateWebResourceManager();
                }

                return this.m_ribbonWebResourceManager;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the custom CSS.
        /// </summary>
        /// <value>CustomCSS.</value>
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        [DefaultValue("")]
        [UrlProperty("css"),
        Description("Custom CSS files delimited by semicolon applied to control."),
        Bindable(true),
        Browsable(true),
        CategoryEx(CategoryExAttribute.ECategory.Resources)]
        public virtual string CustomCSS
        {
            get { return GetCustomCSS(); }
            set { setCustomCSS(value); }
        }

        /// <summary>
        /// Gets or sets AutoFormat value
        /// </summary>
        /// <value>The auto format.</value>
        public GallerySkins AutoFormat
        {
            get { return GetAutoFormat(); }
            set { SetAutoFormat(value); }
        }

        /// <summary>
        /// Gets or sets the height of the GalleryView.
        /// </summary>
        /// <value>The height.</value>
        [Browsable(true),
        Category("Appearance")]
        [ClientPropertyName("Height")]
        public override Unit Height
        {
            get { return GetHeight(); }
            set { SetHeight(value); }
        }

        /// <summary>
        /// Gets the list of items for the Gallery.
        /// </summary>
        /// <value>The items.</value>
        [Browsable(true),
        PersistenceMode(PersistenceMode.InnerProperty)]
        public List<GalleryViewItem> Items
        {
            get { return _items; }
        }

        /// <summary>
        /// Gets or sets the width of the GalleryView.
        /// </summary>
        /// <value>The width.</value>
        [Category("Appearance"),
        Browsable(true)]
        public override Unit Width
        {
            get { return GetWidth(); }
            set { SetWidth(value); }
        }

        /// <summary>
        /// Gets the extra items.
        /// </summary>
        /// <value>The extra items.</value>
        [Browsable(true),
        PersistenceMode(PersistenceMode.InnerProperty)]
        public List<GalleryViewExtraItem> ExtraItems
        {
            get { return _extraitems; }
        }

        /// <summary>
        /// Gets or sets the items to show.
        /// </summary>
        /// <value>The items to show.</value>
        [Browsable(true),
        Category("Appearance"),
        DefaultValue(1)]
        public int ItemsToShow
        {
            get { return GetItemToShow(); }
            set { SetItemToShow(value); }
        }

        /// <summary>
        /// Gets or sets the display mode.
        /// </summary>
        /// <value>The display mode.</value>
        [ClientPropertyName("DisplayMode")]
        [Browsable(true),
        Category("Appearance")]
        public GalleryViewDisplayMode DisplayMode
        {
            get { return GetDisplayMode(); }
            set { SetDisplayMode(value); }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Sets the width of the GalleryView.
        /// </summary>
        private void SetWidth(Unit value)
        {
            SetViewStateValue("Width", value, GalleryViewDefaults.Width);
        }

        /// <summary>
        /// Gets the width of the GalleryView.
        /// </summary>			
        private Unit GetWidth()
        {
            return (Unit)GetViewStateValue("Width", GalleryViewDefaults.Width);
        }

        /// <summary>
        /// Sets the height of the GalleryView.
        /// </summary>
        private void SetHeight(Unit value)
        {
            SetViewStateValue("Height", value, GalleryViewDefaults.Height);
        }

        /// <summary>
        /// Gets the height of the GalleryView control.
        /// </summary>			
        private Unit GetHeight()
        {
            return (Unit)GetViewStateValue("Height", GalleryViewDefaults.Height);
        }

        /// <summary>
        /// Sets custom CSS
        /// </summary>
        private void setCustomCSS(string value)
        {
            SetViewStateValue("CustomCSS", value, "");
        }

        /// <summary>
        /// Gets custom CSS
        /// </summary>
        private string GetCustomCSS()
        {
            return (string)GetViewStateValue("CustomCSS", "");
        }

        /// <summary>
        /// Initializes an instance of GalleryViewWebResourceManager.
        /// </summary>			
        protected virtual GalleryViewWebResourceManager CreateWebResourceManager()
        {
            GalleryViewWebResourceManager webResourceManager =
                new GalleryViewWebResourceManager(this);

            return webResourceManager;
        }

        /// <summary>
        /// Gets the GallerySkins
        /// </summary>
        private GallerySkins GetAutoFormat()
        {
            return (GallerySkins)GetViewStateValue("AutoFormat", GallerySkins.None);
        }

        /// <summary>
        /// Sets the GallerySkins
        /// </summary>
        private void SetAutoFormat(GallerySkins autoformat)
        {
            SetViewStateValue("AutoFormat", autoformat, GallerySkins.None);
        }

        /// <summary>
        /// Gets the Items to show
        /// </summary>
        private int GetItemToShow()
        {
            return (int)GetViewStateValue("ItemToShow", 1);
        }

        /// <summary>
        /// Sets the items to show
        /// </summary>
        /// <param name="itemtoshow">The itemtoshow.</param>
        private void SetItemToShow(int itemtoshow)
        {
            SetViewStateValue("ItemToShow", itemtoshow, 1);
        }

        /// <summary>
        /// Gets the display mode
        /// </summary>
        private GalleryViewDisplayMode GetDisplayMode()
        {
            return (GalleryViewDisplayMode)GetViewStateValue("DisplayMode", GalleryViewDisplayMode.GalleryView);
        }

        /// <summary>
        /// Sets the display mode
        /// </summary>
        /// <param name="displaymode">The displaymode.</param>
        private void SetDisplayMode(GalleryViewDisplayMode displaymode)
        {
            SetViewStateValue("DisplayMode", displaymode, GalleryViewDisplayMode.GalleryView);
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns the value of the property with the specified name.
        /// If the property has no value, returns the specified default.
        /// </summary>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            // A missing key reads as null, which is replaced by the caller's default. The caller
            // then casts the result, so the default must have the property's type.
            object ret = ViewState[sKey];

            if (ret == null)
                ret = oDefValue;

            return ret;
        }

        /// <summary>
        /// Helper - Sets the specified value in the property with the specified name.
        /// If the passed value is null or equal to the specified default value, then removes the key that
        /// will cause later to return the specified default.
        /// </summary>
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // A null value, or one equal to the default, removes the key by setting it to null.
            // GetViewStateValue then returns the default again, so defaults never take up view
            // state.
            bool bEquals = oValue != null && oValue.Equals(oDefValue);

            // To optimize view-state, set the key to null if the value is equal to default value.
            if (oValue != null && bEquals == false)
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                ViewState[sKey] = null;
            }
        }

        /// <summary>
        /// Gets the tag which represents the Gallery View control, which is a 'div' tag.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        #endregion

        #region Event Handling

        ///<summary>
        /// Render this control to the output parameter specified.
        /// The HTML writer to write out to
        ///</summary>
        /// <param name="writer">Writer object manages the stream on to which the controls needs to be rendered.</param>	
        protected override void Render(HtmlTextWriter writer)
        {
            // Design mode has no ScriptManager registration, so the markup is built right before
            // rendering.
            if (DesignMode)
            {				
                CreateControlHierarchy();
                RegisterCssResource();
            }
            else if (IsScriptManagerPresent)
            {
                if (!Page.IsCallback)
                {
                    ScriptManager.GetCurrent(Page).RegisterScriptDescriptors(this);
                }
            }            

            base.Render(writer);            
        }

        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.PreRender"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> object that contains the event data.</param>
        protected override void OnPreRender(EventArgs e)
        {
            // In design mode, the hierarchy is built in Render instead. Here it is rebuilt on
            // every request from Items, because CreateControlHierarchy clears Controls first.
            if (!DesignTime)
            {
                CreateControlHierarchy();
            }

            RegisterCssResource();
            
            // Without a ScriptManager the control cannot register its client object, so rendering
            // fails with an exception. During callbacks, registration is skipped.
            if (IsScriptManagerPresent)
            {
                if (!Page.IsCallback)
                {
                    ScriptManager.GetCurrent(Page).RegisterScriptControl(this);
                }
            }
            else if (!IsScriptManagerPresent)
            {
                throw new InvalidOperationException("No ScriptManager found in page");
            }

            base.OnPreRender(e);
        }

        /// <summary>
        /// Inject Css resources into the page
        /// </summary>
        private void RegisterCssResource()
        {            
            // Outside design time and async postbacks, styles go in as link elements in the page
            // header. Otherwise the CSS text is inlined as a style element inside the control.
            bool renderready = !Utilities.IsDesignTime()
            && !(Common.Utilities.IsAsyncPostBack(Page));

            string fullPath = string.Empty;

            // Style precedence is AutoFormat skin, then CustomCSS, then the default skin. The base
            // stylesheet is always added afterward.
            if (UseAutoFormat)
            {
                string file = "GalleryView_" + AutoFormat.ToString().ToLower() + ".css";
                if (renderready == true)
                {
                    fullPath = WebResourceManager.GetWebResourceUrl(EResourceFileType.Min,
                        EResourceScope.Min, file);
                    RenderStyleLinkElement(this, fullPath);
                }
                else
                {
                    fullPath = WebResourceManager.GetResourceBodyString(EResourceFileType.Min,
                        EResourceScope.Min, file);
                    RenderStyle(fullPath);
                }
            }
            else
            {
                if (!Utilities.IsStringEmpty(CustomCSS))
                {
                    // CustomCSS may hold several paths split by SplitCustomCSSString, and empty
                    // entries are skipped. RenderStyleLinkElement registers one key per path, so
                    // each distinct non-empty path gets one header link.
                    string[] sCSSTextStringArray = Common.Utilities.SplitCustomCSSString(this.CustomCSS);
                    foreach (string sCSSText in sCSSTextStringArray)
                    {
                        if (!Utilities.IsStringEmpty(sCSSText))
                        {
                            string sFullPath = this.ResolveClientUrl(sCSSText);
                            RenderStyleLinkElement(this, sFullPath);
                        }
                    }
                }
                else
                {
                    if (renderready == true)
                    {
                        fullPath = WebResourceManager.GetWebResourceUrl(EResourceFileType.Min,
                            EResourceScope.Min, "GalleryView_default.css");
                        RenderStyleLinkElement(this, fullPath);
                    }
                    else
                    {
                        fullPath = WebResourceManager.GetResourceBodyString(EResourceFileType.Min,
                            EResourceScope.Min, "GalleryView_default.css");
                        RenderStyle(fullPath);
                    }
                }
            }

            if (renderready == true)
            {
                fullPath = WebResourceManager.GetWebResourceUrl(EResourceFileType.Min,
                    EResourceScope.Min, "GalleryView_base.css");

                RenderBaseStyleLinkElement(this, fullPath);
            }
            else
            {
                fullPath = WebResourceManager.GetResourceBodyString(EResourceFileType.Min,
                    EResourceScope.Min, "GalleryView_base.css");

                RenderStyle(fullPath);
            }
        }

        /// <summary>
        /// Renders link element in page header for css
        /// </summary>
        private void RenderBaseStyleLinkElement(GalleryView galleryView, string sFullPath)
        {
            string rcName = "Syncfusion.Web.UI.GalleryViewBase";

            // An empty client script block under a fixed key marks the link as added. This keeps
            // the header to one link per page even when several instances of this control are on
            // it.
            if (Page.ClientScript.IsClientScriptBlockRegistered(GetType(), rcName) == false)
            {
                Page.ClientScript.RegisterClientScriptBlock(GetType(), rcName, "");

                HtmlLinkElement linkElement = new HtmlLinkElement();
                linkElement.HRef = sFullPath;

                galleryView.Page.Header.Controls.Add(linkElement);
            }
        }


        /// <summary>
        /// Renders an inline style element inside the control
        /// </summary>
        private void RenderStyle(string sStyleText)
        {
            // Empty style text adds nothing.
            if (!Utilities.IsStringEmpty(sStyleText))
            {
                HtmlStyleElement styleElement = new HtmlStyleElement();
                styleElement.InnerHtml = sStyleText;

                Controls.Add(styleElement);
            }
        }

        /// <summary>
        /// Renders link element in page header for css
        /// </summary>
        private void RenderStyleLinkElement(GalleryView Gallery, string sFullPath)
        {
            // The key includes the path, so each distinct skin, default or custom stylesheet is
            // linked once per page.
            string sRCName = "Syncfusion.Web.UI.GalleryView_" + sFullPath;

            if (Page.ClientScript.IsClientScriptBlockRegistered(GetType(), sRCName) == false)
            {

                Page.ClientScript.RegisterClientScriptBlock(GetType(), sRCName, "");
                HtmlLinkElement linkElement = new HtmlLinkElement();
                linkElement.HRef = sFullPath;

                Gallery.Page.Header.Controls.Add(linkElement);
            }
        }

        #endregion        

        #region Public Methods

        /// <summary>
        /// Creating the entire control hierarchy by instantiating all the child section and group controls in the tree.
        /// </summary>
        private void CreateControlHierarchy()
        {
            // First clear the controls collection, in case we are in design mode.
            //
            Controls.Clear();

            RenderRoot();
        }

        /// <summary>
        /// Renders the root tag.
        /// </summary>
        private void RenderRoot()
        {            
            // An empty Items collection renders no child elements at all, and that includes extra
            // items.
            if (Items.Count > 0)
            {
                switch (this.DisplayMode)
                {
                    case GalleryViewDisplayMode.ListView:
                        RenderListItems();
                        break;
                    case GalleryViewDisplayMode.GalleryView:
                        RenderGalleryItems();
                        break;
                    default:
                        RenderGalleryItems();
                        break;
                }
            }
		}

        /// <summary>
        /// Renders the gallery items.
        /// </summary>
        private void RenderGalleryItems()
        {
            // creates gallery view root element
            m_galleryRoot = new HtmlBlockElement();

            // Only the first row is tagged "mainGalleryRow"; every later row uses "galleryRow".
            // The first ItemsToShow items go in the visible row and the rest go in rows of the
            // same width. For example, ItemsToShow 3 with 8 items gives rows of 3, 3 and 2.
            m_galleryRoot.ID += "GV";

            // The width is applied to the control's own element, not to the gallery root.
            if (!(Width.IsEmpty))
            {
                HtmlGenericControlEx.SetStyle(this, 
                    CSSManager.CSSStyle.Width, Width.ToString());
            }

            if (DesignMode)
            {
                m_galleryRoot.Attributes.Add(
                    "style", "display:block");
            }

            HtmlGenericControlEx.SetClassName(m_galleryRoot, "galleryView");

            // creates element with class name galleryContainer
            HtmlBlockElement galleryContainer = new HtmlBlockElement();
            galleryContainer.ID += "ItemContainer";
            HtmlGenericControlEx.SetClassName(galleryContainer, "galleryContainer");

            // creates element with class name rowItems
            HtmlBlockElement rowItems = new HtmlBlockElement();
            HtmlGenericControlEx.SetClassName(rowItems, "rowItems");
            galleryContainer.Controls.Add(rowItems);

            // renders gallery drop down
            RenderGalleryViewDropDown();

            int intial = 0;
            int num = 0;
            int rowcount = 0;

            // creates element with class name galleryRow
            HtmlBlockElement galleryRow = new HtmlBlockElement();
            rowItems.Controls.Add(galleryRow);

            foreach (GalleryViewItem item in Items)
            {
                // The first branch runs only while num is below ItemsToShow, so it covers exactly
                // the first ItemsToShow items. After that, every item goes through the else
                // branch. intial counts the cells in the current row and is reset to 0 whenever a
                // row fills.
                if (intial <= ItemsToShow && num < ItemsToShow)
                {
                    // renders gallery view items
                    galleryRow.ClassName = "mainGalleryRow";
                    RenderGalleryViewItems(item, galleryContainer, galleryRow);

                    intial = intial + 1;
                    rowcount++;
                    num++;

                    // When the visible row fills, a fresh row is added at once, even if no items
                    // remain. So with exactly ItemsToShow items, an empty trailing row is still
                    // rendered.
                    if (intial == ItemsToShow)
                    {
                        galleryRow = new HtmlBlockElement();
                        HtmlGenericControlEx.SetClassName(galleryRow, "galleryRow");
                        rowItems.Controls.Add(galleryRow);

                        intial = 0;
                    }
                }
                else
                {
                    HtmlGenericControlEx.SetClassName(galleryRow, "galleryRow");
                    RenderGalleryViewItems(item, galleryContainer, galleryRow);
                    intial = intial + 1;
                    rowcount++;
                    // The rowcount check stops an empty row from being appended after the last
                    // item. For example, with ItemsToShow 3 and 6 items, no third row is created
                    // after item 6.
                    if (intial == ItemsToShow && rowcount != Items.Count)
                    {
                        galleryRow = new HtmlBlockElement();
                        HtmlGenericControlEx.SetClassName(galleryRow, "galleryRow");
                        rowItems.Controls.Add(galleryRow);

                        intial = 0;
                    }
                }
            }           

            if (ExtraItems.Count > 0)
            {
                RenderGalleryExtraItems(galleryContainer);
            }

            // Adds gallery view root element to GalleryView control
            this.Controls.Add(m_galleryRoot);
        }

        /// <summary>
        /// Renders the gallery view drop down.
        /// </summary>
        private void RenderGalleryViewDropDown()
        {
            // The drop-down consists of the slide-down, slide-up and pop-up blocks. Slide-down
            // starts out disabled.
            m_galleryDropDown = new HtmlBlockElement();
            m_galleryDropDown.ID += "DropDown";
            HtmlGenericControlEx.SetClassName(m_galleryDropDown, "galleryDropDown");

            HtmlBlockElement slidedown = new HtmlBlockElement();
            HtmlGenericControlEx.SetClassName(slidedown, "galleryMoveDownDisabled");
            slidedown.ID += "SlideDown";
            m_galleryDropDown.Controls.Add(slidedown);

            HtmlBlockElement slideup = new HtmlBlockElement();
            slideup.ID += "SlideUp";
            HtmlGenericControlEx.SetClassName(slideup, "galleryMoveUp");
            m_galleryDropDown.Controls.Add(slideup);

            HtmlBlockElement popUp = new HtmlBlockElement();
            popUp.ID += "PopUp";
            HtmlGenericControlEx.SetClassName(popUp, "galleryPopUp");

            m_galleryDropDown.Controls.Add(popUp);
        }

        /// <summary>
        /// Renders the gallery gallery view items.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="galleryViewContainer">The gallery view container.</param>
        /// <param name="galleryRow">The gallery row.</param>
        private void RenderGalleryViewItems(GalleryViewItem item, 
            HtmlBlockElement galleryViewContainer, 
            HtmlBlockElement galleryRow)
        {
            // The position in Items decides placement. Indexes below ItemsToShow render as table
            // cells in the visible row, and the rest render as plain item blocks. IndexOf returns
            // the first match, so an item added to Items twice is placed by its first position.
            if (Items.IndexOf(item) < ItemsToShow)
            {
                HtmlBlockElement expand = new HtmlBlockElement();
                // The "Item_n" suffix is the item's index in Items. That index is the number sent
                // back in the postback argument that HandlePostBackEvent parses.
                expand.ID += "Item_" + Items.IndexOf(item);
                HtmlGenericControlEx.SetClassName(expand, "galleryItem");
                HtmlGenericControlEx.SetStyle(expand, 
                    CSSManager.CSSStyle.Display, "table-cell");

                if (!string.IsNullOrEmpty(item.ScreenTip))
                {
                    expand.ClassName += " itemwithscreentip";
                    HtmlGenericControlEx.SetCustomAttribute(
                        expand, "screentip", item.ScreenTip);
                }

                HtmlBlockElement controlItems = new HtmlBlockElement();

                // ImageUrl must not be null here, because its Length is read directly.
                if ((item.ImageUrl).Length != 0)
                {
                    HtmlImage img = new HtmlImage();
                    img.Src = item.ImageUrl;
                    controlItems.Controls.Add(img);
                    expand.Controls.Add(controlItems);
                }
                else
                {
                    HtmlGenericControlEx.SetClassName(controlItems, item.ClassName);
                    expand.Controls.Add(controlItems);
                }
                
                if (!string.IsNullOrEmpty(item.Text))
                {
                    HtmlBlockElement controlLabel = new HtmlBlockElement();
                    Label label = new Label();
                    label.Text = item.Text;
                    controlLabel.Controls.Add(label);
                    expand.Controls.Add(controlLabel);
                }

                galleryRow.Controls.Add(expand);
                // The container is added again for every visible item. The drop-down is added only
                // after the item at index ItemsToShow - 1. If Items holds fewer than ItemsToShow
                // entries, the drop-down is never attached.
                m_galleryRoot.Controls.Add(galleryViewContainer);

                if (Items.IndexOf(item) == ItemsToShow - 1)
                {
                    m_galleryRoot.Controls.Add(m_galleryDropDown);
                }
            }

            if (Items.IndexOf(item) >= ItemsToShow)
            {
                HtmlBlockElement expandDropDown = new HtmlBlockElement();
                expandDropDown.ID += "Item_" + Items.IndexOf(item);
                HtmlGenericControlEx.SetClassName(expandDropDown, "galleryItem");

                HtmlBlockElement controlItemsDropDown = new HtmlBlockElement();
                if ((item.ImageUrl).Length != 0)
                {
                    HtmlImage imgDropDown = new HtmlImage();
                    imgDropDown.Src = item.ImageUrl;
                    controlItemsDropDown.Controls.Add(imgDropDown);
                    expandDropDown.Controls.Add(controlItemsDropDown);
                }
                else
                {
                    HtmlGenericControlEx.SetClassName(controlItemsDropDown, item.ClassName);
                    expandDropDown.Controls.Add(controlItemsDropDown);
                }

                HtmlBlockElement controLabelDropDown = new HtmlBlockElement();
                Label labelDropDown = new Label();
                labelDropDown.Text = item.Text;
                controLabelDropDown.Controls.Add(labelDropDown);
                expandDropDown.Controls.Add(controLabelDropDown);

                galleryRow.Controls.Add(expandDropDown);
            }
        }
        
        /// <summary>
        /// Renders the gallery list item.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="listItems">The list items.</param>
        private void RenderGalleryListItems(GalleryViewItem item, HtmlBlockElement listItems)
        {
            HtmlBlockElement expand = new HtmlBlockElement();
            expand.ID += "Item_" + Items.IndexOf(item);
            HtmlGenericControlEx.SetClassName(expand, "listItem");

            if (!string.IsNullOrEmpty(item.ScreenTip))
            {
                expand.ClassName += " itemwithscreentip";
                HtmlGenericControlEx.SetCustomAttribute(
                    expand, "screentip", item.ScreenTip);
            }

            listItems.Controls.Add(expand);

            HtmlTable table = new HtmlTable();            
            expand.Controls.Add(table);

            HtmlTableRow row = new HtmlTableRow();
            table.Controls.Add(row);

            HtmlTableCell cell1 = new HtmlTableCell();
            row.Controls.Add(cell1);

            if ((item.ImageUrl).Length != 0)
            {
                HtmlImage img = new HtmlImage();
                img.Src = item.ImageUrl;
                cell1.Controls.Add(img);
            }
            else
            {
                HtmlBlockElement controlItems = new HtmlBlockElement();
                HtmlGenericControlEx.SetClassName(controlItems, item.ClassName);
                cell1.Controls.Add(controlItems);
            }

            HtmlTableCell cell2 = new HtmlTableCell();
            row.Controls.Add(cell2);

            Label label = new Label();
            label.Text = item.Text;
            HtmlGenericControlEx.SetClassName(label, "btnText");
            cell2.Controls.Add(label);

            // ExtraText goes after a line break inside the label's text. An empty string still
            // adds the break.
            if (item.ExtraText != null)
            {
                Label extraLabel = new Label();
                extraLabel.Text = "<br />" + item.ExtraText;
                cell2.Controls.Add(extraLabel);
            }

            // The same container is added again once per item.
            m_listRoot.Controls.Add(listItems);           
        }
        
        /// <summary>
        /// Renders the gallery extra items.
        /// </summary>
        /// <param name="galleryViewContainer">The gallery view container.</param>
        private void RenderGalleryExtraItems(HtmlBlockElement galleryViewContainer)
        {            
            // creates element with class name galleryExtraContainer
            HtmlBlockElement extraItem = new HtmlBlockElement();
            extraItem.ID += "ExtraContainer";
            HtmlGenericControlEx.SetClassName(extraItem, "galleryExtraContainer");
            // Extra items start out hidden in gallery mode. The list mode container below sets no
            // display style.
            HtmlGenericControlEx.SetStyle(extraItem, CSSManager.CSSStyle.Display, "none");

            foreach (GalleryViewExtraItem item in ExtraItems)
            {
                RenderExtraItems(item, extraItem);
            }

            galleryViewContainer.Controls.Add(extraItem);
        }

        /// <summary>
        /// Renders the list items.
        /// </summary>
        private void RenderListItems()
        {
            // creates listview root element
            this.m_listRoot = new HtmlBlockElement();            
            HtmlGenericControlEx.SetClassName(this.m_listRoot, "listView");
            // The list root takes the control's ClientID as its ID.
            m_listRoot.ID = ClientID;
            this.Controls.Add(this.m_listRoot);

            // creates element with class name listItems
            HtmlBlockElement listItemContainer = new HtmlBlockElement();
            HtmlGenericControlEx.SetClassName(listItemContainer, "listItems");
            HtmlGenericControlEx.SetStyle(listItemContainer, 
                CSSManager.CSSStyle.Width, Width.ToString());
            HtmlGenericControlEx.SetStyle(listItemContainer, 
                CSSManager.CSSStyle.Height, Height.ToString());

            foreach (GalleryViewItem item in Items)
            {
                RenderGalleryListItems(item, listItemContainer);
            }            

            if (ExtraItems.Count > 0)
            {
                RenderListExtraItems();
            }
        }

        /// <summary>
        /// Renders the extra items.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="extraItem">The extra item.</param>
        private void RenderExtraItems(GalleryViewExtraItem item, HtmlBlockElement extraItem)
        {
            HtmlBlockElement extraContainer = new HtmlBlockElement();
            extraContainer.ID += "ExtraItem_" + ExtraItems.IndexOf(item);
            HtmlGenericControlEx.SetClassName(extraContainer, "galleryExtraItems");
            extraItem.Controls.Add(extraContainer);

            HtmlBlockElement galleryContent = new HtmlBlockElement();
            HtmlGenericControlEx.SetClassName(galleryContent, "galleryContent");
            extraContainer.Controls.Add(galleryContent);

            HtmlTable tableElement = new HtmlTable();
            tableElement.CellSpacing = 0;
            HtmlGenericControlEx.SetClassName(tableElement, "galleryContentItem");
            galleryContent.Controls.Add(tableElement);

            HtmlTableRow extraItemRow = new HtmlTableRow();
            tableElement.Controls.Add(extraItemRow);

            // If ImageUrl is set, it wins over ClassName. An extra item with neither gets only the
            // text cell.
            if (!string.IsNullOrEmpty(item.ImageUrl))
            {
                //creates table cell with class name galleryImage
                HtmlTableCell imageCell = new HtmlTableCell();
                HtmlGenericControlEx.SetClassName(imageCell, "galleryImage");
                extraItemRow.Controls.Add(imageCell);

                HtmlImage image = new HtmlImage();
                image.Src = item.ImageUrl;
                imageCell.Controls.Add(image);
            }
            else if (!string.IsNullOrEmpty(item.ClassName))
            {
                HtmlTableCell div = new HtmlTableCell();
                HtmlGenericControlEx.SetClassName(div, "galleryImage");
                extraItemRow.Controls.Add(div);

                HtmlBlockElement complexHtmlElement = new HtmlBlockElement();
                HtmlGenericControlEx.SetClassName(complexHtmlElement, item.ClassName);
                div.Controls.Add(complexHtmlElement);
            }
            
            HtmlTableCell cell = new HtmlTableCell();
            extraItemRow.Controls.Add(cell);

            // creates web control t display description
            Label label = new Label();
            label.Text = item.Text;
            HtmlGenericControlEx.SetClassName(label, "btnText");
            cell.Controls.Add(label);
        }

        /// <summary>
        /// Renders the list extra items.
        /// </summary>
        private void RenderListExtraItems()
        {            
            // creates element with class name listExtraContainer
            HtmlBlockElement extraItem = new HtmlBlockElement();
            extraItem.ID += "ExtraContainer";
            HtmlGenericControlEx.SetClassName(extraItem, "listExtraContainer");

            foreach (GalleryViewExtraItem item in ExtraItems)
            {
                RenderExtraItems(item, extraItem);
            }
            
            m_listRoot.Controls.Add(extraItem);            
        }
        
        #region "IPostBackEventHandler Event Handling Support"

        /// <summary>
        /// When implemented by a class, enables a server control to process an event raised when 
        /// a form is posted to the server.
        /// </summary>
        /// <param name="sEventArgument">A System.String that represents an optional event argument
        /// to be passed to the event handler.</param>
        public virtual void RaisePostBackEvent(string sEventArgument)
        {
            HandlePostBackEvent(sEventArgument);
        }

        /// <summary>
        /// Handle the Post back server events
        /// </summary>
        /// <param name="sEventArgument">The item index and item type separated by '|'.</param>
        protected virtual void HandlePostBackEvent(string sEventArgument)
        {
            string itemType = "";
            List<GalleryViewItem> mainitem = new List<GalleryViewItem>();
            List<GalleryViewExtraItem> extraitem = new List<GalleryViewExtraItem>();

            // The argument format is "index|type". Only the type "Item" selects from Items; any
            // other type, or no type at all, indexes ExtraItems. The index must parse as an
            // integer and be in range for the chosen list, or Convert.ToInt32 or the list indexer
            // throws.
            string[] sep = sEventArgument.Split(new Char[] { '|' });

            int idx = Convert.ToInt32(sep[0]);

            if (1 < sep.Length)
            {
                itemType = sep[1];
            }

            if(itemType == "Item")
            {
                GalleryViewItem evtitem = this.Items[idx];

                if (evtitem != null)
                {
                    // The second argument is always a new empty list, both here and for extra
                    // items.
                    GalleryClickEventArgs e = new GalleryClickEventArgs(evtitem, mainitem);
                    OnItemSelect(e);
                }
            }
            else
            {
                GalleryViewExtraItem evtitems = this.ExtraItems[idx];

                if (evtitems != null)
                {
                    GalleryClickEventArgs e = new GalleryClickEventArgs(evtitems, extraitem);
                    OnItemSelect(e);
                }
            }
        }

        /// <summary>
        /// Invokes the respective event handler.
        /// </summary>
        /// <param name="e">The click event data.</param>
        protected virtual void OnItemSelect(GalleryClickEventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }
        #endregion       

        #endregion

        #region IScriptControl Members

        /// <summary>
        /// Determines if the script manager is present.
        /// </summary>
        private bool IsScriptManagerPresent
        {
            get
            {
                // Page must be set, which holds once the control is in a page.
                return (ScriptManager.GetCurrent(Page) != null);
            }
        }        

        /// <summary>
        /// Retrieve all the script descriptors required by this control.
        /// These descriptors are used which creating the client side proxy infrastructure of this control.
        /// There are more complex controls which can render javascript code on both server and client side
        /// therefore this method can be used by them to register any descriptors on the client.
        /// </summary>
        /// <returns>list of script descriptors owned by this control which will be used to create the client object on the browser.</returns>
        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            //First create the script descriptor using the javascript control type name.
            ScriptComponentDescriptor descriptor = new GalleryViewDescriptor(
                "Syncfusion.Web.UI.WebControls.Shared.GalleryView",
                ClientID);

            // These values are the properties handed to the client-side object created from the
            // descriptor.
            descriptor.AddProperty("ClientId", ClientID);
            descriptor.AddProperty("Height", this.Height);
            descriptor.AddProperty("UniqueId", this.UniqueID);
            descriptor.AddProperty("DisplayMode", this.DisplayMode);
           
            return new ScriptDescriptor[] { descriptor };
        }

        /// <summary>
        /// Retrieve all the script references required by this control.
        /// These references are used to load javascript files which are on the server i.e embedded within the control assembly.
        /// There are more complex controls which can render javascript code on both server and client side
        /// therefore this method can be used by them to register any script references on the client.
        /// </summary>
        /// <returns>List of script references owned by this control which will be used to download the javascript files from the server.</returns>
        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            // The script is served as an embedded resource of this assembly under this resource
            // name.
            yield return new ScriptReference(Page.ClientScript.GetWebResourceUrl(
                typeof(GalleryView),
                "Syncfusion.Web.UI.WebControls.Shared.GalleryView.Scripts.GalleryView.js"));
        }

        #endregion

        #region IScriptProviderService

        /// <summary>
        /// Returns the javascript needed for the control refreshing.
        /// </summary>
        /// <returns>A javascript string that contains all the control refreshing.</returns>
        string IScriptProviderService.GetCallbackResultScript()
        {
            string sCallbackResult = "";

            IEnumerable<ScriptDescriptor> descriptors =
                (this as IScriptControl).GetScriptDescriptors();

            if (descriptors != null)
            {
                // The cast holds because GetScriptDescriptors returns only a
                // GalleryViewDescriptor.
                foreach (GalleryViewDescriptor descriptor in descriptors)
                {
                    sCallbackResult += descriptor.GetRegisteredScripts();
                }
            }

            return sCallbackResult;
        }

        /// <summary>
        /// Indicates if the control needs script for control refreshing; always true.
        /// </summary>
        bool IScriptProviderService.RefreshNeedsScript
        {
            get 
            {
                return true;
            }
        }

        #endregion
    }
}
