using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Controls.Events
{
    /// <summary>
    /// Represents the class that contains the event data.
    /// </summary>
    [ComVisible(false)]
    public sealed class ToolTipShowingEventArgs : CancelEventArgs
    {
        private ToolTipInfo toolTipInfo;
        private Point location;
        private Control control;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipShowingEventArgs"/> class.
        /// </summary>
        /// <param name="control">The control instance.</param>
        /// <param name="toolTipInfo">The instance of ToolTipInfo class.</param>
        /// <param name="location">The tooltip location.</param>
        public ToolTipShowingEventArgs(Control control, ToolTipInfo toolTipInfo, Point location)
        {
            // Control is read-only. Handlers can replace the info and the location, or set Cancel
            // to stop the tooltip from showing.
            this.control = control;
            this.toolTipInfo = toolTipInfo;
            this.location = location;
        }

        /// <summary>
        /// Gets the instance of the Control class.
        /// </summary>
        public Control Control
        {
            get { return this.control; }
        }

        /// <summary>
        /// Gets or sets the instance of the ToolTipInfo class.
        /// </summary>
        public ToolTipInfo ToolTipInfo
        {
            get { return this.toolTipInfo; }
            // A handler may supply a different info object, including null. The caller reads this
            // value back after the event is raised.
            set { this.toolTipInfo = value; }
        }

        /// <summary>
        /// Gets or sets the tooltip location.
        /// </summary>
        public Point Location
        {
            get { return this.location; }
            // Lets a handler move the tooltip before it appears.
            set { this.location = value; }
        }
    }
}
