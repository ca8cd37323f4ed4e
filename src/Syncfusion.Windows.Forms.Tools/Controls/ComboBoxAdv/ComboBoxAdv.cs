using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A combo box on <see cref="ComboDropDown"/> whose drop-down is a list of its
    /// <see cref="Items"/>: a click on an item (or Enter) chooses it, shows its text in the box and
    /// closes the list; Up and Down in the box choose the item before or after the chosen one.
    /// Typing an item's whole text in the box chooses that item. The Office 2016 styles draw the
    /// box and the list in the colours of their <see cref="ComboBoxAdvRenderer"/> table; under a
    /// visual-style <see cref="ThemeName"/> the colours come from its <see cref="ThemeStyle"/>
    /// (read by <see cref="MultiColumnComboBoxThemeRenderer"/>).
    /// </summary>
    [DefaultEvent("SelectedIndexChanged")]
    public class ComboBoxAdv : ComboDropDown, IThemeProvider
    {
        private readonly ListBox listBox = new ListBox();
        private int maxDropDownItems = 8;
        private int selectedIndex = -1;
        private bool choosing;
        private ComboBoxAdvVisualStyle themeStyle;
        private string themeName = string.Empty;
        private string baseThemeName = string.Empty;
        private string visualTheme = string.Empty;
        private bool canApplyTheme = true;
        private bool canOverrideStyle;

        public ComboBoxAdv()
        {
            listBox.BorderStyle = BorderStyle.None;
            listBox.Dock = DockStyle.Fill;
            listBox.IntegralHeight = false;
            listBox.MouseClick += delegate(object sender, MouseEventArgs e)
            {
                int index = listBox.IndexFromPoint(e.Location);
                if (index >= 0)
                {
                    Choose(index);
                }
            };
            listBox.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && listBox.SelectedIndex >= 0)
                {
                    Choose(listBox.SelectedIndex);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    HideDropDown();
                    e.Handled = true;
                }
            };
            PopupControlContainer popup = new PopupControlContainer { BorderStyle = BorderStyle.FixedSingle };
            popup.Controls.Add(listBox);
            popup.BeforePopup += delegate { SizeList(); };
            PopupControl = popup;
            TextBox.TextChanged += delegate { ChooseTypedText(); };
        }

        /// <summary>Occurs when another item has been chosen.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Gets the items of the list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ListBox.ObjectCollection Items
        {
            get { return listBox.Items; }
        }

        /// <summary>
        /// Gets the list that drops down.
        /// </summary>
        [Browsable(false)]
        public ListBox ListBox
        {
            get { return listBox; }
        }

        /// <summary>
        /// Gets or sets the index of the chosen item; -1 chooses none and empties the box.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get { return selectedIndex < Items.Count ? selectedIndex : -1; }
            set
            {
                if (value < -1 || value >= Items.Count)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                if (selectedIndex == value)
                {
                    return;
                }
                selectedIndex = value;
                choosing = true;
                try
                {
                    Text = value >= 0 ? listBox.GetItemText(Items[value]) : string.Empty;
                    listBox.SelectedIndex = value;
                }
                finally
                {
                    choosing = false;
                }
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets the chosen item, or null.
        /// </summary>
        [Browsable(false)]
        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? Items[SelectedIndex] : null; }
            set { SelectedIndex = value == null ? -1 : Items.IndexOf(value); }
        }

        /// <summary>
        /// Gets or sets how many items the list shows before it scrolls.
        /// </summary>
        [DefaultValue(8)]
        public int MaxDropDownItems
        {
            get { return maxDropDownItems; }
            set { maxDropDownItems = Math.Max(1, value); }
        }

        /// <summary>
        /// Gets the style the box and its list are drawn with under a visual-style theme.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ComboBoxAdvVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new ComboBoxAdvVisualStyle(new ComboBoxAdvStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        public event ThemeChangedEventHandler ThemeNameChanged;

        [DefaultValue("")]
        public string ThemeName
        {
            get { return themeName; }
            set
            {
                if (themeName != value)
                {
                    themeName = value ?? string.Empty;
                    baseThemeName = string.Empty;
                    Invalidate();
                    if (ThemeNameChanged != null)
                    {
                        ThemeNameChanged(this, new ThemeChangedEventArgs(themeName));
                    }
                }
            }
        }

        [Browsable(false)]
        public string ControlName
        {
            get { return "ComboBoxAdv"; }
        }

        [Browsable(false)]
        public string BaseThemeName
        {
            get { return baseThemeName; }
            set { baseThemeName = value; }
        }

        [DefaultValue(true)]
        public bool CanApplyTheme
        {
            get { return canApplyTheme; }
            set { canApplyTheme = value; }
        }

        [DefaultValue(false)]
        public bool CanOverrideStyle
        {
            get { return canOverrideStyle; }
            set { canOverrideStyle = value; }
        }

        [Browsable(false)]
        public bool IsVisualStyleEnabled
        {
            get { return ThemeHelper.IsVisualStyleBasedTheme(this); }
        }

        [Browsable(false)]
        public string VisualTheme
        {
            get { return visualTheme; }
            set { visualTheme = value; }
        }

        public string GetActiveThemeName()
        {
            return string.IsNullOrEmpty(baseThemeName) ? themeName : baseThemeName;
        }

        /// <summary>
        /// The colours the box is drawn in: the theme style's under a visual-style theme, else the
        /// Office 2016 style's table, else none (the base look).
        /// </summary>
        private ComboBoxAdvRenderer ColorTable
        {
            get
            {
                if (ThemeHelper.IsVisualStyleBasedTheme(this))
                {
                    return new MultiColumnComboBoxThemeRenderer(this);
                }
                return Style == VisualStyle.Default ? null : ComboBoxAdvRenderer.GetColorTable(Style);
            }
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            Invalidate();
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, e);
            }
        }

        private void Choose(int index)
        {
            SelectedIndex = index;
            HideDropDown();
            TextBox.Focus();
        }

        /// <summary>
        /// A typed text that is an item's whole text chooses that item.
        /// </summary>
        private void ChooseTypedText()
        {
            if (choosing)
            {
                return;
            }
            for (int i = 0; i < Items.Count; i++)
            {
                if (string.Equals(listBox.GetItemText(Items[i]), Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (selectedIndex != i)
                    {
                        selectedIndex = i;
                        listBox.SelectedIndex = i;
                        OnSelectedIndexChanged(EventArgs.Empty);
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Makes the list as high as its items, up to <see cref="MaxDropDownItems"/>, and puts the
        /// chosen one in it.
        /// </summary>
        private void SizeList()
        {
            int rows = Math.Max(1, Math.Min(Items.Count, maxDropDownItems));
            PopupControl.Height = rows * listBox.ItemHeight + 4;
            if (SelectedIndex >= 0)
            {
                listBox.SelectedIndex = SelectedIndex;
            }
            ComboBoxAdvRenderer colors = ColorTable;
            listBox.BackColor = colors != null ? colors.ListBoxBackColor : SystemColors.Window;
            listBox.ForeColor = colors != null ? colors.ListBoxItemNormalTextColor : SystemColors.WindowText;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || e.Alt || Items.Count == 0)
            {
                return;
            }
            if (e.KeyCode == Keys.Down)
            {
                SelectedIndex = Math.Min(Items.Count - 1, SelectedIndex + 1);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up)
            {
                SelectedIndex = Math.Max(0, SelectedIndex - 1);
                e.Handled = true;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ComboBoxAdvRenderer colors = ColorTable;
            if (colors == null)
            {
                base.OnPaint(e);
                return;
            }
            Graphics g = e.Graphics;
            Color back = Enabled ? colors.ComboBoxFillColor : colors.ComboBoxDisableFillColor;
            Color text = Enabled ? colors.ComboBoxEnableTextColor : colors.ComboBoxDisableTextColor;
            if (TextBox.BackColor != back || TextBox.ForeColor != text)
            {
                // The style is not told to the box when it changes: the text box takes its colours
                // at the next paint.
                TextBox.BackColor = back;
                TextBox.ForeColor = text;
            }
            using (SolidBrush fill = new SolidBrush(back))
            {
                g.FillRectangle(fill, ClientRectangle);
            }
            int width = SystemInformation.VerticalScrollBarWidth;
            Rectangle button = new Rectangle(ClientSize.Width - width - 1, 1, width, Math.Max(0, ClientSize.Height - 2));
            Color buttonColor = !Enabled ? colors.DropDownButtonDisableColor : DroppedDown ? colors.DropDownButtonSelectedColor : colors.DropDownButtonEnableColor;
            Color arrowColor = !Enabled ? colors.DropDownArrowDisableColor : DroppedDown ? colors.DropDownArrowSelectedColor : colors.DropDownArrowEnableColor;
            using (SolidBrush fill = new SolidBrush(buttonColor))
            using (SolidBrush arrow = new SolidBrush(arrowColor))
            {
                g.FillRectangle(fill, button);
                int cx = button.X + button.Width / 2, cy = button.Y + button.Height / 2;
                g.FillPolygon(arrow, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
            }
            Color border = !Enabled ? colors.ComboBoxDisableBorderColor : DroppedDown ? colors.ComboBoxSelectedBorderColor : colors.ComboBoxEnableBorderColor;
            ControlPaint.DrawBorder(g, ClientRectangle, border, ButtonBorderStyle.Solid);
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new ComboBoxAdvAccessibility(this);
        }
    }
}
