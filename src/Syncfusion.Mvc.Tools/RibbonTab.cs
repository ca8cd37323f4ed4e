/*
 * Holds a ribbon's settings as a tree of models and fills it through fluent builders. RibbonModel
 * owns the list of tab contexts. RibbonTabContextBuilder appends contexts to that list, and
 * RibbonTabBuilder appends tabs to whichever context was current when Tabs was called, passing
 * each tab on to a group builder. Each builder keeps one current item: Add creates it and puts it
 * in its parent collection, and the setters that follow change that item in place. A setter called
 * before the first Add fails because the current item is still null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using Syncfusion.Mvc.Shared;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Settings and content of a Ribbon: its tab contexts (each a row of tabs), the application
    /// menu or back stage, and the script functions called on its events.
    /// </summary>
    public class RibbonModel
    {
        private string _customCSS;

        /// <summary>
        /// Every collection starts empty rather than null, so builders can add to it at once. The
        /// app settings must contain a "Skin" key, because the dictionary indexer throws when the
        /// key is missing and the value is cast straight to Skins.
        /// </summary>
        public RibbonModel()
        {
            TabContext = new RibbonTabContextCollection();
            BackStagePage = new BackStagePageCollection();
            ApplicationMenu = new ApplicationMenuCollection();
            ItemsCollection = new List<BaseItem>();
            Dictionary<string, object> settings = Syncfusion.Mvc.Shared.Common.Utils.ReadAppSettings();
            AutoFormat = (Skins)settings["Skin"];
            // This must follow the AutoFormat assignment. The CustomCSS setter switches AutoFormat
            // to Custom, and assigning Skin afterwards would undo that.
            if (settings.ContainsKey("CustomCSS"))
                CustomCSS = settings["CustomCSS"].ToString();
        }

        public RibbonTabContextCollection TabContext { get; set; }

        public BackStagePageCollection BackStagePage { get; set; }

        public ApplicationMenuCollection ApplicationMenu { get; set; }

        /// <summary>
        /// The application menu's items.
        /// </summary>
        [ScriptIgnore]
        public List<BaseItem> ItemsCollection { get; set; }

        public AppMenuType ApplicationMenuType { get; set; }

        public string ApplicationMenuText { get; set; }

        public string ApplicationMenuColor { get; set; }

        public Unit BackStagePageHeight { get; set; }

        public string Title { get; set; }

        public string ExtraText { get; set; }

        public bool ShowTabTitle { get; set; }

        public bool ShowHelpButton { get; set; }

        public bool ShowToggleButton { get; set; }

        public bool Resizable { get; set; }

        public Unit Width { get; set; }

        public Unit Height { get; set; }

        public Unit TabHeight { get; set; }

        public Skins AutoFormat { get; set; }

        public string CustomCSS
        {
            get { return _customCSS; }
            set
            {
                _customCSS = value;
                // A non-empty value forces the Custom skin. Null or empty leaves AutoFormat as it
                // was, so clearing CustomCSS does not restore an earlier skin.
                if (!string.IsNullOrEmpty(_customCSS))
                    AutoFormat = Skins.Custom;
            }
        }

        public string CssClass { get; set; }

        public string OnLoad { get; set; }

        public string OnTabClick { get; set; }

        public string OnTabChanged { get; set; }

        public string OnHelpButtonClick { get; set; }

        public string OnToggleButtonClick { get; set; }

        public string OnMenuItemClick { get; set; }

        public string OnBackStageItemClick { get; set; }

        public string OnExpanderClick { get; set; }
    }

    /// <summary>
    /// A row of tabs under one title and colour.
    /// </summary>
    public class RibbonTabContext
    {
        public RibbonTabContext()
        {
            Tabs = new RibbonTabCollection();
        }

        public string Text { get; set; }

        public Color ContextColor { get; set; }

        public RibbonTabCollection Tabs { get; set; }
    }

    public class RibbonTab
    {
        public RibbonTab()
        {
            Groups = new RibbonGroupCollection();
        }

        public string Text { get; set; }

        public string ImageUrl { get; set; }

        public RibbonGroupCollection Groups { get; set; }
    }

    public class RibbonTabContextBuilder : IRootRibbonTabContext, IRibbonTabContextBuilder
    {
        public RibbonTabContextBuilder(RibbonModel model)
        {
            this.RibbonModel = model;
        }

        /// <summary>
        /// The context that Text, ContextColor and Tabs act on. Each Add replaces it, and earlier
        /// contexts stay in the ribbon's list.
        /// </summary>
        internal RibbonTabContext Model { get; set; }

        internal RibbonModel RibbonModel { get; set; }

        public IRibbonTabContextBuilder Add()
        {
            Model = new RibbonTabContext();
            // The context joins the list before it is configured, so later setter calls change the
            // object the ribbon already holds.
            RibbonModel.TabContext.Add(Model);
            return this;
        }

        public IRibbonTabContextBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }

        public IRibbonTabContextBuilder ContextColor(Color contextColor)
        {
            Model.ContextColor = contextColor;
            return this;
        }

        public IRibbonTabContextBuilder Tabs(Action<IRootRibbonTabBuilder> ribbonTab)
        {
            // The new tab builder is bound to the current context, so tabs built inside the action
            // land under the most recently added context.
            ribbonTab.Invoke(new RibbonTabBuilder(Model));
            return this;
        }
    }

    public class RibbonTabBuilder : IRootRibbonTabBuilder, IRibbonTabBuilder
    {
        public RibbonTabBuilder(RibbonTabContext tabContext)
        {
            this.ContextModel = tabContext;
        }

        /// <summary>
        /// The tab that Text, ImageUrl and Groups act on, replaced by each Add.
        /// </summary>
        internal RibbonTab Model { get; set; }

        internal RibbonTabContext ContextModel { get; set; }

        public IRibbonTabBuilder Add()
        {
            Model = new RibbonTab();
            ContextModel.Tabs.Add(Model);
            return this;
        }

        public IRibbonTabBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }

        public IRibbonTabBuilder ImageUrl(string imageUrl)
        {
            Model.ImageUrl = imageUrl;
            return this;
        }

        public IRibbonTabBuilder Groups(Action<IRootRibbonGroupBuilder> ribbonGroup)
        {
            // Groups built in the action attach to the current tab, so Add must be called before
            // this.
            ribbonGroup.Invoke(new RibbonGroupBuilder(Model));
            return this;
        }
    }
}
