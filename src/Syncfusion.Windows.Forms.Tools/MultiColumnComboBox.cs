using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A combo box whose drop-down lists the items of its <see cref="DataSource"/> in columns, one a
    /// column of the table (or a property of the listed objects), under a header. Picking a row puts
    /// its <see cref="DisplayMember"/> in the box and makes its <see cref="ValueMember"/> the
    /// <see cref="SelectedValue"/>; typing the display text of a row selects it too. The box, its
    /// border and its drop-down button are drawn in the colours of its <see cref="ThemeStyle"/>.
    /// </summary>
    public class MultiColumnComboBox : ComboDropDown
    {
        #region Fields

        private readonly ListView listView = new ListView();
        private readonly PopupControlContainer popup = new PopupControlContainer();
        private readonly ArrayList items = new ArrayList();
        private MultiColumnComboBoxVisualStyle themeStyle;
        private object dataSource;
        private string displayMember = string.Empty;
        private string valueMember = string.Empty;
        private int selectedIndex = -1;
        private bool hover;
        private bool selecting;

        #endregion

        #region Constructor

        public MultiColumnComboBox()
        {
            listView.View = View.Details;
            listView.FullRowSelect = true;
            listView.HideSelection = false;
            listView.MultiSelect = false;
            listView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            listView.Dock = DockStyle.Fill;
            listView.MouseClick += delegate(object sender, MouseEventArgs e)
            {
                ListViewItem item = listView.GetItemAt(e.X, e.Y);
                if (item != null)
                {
                    SelectedIndex = item.Index;
                    HideDropDown();
                }
            };
            popup.Size = new Size(300, 160);
            popup.Controls.Add(listView);
            PopupControl = popup;
            TextBox.TextChanged += OnTextBoxTextChanged;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when another row was selected.
        /// </summary>
        [Category("Behavior")]
        public event EventHandler SelectedIndexChanged;

        #endregion

        #region Properties

        /// <summary>
        /// The rows listed: a DataTable, a DataView, an IListSource or a list of objects.
        /// </summary>
        [Category("Data"), DefaultValue(null), AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                FillList();
            }
        }

        /// <summary>
        /// The column (or property) whose value shows in the box.
        /// </summary>
        [Category("Data"), DefaultValue("")]
        public string DisplayMember
        {
            get { return displayMember; }
            set
            {
                displayMember = value ?? string.Empty;
                FillList();
            }
        }

        /// <summary>
        /// The column (or property) whose value is the <see cref="SelectedValue"/>.
        /// </summary>
        [Category("Data"), DefaultValue("")]
        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value ?? string.Empty; }
        }

        /// <summary>
        /// The list shown in the drop-down.
        /// </summary>
        [Browsable(false)]
        public ListView ListControl
        {
            get { return listView; }
        }

        /// <summary>
        /// The index of the selected row, or -1.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= items.Count)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                if (selectedIndex == value)
                {
                    return;
                }
                selectedIndex = value;
                selecting = true;
                try
                {
                    Text = value < 0 ? string.Empty : GetItemText(items[value], displayMember);
                    listView.SelectedIndices.Clear();
                    if (value >= 0)
                    {
                        listView.Items[value].Selected = true;
                        listView.Items[value].EnsureVisible();
                    }
                }
                finally
                {
                    selecting = false;
                }
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The selected row (a DataRowView or list item), or null.
        /// </summary>
        [Browsable(false)]
        public object SelectedItem
        {
            get { return selectedIndex < 0 ? null : items[selectedIndex]; }
        }

        /// <summary>
        /// The <see cref="ValueMember"/> of the selected row (the row itself without one), or null.
        /// </summary>
        [Browsable(false)]
        public object SelectedValue
        {
            get
            {
                object item = SelectedItem;
                if (item == null || valueMember.Length == 0)
                {
                    return item;
                }
                PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(valueMember, true);
                return property == null ? null : property.GetValue(item);
            }
        }

        /// <summary>
        /// The colours the box and its drop-down button are drawn in; unset values come from
        /// <see cref="MultiColumnComboBoxVisualStyle.DefaultStyle"/>.
        /// </summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MultiColumnComboBoxVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new MultiColumnComboBoxVisualStyle(new MultiColumnComboBoxStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        #endregion

        #region List

        /// <summary>
        /// The text of a member of a row or item: its column or property of that name, the item
        /// itself without one.
        /// </summary>
        private static string GetItemText(object item, string member)
        {
            if (member.Length == 0)
            {
                return Convert.ToString(item);
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property == null ? string.Empty : Convert.ToString(property.GetValue(item));
        }

        /// <summary>
        /// Lists the rows of the data source, a column for each of their columns or properties.
        /// </summary>
        private void FillList()
        {
            listView.BeginUpdate();
            listView.Items.Clear();
            listView.Columns.Clear();
            items.Clear();
            selectedIndex = -1;
            object source = dataSource;
            if (source is DataTable)
            {
                source = ((DataTable)source).DefaultView;
            }
            else if (source is IListSource && !(source is DataView))
            {
                source = ((IListSource)source).GetList();
            }
            IList list = source as IList;
            if (list != null && list.Count > 0)
            {
                PropertyDescriptorCollection properties = list is ITypedList ? ((ITypedList)list).GetItemProperties(null) : TypeDescriptor.GetProperties(list[0]);
                foreach (PropertyDescriptor property in properties)
                {
                    listView.Columns.Add(property.Name, 90);
                }
                foreach (object item in list)
                {
                    items.Add(item);
                    var row = new ListViewItem(properties.Count > 0 ? Convert.ToString(properties[0].GetValue(item)) : Convert.ToString(item));
                    for (int i = 1; i < properties.Count; i++)
                    {
                        row.SubItems.Add(Convert.ToString(properties[i].GetValue(item)));
                    }
                    listView.Items.Add(row);
                }
                popup.Width = Math.Max(Width, properties.Count * 90 + SystemInformation.VerticalScrollBarWidth + 4);
            }
            listView.EndUpdate();
            SelectByText();
        }

        private void OnTextBoxTextChanged(object sender, EventArgs e)
        {
            if (!selecting)
            {
                SelectByText();
            }
        }

        /// <summary>
        /// Selects the first row whose display text is the text of the box (no row when none is).
        /// </summary>
        private void SelectByText()
        {
            int found = -1;
            for (int i = 0; i < items.Count && found < 0; i++)
            {
                if (string.Equals(GetItemText(items[i], displayMember), Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    found = i;
                }
            }
            if (found != selectedIndex)
            {
                selectedIndex = found;
                listView.SelectedIndices.Clear();
                if (found >= 0)
                {
                    listView.Items[found].Selected = true;
                }
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        #endregion

        #region Drawing

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            hover = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            hover = false;
            Invalidate();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyEditorColors();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            ApplyEditorColors();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            ApplyEditorColors();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyEditorColors();
        }

        private void ApplyEditorColors()
        {
            MultiColumnComboEditorStyleInfo editor = ThemeStyle.EditorStyle;
            BackColor = Enabled ? editor.BackColor : editor.DisabledBackColor;
            TextBox.ForeColor = !Enabled ? editor.DisabledTextColor : ContainsFocus ? editor.FocusedTextColor : editor.TextColor;
        }

        /// <summary>
        /// Draws the box's border and drop-down button over the base look, in the style's colours
        /// for the disabled, pressed (dropped down), hovered and normal states.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            MultiColumnComboEditorStyleInfo editor = ThemeStyle.EditorStyle;
            MultiColumnComboDropDownButtonStyleInfo button = ThemeStyle.DropDownButtonStyle;
            int width = SystemInformation.VerticalScrollBarWidth;
            Rectangle bounds = new Rectangle(ClientSize.Width - width - 1, 1, width, Math.Max(0, ClientSize.Height - 2));
            Color back, border, arrow, boxBorder;
            if (!Enabled)
            {
                back = button.DisabledBackColor;
                border = button.DisabledBorderColor;
                arrow = button.ArrowDisabledColor;
                boxBorder = editor.DisabledBorderColor;
            }
            else if (DroppedDown)
            {
                back = button.PressedBackColor;
                border = button.PressedBorderColor;
                arrow = button.ArrowPressedColor;
                boxBorder = editor.FocusedBorderColor;
            }
            else if (hover)
            {
                back = button.HoverBackColor;
                border = button.HoverBorderColor;
                arrow = button.ArrowHoverColor;
                boxBorder = editor.HoverBorderColor;
            }
            else
            {
                back = button.BackColor;
                border = button.BorderColor;
                arrow = button.ArrowColor;
                boxBorder = ContainsFocus ? editor.FocusedBorderColor : editor.BorderColor;
            }
            using (Brush brush = new SolidBrush(back))
            using (Pen pen = new Pen(border))
            using (Brush arrowBrush = new SolidBrush(arrow))
            {
                e.Graphics.FillRectangle(brush, bounds);
                e.Graphics.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 1);
                int cx = bounds.X + bounds.Width / 2, cy = bounds.Y + bounds.Height / 2;
                e.Graphics.FillPolygon(arrowBrush, new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) });
            }
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, boxBorder, ButtonBorderStyle.Solid);
        }

        #endregion
    }
}
