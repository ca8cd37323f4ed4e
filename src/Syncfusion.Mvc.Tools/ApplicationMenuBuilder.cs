/*
 * Fluent builder that appends application menus to a ribbon model. Add creates a menu, appends it
 * to the ribbon's ApplicationMenu list and makes it the current menu. Text, ImageUrl, UrlMapper
 * and Items then write into that current menu, so Add has to be called before any of them.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace Syncfusion.Mvc.Tools
{
    public class ApplicationMenuBuilder : IRootApplicationMenuBuilder, IApplicationMenuBuilder
    {
        #region Properties
        /// <summary>
        /// Null until Add runs, and each Add replaces it, so the setters only reach the most
        /// recently added menu.
        /// </summary>
        private RibbonApplicationMenu menuModel;

        private RibbonModel ribbonModel;
        #endregion
        #region Constructor
        public ApplicationMenuBuilder(RibbonModel model)
        {
            this.RibbonModel = model;
        }
        #endregion

        #region Internal Properties

        internal RibbonApplicationMenu Model 
        { 
            get => menuModel; 
            set => menuModel = value; 
        }
        
        internal RibbonModel RibbonModel 
        {
            get => ribbonModel; 
            set => ribbonModel = value; 
        }

        #endregion

        #region Public Methods
        public IApplicationMenuBuilder Text(string text)
        {
            Model.Text = text;
            return this;
        }
        public IApplicationMenuBuilder ImageUrl(string url)
        {
            Model.ImageUrl = url;
            return this;
        }
        public IApplicationMenuBuilder UrlMapper(string urlmapper)
        {
            Model.UrlMapper = urlmapper;
            return this;
        }
        public IApplicationMenuBuilder Items(Action<BaseItemAdder> items)
        {
            // A fresh list replaces any earlier one, so calling Items twice on one menu keeps only
            // the items from the second callback.
            Model.ItemsCollection = new List<BaseItem>();

            var model = new BaseItemAdder(Model.ItemsCollection);
            items.Invoke(model);
            return this;
        }

        public IApplicationMenuBuilder Add()
        {
            var model = new RibbonApplicationMenu();
            Model = model;
            this.RibbonModel.ApplicationMenu.Add(model);
            return this;
        }
        #endregion
    }
}
