using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Describes a splitter as a separator, named after the side its parent controller is docked
    /// to.
    /// </summary>
    public class DragSplitterAccessibility : Control.ControlAccessibleObject
    {
        #region Private Members

        DragSplitter dragSplitter;

        #endregion

        public DragSplitterAccessibility(DragSplitter dragSplitter)
            :
            base(dragSplitter)
        {
            this.dragSplitter = dragSplitter;
        }

        #region public members

        #region Properties
        /// <summary>
        /// Gets the System.Windows.Forms.AccessibleRole of the accessible object.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Separator;
            }
        }

        /// <summary>
        /// Gets the state of this System.Windows.Forms.AccessibleObject.
        /// </summary>

        public override AccessibleStates State
        {
            get
            {
                // Always reports Floating, whatever the splitter's visibility or position.
                return AccessibleStates.Floating;
            }
        }
        /// <summary>
        /// Gets the parent of an accessible object.
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                return base.Parent;
            }
        }
        /// <summary>
        /// Gets or sets the value of an accessible object.
        /// </summary>
        public override string Value
        {

            get
            {
                return "DragSplitter";
            }


        }
        /// <summary>
        /// Gets or sets the name of the accessible object.
        /// </summary>
        public override string Name
        {
            get
            {
                // The name follows the current docking style of the parent controller. Styles
                // other than the four edges fall through to the control Name.
                if (this.dragSplitter.dcInternal.ParentController.DICurrent.dStyle == DockingStyle.Left)
                {
                    return "Left";
                }
                else if (this.dragSplitter.dcInternal.ParentController.DICurrent.dStyle == DockingStyle.Right)
                {
                    return "Right";

                }
                else if (this.dragSplitter.dcInternal.ParentController.DICurrent.dStyle == DockingStyle.Top)
                {
                    return "Top";

                }
                else if (this.dragSplitter.dcInternal.ParentController.DICurrent.dStyle == DockingStyle.Bottom)
                {
                    return "Bottom";

                }
                // Reached for any docking style other than Left, Right, Top or Bottom.
                return this.dragSplitter.Name;
            }
        }
        /// <summary>
        /// Gets a description of the default action of an object.
        /// </summary>
        public override string Description
        {
            get
            {
                // An empty or null AccessibleDescription gives the fixed text "DragSplitter".
                if (string.IsNullOrEmpty(this.dragSplitter.AccessibleDescription))
                {
                    return "DragSplitter";
                }
                else
                {
                    return this.dragSplitter.AccessibleDescription;
                }
            }
        }
        /// <summary>
        /// Gets the location and size of the accessible object.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                // Only the client area is reported, mapped to screen coordinates, with no caption
                // offset unlike the dock host.
                return this.dragSplitter.RectangleToScreen(this.dragSplitter.ClientRectangle);
            }
        }
        #endregion

        #endregion
    }
}
