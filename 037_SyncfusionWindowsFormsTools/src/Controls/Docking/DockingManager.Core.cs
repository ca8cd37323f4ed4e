using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The docking of the manager's windows: a control given docking gets a frame
    /// (<see cref="DockHost"/>) with a caption and a close button; the frame docks at an edge of
    /// the host control, or of another window, with a splitter to size it, floats in its own form
    /// (<see cref="FloatingForm"/>), and hides when closed. The designer's extender properties
    /// (EnableDocking, DockLabel) and initialization are here too.
    /// </summary>
    [ProvideProperty("EnableDocking", typeof(Control))]
    [ProvideProperty("DockLabel", typeof(Control))]
    public partial class DockingManager : Syncfusion.Windows.Forms.Core.BaseComponent, IExtenderProvider, ISupportInitialize
    {
        private ContainerControl hostControl;
        private readonly Dictionary<Control, DockHostController> dockControllers = new Dictionary<Control, DockHostController>();
        private bool initializing;
        private bool disposing;

        public DockingManager()
        {
        }

        public DockingManager(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        #region Events

        /// <summary>Occurs when a window has docked or floated.</summary>
        public event DockStateChangeEventHandler DockStateChanged;

        /// <summary>Occurs before a window shows or hides; a handler may cancel it.</summary>
        public event DockVisibilityChangingEventHandler DockVisibilityChanging;

        /// <summary>Occurs when a window has shown or hidden.</summary>
        public event DockVisibilityChangedEventHandler DockVisibilityChanged;

        #endregion Events

        /// <summary>
        /// Gets or sets the control (usually the form) the windows dock in.
        /// </summary>
        [DefaultValue(null)]
        public ContainerControl HostControl
        {
            get { return hostControl; }
            set { hostControl = value; }
        }

        /// <summary>
        /// Gets the controls that have docking.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<Control> Controls
        {
            get { return dockControllers.Keys; }
        }

        internal bool IsDisposing
        {
            get { return disposing; }
        }

        #region IExtenderProvider

        /// <summary>
        /// Whether the manager gives the control its docking properties: any control inside the
        /// host control, but not the host itself or a form.
        /// </summary>
        public bool CanExtend(object extendee)
        {
            Control control = extendee as Control;
            return control != null && !(control is Form) && control != hostControl && !(control is DockHost);
        }

        /// <summary>
        /// Whether the control has docking.
        /// </summary>
        public bool GetEnableDocking(Control ctrl)
        {
            return dockControllers.ContainsKey(ctrl);
        }

        /// <summary>
        /// Gives the control docking: its frame docks at the left of the host with the control's
        /// width. Taking docking away puts the control back in the host as it was.
        /// </summary>
        public void SetEnableDocking(Control ctrl, bool enable)
        {
            if (enable)
            {
                if (!dockControllers.ContainsKey(ctrl))
                {
                    DockHostController controller = new DockHostController(this, ctrl);
                    dockControllers.Add(ctrl, controller);
                    DockControl(ctrl, hostControl, DockingStyle.Left, ctrl.Width);
                }
            }
            else
            {
                DockHostController controller;
                if (dockControllers.TryGetValue(ctrl, out controller))
                {
                    Detach(controller);
                    controller.HostControl.Controls.Remove(ctrl);
                    dockControllers.Remove(ctrl);
                    if (hostControl != null)
                    {
                        hostControl.Controls.Add(ctrl);
                    }
                    controller.HostControl.Dispose();
                    controller.Splitter.Dispose();
                    if (controller.FloatingForm != null)
                    {
                        controller.FloatingForm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Gives the control docking, or takes it away.
        /// </summary>
        public void EnableDocking(Control ctrl, bool enable)
        {
            SetEnableDocking(ctrl, enable);
        }

        /// <summary>
        /// Gets the label on the window's caption.
        /// </summary>
        public string GetDockLabel(Control ctrl)
        {
            DockHostController controller;
            return dockControllers.TryGetValue(ctrl, out controller) ? controller.DockLabel : ctrl.Text;
        }

        /// <summary>
        /// Sets the label on the window's caption.
        /// </summary>
        public void SetDockLabel(Control ctrl, string label)
        {
            Controller(ctrl).DockLabel = label;
        }

        #endregion IExtenderProvider

        #region Docking

        /// <summary>
        /// Docks the window at an edge of the parent (the host control or another window), with
        /// the width (left, right) or height (top, bottom) given; Fill and Tabbed fill the parent.
        /// A floating window leaves its form.
        /// </summary>
        public bool DockControl(Control ctrl, Control parent, DockingStyle style, int size)
        {
            if (style == DockingStyle.None)
            {
                return false;
            }
            if (!dockControllers.ContainsKey(ctrl))
            {
                SetEnableDocking(ctrl, true);
            }
            DockHostController controller = dockControllers[ctrl];
            Control container = ContainerOf(parent, controller);
            if (container == null)
            {
                return false;
            }
            Detach(controller);
            DockHost host = controller.HostControl;
            Splitter splitter = controller.Splitter;
            host.CaptionVisible = true;
            if (ctrl.Parent != host)
            {
                host.Controls.Add(ctrl);
            }
            ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            bool fill = style == DockingStyle.Fill || style == DockingStyle.Tabbed;
            host.Dock = ToDockStyle(style);
            if (!fill)
            {
                if (style == DockingStyle.Left || style == DockingStyle.Right)
                {
                    host.Width = size;
                }
                else
                {
                    host.Height = size;
                }
                splitter.Dock = host.Dock;
                // The splitter docks inside the frame: it must come after the frame in the
                // docking order, which runs from the last control to the first.
                container.Controls.Add(splitter);
                splitter.Visible = controller.DockVisibility;
            }
            container.Controls.Add(host);
            if (fill)
            {
                container.Controls.SetChildIndex(host, 0);
            }
            host.Visible = controller.DockVisibility;
            controller.DockStyle = style;
            controller.DockSize = size;
            controller.DockParent = container == hostControl ? (Control)hostControl : parent;
            controller.Floating = false;
            container.PerformLayout();
            OnDockStateChanged(new DockStateChangeEventArgs(ctrl, style, false));
            return true;
        }

        /// <summary>
        /// Floats the window in its own form, at the screen bounds given.
        /// </summary>
        public bool FloatControl(Control ctrl, Rectangle rect)
        {
            if (!dockControllers.ContainsKey(ctrl))
            {
                SetEnableDocking(ctrl, true);
            }
            DockHostController controller = dockControllers[ctrl];
            Detach(controller);
            FloatingForm form = controller.EnsureFloatingForm();
            DockHost host = controller.HostControl;
            host.CaptionVisible = false;
            host.Dock = System.Windows.Forms.DockStyle.Fill;
            form.Controls.Add(host);
            host.Visible = true;
            form.Bounds = rect;
            controller.FloatingSize = rect.Size;
            controller.Floating = true;
            if (controller.DockVisibility)
            {
                Form owner = hostControl != null ? hostControl.FindForm() : null;
                if (owner != null && owner != form.Owner)
                {
                    form.Owner = owner;
                }
                form.Show();
            }
            OnDockStateChanged(new DockStateChangeEventArgs(ctrl, controller.DockStyle, true));
            return true;
        }

        /// <summary>
        /// Shows or hides the window, where it is docked or floats.
        /// </summary>
        public void SetDockVisibility(Control ctrl, bool visible)
        {
            DockHostController controller = Controller(ctrl);
            if (controller.DockVisibility == visible)
            {
                return;
            }
            DockVisibilityChangingEventArgs changing = new DockVisibilityChangingEventArgs(ctrl, visible);
            if (DockVisibilityChanging != null)
            {
                DockVisibilityChanging(this, changing);
            }
            if (changing.Cancel)
            {
                return;
            }
            controller.DockVisibility = visible;
            if (controller.Floating)
            {
                if (visible)
                {
                    controller.FloatingForm.Show();
                }
                else
                {
                    controller.FloatingForm.Hide();
                }
            }
            else
            {
                controller.HostControl.Visible = visible;
                controller.Splitter.Visible = visible && controller.Splitter.Parent != null;
            }
            if (DockVisibilityChanged != null)
            {
                DockVisibilityChanged(this, new DockVisibilityChangedEventArgs(ctrl, visible));
            }
        }

        /// <summary>
        /// Whether the window shows.
        /// </summary>
        public bool GetDockVisibility(Control ctrl)
        {
            return Controller(ctrl).DockVisibility;
        }

        /// <summary>
        /// Whether the window floats.
        /// </summary>
        public bool IsFloating(Control ctrl)
        {
            return Controller(ctrl).Floating;
        }

        /// <summary>
        /// Where the window is docked; None while it floats.
        /// </summary>
        public DockingStyle GetDockStyle(Control ctrl)
        {
            DockHostController controller = Controller(ctrl);
            return controller.Floating ? DockingStyle.None : controller.DockStyle;
        }

        /// <summary>
        /// Gets the controller of a control that has docking.
        /// </summary>
        public DockHostController GetController(Control ctrl)
        {
            DockHostController controller;
            return dockControllers.TryGetValue(ctrl, out controller) ? controller : null;
        }

        private DockHostController Controller(Control ctrl)
        {
            DockHostController controller = GetController(ctrl);
            if (controller == null)
            {
                throw new ArgumentException("The control has no docking: call EnableDocking first.", "ctrl");
            }
            return controller;
        }

        /// <summary>
        /// The control a window docks in: the host control, the frame of another window, or
        /// the window's last parent when none is given.
        /// </summary>
        private Control ContainerOf(Control parent, DockHostController controller)
        {
            if (parent == null)
            {
                parent = controller.DockParent ?? hostControl;
            }
            if (parent == null || parent == controller.Control)
            {
                return hostControl;
            }
            DockHostController other;
            if (dockControllers.TryGetValue(parent, out other))
            {
                return other.Floating ? (Control)other.FloatingForm : other.HostControl;
            }
            return parent is ContainerControl || parent is Panel ? parent : hostControl;
        }

        /// <summary>
        /// Takes the window's frame and splitter out of where they are docked or float.
        /// </summary>
        private void Detach(DockHostController controller)
        {
            DockHost host = controller.HostControl;
            Control oldParent = host.Parent;
            if (controller.Splitter.Parent != null)
            {
                controller.Splitter.Parent.Controls.Remove(controller.Splitter);
            }
            if (oldParent != null)
            {
                oldParent.Controls.Remove(host);
            }
            if (controller.FloatingForm != null && controller.FloatingForm.Visible && oldParent == controller.FloatingForm)
            {
                controller.FloatingSize = controller.FloatingForm.Size;
                controller.FloatingForm.Hide();
            }
        }

        private static System.Windows.Forms.DockStyle ToDockStyle(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Left:
                    return System.Windows.Forms.DockStyle.Left;
                case DockingStyle.Right:
                    return System.Windows.Forms.DockStyle.Right;
                case DockingStyle.Top:
                    return System.Windows.Forms.DockStyle.Top;
                case DockingStyle.Bottom:
                    return System.Windows.Forms.DockStyle.Bottom;
                default:
                    return System.Windows.Forms.DockStyle.Fill;
            }
        }

        protected virtual void OnDockStateChanged(DockStateChangeEventArgs e)
        {
            if (DockStateChanged != null && !initializing)
            {
                DockStateChanged(this, e);
            }
        }

        #endregion Docking

        #region ISupportInitialize

        /// <summary>
        /// Holds the host's layout back while the designer code sets the windows up.
        /// </summary>
        public void BeginInit()
        {
            initializing = true;
            if (hostControl != null)
            {
                hostControl.SuspendLayout();
            }
        }

        /// <summary>
        /// Lays the host out with its windows docked.
        /// </summary>
        public void EndInit()
        {
            initializing = false;
            if (hostControl != null)
            {
                hostControl.ResumeLayout(true);
            }
        }

        #endregion ISupportInitialize

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.disposing = true;
                foreach (DockHostController controller in dockControllers.Values)
                {
                    if (controller.FloatingForm != null && !controller.FloatingForm.IsDisposed)
                    {
                        controller.FloatingForm.Dispose();
                    }
                }
            }
            base.Dispose(disposing);
        }
    }
}
