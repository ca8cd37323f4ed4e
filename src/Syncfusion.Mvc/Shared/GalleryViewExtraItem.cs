namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Plain holder for one extra item. Text, ImageUrl and ClassName start as null and are stored
    /// as set. GalleryViewModel.ExtraItem copies them into new instances, so later edits here do
    /// not reach that copy.
    /// </summary>
    public class GalleryViewExtraItem
    {
        private string text;
        private string imageUrl;
        private string className;

        public GalleryViewExtraItem()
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
