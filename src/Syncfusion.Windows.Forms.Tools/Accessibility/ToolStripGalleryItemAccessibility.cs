/*
 * Exposes a gallery item to accessibility clients as a push button. Its name is the item's text,
 * or a fixed fallback when the text is empty. Its bounds are placed on screen through the tool
 * strip that currently hosts the item's parent.
 */
#region Namespaces

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
     internal class ToolStripGalleryItemAccessibility : AccessibleObject
    {
        #region private variables

        private ToolStripGalleryItem m_toolStripGalleryItem;

        #endregion

        #region constructor

        public ToolStripGalleryItemAccessibility(ToolStripGalleryItem toolStripGalleryItem)
        {
            m_toolStripGalleryItem = toolStripGalleryItem;
        }
        #endregion

        #region overrides

        public override string Name
        {
            get
            {
                // A null or empty Text falls back to the fixed type name, so the name is never
                // empty.
                if (!string.IsNullOrEmpty(m_toolStripGalleryItem.Text))
                    return m_toolStripGalleryItem.Text;
                else
                    return "ToolStripGalleryItem";
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PushButton;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // The item's Bounds are relative to its hosting strip. They are converted to
                // screen coordinates only when that strip can be reached, and otherwise returned
                // unconverted.
                Rectangle childRect = m_toolStripGalleryItem.Bounds;
                if (m_toolStripGalleryItem.Parent != null && m_toolStripGalleryItem.Parent.GetCurrentParent() != null)
                    return (m_toolStripGalleryItem.Parent.GetCurrentParent() as ToolStripEx).RectangleToScreen(childRect);

                return childRect;

            }
        }

        public override string Description
        {
            get
            {
                return "ToolStripGalleryItem";
            }
        }

        public override string Help
        {
            get
            {
                return "toolStripGalleryItem";
            }
        }
        #endregion
    }
}
