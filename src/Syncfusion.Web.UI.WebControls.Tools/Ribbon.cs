/*
 * Builds a ribbon toolbar as an ASP.NET server control by turning its configured contexts, tabs,
 * groups and application menu into nested HTML server controls, and wires it to a client-side
 * script object. Simple settings are kept in ViewState through GetViewStateValue and
 * SetViewStateValue, which store nothing for default values. OnPreRender registers a startup
 * script, builds the control tree when not in design mode, adds stylesheets and registers with the
 * page's ScriptManager. Render then emits script descriptors that pass handler strings and size
 * settings to the client. A postback with a numeric argument picks an entry from the menu-item
 * list filled while rendering and raises MenuItemClick, while an empty argument raises
 * HelpButtonClick; public lookup methods walk contexts, tabs, groups and divisions by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Drawing;
using System.ComponentModel;
using Syncfusion.Web.UI.HTML;
using static Syncfusion.Web.UI.CSSManager;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Ribbon control used for displaying Microsoft Outlook like ribbon interface.
    /// </summary>
    [ToolboxData("<{0}:Ribbon id=Ribbon runat=server></{0}:Ribbon>")]
    [Designer(typeof(Syncfusion.Web.UI.WebControls.Tools.RibbonControl.Designers.RibbonDesigner), typeof(System.ComponentModel.Design.IDesigner))]
    [ParseChildren(true)]
    [ToolboxBitmap(typeof(AssemblyInfo), "ToolboxIcons.ribbon.bmp")]
    [DesignTimeVisible(true)]
    public class Ribbon : WebControl, IScriptControl, INamingContainer, IPostBackEventHandler
    {
        #region Private variables

        /// <summary>
        /// Created on first use by the WebResourceManager getter and then reused;
        /// RegisterCssResource uses it to get stylesheet URLs or stylesheet text.
        /// </summary>
        private RibbonWebResourceManager m_ribbonWebResourceManager; //RibbonWebResourceManager

        /// <summary>
        /// The list item for the context being rendered. RenderTabContextBar replaces it for each
        /// context, and RenderRibbonTab styles it and adds it to the context container.
        /// </summary>
        private HtmlGenericControl m_tabContexBar; //Tab context bar

        /// <summary>
        /// Root element of each build. CreateControlHierarchy adds it as the first child, and every
        /// other generated element is placed somewhere beneath it.
        /// </summary>
        private HtmlBlockElement m_ribbonContainer;//Ribbon container

        /// <summary>
        /// The group list of the tab most recently passed to RenderRibbonTab. RenderGroup adds to
        /// whatever it holds, so a tab must be rendered before its groups.
        /// </summary>
        private HtmlGenericControl m_groupContainer;//Group container

        /// <summary>
        /// The ul that holds the help, toggle and extra-text items, the application menu item and
        /// each context bar, in that order.
        /// </summary>
        private HtmlGenericControl m_contextContainer;//Context container

        /// <summary>
        /// Holds one group list for every visible tab, directly under the ribbon container.
        /// </summary>
        private HtmlBlockElement m_tabBlock;//Ribbon tab block

        /// <summary>
        /// Index parsed from the last menu-item postback argument in HandlePostBackEvent.
        /// </summary>
        private int itemIndex;

        /// <summary>
        /// Posted value of the ribbon's hidden field, read on postback and written back into the
        /// newly built field so its client-side content survives the round trip.
        /// </summary>
        private string hiddenValue;

        /// <summary>
        /// Menu items in the order RenderSubMenuItems visits them, with each parent before its
        /// children. An item's position here is the number in its name attribute and the index a
        /// postback argument refers to.
        /// </summary>
        private List<ApplicationMenuItem> _menuItems = new List<ApplicationMenuItem>();

        /// <summary>
        /// List item holding the application menu caption, created only when an application menu
        /// type other than None is set.
        /// </summary>
        private HtmlGenericControl m_appContainer;

        /// <summary>
        /// Contexts in render order, exposed through TabContext. Every lookup method searches this
        /// list.
        /// </summary>
        private List<RibbonTabContext> m_contexts = new List<RibbonTabContext>();

        /// <summary>
        /// The navigation list inside the current context bar. RenderRibbonTab adds each tab header
        /// here.
        /// </summary>
        private HtmlGenericControl m_navigationPane;

        /// <summary>
        /// Created with the control and exposed through ApplicationMenu, which has no setter, so
        /// markup fills this object's members rather than replacing it.
        /// </summary>
        private ApplicationItem _applicationItem = new ApplicationItem();

        /// <summary>
        /// The <see cref="HelpButtonClick"/> event fires when help button clicked.
        /// </summary>
        public event HelpButtonClickEventHandler HelpButtonClick;


        /// <summary>
        /// The <see cref="MenuItemClick"/> event fires when menu item clicked.
        /// </summary>
        public event MenuItemClickEventHandler MenuItemClick;

        #endregion

        /// <summary>
        /// Internal shortcut to DesignMode.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        internal bool DesignTime
        {
            get
            {
                return DesignMode;
            }
        }


    #region Public Properties

        #region DesignTime Properties

        /// <summary>
        /// The <see cref="CustomCSS"/> property specifies the file path of custom CSS to be applied.
        /// Multiple custom CSS files can be included separated by a semi-colon
        /// </summary>
        [UrlProperty("css")]
        [DefaultValue("")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Custom CSS files delimited by semicolon applied to control.")]
        [CategoryEx(CategoryExAttribute.ECategory.Style)]
        public virtual string CustomCSS
        {
            // Reads the semicolon-separated stylesheet list from ViewState, or an empty string
            // when none is set.
            get
            {
                return GetCustomCSS();
            }
            set
            {
                // RegisterCssResource reads this value only when AutoFormat is None.
                setCustomCSS(value);
            }
        }

        /// <summary>
        /// True for any skin other than None. RegisterCssResource uses it to choose between the
        /// skin stylesheet and the custom or default stylesheets.
        /// </summary>
        internal bool UseAutoFormat
        {
            get { return AutoFormat != RibbonSkins.None; }
        }

        /// <summary>
        /// The <see cref="Width"/> property specifies the width
        /// that has to be applied to Ribbon
        /// </summary>
        public override Unit Width
        {
            // Returns the set width only when its value is positive. Otherwise it falls back to
            // 300 pixels, so an unset width (value 0) reads as 300px. A width of 50% has value 50
            // and is returned unchanged.
            get
            {
                if (base.Width.Value > 0)
                {
                    return base.Width;
                }
                else
                {
                    return 300;
                }
            }
            set
            {
                base.Width = value;
            }
        }

        #endregion

        /// <summary>
        /// Specifies the WebResourceManager for the control.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        protected RibbonWebResourceManager WebResourceManager
        {
            // Lazy creation through the overridable CreateWebResourceManager, so a subclass can
            // supply its own manager.
            get
            {
                if (m_ribbonWebResourceManager == null)
                {
                    m_ribbonWebResourceManager = this.CreateWebResourceManager();
                }
                return m_ribbonWebResourceManager;
            }
        }


        /// <summary>
        /// The <see cref="ShowHelpButton"/> property specifies whether to show the Help Button.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public bool ShowHelpButton
        {
            // Defaults to true. When true, CreateControlHierarchy adds the "helpContainer" list
            // item.
            get
            {
                return GetShowHelpButton();
            }
            set
            {
                SetShowHelpButton(value);
            }
        }


        /// <summary>
        /// Filled from markup as an inner property. ApplicationMenuType decides whether its menu
        /// items or its backstage pages are rendered.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public ApplicationItem ApplicationMenu
        {
            get
            {
                return _applicationItem;
            }
        }

        /// <summary>
        /// The <see cref="ContextContainer"/> property specifies the CSS class
        /// of the HTML tag which is used to wrap all the Tab Context objects.
        /// </summary>
        internal string ContextContainer
        {
            // CSS class of the context list, defaulting to "contextContainer".
            get
            {
                return GetContextContainer();
            }
            set
            {
                SetContextContainer(value);
            }
        }

        /// <summary>
        /// The <see cref="ClientObjectId"/> property specifies the client object ID for the Ribbon control.
        /// </summary>
        public string ClientObjectId
        {
            // When set, names the client variable declared by the startup script instead of
            // ClientID, so it must be a valid script identifier.
            get
            {
                return GetClientObjectId();
            }
            set
            {
                SetClientObjectId(value);
            }
        }

        /// <summary>
        /// The <see cref="ApplicationMenuColor"/> property specifies the color of Application Menu.
        /// </summary>
        public string ApplicationMenuColor
        {
            // Inserted as is into the top border and background of the application menu item and
            // into the backstage bottom border. An empty value leaves those CSS values without a
            // color.
            get
            {
                return GetAppMenuColor();
            }
            set
            {
                SetAppMenuColor(value);
            }
        }

        /// <summary>
        /// The <see cref="ApplicationMenuText"/> property specifies 
        /// the text value of the application menu.
        /// </summary>
        public string ApplicationMenuText
        {
            // Written as plain inner text of the application menu caption.
            get
            {
                return GetAppMenuText();
            }
            set
            {
                SetAppMenuText(value);
            }
        }

        /// <summary>
        /// The <see cref="TabContext"/> property specifies 
        /// the Tab Context present in Ribbon control.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RibbonTabContext> TabContext
        {
            // Returns the live list, so adding or removing contexts changes what the next build
            // renders.
            get
            {
                return m_contexts;
            }
        }

        /// <summary>
        /// The <see cref="ExtraText"/> property specifies an extra text
        /// that displayed at the right top on the Ribbon.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public string ExtraText
        {
            // Written as InnerHtml of the "extraText" item, so any markup in the text is emitted
            // as HTML. An empty value adds no item at all.
            get
            {
                return GetExtraText();
            }
            set
            {
                SetExtraText(value);
            }
        }

        /// <summary>
        /// The <see cref="ApplicationMenuType"/> property specifies 
        /// the type of Application Menu for the Ribbon.
        /// </summary>
        public AppMenuType ApplicationMenuType
        {
            // None renders no application menu. Application renders the menu-item list, and any
            // other value renders backstage pages.
            get
            {
                return GetAppMenuType();
            }
            set
            {
                SetAppMenuType(value);
            }
        }

        /// <summary>
        /// Creates a new <see cref="RibbonWebResourceManager"/> object in which WebResourceManager will be created.
        /// </summary>
        /// <returns>Returns a <see cref="RibbonWebResourceManager"/> instance.</returns>
        protected virtual RibbonWebResourceManager CreateWebResourceManager()
        {
            // Passes this control to the manager. Overriders must return a non-null manager,
            // because the stylesheet code calls it directly.
            RibbonWebResourceManager ribbonWebResourceManager = new RibbonWebResourceManager(this);
            return ribbonWebResourceManager;
        }
    
        /// <summary>
        /// The <see cref="HelpButtonClientClick"/> property allows
        /// user to implement his own functionality when help button clicked.
        /// </summary>
        public string HelpButtonClientClick
        {
            // Sent to the client as the "HelpClick" descriptor property. It is stored under the
            // ViewState key "Help", not "ShowHelp".
            get
            {
                return GetOnHelpButtonClick();
            }
            set
            {
                SetOnHelpButtonClick(value);
            }
        }

        /// <summary>
        /// The <see cref="ExpanderClientClick"/> property allows
        /// user to implement his own functionality when expander of the group clicked.
        /// </summary>
        public string ExpanderClientClick
        {
            // Sent to the client as the "ExpanderClick" descriptor property.
            get
            {
                return GetOnExpanderClick();
            }
            set
            {
                SetOnExpanderClick(value);
            }
        }

        /// <summary>
        /// The <see cref="ShowToggleButton"/> property allows
        /// to show/hide the toggle button in the Ribbon.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public bool ShowToggleButton
        {
            // Defaults to true. When true, an empty list item with class "upButton" is added to
            // the context list.
            get
            {
                return GetToggleButton();
            }
            set
            {
                SetToggleButton(value);
            }
        }

        /// <summary>
        /// The <see cref="AutoFormat"/> property specifies 
        /// the color skin for the Ribbon.
        /// </summary>
        public RibbonSkins AutoFormat
        {
            // Defaults to None. Any other value makes RegisterCssResource load "Ribbon_" plus the
            // lower-cased enum name plus ".css".
            get
            {
                return GetAutoFormat();
            }
            set
            {
                SetAutoFormat(value);
            }
        }

        /// <summary>
        /// The <see cref="Resizable"/> property allows to hide or show the Footer.
        /// </summary>
        public bool Resizable
        {
            // Defaults to false. When true, a footer with class "rrbResizeHandle" is added and the
            // flag is sent to the client descriptor.
            get
            {
                return GetResizable();
            }
            set
            {
                SetResizable(value);
            }
        }

        #endregion

        

        #region Protected members

        /// <summary>
        /// Returns the viewstate value.
        /// </summary>
        /// <param name="sKey">Key.</param>
        /// <param name="oDefValue">Default value.</param>
        /// <returns>Viewstate value.</returns>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            // A key that was never set, or was cleared by SetViewStateValue, holds null, so the
            // default is returned in both cases.
            object oRetVal = ViewState[sKey];
            if (oRetVal == null)
                oRetVal = oDefValue;
            return oRetVal;
        }

        /// <summary>
        /// Sets the viewstate value.
        /// </summary>
        /// <param name="sKey">Key</param>
        /// <param name="oValue">Values</param>
        /// <param name="oDefValue">Defalut values</param>
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // Stores only non-null values that differ from the default; anything else clears the
            // key. For example, setting ShowHelpButton to true (the default) stores null and the
            // getter still returns true, while setting it false stores false.
            bool bEqual = oValue != null && oValue.Equals(oDefValue);
            if (oValue != null && !bEqual)
                ViewState[sKey] = oValue;
            else
                ViewState[sKey] = null;
        }
        #endregion

        #region Private method

        /// <summary>
        /// Sets the extra text.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetExtraText(string value)
        {
            SetViewStateValue("ExtraText", value, string.Empty);
        }

        /// <summary>
        /// Returns the extra text.
        /// </summary>
        /// <returns>Extra text</returns>
        private string GetExtraText()
        {
            return (string)(GetViewStateValue("ExtraText", string.Empty));
        }

        /// <summary>
        /// Sets the  custom CSS.
        /// </summary>
        /// <param name="value">Value</param>
        private void setCustomCSS(string value)
        {
            SetViewStateValue("CustomCSS", value, string.Empty);
        }

        /// <summary>
        /// Returns the custom css.
        /// </summary>
        /// <returns>Custom css</returns>
        private string GetCustomCSS()
        {
            return (string)GetViewStateValue("CustomCSS", string.Empty);
        }

        /// <summary>
        /// Sets the OnExpander click.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetOnExpanderClick(string value)
        {
            SetViewStateValue("ExpanderClick", value, string.Empty);
        }

        /// <summary>
        /// Sets the application menu type.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetAppMenuType(AppMenuType value)
        {
            // Equals on the boxed enum matches only another AppMenuType with the same value, so
            // AppMenuType.None clears the key.
            SetViewStateValue("AppMenuType", value, AppMenuType.None);
        }

        /// <summary>
        /// Returns the application menu type.
        /// </summary>
        /// <returns>Application menu type</returns>
        private AppMenuType GetAppMenuType()
        {
            return (AppMenuType)GetViewStateValue("AppMenuType", AppMenuType.None);
        }

        /// <summary>
        /// Sets the context container.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetContextContainer(string value)
        {
            // The default here doubles as the CSS class the context list gets when nothing is set.
            SetViewStateValue("ContextContainer", value, "contextContainer");
        }

        /// <summary>
        /// Returns the context container.
        /// </summary>
        /// <returns>Context container</returns>
        private string GetContextContainer()
        {
            return (string)(GetViewStateValue("ContextContainer", "contextContainer"));
        }

        /// <summary>
        /// Sets the application menu color.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetAppMenuColor(string value)
        {
            SetViewStateValue("AppColor", value, string.Empty);
        }

        /// <summary>
        /// Returns the application menu color.
        /// </summary>
        /// <returns>Application menu color</returns>
        private string GetAppMenuColor()
        {
            return (string)(GetViewStateValue("AppColor", string.Empty));
        }

        /// <summary>
        /// Returns the expander click.
        /// </summary>
        /// <returns>Get expander click</returns>
        private string GetOnExpanderClick()
        {
            return (string)(GetViewStateValue("ExpanderClick", string.Empty));
        }

        /// <summary>
        /// Sets the show help button.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetShowHelpButton(bool value)
        {
            // Key "ShowHelp" holds the visibility flag; the help click script uses the separate
            // key "Help".
            SetViewStateValue("ShowHelp", value, true);
        }

        /// <summary>
        /// Returns the show help button.
        /// </summary>
        /// <returns>Returns the show help button</returns>
        private bool GetShowHelpButton()
        {
            return (bool)(GetViewStateValue("ShowHelp", true));
        }

        /// <summary>
        /// Sets the client object id.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetClientObjectId(string value)
        {
            SetViewStateValue("ClientObjectId", value, string.Empty);
        }

        /// <summary>
        /// Returns the client object id.
        /// </summary>
        /// <returns>Client object id</returns>
        private string GetClientObjectId()
        {
            return (string)(GetViewStateValue("ClientObjectId", string.Empty));
        }

        /// <summary>
        /// Sets the application menu text.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetAppMenuText(string value)
        {
            SetViewStateValue("AppMenuText", value, string.Empty);
        }

        /// <summary>
        /// Returns the application menu text.
        /// </summary>
        /// <returns>Application menu text</returns>
        private string GetAppMenuText()
        {
            return (string)(GetViewStateValue("AppMenuText", string.Empty));
        }

        /// <summary>
        /// Sets the toggle button.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetToggleButton(bool value)
        {
            SetViewStateValue("ToggleButton", value, true);
        }

        /// <summary>
        /// Returns the toggle button.
        /// </summary>
        /// <returns>Toggle button</returns>
        private bool GetToggleButton()
        {
            return (bool)(GetViewStateValue("ToggleButton", true));
        }

        /// <summary>
        /// Sets to resizable.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetResizable(bool value)
        {
            // Defaults to false, unlike the help and toggle flags, which default to true.
            SetViewStateValue("Resizable", value, false);
        }

        /// <summary>
        /// Returns to resizable.
        /// </summary>
        /// <returns>Resizable</returns>
        private bool GetResizable()
        {
            return (bool)(GetViewStateValue("Resizable", false));
        }

        /// <summary>
        /// Sets the auto format.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetAutoFormat(RibbonSkins value)
        {
            SetViewStateValue("AutoFormat", value, RibbonSkins.None);
        }

        /// <summary>
        /// Returns the auto format.
        /// </summary>
        /// <returns>Auto format</returns>
        private RibbonSkins GetAutoFormat()
        {
            return (RibbonSkins)(GetViewStateValue("AutoFormat", RibbonSkins.None));
        }

        /// <summary>
        /// Sets the help button click.
        /// </summary>
        /// <param name="value">Value</param>
        private void SetOnHelpButtonClick(string value)
        {
            SetViewStateValue("Help", value, string.Empty);
        }

        /// <summary>
        /// Returns the help button click.
        /// </summary>
        /// <returns>Help button click</returns>
        private string GetOnHelpButtonClick()
        {
            return (string)(GetViewStateValue("Help", string.Empty));
        }

        /// <summary>
        /// True when the page has a registered ScriptManager. OnInit skips this check in design
        /// mode, but OnPreRender throws whenever it fails.
        /// </summary>
        private bool IsScriptManagerPresent
        {
            get
            {
                return (ScriptManager.GetCurrent(this.Page) != null);
            }
        }

        /// <summary>
        /// To provide essential logic at prerender stage of a control's lifecycle
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            // The script key is ClientID. ASP.NET emits one startup script per type and key,
            // and ClientID is unique per ribbon, so each ribbon's script is written.
            Page.ClientScript.RegisterStartupScript(this.GetType(), this.ClientID,CreateStartupScript(), true);
            AutoFormat.ToString();

            // In design mode the tree is built in Render instead, together with its stylesheets.
            if (!this.DesignMode)
                CreateControlHierarchy();

            // Must run after CreateControlHierarchy: inline style elements are added to Controls,
            // and the Clear at the start of a build would remove them. Link elements go into
            // Page.Header, so the page head must be a server control when links are used.
            RegisterCssResource();

            // During a callback the control is neither registered here nor given descriptors in
            // Render. ScriptManager expects RegisterScriptControl in PreRender before
            // RegisterScriptDescriptors is called in Render.
            if (IsScriptManagerPresent && !Page.IsCallback)
            {
                ScriptManager.GetCurrent(Page).RegisterScriptControl(this);
            }
            else if (!IsScriptManagerPresent)
            {
                throw new System.InvalidOperationException("No ScriptManager found in page");
            }
            // Base PreRender runs last, after the tree and the registrations are in place.
            base.OnPreRender(e);

        }

        /// <summary>
        /// Rebuilds the whole tree. CreateControlHierarchy also clears Controls, so only the latest
        /// build stays in the tree.
        /// </summary>
        protected override void CreateChildControls()
        {
            Controls.Clear();
            CreateControlHierarchy();
            base.CreateChildControls();
        }

        private string CreateStartupScript()
        {
            StringBuilder script = new StringBuilder();
            // The client variable takes ClientObjectId when set, otherwise ClientID. For ClientID
            // "Ribbon1" this gives: var Ribbon1 = new QuasaTra("Ribbon1" ). The name is written
            // into script as is, so it must be a valid script identifier.
            if (!string.IsNullOrEmpty(this.ClientObjectId))
                script.Append(" var " + this.ClientObjectId + " = new QuasaTra(\"" + this.ClientID + "\" );");
            else
                script.Append(" var " + this.ClientID + " = new QuasaTra(\"" + this.ClientID + "\" );");
            return script.ToString();
        }

        /// <summary>
        /// Design mode builds the tree and stylesheets here because OnPreRender skipped the build.
        /// Otherwise descriptors are registered under the same conditions that OnPreRender used for
        /// RegisterScriptControl.
        /// </summary>
        protected override void Render(HtmlTextWriter writer)
        {
            if (DesignMode)
            {
                CreateControlHierarchy();
                RegisterCssResource();
            }
            else if (IsScriptManagerPresent && !Page.IsCallback)
                ScriptManager.GetCurrent(Page).RegisterScriptDescriptors(this);

            base.Render(writer);
        }

        /// <summary>
        /// The control renders as a div wrapping the ribbon container.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return HtmlTextWriterTag.Div;
            }
        }

        /// <summary>
        /// Fails early when no ScriptManager is on the page, except in the designer.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            if (!IsScriptManagerPresent && !DesignMode)
                throw new System.InvalidOperationException("ScriptManager Should be placed in the Page");
            base.OnInit(e);
        }

        /// <summary>
        /// Builds, in document order: the ribbon container; the context list with optional help,
        /// toggle and extra-text items, then the application menu and context bars; the tab block;
        /// a hidden field; a screen-tip div; and an optional resize footer. The fields that point
        /// at parts of the tree get new instances on every build.
        /// </summary>
        private void CreateControlHierarchy()
        {
            // Drops any earlier build so repeated calls from CreateChildControls and OnPreRender
            // do not duplicate elements.
            Controls.Clear();
            m_ribbonContainer = new HtmlBlockElement();
            Controls.Add(m_ribbonContainer);
            // The getter never returns an empty unit because it falls back to 300, so this branch
            // always runs. Assigning the value back stores that fallback in base.Width: no width
            // set gives a getter result of 300, and 300px is stored.
            if (!this.Width.IsEmpty)
            {
                this.Width = this.Width;
            }
            // A new control's ID is null, and concatenating null with a string yields the suffix
            // alone, so the ID becomes "RibbonContainer". The same pattern gives "RCC", "RHBC",
            // "RTBC" and the other IDs below.
            m_ribbonContainer.ID = m_ribbonContainer.ID + "RibbonContainer";
            m_ribbonContainer.SetClassName("ribbonContainer");


            m_contextContainer = new HtmlGenericControl("ul");
            m_contextContainer.ID = m_contextContainer.ID + "RCC";
            m_contextContainer.SetClassName(ContextContainer);
            m_ribbonContainer.Controls.Add(m_contextContainer);

            if (ShowHelpButton)
            {
                HtmlGenericControl helpbuttoncontainer = new HtmlGenericControl("li");
                helpbuttoncontainer.ID = helpbuttoncontainer.ID + "RHBC";
                helpbuttoncontainer.SetClassName("helpContainer");
                m_contextContainer.Controls.Add(helpbuttoncontainer);
            }
            if (ShowToggleButton)
            {
                HtmlGenericControl togglebuttoncontainer = new HtmlGenericControl("li");
                togglebuttoncontainer.ID = togglebuttoncontainer.ID + "RTBC";
                togglebuttoncontainer.SetClassName("upButton");
                m_contextContainer.Controls.Add(togglebuttoncontainer);
            }
            // The item is added only for non-empty text, and its content is raw HTML.
            if (!string.IsNullOrEmpty(ExtraText))
            {
                HtmlGenericControl extatxtcontainer = new HtmlGenericControl("li");
                extatxtcontainer.ID = extatxtcontainer.ID + "RETC";
                extatxtcontainer.SetClassName("extraText");
                extatxtcontainer.InnerHtml = ExtraText;
                m_contextContainer.Controls.Add(extatxtcontainer);
            }

            // Needs m_contextContainer and m_ribbonContainer to exist, since it adds the
            // application menu, the context bars and the tab block to them.
            RenderContextContainer();

            // The form key is the ribbon's UniqueID plus "$ViewState", which is the posted name of
            // the hidden input created below with ID "ViewState" inside this naming container.
            if (Page.IsPostBack)
            {
                hiddenValue = Page.Request.Form[UniqueID + "$ViewState"];
            }

            HtmlInputHidden viewState = new HtmlInputHidden();
            viewState.ID = viewState.ID + "ViewState";
            viewState.Name = viewState.Name + "ViewState";
            // Only a non-empty posted value is copied, so on the first request the field renders
            // empty.
            if (!string.IsNullOrEmpty(hiddenValue))
                viewState.Value = hiddenValue;
            m_ribbonContainer.Controls.Add(viewState);

            // Empty div with class "screenTip" and ID "ScreenTip", placed after the hidden field.
            HtmlBlockElement screentiptooltip = new HtmlBlockElement();
            screentiptooltip.SetClassName("screenTip");
            screentiptooltip.ID = screentiptooltip.ID + "ScreenTip";

            m_ribbonContainer.Controls.Add(screentiptooltip);

            // The footer exists only when Resizable is true; the same flag goes to the client
            // descriptor.
            if (Resizable == true)
            {
                HtmlBlockElement footer = new HtmlBlockElement();
                footer.ID = footer.ID + "Footer";
                footer.Attributes.Add("class", "rrbResizeHandle");
                m_ribbonContainer.Controls.Add(footer);
            }

            
        }

        /// <summary>
        /// Picks the stylesheets: the skin file when AutoFormat is set, otherwise each custom CSS
        /// entry, otherwise "Ribbon_default.css", and in every case "Ribbon_base.css" afterwards.
        /// At run time outside async postbacks, files are linked from the page head; in the
        /// designer or during an async postback, their text is added inline as style elements.
        /// Custom CSS entries are always linked.
        /// </summary>
        private void RegisterCssResource()
        {
            bool useFilePath = !Shared.Utilities.IsDesignTime() && !Shared.Common.Utilities.IsAsyncPostBack(this.Page);
            string sCss = string.Empty;
            if (UseAutoFormat)
            {
                // Example: a skin whose enum name is "Abc" gives "Ribbon_abc.css".
                string stylefileName = "Ribbon_" + AutoFormat.ToString().ToLower() + ".css";
                if (useFilePath)
                {
                    string autoFormatSource = WebResourceManager.GetWebResourceUrl(EResourceFileType.Styles, EResourceScope.Component, stylefileName);
                    RenderStyleLinkElement(this, autoFormatSource);
                }
                else
                {
                    sCss = WebResourceManager.GetResourceBodyString(EResourceFileType.Styles, EResourceScope.Component, stylefileName);
                    RenderStyle(sCss);
                }
            }

            else
            {
                if (!Shared.Utilities.IsStringEmpty(CustomCSS))
                {
                    // The value is split into one path per stylesheet. Empty entries are skipped,
                    // and each path goes through ResolveClientUrl, so "~/" paths resolve against
                    // the application root.
                    string[] arCustomCss = Shared.Common.Utilities.SplitCustomCSSString(CustomCSS);
                    foreach (string css in arCustomCss)
                        if (!Shared.Utilities.IsStringEmpty(css))
                        {
                            string fullCssPath = this.ResolveClientUrl(css);
                            RenderStyleLinkElement(this, fullCssPath);
                        }
                }
                else
                {
                    if (!useFilePath)
                    {
                        sCss = this.WebResourceManager.GetResourceBodyString(EResourceFileType.Styles, EResourceScope.Component, "Ribbon_default.css");
                        this.RenderStyle(sCss);
                    }
                    else
                    {
                        string sClosedTabCssPath = this.WebResourceManager.GetWebResourceUrl(EResourceFileType.Styles, EResourceScope.Component, "Ribbon_default.css");
                        this.RenderStyleLinkElement(this, sClosedTabCssPath);
                    }
                }
            }
            // The base stylesheet is added after the skin, custom or default sheet.
            if (useFilePath)
            {
                string sClosedTabCssPath = this.WebResourceManager.GetWebResourceUrl(EResourceFileType.Styles, EResourceScope.Component, "Ribbon_base.css");
                this.RenderStyleLinkElement(this, sClosedTabCssPath);
            }
            else
            {
                sCss = this.WebResourceManager.GetResourceBodyString(EResourceFileType.Styles, EResourceScope.Component, "Ribbon_base.css");
                this.RenderStyle(sCss);
            }
        }

        /// <summary>
        /// Empty text adds nothing. Otherwise the style element becomes a child of this control, so
        /// it renders inside the ribbon div after the container.
        /// </summary>
        private void RenderStyle(string sStyleText)
        {
            if (!Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty(sStyleText))
            {
                HtmlStyleElement styleSheet = new HtmlStyleElement();
                styleSheet.InnerHtml = sStyleText;
                Controls.Add(styleSheet);
            }
        }

        /// <summary>
        /// Adds the link to the head of the given ribbon's page. Page.Header must not be null here.
        /// </summary>
        private void RenderStyleLinkElement(Ribbon ribbon, string sFullPath)
        {
            HtmlLinkElement styleSheet = new HtmlLinkElement();
            styleSheet.HRef = sFullPath;
            ribbon.Page.Header.Controls.Add(styleSheet);
        }

        /// <summary>
        /// Adds one backstage entry as a caption div in the left border block and a page div in the
        /// right column. Both carry the page's Uid in "relatedpage", which ties a caption to its
        /// page. The page content is the user control loaded from page.UserControl.
        /// </summary>
        private void RenderPage(BackStagePage page, HtmlBlockElement BackStageBorder, HtmlGenericControl BackStagePageRight)
        {
            HtmlBlockElement element = new HtmlBlockElement();
            element.SetClassName("backStageText");
            element.InnerText = page.Text;
            if (!String.IsNullOrEmpty(page.Name))
            element.SetCustomAttribute("name", page.Name);
            element.SetCustomAttribute("relatedpage", page.Uid.ToString());
            BackStageBorder.Controls.Add(element);
            // LoadControl creates a new instance of the user control on every build.
            Control control = Page.LoadControl(page.UserControl);
            HtmlBlockElement pageblock = new HtmlBlockElement();
            pageblock.SetClassName("backStagePage");
            pageblock.SetCustomAttribute("relatedpage", page.Uid.ToString());
            if (!String.IsNullOrEmpty(page.Name))
            pageblock.SetCustomAttribute("name", page.Name);
            BackStagePageRight.Controls.Add(pageblock);
            pageblock.Controls.Add(control);
        }

        /// <summary>
        /// In Application mode it builds a hidden ul ("appMenuItems") of all top-level items, with
        /// nested items added recursively. In any other mode (None never reaches here), it builds a
        /// hidden backstage ul with a left column for captions and a right column for pages.
        /// </summary>
        private void RenderMenuItems()
        {
            if (ApplicationMenuType == AppMenuType.Application)
            {
                HtmlGenericControl ol = new HtmlGenericControl("ul");
                ol.ID = ol.ID + "AppMenuItems";
                ol.SetStyle(CSSStyle.Display, "none");
                ol.SetClassName("appMenuItems");
                m_ribbonContainer.Controls.Add(ol);
                foreach (ApplicationMenuItem item in ApplicationMenu.MenuItem.Item)
                {
                    RenderSubMenuItems(item, ol);
                }
            }
            else
            {
                HtmlGenericControl ol = new HtmlGenericControl("ul");
                ol.ID = ol.ID + "BackStagePage";
                // Uses ApplicationMenuColor for the bottom border, so an empty color leaves the
                // border with no color value.
                ol.SetStyle(CSSStyle.BorderBottom, "2px Solid " + ApplicationMenuColor);
                ol.SetClassName("backStageContainer");
                ol.SetStyle(CSSStyle.Display, "none");
                m_ribbonContainer.Controls.Add(ol);
                HtmlGenericControl ol1 = new HtmlGenericControl("li");
                ol1.SetClassName("backStageLeft");
                ol.Controls.Add(ol1);
                HtmlGenericControl ol2 = new HtmlGenericControl("li");
                ol2.SetClassName("backStageRight");
                ol.Controls.Add(ol2);

                HtmlBlockElement element = new HtmlBlockElement();
                element.SetClassName("backStageBorder");

                ol1.Controls.Add(element);



                // Each backstage page adds a caption to the border block in the left column and
                // its content to the right column.
                foreach (BackStagePage page in ApplicationMenu.BackStagePage.ApplicationPage)
                {
                    RenderPage(page, element, ol2);
                }
            }
        }

        /// <summary>
        /// Adds the item to _menuItems before building anything, so numbering follows visit order.
        /// Example, with ClientID "Ribbon1", top items A (children A1, A2) and B: A=0, A1=1, A2=2,
        /// B=3, named Ribbon1_AMI_0, Ribbon1_ASI_1, Ribbon1_ASI_2, Ribbon1_AMI_3. IndexOf finds the
        /// first position, so an item added again on a later build keeps its number.
        /// </summary>
        private void RenderSubMenuItems(ApplicationMenuItem item, HtmlGenericControl ItemsContainer)
        {
            _menuItems.Add(item);
            HtmlGenericControl ll = new HtmlGenericControl("li");
            // Items in the top-level list get "_AMI_"; nested items are not in that list and get
            // "_ASI_".
            if (ApplicationMenu.MenuItem.Item.IndexOf(item) >= 0)
                ll.SetCustomAttribute("name", this.ClientID + "_AMI_" + _menuItems.IndexOf(item));
            else
                ll.SetCustomAttribute("name", this.ClientID + "_ASI_" + _menuItems.IndexOf(item));
            ll.SetClassName("appSubItems");
            ItemsContainer.Controls.Add(ll);
            // A child list is added to the li before the item's own content, so in the HTML the
            // hidden submenu comes before the menuItem div.
            if (item.Items.Count > 0)
            {
                HtmlGenericControl ol = new HtmlGenericControl("ul");
                ol.SetStyle(CSSStyle.Display, "none");
                ol.SetClassName("appMenuItems");
                ll.Controls.Add(ol);
                foreach (ApplicationMenuItem item1 in item.Items)
                {
                    RenderSubMenuItems(item1, ol);
                }
            }
            HtmlBlockElement div1 = new HtmlBlockElement();
            div1.SetClassName("menuItem");
            ll.Controls.Add(div1);
            HtmlBlockElement div2 = new HtmlBlockElement();
            div2.SetClassName("menuItemRight");
            div1.Controls.Add(div2);
            HtmlTable table = new HtmlTable();
            table.CellPadding = 5;
            table.CellSpacing = 0;
            table.Border = 0;
            table.SetClassName("buttonItem");
            div2.Controls.Add(table);
            HtmlTableRow tr1 = new HtmlTableRow();
            table.Controls.Add(tr1);
            HtmlTableCell td1 = new HtmlTableCell();
            td1.SetClassName("btnImage");

            tr1.Controls.Add(td1);
            // The image cell is always created so the text stays in the second cell; only the
            // image inside it is optional.
            if (!String.IsNullOrEmpty(item.ImageUrl))
            {
                HtmlImage image = new HtmlImage();
                image.Src = item.ImageUrl;
                td1.Controls.Add(image);
            }
            HtmlTableCell td2 = new HtmlTableCell();
            tr1.Controls.Add(td2);
            Label label = new Label();
            label.SetClassName("menuText");
            label.Text = item.Text;
            td2.Controls.Add(label);
        }

        /// <summary>
        /// HandlePostBackEvent indexes this list. Replacing it through the setter changes which
        /// item a posted index selects.
        /// </summary>
        internal List<ApplicationMenuItem> MenuItems
        {
            get
            {
                return _menuItems;
            }
            set
            {
                _menuItems = value;
            }
        }

        /// <summary>
        /// Adds the application menu item when a menu type is set, then the tab block, then for
        /// each context its bar and, for each visible tab, the tab header, group list and groups.
        /// Invisible tabs are skipped together with all their groups.
        /// </summary>
        private void RenderContextContainer()
        {
            // The menu is rendered only when the type is not None; RenderMenuItems relies on this
            // to treat every non-Application type as backstage.
            if (_applicationItem != null && ApplicationMenuType != AppMenuType.None)
            {
                m_appContainer = new HtmlGenericControl("li");
                m_appContainer.ID = m_appContainer.ID + "ApplicationText";
                m_appContainer.SetStyle(CSSStyle.BorderTop, "1px solid " + ApplicationMenuColor);
                m_appContainer.SetStyle(CSSStyle.BackgroundColor, ApplicationMenuColor);
                m_appContainer.SetStyle(CSSStyle.Float, "none");
                m_appContainer.SetClassName("appMenuContainer");
                m_contextContainer.Controls.Add(m_appContainer);

                HtmlBlockElement element = new HtmlBlockElement();
                element.InnerText = ApplicationMenuText;
                element.SetClassName("menuContainerText");
                m_appContainer.Controls.Add(element);
                RenderMenuItems();
            }

            m_tabBlock = new HtmlBlockElement();
            m_tabBlock.SetClassName("ribbonTabContainer");
            m_tabBlock.ID = m_tabBlock.ID + "RTC";

            m_ribbonContainer.Controls.Add(m_tabBlock);

            if (TabContext.Count > 0)
            {
                foreach (RibbonTabContext context in m_contexts)
                {
                    RenderTabContextBar(context);
                    foreach (RibbonTab tab in context.Tabs)
                    {
                        if (tab.Visible == true)
                        {
                            // RenderRibbonTab must come first: it creates the m_groupContainer
                            // that RenderGroup fills for this tab.
                            RenderRibbonTab(tab,context);
                            foreach (RibbonGroup group in tab.Groups)
                            {
                                RenderGroup(group);

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Invisible groups add nothing. Each division becomes a "contentItems" div holding the
        /// division's controls, and the "groupHeading" with the group text and an optional expander
        /// follows the divisions inside "groupContentItems".
        /// </summary>
        private void RenderGroup(RibbonGroup group)
        {
            if (group.Visible == true)
            {
                HtmlGenericControl ll = new HtmlGenericControl("li");
                ll.SetClassName("groupContent");
                m_groupContainer.Controls.Add(ll);

                HtmlBlockElement div1 = new HtmlBlockElement();
                div1.SetClassName("groupContentItems");
                ll.Controls.Add(div1);
                foreach (RibbonGroupDivison GroupDivison in group.Division)
                {
                    HtmlBlockElement div2 = new HtmlBlockElement();
                    div2.SetClassName("contentItems");
                    div1.Controls.Add(div2);
                    foreach (System.Web.UI.Control control in GroupDivison.Content)
                    {
                        div2.Controls.Add(control);
                    }
                }
                        HtmlBlockElement div3 = new HtmlBlockElement();
                        div3.SetClassName("groupHeading");
                        div1.Controls.Add(div3);
                        Label label = new Label();
                        label.Text = group.Text;
                        label.SetClassName("groupText");
                        div3.Controls.Add(label);
                        if (group.ShowExpander == true)
                        {
                            HtmlGenericControl span = new HtmlGenericControl("span");
                            span.SetClassName("expander");
                            // In the designer the expander is given an inline float:none style.
                            if (this.DesignMode)
                            {
                                span.Attributes.Add("style", "float:none;");
                            }
                            div3.Controls.Add(span);
                        }
            }
        }

        /// <summary>
        /// Adds a tab header to the current navigation pane and a new group list to the tab block.
        /// The first tab of a context with empty Text is the initial tab: its group list gets
        /// display:block, and in design mode its header uses "ribbonTabOutActive". A context with
        /// Text is contextual, so its tab headers get "tabCont" and its bar takes ContextColor for
        /// background and borders.
        /// </summary>
        private void RenderRibbonTab(RibbonTab tab, RibbonTabContext context)
        {
            HtmlGenericControl ll = new HtmlGenericControl("li");
            // IndexOf compares against the context's tab list, so a hidden first tab still counts
            // as index 0, and the next visible tab gets no special treatment.
            if (context.Tabs.IndexOf(tab) == 0 && string.IsNullOrEmpty(context.Text))
            {
                if(this.DesignMode)
                ll.SetClassName("ribbonTabOutActive");
                else
                ll.SetClassName("ribbonTabOut");
            }
            else if (this.DesignMode)
            {
                ll.SetClassName("ribbonTabOut");
                ll.SetStyle(CSSStyle.BorderTop, "none");
            }
            else
                ll.SetClassName("ribbonTabOut");
            m_navigationPane.Controls.Add(ll);

            HtmlBlockElement div = new HtmlBlockElement();
            if (!string.IsNullOrEmpty(context.Text))
            {
                div.SetClassName("ribbonTab tabCont");
                m_tabContexBar.SetStyle(CSSStyle.BackgroundColor, context.ContextColor);
                m_tabContexBar.SetStyle(CSSStyle.BorderBottom, "2px solid " + context.ContextColor);
                m_tabContexBar.SetStyle(CSSStyle.BorderLeft, "1px solid " + context.ContextColor);
                m_tabContexBar.SetStyle(CSSStyle.BorderRight, "1px solid " + context.ContextColor);
            }
            else
                div.SetClassName("ribbonTab");
            if (!String.IsNullOrEmpty(tab.Name))
            div.SetCustomAttribute("name", tab.Name);
            // The header div and the group list below share the tab's Uid in "relatedtab", which
            // ties a header to its groups.
            div.SetCustomAttribute("relatedtab", tab.Uid.ToString());
            ll.Controls.Add(div);

            HtmlTable table = new HtmlTable();
            table.CellPadding = 0;
            table.CellSpacing = 0;
            table.Border = 0;

            div.Controls.Add(table);
            HtmlTableRow tr = new HtmlTableRow();
            table.Controls.Add(tr);
            if (!string.IsNullOrEmpty(tab.ImageUrl))
            {
                HtmlTableCell td = new HtmlTableCell();
                td.SetStyle(CSSStyle.MarginRight, "3px");
                tr.Controls.Add(td);
                HtmlImage image = new HtmlImage();
                image.Src = tab.ImageUrl;
                td.Controls.Add(image);
            }

            HtmlTableCell td1 = new HtmlTableCell();
            td1.InnerText = tab.Text;
            td1.SetClassName("tabText");
            tr.Controls.Add(td1);

            
            // The context bar is added here rather than in RenderTabContextBar, so a context with
            // no visible tabs never has its bar in the tree.
            m_contextContainer.Controls.Add(m_tabContexBar);

            // Replaces the previous tab's group list; groups rendered after this call go into the
            // new list.
            m_groupContainer = new HtmlGenericControl("ul");
            // Same test as the header: for a plain context with tabs T0 and T1, only T0's list
            // gets display:block, and T1's list gets no inline display.
            if (context.Tabs.IndexOf(tab) == 0 && string.IsNullOrEmpty(context.Text))
            {
                m_groupContainer.SetStyle(CSSStyle.Display, "block");
            }
            m_groupContainer.SetClassName("groupContainer");
            if (!String.IsNullOrEmpty(tab.Name))
            m_groupContainer.SetCustomAttribute("name", tab.Name);
            m_groupContainer.SetCustomAttribute("relatedtab", tab.Uid.ToString());
            m_tabBlock.Controls.Add(m_groupContainer);
        }

        /// <summary>
        /// Starts a new context bar. A contextual context (non-empty Text) is hidden and classed
        /// "contextBar tabContBar"; a plain one gets "contextBar", plus float:none in design mode.
        /// Each bar holds a new navigation list whose first item is the context title, which is
        /// empty for plain contexts.
        /// </summary>
        private void RenderTabContextBar(RibbonTabContext context)
        {
            m_tabContexBar = new HtmlGenericControl("li");
            if (!String.IsNullOrEmpty(context.Name))
                m_tabContexBar.SetCustomAttribute("name", context.Name);
            if (!string.IsNullOrEmpty(context.Text))
            {
                m_tabContexBar.SetStyle(CSSStyle.Display, "none");
            }
            if (this.DesignMode)
            {
                if (!string.IsNullOrEmpty(context.Text))
                {
                    m_tabContexBar.SetStyle(CSSStyle.Display, "none");
                }
                else
                    m_tabContexBar.Attributes.Add("style", "float:none");
            }
            if (!string.IsNullOrEmpty(context.Text))
            {
                m_tabContexBar.SetClassName("contextBar tabContBar");
            }
            else
                m_tabContexBar.SetClassName("contextBar");
            m_navigationPane = new HtmlGenericControl("ul");
            m_navigationPane.SetClassName("navigationPane");
            m_tabContexBar.Controls.Add(m_navigationPane);
            HtmlGenericControl li = new HtmlGenericControl("li");
            li.SetClassName("contextTitle");
            li.InnerText = context.Text;
            m_navigationPane.Controls.Add(li);
        }


        /// <summary>
        /// Returns RibbonTabContext
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RibbonTabContext GetTabContext(string name)
        {
            // Returns the first context whose Name equals the argument with an exact,
            // case-sensitive comparison, or null when none matches.
            foreach (RibbonTabContext tabContext in m_contexts)
            {
                if (tabContext.Name == name)
                    return tabContext;
            }
            return null;
        }

        /// <summary>
        /// Returns RibbonTab
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RibbonTab GetRibbonTab(string name)
        {
            // Searches tabs of every context in order, including invisible tabs, and returns the
            // first match or null.
            foreach (RibbonTabContext tabContext in m_contexts)
            {
                foreach (RibbonTab tab in tabContext.Tabs)
                {
                    if (tab.Name == name)
                        return tab;
                }
            }
            return null;

        }

        /// <summary>
        /// Return RibbonGroup
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RibbonGroup GetRibbonGroup(string name)
        {
            // Returns the first group with the given Name across all contexts and tabs, visible or
            // not, or null.
            foreach (RibbonTabContext tabContext in m_contexts)
            {
                foreach (RibbonTab tab in tabContext.Tabs)
                {
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        if (group.Name == name)
                            return group;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Retuns RibbonGroupDivison
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public RibbonGroupDivison GetRibbonDivision(string name)
        {
            // Same nested search, going one level deeper into each group's divisions.
            foreach (RibbonTabContext tabContext in m_contexts)
            {
                foreach (RibbonTab tab in tabContext.Tabs)
                {
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        foreach (RibbonGroupDivison division in group.Division)
                        {
                            if (division.Name == name)
                                return division;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Gets child control with respect to id
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="id"></param>
        /// <returns></returns>
        public T GetRibbonItem<T>(string id) where T : WebControl
        {
            // Matches both the type T and the control ID. The foreach casts each Content entry to
            // WebControl, so a non-WebControl entry throws InvalidCastException here. Returns null
            // when nothing matches.
            foreach (RibbonTabContext tabContext in m_contexts)
            {
                foreach (RibbonTab tab in tabContext.Tabs)
                {
                    foreach (RibbonGroup group in tab.Groups)
                    {
                        foreach (RibbonGroupDivison division in group.Division)
                        {
                            foreach (WebControl control in division.Content)
                            {
                                if (control is T && control.ID == id)
                                    return control as T;
                            }
                        }
                    }
                }
            }
            return default(T);
        }




        /// <summary>
        /// Raises the post back event for menu item clicked or help button clicked controls
        /// </summary>
        /// <param name="sEventArgument"></param>
        public virtual void RaisePostBackEvent(string sEventArgument)
        {
            // Routes the postback through the overridable HandlePostBackEvent.
            HandlePostBackEvent(sEventArgument);
        }

        /// <summary>
        /// Handles the post back event
        /// </summary>
        /// <param name="sEventArgument"></param>
        protected virtual void HandlePostBackEvent(string sEventArgument)
        {
            List<ApplicationMenuItem> nameList = new List<ApplicationMenuItem>();
            if (!string.IsNullOrEmpty(sEventArgument))
            {
                // The argument is a position in MenuItems. With the earlier example, "3" selects
                // B. A non-numeric argument throws FormatException, and an index outside the list
                // throws ArgumentOutOfRangeException.
                itemIndex = Convert.ToInt32(sEventArgument);
                ApplicationMenuItem item = MenuItems[itemIndex];
                if (item != null)
                {
                    MenuItemClickEventArgs e1 = new MenuItemClickEventArgs(item, nameList);
                    OnItemSelect(e1);
                }
            }
            else
            {
                // A null or empty argument is taken as a help button click.
                HelpButtonClickEventArgs e = new HelpButtonClickEventArgs();
                OnHelpClick(e);
            }
        }

        /// <summary>
        /// Raises event when help button clicked
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnHelpClick(HelpButtonClickEventArgs e)
        {
             // Raises nothing when no handler is attached.
             if (HelpButtonClick != null)
            {
                HelpButtonClick(this, e);
            }
        }

        /// <summary>
        /// Raises event when menu item is clicked
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnItemSelect(MenuItemClickEventArgs e)
        {
            // Handlers receive the selected menu item and an empty list.
            if (MenuItemClick != null)
            {
                MenuItemClick(this, e);
            }
        }

        #endregion

        #region IScriptControl Members

        /// <summary>
        /// Returns a single descriptor bound to the ribbon's ClientID. It carries the client
        /// handler strings, the effective width (300px when unset), the UniqueID and the Resizable
        /// flag.
        /// </summary>
        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            ScriptComponentDescriptor descriptor = new RibbonDescriptor("Syncfusion.Web.UI.WebControls.Tools.Ribbon", this.ClientID);

            descriptor.AddProperty("ClientId", this.ClientID);
            descriptor.AddProperty("HelpClick", this.HelpButtonClientClick);
            descriptor.AddProperty("ExpanderClick", this.ExpanderClientClick);
            descriptor.AddProperty("Width", this.Width);
            descriptor.AddProperty("UniqueId", this.UniqueID);
            descriptor.AddProperty("Resizable", this.Resizable);

            ScriptDescriptor[] _desc ={
                                       descriptor 
                                    };
            return _desc;
        }

        /// <summary>
        /// Descriptor subclass whose GetRegisteredScripts exposes the script text built by
        /// ScriptControlDescriptor.GetScript.
        /// </summary>
        private class RibbonDescriptor : ScriptControlDescriptor
        {
            public RibbonDescriptor(string type, string elementID) : base(type, elementID)
            { }

            public string GetRegisteredScripts()
            {
                string script = this.GetScript();
                return script;
            }
        }

        /// <summary>
        /// A single reference: the embedded Ribbon.js resource, resolved to a URL through the
        /// page's ClientScript.
        /// </summary>
        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            yield return new ScriptReference(Page.ClientScript.GetWebResourceUrl(typeof(Ribbon), "Syncfusion.Web.UI.WebControls.Tools.Ribbon.Scripts.Ribbon.js"));
        }

        #endregion

        /// <summary>
        /// Represents the method that handles the help button click.
        /// </summary>
        public delegate void HelpButtonClickEventHandler(object Sender, HelpButtonClickEventArgs e);

        /// <summary>
        /// Represents the method that handles the menu item click.
        /// </summary>
        public delegate void MenuItemClickEventHandler(object Sender, MenuItemClickEventArgs e);
    }
}
