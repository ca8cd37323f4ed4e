using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Tells which colour was picked in a <see cref="ColorPickerUIAdv"/>.
    /// </summary>
    public class ColorPickedEventArgs : EventArgs
    {
        public ColorPickedEventArgs(Color color)
        {
            Color = color;
        }

        /// <summary>Gets the colour picked (Color.Empty for the automatic colour).</summary>
        public Color Color { get; private set; }
    }

    /// <summary>
    /// Handles <see cref="ColorPickerUIAdv.Picked"/>.
    /// </summary>
    public delegate void ColorPickedEventHandler(object sender, ColorPickedEventArgs args);

    /// <summary>
    /// A colour swatch of a <see cref="ColorPickerUIAdv"/>: a colour of a group, or a shade of a
    /// group colour (its <see cref="BaseItem"/>).
    /// </summary>
    public class ColorItem
    {
        public ColorItem(Color color)
        {
            Color = color;
        }

        /// <summary>Gets the colour of the swatch.</summary>
        public Color Color { get; internal set; }

        /// <summary>Gets the bounds of the swatch in the picker.</summary>
        public Rectangle Bounds { get; internal set; }

        /// <summary>Gets the group colour this is a shade of (null for a group colour).</summary>
        public GroupColorItem BaseItem { get; internal set; }

        public AccessibleObject CreateAccessibilityInstance()
        {
            return new ColorItemAccessibleObject(this);
        }
    }

    /// <summary>
    /// A colour of a <see cref="ColorUIAdvGroup"/>, with its shades under it.
    /// </summary>
    public class GroupColorItem : ColorItem
    {
        private readonly List<ColorItem> subItems = new List<ColorItem>();

        public GroupColorItem(Color color)
            : base(color)
        {
        }

        /// <summary>Gets the group the colour belongs to.</summary>
        public ColorUIAdvGroup Group { get; internal set; }

        /// <summary>Gets the shades of the colour, lightest first.</summary>
        public IList<ColorItem> SubItems
        {
            get { return subItems; }
        }

        internal void AddShade(Color color)
        {
            subItems.Add(new ColorItem(color) { BaseItem = this });
        }
    }

    /// <summary>
    /// A group of colours in a <see cref="ColorPickerUIAdv"/> under its header: the theme colours
    /// (with their shades), the standard colours, the colours picked lately.
    /// </summary>
    public class ColorUIAdvGroup
    {
        private readonly List<GroupColorItem> items = new List<GroupColorItem>();
        private bool visible = true;

        public ColorUIAdvGroup(ColorPickerUIAdv parent, string name)
        {
            ParentControl = parent;
            Name = name;
        }

        /// <summary>Gets the picker the group belongs to.</summary>
        public ColorPickerUIAdv ParentControl { get; private set; }

        /// <summary>Gets or sets the header of the group.</summary>
        public string Name { get; set; }

        /// <summary>Gets the colours of the group.</summary>
        public IList<GroupColorItem> Items
        {
            get { return items; }
        }

        /// <summary>Gets the bounds of the group (header and swatches) in the picker.</summary>
        public Rectangle Bounds { get; internal set; }

        /// <summary>Gets or sets whether the group is shown.</summary>
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                ParentControl.PerformLayout();
                ParentControl.Invalidate();
            }
        }

        internal GroupColorItem Add(Color color)
        {
            var item = new GroupColorItem(color) { Group = this };
            items.Add(item);
            return item;
        }

        /// <summary>
        /// The swatches of the group in reading order: the group colours, then their shades row by row.
        /// </summary>
        internal IEnumerable<ColorItem> AllItems
        {
            get
            {
                foreach (GroupColorItem item in items)
                {
                    yield return item;
                }
                int rows = 0;
                foreach (GroupColorItem item in items)
                {
                    rows = Math.Max(rows, item.SubItems.Count);
                }
                for (int row = 0; row < rows; row++)
                {
                    foreach (GroupColorItem item in items)
                    {
                        if (row < item.SubItems.Count)
                        {
                            yield return item.SubItems[row];
                        }
                    }
                }
            }
        }

        public AccessibleObject CreateAccessibilityInstance()
        {
            return new ColorUIAdvGroupAccessibleObject(this);
        }
    }

    /// <summary>
    /// The dialog of the More Colors button: every colour of the colour control, with OK and Cancel.
    /// </summary>
    public class ColorDlgAdv : Form
    {
        internal readonly ColorUIControl m_colorPicker;

        public ColorDlgAdv()
        {
            Text = "Colors";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(260, 300);
            m_colorPicker = new ColorUIControl { Dock = DockStyle.Fill };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(m_colorPicker);
            Controls.Add(buttons);
        }

        /// <summary>Gets or sets the colour chosen in the dialog.</summary>
        public Color Color
        {
            get { return m_colorPicker.SelectedColor; }
            set { m_colorPicker.SelectedColor = value; }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new ColorDialogAccessibleObject(this);
        }
    }
}
