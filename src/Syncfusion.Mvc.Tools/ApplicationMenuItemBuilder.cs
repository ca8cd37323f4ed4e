/*
 * Fluent builder that appends items to a menu's Items collection. Add creates an item, appends it
 * to the parent menu held in appModel and makes it current. The setters and Items then act on that
 * current item, and Items recurses one level down by giving a new builder this item's child
 * collection.
 */
using System;

namespace Syncfusion.Mvc.Tools
{
    public class ApplicationMenuItemBuilder : IRootApplicationMenuItemBuilder, IApplicationMenuItemBuilder
    {
        #region Properties
        /// <summary>
        /// Null until Add runs, so calling Text, ImageUrl, UrlMapper or Items first throws
        /// NullReferenceException.
        /// </summary>
        private ApplicationMenuItem itemModel;

        private RibbonApplicationMenu parentMenu;
        #endregion

        #region constructor
        public ApplicationMenuItemBuilder(RibbonApplicationMenu menuModel)
        {
            appModel = menuModel;
        }
        #endregion

        #region Internal Properties
        internal ApplicationMenuItem Model 
        { 
            get => itemModel; 
            set => itemModel = value; 
        }
        internal RibbonApplicationMenu appModel 
        { 
            get => parentMenu; 
            set => parentMenu = value; 
        }

        #endregion
        public IApplicationMenuItemBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }
        public IApplicationMenuItemBuilder ImageUrl(string url)
        {
            Model.ImageUrl = url;
            return this;
        }
        public IApplicationMenuItemBuilder UrlMapper(string urlmapper)
        {
            Model.UrlMapper = urlmapper;
            return this;
        }
        /// <summary>
        /// The nested builder gets a menu over this item's Items, so items it adds are appended to
        /// this item's Items, not to the parent menu's Items.
        /// </summary>
        public IApplicationMenuItemBuilder Items(Action<IRootApplicationMenuItemBuilder> items)
        {
            // The wrapper menu only carries the shared collection. This method does not store it,
            // and its other properties stay unset.
            var model = new ApplicationMenuItemBuilder(new RibbonApplicationMenu { Items = Model.Items });
            items.Invoke(model);
            return this;
        }

        public IApplicationMenuItemBuilder Add()
        {
            var model = new ApplicationMenuItem();
            Model = model;
            appModel.Items.Add(model);
            return this;
        }
    }
}
