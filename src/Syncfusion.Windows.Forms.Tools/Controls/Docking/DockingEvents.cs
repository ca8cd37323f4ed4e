using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Where a docking window stands: at an edge of its parent, filling it, or as a tab of it.
    /// </summary>
    public enum DockingStyle
    {
        None,
        Left,
        Right,
        Top,
        Bottom,
        Fill,
        Tabbed
    }

    /// <summary>
    /// The data of an event about a docking window: the control docked.
    /// </summary>
    [CLSCompliant(false)]
    public class DockControlEventArgs : EventArgs
    {
        private readonly Control control;

        public DockControlEventArgs(Control ctrl)
        {
            control = ctrl;
        }

        /// <summary>
        /// Gets the control of the docking window.
        /// </summary>
        public Control Control
        {
            get { return control; }
        }
    }

    /// <summary>
    /// The data of <see cref="DockingManager.DockStateChanged"/>: the window docked or floated.
    /// </summary>
    [CLSCompliant(false)]
    public class DockStateChangeEventArgs : DockControlEventArgs
    {
        private readonly DockingStyle style;
        private readonly bool floating;

        public DockStateChangeEventArgs(Control ctrl, DockingStyle style, bool floating)
            : base(ctrl)
        {
            this.style = style;
            this.floating = floating;
        }

        /// <summary>Gets where the window is docked (its last dock when it floats).</summary>
        public DockingStyle DockingStyle
        {
            get { return style; }
        }

        /// <summary>Gets whether the window floats.</summary>
        public bool Floating
        {
            get { return floating; }
        }
    }

    /// <summary>
    /// The data of <see cref="DockingManager.DockVisibilityChanging"/>; a handler may cancel it.
    /// </summary>
    [CLSCompliant(false)]
    public class DockVisibilityChangingEventArgs : DockControlEventArgs
    {
        private readonly bool visible;

        public DockVisibilityChangingEventArgs(Control ctrl, bool visible)
            : base(ctrl)
        {
            this.visible = visible;
        }

        /// <summary>Gets whether the window is to show.</summary>
        public bool Visible
        {
            get { return visible; }
        }

        /// <summary>Gets or sets whether the change is cancelled.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// The data of <see cref="DockingManager.DockVisibilityChanged"/>.
    /// </summary>
    [CLSCompliant(false)]
    public class DockVisibilityChangedEventArgs : DockControlEventArgs
    {
        private readonly bool visible;

        public DockVisibilityChangedEventArgs(Control ctrl, bool visible)
            : base(ctrl)
        {
            this.visible = visible;
        }

        /// <summary>Gets whether the window shows.</summary>
        public bool Visible
        {
            get { return visible; }
        }
    }

    [CLSCompliant(false)]
    public delegate void DockStateChangeEventHandler(object sender, DockStateChangeEventArgs arg);

    [CLSCompliant(false)]
    public delegate void DockVisibilityChangingEventHandler(object sender, DockVisibilityChangingEventArgs arg);

    [CLSCompliant(false)]
    public delegate void DockVisibilityChangedEventHandler(object sender, DockVisibilityChangedEventArgs arg);
}
