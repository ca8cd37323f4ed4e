/*
 * Builds the main gallery items the same way as extra items. GalleryViewItemAdder appends a new
 * GalleryViewItem to the shared list on each Add and returns a GalleryViewItemBuilder that edits
 * that same instance.
 */
using System.Collections.Generic;

namespace Syncfusion.Mvc.Shared
{
    public class GalleryViewItemAdder : IGalleryViewItemAdderBuilder
    {
        List<GalleryViewItem> galleryItem;
        public GalleryViewItemAdder(List<GalleryViewItem> item)
        {
            this.galleryItem=item;
        }
        /// <summary>
        /// Because the list and the builder share one item, Text, ClassName and ImageUrl calls
        /// reach the model's collection with no copy step.
        /// </summary>
        public GalleryViewItemBuilder Add()
        {
            GalleryViewItem galleryItem = new GalleryViewItem();
            this.galleryItem.Add(galleryItem);
            return new GalleryViewItemBuilder(galleryItem);
        }

    }
    public class GalleryViewItemBuilder : IGalleryViewItemBuilder
    {
        GalleryViewItem currentItem;
        readonly List<GalleryViewItem> items = new List<GalleryViewItem>();
        public GalleryViewItemBuilder(GalleryViewItem item)
        {
           this.currentItem=item;
        }
        public IGalleryViewItemBuilder Text(string text)
        {            
            this.currentItem.Text = text;
            return this;
        }
        public IGalleryViewItemBuilder ClassName(string className)
        {
            this.currentItem.ClassName = className;
            return this;
        }
        public IGalleryViewItemBuilder ImageUrl(string imageUrl)
        {
            this.currentItem.ImageUrl = imageUrl;
            return this;
        }
    }
}
