using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Items (any controls, pictures mostly) standing round an ellipse: the
    /// <see cref="SelectedItem"/> in front at full <see cref="ItemSize"/>, the others smaller the
    /// further back they stand. A click on an item, or the Left and Right keys, turn the carousel
    /// until that item is in front; its Text shows under the ring. The hovered item gets a border
    /// and every item a shade; colours and font come from <see cref="ThemeStyle"/> (the
    /// background, text and font only while a <see cref="ThemeName"/> is set).
    /// </summary>
    [DefaultEvent("SelectedIndexChanged")]
    public class Carousel : Control
    {
        private readonly CarouselItemCollection items;
        private int selectedIndex = -1;
        private Size itemSize = new Size(120, 90);
        private string themeName = string.Empty;
        private DorbeRoVisualStyle themeStyle;
        private Control hoveredItem;

        public Carousel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            items = new CarouselItemCollection(this);
            Size = new Size(420, 260);
        }

        /// <summary>Occurs when another item has come to the front.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Gets the items round the carousel.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CarouselItemCollection Items
        {
            get { return items; }
        }

        /// <summary>
        /// Gets or sets the index of the item in front; -1 while there are none.
        /// </summary>
        [DefaultValue(-1)]
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= items.Count || (value == -1 && items.Count > 0))
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                if (selectedIndex != value)
                {
                    selectedIndex = value;
                    PerformLayout();
                    Invalidate();
                    if (SelectedIndexChanged != null)
                    {
                        SelectedIndexChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the item in front, or null.
        /// </summary>
        [Browsable(false)]
        public Control SelectedItem
        {
            get { return selectedIndex >= 0 ? items[selectedIndex] : null; }
        }

        /// <summary>
        /// Gets or sets the size of the item in front.
        /// </summary>
        public Size ItemSize
        {
            get { return itemSize; }
            set
            {
                itemSize = value;
                PerformLayout();
            }
        }

        /// <summary>
        /// Gets or sets the visual-style theme of the carousel and its items; empty keeps the
        /// carousel's own background, text colour and font.
        /// </summary>
        [DefaultValue("")]
        public string ThemeName
        {
            get { return themeName; }
            set
            {
                themeName = value ?? string.Empty;
                foreach (Control item in items)
                {
                    UpdateThemetoInternalControls(themeName, item);
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Gets the style of the carousel: hover border, shade, and (with a theme) back colour,
        /// text colour and font.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DorbeRoVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new DorbeRoVisualStyle(new DorbeRoStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// Gets the item under the mouse, or null.
        /// </summary>
        [Browsable(false)]
        public Control HoveredItem
        {
            get { return hoveredItem; }
        }

        private bool Themed
        {
            get { return themeName.Length > 0; }
        }

        private Font TextFont
        {
            get { return Themed ? ThemeStyle.Font ?? Font : Font; }
        }

        private Rectangle TextBounds
        {
            get
            {
                int height = TextFont.Height + 8;
                return new Rectangle(0, ClientSize.Height - height, ClientSize.Width, height);
            }
        }

        /// <summary>
        /// Gives an item the carousel's theme: a control that takes themes (and each such control
        /// in it) gets the theme name.
        /// </summary>
        public void UpdateThemetoInternalControls(string themeName, Control item)
        {
            if (item == null)
            {
                return;
            }
            IThemeProvider provider = item as IThemeProvider;
            if (provider != null && !string.IsNullOrEmpty(themeName))
            {
                provider.ThemeName = themeName;
            }
            foreach (Control child in item.Controls)
            {
                UpdateThemetoInternalControls(themeName, child);
            }
        }

        /// <summary>
        /// Turns the next item (to the right) to the front.
        /// </summary>
        public void SelectNext()
        {
            if (items.Count > 0)
            {
                SelectedIndex = (selectedIndex + 1) % items.Count;
            }
        }

        /// <summary>
        /// Turns the previous item (to the left) to the front.
        /// </summary>
        public void SelectPrevious()
        {
            if (items.Count > 0)
            {
                SelectedIndex = (selectedIndex - 1 + items.Count) % items.Count;
            }
        }

        internal void OnItemAdded(Control item)
        {
            item.Click += Item_Click;
            item.MouseEnter += Item_MouseEnter;
            item.MouseLeave += Item_MouseLeave;
            UpdateThemetoInternalControls(themeName, item);
            Controls.Add(item);
            if (selectedIndex < 0)
            {
                SelectedIndex = 0;
            }
            PerformLayout();
        }

        internal void OnItemRemoved(int index, Control item)
        {
            DetachItem(item);
            if (index < selectedIndex)
            {
                // The same item stays in front.
                selectedIndex--;
                PerformLayout();
            }
            else if (index == selectedIndex)
            {
                int next = Math.Min(selectedIndex, items.Count - 1);
                selectedIndex = -2;
                SelectedIndex = next;
            }
        }

        internal void DetachItem(Control item)
        {
            item.Click -= Item_Click;
            item.MouseEnter -= Item_MouseEnter;
            item.MouseLeave -= Item_MouseLeave;
            Controls.Remove(item);
            if (hoveredItem == item)
            {
                hoveredItem = null;
            }
        }

        internal void OnCleared()
        {
            ResumeLayout();
            if (selectedIndex != -1)
            {
                selectedIndex = -2;
                SelectedIndex = -1;
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            int index = items.IndexOf((Control)sender);
            if (index >= 0)
            {
                SelectedIndex = index;
                Focus();
            }
        }

        private void Item_MouseEnter(object sender, EventArgs e)
        {
            hoveredItem = (Control)sender;
            Invalidate();
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            if (hoveredItem == sender)
            {
                hoveredItem = null;
                Invalidate();
            }
        }

        /// <summary>
        /// Sets the items round the ellipse: item i stands at (i - SelectedIndex) / Count of the
        /// turn from the front, scaled from full size in front to half size at the back, and the
        /// nearer items cover the further ones.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int count = items.Count;
            if (count == 0)
            {
                return;
            }
            Rectangle area = new Rectangle(0, 0, ClientSize.Width, ClientSize.Height - TextBounds.Height);
            float radiusX = Math.Max(0, (area.Width - itemSize.Width) / 2f);
            float radiusY = Math.Max(0, (area.Height - itemSize.Height) / 2f);
            float centerX = area.Width / 2f;
            float centerY = area.Height / 2f;
            Control[] order = new Control[count];
            double[] depth = new double[count];
            for (int i = 0; i < count; i++)
            {
                double angle = Math.PI / 2 + 2 * Math.PI * (i - selectedIndex) / count;
                double front = (Math.Sin(angle) + 1) / 2;
                float scale = (float)(0.5 + 0.5 * front);
                int width = (int)(itemSize.Width * scale);
                int height = (int)(itemSize.Height * scale);
                float x = centerX + radiusX * (float)Math.Cos(angle);
                float y = centerY + radiusY * (float)Math.Sin(angle) * (count > 1 ? 1 : 0);
                Control item = items[i];
                item.SetBounds((int)(x - width / 2f), (int)(y - height / 2f), width, height);
                order[i] = item;
                depth[i] = front;
            }
            Array.Sort(depth, order);
            for (int i = 0; i < count; i++)
            {
                Controls.SetChildIndex(order[i], count - 1 - i);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            DorbeRoVisualStyle style = ThemeStyle;
            using (SolidBrush back = new SolidBrush(Themed ? style.BackColor : BackColor))
            {
                g.FillRectangle(back, ClientRectangle);
            }
            using (SolidBrush shade = new SolidBrush(Color.FromArgb(110, style.ImageShadeColor)))
            {
                foreach (Control item in items)
                {
                    Rectangle bounds = item.Bounds;
                    g.FillEllipse(shade, bounds.X, bounds.Bottom - bounds.Height / 8, bounds.Width, bounds.Height / 4 + 4);
                }
            }
            if (hoveredItem != null && style.HoverImageBorderThickness > 0)
            {
                int thickness = style.HoverImageBorderThickness;
                Rectangle bounds = hoveredItem.Bounds;
                bounds.Inflate(thickness, thickness);
                using (SolidBrush border = new SolidBrush(style.HoverImageBorderColor))
                {
                    g.FillRectangle(border, bounds);
                }
            }
            Control selected = SelectedItem;
            if (selected != null)
            {
                TextRenderer.DrawText(g, selected.Text, TextFont, TextBounds, Themed ? style.ForeColor : ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            base.OnPaint(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Left || keyData == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Right)
            {
                SelectNext();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Left)
            {
                SelectPrevious();
                e.Handled = true;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
        }
    }

    /// <summary>
    /// The items of a <see cref="Carousel"/>, in their order round it.
    /// </summary>
    public class CarouselItemCollection : CollectionBase
    {
        private readonly Carousel owner;

        public CarouselItemCollection(Carousel owner)
        {
            this.owner = owner;
        }

        public Control this[int index]
        {
            get { return (Control)List[index]; }
        }

        public int Add(Control item)
        {
            return List.Add(item);
        }

        public void AddRange(Control[] items)
        {
            foreach (Control item in items)
            {
                List.Add(item);
            }
        }

        public void Remove(Control item)
        {
            List.Remove(item);
        }

        public int IndexOf(Control item)
        {
            return List.IndexOf(item);
        }

        public bool Contains(Control item)
        {
            return List.Contains(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            owner.OnItemAdded((Control)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            owner.OnItemRemoved(index, (Control)value);
        }

        protected override void OnClear()
        {
            // No layout while the items leave: the list still holds those already taken out.
            owner.SuspendLayout();
            foreach (Control item in List)
            {
                owner.DetachItem(item);
            }
        }

        protected override void OnClearComplete()
        {
            owner.OnCleared();
        }
    }
}
