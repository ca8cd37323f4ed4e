/*
 * Server control that renders a panel as an HTML table. The table has an optional header (a row
 * above the content or a cell to its left), a content cell holding the child controls, and an
 * optional collapse toggle. Settings live in view state through GetViewStateValue and
 * SetViewStateValue with per-property defaults, and several are also handed to a client-side
 * component in OnLayoutScriptDescribed. At render time AddAttributesToRender sizes the outer table
 * for full-screen or collapsed states, RenderContents lays out the rows, and RenderHeader builds
 * the header as a nested table. The collapsed flag goes to the browser in a hidden input inside
 * the content and is read back from the posted form in OnLoad; full-screen mode turns collapsing
 * off through GetIsCollapsible.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.LayoutControl;
using Syncfusion.Web.UI.WebControls.Shared.LayoutControl.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.HTML;
using DescribeComponentEventArgs = Syncfusion.Web.UI.WebControls.Shared.Common.CommonControlBaseImpl<Syncfusion.Web.UI.WebControls.Shared.LayoutControl.LayoutControlBase>.DescribeComponentEventArgs;


namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    ///  Represents the class to set properties to LayoutPanel control.
    /// </summary>
    [ParseChildren(true, "Content")]
        [ClientControlType("Syncfusion.Web.UI.LayoutPanel")]
    [Designer(typeof(LayoutPanelDesigner))]
    [ControlBuilder(typeof(LayoutPanelControlBuilder))]
    [ToolboxData("<{0}:LayoutPanel runat=server Height=\"200px\" Width=\"250px\"></{0}:LayoutPanel>")]
    [ToolboxBitmap(typeof(LayoutPanel), "ToolboxIcons.LayoutPanel.bmp")]
    public class LayoutPanel : LayoutControlBase
    {
        #region Ctor

        /// <summary>
        /// Initializes a new instance of the LayoutPanel class
        /// </summary>
        public LayoutPanel()
        {
        }

        #endregion

        #region Properties

        #region Common properties

        /// <summary>
        /// Resize the Layout in 100% of the page.
        /// </summary>
        [ClientPropertyName("fullScreen")]
        [CategoryEx(CategoryExAttribute.ECategory.Layout)]
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue(false)]
        [
        ExtenderControlProperty,
        Description("Resize the Layout in 100% of the page.")
        ]
        public bool FullScreenMode
        {
            // Stored under the FullScreenMode key, default false. When true, GetIsCollapsible
            // returns false so the panel can't collapse, AddAttributesToRender pins the table over
            // the whole page at run time, and the client descriptor receives 100% original sizes.
            get
            {
                return GetViewStateValue<bool>("FullScreenMode", false);
            }
            set
            {
                SetViewStateValue("FullScreenMode", value, false);
            }

        }

        /// <summary>
        /// Gets or sets the position of panel's header.
        /// </summary>
        [ClientPropertyName("headerPosition")]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [DefaultValue(LayoutHeaderPosition.Top)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets or sets the position of panel's header.")]
        [ExtenderControlProperty]
        public LayoutHeaderPosition HeaderPosition
        {
            // Top puts the header in its own row above the content; Left puts it in a cell before
            // the content in the same row. Any value other than Top also picks the vertical expand
            // and collapse images, and, with the header shown, makes a collapsed panel shrink in
            // width instead of height.
            get
            {
                return GetViewStateValue<LayoutHeaderPosition>("HeaderPosition", LayoutHeaderPosition.Top);
            }
            set
            {
                SetViewStateValue("HeaderPosition", value, LayoutHeaderPosition.Top);
            }
        }

        /// <summary>
        /// Indicates whether a Header is displayed in the Layout.
        /// </summary>
        [ClientPropertyName("showHeader")]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [DefaultValue(true)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Indicates whether a Header is displayed in the Layout.")]
        [ExtenderControlProperty]
        public bool ShowHeader
        {
            // When false, RenderContents writes no header cell for either position, and a
            // collapsed panel is squeezed vertically whatever HeaderPosition says.
            get
            {
                return GetViewStateValue<bool>("ShowHeader", true);
            }
            set
            {
                SetViewStateValue("ShowHeader", value, true);
            }
        }

        /// <summary>The panel text in title.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [DefaultValue("Panel")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("The panel text in title.")]
        public string Title
        {
            // Default "Panel". RenderHeader puts it into the header text element's InnerHtml, or
            // one character per line for a left header outside IE at run time.
            get
            {
                return GetViewStateValue<string>("Title", "Panel");
            }
            set
            {
                SetViewStateValue("Title", value, "Panel");
            }
        }

        /// <summary>Icon image url.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.ImageSettings)]
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Icon image url.")]
        public string IconImageUrl
        {
            // An empty value means RenderHeader adds no icon cell; otherwise the icon is an image
            // with this source and the control's ToolTip.
            get
            {
                return GetViewStateValue<string>("IconImageUrl", "");
            }
            set
            {
                SetViewStateValue("IconImageUrl", value, "");
            }
        }

        /// <summary>
        /// Specifies whether the content of the window will get scrollbars when it exceeds the window area size.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        [DefaultValue(LayoutScrollingMode.Both)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Specifies whether the content of the window will get scrollbars when it exceeds the window area size.")]
        public LayoutScrollingMode ScrollMode
        {
            // RenderContents maps this to overflow styles on the content div; Both, the default,
            // gives overflow auto on both axes.
            get
            {
                return GetViewStateValue<LayoutScrollingMode>("ScrollMode", LayoutScrollingMode.Both);
            }
            set
            {
                SetViewStateValue("ScrollMode", value, LayoutScrollingMode.Both);
            }
        }

        /// <summary>
        /// The collection of child controls in the Layout.
        /// </summary>
        [Browsable(false),
        PersistenceMode(PersistenceMode.InnerDefaultProperty),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Description("The collection of child controls in the Layout.")]
        public ControlCollection Content
        {
            // Returns the control's own Controls collection. Because ParseChildren names Content
            // as the default property, markup nested in the tag becomes child controls, which
            // base.RenderContents writes inside the content div.
            get
            {
                return Controls;
            }
        }

        /// <summary>
        /// Gets or sets the child controls alignment.
        /// </summary>
        [DefaultValue(ContentAlignment.Left)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets or sets the child controls alignment.")]
        [CategoryEx(CategoryExAttribute.ECategory.Appearance)]
        public Syncfusion.Web.UI.WebControls.Shared.ContentAlignment ContentAlignment
        {
            // RenderContents writes the enum name lowercased into the content cell's align
            // attribute, so Left becomes "left".
            get
            {
                return GetViewStateValue<Syncfusion.Web.UI.WebControls.Shared.ContentAlignment>("ContentAlignment", Syncfusion.Web.UI.WebControls.Shared.ContentAlignment.Left);
            }
            set
            {
                SetViewStateValue("ContentAlignment", value, Syncfusion.Web.UI.WebControls.Shared.ContentAlignment.Left);
            }
        }

        #endregion

        #region Collapse properties

        /// <summary>
        /// Indicates whether panel can be collapsed or not.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
        [DefaultValue(false)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Indicates whether panel can be collapsed or not.")]
        public bool Collapsible
        {
            // Takes effect only while FullScreenMode is false; GetIsCollapsible combines the two
            // and is what rendering checks.
            get
            {
                return GetViewStateValue<bool>("Collapsible", false);
            }
            set
            {
                SetViewStateValue("Collapsible", value, false);
            }

        }

        /// <summary>
        /// Indicates whether the control is collapsed.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
        [DefaultValue(false)]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Indicates whether the control is collapsed.")]
        public bool Collapsed
        {
            // Raw stored flag. Most rendering reads GetIsCollapsed, which ignores this flag unless
            // the panel is collapsible, but the hidden input takes it as is. On a postback with
            // view state on, OnLoad overwrites it from the posted form.
            get
            {
                return GetViewStateValue<bool>("Collapsed", false);
            }
            set
            {
                SetViewStateValue("Collapsed", value, false);
            }
        }
        /// <summary>
        /// Gets or sets value, specifying the URL to the image, which will be used instead of the default Expand image.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets or sets value, specifying the URL to the image, which will be used instead of the default Expand image.")]
        public string ExpandImageUrl
        {
            // Empty means GetExpandCollapseImagePath falls back to the current auto-format's
            // embedded resource image.
            get
            {
                return GetViewStateValue<string>("ExpandImageUrl", "");
            }
            set
            {
                SetViewStateValue("ExpandImageUrl", value, "");
            }
        }

        /// <summary>
        /// Gets or sets value, specifying the URL to the image, which will be used instead of the default Collapse image.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.CollapseSettings)]
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("Gets or sets value, specifying the URL to the image, which will be used instead of the default Collapse image.")]
        public string CollapseImageUrl
        {
            // Empty means the auto-format's collapse image is used, in its vertical variant when
            // the header isn't at the top.
            get
            {
                return GetViewStateValue<string>("CollapseImageUrl", "");
            }
            set
            {
                SetViewStateValue("CollapseImageUrl", value, "");
            }
        }

        #endregion

        #region Client-side properties

        /// <summary>
        /// The name of a javascript function to attach to the client-side expanding event.
        /// </summary>
        [ClientPropertyName("expanding")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("The name of a javascript function to attach to the client-side expanding event.")]
        [ExtenderControlEvent]
        public string ClientSideOnBeforeExpand
        {
            // Kept under the view-state key OnBeforeExpand rather than the property name; the
            // value is a script function name sent to the client as the expanding handler.
            get
            {
                return GetViewStateValue<string>("OnBeforeExpand", "");
            }
            set
            {
                SetViewStateValue("OnBeforeExpand", value, "");
            }
        }

        /// <summary>
        /// The name of a javascript function to attach to the client-side collapsing event.
        /// </summary>
        [ClientPropertyName("collapsing")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("The name of a javascript function to attach to the client-side collapsing event.")]
        [ExtenderControlEvent]
        public string ClientSideOnBeforeCollapse
        {
            // Kept under the key OnBeforeCollapse; sent to the client as the collapsing handler
            // name.
            get
            {
                return GetViewStateValue<string>("OnBeforeCollapse", "");
            }
            set
            {
                SetViewStateValue("OnBeforeCollapse", value, "");
            }
        }

        /// <summary>
        /// The name of a javascript function to attach to the client-side expanded event.
        /// </summary>
        [ClientPropertyName("expanded")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("The name of a javascript function to attach to the client-side expanded event.")]
        [ExtenderControlEvent]
        public string ClientSideOnAfterExpand
        {
            // Kept under the key OnAfterExpand; sent to the client as the expanded handler name.
            get
            {
                return GetViewStateValue<string>("OnAfterExpand", "");
            }
            set
            {
                SetViewStateValue("OnAfterExpand", value, "");
            }
        }

        /// <summary>
        /// The name of a javascript function to attach to the client-side collapsed event.
        /// </summary>
        [ClientPropertyName("collapsed")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [DefaultValue("")]
        [Bindable(true)]
        [Browsable(true)]
        [Description("The name of a javascript function to attach to the client-side expanding event.")]
        [ExtenderControlEvent]
        public string ClientSideOnAfterCollapse
        {
            // Kept under the key OnAfterCollapse; sent to the client as the collapsed handler
            // name.
            get
            {
                return GetViewStateValue<string>("OnAfterCollapse", "");
            }
            set
            {
                SetViewStateValue("OnAfterCollapse", value, "");
            }
        }

        #endregion
        #endregion

        #region Methods

        
        /// <summary>
        /// Gets the HTML tag that represents the control.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            // Makes the outer element a table. RenderBeginTag checks this to add zero cellspacing
            // and cellpadding, and RenderContents fills it with tr and td elements.
            get
            {
                return HtmlTextWriterTag.Table;
            }
        }
       


        protected override void OnLoad(EventArgs e)
        {
            // The hidden field exists only when view state is on, since RenderContents emits it
            // only then. Any posted value other than "1", including a missing field, reads as
            // expanded. Setting Collapsed before base.OnLoad lets Load handlers see the posted
            // state.
            if (Page.IsPostBack && EnableViewState)
            {
                Collapsed = "1".Equals(Page.Request.Form[UniqueID + "_hidden"]);
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Add the additional html attributes.
        /// </summary>
        /// <param name="writer">HtmlTextWriter to write the notations.</param>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // The sizes are saved because the full-screen and collapsed branches clear Height or
            // Width, which keeps base.AddAttributesToRender from emitting them beside the
            // overriding styles. They're put back once the base call has written its attributes.
            Unit originalHeightUnit = Height;
            Unit originalWidthUnit = Width;
            
            if (!Syncfusion.Web.UI.Utilities.IsDesignTime())
            {
                if (FullScreenMode)
                {
                    // At run time full screen places the table absolutely at the page's top-left
                    // corner, above content with a lower z-index, at 100% of both dimensions.
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "absolute");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Top, "0");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Left, "0");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "100");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "100%");
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
                    if (!originalHeightUnit.IsEmpty)
                    {
                        Height = Unit.Empty;
                    }
                    if (!originalWidthUnit.IsEmpty)
                    {
                        Width = Unit.Empty;
                    }
                }
                                
                else if (GetIsCollapsed())
                {
                    // A collapsed panel with no header or a top header keeps only its header row
                    // visible, so the table is squeezed to 1px high. With a shown left header it's
                    // squeezed to 1px wide, leaving the header column.
                    if (!ShowHeader || HeaderPosition == LayoutHeaderPosition.Top)
                    {
                        if (!originalHeightUnit.IsEmpty)
                        {
                            Height = Unit.Empty;
                        }
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "1px");
                    }
                    else
                    {
                        if (!originalWidthUnit.IsEmpty)
                        {
                            Width = Unit.Empty;
                        }
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "1px");
                    }
                }
            }

            // At design time nothing is stretched over the page. A full-screen panel without an
            // explicit size gets 500px in each missing dimension, so Width 300px with no Height
            // shows 300px wide by 500px high.
            if (Syncfusion.Web.UI.Utilities.IsDesignTime())
            {
                if (FullScreenMode)
                {
                    if (originalWidthUnit.IsEmpty)
                    {
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "500px");
                    }
                    if (originalHeightUnit.IsEmpty)
                    {
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "500px");
                    }
                }
            }

            // Writes the standard attributes and styles, including Height and Width only where the
            // branches above didn't clear them.
            base.AddAttributesToRender(writer);

            // Restores the control's own Height and Width so the temporary clearing doesn't leak
            // past rendering.
            if (!Syncfusion.Web.UI.Utilities.IsDesignTime())
            {
                if (!originalHeightUnit.IsEmpty)
                {
                    Height = originalHeightUnit;
                }
                if (!originalWidthUnit.IsEmpty)
                {
                    Width = originalWidthUnit;
                }
            }
            // At design time Height and Width were not cleared, so the 1px collapse style is added
            // after the base attributes rather than replacing the stored size.
            if (Syncfusion.Web.UI.Utilities.IsDesignTime() && GetIsCollapsed())
            {
                if (!ShowHeader || HeaderPosition == LayoutHeaderPosition.Top)
                {
                
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "1px");
                }
                else
                {
                    writer.AddStyleAttribute(HtmlTextWriterStyle.Width, "1px");
                }
            }
        }


        /// <summary>
        /// Outputs the starting tag of the control into the specified System.Web.UI.HtmlTextWriter object.
        /// </summary>
        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            if (TagKey == HtmlTextWriterTag.Table)
            {
                // These pending attributes are consumed by base.RenderBeginTag together with those
                // from AddAttributesToRender.
                writer.AddAttribute("cellspacing", "0");
                writer.AddAttribute("cellpadding", "0");
            }
            base.RenderBeginTag(writer);
        }


        /// <summary>
        /// Outputs the ending tag of the control into the specified System.Web.UI.HtmlTextWriter object.
        /// </summary>
        public override void RenderEndTag(HtmlTextWriter writer)
        {
            base.RenderEndTag(writer);
        }

        /// <summary>
        /// Renders the contents of the panel control
        /// </summary>
        /// <param name="writer">Html Writer</param>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            // A top header gets a row of its own, rendered before and independently of the content
            // row.
            if (ShowHeader && HeaderPosition == LayoutHeaderPosition.Top)
            {
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                RenderHeaderCell(writer);
                writer.RenderEndTag(); 
            }
            // The content row is skipped only at design time when a collapsed panel has a top
            // header, so the designer shows just the header. At run time it is always written and
            // hidden with styles where needed.
            if (!Syncfusion.Web.UI.Utilities.IsDesignTime() || !GetIsCollapsed() || HeaderPosition != LayoutHeaderPosition.Top)
            {
                // The display style is pending on the writer and lands on the tr opened next. This
                // hides the whole content row when there is no header or the header is on top.
                if (GetIsCollapsed())
                {
                    if (!ShowHeader || HeaderPosition == LayoutHeaderPosition.Top)
                    {
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                    }
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Tr);
                // A left header shares the content row, as its first cell.
                if (ShowHeader && HeaderPosition == LayoutHeaderPosition.Left)
                {
                    RenderHeaderCell(writer);
                }
                // At design time a collapsed panel with a left header omits the content cell,
                // leaving only the header column.
                if (!Syncfusion.Web.UI.Utilities.IsDesignTime() || !GetIsCollapsed() || HeaderPosition != LayoutHeaderPosition.Left)
                {
                    if (ShowHeader && HeaderPosition == LayoutHeaderPosition.Left)
                    {
                        // At run time a collapsed panel with a left header hides just the content
                        // td, keeping the header cell in the row.
                        if (GetIsCollapsed())
                        {
                            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
                        }
                    }
                 
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "ContentContainer");
                    writer.AddAttribute(HtmlTextWriterAttribute.Align, this.ContentAlignment.ToString().ToLowerInvariant());
                    // At design time the content cell is stretched to the full table height so the
                    // editable region fills the panel.
                    if (Syncfusion.Web.UI.Utilities.IsDesignTime())
                    {
                        writer.AddStyleAttribute(HtmlTextWriterStyle.Height, "100%");
                    }
                    writer.RenderBeginTag(HtmlTextWriterTag.Td);

                    // The sliding host div is written only at run time for a collapsible panel,
                    // and the closing tag below checks the same condition so begin and end tags
                    // stay balanced. A collapsed panel's host starts hidden.
                    if (!Syncfusion.Web.UI.Utilities.IsDesignTime() && GetIsCollapsible())
                    {
                        writer.AddAttribute(HtmlTextWriterAttribute.Class, "CollapseSlidingHost");
                        if (GetIsCollapsed())
                        {
                            writer.AddStyleAttribute(HtmlTextWriterStyle.Visibility, "hidden");
                        }
                        writer.RenderBeginTag(HtmlTextWriterTag.Div);
                    }

                    if (Syncfusion.Web.UI.Utilities.IsDesignTime())
                    {
                        // Marks the content div as designer region 0, the area where child
                        // controls can be edited in the designer.
                        writer.AddAttribute(System.Web.UI.Design.DesignerRegion.DesignerRegionAttributeName, "0");
                    }

                    // The content div's id is the ClientID plus "_content"; the header text and
                    // collapse image follow the same pattern with "_text" and "_collapse".
                    writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_content");
                    writer.AddAttribute(HtmlTextWriterAttribute.Class, "ContentElement");

                    // Both sets overflow auto on both axes. Horizontal keeps auto but hides
                    // vertical overflow. Vertical keeps auto but hides horizontal overflow. None
                    // hides all overflow.
                    switch (ScrollMode)
                    {
                        case LayoutScrollingMode.Both:
                            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
                            break;
                        case LayoutScrollingMode.Horizontal:
                            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
                            writer.AddStyleAttribute(HtmlTextWriterStyle.OverflowY, "hidden");
                            break;
                        case LayoutScrollingMode.Vertical:
                            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
                            writer.AddStyleAttribute(HtmlTextWriterStyle.OverflowX, "hidden");
                            break;
                        case LayoutScrollingMode.None:
                            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "hidden");
                            break;
                    }
                    writer.RenderBeginTag(HtmlTextWriterTag.Div);

                    if (!Syncfusion.Web.UI.Utilities.IsDesignTime())
                    {
                        // The hidden input is created at each render and appended to Controls just
                        // before base.RenderContents, so it is written inside the content div
                        // along with the other children. It takes the raw Collapsed flag, so a
                        // full-screen panel with Collapsed set still posts "1".
                        if (EnableViewState)
                        {
                            HtmlInputHidden isCollapsedHidden = new HtmlInputHidden();
                            isCollapsedHidden.Value = Collapsed ? "1" : "0";
                            isCollapsedHidden.ID = ID + "_hidden";
                            Controls.Add(isCollapsedHidden);
                        }
                    }

                    base.RenderContents(writer);
                    // Closes the content div.
                    writer.RenderEndTag();

                    if (!Syncfusion.Web.UI.Utilities.IsDesignTime() && GetIsCollapsible())
                    {
                        writer.RenderEndTag();
                    }

                    // Closes the content td opened above; the following end tag closes the content
                    // row.
                    writer.RenderEndTag();
                }
                writer.RenderEndTag();
            }
        }

        /// <summary>
        /// Gets the image path of the expand-collapse image.
        /// </summary>
        /// <param name="bExpand">Determines if the method returns the image path of the expand or collapse image.</param>
        /// <returns>The image url.</returns>
        private string GetExpandCollapseImagePath(bool bExpand)
        {
            // A custom image URL wins when set. Otherwise the image comes from the current
            // auto-format's resources.
            string retValue = bExpand ? ExpandImageUrl : CollapseImageUrl;
            if (Syncfusion.Web.UI.Utilities.IsStringEmpty(retValue))
            {
                LayoutAutoFormatSettingBase autoC = CurrentAutoFormat;
                // A top header uses the horizontal images; any other position uses the _Vertical
                // variants. For example, bExpand true with a Left header selects
                // ExpandImageUrl_Vertical.
                string resEntry = (HeaderPosition == LayoutHeaderPosition.Top) ?
                    (bExpand ? autoC.ExpandImageUrl : autoC.CollapseImageUrl) :
                    (bExpand ? autoC.ExpandImageUrl_Vertical : autoC.CollapseImageUrl_Vertical);
                // Resolves the resource entry to a web resource URL from the auto-format's image
                // resource files in the embedded-specific scope.
                retValue = WebResourceManager.GetWebResourceUrl(autoC.GetImagesResourceFiles(), Syncfusion.Web.UI.WebControls.Shared.Common.EResourceScope.EmbeddedSpecific, resEntry);
            }

            return retValue;
        }

        /// <summary>
        /// Renders the title cell of the table that represents the layout panel.
        /// </summary>
        /// <param name="writer">The html writer.</param>
        private void RenderHeaderCell(HtmlTextWriter writer)
        {
            // The header cell's class comes from the current auto-format, so header styling
            // follows the chosen format.
            string headerCssClass = CurrentAutoFormat.GetPanelHeaderContainerCssClass();
            writer.AddAttribute(HtmlTextWriterAttribute.Class, headerCssClass);
            if (Syncfusion.Web.UI.Utilities.IsDesignTime())
            {
                // At design time a top header cell collapses to its content height with 1px, while
                // a left header fills the row height.
                string headerHeight = (HeaderPosition == LayoutHeaderPosition.Top) ? "1px" : "100%";
                writer.AddStyleAttribute(HtmlTextWriterStyle.Height, headerHeight);
            }
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
            RenderHeader(writer);
            writer.RenderEndTag();
        }

        /// <summary>
        /// Renders the title called of the table that represents the layout panel.
        /// </summary>
        /// <param name="writer">The html writer.</param>
        private void RenderHeader(HtmlTextWriter writer)
        {
            // The header is built as a nested table whose first row holds the title cell. Icon and
            // collapse cells are added to that row for a top header, or as separate rows for a
            // left header.
            HtmlTableEx headerTable = new HtmlTableEx();
            HtmlTableRow contentRow = new HtmlTableRow();
            headerTable.Rows.Add(contentRow);
            HtmlGenericControlEx.SetClassName(headerTable, "HeaderTable");
            if (HeaderPosition == LayoutHeaderPosition.Top)
            {
                // A top header spans the full width; a left header spans the full height.
                HtmlGenericControlEx.SetStyle(headerTable, Syncfusion.Web.UI.WebControls.Shared.CSSManager.CSSStyle.Width, "100%");
            }
            else
            {
                HtmlGenericControlEx.SetStyle(headerTable, Syncfusion.Web.UI.WebControls.Shared.CSSManager.CSSStyle.Height, "100%");
            }
            HtmlTableCell headerCell = new HtmlTableCell();
            contentRow.Cells.Add(headerCell);
            HtmlGenericControlEx.SetClassName(headerCell, "HeaderTextCell");

            HtmlContainerControl headerText = new HtmlBlockElement();
            // At run time in IE a left header uses an inline, left-aligned element instead of the
            // default block element for the title.
            if (!Syncfusion.Web.UI.Utilities.IsDesignTime() && WebResourceManager.Browser.IsBrowserIE)
            {
                if (HeaderPosition == LayoutHeaderPosition.Left)
                {
                    headerText = new HtmlInlineElement();
                    HtmlGenericControlEx.SetStyleTextAlignment(headerText, TextAlign.Left);
                }
            }
            headerCell.Controls.Add(headerText);
            headerText.ID = ClientID + "_text";
            HtmlGenericControlEx.SetClassName(headerText, "HeaderText");
            // Outside IE at run time a left header stacks the title one character per line. For
            // example, "Panel" becomes "P<br/>a<br/>n<br/>e<br/>l", with no break after the last
            // character; an empty title stays empty.
            if (HeaderPosition == LayoutHeaderPosition.Left && !Syncfusion.Web.UI.Utilities.IsDesignTime() && !WebResourceManager.Browser.IsBrowserIE)
            {
                string escapedTitle = "";
                if (!Syncfusion.Web.UI.Utilities.IsStringEmpty(Title))
                {
                    for (int i = 0; i < Title.Length; i++)
                    {
                        escapedTitle += Title[i];
                        if (i != Title.Length - 1)
                        {
                            escapedTitle += "<br/>";
                        }
                    }
                }
                headerText.InnerHtml = escapedTitle;
            }
            else
            {
                headerText.InnerHtml = Title;
            }
            HtmlTableCell imageCell = null;

            // The icon cell is added only when IconImageUrl is non-empty.
            if (!Syncfusion.Web.UI.Utilities.IsStringEmpty(IconImageUrl))
            {
                imageCell = new HtmlTableCell();
                HtmlGenericControlEx.SetClassName(imageCell, "HeaderImgCell");
                HtmlImageEx expandImage = new HtmlImageEx();
                imageCell.Controls.Add(expandImage);

                expandImage.Src = IconImageUrl;
                expandImage.ToolTip = ToolTip;

                // For a top header the icon is inserted before the title in the same row. For a
                // left header a new row is inserted at index 0, placing the icon above the title.
                HtmlTableRow imageRow = contentRow;
                if (HeaderPosition == LayoutHeaderPosition.Left)
                {
                    imageRow = new HtmlTableRow();
                    headerTable.Rows.Insert(0, imageRow);
                }
                imageRow.Cells.Insert(0, imageCell);
            }

            // The collapse toggle appears only when GetIsCollapsible is true, which excludes
            // full-screen panels.
            if (GetIsCollapsible())
            {
                HtmlTableCell collapseCell = new HtmlTableCell();
                HtmlImage collapseImage = new HtmlImageEx();
                // A collapsed panel shows the expand image and an expanded one shows the collapse
                // image, because the collapsed state is passed as bExpand.
                collapseImage.Src = GetExpandCollapseImagePath(GetIsCollapsed());
                HtmlGenericControlEx.SetClassName(collapseCell, "CollapseImgCell");
                HtmlGenericControlEx.SetClassName(collapseImage, "CollapseImg");
                collapseImage.ID = ClientID + "_collapse";
                collapseCell.Controls.Add(collapseImage);
                // For a left header the toggle gets its own last row, below the title; for a top
                // header it's appended after the title in the same row.
                if (HeaderPosition == LayoutHeaderPosition.Left)
                {
                    HtmlTableRow row = new HtmlTableRow();
                    row.Cells.Add(collapseCell);
                    headerTable.Rows.Add(row);
                }
                else
                {
                    contentRow.Cells.Add(collapseCell);
                }
            }
            headerTable.RenderControl(writer);
        }

        /// <summary>
        /// Handles the event when all layout properties were described in the client-side script.
        /// </summary>
        /// <param name="sender">The control that fire the event</param>
        /// <param name="e">The event arguments</param>
        protected override void OnLayoutScriptDescribed(object sender, DescribeComponentEventArgs e)
        {
            // Adds the panel's own client properties after the base has described the shared
            // layout properties.
            base.OnLayoutScriptDescribed(sender, e);
            if (FullScreenMode)
            {
                // Full screen reports 100% as the original size, so the client works from the
                // whole page rather than the stored Height and Width.
                e.Descriptor.AddProperty("originalHeight", "100%");
                e.Descriptor.AddProperty("originalWidth", "100%");
            }
            if (GetIsCollapsible() && ShowHeader)
            {
                // Both image URLs are sent only when a header is shown, because the toggle image
                // lives in the header.
                e.Descriptor.AddProperty("expandImgUrl", GetExpandCollapseImagePath(true));
                e.Descriptor.AddProperty("collapseImgUrl", GetExpandCollapseImagePath(false));
            }
            if (GetIsCollapsible())
            {
                e.Descriptor.AddProperty("collapsible", true);
            }
            if (GetIsCollapsed())
            {
                e.Descriptor.AddProperty("collapsed", true);
            }
        }
        #endregion

        #region Internal Mehods

        /// <summary>
        /// Full-screen mode overrides Collapsible, so a full-screen panel is never treated as
        /// collapsible.
        /// </summary>
        internal bool GetIsCollapsible()
        {
            return this.Collapsible && !FullScreenMode;
        }

        /// <summary>
        /// True only when the panel is collapsible and Collapsed is set. Collapsed alone, or
        /// Collapsed with FullScreenMode, gives false.
        /// </summary>
        internal bool GetIsCollapsed()
        {
            return GetIsCollapsible() && this.Collapsed;
        }             
        #endregion
    }
}
