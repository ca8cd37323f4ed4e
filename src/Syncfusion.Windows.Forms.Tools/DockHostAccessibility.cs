using System.ComponentModel;
using System.Windows.Forms;
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the accessibility object of DockHost.
    /// </summary>

    public class DockHostAccessibility : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Stored for use by later members. Name, value and description below do not read it.
        /// </summary>
        private DockHost hostController;

        /// <summary>
        /// Creates the instance of  hostControllerAccessibility object.
        /// </summary>
        /// <param name="hostController">DockHost object.</param>
        public DockHostAccessibility(DockHost hostController)
            : base(hostController)
        {
            this.hostController = hostController;
        }

        /// <summary>
        /// Gets the DockHost role object.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                // Exposed as a pane, the same role as the ribbon panel, so tools treat it as a
                // region that holds other content.
                return AccessibleRole.Pane;
            }
        }

        /// <summary>
        /// Gets the DockHost object name.
        /// </summary>
        public override string Name
        {
            get
            {
                // Fixed text: every DockHost reports the same name, whatever the control's own
                // Name is.
                return "DockHost";
            }
        }

        /// <summary>
        /// Gets the DockHost object value.
        /// </summary>
        public override string Value
        {
            get
            {
                // Fixed string with no setter override. It does not reflect any state of the host.
                return "DockingManager";
            }
        }

        /// <summary>
        /// Gets the DockHost object description.
        /// </summary>
        public override string Description
        {
            get
            {
                return "DockHostControl";
            }
        }
        
    }
}
