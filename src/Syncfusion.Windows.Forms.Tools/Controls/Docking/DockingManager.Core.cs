using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Renderers;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The docking of the manager's windows, on the layout of controllers
    /// (<see cref="DockControllerBase"/>): a control given docking gets a frame
    /// (<see cref="DockHost"/>) with a caption; the frame docks at an edge of the host control or
    /// beside another window, with a splitter to size it, joins another window as a tab, floats
    /// in its own form (<see cref="FloatingForm"/>), hides behind an auto-hide strip, and hides
    /// when closed. The designer's extender properties (EnableDocking, DockLabel), the look
    /// (VisualStyle, caption fonts and colours) and initialization are here too.
    /// </summary>
    [ProvideProperty("EnableDocking", typeof(Control))]
    [ProvideProperty("DockLabel", typeof(Control))]
    public partial class DockingManager
    {
        #region Fields

        private ContainerControl hostControl;
        private readonly Dictionary<Control, DockHostController> dockControllers = new Dictionary<Control, DockHostController>();
        private bool initializing;
        private bool disposing;

        /// <summary>The layout of the host form.</summary>
        internal HostFormController dcHostForm;

        /// <summary>The controls given docking.</summary>
        internal ArrayList alEnableDocking = new ArrayList();

        /// <summary>The windows of the manager.</summary>
        internal ArrayList alDockAreaControllers = new ArrayList();

        /// <summary>The floating forms.</summary>
        internal ArrayList alFFControllers = new ArrayList();

        /// <summary>The auto-hidden windows.</summary>
        internal ArrayList alautohide = new ArrayList();

        /// <summary>Whether a saved layout is being read back.</summary>
        internal bool m_bLoadingDockState;

        private readonly ControllerSizeCalculator sizeCalculator = new ControllerSizeCalculator();
        private bool bDockToFill;
        private bool bDisallowFloating;
        private bool bAutoHideActiveControl;
        private bool bMDIActivatedVisibility = true;
        private bool bHostActivatedVisibility = true;
        private bool bThemesEnabled;
        private bool bFreezeResizing;
        private bool bAllowTabsMoving = true;
        private bool m_ShowCaption = true;
        private bool m_FullCaptionsInAutoHideMode;
        private bool m_EnableAutoAdjustCaption = true;
        private bool m_DragFeedbackEventsOnSplitters = true;
        private bool reduceFlicker;
        private bool isDockable = true;
        private bool isFloatable = true;
        private bool accessibilityEnabled;
        private bool showCustomButtonsInFloating;
        private bool enableDocumentMode;
        private int nShowInterval = 400;
        internal int nHideInterval = 400;
        private int splitterWidth = 4;
        private int nDockTabHeight;
        private int nAutoHideTabHeight;
        private int captionHeight = SystemInformation.ToolWindowCaptionHeight;
        private float fpadX = 5f;
        private float scaleFactor = 1f;
        private DockingStyle dsDockFillAHBorder = DockingStyle.Fill;
        private DockBehavior m_dockbehavior = DockBehavior.VS2008;
        private readonly Font ftSysInfoMenuFont = SystemInformation.MenuFont;
        private Font ftDockTab;
        private Font ftAutoHideTab;
        private Font dockedcaptionfont;
        private Font m_CaptionTextFont;
        private Font activeCaptionFont;
        private Font inActiveCaptionFont;
        private Color m_DockTabForeColor = Color.Empty;
        private Color m_DockTabPanelBackColor = Color.Empty;
        private Color m_DockTabSeparatorColor = Color.Empty;
        private Color m_ActiveDockTabBackColor = Color.Empty;
        private Color m_DockTabBackColor = Color.Empty;
        private Color m_ActiveDockTabForeColor = Color.Empty;
        private Color m_AHTabForeColor = Color.Empty;
        private Color activeCaptionButtonForeColor = SystemColors.ActiveCaptionText;
        private Color inActiveCaptionButtonForeColor = SystemColors.ControlText;
        private Syncfusion.Drawing.BrushInfo activeCaptionBackground = new Syncfusion.Drawing.BrushInfo(SystemColors.ActiveCaption);
        private Syncfusion.Drawing.BrushInfo inActiveCaptionBackground = new Syncfusion.Drawing.BrushInfo(SystemColors.Control);
        private VisualStyle visualStyle = VisualStyle.Default;
        private Office2010Theme office2010Theme = Office2010Theme.Blue;
        private CustomRenderer dockRenderer = new CustomRenderer();
        private DockingManagerVisualStyle themeStyle;
        private readonly DocumentContainer documentContainer;

        /// <summary>How far a dragged window may come from an edge and still dock there.</summary>
        internal int MaxRedockFactor = 2;

        /// <summary>Whether the active caption font was set.</summary>
        internal bool isActiveCaptionFontChanged;

        /// <summary>Whether the inactive caption font was set.</summary>
        internal bool isInActiveCaptionFontChanged;

        #endregion

        public DockingManager()
        {
            nDockTabHeight = ftSysInfoMenuFont.Height + 8;
            nAutoHideTabHeight = ftSysInfoMenuFont.Height + 8;
            ftDockTab = ftSysInfoMenuFont;
            ftAutoHideTab = ftSysInfoMenuFont;
            dockedcaptionfont = ftSysInfoMenuFont;
            m_CaptionTextFont = ftSysInfoMenuFont;
            activeCaptionFont = ftSysInfoMenuFont;
            inActiveCaptionFont = ftSysInfoMenuFont;
            dockRenderer.CaptionHeight = captionHeight;
            documentContainer = new DocumentContainer(this);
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

        /// <summary>Occurs when a window has docked, floated or joined a tab group.</summary>
        public event DockStateChangeEventHandler DockStateChanged;

        /// <summary>Occurs before a window shows or hides; a handler may cancel it.</summary>
        public event DockVisibilityChangingEventHandler DockVisibilityChanging;

        /// <summary>Occurs when a window has shown or hidden.</summary>
        public event DockVisibilityChangedEventHandler DockVisibilityChanged;

        /// <summary>Occurs when a drag of a window or splitter starts.</summary>
        public event EventHandler DragFeedbackStart;

        /// <summary>Occurs when a drag of a window or splitter ends.</summary>
        public event EventHandler DragFeedbackStop;

        /// <summary>Occurs before a window's caption is painted: a handler may give its font and colours.</summary>
        public event ProvideGraphicsItemsEventHandler ProvideGraphicsItems;

        /// <summary>
        /// Occurs before the dock hints show over the host form (outer) or a window (inner): a
        /// handler may change the sides they offer.
        /// </summary>
        public event EventHandler<PreviewDockHintsEventArgs> PreviewDockHints;

        #endregion Events

        #region Host and windows

        /// <summary>
        /// Gets or sets the control (usually the form) the windows dock in.
        /// </summary>
        [DefaultValue(null)]
        public ContainerControl HostControl
        {
            get { return hostControl; }
            set
            {
                if (hostControl == value)
                {
                    return;
                }
                hostControl = value;
                dcHostForm = value != null ? new HostFormController(this, value) : null;
            }
        }

        /// <summary>
        /// Gets the controls that have docking.
        /// </summary>
        [Browsable(false)]
        public IEnumerable<Control> Controls
        {
            get { return dockControllers.Keys; }
        }

        /// <summary>Gets the document area of the host form.</summary>
        [Browsable(false)]
        public DocumentContainer DocumentContainer
        {
            get { return documentContainer; }
        }

        /// <summary>
        /// Gets or sets whether windows docked as tabs of the host form become its documents, in
        /// the document area that fills the form.
        /// </summary>
        [DefaultValue(false), Category("Behavior")]
        public bool EnableDocumentMode
        {
            get { return enableDocumentMode; }
            set
            {
                if (enableDocumentMode != value)
                {
                    enableDocumentMode = value;
                    UpdateControllers();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether a window floating alone in its form keeps its caption with its
        /// buttons.
        /// </summary>
        [DefaultValue(false), Category("Behavior")]
        public bool ShowCustomButtonsInFloating
        {
            get { return showCustomButtonsInFloating; }
            set
            {
                showCustomButtonsInFloating = value;
                UpdateControllers();
            }
        }

        internal bool IsDisposing
        {
            get { return disposing; }
        }

        /// <summary>Gets the calculator of the windows' sizes.</summary>
        internal ControllerSizeCalculator ControllerSizeCalculator
        {
            get { return sizeCalculator; }
        }

        #endregion

        #region Look

        /// <summary>
        /// Gets or sets the look of the windows: their captions, tabs and splitters.
        /// </summary>
        [DefaultValue(VisualStyle.Default), Category("Appearance")]
        public VisualStyle VisualStyle
        {
            get { return visualStyle; }
            set
            {
                if (visualStyle == value)
                {
                    return;
                }
                visualStyle = value;
                dockRenderer.Dispose();
                dockRenderer = (CustomRenderer)RendererOffice2016.GetColortable(value) ?? new CustomRenderer();
                dockRenderer.CaptionHeight = captionHeight;
                foreach (DockTabController group in AllTabGroups())
                {
                    DockTabControl tabs = group.TabControl;
                    tabs.TabStyle = tabs.GetRendererType();
                }
                UpdateControllers();
            }
        }

        /// <summary>
        /// Gets or sets the colour scheme of the Office 2010 look.
        /// </summary>
        [DefaultValue(Office2010Theme.Blue), Category("Appearance")]
        public Office2010Theme Office2010Theme
        {
            get { return office2010Theme; }
            set
            {
                office2010Theme = value;
                UpdateControllers();
            }
        }

        /// <summary>
        /// Gets the style of the windows in the visual-style themes.
        /// </summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DockingManagerVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new DockingManagerVisualStyle(this);
                }
                return themeStyle;
            }
        }

        /// <summary>Gets the renderer painting the windows.</summary>
        internal CustomRenderer DockRenderer
        {
            get { return dockRenderer; }
        }

        /// <summary>Gets the Office 2016 renderer, when the look is one of the Office 2016 ones.</summary>
        internal RendererOffice2016 RendererOffice2016
        {
            get { return dockRenderer as RendererOffice2016; }
        }

        /// <summary>
        /// Gets or sets the height of the windows' captions.
        /// </summary>
        [Category("Appearance-Caption")]
        public int CaptionHeight
        {
            get { return captionHeight; }
            set
            {
                captionHeight = value;
                dockRenderer.CaptionHeight = value;
                UpdateControllers();
            }
        }

        /// <summary>
        /// Gets or sets the caption font of the window holding the focus.
        /// </summary>
        [Category("Appearance-Caption")]
        public Font ActiveCaptionFont
        {
            get { return activeCaptionFont; }
            set
            {
                activeCaptionFont = value ?? ftSysInfoMenuFont;
                isActiveCaptionFontChanged = true;
                UpdateControllers();
            }
        }

        /// <summary>
        /// Gets or sets the caption font of the other windows.
        /// </summary>
        [Category("Appearance-Caption")]
        public Font InActiveCaptionFont
        {
            get { return inActiveCaptionFont; }
            set
            {
                inActiveCaptionFont = value ?? ftSysInfoMenuFont;
                isInActiveCaptionFontChanged = true;
                UpdateControllers();
            }
        }

        /// <summary>
        /// Gets or sets the caption background of the window holding the focus.
        /// </summary>
        [Category("Appearance-Caption")]
        public Syncfusion.Drawing.BrushInfo ActiveCaptionBackground
        {
            get { return activeCaptionBackground; }
            set
            {
                activeCaptionBackground = value ?? new Syncfusion.Drawing.BrushInfo(SystemColors.ActiveCaption);
                UpdateControllers();
            }
        }

        /// <summary>
        /// Gets or sets the caption background of the other windows.
        /// </summary>
        [Category("Appearance-Caption")]
        public Syncfusion.Drawing.BrushInfo InActiveCaptionBackground
        {
            get { return inActiveCaptionBackground; }
            set
            {
                inActiveCaptionBackground = value ?? new Syncfusion.Drawing.BrushInfo(SystemColors.Control);
                UpdateControllers();
            }
        }

        /// <summary>
        /// Gets or sets the colour of the caption buttons of the window holding the focus.
        /// </summary>
        [Category("Appearance-Caption")]
        public Color ActiveCaptionButtonForeColor
        {
            get { return activeCaptionButtonForeColor; }
            set
            {
                activeCaptionButtonForeColor = value;
                UpdateControllers();
            }
        }

        /// <summary>
        /// Gets or sets the colour of the caption buttons of the other windows.
        /// </summary>
        [Category("Appearance-Caption")]
        public Color InActiveCaptionButtonForeColor
        {
            get { return inActiveCaptionButtonForeColor; }
            set
            {
                inActiveCaptionButtonForeColor = value;
                UpdateControllers();
            }
        }

        /// <summary>
        /// Asks the application for the caption font and colours of the window's control.
        /// </summary>
        internal ProvideGraphicsItemsArgs GetGraphicsItems(Control control)
        {
            ProvideGraphicsItemsArgs args = new ProvideGraphicsItemsArgs(control);
            if (ProvideGraphicsItems != null)
            {
                ProvideGraphicsItems(this, args);
            }
            return args;
        }

        #endregion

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
        /// Gives the control docking: it docks at the left of the host with its width. Taking
        /// docking away puts the control back in the host as it was.
        /// </summary>
        public void SetEnableDocking(Control ctrl, bool enable)
        {
            if (enable)
            {
                if (!dockControllers.ContainsKey(ctrl))
                {
                    DockHostController controller = new DockHostController(this, ctrl);
                    dockControllers.Add(ctrl, controller);
                    alEnableDocking.Add(ctrl);
                    alDockAreaControllers.Add(controller);
                    if (ctrl.Parent != null)
                    {
                        ctrl.Parent.Controls.Remove(ctrl);
                    }
                    ctrl.Dock = System.Windows.Forms.DockStyle.Fill;
                    controller.HostControl.Controls.Add(ctrl);
                    DockControl(ctrl, hostControl, DockingStyle.Left, ctrl.Width);
                }
            }
            else
            {
                DockHostController controller;
                if (dockControllers.TryGetValue(ctrl, out controller))
                {
                    if (controller.AutoHideMode)
                    {
                        controller.ToggleAutoHideMode();
                    }
                    controller.SetMDIMode(false, null);
                    LeaveParent(controller);
                    controller.HostControl.Controls.Remove(ctrl);
                    dockControllers.Remove(ctrl);
                    alEnableDocking.Remove(ctrl);
                    alDockAreaControllers.Remove(controller);
                    controller.ctrlReference = null;
                    if (hostControl != null)
                    {
                        hostControl.Controls.Add(ctrl);
                    }
                    if (controller.HasSplitter)
                    {
                        controller.Splitter.Dispose();
                    }
                    controller.HostControl.Dispose();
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
        /// Docks the window at an edge of the parent: the host control, another window (the two
        /// share the other's place, this one at the edge given), or a floating window. Fill takes
        /// the room the host's own controls leave; Tabbed makes it a tab of the other window
        /// (in document mode, a document of the host). The width (left, right) or height (top,
        /// bottom) is the size given.
        /// </summary>
        public bool DockControl(Control ctrl, Control parent, DockingStyle style, int size)
        {
            if (style == DockingStyle.None || !isDockable)
            {
                return false;
            }
            if (!dockControllers.ContainsKey(ctrl))
            {
                SetEnableDocking(ctrl, true);
            }
            DockHostController controller = dockControllers[ctrl];
            if (controller.FloatOnly)
            {
                return false;
            }
            DockControllerBase target = TargetOf(parent, controller);
            if (target == null)
            {
                return false;
            }
            InternalDockControl(ctrl, target, style, size);
            return true;
        }

        /// <summary>
        /// Docks the window beside (or as a tab of) the controller given: at the host form's or a
        /// floating form's top, it docks at that edge, outermost; beside a window or group, the
        /// two share its place in a new group.
        /// </summary>
        internal void InternalDockControl(Control ctrl, DockControllerBase target, DockingStyle style, int size)
        {
            DockHostController controller = Controller(ctrl);
            if (controller == target)
            {
                return;
            }
            if (controller.AutoHideMode)
            {
                controller.ToggleAutoHideMode();
            }
            LeaveParent(controller);
            if (style == DockingStyle.Tabbed && target is HostFormController && enableDocumentMode)
            {
                documentContainer.AddDocument(controller);
            }
            else if (style == DockingStyle.Tabbed && target is DockHostController)
            {
                controller.DINew.nDockIndex = -1;
                ((DockHostController)target).InvokeTabbedDocking(controller);
                return;
            }
            else if (style == DockingStyle.Tabbed && target is DockTabController)
            {
                target.AddChild(controller, DockingStyle.Tabbed);
            }
            else if (target is HostFormController || (target is FloatingFormController && target.ChildCount == 0))
            {
                DockingStyle edge = style == DockingStyle.Tabbed ? DockingStyle.Fill : style;
                controller.SetDockSize(edge, size);
                target.InsertChild(controller, 0, edge);
            }
            else
            {
                if (target.ParentController is DockTabController)
                {
                    target = target.ParentController;
                }
                DockControllerBase parent = target.ParentController;
                DockingStyle edge = style == DockingStyle.Tabbed || style == DockingStyle.Fill ? DockingStyle.Bottom : style;
                SizingController group = new SizingController(this, target.ToplevelController.HostControl, DockInfo.PositionOf(edge));
                parent.ReplaceChild(target, group);
                group.AddChild(target, DockingStyle.Fill);
                controller.SetDockSize(edge, size > 0 ? size : target.GetDockSize(edge) / 2);
                group.InsertChild(controller, 0, edge);
                controller.PerformSizeCorrection(group);
            }
            if (controller.Floating)
            {
                FloatingForm form = controller.FloatingForm;
                if (controller.DockVisibility && !form.Visible && hostControl != null && hostControl.Visible)
                {
                    ShowFloatingForm(form);
                }
            }
            OnDockStateChanged(new DockStateChangeEventArgs(ctrl, style, controller.Floating));
        }

        /// <summary>
        /// The controller a window docks to for the parent control given: the host's layout, the
        /// window of a control with docking, or the layout of a floating form.
        /// </summary>
        private DockControllerBase TargetOf(Control parent, DockHostController controller)
        {
            if (parent == null || parent == hostControl || parent == controller.Control)
            {
                return dcHostForm;
            }
            DockHostController other;
            if (dockControllers.TryGetValue(parent, out other))
            {
                return other;
            }
            FloatingForm form = parent as FloatingForm;
            if (form != null && form.dcInternal != null)
            {
                return form.dcInternal.dcChild ?? form.dcInternal;
            }
            return dcHostForm;
        }

        /// <summary>
        /// Takes the window out of where it stands: a floating form keeps its bounds as the
        /// floating place, a docked window keeps its place as the one it docks back to. The
        /// group it leaves is tidied.
        /// </summary>
        internal void LeaveParent(DockHostController controller)
        {
            if (controller.ParentController == null)
            {
                return;
            }
            if (controller.Floating)
            {
                controller.ExitFloatingFrame();
            }
            else
            {
                UndockFromController(controller);
            }
            DockControllerBase parent = controller.ParentController;
            if (parent != null)
            {
                parent.RemoveChild(controller);
                parent.Refresh();
            }
        }

        /// <summary>
        /// Keeps where the docked window stands as the place it comes back to (its group, or the
        /// window beside it when its group gives way, its edge, size and index); a tabbed window
        /// leaves its tab group for the group's parent.
        /// </summary>
        internal void UndockFromController(DockHostController controller)
        {
            DockControllerBase parent = controller.ParentController;
            if (parent == null || controller.Floating)
            {
                return;
            }
            DockInfo place = new DockInfo();
            place.SetStyle(controller.DICurrent.dStyle);
            place.rcDockArea = controller.LayoutRect;
            place.nDockIndex = parent.IndexOf(controller);
            place.dController = parent;
            if ((parent is SizingController || parent is DockTabController) && parent.ChildCount == 2)
            {
                // The group gives way once the window leaves: the window beside it stands in its
                // place.
                DockControllerBase other = parent.GetChildAt(place.nDockIndex == 0 ? 1 : 0);
                place.dController = other;
                if (parent is SizingController && other.DICurrent.dStyle != DockingStyle.Fill)
                {
                    place.SetStyle(Opposite(other.DICurrent.dStyle));
                }
            }
            if (parent is DockTabController)
            {
                place.SetStyle(DockingStyle.Tabbed);
                ((DockTabController)parent).RemoveDockHostFromTab(controller, false);
                parent.Refresh();
            }
            controller.DIPrevious = place;
        }

        private static DockingStyle Opposite(DockingStyle style)
        {
            switch (style)
            {
                case DockingStyle.Left:
                    return DockingStyle.Right;
                case DockingStyle.Right:
                    return DockingStyle.Left;
                case DockingStyle.Top:
                    return DockingStyle.Bottom;
                case DockingStyle.Bottom:
                    return DockingStyle.Top;
                default:
                    return style;
            }
        }

        /// <summary>
        /// Docks the window at the place kept for it: its stand-in, its old group, the window
        /// that stood beside it, or the host form's edge.
        /// </summary>
        internal void DockInPlace(DockHostController controller, DockInfo place)
        {
            if (controller.InternalDockWrapper != null && controller.InternalDockWrapper.ToplevelController == dcHostForm)
            {
                controller.InternalDockWrapper.ReplaceBy(controller);
                controller.InternalDockWrapper = null;
                OnDockStateChanged(new DockStateChangeEventArgs(controller.Control, controller.DockEdge, false));
                return;
            }
            DockControllerBase target = place.dController;
            bool alive = target != null && target.ToplevelController == dcHostForm;
            int size = place.dStyle == DockingStyle.Top || place.dStyle == DockingStyle.Bottom ? place.rcDockArea.Height : place.rcDockArea.Width;
            if (alive && target is DockHostController)
            {
                if (place.dStyle == DockingStyle.Tabbed)
                {
                    controller.DINew.nDockIndex = place.nDockIndex;
                    ((DockHostController)target).InvokeTabbedDocking(controller);
                }
                else
                {
                    InternalDockControl(controller.Control, target, place.dStyle, size);
                }
            }
            else if (alive && target != dcHostForm && place.dStyle != DockingStyle.None)
            {
                LeaveParent(controller);
                controller.SetDockSize(place.dStyle, size);
                target.InsertChild(controller, place.nDockIndex, place.dStyle);
                OnDockStateChanged(new DockStateChangeEventArgs(controller.Control, place.dStyle, false));
            }
            else
            {
                DockingStyle edge = place.dStyle == DockingStyle.None || place.dStyle == DockingStyle.Tabbed ? DockingStyle.Left : place.dStyle;
                LeaveParent(controller);
                controller.SetDockSize(edge, size);
                dcHostForm.InsertChild(controller, place.nDockIndex < 0 ? 0 : place.nDockIndex, edge);
                OnDockStateChanged(new DockStateChangeEventArgs(controller.Control, edge, false));
            }
        }

        /// <summary>
        /// Floats the window in its own form, at the screen bounds given.
        /// </summary>
        public bool FloatControl(Control ctrl, Rectangle rect)
        {
            if (bDisallowFloating || !isFloatable)
            {
                return false;
            }
            if (!dockControllers.ContainsKey(ctrl))
            {
                SetEnableDocking(ctrl, true);
            }
            DockHostController controller = dockControllers[ctrl];
            if (controller.AutoHideMode)
            {
                controller.ToggleAutoHideMode();
            }
            DockingStyle style = controller.DockEdge;
            LeaveParent(controller);
            controller.FloatingSize = rect.Size;
            FloatingForm form = controller.CreateFloatingFrame(rect.Location, true);
            form.Bounds = rect;
            OnDockStateChanged(new DockStateChangeEventArgs(ctrl, style, true));
            return true;
        }

        /// <summary>
        /// Shows a floating form over the host's form.
        /// </summary>
        internal void ShowFloatingForm(FloatingForm form)
        {
            Form owner = hostControl != null ? hostControl.FindForm() : null;
            if (owner != null && owner != form.Owner)
            {
                form.Owner = owner;
            }
            form.Show();
        }

        /// <summary>
        /// Shows or hides the window, where it is docked, floats or is auto-hidden.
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
            if (!visible && controller.AutoHideMode)
            {
                controller.ToggleAutoHideMode();
            }
            controller.DockVisibility = visible;
            DockControllerBase top = controller.ToplevelController;
            top.AdjustLayout();
            FloatingFormController floating = top as FloatingFormController;
            if (floating != null)
            {
                if (visible && !floating.Form.Visible)
                {
                    ShowFloatingForm(floating.Form);
                }
                else if (!visible && !floating.IsShown)
                {
                    floating.Form.Hide();
                }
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
        /// Where the window is docked: its edge of the host form (or of the window it shares a
        /// place with), Tabbed in a tab group; None while it floats.
        /// </summary>
        public DockingStyle GetDockStyle(Control ctrl)
        {
            DockHostController controller = Controller(ctrl);
            return controller.Floating ? DockingStyle.None : controller.DockEdge;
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

        protected internal virtual void OnDockStateChanged(DockStateChangeEventArgs e)
        {
            if (DockStateChanged != null && !initializing)
            {
                DockStateChanged(this, e);
            }
        }

        protected internal virtual void OnPreviewDockHints(PreviewDockHintsEventArgs e)
        {
            if (PreviewDockHints != null)
            {
                PreviewDockHints(this, e);
            }
        }

        /// <summary>
        /// Raises DragFeedbackStart or DragFeedbackStop, by name.
        /// </summary>
        internal void FireDragFeedbackEvent(string name)
        {
            EventHandler handler = name == "DragFeedbackStart" ? DragFeedbackStart : name == "DragFeedbackStop" ? DragFeedbackStop : null;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #endregion Docking

        #region Layout helpers

        /// <summary>
        /// The tab groups of the host form and the floating forms.
        /// </summary>
        private IEnumerable<DockTabController> AllTabGroups()
        {
            List<DockTabController> groups = new List<DockTabController>();
            foreach (object item in alDockAreaControllers)
            {
                DockHostController controller = item as DockHostController;
                DockTabController group = controller != null ? controller.ParentController as DockTabController : null;
                if (group != null && !groups.Contains(group))
                {
                    groups.Add(group);
                }
            }
            return groups;
        }

        /// <summary>
        /// Lays every window out again and repaints it with the manager's settings.
        /// </summary>
        internal void UpdateControllers()
        {
            if (dcHostForm != null)
            {
                foreach (AHTabControl strip in new[] { dcHostForm.ahTabCtrlL, dcHostForm.ahTabCtrlT, dcHostForm.ahTabCtrlR, dcHostForm.ahTabCtrlB })
                {
                    strip.InActiveTabForeColor = m_AHTabForeColor;
                    strip.ForceLayout();
                }
            }
            foreach (DockTabController group in AllTabGroups())
            {
                group.TabControl.Invalidate();
            }
            foreach (object item in alDockAreaControllers)
            {
                DockHostController controller = item as DockHostController;
                if (controller != null)
                {
                    controller.HostControl.PerformLayout();
                    controller.HostControl.Invalidate();
                }
            }
            RecalcHostFormLayout();
            foreach (FloatingFormController floating in alFFControllers)
            {
                floating.UpdateControl();
            }
        }

        /// <summary>
        /// Repaints the host at design time after its layout changed.
        /// </summary>
        internal void UpdateDesigner()
        {
            if (hostControl != null)
            {
                hostControl.Invalidate(true);
            }
        }

        /// <summary>
        /// Gives every splitter between windows the width given.
        /// </summary>
        internal void ResizeSplitters(int width)
        {
            foreach (object item in alDockAreaControllers)
            {
                DockControllerBase controller = item as DockControllerBase;
                for (DockControllerBase node = controller; node != null; node = node.ParentController)
                {
                    if (node.HasSplitter)
                    {
                        node.Splitter.SplitterWidth = width;
                    }
                }
            }
        }

        /// <summary>
        /// Lays the host form out again: its windows, auto-hide strips and own controls.
        /// </summary>
        internal void RecalcHostFormLayout()
        {
            if (dcHostForm != null)
            {
                dcHostForm.AdjustLayout();
            }
        }

        /// <summary>
        /// Gives a group without a size the size of its largest window.
        /// </summary>
        internal void RefreshEmptySize(SizingController controller)
        {
            Rectangle bounds = controller.LayoutRect;
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                return;
            }
            Size size = Size.Empty;
            for (int i = 0; i < controller.ChildCount; i++)
            {
                Rectangle child = controller.GetChildAt(i).LayoutRect;
                size = new Size(Math.Max(size.Width, child.Width), Math.Max(size.Height, child.Height));
            }
            controller.LayoutRect = new Rectangle(bounds.Location, size);
        }

        /// <summary>
        /// Slides any auto-hidden window shown back into its strip at once.
        /// </summary>
        internal void StopAutoHideAnimation()
        {
            AHTabControl.HideActive(false);
        }

        /// <summary>
        /// Makes the window of the control an MDI child of the host form, or takes it back.
        /// </summary>
        internal void SetAsMDIChild(Control ctrl, bool mdi)
        {
            DockHostController controller = GetController(ctrl);
            if (controller == null)
            {
                return;
            }
            controller.SetMDIMode(mdi, hostControl as Form);
            controller.ToplevelController.AdjustLayout();
        }

        /// <summary>
        /// Gives the window of the control the size given: the size it docks with, or its
        /// floating form's.
        /// </summary>
        internal void SetControlSize(Control ctrl, Size size)
        {
            DockHostController controller = GetController(ctrl);
            if (controller == null)
            {
                return;
            }
            if (controller.ParentController is FloatingFormController)
            {
                controller.FloatingForm.Size = size;
                return;
            }
            DockControllerBase node = controller.ParentController is DockTabController ? controller.ParentController : controller;
            node.SetDockSize(node.DICurrent.dStyle, node.DICurrent.dStyle == DockingStyle.Top || node.DICurrent.dStyle == DockingStyle.Bottom ? size.Height : size.Width);
            node.ToplevelController.AdjustLayout();
        }

        #endregion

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
            if (disposing && !this.disposing)
            {
                this.disposing = true;
                StopAutoHideAnimation();
                foreach (FloatingFormController floating in new ArrayList(alFFControllers))
                {
                    if (!floating.Form.IsDisposed)
                    {
                        floating.Form.Dispose();
                    }
                }
                alFFControllers.Clear();
                dockRenderer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
