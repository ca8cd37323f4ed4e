/*
 * Holds the CSS class names that a gallery view uses for its root, items, containers, scroll
 * buttons, popup, rows and list view, kept as string constants for any code that renders or styles
 * the control.
 */
namespace Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl
{
    public class GalleryViewCssManager
    {
        /// <summary>
        /// Because these are const, each value is copied into every assembly that reads it when
        /// that assembly is compiled, so callers must be rebuilt to pick up a changed class name.
        /// </summary>
        public const string GalleryRootElement = "galleryView";
        public const string GallerySubElement = "galleryItem";
        public const string GalleryContainer = "galleryContainer";
        public const string SubContainer = "gallerySubContainer";
        public const string DropDown = "galleryDropDown";
        public const string MoveUp = "galleryMoveDownDisabled";
        public const string MoveDown = "galleryMoveUp";
        /// <summary>
        /// LeftImage and GalleryImage hold the same class name, so a style rule written for one
        /// also matches elements marked with the other.
        /// </summary>
        public const string LeftImage = "galleryImage";
        public const string GalleryContent = "galleryContent";
        public const string GalleryItem = "galleryContentItem";
        public const string GalleryExtraItems = "galleryExtraItems";
        public const string GalleryExtraContainer = "galleryExtraContainer";
        public const string PopUp = "galleryPopUp";
        public const string GalleryImage = "galleryImage";
        public const string GalleryRow = "galleryRow";
        public const string RowItems = "rowItems";
        public const string ListRootElement = "listView";
        public const string ListItem = "listItems";
        public const string ListViewItem = "listItem";
        public const string ListExtraElement = "listExtraContainer";
        public const string ListExtraItem = "listExtraItem";
        public const string TextElement = "btnText";
    }
}
