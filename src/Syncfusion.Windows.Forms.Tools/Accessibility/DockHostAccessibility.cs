using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Describes a dock host as a pane, named after its controller's dock label.
    /// </summary>
    public class DockHostAccessibility : Control.ControlAccessibleObject
    {
        #region Private members
        DockHost hostController;
        #endregion

        public DockHostAccessibility(DockHost hostController)
            :
            base(hostController)
        {
            this.hostController = hostController;
        }

        #region Public Members
        /// <summary>
        /// Gets the System.Windows.Forms.AccessibleRole of the accessible object.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Pane;
            }
        }
        /// <summary>
        /// Gets the state of this System.Windows.Forms.AccessibleObject.
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // Only the visibility of the host is reported. A visible host always reports None,
                // never Focused or Selected.
                if (!hostController.Visible)
                {
                    return AccessibleStates.Invisible;
                }
         
                {
                    return AccessibleStates.None;
                }
            }
        }
        /// <summary>
        /// Gets or sets the name of the accessible object.
        /// </summary>
        public override string Name
        {
            get
            {
                // A null or empty dock label falls back to the fixed name "DockHost".
                if (!string.IsNullOrEmpty(this.hostController.dcInternal.DockLabel))
                {
                    return this.hostController.dcInternal.DockLabel;
                }
                return "DockHost";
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
                return "DockingManager";
            }
        }
        /// <summary>
        /// Gets a description of the default action of an object.
        /// </summary>
        public override string Description
        {
            get
            {
                // A custom AccessibleDescription set on the control takes priority over the
                // default text.
                if (string.IsNullOrEmpty(this.hostController.AccessibleDescription))
                {
                    return "DockHostControl";
                }
                return this.hostController.AccessibleDescription;
            }
        }
        /// <summary>
        /// Gets the location and size of the accessible object.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                // The top edge is raised by one caption height and the height grows by the same
                // amount, so the caption bar above the client area is included. For example,
                // client (0,0,200,300) with a caption height of 23 becomes (0,-23,200,323) before
                // it is mapped to the screen.
                return hostController.RectangleToScreen(new Rectangle(this.hostController.ClientRectangle.X, this.hostController.ClientRectangle.Y - SystemInformation.CaptionHeight, this.hostController.ClientRectangle.Width, this.hostController.ClientRectangle.Height + SystemInformation.CaptionHeight));
            }
        }
        #endregion
    }
}
