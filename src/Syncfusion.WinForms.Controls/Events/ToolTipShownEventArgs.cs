using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Controls.Events
{
    /// <summary>
    /// Represents the class that contains the event data.
    /// </summary>
    public sealed class ToolTipShownEventArgs : EventArgs
    {
        private Control control;
        private ToolTipInfo toolTipInfo;
        private Point location;

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolTipShownEventArgs"/> class.
        /// </summary>
        /// <param name="control">The control instance.</param>
        /// <param name="toolTipInfo">The instance of ToolTipInfo class.</param>
        /// <param name="location">The location of ToolTip.</param>
        public ToolTipShownEventArgs(Control control, ToolTipInfo toolTipInfo, Point location)
        {
            // All three values are read-only because the tooltip has already been shown when this
            // event is raised.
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
        /// Gets the instance of the ToolTipInfo class.
        /// </summary>
        public ToolTipInfo ToolTipInfo
        {
            get { return this.toolTipInfo; }
        }

        /// <summary>
        /// Gets the tooltip location.
        /// </summary>
        public Point Location
        {
            get { return this.location; }
        }
    }
}
