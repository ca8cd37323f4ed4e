using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The frame of a docking window: its border and caption, painted by the manager's renderer,
    /// around the docked control. The caption carries the window's label, a pin button (docked
    /// windows of the host form: auto-hide, or dock again) and a close button. A drag of the
    /// caption floats the window (in the Office 2016 looks, it shows the dock hints: dropped on
    /// a hint, the window docks there), a double click takes it to its other state.
    /// </summary>
    [ToolboxItem(false)]
    public class DockHost : Panel
    {
        /// <summary>The controller of the window.</summary>
        internal DockHostController dcInternal;

        private Rectangle dragRectangle = Rectangle.Empty;
        private int hotButton = -1;
        private int pushedButton = -1;
        private Point dragStart = Point.Empty;
        private bool dragging;
        private bool following;
        private Point followOffset;
        private FollowFilter followFilter;
        private DragControl dragHints;
        private DockHostController hintTarget;

        internal DockHost(DockHostController controller)
        {
            dcInternal = controller;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>Gets the controller of the window.</summary>
        [Browsable(false)]
        public DockHostController InternalController
        {
            get { return dcInternal; }
        }

        /// <summary>
        /// Gets or sets the bounds the window takes when it floats after a drag.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Rectangle DragRectangle
        {
            get { return dragRectangle; }
            set { dragRectangle = value; }
        }

        /// <summary>Gets whether the caption shows.</summary>
        internal bool CaptionVisible
        {
            get { return !dcInternal.HideCaption; }
        }

        /// <summary>Gets the bounds of the close button on the caption.</summary>
        public Rectangle CloseButtonBounds
        {
            get { return ButtonBounds(CaptionButtonType.Close); }
        }

        /// <summary>Gets the bounds of the pin button on the caption.</summary>
        public Rectangle AutoHideButtonBounds
        {
            get { return ButtonBounds(CaptionButtonType.AutoHide); }
        }

        private Rectangle ButtonBounds(CaptionButtonType type)
        {
            CustomRenderer renderer = Arrange();
            foreach (CaptionButton button in renderer.Layout.Table.Buttons)
            {
                if (button.Type == type)
                {
                    return button.Bounds;
                }
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// What the renderer paints the window with now.
        /// </summary>
        private PaintDockControlArgs GetPaintArgs()
        {
            DockingManager manager = dcInternal.DockingManager;
            PaintDockControlArgs args = new PaintDockControlArgs();
            args.Floating = dcInternal.Floating;
            args.AutoHidden = dcInternal.AutoHideMode;
            args.Caption = new CaptionPaintInfo
            {
                Enabled = CaptionVisible,
                Text = dcInternal.DockLabel,
                Font = manager.DockedCaptionFont,
                TextAlignment = DockLabelAlignmentStyle.Left,
                CaptionState = ContainsFocus ? CaptionState.Active : CaptionState.InActive
            };
            args.CaptionButtons.Add(CaptionButtonType.Close);
            if (!args.Floating && dcInternal.ToplevelController is HostFormController)
            {
                args.CaptionButtons.Add(CaptionButtonType.AutoHide);
            }
            args.ProvideGraphicsItemsArgs = manager.GetGraphicsItems(dcInternal.Control);
            return args;
        }

        /// <summary>
        /// Lays the window's parts out in the renderer for the bounds the window has.
        /// </summary>
        private CustomRenderer Arrange()
        {
            CustomRenderer renderer = dcInternal.DockingManager.DockRenderer;
            renderer.RefreshPaintInfo(ClientRectangle, GetPaintArgs());
            return renderer;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            CustomRenderer renderer = Arrange();
            Rectangle client = renderer.Layout.ClientBounds;
            Padding padding = new Padding(client.Left, client.Top, Math.Max(0, Width - client.Right), Math.Max(0, Height - client.Bottom));
            if (padding != Padding)
            {
                Padding = padding;
            }
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            CustomRenderer renderer = dcInternal.DockingManager.DockRenderer;
            renderer.Layout.ActiveButtonIndex = hotButton;
            renderer.Layout.PushedButtonIndex = pushedButton;
            renderer.PaintDockedControl(e.Graphics, ClientRectangle, GetPaintArgs());
        }

        #region Mouse

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || !CaptionVisible)
            {
                return;
            }
            CustomRenderer renderer = Arrange();
            int button = renderer.ButtonHitTest(e.Location);
            if (button >= 0)
            {
                pushedButton = button;
                Invalidate();
            }
            else if (renderer.Layout.CaptionBounds.Contains(e.Location))
            {
                dragStart = e.Location;
                dragging = true;
                if (dcInternal.Control.CanFocus)
                {
                    dcInternal.Control.Focus();
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int hot = CaptionVisible ? Arrange().ButtonHitTest(e.Location) : -1;
            if (hot != hotButton)
            {
                hotButton = hot;
                Invalidate();
            }
            if (dragHints != null)
            {
                TrackDockHints(Control.MousePosition);
            }
            else if (following && e.Button == MouseButtons.Left)
            {
                Follow();
            }
            else if (following)
            {
                // The button was released where the window did not see it.
                StopFollowing();
            }
            else if (dragging && e.Button == MouseButtons.Left)
            {
                Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - dragStart.X) > drag.Width || Math.Abs(e.Y - dragStart.Y) > drag.Height)
                {
                    dragging = false;
                    DockingManager manager = dcInternal.DockingManager;
                    if (manager.RendererOffice2016 != null && manager.HostControl != null && !dcInternal.AutoHideMode)
                    {
                        ShowDockHints(manager.RendererOffice2016.DragproviderStyle);
                        TrackDockHints(Control.MousePosition);
                    }
                    else if (!manager.DisallowFloating)
                    {
                        // Floated, the window follows the mouse until the button is released.
                        Point screen = Control.MousePosition;
                        FloatAt(screen);
                        Form form = FindForm();
                        if (dcInternal.Floating && form != null)
                        {
                            following = true;
                            followOffset = new Point(screen.X - form.Left, screen.Y - form.Top);
                            Capture = true;
                            followFilter = new FollowFilter(this);
                            Application.AddMessageFilter(followFilter);
                        }
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
            if (following)
            {
                Follow();
                StopFollowing();
                return;
            }
            if (dragHints != null)
            {
                DropOnDockHint(Control.MousePosition);
                return;
            }
            int pushed = pushedButton;
            pushedButton = -1;
            if (pushed < 0)
            {
                return;
            }
            Invalidate();
            CustomRenderer renderer = Arrange();
            if (e.Button != MouseButtons.Left || renderer.ButtonHitTest(e.Location) != pushed)
            {
                return;
            }
            CaptionButton button = (CaptionButton)renderer.Layout.Table.Buttons[pushed];
            if (button.Type == CaptionButtonType.Close)
            {
                dcInternal.DockingManager.SetDockVisibility(dcInternal.Control, false);
            }
            else
            {
                dcInternal.ToggleAutoHideMode();
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotButton >= 0)
            {
                hotButton = -1;
                Invalidate();
            }
        }

        protected override void OnMouseCaptureChanged(EventArgs e)
        {
            base.OnMouseCaptureChanged(e);
            if (following && !Capture)
            {
                // Moving the window into its floating form takes the capture away (mono): the
                // window takes it back and goes on following the mouse.
                Capture = true;
            }
            if (dragHints != null && !Capture)
            {
                // The button is up: the drag ends where the mouse is; else it was taken away.
                if ((Control.MouseButtons & MouseButtons.Left) == 0)
                {
                    DropOnDockHint(Control.MousePosition);
                }
                else
                {
                    HideDockHints();
                }
            }
        }

        /// <summary>
        /// Moves the floated window with the pointer. It takes the pointer's own screen position:
        /// under the capture, mono gives an event's point in another window's terms once the
        /// window has moved.
        /// </summary>
        private void Follow()
        {
            Point screen = Control.MousePosition;
            FindForm().Location = new Point(screen.X - followOffset.X, screen.Y - followOffset.Y);
        }

        private void StopFollowing()
        {
            following = false;
            Application.RemoveMessageFilter(followFilter);
            Capture = false;
        }

        /// <summary>
        /// While the window follows the pointer: mono sends the moves over the floating form's
        /// own caption to the form, and the release there as a non-client message.
        /// </summary>
        private class FollowFilter : IMessageFilter
        {
            private const int WM_NCMOUSEMOVE = 0xA0, WM_NCLBUTTONUP = 0xA2;
            private readonly DockHost host;

            public FollowFilter(DockHost host)
            {
                this.host = host;
            }

            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg == WM_NCMOUSEMOVE || m.Msg == WM_NCLBUTTONUP)
                {
                    host.Follow();
                }
                if (m.Msg == WM_NCLBUTTONUP)
                {
                    host.StopFollowing();
                }
                return false;
            }
        }

        #region Dock hints

        /// <summary>Gets the dock hints shown while the window is dragged, null when none show.</summary>
        internal DragControl DockHints
        {
            get { return dragHints; }
        }

        /// <summary>
        /// Shows the edge hints of the host form, in the look given, when the drag starts.
        /// </summary>
        private void ShowDockHints(DragProviderStyle style)
        {
            DockingManager manager = dcInternal.DockingManager;
            manager.FireDragFeedbackEvent("DragFeedbackStart");
            dragHints = DragControl.Create(style, manager);
            Control host = manager.HostControl;
            PreviewDockHintsEventArgs args = new PreviewDockHintsEventArgs(dcInternal.Control, host, DockAbility.Left | DockAbility.Top | DockAbility.Right | DockAbility.Bottom, true);
            manager.OnPreviewDockHints(args);
            if (args.DockAbility != DockAbility.None)
            {
                dragHints.ShowOuter(host.RectangleToScreen(host.ClientRectangle));
            }
            Capture = true;
        }

        /// <summary>
        /// Follows the mouse (the pointer's own screen position: under the capture mono gives
        /// a point left of the window with y = -1): the cross of inner hints stands over the
        /// docked window under it, and the hint under it lights up.
        /// </summary>
        private void TrackDockHints(Point screen)
        {
            DockingManager manager = dcInternal.DockingManager;
            DockHostController target = null;
            foreach (Control ctrl in manager.Controls)
            {
                DockHostController controller = manager.GetController(ctrl);
                DockHost host = controller != null ? controller.DockHost : null;
                if (controller != null && controller != dcInternal && host != null && host.Visible && !controller.AutoHideMode
                    && host.RectangleToScreen(host.ClientRectangle).Contains(screen))
                {
                    target = controller;
                    break;
                }
            }
            if (target != hintTarget)
            {
                hintTarget = target;
                if (target == null)
                {
                    dragHints.ShowInner(Rectangle.Empty, DockAbility.None);
                }
                else
                {
                    DockAbility ability = DockAbility.Left | DockAbility.Top | DockAbility.Right | DockAbility.Bottom | DockAbility.Tabbed;
                    if (manager.EnableDocumentMode)
                    {
                        ability |= DockAbility.DocumentLeft | DockAbility.DocumentTop | DockAbility.DocumentRight | DockAbility.DocumentBottom;
                    }
                    PreviewDockHintsEventArgs args = new PreviewDockHintsEventArgs(dcInternal.Control, target.Control, ability, false);
                    manager.OnPreviewDockHints(args);
                    dragHints.ShowInner(target.DockHost.RectangleToScreen(target.DockHost.ClientRectangle), args.DockAbility);
                }
            }
            dragHints.ProcessMouseMove(screen);
        }

        /// <summary>
        /// Ends the drag at the screen point: on an edge hint the window docks at that edge of
        /// the host form, on an inner hint beside (or as a tab of) the window under it; off the
        /// hints it floats there.
        /// </summary>
        private void DropOnDockHint(Point screen)
        {
            dragHints.ProcessMouseMove(screen);
            DragTarget target = dragHints.CurrentTarget;
            DockHostController over = hintTarget;
            HideDockHints();
            DockingManager manager = dcInternal.DockingManager;
            Control ctrl = dcInternal.Control;
            DockingStyle style = DockingStyle.None;
            switch (target)
            {
                case DragTarget.OuterLeft: case DragTarget.InnerLeft: case DragTarget.DocumentLeft: style = DockingStyle.Left; break;
                case DragTarget.OuterTop: case DragTarget.InnerTop: case DragTarget.DocumentTop: style = DockingStyle.Top; break;
                case DragTarget.OuterRight: case DragTarget.InnerRight: case DragTarget.DocumentRight: style = DockingStyle.Right; break;
                case DragTarget.OuterBottom: case DragTarget.InnerBottom: case DragTarget.DocumentBottom: style = DockingStyle.Bottom; break;
                case DragTarget.InnerTab: style = DockingStyle.Tabbed; break;
            }
            bool outer = target >= DragTarget.OuterLeft;
            if (style != DockingStyle.None && (outer || over != null))
            {
                // Docked across its former direction (a bottom window on the left hint), the
                // window takes the width or height it floats with rather than its long side.
                bool vertical = style == DockingStyle.Top || style == DockingStyle.Bottom;
                DockingStyle before = dcInternal.DICurrent.dStyle;
                bool across = vertical != (before == DockingStyle.Top || before == DockingStyle.Bottom);
                Size floating = dcInternal.FloatingSize;
                int size = vertical ? (across ? floating.Height : Height) : (across ? floating.Width : Width);
                manager.DockControl(ctrl, outer ? manager.HostControl : over.Control, style, size);
            }
            else if (!manager.DisallowFloating)
            {
                FloatAt(screen);
            }
        }

        /// <summary>
        /// Floats the window (with the size of its drag rectangle, else its floating size) so
        /// that the caption point it was picked up by lies under the screen point given.
        /// </summary>
        private void FloatAt(Point screen)
        {
            Size size = dragRectangle.Width > 0 ? dragRectangle.Size : dcInternal.FloatingSize;
            dcInternal.DockingManager.FloatControl(dcInternal.Control, new Rectangle(screen.X - dragStart.X, screen.Y - dragStart.Y, size.Width, size.Height));
        }

        private void HideDockHints()
        {
            DragControl hints = dragHints;
            dragHints = null;
            hintTarget = null;
            if (Capture)
            {
                Capture = false;
            }
            hints.HideAll();
            hints.Dispose();
            dcInternal.DockingManager.FireDragFeedbackEvent("DragFeedbackStop");
        }

        #endregion

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            dragging = false;
            if (e.Button != MouseButtons.Left || !CaptionVisible || dcInternal.AutoHideMode || dcInternal.DockingManager.DisallowFloating)
            {
                return;
            }
            CustomRenderer renderer = Arrange();
            if (renderer.Layout.CaptionBounds.Contains(e.Location) && renderer.ButtonHitTest(e.Location) < 0)
            {
                if (dcInternal.DIPrevious.DP != DockingPosition.None)
                {
                    dcInternal.DIPrevious = new DockInfo();
                }
                dcInternal.InvokePrevDockFloatTransition(true);
            }
        }

        #endregion

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new Accessibility.DockHostAccessibility(this);
        }
    }

    /// <summary>
    /// The form docking windows float in; a double click on its caption docks its window again
    /// where it stood, and closing it hides its windows.
    /// </summary>
    [ToolboxItem(false)]
    public class FloatingForm : Form
    {
        /// <summary>The controller of the form's layout.</summary>
        internal FloatingFormController dcInternal;

        private readonly DockingManager dockingManager;
        private DockStateControllerBase formOwner;

        internal FloatingForm(DockingManager manager)
        {
            dockingManager = manager;
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            MinimizeBox = false;
            MaximizeBox = false;
        }

        /// <summary>Gets the controller of the form's layout.</summary>
        [Browsable(false)]
        public DockControllerBase InternalController
        {
            get { return dcInternal; }
        }

        /// <summary>Gets or sets the window or group the form was shared for.</summary>
        [Browsable(false)]
        public DockStateControllerBase FormOwner
        {
            get { return formOwner; }
            set { formOwner = value; }
        }

        /// <summary>
        /// Closes the form for good once its windows have left it.
        /// </summary>
        public void Disable()
        {
            dockingManager.alFFControllers.Remove(dcInternal);
            Hide();
            Dispose();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (e.CloseReason == CloseReason.UserClosing && !dockingManager.IsDisposing && !IsDisposed)
            {
                e.Cancel = true;
                foreach (DockHostController controller in dcInternal.HostControllers())
                {
                    if (controller.DockVisibility)
                    {
                        dockingManager.SetDockVisibility(controller.Control, false);
                    }
                }
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_NCLBUTTONDBLCLK = 0x00A3;
            if (m.Msg == WM_NCLBUTTONDBLCLK && dcInternal != null)
            {
                DockHostController only = dcInternal.dcChild as DockHostController;
                if (only != null && !only.FloatOnly)
                {
                    only.InvokePrevDockFloatTransition(true);
                }
                return;
            }
            base.WndProc(ref m);
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new Accessibility.FloatingFormAccessibility(this);
        }
    }

    /// <summary>
    /// The splitter on the inner side of a docked window or group: a drag sizes it (unless the
    /// manager freezes resizing), telling the drag-feedback events when the manager asks.
    /// </summary>
    [ToolboxItem(false)]
    public class DragSplitter : Splitter
    {
        /// <summary>The controller the splitter sizes.</summary>
        internal DockControllerBase dcInternal;

        private int splitterWidth = 4;

        internal DragSplitter(DockControllerBase controller)
        {
            dcInternal = controller;
            MinSize = ControllerSizeCalculator.MinimumSize;
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>Gets or sets the thickness of the splitter.</summary>
        internal int SplitterWidth
        {
            get { return splitterWidth; }
            set
            {
                splitterWidth = value;
                ApplyWidth();
            }
        }

        private void ApplyWidth()
        {
            if (Dock == DockStyle.Left || Dock == DockStyle.Right)
            {
                Width = splitterWidth;
            }
            else if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
            {
                Height = splitterWidth;
            }
        }

        protected override void OnDockChanged(EventArgs e)
        {
            base.OnDockChanged(e);
            ApplyWidth();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            DockingManager manager = dcInternal.DockingManager;
            if (manager.FreezeResizing)
            {
                return;
            }
            if (manager.DragFeedbackEventsOnSplitters && e.Button == MouseButtons.Left)
            {
                manager.FireDragFeedbackEvent("DragFeedbackStart");
            }
            base.OnMouseDown(e);
        }

        protected override void OnSplitterMoved(SplitterEventArgs sevent)
        {
            base.OnSplitterMoved(sevent);
            DockingManager manager = dcInternal.DockingManager;
            if (manager.DragFeedbackEventsOnSplitters)
            {
                manager.FireDragFeedbackEvent("DragFeedbackStop");
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Orientation orientation = Dock == DockStyle.Left || Dock == DockStyle.Right ? Orientation.Vertical : Orientation.Horizontal;
            dcInternal.DockingManager.DockRenderer.PaintSplitter(e.Graphics, ClientRectangle, orientation);
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new Accessibility.DragSplitterAccessibility(this);
        }
    }

    /// <summary>
    /// The MDI child form a docking window is shown in while it is an MDI child of the host form.
    /// </summary>
    [ToolboxItem(false)]
    public class DockingWrapperForm : Form
    {
        /// <summary>The control the form shows.</summary>
        internal Control ctrlChildRef;

        internal DockingWrapperForm(Control child)
        {
            ctrlChildRef = child;
            if (child.Parent != null)
            {
                child.Parent.Controls.Remove(child);
            }
            child.Dock = DockStyle.Fill;
            Controls.Add(child);
        }
    }
}
