/*
 * Two ImageIndexEditor subclasses that reuse the base editor unchanged and differ only in the
 * property name they return from ImageListPropertyName: one returns the highlight image list name,
 * the other the disabled one.
 */
namespace Syncfusion.Windows.Forms.Design
{
    public class HighlightedImageIndexEditor : ImageIndexEditor
    {
        private const string DEF_HIGHLIGHT_IMGLIST_PROP_NAME = "HighlightImageList";

        protected override string ImageListPropertyName
        {
            get
            {
                return DEF_HIGHLIGHT_IMGLIST_PROP_NAME;
            }
        }
    }

    public class DisabledImageIndexEditor : ImageIndexEditor
    {
        /// <summary>
        /// Plain string constant, so renaming the property it names leaves this value unchanged.
        /// </summary>
        private const string DEF_DISABLED_IMGLIST_PROP_NAME = "DisabledImageList";

        protected override string ImageListPropertyName
        {
            get
            {
                return DEF_DISABLED_IMGLIST_PROP_NAME;
            }
        }
    }
}
