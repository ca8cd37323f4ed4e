/*
 * Shows the items of a ParentBarItem as a popup list. PopupMenu holds the item, style and theme,
 * and MenuPanel is the popup window it creates on the first show and reuses afterwards. Showing
 * sizes the panel from its visible items, opens it at a screen point and registers the panel as an
 * application message filter for Escape. Hovering a parent item makes the panel create a nested
 * PopupMenu whose panel records this one as its ParentControl, so the open menus form a chain.
 * Choosing an item hides every panel up that chain before the item's click runs, and a closing
 * panel first closes the menu opened from it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Core;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// A menu of the items of a <see cref="ParentBarItem"/>, shown in a window of its own: a click
    /// on an item closes the menu and clicks the item; an item that is itself a parent opens its
    /// menu beside it. A click elsewhere closes the menu.
    /// </summary>
    public class PopupMenu : BaseComponent
    {
        /// <summary>
        /// The item whose Items the panel lists; while it is null, ShowPopup returns without
        /// showing anything.
        /// </summary>
        private ParentBarItem parentBarItem;
        private PopupMenuVisualStyle themeStyle;
        /// <summary>
        /// Used only while no visual-style theme is enabled; a submenu copies it from the menu that
        /// opens it.
        /// </summary>
        private VisualStyle style = VisualStyle.Default;
        /// <summary>
        /// Created by the first ShowPopup that has an item, reused by every later show and disposed
        /// with the component. While it is null, IsShowing is false and Close does nothing.
        /// </summary>
        private MenuPanel panel;

        /// <summary>
        /// Initializes a menu without items.
        /// </summary>
        public PopupMenu()
        {
        }

        /// <summary>
        /// Initializes a menu in the container.
        /// </summary>
        public PopupMenu(IContainer container)
            : this()
        {
            // A null container leaves the menu unowned, as the parameterless constructor does.
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// Occurs when the menu has closed.
        /// </summary>
        public event EventHandler MenuClosed;

        /// <summary>
        /// The item whose items the menu shows.
        /// </summary>
        [DefaultValue(null)]
        public ParentBarItem ParentBarItem
        {
            get { return parentBarItem; }
            set { parentBarItem = value; }
        }

        /// <summary>
        /// The look of the menu when no visual-style theme is set.
        /// </summary>
        [Category("Appearance"), DefaultValue(VisualStyle.Default)]
        public VisualStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// The colours of the menu under a visual-style theme; unset values come from
        /// <see cref="PopupMenuVisualStyle.DefaultStyle"/>.
        /// </summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public PopupMenuVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    // Built on the first read and kept, so settings made through the returned
                    // object last for the life of the menu.
                    themeStyle = new PopupMenuVisualStyle(new PopupMenuStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// Whether the menu shows.
        /// </summary>
        public bool IsShowing
        {
            // False before the first show and after Dispose, since the panel is null then.
            get { return panel != null && panel.IsShowing(); }
        }

        /// <summary>
        /// The control that draws the items, while the menu has been shown; null before.
        /// </summary>
        internal MenuPanel Panel
        {
            get { return panel; }
        }

        /// <summary>
        /// Shows the menu with its top-left corner at the point of the control, as the control's
        /// context menu: its form owns the menu, and a click anywhere outside the menu, on the
        /// control too, closes it.
        /// </summary>
        public void Show(Control control, Point location)
        {
            // The location is in the control's client coordinates; PointToScreen turns it into the
            // screen point where the panel is placed, and a null control throws here.
            ShowPopup(control, control.PointToScreen(location));
            // A panel exists after the call only when ParentBarItem was set.
            if (panel != null)
            {
                // Clearing ParentControl after the show leaves it null, as for a menu shown at a
                // screen point, so the chain that Choose walks ends at this panel.
                panel.ParentControl = null;
            }
        }

        /// <summary>
        /// Shows the menu with its top-left corner at the screen point.
        /// </summary>
        public void ShowPopup(Point screenLocation)
        {
            ShowPopup(null, screenLocation);
        }

        internal void ShowPopup(Control owner, Point screenLocation)
        {
            // Without an item there is nothing to list: no panel is made, nothing shows and
            // MenuClosed is not raised.
            if (parentBarItem == null)
            {
                return;
            }
            if (panel == null)
            {
                panel = new MenuPanel(this);
                // The handler is attached once, when the panel is created, so reusing the panel
                // raises MenuClosed once per close rather than once per show.
                panel.CloseUp += (sender, e) =>
                {
                    if (MenuClosed != null)
                    {
                        MenuClosed(this, EventArgs.Empty);
                    }
                };
            }
            // Set on every show, so a submenu's panel records the panel it was opened from; Choose
            // follows that link upward to close the whole chain.
            panel.ParentControl = owner;
            panel.ShowItems(screenLocation);
        }

        /// <summary>
        /// Closes the menu and the menus opened from it.
        /// </summary>
        public void Close()
        {
            if (panel != null)
            {
                // Canceled also closes the menu opened from this one, through the panel's
                // HidePopup override.
                panel.HidePopup(PopupCloseType.Canceled);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && panel != null)
            {
                panel.Dispose();
                // Clearing the field makes IsShowing false and lets a later ShowPopup build a new
                // panel.
                panel = null;
            }
            base.Dispose(disposing);
        }

        public override string GetControlName(string controlName)
        {
            // The argument is ignored; the base always receives "PopupMenu".
            return base.GetControlName("PopupMenu");
        }

        /// <summary>
        /// Lists the items of the menu, one row an item, and a line before each group. Escape
        /// closes the innermost menu shown.
        /// </summary>
        internal class MenuPanel : PopupControlContainer, IMessageFilter
        {
            /// <summary>
            /// The left column for a check mark or image; the text starts 4 pixels to the right of
            /// it.
            /// </summary>
            private const int ImageColumnWidth = 26;
            /// <summary>
            /// The right column reserved on every row, where parent items draw their arrow.
            /// </summary>
            private const int ArrowWidth = 16;
            /// <summary>
            /// Extra height above each row that begins a group; the separator line is drawn inside
            /// it.
            /// </summary>
            private const int SeparatorHeight = 7;

            private readonly PopupMenu menu;
            private int hotIndex = -1;
            /// <summary>
            /// A panel has at most one nested menu open at a time; SetHotIndex replaces it when
            /// another row is hovered.
            /// </summary>
            private PopupMenu subMenu;

            public MenuPanel(PopupMenu menu)
            {
                this.menu = menu;
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            }

            private BarItems Items
            {
                // Read on every use, so changes to the item's Items appear at the next sizing or
                // paint; the parent item must be set.
                get { return menu.parentBarItem.Items; }
            }

            private int ItemHeight
            {
                // Adds 8 pixels of padding to the font height; for example, a 15-pixel font gives
                // 23-pixel rows.
                get { return Font.Height + 8; }
            }

            /// <summary>
            /// The index of the hovered item, or -1.
            /// </summary>
            internal int HotIndex
            {
                get { return hotIndex; }
            }

            /// <summary>
            /// The menu opened from a parent item of this one, or null.
            /// </summary>
            internal PopupMenu SubMenu
            {
                get { return subMenu; }
            }

            private string Office2016Style
            {
                get
                {
                    // Returns the enum name only for the four Office 2016 styles. Null, for any
                    // other style, selects the system-colour drawing in OnPaint.
                    switch (menu.style)
                    {
                        case VisualStyle.Office2016Colorful:
                        case VisualStyle.Office2016White:
                        case VisualStyle.Office2016DarkGray:
                        case VisualStyle.Office2016Black:
                            return menu.style.ToString();
                    }
                    return null;
                }
            }

            public void ShowItems(Point screenLocation)
            {
                hotIndex = -1;
                int width = 0;
                // Height starts at 2 for the top border and adds each visible row together with
                // its separator gap; width is the widest visible text.
                int height = 2;
                foreach (BarItem item in Items)
                {
                    if (!item.Visible)
                    {
                        continue;
                    }
                    width = Math.Max(width, TextRenderer.MeasureText(item.Text, Font).Width);
                    height += RowHeight(item);
                }
                // Example: three visible 23-pixel rows, one beginning a group, with a widest text
                // of 80 pixels. That gives a height of 2 + 69 + 7 + 2 = 80 and a width of 26 + 80
                // + 16 + 16 = 138, and the text area then spans x 30 to 120.
                Size = new Size(ImageColumnWidth + width + ArrowWidth + 16, height + 2);
                ShowPopup(screenLocation);
                // Removing the filter first keeps a reshown panel from being registered twice, and
                // it is added back only if the panel really shows.
                Application.RemoveMessageFilter(this);
                if (IsShowing())
                {
                    Application.AddMessageFilter(this);
                }
                // Repaints with the hot row cleared.
                Invalidate();
            }

            /// <summary>
            /// The keys go to the focused control of the form under the menu: Escape there closes
            /// this menu, unless a menu opened from it shows.
            /// </summary>
            public bool PreFilterMessage(ref Message m)
            {
                const int WM_KEYDOWN = 0x100;
                // Passes every other message through. It also passes Escape while a menu opened
                // from this one shows, so that menu's own filter handles it and only the innermost
                // menu closes.
                if (m.Msg != WM_KEYDOWN || (Keys)(int)m.WParam != Keys.Escape || !IsShowing() || (subMenu != null && subMenu.IsShowing))
                {
                    return false;
                }
                HidePopup(PopupCloseType.Canceled);
                // Returning true keeps the Escape from reaching the focused control.
                return true;
            }

            private int RowHeight(BarItem item)
            {
                // The separator gap belongs to the row below it, so sizing, hit-testing and
                // painting all place separators the same way.
                return ItemHeight + (menu.parentBarItem.IsGroupBeginning(item) ? SeparatorHeight : 0);
            }

            /// <summary>
            /// The row of the item, without the separator before it; empty for a hidden item.
            /// </summary>
            internal Rectangle GetItemBounds(int index)
            {
                // Rows start 2 pixels in from every edge, inside the border, and hidden items add
                // no height. A hidden or out-of-range index falls through to Rectangle.Empty.
                // Example: with 23-pixel rows and item 1 beginning a group, item 1 lies at y = 2 +
                // 23 + 7 = 32.
                int y = 2;
                for (int i = 0; i < Items.Count; i++)
                {
                    BarItem item = Items[i];
                    if (!item.Visible)
                    {
                        continue;
                    }
                    if (menu.parentBarItem.IsGroupBeginning(item))
                    {
                        y += SeparatorHeight;
                    }
                    if (i == index)
                    {
                        return new Rectangle(2, y, ClientSize.Width - 4, ItemHeight);
                    }
                    y += ItemHeight;
                }
                return Rectangle.Empty;
            }

            private int IndexAt(Point point)
            {
                // A point in a separator gap or in the border lies in no row, and an empty
                // rectangle contains no point, so these give -1.
                for (int i = 0; i < Items.Count; i++)
                {
                    if (GetItemBounds(i).Contains(point))
                    {
                        return i;
                    }
                }
                return -1;
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                SetHotIndex(IndexAt(e.Location));
            }

            protected override void OnMouseLeave(EventArgs e)
            {
                base.OnMouseLeave(e);
                // While the pointer is inside the open submenu, the parent row stays hot and the
                // submenu stays open.
                if (subMenu == null || !subMenu.IsShowing)
                {
                    SetHotIndex(-1);
                }
            }

            /// <summary>
            /// Hovers the item; a parent item opens its menu beside its row.
            /// </summary>
            internal void SetHotIndex(int index)
            {
                // Keeps mouse moves within one row from closing and reopening the submenu.
                if (index == hotIndex)
                {
                    return;
                }
                hotIndex = index;
                Invalidate();
                // The submenu closes when no row is hot or the hot row is not the item it shows;
                // moving back onto that item's row keeps it open.
                if (subMenu != null && (index < 0 || subMenu.parentBarItem != Items[index]))
                {
                    subMenu.Close();
                    subMenu = null;
                }
                ParentBarItem parentItem = index >= 0 ? Items[index] as ParentBarItem : null;
                // A new submenu opens only for an enabled parent item, and only once the previous
                // one is gone.
                if (parentItem != null && parentItem.Enabled && subMenu == null)
                {
                    // The nested menu copies the style and, when one is set, the theme name.
                    subMenu = new PopupMenu { ParentBarItem = parentItem, Style = menu.style };
                    if (!string.IsNullOrEmpty(menu.ThemeName))
                    {
                        subMenu.ThemeName = menu.ThemeName;
                    }
                    Rectangle row = GetItemBounds(index);
                    // Placed 2 pixels left of the right edge, over the border, and 2 pixels above
                    // the row. Its first row, which starts 2 pixels into its own panel, then lines
                    // up with this row, and this panel becomes its owner.
                    subMenu.ShowPopup(this, PointToScreen(new Point(ClientSize.Width - 2, row.Top - 2)));
                }
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                int index = IndexAt(e.Location);
                // Only a left-button release on a row chooses; a release on a separator or on the
                // border does nothing.
                if (e.Button == MouseButtons.Left && index >= 0)
                {
                    Choose(index);
                }
            }

            /// <summary>
            /// Clicks the item and closes the menus, unless the item is disabled or opens a menu.
            /// </summary>
            internal void Choose(int index)
            {
                BarItem item = Items[index];
                // A parent item opens its menu on hover instead, so choosing it does nothing.
                if (!item.Enabled || item is ParentBarItem)
                {
                    return;
                }
                // Walks up through the panels that opened this one, innermost first. It stops at
                // the first owner that is not a menu panel, which for a top-level menu is null.
                for (MenuPanel panel = this; panel != null; panel = panel.ParentControl as MenuPanel)
                {
                    panel.HidePopup(PopupCloseType.Done);
                }
                // The click runs only after all the menus are hidden.
                item.PerformClick();
            }

            /// <summary>
            /// A click in a menu opened from this one does not close this one; a closing menu
            /// closes the menu opened from it.
            /// </summary>
            public override void HidePopup(PopupCloseType closeType)
            {
                // Deactivation is ignored while the pointer is over any showing menu in the chain
                // below this one, so a click there keeps this menu open.
                if (closeType == PopupCloseType.Deactivated && subMenu != null && subMenu.IsShowing && ContainsScreenPoint(subMenu, MousePosition))
                {
                    return;
                }
                // The submenu closes before this panel hides, so closing any menu closes
                // everything opened from it.
                if (subMenu != null)
                {
                    subMenu.Close();
                    subMenu = null;
                }
                // Removes the Escape filter that ShowItems added.
                Application.RemoveMessageFilter(this);
                base.HidePopup(closeType);
            }

            private static bool ContainsScreenPoint(PopupMenu popup, Point screen)
            {
                // Walks down the chain of open submenus, testing each host window's bounds against
                // the screen point. A showing menu always has a panel, so m.panel is not null
                // here.
                for (PopupMenu m = popup; m != null && m.IsShowing; m = m.panel.subMenu)
                {
                    if (m.panel.PopupHost != null && m.panel.PopupHost.Bounds.Contains(screen))
                    {
                        return true;
                    }
                }
                return false;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                Rectangle client = ClientRectangle;
                string office2016 = Office2016Style;
                // A visual-style theme takes precedence over the Office 2016 styles, which take
                // precedence over the system colours.
                bool themed = menu.IsVisualStyleEnabled;
                BarItemStyleInfo itemStyle = themed ? menu.ThemeStyle.BarItemStyle : null;
                if (themed)
                {
                    using (Brush brush = new SolidBrush(itemStyle.BackColor))
                    {
                        g.FillRectangle(brush, client);
                    }
                }
                else if (office2016 != null)
                {
                    Office2016ColorfulPainter.DrawMetroMenuColumn(g, client, false, office2016);
                }
                else
                {
                    g.FillRectangle(SystemBrushes.Window, client);
                    g.FillRectangle(SystemBrushes.Control, new Rectangle(0, 0, ImageColumnWidth, client.Height));
                }
                // Computed once per paint for all rows; it is empty unless the Office 2016 drawing
                // is used.
                Color office2016Fore = !themed && office2016 != null ? new Office2016ColorfulPainter(office2016).MenuDropDownDForeTextColor : Color.Empty;

                for (int i = 0; i < Items.Count; i++)
                {
                    BarItem item = Items[i];
                    if (!item.Visible)
                    {
                        continue;
                    }
                    Rectangle row = GetItemBounds(i);
                    if (menu.parentBarItem.IsGroupBeginning(item))
                    {
                        // With the 7-pixel gap, y is row.Top - 4, the middle of the gap above the
                        // row; the line starts just right of the image column.
                        int y = row.Top - SeparatorHeight / 2 - 1;
                        Color line = themed ? itemStyle.SeparatorColor : SystemColors.ControlDark;
                        using (Pen pen = new Pen(line))
                        {
                            g.DrawLine(pen, ImageColumnWidth + 2, y, client.Width - 4, y);
                        }
                    }
                    // A disabled row never highlights, even when it is the hot index.
                    bool hot = i == hotIndex && item.Enabled;
                    Color fore;
                    if (themed)
                    {
                        if (hot)
                        {
                            using (Brush brush = new SolidBrush(itemStyle.HoverBackColor))
                            {
                                g.FillRectangle(brush, row);
                            }
                        }
                        fore = hot ? itemStyle.HoverForeColor : itemStyle.ForeColor;
                    }
                    else if (office2016 != null)
                    {
                        if (hot)
                        {
                            Office2016ColorfulPainter.DrawMenuItemHighlightBackground(g, row, office2016);
                        }
                        fore = office2016Fore;
                    }
                    else
                    {
                        if (hot)
                        {
                            g.FillRectangle(SystemBrushes.Highlight, row);
                        }
                        fore = hot ? SystemColors.HighlightText : SystemColors.MenuText;
                    }
                    // Disabled items get gray text in every drawing mode, replacing the themed or
                    // Office 2016 colour.
                    if (!item.Enabled)
                    {
                        fore = SystemColors.GrayText;
                    }

                    Rectangle imageColumn = new Rectangle(row.Left, row.Top, ImageColumnWidth - 2, row.Height);
                    // A check mark takes the place of the image when both are set.
                    if (item.Checked)
                    {
                        DrawCheck(g, imageColumn, office2016, themed ? itemStyle.TickColor : fore);
                    }
                    else if (item.Image != null)
                    {
                        Size size = item.GetImageSizeInternal(false);
                        // Centres the image in the column: a 16 by 16 image in a 24 by 23 cell is
                        // drawn 4 pixels in and 3 pixels down.
                        g.DrawImage(item.Image.GetImage(), new Rectangle(imageColumn.Left + (imageColumn.Width - size.Width) / 2, imageColumn.Top + (imageColumn.Height - size.Height) / 2, size.Width, size.Height));
                    }
                    // The text ends where the arrow column begins, whether or not the item has an
                    // arrow.
                    Rectangle text = Rectangle.FromLTRB(ImageColumnWidth + 4, row.Top, row.Right - ArrowWidth, row.Bottom);
                    TextRenderer.DrawText(g, item.Text, Font, text, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine);
                    if (item is ParentBarItem)
                    {
                        Rectangle arrow = new Rectangle(row.Right - ArrowWidth, row.Top, ArrowWidth, row.Height);
                        if (office2016 != null && !themed)
                        {
                            Office2016ColorfulPainter.DrawMenuParentBarItem(g, arrow, false, office2016);
                        }
                        else
                        {
                            // A right-pointing triangle 4 pixels wide and 8 high, centred in the
                            // arrow column and filled with the text colour.
                            int cx = arrow.Left + arrow.Width / 2;
                            int cy = arrow.Top + arrow.Height / 2;
                            using (Brush brush = new SolidBrush(fore))
                            {
                                g.FillPolygon(brush, new[] { new Point(cx - 2, cy - 4), new Point(cx + 2, cy), new Point(cx - 2, cy + 4) });
                            }
                        }
                    }
                }

                // The rectangle is drawn last in every mode, after the Office 2016 border too.
                // Width and height minus 1 keep its right and bottom edges inside the client area.
                Color border = themed ? menu.ThemeStyle.BorderColor : SystemColors.ControlDark;
                if (office2016 != null && !themed)
                {
                    Office2016ColorfulPainter.DrawMenuBorder(g, client, true, false, office2016);
                }
                using (Pen pen = new Pen(border))
                {
                    g.DrawRectangle(pen, 0, 0, client.Width - 1, client.Height - 1);
                }
            }

            private static void DrawCheck(Graphics g, Rectangle column, string office2016, Color color)
            {
                // An 18 by 18 box centred in the image column. DrawCheck receives the Office 2016
                // name even when a theme is enabled, so with both set the painter draws the check
                // and the colour argument goes unused.
                Rectangle box = new Rectangle(column.Left + (column.Width - 18) / 2, column.Top + (column.Height - 18) / 2, 18, 18);
                if (office2016 != null)
                {
                    Office2016ColorfulPainter.DrawMenuChecked(g, box, true, office2016);
                    return;
                }
                using (Pen pen = new Pen(color, 2))
                {
                    // A two-pixel tick through three points of the box: down to the right, then up
                    // to the top right.
                    g.DrawLines(pen, new[] { new Point(box.X + 5, box.Y + 9), new Point(box.X + 8, box.Y + 12), new Point(box.X + 13, box.Y + 5) });
                }
            }
        }
    }
}
