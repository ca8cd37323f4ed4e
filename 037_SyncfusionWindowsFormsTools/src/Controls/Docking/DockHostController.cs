using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The state of one docking window: its control, the frame (<see cref="DockHost"/>) and the
    /// splitter it docks with, the form it floats in, where it was docked last and how big, and
    /// whether it shows.
    /// </summary>
    [ToolboxItem(false)]
    public class DockHostController
    {
        private readonly DockingManager manager;
        private readonly Control control;
        private readonly DockHost hostControl;
        private readonly Splitter splitter;
        private FloatingForm floatingForm;
        private DockingStyle dockStyle = DockingStyle.Left;
        private int dockSize;
        private Control dockParent;
        private bool floating;
        private bool dockVisibility = true;
        private string dockLabel;
        private Size floatingSize;

        internal DockHostController(DockingManager manager, Control control)
        {
            this.manager = manager;
            this.control = control;
            dockLabel = control.Text;
            hostControl = new DockHost(this) { Name = control.Name + "DockHost" };
            splitter = new Splitter { Name = control.Name + "Splitter", MinSize = 30 };
            floatingSize = new Size(System.Math.Max(control.Width, 200), System.Math.Max(control.Height, 150) + DockHost.CaptionHeight);
        }

        internal DockingManager Manager
        {
            get { return manager; }
        }

        /// <summary>Gets the control of the window.</summary>
        public Control Control
        {
            get { return control; }
        }

        /// <summary>Gets the frame of the window.</summary>
        public DockHost HostControl
        {
            get { return hostControl; }
        }

        internal Splitter Splitter
        {
            get { return splitter; }
        }

        /// <summary>Gets the form the window floats in; null until it first floats.</summary>
        public FloatingForm FloatingForm
        {
            get { return floatingForm; }
        }

        internal FloatingForm EnsureFloatingForm()
        {
            if (floatingForm == null || floatingForm.IsDisposed)
            {
                floatingForm = new FloatingForm(this) { Text = dockLabel };
            }
            return floatingForm;
        }

        /// <summary>Gets where the window was docked last.</summary>
        public DockingStyle DockStyle
        {
            get { return dockStyle; }
            internal set { dockStyle = value; }
        }

        /// <summary>Gets the width (left, right) or height (top, bottom) it was docked with.</summary>
        public int DockSize
        {
            get { return dockSize; }
            internal set { dockSize = value; }
        }

        /// <summary>Gets the control it was docked in: the host or another window.</summary>
        public Control DockParent
        {
            get { return dockParent; }
            internal set { dockParent = value; }
        }

        /// <summary>Gets whether the window floats.</summary>
        public bool Floating
        {
            get { return floating; }
            internal set { floating = value; }
        }

        /// <summary>Gets whether the window shows.</summary>
        public bool DockVisibility
        {
            get { return dockVisibility; }
            internal set { dockVisibility = value; }
        }

        /// <summary>Gets the size the window floats with.</summary>
        internal Size FloatingSize
        {
            get { return floatingSize; }
            set { floatingSize = value; }
        }

        /// <summary>Gets or sets the label on the window's caption.</summary>
        public string DockLabel
        {
            get { return dockLabel; }
            set
            {
                dockLabel = value;
                hostControl.Invalidate();
                if (floatingForm != null)
                {
                    floatingForm.Text = value;
                }
            }
        }
    }
}
