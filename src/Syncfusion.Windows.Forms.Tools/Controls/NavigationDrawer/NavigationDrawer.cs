using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Enums;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A content area (<see cref="ContentViewContainer"/>) with a drawer of menu items at one of
    /// its sides (<see cref="Position"/>). <see cref="ToggleDrawer"/> opens and closes the drawer,
    /// which slides over the content or pushes it aside (<see cref="Transition"/>); a click on an
    /// item selects it, raises <see cref="MenuItemClicked"/> and closes the drawer. The drawer shows
    /// the drawer's Text as its header and an optional <see cref="Footer"/> item at its end.
    /// </summary>
    [DefaultEvent("MenuItemClicked")]
    [Designer(typeof(NavigationDrawerDesigner))]
    public class NavigationDrawer : Control
    {
        private readonly DrawerViewContainer drawerView;
        private readonly ContentViewerContainer contentView;
        private readonly NavigationDrawerItemCollection items;
        private DockStyle position = DockStyle.Left;
        private DrawerTransition transition = DrawerTransition.SlideOnTop;
        private NavigationDrawerStyle style = NavigationDrawerStyle.Default;
        private NavigationDrawerVisualStyle themeStyle;
        private int drawerWidth = 200;
        private int drawerHeight = 200;
        private bool isOpen;
        private DrawerMenuItem selectedItem;
        private DrawerMenuItem footer;
        private VisualState itemVisualState = VisualState.Normal;

        public NavigationDrawer()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            items = new NavigationDrawerItemCollection(this);
            contentView = new ContentViewerContainer { Name = "ContentViewContainer" };
            drawerView = new DrawerViewContainer(this) { Name = "DrawerViewContainer", Visible = false };
            Controls.Add(drawerView);
            Controls.Add(contentView);
            Size = new Size(400, 300);
            ApplyColors();
        }

        /// <summary>Occurs when a menu item is clicked.</summary>
        public event EventHandler<MenuItemClickedEventArgs> MenuItemClicked;

        /// <summary>Occurs when the drawer has opened.</summary>
        public event EventHandler DrawerOpened;

        /// <summary>Occurs when the drawer has closed.</summary>
        public event EventHandler DrawerClosed;

        /// <summary>
        /// Gets the menu items of the drawer.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigationDrawerItemCollection Items
        {
            get { return items; }
        }

        /// <summary>
        /// Gets or sets the item at the end of the drawer (null for none).
        /// </summary>
        [DefaultValue(null)]
        public DrawerMenuItem Footer
        {
            get { return footer; }
            set
            {
                if (footer != null)
                {
                    drawerView.Controls.Remove(footer);
                }
                footer = value;
                if (value != null)
                {
                    value.ParentDrawer = this;
                    value.IsFooter = true;
                    drawerView.Controls.Add(value);
                }
                drawerView.PerformLayout();
            }
        }

        /// <summary>
        /// Gets the area the content of the drawer's owner goes in.
        /// </summary>
        [Browsable(false)]
        public ContentViewerContainer ContentViewContainer
        {
            get { return contentView; }
        }

        /// <summary>
        /// Gets the panel of the drawer.
        /// </summary>
        [Browsable(false)]
        public DrawerViewContainer DrawerViewContainer
        {
            get { return drawerView; }
        }

        /// <summary>
        /// Gets or sets the side the drawer opens at (Left, Right, Top or Bottom).
        /// </summary>
        [DefaultValue(DockStyle.Left)]
        public DockStyle Position
        {
            get { return position; }
            set
            {
                if (value == DockStyle.Fill || value == DockStyle.None)
                {
                    throw new ArgumentException("The drawer opens at the left, right, top or bottom.", "value");
                }
                position = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Gets or sets whether the drawer slides over the content or pushes it aside.
        /// </summary>
        [DefaultValue(DrawerTransition.SlideOnTop)]
        public DrawerTransition Transition
        {
            get { return transition; }
            set
            {
                transition = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Gets or sets the width of a drawer at the left or right.
        /// </summary>
        [DefaultValue(200)]
        public int DrawerWidth
        {
            get { return drawerWidth; }
            set
            {
                drawerWidth = Math.Max(0, value);
                PerformLayout();
            }
        }

        /// <summary>
        /// Gets or sets the height of a drawer at the top or bottom.
        /// </summary>
        [DefaultValue(200)]
        public int DrawerHeight
        {
            get { return drawerHeight; }
            set
            {
                drawerHeight = Math.Max(0, value);
                PerformLayout();
            }
        }

        /// <summary>
        /// Gets whether the drawer is open.
        /// </summary>
        [Browsable(false)]
        public bool IsOpen
        {
            get { return isOpen; }
        }

        /// <summary>
        /// Gets or sets the selected menu item.
        /// </summary>
        [Browsable(false)]
        public DrawerMenuItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                if (selectedItem != value)
                {
                    DrawerMenuItem old = selectedItem;
                    selectedItem = value;
                    if (old != null)
                    {
                        old.Invalidate();
                    }
                    if (value != null)
                    {
                        value.Invalidate();
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the look of the drawer.
        /// </summary>
        [DefaultValue(NavigationDrawerStyle.Default)]
        public NavigationDrawerStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                ApplyColors();
            }
        }

        /// <summary>
        /// Gets the style the drawer takes its colours and fonts from in the Default look.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigationDrawerVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new NavigationDrawerVisualStyle(new NavigationDrawerVisualStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// Gets the state of the menu item being drawn (hovered, pressed or selected, or normal).
        /// </summary>
        internal VisualState ItemVisualState
        {
            get { return itemVisualState; }
            set { itemVisualState = value; }
        }

        internal NavigationDrawerRenderer Renderer
        {
            get { return NavigationDrawerRenderer.GetColorTable(style); }
        }

        /// <summary>
        /// Opens a closed drawer and closes an open one.
        /// </summary>
        public void ToggleDrawer()
        {
            isOpen = !isOpen;
            drawerView.Visible = isOpen;
            PerformLayout();
            if (isOpen)
            {
                drawerView.BringToFront();
                OnDrawerOpened(EventArgs.Empty);
            }
            else
            {
                OnDrawerClosed(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Selects a clicked item, tells it, and closes the drawer.
        /// </summary>
        internal void OnItemClicked(DrawerMenuItem item)
        {
            SelectedItem = item;
            OnMenuItemClicked(new MenuItemClickedEventArgs(item));
            if (isOpen)
            {
                ToggleDrawer();
            }
        }

        protected virtual void OnMenuItemClicked(MenuItemClickedEventArgs e)
        {
            if (MenuItemClicked != null)
            {
                MenuItemClicked(this, e);
            }
        }

        protected virtual void OnDrawerOpened(EventArgs e)
        {
            if (DrawerOpened != null)
            {
                DrawerOpened(this, e);
            }
        }

        protected virtual void OnDrawerClosed(EventArgs e)
        {
            if (DrawerClosed != null)
            {
                DrawerClosed(this, e);
            }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new NavigationDrawerAccessibility(this);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyColors();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            drawerView.PerformLayout();
            drawerView.Invalidate();
        }

        /// <summary>
        /// Gives the content and the drawer the colours of the look.
        /// </summary>
        internal void ApplyColors()
        {
            NavigationDrawerRenderer renderer = Renderer;
            if (renderer != null)
            {
                BackColor = Enabled ? renderer.ControlBackColor : renderer.ControlDisabledBackColor;
                contentView.BackColor = Enabled ? renderer.ContentViewContainerBackColor : renderer.ContentViewContainerDisabledBackColor;
                drawerView.BackColor = Enabled ? renderer.DrawerPanelBackColor : renderer.DrawerPanelDisabledBackColor;
            }
            else
            {
                BackColor = contentView.BackColor = Enabled ? ThemeStyle.BackColor : ThemeStyle.DisabledBackColor;
                drawerView.BackColor = Enabled ? ThemeStyle.PanelBackColor : ThemeStyle.DisabledPanelBackColor;
            }
            Invalidate(true);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (drawerView == null)
            {
                return;
            }
            Rectangle client = ClientRectangle;
            bool across = position == DockStyle.Left || position == DockStyle.Right;
            int size = Math.Min(across ? drawerWidth : drawerHeight, across ? client.Width : client.Height);
            Rectangle drawer;
            switch (position)
            {
                case DockStyle.Right:
                    drawer = new Rectangle(client.Right - size, 0, size, client.Height);
                    break;
                case DockStyle.Top:
                    drawer = new Rectangle(0, 0, client.Width, size);
                    break;
                case DockStyle.Bottom:
                    drawer = new Rectangle(0, client.Bottom - size, client.Width, size);
                    break;
                default:
                    drawer = new Rectangle(0, 0, size, client.Height);
                    break;
            }
            drawerView.Bounds = drawer;
            Rectangle content = client;
            if (isOpen && transition == DrawerTransition.Push)
            {
                switch (position)
                {
                    case DockStyle.Right:
                        content.X -= size;
                        break;
                    case DockStyle.Top:
                        content.Y += size;
                        break;
                    case DockStyle.Bottom:
                        content.Y -= size;
                        break;
                    default:
                        content.X += size;
                        break;
                }
            }
            contentView.Bounds = content;
        }
    }

    /// <summary>
    /// The menu items of a <see cref="NavigationDrawer"/>, in the order the drawer lists them.
    /// </summary>
    public class NavigationDrawerItemCollection : CollectionBase
    {
        /// <summary>
        /// The drawer that owns the items.
        /// </summary>
        public NavigationDrawer container;

        public NavigationDrawerItemCollection(NavigationDrawer owner)
        {
            container = owner;
        }

        public DrawerMenuItem this[int index]
        {
            get { return (DrawerMenuItem)List[index]; }
        }

        public int Add(DrawerMenuItem item)
        {
            return List.Add(item);
        }

        public void Remove(DrawerMenuItem item)
        {
            List.Remove(item);
        }

        public bool Contains(DrawerMenuItem item)
        {
            return List.Contains(item);
        }

        public int IndexOf(DrawerMenuItem item)
        {
            return List.IndexOf(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            DrawerMenuItem item = (DrawerMenuItem)value;
            item.ParentDrawer = container;
            container.DrawerViewContainer.Controls.Add(item);
            container.DrawerViewContainer.PerformLayout();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            DrawerMenuItem item = (DrawerMenuItem)value;
            container.DrawerViewContainer.Controls.Remove(item);
            if (container.SelectedItem == item)
            {
                container.SelectedItem = null;
            }
            container.DrawerViewContainer.PerformLayout();
        }

        protected override void OnClearComplete()
        {
            foreach (Control control in container.DrawerViewContainer.Controls.Cast<Control>().ToArray())
            {
                if (control != container.Footer)
                {
                    container.DrawerViewContainer.Controls.Remove(control);
                }
            }
            container.SelectedItem = null;
            container.DrawerViewContainer.PerformLayout();
        }
    }

    /// <summary>
    /// The panel of a <see cref="NavigationDrawer"/>: its header (the drawer's Text) at the top,
    /// then its items one under another, and its footer item at the end.
    /// </summary>
    public class DrawerViewContainer : Panel
    {
        private readonly NavigationDrawer drawer;

        public DrawerViewContainer(NavigationDrawer drawer)
        {
            this.drawer = drawer;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        /// <summary>
        /// Gets the height of the header band.
        /// </summary>
        internal int HeaderHeight
        {
            get { return string.IsNullOrEmpty(drawer.Text) ? 0 : (int)DpiAware.LogicalToDeviceUnits(48f); }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new DrawerViewContainerAccessibility(this);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int itemHeight = (int)DpiAware.LogicalToDeviceUnits(40f);
            int y = HeaderHeight;
            foreach (DrawerMenuItem item in drawer.Items)
            {
                item.Bounds = new Rectangle(0, y, ClientSize.Width, itemHeight);
                y += itemHeight;
            }
            if (drawer.Footer != null)
            {
                drawer.Footer.Bounds = new Rectangle(0, Math.Max(y, ClientSize.Height - itemHeight), ClientSize.Width, itemHeight);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int height = HeaderHeight;
            if (height == 0)
            {
                return;
            }
            NavigationDrawerRenderer renderer = drawer.Renderer;
            NavigationDrawerVisualStyle style = drawer.ThemeStyle;
            Color back = renderer != null ? renderer.DrawerHeaderBackColor : drawer.Enabled ? style.HeaderBackColor : style.DisabledHeaderBackColor;
            Color fore = renderer != null ? renderer.DrawerHeaderTextColor : drawer.Enabled ? style.HeaderForeColor : style.DisabledHeaderForeColor;
            Rectangle header = new Rectangle(0, 0, ClientSize.Width, height);
            using (Brush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, header);
            }
            header.Inflate(-12, 0);
            TextRenderer.DrawText(e.Graphics, drawer.Text, style.HeaderFont ?? Font, header, fore,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>
    /// The content area of a <see cref="NavigationDrawer"/>.
    /// </summary>
    public class ContentViewerContainer : Panel
    {
        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new ContentViewerContainerAccessibility(this);
        }
    }
}
