/*
 * Fluent builder for the gallery view. It starts from a GalleryViewModel found in view data under
 * the control's name, or from a new one. Each setter writes straight into that model and returns
 * the builder for chaining. Item, extra-item and client-event settings are handed to small adder
 * and builder objects that write into the same model. Render, or ToString in an output expression,
 * passes the finished model to GalleryView and writes the markup out.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Mvc;

namespace Syncfusion.Mvc.Shared
{
    public class GalleryViewBuilder
    {
        internal GalleryViewModel Model { get; set; }
        private HtmlHelper htmlHelper { get; set; }
        private IDictionary<string, object> htmlAttributes { get; set; }
        private string Name { get; set; }

        /// <summary>
        /// If view data holds a GalleryViewModel under the name, that instance is edited in place.
        /// Any other value, or none, falls back to a new model with its constructor defaults: three
        /// items shown, 70 by 60 pixel items and a skin from app settings.
        /// </summary>
        public GalleryViewBuilder(string name, IDictionary<string, object> htmlAttributes, HtmlHelper htmlHelper)
        {
            Name = name;
            this.htmlAttributes = htmlAttributes;
            this.htmlHelper = htmlHelper;
            object m = htmlHelper.ViewData.Eval(name);
            if (m != null && m is GalleryViewModel)
                this.Model = m as GalleryViewModel;
            else            
                this.Model = new GalleryViewModel();
        }

        /// <summary>
        /// A non-empty value makes the model reset AutoFormat to Skins.None. Calling AutoFormat
        /// after this call restores a skin, while an AutoFormat set before it is overridden.
        /// </summary>
        public GalleryViewBuilder CustomCSS(string customCSS)
        {
            Model.CustomCSS = customCSS;
            return this;
        }

        public GalleryViewBuilder AutoFormat(Skins autoFormat)
        {
            Model.AutoFormat = autoFormat;
            return this;
        }

        public GalleryViewBuilder Height(Unit height)
        {
            Model.Height = height;
            return this;
        }

        public GalleryViewBuilder PopUpHeight(Unit height)
        {
            Model.PopUpHeight = height;
            return this;
        }

        public GalleryViewBuilder Width(Unit width)
        {
            Model.Width = width;
            return this;
        }

        public GalleryViewBuilder ItemToShow(int visibleItems)
        {
            Model.ItemsToShow = visibleItems;
            return this;
        }

        public GalleryViewBuilder ItemWidth(Unit width)
        {
            Model.ItemWidth = width;
            return this;
        }

        public GalleryViewBuilder ItemHeight(Unit height)
        {
            Model.ItemHeight = height;
            return this;
        }

        /// <summary>
        /// Each call starts a new ItemsCollection, so items from an earlier call or from a
        /// view-data model are dropped; the public Items list is left as it was.
        /// </summary>
        public GalleryViewBuilder Items(Action<GalleryViewItemAdder> item)
        {
            Model.ItemsCollection = new List<GalleryViewItem>();
            GalleryViewItemAdder itemBuilder = new GalleryViewItemAdder(Model.ItemsCollection);
            item.Invoke(itemBuilder);
            return this;
        }

        public GalleryViewBuilder ExtraItem(Action<GalleryViewExtraItemAdder> extraItem)
        {
            Model.ExtraItemsCollection = new List<GalleryViewExtraItem>();
            GalleryViewExtraItemAdder itemBuilder = new GalleryViewExtraItemAdder(Model.ExtraItemsCollection);
            extraItem.Invoke(itemBuilder);
            return this;
        }

        /// <summary>
        /// The events builder holds a reference to this model, so the handler strings it sets are
        /// already on the model when Render runs.
        /// </summary>
        public GalleryViewBuilder ClientSideEvents(Action<ClientSideEventsBuilder> events)
        {
            var eventsBuilder = new ClientSideEventsBuilder(this.Model);
            events.Invoke(eventsBuilder);
            return this;
        }

        public void Render()
        {
            var galleryViewObject = new GalleryView(Name, Model, htmlAttributes, htmlHelper);
            string renderString = string.Empty;
            // On an Ajax request the markup is followed by the script manager's render script; a
            // normal request gets the control markup alone.
            if (htmlHelper.ViewContext.HttpContext.Request.IsAjaxRequest())
                renderString = galleryViewObject.RenderControl() + htmlHelper.Syncfusion().ScriptManager().GetRenderScript();
            else
                renderString = galleryViewObject.RenderControl();
            StringHelper.WriteTo(htmlHelper, renderString);
        }

        /// <summary>
        /// Rendering happens as a side effect, and the null result adds no text of its own when the
        /// builder sits in an output expression.
        /// </summary>
        public override string ToString()
        {
            Render();
            return null;
        }
    }

    public class ClientSideEventsBuilder
    {
        private GalleryViewModel m_model = null;

        public ClientSideEventsBuilder(GalleryViewModel model)
        {
            m_model = model;
        }

        public ClientSideEventsBuilder ClientSideOnLoad(string onLoad)
        {
            m_model.ClientSideOnLoad = onLoad;
            return this;
        }

        public ClientSideEventsBuilder ClientSideOnComplete(string onComplete)
        {
            m_model.ClientSideOnComplete = onComplete;
            return this;
        }

        public ClientSideEventsBuilder ClientSideOnItemClick(string onItemClick)
        {
            m_model.ClientSideOnItemClick = onItemClick;
            return this;
        }
    }
}
