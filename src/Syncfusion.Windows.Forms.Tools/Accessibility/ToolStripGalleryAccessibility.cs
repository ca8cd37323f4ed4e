/*
 * Exposes a ToolStripGallery as an accessible grouping named after the gallery. Its children, in
 * Items order, are the objects each gallery item provides through
 * ToolStripGalleryItemAccessibility. Its bounds are the gallery's Bounds mapped to the screen
 * through the strip that currently holds the gallery.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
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
                // The gallery Bounds are relative to the owning strip, whatever its type.
                Rectangle rect = toolStripGallery.Bounds;
                return this.toolStripGallery.GetCurrentParent().RectangleToScreen(rect);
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
                // The parent reported is the gallery item's own standard AccessibilityObject, not
                // the owning strip's object.
                return toolStripGallery.AccessibilityObject;
            }
        }

        public override int GetChildCount()
        {
            // The count matches the item count, since GetChild indexes Items directly.
            return toolStripGallery.Items.Count;
        }

        public override AccessibleObject GetChild(int index)
        {
            // Indexes go straight to Items, so the valid range is 0 to Items.Count - 1.
            return toolStripGallery.Items[index].ToolStripGalleryItemAccessibility;
        }


    }
}
