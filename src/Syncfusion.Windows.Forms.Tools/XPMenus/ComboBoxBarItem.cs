using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// The state a drop-down of a bar is drawn in.
    /// </summary>
    public enum ItemState
    {
        /// <summary>
        /// Neither hovered nor pressed.
        /// </summary>
        Normal,

        /// <summary>
        /// The mouse is over it.
        /// </summary>
        Selected,

        /// <summary>
        /// It is pressed or its list is open.
        /// </summary>
        Pressed
    }

    /// <summary>
    /// An item of a bar that shows a choice of <see cref="ChoiceList"/> in a box with a drop-down
    /// button; picking a choice from the list sets <see cref="SelectedIndex"/> and raises Click.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ComboBoxBarItem : BarItem
    {
        private readonly StringCollection choiceList = new StringCollection();
        private int selectedIndex = -1;
        private int minWidth = 100;

        /// <summary>
        /// Initializes an item without choices.
        /// </summary>
        public ComboBoxBarItem()
        {
        }

        /// <summary>
        /// Initializes an item with the text.
        /// </summary>
        public ComboBoxBarItem(string text)
            : base(text)
        {
        }

        /// <summary>
        /// The choices of the list.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StringCollection ChoiceList
        {
            get { return choiceList; }
        }

        /// <summary>
        /// The index of the chosen entry of <see cref="ChoiceList"/>, or -1.
        /// </summary>
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= choiceList.Count)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                selectedIndex = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The text the box shows: the chosen entry, or empty.
        /// </summary>
        [Browsable(false)]
        public string TextBoxValue
        {
            get { return selectedIndex >= 0 ? choiceList[selectedIndex] : string.Empty; }
        }

        /// <summary>
        /// The width of the box.
        /// </summary>
        [DefaultValue(100)]
        public int MinWidth
        {
            get { return minWidth; }
            set
            {
                minWidth = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Chooses the entry and raises Click, as a pick from the list does.
        /// </summary>
        internal void Choose(int index)
        {
            SelectedIndex = index;
            PerformClick();
        }
    }

    /// <summary>
    /// Draws a <see cref="ComboBoxBarItem"/>: its box with the chosen entry and the drop-down
    /// button, and opens the list of choices under it when pressed.
    /// </summary>
    public class ComboBoxItemRenderer : BarItemRenderer
    {
        private ListBox list;
        private PopupControlContainer popup;

        /// <summary>
        /// Initializes the renderer of a combo box item of the bar.
        /// </summary>
        public ComboBoxItemRenderer(IBarRenderer parent)
            : base(parent)
        {
        }

        private ComboBoxBarItem ComboBoxBarItem
        {
            get { return (ComboBoxBarItem)BarItem; }
        }

        /// <summary>
        /// The width of the drop-down button.
        /// </summary>
        private static int DropDownWidth
        {
            get { return SystemInformation.VerticalScrollBarWidth; }
        }

        /// <summary>
        /// Whether the list of choices is open.
        /// </summary>
        public bool ShowingDropDown
        {
            get { return popup != null && popup.IsShowing(); }
        }

        /// <summary>
        /// The outline of the arrow of a drop-down button in the rectangle: a triangle pointing down,
        /// centred.
        /// </summary>
        public static Point[] GetDropDownBorderBounds(Rectangle rect)
        {
            int cx = rect.Left + rect.Width / 2;
            int cy = rect.Top + rect.Height / 2;
            int half = Math.Max(2, Math.Min(rect.Width, rect.Height) / 4);
            return new[]
            {
                new Point(cx - half, cy - half / 2),
                new Point(cx + half + 1, cy - half / 2),
                new Point(cx, cy + half / 2 + 1)
            };
        }

        public override SizeF GetPreferredSize(IGraphicsProvider gp)
        {
            SizeF size = base.GetPreferredSize(gp);
            size.Width += ComboBoxBarItem.MinWidth;
            return size;
        }

        private ItemState State
        {
            get
            {
                if (Active || ShowingDropDown)
                {
                    return ItemState.Pressed;
                }
                return HotTrack ? ItemState.Selected : ItemState.Normal;
            }
        }

        protected override void DrawBackground(DrawToolbarItemEventArgs drawItemInfo, bool useThemes)
        {
        }

        protected override void DrawBorders(DrawToolbarItemEventArgs drawItemInfo, bool useThemes)
        {
        }

        protected override void DrawInterior(DrawToolbarItemEventArgs drawItemInfo)
        {
            Graphics g = drawItemInfo.Graphics;
            Rectangle bounds = drawItemInfo.Bounds;
            Rectangle box = GetBoxBounds(bounds, ComboBoxBarItem.MinWidth);
            DrawLabel(g, bounds, box);
            Rectangle button = new Rectangle(box.Right - DropDownWidth, box.Top, DropDownWidth, box.Height);
            Rectangle text = Rectangle.FromLTRB(box.Left + 2, box.Top, button.Left, box.Bottom);
            XPToolBar toolBar = parent.GetBarControl() as XPToolBar;
            bool toolBarTheme = toolBar != null && toolBar.IsVisualStyleEnabled;
            bool managerTheme = !toolBarTheme && BarItem.Manager != null && BarItem.Manager.IsVisualStyleEnabled;
            Color border, arrow, buttonBack;
            if (toolBarTheme || managerTheme)
            {
                border = toolBarTheme ? XPToolBarStyleHelper.GetComboBoxBorderColor(this, State) : BarManagerStyleHelper.GetComboBoxBorderColor(this, State);
                arrow = toolBarTheme ? XPToolBarStyleHelper.GetComboBoxArrowColor(this) : BarManagerStyleHelper.GetComboBoxArrowColor(this);
                buttonBack = toolBarTheme ? XPToolBarStyleHelper.GetComboBoxBarItemBackColor(this) : BarManagerStyleHelper.GetComboBoxBarItemBackColor(this);
            }
            else
            {
                border = State == ItemState.Normal ? SystemColors.ControlDark : SystemColors.Highlight;
                arrow = BarItem.Enabled ? SystemColors.ControlText : SystemColors.GrayText;
                buttonBack = State == ItemState.Normal ? SystemColors.Control : SystemColors.ControlLight;
            }
            g.FillRectangle(SystemBrushes.Window, box);
            string office2016 = toolBar != null && toolBar.Style.ToString().StartsWith("Office2016") ? toolBar.Style.ToString() : null;
            if (office2016 != null && !toolBarTheme && !managerTheme)
            {
                ButtonState state = State == ItemState.Normal ? ButtonState.Flat : ButtonState.Pushed;
                Office2016ColorfulPainter.DrawComboButton(g, button, state, ShowingDropDown, State == ItemState.Selected, false, office2016);
            }
            else
            {
                using (Brush brush = new SolidBrush(buttonBack))
                {
                    g.FillRectangle(brush, button);
                }
                using (Brush brush = new SolidBrush(arrow))
                {
                    g.FillPolygon(brush, GetDropDownBorderBounds(button));
                }
            }
            using (Pen pen = new Pen(border))
            {
                g.DrawRectangle(pen, box);
            }
            TextRenderer.DrawText(g, ComboBoxBarItem.TextBoxValue, Font, text, BarItem.Enabled ? SystemColors.WindowText : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }

        /// <summary>
        /// Opens the list of choices under the box, with the chosen one selected; a pick closes it
        /// and chooses the entry.
        /// </summary>
        public void ShowDropDown()
        {
            Control control = parent.GetBarControl().GetControl();
            Rectangle box = GetBoxBounds(Rectangle.Round(Bounds), ComboBoxBarItem.MinWidth);
            if (popup == null)
            {
                list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, BorderStyle = BorderStyle.FixedSingle };
                popup = new PopupControlContainer();
                popup.Controls.Add(list);
                list.Click += (sender, e) =>
                {
                    int index = list.SelectedIndex;
                    popup.HidePopup(PopupCloseType.Done);
                    if (index >= 0)
                    {
                        ComboBoxBarItem.Choose(index);
                    }
                };
                popup.CloseUp += (sender, e) => control.Invalidate();
            }
            list.Items.Clear();
            foreach (string choice in ComboBoxBarItem.ChoiceList)
            {
                list.Items.Add(choice);
            }
            list.SelectedIndex = ComboBoxBarItem.SelectedIndex;
            popup.ParentControl = control;
            popup.Size = new Size(box.Width, Math.Min(8, Math.Max(1, list.Items.Count)) * list.ItemHeight + 4);
            popup.ShowPopup(control.PointToScreen(new Point(box.Left, box.Bottom)));
        }

        /// <summary>
        /// Closes the list of choices.
        /// </summary>
        public void CloseDropDown()
        {
            if (popup != null)
            {
                popup.HidePopup(PopupCloseType.Canceled);
            }
        }
    }
}
