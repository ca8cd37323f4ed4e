using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Settings for one gallery view. Items and ExtraItem hold what the caller assigned. The
    /// internal collections hold copies of those, or the items the builders add.
    /// </summary>
    public class GalleryViewModel
    {
        List<GalleryViewItem> galleryItems;
        List<GalleryViewExtraItem> galleryExtraItems;
        private string _customCSS;
        /// <summary>
        /// By default items are 60 pixels high and 70 wide unless ItemHeight or ItemWidth are set.
        /// </summary>
        private Unit m_itemHeight = Unit.Pixel(60);
        private Unit m_itemWidth = Unit.Pixel(70);

        /// <summary>
        /// Gets or sets the gallery view height.
        /// </summary>
        public Unit Height { get; set; }

        /// <summary>
        /// Gets or sets the gallery view width.
        /// </summary>
        public Unit Width { get; set; }

        /// <summary>
        /// Gets or sets the popup height of gallery view.
        /// </summary>
        public Unit PopUpHeight { get; set; }

        /// <summary>
        /// Gets or sets the width allocated for the  button items of the GalleryView Control.
        /// </summary>
        public Unit ItemWidth
        {
            get
            {
                return this.m_itemWidth;
            }
            set
            {
                this.m_itemWidth = value;
            }
        }

        /// <summary>
        /// Gets or sets the height allocated for the  button items of the GalleryView Control.
        /// </summary>
        public Unit ItemHeight
        {
            get
            {
                return this.m_itemHeight;
            }
            set
            {
                this.m_itemHeight = value;
            }
        }

        /// <summary>
        /// Gets or sets the css class of gallery view.
        /// </summary>
        public string CssClass { get; set; }

        /// <summary>
        /// Gets or sets the onitemclick client-side event.
        /// </summary>
        public string ClientSideOnItemClick { get; set; }

        /// <summary>
        /// Gets or sets the onload client-side event.
        /// </summary>
        public string ClientSideOnLoad { get; set; }

        /// <summary>
        /// Gets or sets the oncomplete client-side event.
        /// </summary>
        public string ClientSideOnComplete { get; set; }

        public List<GalleryViewItem> Items
        {
            get
            {
                return this.galleryItems;
            }
            set
            {
                // This compares references, so assigning the list already held makes no new copy,
                // and items added to it later are not mirrored into ItemsCollection. Assigning
                // null while a list is held throws, since the copy enumerates it.
                if (galleryItems != value)
                {
                    this.galleryItems = value;
                    this.ItemsCollection = generateBaseItems(this.galleryItems, new List<GalleryViewItem>());
                }
            }
        }

        /// <summary>
        /// Used to generate a new copy of items
        /// </summary>
        public List<GalleryViewItem> generateBaseItems(List<GalleryViewItem> itemList,List<GalleryViewItem> itemListToAdd)
        {
            // Copies field by field into new items and appends them to itemListToAdd. Whatever
            // that list already held is kept, and the same list is returned.
            foreach (var item in itemList)
            {
                GalleryViewItem generatedItem = new GalleryViewItem();
                generatedItem.Text = item.Text;
                generatedItem.ImageUrl= item.ImageUrl;
                generatedItem.ClassName = item.ClassName;
                itemListToAdd.Add(generatedItem);
            }
            return itemListToAdd;
        }

        internal List<GalleryViewItem> ItemsCollection { get; set; }        

        public List<GalleryViewExtraItem> ExtraItem
        {
            get
            {
                return this.galleryExtraItems;
            }
            set
            {
                // Same rule as Items: only a different list reference triggers a fresh copy.
                if (galleryExtraItems != value)
                {
                    this.galleryExtraItems = value;                
                    this.ExtraItemsCollection = generateBaseExtraItems(this.galleryExtraItems, new List<GalleryViewExtraItem>());
                }
            }
        }

        private List<GalleryViewExtraItem> generateBaseExtraItems(List<GalleryViewExtraItem> itemList, List<GalleryViewExtraItem> itemListToAdd)
        {
            foreach (var item in itemList)
            {
                GalleryViewExtraItem generatedExtraItem = new GalleryViewExtraItem();
                generatedExtraItem.Text = item.Text;
                generatedExtraItem.ImageUrl = item.ImageUrl;
                generatedExtraItem.ClassName = item.ClassName;
                itemListToAdd.Add(generatedExtraItem);
            }
            return itemListToAdd;
        }

        internal List<GalleryViewExtraItem> ExtraItemsCollection { get; set; }

        /// <summary>
        /// To specify the user defined cascading style sheet class for the gallery view.
        /// </summary>
        public string CustomCSS
        {
            get
            {
                return this._customCSS;
            }

            set
            {
                this._customCSS = value;
                // A non-empty custom class turns the skin off; null or empty leaves AutoFormat as
                // it was. An AutoFormat set afterwards still wins.
                if (!string.IsNullOrEmpty(this._customCSS))
                {
                    this.AutoFormat = Skins.None;
                }
            }
        }

        /// <summary>
        /// To specify the Auto format of gallery view.
        /// </summary>
        public Skins AutoFormat{get;set;}

        /// <summary>
        /// Specifies how many items to be Shown commonly
        /// </summary>
        public int ItemsToShow { get; set; }

        public GalleryViewModel()
        {
            // Three items are visible by default.
            this.ItemsToShow = 3;
            this.Items = new List<GalleryViewItem>();
            this.ExtraItem = new List<GalleryViewExtraItem>();
            // The settings must contain a Skin entry whose value unboxes to Skins, or construction
            // throws.
            Dictionary<string, object> settings = Syncfusion.Mvc.Shared.Common.Utils.ReadAppSettings();
            AutoFormat = (Skins)settings["Skin"];
            //User might have defined CustomCss using Appsettings.
            if (settings.Keys.Contains("CustomCSS"))
                this.CustomCSS = settings["CustomCSS"].ToString();
        }
    }
}
