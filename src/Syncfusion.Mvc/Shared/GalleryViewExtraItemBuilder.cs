/*
 * Fills a list of extra gallery items. The adder appends a new blank item to the list it was given
 * and returns a builder bound to that item, whose setters write into it and chain through the
 * builder interface.
 */
using System.Collections.Generic;

namespace Syncfusion.Mvc.Shared
{
    public class GalleryViewExtraItemAdder : IGalleryViewExtraItemAdderBuilder
    {
        List<GalleryViewExtraItem> galleryExtraItem;
        public GalleryViewExtraItemAdder(List<GalleryViewExtraItem> item)
        {
            this.galleryExtraItem=item;
        }
        /// <summary>
        /// The item is added before any setter runs, so an Add with no further calls still leaves
        /// an empty item in the list.
        /// </summary>
        public GalleryViewExtraItemBuilder Add()
        {
            GalleryViewExtraItem galleryExtraitem = new GalleryViewExtraItem();
            this.galleryExtraItem.Add(galleryExtraitem);
            return new GalleryViewExtraItemBuilder(galleryExtraitem);
        }

    }
    public class GalleryViewExtraItemBuilder : IGalleryViewExtraItemBuilder
    {
        GalleryViewExtraItem extraItem;
        readonly List<GalleryViewExtraItem> items = new List<GalleryViewExtraItem>();
        public GalleryViewExtraItemBuilder(GalleryViewExtraItem item)
        {
           this.extraItem=item;
        }
        public IGalleryViewExtraItemBuilder Text(string text)
        {            
            this.extraItem.Text = text;
            return this;
        }        
        public IGalleryViewExtraItemBuilder ImageUrl(string imageUrl)
        {
            this.extraItem.ImageUrl = imageUrl;
            return this;
        }
        public IGalleryViewExtraItemBuilder ClassName(string className)
        {
            this.extraItem.ClassName = className;
            return this;
        }
    }
}
