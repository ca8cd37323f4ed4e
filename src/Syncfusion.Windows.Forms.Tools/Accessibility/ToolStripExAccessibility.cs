using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for <see cref="ToolStripEx"/>.
    /// </summary>
    public class ToolStripExAccessibility : AccessibleObject
    {
        /// <summary>
        /// Tool strip whose items, plus one trailing launcher entry, are exposed as children.
        /// </summary>
        private ToolStripEx m_tool = null;

        /// <summary>
        /// Accessible Object for <see cref="ToolStripEx"/>.
        /// </summary>
        public ToolStripExAccessibility(ToolStripEx tool)
            : base()
        {
            this.m_tool = tool;
        }

        /// <summary>
        /// Gets AccessibilityObject's name of Toolstrip
        /// </summary>
        public override string Name
        {
            get
            {
                return this.m_tool.Name;
            }
        }

        /// <summary>
        /// Gets Toolstrip's Bounds
        /// </summary>
        public override Rectangle Bounds
        {
            get
            { 
                return this.m_tool.RectangleToScreen(this.m_tool.ClientRectangle);
            }
        }

        /// <summary>
        /// Returns the number of Objects in toolstrip collections
        /// </summary>
        public override int GetChildCount()
        {
            // One more than the item count, because the launcher always comes after the last item,
            // even when it is hidden.
            return this.m_tool.Items.Count+1;
        }

        /// <summary>
        /// Gets the accessible object of the item at the index, or of the launcher after the last item
        /// </summary>
        public override AccessibleObject GetChild(int index)
        {
            // The index equal to Items.Count is the launcher; the split button, panel and gallery
            // items return their own custom accessible objects, and every other item returns its
            // standard one.
            if (index == this.m_tool.Items.Count)
                return this.m_tool.ToolStripExLauncherAccessibility;
            else if (this.m_tool.Items[index] is ToolStripSplitButtonEx)
                return (this.m_tool.Items[index] as ToolStripSplitButtonEx).ToolStripSplitButtonExAccessibility;
            else if (this.m_tool.Items[index] is ToolStripPanelItem)
                return (this.m_tool.Items[index] as ToolStripPanelItem).ToolStripPanelItemAccessibility;
            else if (this.m_tool.Items[index] is ToolStripGallery)
                return (this.m_tool.Items[index] as ToolStripGallery).ToolStripGalleryAccessibility;
            return this.m_tool.Items[index].AccessibilityObject;
        }

        /// <summary>
        /// Gets Accessible description of Toolstrip
        /// </summary>
        public override string Description
        {
            get
            {
                return "it contains the ToolStrip Items";
            }
        }

        /// <summary>
        /// Gets role of Toolstrip
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Pane;
            }
        }

        /// <summary>
        /// Gets accessibility state of Toolstrip
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // Only the Visible flag is checked; a disabled strip still reports None.
                if (!this.m_tool.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }

        /// <summary>
        /// Gets number of chils objects in Toolsrip
        /// </summary>
        public override string Value
        {
            get
            {
                // The Value is the item count alone, so it is one less than GetChildCount, which
                // also counts the launcher.
                return this.m_tool.Items.Count.ToString();
            }
        }

        /// <summary>
        /// Gets the child accessibility object at the postion x, y ,
        /// if There is no child the it returns the parent object.
        /// </summary>
        public override AccessibleObject HitTest(int x, int y)
        {
            // Screen coordinates are converted to client coordinates first, because
            // GetChildAtPoint expects client space.
            Control child = this.m_tool.GetChildAtPoint(this.m_tool.PointToClient(new Point(x, y)));
            if (child != null)
            {
                return child.AccessibilityObject;
            }
            return base.HitTest(x, y);
        }
    }
}
