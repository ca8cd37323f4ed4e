using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// One docking window: its control in a frame (<see cref="DockHost"/>) with a caption, where
    /// it stands now (<see cref="DockControllerBase.DICurrent"/>) and where it stood in its other
    /// state, docked or floating (<see cref="DIPrevious"/>), whether it shows, is auto-hidden, or
    /// is an MDI child of the host form, and the tab it has in a tab group.
    /// </summary>
    [ToolboxItem(false)]
    public class DockHostController : DockStateControllerBase
    {
        #region Fields

        /// <summary>The control of the window; null once docking was taken away.</summary>
        internal Control ctrlReference;

        /// <summary>Whether the window is an MDI child of the host form.</summary>
        internal bool bInMDIMode;

        private DockInfo diPrevious = new DockInfo();
        private bool dockVisibility = true;
        private bool floatOnly;
        private bool autoHideMode;
        private string dockLabel;
        private string uniqueName;
        private DockTabPage dockTab;
        private ArrayList floatDCRList = new ArrayList();
        private ArrayList dockDCRList = new ArrayList();
        private Size floatingSize;
        private DockingWrapperForm mdiForm;

        #endregion

        internal DockHostController(DockingManager manager, Control control)
            : base(manager, null)
        {
            ctrlReference = control;
            dockLabel = control.Text;
            uniqueName = control.Name;
            hostControl = new DockHost(this) { Name = control.Name + "DockHost" };
            floatingSize = new Size(System.Math.Max(control.Width, 200), System.Math.Max(control.Height, 150) + manager.CaptionHeight);
        }

        #region Properties

        /// <summary>Gets the control of the window.</summary>
        public Control Control
        {
            get { return ctrlReference; }
        }

        /// <summary>Gets the frame of the window.</summary>
        internal DockHost DockHost
        {
            get { return (DockHost)hostControl; }
        }

        /// <summary>Gets the form the window floats in; null while it is docked.</summary>
        public FloatingForm FloatingForm
        {
            get
            {
                FloatingFormController top = ToplevelController as FloatingFormController;
                return top != null ? top.Form : null;
            }
        }

        /// <summary>Gets or sets where the window stood in its other state.</summary>
        public DockInfo DIPrevious
        {
            get { return diPrevious; }
            set { diPrevious = value ?? new DockInfo(); }
        }

        /// <summary>Gets or sets whether the window shows.</summary>
        public bool DockVisibility
        {
            get { return dockVisibility; }
            set { dockVisibility = value; }
        }

        /// <summary>Gets or sets whether the window only floats.</summary>
        public bool FloatOnly
        {
            get { return floatOnly; }
            set { floatOnly = value; }
        }

        /// <summary>Gets whether the window is auto-hidden at an edge of the host form.</summary>
        public bool AutoHideMode
        {
            get { return autoHideMode; }
        }

        /// <summary>Gets or sets the unique name the window is known by in a saved layout.</summary>
        public string UniqueName
        {
            get { return uniqueName; }
            set { uniqueName = value; }
        }

        /// <summary>Gets or sets the label on the window's caption and tab.</summary>
        public string DockLabel
        {
            get { return dockLabel; }
            set
            {
                dockLabel = value;
                hostControl.Invalidate();
                if (dockTab != null)
                {
                    dockTab.Text = value;
                }
                if (mdiForm != null)
                {
                    mdiForm.Text = value;
                }
                FloatingFormController top = ToplevelController as FloatingFormController;
                if (top != null)
                {
                    top.RefreshFormCaption();
                }
            }
        }

        /// <summary>Gets or sets the tab of the window in its tab group.</summary>
        public DockTabPage DockTab
        {
            get { return dockTab; }
            set { dockTab = value; }
        }

        /// <summary>Gets or sets the relations of the window's floating state.</summary>
        public ArrayList FloatDCRList
        {
            get { return floatDCRList; }
            set { floatDCRList = value ?? new ArrayList(); }
        }

        /// <summary>Gets or sets the relations of the window's docked state.</summary>
        public ArrayList DockDCRList
        {
            get { return dockDCRList; }
            set { dockDCRList = value ?? new ArrayList(); }
        }

        /// <summary>
        /// Gets the edge of the host form the window stands at: its own, or that of the group it
        /// fills.
        /// </summary>
        public DockingStyle DockEdge
        {
            get
            {
                if (ParentController is DockTabController)
                {
                    return DockingStyle.Tabbed;
                }
                DockControllerBase node = this;
                while (node.DICurrent.dStyle == DockingStyle.Fill && node.ParentController is SizingController)
                {
                    node = node.ParentController;
                }
                return node.DICurrent.dStyle;
            }
        }

        /// <summary>
        /// Gets whether the window's caption is hidden: captions are off, or the floating form it
        /// fills alone shows its label (unless floating windows keep their buttons).
        /// </summary>
        public bool HideCaption
        {
            get { return (ParentController is FloatingFormController && !dockingManager.ShowCustomButtonsInFloating) || !dockingManager.ShowCaption; }
        }

        /// <summary>Gets or sets the size the window floats with.</summary>
        internal Size FloatingSize
        {
            get { return floatingSize; }
            set { floatingSize = value; }
        }

        internal override bool IsShown
        {
            get { return dockVisibility && !autoHideMode && !bInMDIMode; }
        }

        internal override bool InLayout
        {
            get { return !autoHideMode && !bInMDIMode && !(ParentController is DockTabController); }
        }

        #endregion

        #region Docking and floating

        /// <summary>
        /// Makes the window a tab of this one's tab group (a group is made when this window has
        /// none), at the tab index its <see cref="DockControllerBase.DINew"/> names.
        /// </summary>
        public void InvokeTabbedDocking(DockHostController other)
        {
            if (other == this)
            {
                return;
            }
            dockingManager.LeaveParent(other);
            DockTabController group = ParentController as DockTabController;
            if (group == null)
            {
                DockControllerBase parent = ParentController;
                group = new DockTabController(dockingManager);
                if (parent != null)
                {
                    parent.ReplaceChild(this, group);
                }
                group.AddChild(this, DockingStyle.Tabbed);
            }
            group.InsertChild(other, other.DINew.nDockIndex, DockingStyle.Tabbed);
            group.TabControl.SelectedIndex = group.IndexOf(other);
            dockingManager.OnDockStateChanged(new DockStateChangeEventArgs(other.Control, DockingStyle.Tabbed, Floating));
        }

        /// <summary>
        /// Keeps the window's size inside the room the group given has in its direction.
        /// </summary>
        public void PerformSizeCorrection(SizingController parent)
        {
            if (parent == null)
            {
                return;
            }
            Rectangle room = parent.LayoutRect;
            DockingStyle style = DICurrent.dStyle;
            if (style == DockingStyle.Left || style == DockingStyle.Right)
            {
                SetDockSize(style, dockingManager.ControllerSizeCalculator.FitSize(LayoutRect.Width, room.Width));
            }
            else if (style == DockingStyle.Top || style == DockingStyle.Bottom)
            {
                SetDockSize(style, dockingManager.ControllerSizeCalculator.FitSize(LayoutRect.Height, room.Height));
            }
        }

        /// <summary>
        /// Leaves the floating state: the form's bounds are kept as the floating place to come
        /// back to, and the form hides. The caller takes the window out of it.
        /// </summary>
        public void ExitFloatingFrame()
        {
            FloatingForm form = FloatingForm;
            if (form == null)
            {
                return;
            }
            DockInfo floatPlace = new DockInfo();
            floatPlace.rcDockArea = form.Bounds;
            diPrevious = floatPlace;
            floatingSize = form.Size;
            if (form.dcInternal.dcChild == this)
            {
                form.Hide();
            }
        }

        /// <summary>
        /// Floats the window in a form of its own at the screen point given; it shows when asked
        /// and the window is visible.
        /// </summary>
        public FloatingForm CreateFloatingFrame(Point location, bool show)
        {
            dockingManager.LeaveParent(this);
            FloatingForm form = null;
            if (InternalFloatWrapper != null && InternalFloatWrapper.ParentController != null)
            {
                FloatingFormController shared = InternalFloatWrapper.ToplevelController as FloatingFormController;
                InternalFloatWrapper.ReplaceBy(this);
                if (shared != null)
                {
                    form = shared.Form;
                }
            }
            if (form == null)
            {
                form = new FloatingForm(dockingManager);
                FloatingFormController controller = new FloatingFormController(dockingManager, form);
                dockingManager.alFFControllers.Add(controller);
                form.Bounds = new Rectangle(location, floatingSize);
                controller.AddChild(this, DockingStyle.Fill);
                if (dockingManager.FreezeResizing)
                {
                    form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                }
            }
            if (show && dockVisibility)
            {
                dockingManager.ShowFloatingForm(form);
            }
            return form;
        }

        /// <summary>
        /// Takes the window to the state its <see cref="DIPrevious"/> holds: docked where it stood
        /// (a dock position), or floating at its bounds (none); the state it leaves is kept as the
        /// previous one. A floating form made shows when asked.
        /// </summary>
        public void InvokePrevDockFloatTransition(bool show)
        {
            DockInfo target = diPrevious;
            if (target.DP == DockingPosition.None)
            {
                Rectangle bounds = target.rcDockArea;
                if (bounds.Width <= 0 || bounds.Height <= 0)
                {
                    Point origin = hostControl.IsHandleCreated ? hostControl.PointToScreen(Point.Empty) : Point.Empty;
                    bounds = DockHost.DragRectangle.Width > 0 ? DockHost.DragRectangle : new Rectangle(origin, floatingSize);
                }
                dockingManager.UndockFromController(this);
                if (ParentController != null)
                {
                    DockControllerBase parent = ParentController;
                    parent.RemoveChild(this);
                    parent.Refresh();
                }
                floatingSize = bounds.Size;
                CreateFloatingFrame(bounds.Location, show);
                dockingManager.OnDockStateChanged(new DockStateChangeEventArgs(ctrlReference, diPrevious.dStyle, true));
            }
            else
            {
                if (floatOnly)
                {
                    return;
                }
                FloatingFormController form = ToplevelController as FloatingFormController;
                if (form != null)
                {
                    ExitFloatingFrame();
                    ParentController.RemoveChild(this);
                    form.Refresh();
                }
                else
                {
                    dockingManager.UndockFromController(this);
                }
                dockingManager.DockInPlace(this, target);
            }
        }

        /// <summary>
        /// Hides the window at its edge of the host form, behind a tab of the auto-hide strip
        /// there, or brings it back into its place.
        /// </summary>
        public void ToggleAutoHideMode()
        {
            HostFormController hostForm = dockingManager.dcHostForm;
            if (hostForm == null)
            {
                return;
            }
            if (!autoHideMode)
            {
                if (Floating || ParentController == null)
                {
                    return;
                }
                DockingStyle edge = HostEdge();
                DINew.SetStyle(edge);
                autoHideMode = true;
                HideFrame();
                dockingManager.alautohide.Add(this);
                if (ParentController is DockTabController)
                {
                    ParentController.AdjustLayout();
                }
                hostForm.GetAHTabControl(edge).AddController(this);
            }
            else
            {
                hostForm.GetAHTabControl(DINew.dStyle).RemoveController(this);
                autoHideMode = false;
                dockingManager.alautohide.Remove(this);
            }
            ToplevelController.AdjustLayout();
            DockHost.Invalidate();
        }

        /// <summary>
        /// Hides the frame and splitter where the window stood: it shows elsewhere now.
        /// </summary>
        private void HideFrame()
        {
            hostControl.Visible = false;
            if (HasSplitter)
            {
                Splitter.Visible = false;
            }
        }

        /// <summary>
        /// The edge of the host form the window's top group stands at (left for a filling one).
        /// </summary>
        private DockingStyle HostEdge()
        {
            DockControllerBase node = this;
            while (node.ParentController != null && !(node.ParentController is HostFormController))
            {
                node = node.ParentController;
            }
            DockingStyle style = node.DICurrent.dStyle;
            return style == DockingStyle.Left || style == DockingStyle.Right || style == DockingStyle.Top || style == DockingStyle.Bottom ? style : DockingStyle.Left;
        }

        /// <summary>
        /// Makes the window an MDI child of the host form, or takes it back into its frame.
        /// </summary>
        internal void SetMDIMode(bool mdi, Form mdiParent)
        {
            if (mdi && !bInMDIMode && mdiParent != null && mdiParent.IsMdiContainer)
            {
                mdiForm = new DockingWrapperForm(ctrlReference) { Text = dockLabel, MdiParent = mdiParent };
                bInMDIMode = true;
                HideFrame();
                mdiForm.Show();
            }
            else if (!mdi && bInMDIMode)
            {
                bInMDIMode = false;
                if (mdiForm != null)
                {
                    mdiForm.Controls.Remove(ctrlReference);
                    DockHost.Controls.Add(ctrlReference);
                    ctrlReference.Dock = System.Windows.Forms.DockStyle.Fill;
                    mdiForm.Dispose();
                    mdiForm = null;
                }
            }
        }

        #endregion
    }
}
