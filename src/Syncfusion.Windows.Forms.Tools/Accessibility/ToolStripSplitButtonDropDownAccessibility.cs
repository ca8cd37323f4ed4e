using System.Drawing;
using Syncfusion.Windows.Forms.Tools.Accessibility;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for the drop-down part of <see cref="ToolStripSplitButtonEx"/>.
    /// </summary>
    public class ToolStripSplitButtonDropDownAccessibility : AccessibleObject
    {
        /// <summary>
        /// Split button whose drop-down half this object describes; the push half has its own
        /// accessible object.
        /// </summary>
        private ToolStripSplitButtonEx m_button = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripSplitButtonDropDownAccessibility"/> class
        /// </summary>
        public ToolStripSplitButtonDropDownAccessibility(ToolStripSplitButtonEx button)
            :base()
        {
            this.m_button = button;
        }

        /// <summary>
        /// Gets Name of Drop down button accessibility
        /// </summary>
        public override string Name
        {
            get
            {
                // The name joins the button name and a tab-separated suffix; for example "save"
                // gives "save's\tDropDown Button".
                return m_button.Name + "'s\tDropDown Button";
            }
        }

        /// <summary>
        /// Gets the rectangle
        /// </summary>
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                // ButtonBounds is relative to the owning strip, so it is mapped through
                // GetCurrentParent; this throws when the item has no current parent.
                return this.m_button.GetCurrentParent().RectangleToScreen(this.m_button.ButtonBounds);
            }
        }

        /// <summary>
        /// Gets description of drop down accessibility button
        /// </summary>
        public override string Description
        {
            get
            {
                return "Drop Down is opened when clicked on drop arrow";
            }
        }

        /// <summary>
        /// Gets the message describes the default action of the accessibility object
        /// </summary>
        public override string DefaultAction
        {
            get
            {
                return "Drop Down is opened";
            }
        }

        /// <summary>
        /// Performs default action of drop down button accessibility
        /// </summary>
        public override void DoDefaultAction()
        {
            this.m_button.ShowDropDown();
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

        /// <summary>
        /// Gets the child objects of the accessible object
        /// </summary>
        public override int GetChildCount()
        {
            // The children are the drop-down menu items, so the list is empty until items are
            // added.
            return this.m_button.DropDownItems.Count;
        }

        /// <summary>
        /// Gets the child accessible object
        /// </summary>
        public override AccessibleObject GetChild(int index)
        {
            // The index is passed straight to the item collection, so an out-of-range index throws
            // rather than returning null.
            return this.m_button.DropDownItems[index].AccessibilityObject;
        }
    }
}
