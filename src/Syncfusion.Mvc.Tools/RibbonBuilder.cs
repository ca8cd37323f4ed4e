using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.Mvc;
using Syncfusion.Mvc.Shared;
using System.ComponentModel.DataAnnotations;
using Syncfusion.Mvc.Tools;

namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Builder class for Ribbon Widget
    /// </summary>
    public class RibbonBuilder
    {
        #region Private Members

        RibbonModel ribbonModel;

        HtmlHelper helper;

        System.Collections.Generic.IDictionary<string, object> attributes;
        
        private string widgetName;

        #endregion

        #region Constructor
        /// <summary>
        /// If view data holds a RibbonModel under this name, that instance is reused and filled in.
        /// Any other value, or null, gives a new model.
        /// </summary>
        public RibbonBuilder(string name, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            this.Name = name;
            this.htmlHelper = htmlHelper;
            this.htmlAttributes = htmlAttributes;
            var model = htmlHelper.ViewData.Eval(name);
            if (model != null && model is RibbonModel)
                this.Model = model as RibbonModel;
            else
                this.Model = new RibbonModel();

            // These defaults run after the lookup, so they overwrite the same four settings on a
            // model taken from view data. Call the fluent setters afterwards to change them.
            this.Model.ShowTabTitle = false;
            this.Model.ShowHelpButton = true;
            this.Model.ShowToggleButton = true;
            Model.Resizable = false;
        }
        #endregion

        #region Internal Properties
        /// <summary>
        /// Every fluent method writes into this one model, which Render hands to Ribbon.
        /// </summary>
        internal RibbonModel Model
        {
            get => ribbonModel; set => ribbonModel = value;
        }
        private HtmlHelper htmlHelper { get => helper; set => helper = value; }
        private IDictionary<string, object> htmlAttributes { get => attributes; set => attributes = value; }
        private string Name { get => widgetName; set => widgetName = value; }
        #endregion

        #region Public Property
        /// <summary>
        /// Sets the Widget Toggle Button Show
        /// </summary>
        /// <param name="showToggleButton"></param>
        /// <returns></returns>
        public RibbonBuilder ShowToggleButton(bool showToggleButton)
        {
            Model.ShowToggleButton = showToggleButton;
            return this;
        }

        /// <summary>
        /// Sets the Widget Help Button Show
        /// </summary>
        /// <param name="showHelpButton"></param>
        /// <returns></returns>
        public RibbonBuilder ShowHelpButton(bool showHelpButton)
        {
            Model.ShowHelpButton = showHelpButton;
            return this;
        }

        /// <summary>
        /// Sets the Ribbon Tab title area Show
        /// </summary>
        /// <param name="showTabTitle"></param>
        /// <returns></returns>
        public RibbonBuilder ShowTabTitle(bool showTabTitle)
        {
            Model.ShowTabTitle = showTabTitle;
            return this;
        }

        /// <summary>
        /// Sets the Enable or disable resize option
        /// </summary>
        /// <param name="resizeHandle"></param>
        /// <returns></returns>
        public RibbonBuilder Resizable(bool resizeHandle)
        {
            Model.Resizable = resizeHandle;
            return this;
        }
        /// <summary>
        /// Sets the Ribbon Title
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public RibbonBuilder Title(string title)
        {
            Model.Title = title;
            return this;
        }

        /// <summary>
        /// Sets the Application Menu Color
        /// </summary>
        /// <param name="menuColor"></param>
        /// <returns></returns>
        public RibbonBuilder ApplicationMenuColor(string menuColor)
        {
            Model.ApplicationMenuColor = menuColor;
            return this;
        }

        /// <summary>
        /// Sets the Backstage Page Height
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        public RibbonBuilder BackStagePageHeight(Unit height)
        {
            Model.BackStagePageHeight = height;
            return this;
        }

        /// <summary>
        /// Sets the Application Menu Text
        /// </summary>
        /// <param name="menuText"></param>
        /// <returns></returns>
        public RibbonBuilder ApplicationMenuText(string menuText)
        {
            Model.ApplicationMenuText = menuText;
            return this;
        }

        /// <summary>
        /// Sets the Appliction Menu Type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public RibbonBuilder ApplicationMenuType(AppMenuType type)
        {
            Model.ApplicationMenuType = type;
            return this;
        }

        /// <summary>
        /// Sets the text to extra area
        /// </summary>
        /// <param name="extraText"></param>
        /// <returns></returns>
        public RibbonBuilder ExtraText(string extraText)
        {
            Model.ExtraText = extraText;
            return this;
        }


        /// <summary>
        /// Sets the Theme
        /// </summary>
        /// <param name="autoFormat"></param>
        /// <returns></returns>
        public RibbonBuilder AutoFormat(Skins autoFormat)
        {
            Model.AutoFormat = autoFormat;
            return this;
        }

        /// <summary>
        /// Sets the Height for Ribbon Widget
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        public RibbonBuilder Height(Unit height)
        {
            Model.Height = height;
            return this;
        }

        /// <summary>
        /// Sets the Tab Height
        /// </summary>
        /// <param name="tabheight"></param>
        /// <returns></returns>
        public RibbonBuilder TabHeight(Unit tabheight)
        {
            Model.TabHeight = tabheight;
            return this;
        }

        /// <summary>
        /// Sets the Width for Ribbon Widget
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        public RibbonBuilder Width(Unit width)
        {
            Model.Width = width;
            return this;
        }

        /// <summary>
        /// Sets the Tab context
        /// </summary>
        /// <param name="ribbonTabContext"></param>
        /// <returns></returns>
        public RibbonBuilder TabContext(Action<IRootRibbonTabContext> ribbonTabContext)
        {
            // The tab context builder writes into the same model, not a copy.
            var model = new RibbonTabContextBuilder(Model);

            ribbonTabContext.Invoke(model);
            return this;
        }

        /// <summary>
        /// Sets the Application Menu to Ribbon Widget
        /// </summary>
        /// <param name="applicationMenu"></param>
        /// <returns></returns>
        public RibbonBuilder ApplicationMenu(Action<BaseItemAdder> applicationMenu)
        {
            // Replaces the application menu list on each call, so only the items from the last
            // ApplicationMenu call remain.
            Model.ItemsCollection = new List<BaseItem>();

            var model = new BaseItemAdder(this.Model.ItemsCollection);
            applicationMenu.Invoke(model);
            return this;
        }

        /// <summary>
        /// Set the Ribbon Backstage Page
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public RibbonBuilder BackStagePage(Action<IRootBackStagePageBuilder> page)
        {
            // The backstage builder fills the same model that Render uses.
            var pageModel = new BackStagePageBuilder(this.Model);
            page.Invoke(pageModel);
            return this;
        }
        /// <summary>
        /// Sets the Ribbon Client side events
        /// </summary>
        /// <param name="events"></param>
        /// <returns></returns>
        public RibbonBuilder ClientSideEvents(Action<RibbonClientSideEventsBuilder> events)
        {
            // Handlers set through the events builder land on this model and overwrite earlier
            // values for the same event.
            var model = new RibbonClientSideEventsBuilder(Model);
            events.Invoke(model);
            return this;
        }
        public RibbonBuilder CustomCSS(string cssClass)
        {
            Model.CustomCSS = cssClass;
            return this;
        }

        /// <summary>
        /// Writes the markup straight to the view writer and returns nothing. For asynchronous
        /// requests, the script manager's startup script is written right after the markup in the
        /// same response.
        /// </summary>
        public void Render()
        {
            var ribbon = new Ribbon(Name, Model, htmlAttributes, htmlHelper);
            if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
            {
                var writer = new HtmlTextWriter(htmlHelper.ViewContext.Writer);
                try
                {
                    ribbon.Render(writer);
                    // Written after the markup, inside the same try, so the writer is disposed
                    // even if either write throws.
                    writer.Write(htmlHelper.Syncfusion().ScriptManager().GetRenderScript());
                }
                finally
                {
                    if (writer != null) ((IDisposable)writer).Dispose();
                }
            }
            else
            {
                var writer = new HtmlTextWriter(htmlHelper.ViewContext.Writer);
                try
                {
                    ribbon.Render(writer);
                }
                finally
                {
                    if (writer != null) ((IDisposable)writer).Dispose();
                }

            }
        }

        #endregion

        /// <summary>
        /// Renders as a side effect and returns null, so a view that outputs this builder gets the
        /// markup once and no extra text.
        /// </summary>
        public override string ToString()
        {
            Render();
            return null;
        }
    }
}
