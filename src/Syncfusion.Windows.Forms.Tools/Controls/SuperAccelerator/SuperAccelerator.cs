using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Key tips over the commands of a form: the keys given to a ribbon tab, a tool strip item (a
    /// ribbon button, a quick access item, the File button) or a control show as badges over them
    /// once the user presses and lets go of Alt. Typing the keys of a tab selects it and shows the
    /// keys of the items on its panel; typing an item's keys clicks it (a control that is no
    /// button takes the focus) and the badges go. Escape steps back from a tab's items, Alt again
    /// or a key no badge starts with hides them. The badges take the colours of the Office 2016
    /// theme <see cref="ThemeName"/> names, else those of <see cref="ThemeStyle"/>. A radial
    /// menu hides them when it closes.
    /// </summary>
    [ToolboxItem(true)]
    public class SuperAccelerator : Component
    {
        private readonly Dictionary<object, string> accelerators = new Dictionary<object, string>();
        private readonly List<Badge> badges = new List<Badge>();
        private Form host;
        private string themeName = string.Empty;
        private SuperAcceleratorVisualStyle themeStyle;
        private ToolStripTabItem openTab;
        private string typed = string.Empty;
        private bool altAlone;

        public SuperAccelerator()
        {
        }

        /// <summary>
        /// Initializes key tips over the commands of the form.
        /// </summary>
        public SuperAccelerator(Form host)
        {
            Host = host;
        }

        /// <summary>
        /// Gets or sets the form whose keys bring up the badges; its KeyPreview is set.
        /// </summary>
        [DefaultValue(null)]
        public Form Host
        {
            get { return host; }
            set
            {
                if (host != null)
                {
                    ClearAccelerator();
                    host.KeyDown -= OnHostKeyDown;
                    host.KeyUp -= OnHostKeyUp;
                    host.Deactivate -= OnHostDeactivate;
                }
                host = value;
                if (host != null)
                {
                    host.KeyPreview = true;
                    host.KeyDown += OnHostKeyDown;
                    host.KeyUp += OnHostKeyUp;
                    host.Deactivate += OnHostDeactivate;
                }
            }
        }

        /// <summary>
        /// Gets or sets the theme whose colours the badges take; empty for those of
        /// <see cref="ThemeStyle"/>.
        /// </summary>
        [DefaultValue("")]
        public string ThemeName
        {
            get { return themeName; }
            set { themeName = value ?? string.Empty; }
        }

        /// <summary>
        /// Gets the colours, border and font of the badges.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SuperAcceleratorVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new SuperAcceleratorVisualStyle(new SuperAcceleratorStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// Gets whether the badges show.
        /// </summary>
        [Browsable(false)]
        public bool IsShowing
        {
            get { return badges.Count > 0; }
        }

        /// <summary>
        /// Gives the item (a ribbon tab, a tool strip item or a control) its keys.
        /// </summary>
        public void SetAccelerator(object item, string keys)
        {
            accelerators[item] = keys.ToUpperInvariant();
        }

        /// <summary>
        /// Hides the badges shown.
        /// </summary>
        public void ClearAccelerator()
        {
            foreach (Badge badge in badges)
            {
                if (badge.Parent != null)
                {
                    badge.Parent.Controls.Remove(badge);
                }
                badge.Dispose();
            }
            badges.Clear();
            openTab = null;
            typed = string.Empty;
        }

        /// <summary>
        /// Shows the badges of the visible items on the panel of the tab (null: outside the
        /// panels).
        /// </summary>
        private void ShowLevel(ToolStripTabItem tab)
        {
            ClearAccelerator();
            if (host == null)
            {
                return;
            }
            openTab = tab;
            foreach (KeyValuePair<object, string> pair in accelerators)
            {
                Rectangle bounds;
                if (TabOf(pair.Key) != tab || !TryGetScreenBounds(pair.Key, out bounds))
                {
                    continue;
                }
                Badge badge = new Badge(this, pair.Key, pair.Value);
                Point centre = host.PointToClient(new Point(bounds.Left + bounds.Width / 2, bounds.Bottom));
                badge.Location = new Point(
                    Math.Max(0, Math.Min(centre.X - badge.Width / 2, host.ClientSize.Width - badge.Width)),
                    Math.Max(0, Math.Min(centre.Y - badge.Height / 2, host.ClientSize.Height - badge.Height)));
                host.Controls.Add(badge);
                badge.BringToFront();
                badges.Add(badge);
            }
        }

        /// <summary>
        /// The tab on whose panel the item lies, or null.
        /// </summary>
        private static ToolStripTabItem TabOf(object item)
        {
            ToolStripItem stripItem = item as ToolStripItem;
            Control control = stripItem != null ? stripItem.GetCurrentParent() : item as Control;
            for (; control != null; control = control.Parent)
            {
                RibbonPanel panel = control as RibbonPanel;
                if (panel != null)
                {
                    return panel.TabItem;
                }
            }
            return null;
        }

        private static bool TryGetScreenBounds(object item, out Rectangle bounds)
        {
            bounds = Rectangle.Empty;
            ToolStripItem stripItem = item as ToolStripItem;
            if (stripItem != null)
            {
                ToolStrip owner = stripItem.GetCurrentParent();
                if (owner == null || !stripItem.Visible || !owner.IsHandleCreated)
                {
                    return false;
                }
                bounds = owner.RectangleToScreen(stripItem.Bounds);
                return true;
            }
            Control control = item as Control;
            if (control == null || !control.Visible || !control.IsHandleCreated)
            {
                return false;
            }
            bounds = control.RectangleToScreen(control.ClientRectangle);
            return true;
        }

        /// <summary>
        /// Does the command of the item whose keys were typed: a tab opens its items' badges, any
        /// other item is clicked (or focused) and the badges go.
        /// </summary>
        private void Activate(object item)
        {
            ToolStripTabItem tab = item as ToolStripTabItem;
            if (tab != null && tab.Ribbon != null)
            {
                tab.Ribbon.SelectedTab = tab;
                ShowLevel(tab);
                return;
            }
            ClearAccelerator();
            ToolStripItem stripItem = item as ToolStripItem;
            IButtonControl button = item as IButtonControl;
            if (stripItem != null)
            {
                stripItem.PerformClick();
            }
            else if (button != null)
            {
                button.PerformClick();
            }
            else
            {
                ((Control)item).Focus();
            }
        }

        private void OnHostKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Menu)
            {
                altAlone = true;
                return;
            }
            altAlone = false;
            if (!IsShowing)
            {
                return;
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Escape)
            {
                if (openTab != null)
                {
                    ShowLevel(null);
                }
                else
                {
                    ClearAccelerator();
                }
                return;
            }
            char key = KeyChar(e.KeyCode);
            if (key == '\0')
            {
                ClearAccelerator();
                return;
            }
            typed += key;
            object match = null;
            bool more = false;
            foreach (Badge badge in badges)
            {
                badge.Visible = badge.Keys.StartsWith(typed, StringComparison.Ordinal);
                if (badge.Keys == typed)
                {
                    match = badge.Item;
                }
                else if (badge.Visible)
                {
                    more = true;
                }
            }
            if (match != null)
            {
                Activate(match);
            }
            else if (!more)
            {
                ClearAccelerator();
            }
        }

        private void OnHostKeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Menu || !altAlone)
            {
                return;
            }
            // Alt pressed and let go alone: the badges come, or go when they show.
            altAlone = false;
            e.Handled = true;
            if (IsShowing)
            {
                ClearAccelerator();
            }
            else
            {
                ShowLevel(null);
            }
        }

        private void OnHostDeactivate(object sender, EventArgs e)
        {
            ClearAccelerator();
        }

        /// <summary>
        /// The letter or digit of the key, or '\0'.
        /// </summary>
        private static char KeyChar(Keys key)
        {
            if (key >= Keys.A && key <= Keys.Z)
            {
                return (char)('A' + (key - Keys.A));
            }
            if (key >= Keys.D0 && key <= Keys.D9)
            {
                return (char)('0' + (key - Keys.D0));
            }
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            {
                return (char)('0' + (key - Keys.NumPad0));
            }
            return '\0';
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Host = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A badge: the keys of an item in a small box over it.
        /// </summary>
        private sealed class Badge : Control
        {
            private readonly SuperAccelerator owner;

            public Badge(SuperAccelerator owner, object item, string keys)
            {
                this.owner = owner;
                Item = item;
                Keys = keys;
                Text = keys;
                SetStyle(ControlStyles.Selectable, false);
                SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
                SuperAcceleratorVisualStyle style = owner.ThemeStyle;
                Font = style.Font;
                Size text = TextRenderer.MeasureText(keys, Font);
                int border = Math.Max(0, style.BorderThickness);
                Size = new Size(text.Width + 4 + 2 * border, text.Height + 2 + 2 * border);
            }

            public object Item { get; private set; }

            public string Keys { get; private set; }

            protected override void OnPaint(PaintEventArgs e)
            {
                SuperAcceleratorVisualStyle style = owner.ThemeStyle;
                SuperAcceleratorRenderer colors = SuperAcceleratorRenderer.GetColorTable(owner.ThemeName);
                Color back = colors != null ? colors.ItemBackColor : style.BackColor;
                Color fore = colors != null ? colors.ItemForeColor : style.ForeColor;
                using (SolidBrush brush = new SolidBrush(back))
                {
                    e.Graphics.FillRectangle(brush, ClientRectangle);
                }
                if (style.BorderThickness > 0)
                {
                    using (Pen pen = new Pen(style.BorderColor, style.BorderThickness))
                    {
                        pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                        e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                    }
                }
                TextRenderer.DrawText(e.Graphics, Keys, Font, ClientRectangle, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
