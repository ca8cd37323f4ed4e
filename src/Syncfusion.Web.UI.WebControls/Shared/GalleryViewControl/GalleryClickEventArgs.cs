using System;
using System.Collections.Generic;
namespace Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl
{
    /// <summary>
    /// Gets the GalleryClick EventArguments
    /// </summary>
    public class GalleryClickEventArgs : EventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="GalleryClickEventArgs"/> class
        /// </summary>
        /// <param name="currentItem">Currently Selected Item</param>
        /// <param name="items">Items List</param>
        public GalleryClickEventArgs(GalleryViewItem currentItem, List<GalleryViewItem> items)
        {
            // This overload fills only the regular item fields; the extra item properties stay
            // null.
            this._currentItem = currentItem;
            _items = items;
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="GalleryClickEventArgs"/> class
        /// </summary>
        /// <param name="currentItem">Currently Selected Item</param>
        /// <param name="items">Items List</param>
        public GalleryClickEventArgs(GalleryViewExtraItem currentItem, List<GalleryViewExtraItem> items)
        {
            // This overload fills only the extra item fields, so SelectedItem and Items return
            // null. Handlers should check which pair is set before using it.
            this._extraItem = currentItem;
            _extraItems = items;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Get the Selected Item
        /// </summary>
        public GalleryViewItem SelectedItem
        {
            get { return this._currentItem; }
        }


        /// <summary>
        /// Items List
        /// </summary>
        public List<GalleryViewItem> Items
        {
            // Returns the caller's list itself, so handler edits affect the owner's list.
            get { return this._items; }
        }

        /// <summary>
        /// Extra Item
        /// </summary>
        public GalleryViewExtraItem SelectedExtraItem
        {
            get { return this._extraItem; }
        }

        /// <summary>
        /// Extra Items
        /// </summary>
        public List<GalleryViewExtraItem> ExtraItems
        {
            // Same as Items: the list passed in, not a copy, and null when the regular item
            // overload was used.
            get { return this._extraItems; }
        }

        #endregion

        #region Private Variable
        /// <summary>
        /// Selected Item
        /// </summary>
        private GalleryViewItem _currentItem;
        /// <summary>
        /// Items
        /// </summary>
        private List<GalleryViewItem> _items;
        /// <summary>
        /// Extra Item
        /// </summary>
        private GalleryViewExtraItem _extraItem;
        /// <summary>
        /// Extra Items
        /// </summary>
        private List<GalleryViewExtraItem> _extraItems;
        #endregion
    }
}
