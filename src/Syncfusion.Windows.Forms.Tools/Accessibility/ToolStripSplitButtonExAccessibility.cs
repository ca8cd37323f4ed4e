using System.Drawing;
using Syncfusion.Windows.Forms.Tools.Accessibility;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for <see cref="ToolStripSplitButtonEx"/>.
    /// </summary>
    public class ToolStripSplitButtonExAccessibility : AccessibleObject
    {
        /// <summary>
        /// Split button exposed as a container with exactly two children: the push half and the
        /// drop-down half.
        /// </summary>
        private ToolStripSplitButtonEx m_button = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripSplitButtonExAccessibility"/> class
        /// </summary>
        public ToolStripSplitButtonExAccessibility(ToolStripSplitButtonEx button)
            :base()
        {
            this.m_button = button;
        }

        /// <summary>
        /// Gets the name of the ToolStripSplitButtonEx
        /// </summary>
        public override string Name
        {
            get
            {
                return this.m_button.Name;
            }
        }

        /// <summary>
        /// Gets the rectangle
        /// </summary>
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                // ContentRectangle is relative to the item's current parent, which must not be
                // null.
                return this.m_button.GetCurrentParent().RectangleToScreen(this.m_button.ContentRectangle);
            }
        }

        /// <summary>
        /// Gets the child objects of the accessible object
        /// </summary>
        public override int GetChildCount()
        {
            // Always two, at index 0 the push button and at index 1 the drop-down, even when the
            // drop-down list is empty.
            return 2;
        }

        /// <summary>
        /// Gets the child accessible object
        /// </summary>
        public override AccessibleObject GetChild(int index)
        {
            // Index 0 gives the push half; every other index, including out-of-range ones, gives
            // the drop-down half.
            if (index == 0)
            {
                return this.m_button.PushButtonAccessibility;
            }
            return this.m_button.DropDownButtonAccessibility;
        }

        /// <summary>
        /// Gets the description of the object.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Works as a button when clicked on left side and dropdown opens when clicked on dropdown arrow";
            }
        }

        /// <summary>
        /// Performs the default action associated with this accessible object.
        /// </summary>
        public override void DoDefaultAction()
        {
            // Clicks the push half only; the drop-down opens only through the child's default
            // action.
            this.m_button.PerformClick();
        }

        /// <summary>
        /// Gets the message describes the default action of the accessible object.
        /// </summary>
        public override string DefaultAction
        {
            get
            {
                return "Button click and dropdown opens when clicked on dropdown arrow";
            }
        }

        /// <summary>
        /// Gets the role of the accessible object
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ButtonDropDown;
            }
        }

    }
}
