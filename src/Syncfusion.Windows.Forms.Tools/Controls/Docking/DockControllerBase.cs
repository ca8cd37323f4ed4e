using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A node of the docking layout. The host form, each floating form, each group of windows
    /// docked beside one another (<see cref="SizingController"/>), each tab group and each
    /// docking window has a controller; a container controller docks its children's controls at
    /// the edge their <see cref="DICurrent"/> names, in the order of its children (the first
    /// child outermost), each with a splitter on its inner side.
    /// </summary>
    public abstract class DockControllerBase
    {
        #region Fields

        protected DockingManager dockingManager;
        protected Control hostControl;
        protected readonly ArrayList children = new ArrayList();
        private DockControllerBase parentController;
        private DockInfo diCurrent = new DockInfo();
        private DockInfo diNew = new DockInfo();
        private DockInfo diTransient = new DockInfo();
        private DragSplitter splitter;
        private Rectangle layoutRect = Rectangle.Empty;

        #endregion

        protected DockControllerBase(DockingManager manager, Control host)
        {
            dockingManager = manager;
            hostControl = host;
        }

        #region Properties

        /// <summary>Gets the docking manager of the controller.</summary>
        public DockingManager DockingManager
        {
            get { return dockingManager; }
        }

        /// <summary>Gets the control the controller stands for in its parent.</summary>
        public Control HostControl
        {
            get { return hostControl; }
        }

        /// <summary>Gets or sets the controller holding this one.</summary>
        public DockControllerBase ParentController
        {
            get { return parentController; }
            set { parentController = value; }
        }

        /// <summary>Gets or sets where the controller stands in its parent.</summary>
        public DockInfo DICurrent
        {
            get { return diCurrent; }
            set { diCurrent = value ?? new DockInfo(); }
        }

        /// <summary>Gets or sets where the controller is to go (a tab index, an auto-hide edge).</summary>
        public DockInfo DINew
        {
            get { return diNew; }
            set { diNew = value ?? new DockInfo(); }
        }

        /// <summary>Gets or sets where the controller stands for a while (the area of a group read back).</summary>
        public DockInfo DITransient
        {
            get { return diTransient; }
            set { diTransient = value ?? new DockInfo(); }
        }

        /// <summary>Gets the number of children.</summary>
        public int ChildCount
        {
            get { return children.Count; }
        }

        /// <summary>Gets the child at the index given.</summary>
        public DockControllerBase GetChildAt(int index)
        {
            return (DockControllerBase)children[index];
        }

        /// <summary>Gets the index of the child, or -1.</summary>
        public int IndexOf(DockControllerBase child)
        {
            return children.IndexOf(child);
        }

        /// <summary>
        /// Gets the controller at the top of this one's tree: the host form's or a floating
        /// form's.
        /// </summary>
        public DockControllerBase ToplevelController
        {
            get
            {
                DockControllerBase top = this;
                while (top.parentController != null)
                {
                    top = top.parentController;
                }
                return top;
            }
        }

        /// <summary>Gets whether the controller is in a floating form.</summary>
        public bool Floating
        {
            get { return ToplevelController is FloatingFormController; }
        }

        /// <summary>
        /// Gets or sets the bounds of the controller's control in its container; a docked control
        /// keeps the width (left, right) or height (top, bottom) set.
        /// </summary>
        public virtual Rectangle LayoutRect
        {
            get { return hostControl != null ? hostControl.Bounds : layoutRect; }
            set
            {
                layoutRect = value;
                if (hostControl != null && !(hostControl is Form))
                {
                    hostControl.Bounds = value;
                }
            }
        }

        /// <summary>
        /// Gets the control the children's controls are docked in.
        /// </summary>
        internal virtual Control ChildContainer
        {
            get { return hostControl; }
        }

        /// <summary>
        /// Gets whether the controller takes room in its parent: a window that shows, or a group
        /// with such a window.
        /// </summary>
        internal virtual bool IsShown
        {
            get
            {
                foreach (DockControllerBase child in children)
                {
                    if (child.IsShown)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Gets whether the parent lays the controller's control out (an auto-hidden window is
        /// laid out by its auto-hide strip).
        /// </summary>
        internal virtual bool InLayout
        {
            get { return true; }
        }

        /// <summary>
        /// Gets whether the last child that shows fills the room the others leave.
        /// </summary>
        protected virtual bool FillsRoom
        {
            get { return true; }
        }

        /// <summary>
        /// Gets the splitter that sizes the controller in its parent.
        /// </summary>
        internal DragSplitter Splitter
        {
            get
            {
                if (splitter == null || splitter.IsDisposed)
                {
                    splitter = new DragSplitter(this);
                    splitter.SplitterWidth = dockingManager.SplitterWidth;
                }
                return splitter;
            }
        }

        internal bool HasSplitter
        {
            get { return splitter != null && !splitter.IsDisposed; }
        }

        #endregion

        #region Children

        /// <summary>
        /// Adds the child last, docked at the edge given.
        /// </summary>
        public void AddChild(DockControllerBase child, DockingStyle style)
        {
            InsertChild(child, children.Count, style);
        }

        /// <summary>
        /// Inserts the child at the index given (the end when beyond), docked at the edge given.
        /// </summary>
        public virtual void InsertChild(DockControllerBase child, int index, DockingStyle style)
        {
            if (child.parentController != null && child.parentController != this)
            {
                child.parentController.RemoveChild(child);
            }
            children.Remove(child);
            if (index < 0 || index > children.Count)
            {
                index = children.Count;
            }
            children.Insert(index, child);
            child.parentController = this;
            child.DICurrent.SetStyle(style);
            child.DICurrent.dController = this;
            child.DICurrent.nDockIndex = index;
            AttachChild(child);
            ToplevelController.AdjustLayout();
        }

        /// <summary>
        /// Takes the child out; its control leaves the container.
        /// </summary>
        public virtual void RemoveChild(DockControllerBase child)
        {
            if (!children.Contains(child))
            {
                return;
            }
            children.Remove(child);
            DetachChild(child);
            child.parentController = null;
            ToplevelController.AdjustLayout();
        }

        /// <summary>
        /// Puts the new child where the old one stands, at its edge and with its size.
        /// </summary>
        public virtual void ReplaceChild(DockControllerBase oldChild, DockControllerBase newChild)
        {
            int index = children.IndexOf(oldChild);
            if (index < 0)
            {
                return;
            }
            if (newChild.parentController != null && newChild.parentController != this)
            {
                newChild.parentController.RemoveChild(newChild);
            }
            Rectangle bounds = oldChild.LayoutRect;
            DockingStyle style = oldChild.DICurrent.dStyle;
            DetachChild(oldChild);
            oldChild.parentController = null;
            children[index] = newChild;
            newChild.parentController = this;
            newChild.DICurrent.SetStyle(style);
            newChild.DICurrent.dController = this;
            newChild.DICurrent.nDockIndex = index;
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                newChild.LayoutRect = bounds;
            }
            AttachChild(newChild);
            ToplevelController.AdjustLayout();
        }

        /// <summary>
        /// Puts the child's control into the container.
        /// </summary>
        protected virtual void AttachChild(DockControllerBase child)
        {
            Control container = ChildContainer;
            if (container != null && child.hostControl != null && child.InLayout && child.hostControl.Parent != container)
            {
                container.Controls.Add(child.hostControl);
            }
        }

        /// <summary>
        /// Takes the child's control and splitter out of the container.
        /// </summary>
        protected virtual void DetachChild(DockControllerBase child)
        {
            Control container = ChildContainer;
            if (child.HasSplitter && child.splitter.Parent != null)
            {
                child.splitter.Parent.Controls.Remove(child.splitter);
            }
            if (container != null && child.hostControl != null && child.hostControl.Parent == container)
            {
                container.Controls.Remove(child.hostControl);
            }
        }

        /// <summary>
        /// Tidies the controller after its children changed; a group left with one child or none
        /// gives way (see the container controllers).
        /// </summary>
        public virtual void Refresh()
        {
            DockControllerBase top = ToplevelController;
            top.AdjustLayout();
            if (top.hostControl != null)
            {
                top.hostControl.Invalidate(true);
            }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Docks the children's controls in the container: each at its edge with its splitter
        /// inside it, the first child outermost; the last child that shows fills the room left
        /// (the host form leaves that room to its own controls). Hidden children give their room
        /// back.
        /// </summary>
        public virtual void AdjustLayout()
        {
            Control container = ChildContainer;
            if (container == null)
            {
                return;
            }
            container.SuspendLayout();
            DockControllerBase fill = null;
            foreach (DockControllerBase child in children)
            {
                if (child.InLayout && child.hostControl != null && child.IsShown && (child.DICurrent.dStyle == DockingStyle.Fill || child.DICurrent.dStyle == DockingStyle.Tabbed))
                {
                    fill = child;
                }
            }
            if (fill == null && FillsRoom)
            {
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    DockControllerBase child = (DockControllerBase)children[i];
                    if (child.InLayout && child.hostControl != null && child.IsShown)
                    {
                        fill = child;
                        break;
                    }
                }
            }
            List<Control> order = new List<Control>(LeadingControls());
            foreach (DockControllerBase child in children)
            {
                Control control = child.hostControl;
                if (control == null || !child.InLayout)
                {
                    continue;
                }
                if (control.Parent != container)
                {
                    container.Controls.Add(control);
                }
                bool shown = child.IsShown;
                System.Windows.Forms.DockStyle dock = child == fill ? System.Windows.Forms.DockStyle.Fill : ToDockStyle(child.DICurrent.dStyle);
                control.Dock = dock;
                control.Visible = shown;
                order.Add(control);
                if (child != fill && dock != System.Windows.Forms.DockStyle.Fill)
                {
                    DragSplitter splitter = child.Splitter;
                    splitter.Dock = dock;
                    if (splitter.Parent != container)
                    {
                        container.Controls.Add(splitter);
                    }
                    splitter.Visible = shown;
                    order.Add(splitter);
                }
                else if (child.HasSplitter && child.splitter.Parent != null)
                {
                    child.splitter.Parent.Controls.Remove(child.splitter);
                }
                child.AdjustLayout();
            }
            if (fill != null)
            {
                order.Remove(fill.hostControl);
                order.Add(fill.hostControl);
            }
            ArrangeDockingOrder(container, order);
            container.ResumeLayout(true);
        }

        /// <summary>
        /// Gets the controls docked before the children (the auto-hide strips of the host form).
        /// </summary>
        protected virtual IEnumerable<Control> LeadingControls()
        {
            return new Control[0];
        }

        /// <summary>
        /// Orders the container's controls so that the docking controls dock in the order given
        /// (the first outermost): inside the container's own controls docked at an edge, around
        /// its own filling controls.
        /// </summary>
        internal static void ArrangeDockingOrder(Control container, IList<Control> order)
        {
            List<Control> own = new List<Control>();
            foreach (Control control in container.Controls)
            {
                if (!order.Contains(control))
                {
                    own.Add(control);
                }
            }
            int position = own.Count;
            for (int i = 0; i < own.Count; i++)
            {
                System.Windows.Forms.DockStyle dock = own[i].Dock;
                if (dock != System.Windows.Forms.DockStyle.Fill && dock != System.Windows.Forms.DockStyle.None)
                {
                    position = i;
                    break;
                }
            }
            List<Control> all = new List<Control>(own.GetRange(0, position));
            for (int i = order.Count - 1; i >= 0; i--)
            {
                all.Add(order[i]);
            }
            all.AddRange(own.GetRange(position, own.Count - position));
            for (int i = 0; i < all.Count; i++)
            {
                if (container.Controls.GetChildIndex(all[i]) != i)
                {
                    container.Controls.SetChildIndex(all[i], i);
                }
            }
        }

        internal static System.Windows.Forms.DockStyle ToDockStyle(DockingStyle style)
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

        /// <summary>
        /// Sets the width (left, right) or height (top, bottom) of the controller's control.
        /// </summary>
        internal void SetDockSize(DockingStyle style, int size)
        {
            if (size <= 0 || hostControl == null)
            {
                return;
            }
            if (style == DockingStyle.Left || style == DockingStyle.Right)
            {
                hostControl.Width = size;
            }
            else if (style == DockingStyle.Top || style == DockingStyle.Bottom)
            {
                hostControl.Height = size;
            }
        }

        /// <summary>
        /// Gets the width (left, right) or height (top, bottom) the controller's control has.
        /// </summary>
        internal int GetDockSize(DockingStyle style)
        {
            Rectangle bounds = LayoutRect;
            return style == DockingStyle.Top || style == DockingStyle.Bottom ? bounds.Height : bounds.Width;
        }

        /// <summary>
        /// Gets the windows in the controller's tree.
        /// </summary>
        internal IEnumerable<DockHostController> HostControllers()
        {
            DockHostController self = this as DockHostController;
            if (self != null)
            {
                yield return self;
            }
            foreach (DockControllerBase child in children)
            {
                foreach (DockHostController host in child.HostControllers())
                {
                    yield return host;
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// A controller that stands in the layout for windows that dock and float: a window or a
    /// tab group. It knows the stand-ins (<see cref="DockStateControllerWrapper"/>) kept for it
    /// where it stands in its other state, and the floating form it shares with others.
    /// </summary>
    public abstract class DockStateControllerBase : DockControllerBase
    {
        private DockStateControllerWrapper internalFloatWrapper;
        private DockStateControllerWrapper internalDockWrapper;
        private FloatingForm sharedForm;

        protected DockStateControllerBase(DockingManager manager, Control host)
            : base(manager, host)
        {
        }

        /// <summary>Gets or sets the stand-in kept in a floating form for the controller.</summary>
        public DockStateControllerWrapper InternalFloatWrapper
        {
            get { return internalFloatWrapper; }
            set { internalFloatWrapper = value; }
        }

        /// <summary>Gets or sets the stand-in kept where the controller was docked.</summary>
        public DockStateControllerWrapper InternalDockWrapper
        {
            get { return internalDockWrapper; }
            set { internalDockWrapper = value; }
        }

        /// <summary>Gets or sets the floating form the controller shares with others.</summary>
        public FloatingForm SharedForm
        {
            get { return sharedForm; }
            set { sharedForm = value; }
        }
    }

    /// <summary>
    /// A group of windows docked beside one another, in a panel of its own: the first window
    /// fills the panel, the others dock at its edges; when one window is left, it takes the
    /// group's place.
    /// </summary>
    public class SizingController : DockControllerBase
    {
        private readonly Control topHost;

        public SizingController(DockingManager manager, Control host, DockingPosition orientation)
            : base(manager, new SizingPanel())
        {
            topHost = host;
            DICurrent.DP = orientation;
            ((SizingPanel)hostControl).Controller = this;
        }

        /// <summary>
        /// Gives way when one child or none is left: the child takes the group's place.
        /// </summary>
        public override void Refresh()
        {
            DockControllerBase parent = ParentController;
            if (parent != null && children.Count <= 1)
            {
                if (children.Count == 1)
                {
                    DockControllerBase child = GetChildAt(0);
                    DockingStyle style = DICurrent.dStyle;
                    Rectangle bounds = LayoutRect;
                    RemoveChild(child);
                    parent.ReplaceChild(this, child);
                    child.DICurrent.SetStyle(style);
                    if (style != DockingStyle.Fill)
                    {
                        child.SetDockSize(style, style == DockingStyle.Top || style == DockingStyle.Bottom ? bounds.Height : bounds.Width);
                    }
                }
                else
                {
                    parent.RemoveChild(this);
                }
                hostControl.Dispose();
                parent.Refresh();
                return;
            }
            base.Refresh();
        }

        /// <summary>
        /// Hides the splitter of the stand-in given: a stand-in takes no room.
        /// </summary>
        public void HideRelatedSplitter(DockControllerBase child)
        {
            if (children.Contains(child) && child.HasSplitter)
            {
                child.Splitter.Visible = false;
            }
        }
    }

    /// <summary>
    /// The panel a group of windows docked beside one another lies in.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class SizingPanel : Panel
    {
        internal SizingController Controller { get; set; }
    }

    /// <summary>
    /// The top of the host form's layout: the windows docked at its edges, around the room its
    /// own controls keep (all of it with DockToFill), and the four auto-hide strips outside them.
    /// </summary>
    public class HostFormController : DockControllerBase
    {
        internal AHTabControl ahTabCtrlL;
        internal AHTabControl ahTabCtrlT;
        internal AHTabControl ahTabCtrlR;
        internal AHTabControl ahTabCtrlB;

        /// <summary>
        /// Whether the windows may be sized while laid out again after a layout is read back.
        /// </summary>
        internal bool bOverlapSizing = true;

        public HostFormController(DockingManager manager, Control host)
            : base(manager, host)
        {
            ahTabCtrlL = new AHTabControl(manager, DockingStyle.Left);
            ahTabCtrlT = new AHTabControl(manager, DockingStyle.Top);
            ahTabCtrlR = new AHTabControl(manager, DockingStyle.Right);
            ahTabCtrlB = new AHTabControl(manager, DockingStyle.Bottom);
        }

        protected override bool FillsRoom
        {
            get { return dockingManager.DockToFill; }
        }

        /// <summary>
        /// Gets or sets the room of the host form's client area.
        /// </summary>
        public override Rectangle LayoutRect
        {
            get { return hostControl.DisplayRectangle; }
            set { }
        }

        /// <summary>
        /// Gets the auto-hide strip of the edge given (Left when the edge is none).
        /// </summary>
        public AHTabControl GetAHTabControl(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Top:
                    return ahTabCtrlT;
                case DockingStyle.Right:
                    return ahTabCtrlR;
                case DockingStyle.Bottom:
                    return ahTabCtrlB;
                default:
                    return ahTabCtrlL;
            }
        }

        /// <summary>
        /// Finds the window of the unique name given, in the host form or a floating form.
        /// </summary>
        public DockControllerBase QueryController(string uniqueName)
        {
            if (string.IsNullOrEmpty(uniqueName))
            {
                return null;
            }
            foreach (object item in dockingManager.alDockAreaControllers)
            {
                DockHostController controller = item as DockHostController;
                if (controller != null && controller.UniqueName == uniqueName)
                {
                    return controller;
                }
            }
            return null;
        }

        protected override IEnumerable<Control> LeadingControls()
        {
            foreach (AHTabControl strip in new[] { ahTabCtrlL, ahTabCtrlT, ahTabCtrlR, ahTabCtrlB })
            {
                if (strip.TabPages.Count > 0)
                {
                    if (strip.Parent != hostControl)
                    {
                        hostControl.Controls.Add(strip);
                    }
                    strip.Visible = true;
                    yield return strip;
                }
                else if (strip.Parent != null)
                {
                    strip.Parent.Controls.Remove(strip);
                }
            }
        }
    }

    /// <summary>
    /// The top of a floating form's layout: the window or group the form holds fills it.
    /// </summary>
    public class FloatingFormController : DockControllerBase
    {
        public FloatingFormController(DockingManager manager, FloatingForm form)
            : base(manager, form)
        {
            form.dcInternal = this;
        }

        /// <summary>Gets the window or group the form holds.</summary>
        public DockControllerBase dcChild
        {
            get { return children.Count > 0 ? GetChildAt(0) : null; }
        }

        internal FloatingForm Form
        {
            get { return (FloatingForm)hostControl; }
        }

        /// <summary>
        /// Lays the form out again after its border changed.
        /// </summary>
        public void UpdateControl()
        {
            AdjustLayout();
            hostControl.Invalidate(true);
        }

        /// <summary>
        /// Gives the form the label of the window it holds.
        /// </summary>
        public void RefreshFormCaption()
        {
            DockHostController only = dcChild as DockHostController;
            string text = only != null ? only.DockLabel : string.Empty;
            if (only == null)
            {
                foreach (DockHostController controller in HostControllers())
                {
                    if (controller.IsShown)
                    {
                        text = text.Length == 0 ? controller.DockLabel : text + ", " + controller.DockLabel;
                    }
                }
            }
            hostControl.Text = text;
        }

        public override void AdjustLayout()
        {
            base.AdjustLayout();
            RefreshFormCaption();
        }

        /// <summary>
        /// An emptied floating form goes away; one whose windows are all hidden hides.
        /// </summary>
        public override void Refresh()
        {
            if (children.Count == 0)
            {
                Form.Disable();
                return;
            }
            base.Refresh();
            if (!IsShown && Form.Visible)
            {
                Form.Hide();
            }
        }
    }

    /// <summary>
    /// A stand-in kept in the layout for a window (or a group of related windows) where it
    /// stands in its other state: in a floating form while it is docked, or where it was docked
    /// while it floats. It takes no room; the window takes its place when it comes back.
    /// </summary>
    public class DockStateControllerWrapper : DockControllerBase
    {
        private DockHostController internalControl;
        private ArrayList dockRelationControllers = new ArrayList();
        private Hashtable relations = new Hashtable();
        private Size controlSize = Size.Empty;

        public DockStateControllerWrapper(DockingManager manager, DockHostController controller)
            : base(manager, null)
        {
            internalControl = controller;
            if (controller != null)
            {
                DICurrent = new DockInfo(controller.DICurrent);
            }
        }

        /// <summary>Gets or sets the window the stand-in is kept for.</summary>
        public DockHostController InternalControl
        {
            get { return internalControl; }
            set { internalControl = value; }
        }

        /// <summary>Gets or sets the windows that come back to the stand-in together.</summary>
        public ArrayList DockRelationControllers
        {
            get { return dockRelationControllers; }
            set { dockRelationControllers = value ?? new ArrayList(); }
        }

        /// <summary>Gets or sets where each related window stands, by unique name.</summary>
        public Hashtable Relations
        {
            get { return relations; }
            set { relations = value ?? new Hashtable(); }
        }

        /// <summary>Gets or sets the size the window takes when it comes back.</summary>
        public Size ControlSize
        {
            get { return controlSize; }
            set { controlSize = value; }
        }

        internal override bool IsShown
        {
            get { return false; }
        }

        /// <summary>
        /// Gives the stand-in the size the window is to take.
        /// </summary>
        public void RefreshSize()
        {
            if (controlSize != Size.Empty)
            {
                LayoutRect = new Rectangle(LayoutRect.Location, controlSize);
            }
        }

        /// <summary>
        /// Puts the window in the stand-in's place, with its size, and drops the stand-in.
        /// </summary>
        internal void ReplaceBy(DockHostController controller)
        {
            DockControllerBase parent = ParentController;
            if (parent == null)
            {
                return;
            }
            if (controller.ParentController != null)
            {
                controller.ParentController.RemoveChild(controller);
            }
            if (controlSize != Size.Empty)
            {
                controller.LayoutRect = new Rectangle(Point.Empty, controlSize);
            }
            parent.ReplaceChild(this, controller);
            foreach (object related in dockRelationControllers)
            {
                DockStateControllerBase state = related as DockStateControllerBase;
                if (state != null)
                {
                    if (state.InternalDockWrapper == this)
                    {
                        state.InternalDockWrapper = null;
                    }
                    if (state.InternalFloatWrapper == this)
                    {
                        state.InternalFloatWrapper = null;
                    }
                }
            }
        }
    }
}
