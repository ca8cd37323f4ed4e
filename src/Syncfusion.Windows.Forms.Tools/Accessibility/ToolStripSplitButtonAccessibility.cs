using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for 
    /// <see cref="ToolStripSplitButtonEx"/>.
    /// </summary>
    public class ToolStripSplitButtonAccessibility : AccessibleObject
    {
        /// <summary>
        /// Split button whose left, push-button half this object describes.
        /// </summary>
        private ToolStripSplitButtonEx m_button = null;

        /// <summary>
        /// Accessible Object for 
        /// <see cref="ToolStripSplitButtonEx"/>.
        /// </summary>
        public ToolStripSplitButtonAccessibility(ToolStripSplitButtonEx button)
            :base()
        {
            this.m_button = button;
        }

        /// <summary>
        /// Gets the name of the object
        /// </summary>
        public override string Name
        {
            get
            {
                // For example a button named "paste" is announced as "paste's Push Button".
                return m_button.Name + "'s Push Button";
            }
        }

        /// <summary>
        /// Gets position and size of the object
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                // Only the image area is reported, not the whole content rectangle, so the bounds
                // cover the left-hand push half.
                Rectangle ImageBounds = this.m_button.ImageBounds;
                // The parent may be any ToolStrip, so its RectangleToScreen is used directly.
                return this.m_button.GetCurrentParent().RectangleToScreen(ImageBounds);
            }
        }

        /// <summary>
        /// Gets the role of current accessible object
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PushButton;
            }
        }

        /// <summary>
        /// Gets message describes the default action of object
        /// </summary>
        public override string DefaultAction
        {
            get
            {
                return "Performs button click";
            }
        }

        /// <summary>
        /// Gets accessible object's description
        /// </summary>
        public override string Description
        {
            get
            {
                return "Performs button click when clicked on left portion";
            }
        }

        /// <summary>
        /// Perform default action of a button
        /// </summary>
        public override void DoDefaultAction()
        {
            // Acts as a click on the button itself and does not open the drop-down.
            this.m_button.PerformClick();
        }
    }
}
