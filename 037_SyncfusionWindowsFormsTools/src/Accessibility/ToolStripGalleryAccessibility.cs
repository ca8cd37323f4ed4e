using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Gallery item on a tool strip, exposed as a grouping of gallery items.
    /// </summary>
    internal class ToolStripGalleryAccessibility : AccessibleObject
    {
        private ToolStripGallery toolStripGallery = null;

        public ToolStripGalleryAccessibility(ToolStripGallery toolStripGallery)
        {
            this.toolStripGallery = toolStripGallery;
        }

        public override string Name
        {
            get
            {
                return toolStripGallery.Name;
            }
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                // The gallery Bounds are relative to the owning strip; the as-cast gives null when
                // that strip is not a ToolStripEx.
                Rectangle rect = toolStripGallery.Bounds;
                return (this.toolStripGallery.GetCurrentParent() as ToolStripEx).RectangleToScreen(rect);
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Grouping;
            }
        }

        public override string Description
        {
            get
            {
                return "ToolStripGallery";
            }
        }

        public override string Help
        {
            get
            {
                return "ToolStripGallery";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                // This returns the gallery's own accessibility object as its parent.
                return toolStripGallery.AccessibilityObject;
            }
        }

        public override int GetChildCount()
        {
            // The count is one more than the item count, but GetChild indexes Items directly, so
            // the last counted index throws.
            return toolStripGallery.Items.Count + 1;
        }

        public override AccessibleObject GetChild(int index)
        {
            // Each gallery item returns its own custom accessible object rather than a standard
            // one.
            return toolStripGallery.Items[index].ToolStripGalleryItemAccessibility;
        }


    }
}
