namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Holder for one gallery item. All three strings start null and are kept as set.
    /// GalleryViewModel.Items copies them into fresh instances, so later edits to the source item
    /// are not seen.
    /// </summary>
    public class GalleryViewItem
    {
        private string text;
        private string imageUrl;
        private string className;

        public GalleryViewItem()
        {
        }

        /// <summary>
        /// To specifies the Text for the item.
        /// </summary>
        public string Text
        {
            get
            {
                return this.text;
            }
            set
            {
                this.text = value;
            }
        }

        /// <summary>
        /// Specifies the URL of the image to be used in the item.
        /// </summary>
        public string ImageUrl
        {
            get
            {
                return this.imageUrl;
            }
            set
            {
                this.imageUrl = value;
            }
        }

        /// <summary>
        /// Specifies the CSS class to be applied to the items.
        /// </summary>
        public string ClassName
        {
            get
            {
                return this.className;
            }
            set
            {
                this.className = value;
            }
        }
    }
}
