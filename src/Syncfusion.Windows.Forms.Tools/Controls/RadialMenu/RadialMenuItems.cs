using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The look of a <see cref="RadialMenu"/>.
    /// </summary>
    public enum RadialMenuStyle
    {
        /// <summary>The colours stay as they are set.</summary>
        Default,
        /// <summary>The Metro colours.</summary>
        Metro,
        /// <summary>Office 2016 colourful.</summary>
        Office2016Colorful,
        /// <summary>Office 2016 white.</summary>
        Office2016White,
        /// <summary>Office 2016 dark gray.</summary>
        Office2016DarkGray,
        /// <summary>Office 2016 black.</summary>
        Office2016Black
    }

    /// <summary>
    /// What a wedge of a <see cref="RadialMenu"/> shows.
    /// </summary>
    public enum DisplayStyle
    {
        /// <summary>The image only.</summary>
        Image,
        /// <summary>The text only.</summary>
        Text,
        /// <summary>The image, with the text under it.</summary>
        ImageAboveText,
        /// <summary>The text, with the image under it.</summary>
        TextAboveImage
    }

    /// <summary>
    /// Which part of a wedge opens the next level: the outer arc, the item itself, or both.
    /// </summary>
    public enum DrillDown
    {
        /// <summary>The outer arc.</summary>
        Outer,
        /// <summary>The item.</summary>
        Inner,
        /// <summary>The outer arc and the item.</summary>
        Both
    }

    /// <summary>
    /// How a <see cref="RadialMenuItem"/> is checked by a click.
    /// </summary>
    public enum CheckMode
    {
        /// <summary>A click does not check the item.</summary>
        None,
        /// <summary>A click checks the item and unchecks the others of its group.</summary>
        Option,
        /// <summary>A click toggles the item.</summary>
        Valued
    }

    /// <summary>
    /// The dial of a <see cref="RadialMenuSlider"/>: its range starts at the right (Default) or
    /// at the top-right (Frame).
    /// </summary>
    public enum RadilMenuSliderStyle
    {
        /// <summary>Angles before the range give the minimum.</summary>
        Default,
        /// <summary>Angles before the range give the maximum.</summary>
        Frame
    }

    /// <summary>
    /// A wedge of a radial menu as the menu's keyboard accelerators see it.
    /// </summary>
    public interface IRadialMenuItem
    {
        /// <summary>Whether the wedge is on the level shown.</summary>
        bool IsVisible { get; set; }

        /// <summary>The bounds of the wedge's accelerator badge.</summary>
        Rectangle ItemBounds { get; set; }

        /// <summary>Whether the wedge draws its image in its own size.</summary>
        bool ImageSizeChanged { get; }
    }

    /// <summary>
    /// The data of <see cref="RadialMenu.MenuVisibilityChanging"/>; a handler may cancel the change.
    /// </summary>
    public class MenuVisibilityChanging : EventArgs
    {
        private bool cancel;

        public MenuVisibilityChanging(bool cancel)
        {
            this.cancel = cancel;
        }

        public bool Cancel
        {
            get { return cancel; }
            set { cancel = value; }
        }
    }

    public delegate void StartMenulOpening(object sender, MenuVisibilityChanging e);

    /// <summary>
    /// The data of <see cref="RadialMenu.PreviousLevelOpened"/>.
    /// </summary>
    public class PreviousLevelOpened : EventArgs
    {
        private RadialMenu owner;
        private Control selectedItem;

        public PreviousLevelOpened(RadialMenu owner, Control openedItem)
        {
            this.owner = owner;
            this.selectedItem = openedItem;
        }

        public Control SelectedItem
        {
            get { return selectedItem; }
        }
    }

    /// <summary>
    /// The wedges of a radial menu or of one of its items.
    /// </summary>
    public class RadialMenuItemCollection : CollectionBase
    {
        public RadialMenu container;
        private RadialMenuItem ownerItem;

        public RadialMenuItemCollection(RadialMenu container)
        {
            this.container = container;
        }

        public RadialMenuItemCollection(RadialMenuItem ownerItem)
        {
            this.ownerItem = ownerItem;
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
                Add(item);
            }
        }

        public void Remove(Control item)
        {
            List.Remove(item);
        }

        public bool Contains(Control item)
        {
            return List.Contains(item);
        }

        public int IndexOf(Control item)
        {
            return List.IndexOf(item);
        }

        protected override void OnValidate(object value)
        {
            if (!(value is IRadialMenuItem))
            {
                throw new ArgumentException("A radial menu holds RadialMenuItem, RadialMenuSlider, RadialColorPalette and RadialFontListBox items.");
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            RadialMenuItemBase item = value as RadialMenuItemBase;
            if (item != null && ownerItem != null)
            {
                item.ParentItem = ownerItem;
            }
            Refresh();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            Refresh();
        }

        protected override void OnClearComplete()
        {
            Refresh();
        }

        private void Refresh()
        {
            RadialMenu menu = container;
            for (RadialMenuItem item = ownerItem; menu == null && item != null; item = item.ParentItem)
            {
                menu = item.Items.container;
            }
            if (menu != null)
            {
                menu.Invalidate();
            }
        }
    }

    /// <summary>
    /// What the wedges of a radial menu share: the place on the ring, the regions the menu hit
    /// tests, the hover states and the image.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class RadialMenuItemBase : Control, IRadialMenuItem
    {
        private int index = -1;
        private int imageIndex = -1;
        private Size imageSize = new Size(24, 24);
        private bool imageSizeChanged;
        private Region itemRegion;
        private Region menuRegion;
        private bool selected;
        private bool menuSelected;
        private bool cancelEvents;
        private bool isVisible;
        private Rectangle itemBounds;
        private Color disabledColor = Color.LightGray;
        private RadialMenuItem parentItem;
        internal Color itemBackColor = Color.White;
        internal bool isItemBackColorChanged;

        /// <summary>
        /// Gets or sets the place of the wedge on the ring when the menu orders by index.
        /// </summary>
        [DefaultValue(-1)]
        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// Gets or sets the index of the wedge's image in the menu's image collection.
        /// </summary>
        [DefaultValue(-1)]
        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; }
        }

        /// <summary>
        /// Gets or sets the size the wedge's image is drawn in, in place of the menu's.
        /// </summary>
        public Size ImageSize
        {
            get { return imageSize; }
            set
            {
                imageSize = value;
                imageSizeChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the colour of the wedge when it is disabled.
        /// </summary>
        public Color DisabledColor
        {
            get { return disabledColor; }
            set { disabledColor = value; }
        }

        /// <summary>
        /// Gets or sets the back colour of the wedge.
        /// </summary>
        public Color ItemBackColor
        {
            get { return itemBackColor; }
            set
            {
                itemBackColor = value;
                isItemBackColorChanged = true;
            }
        }

        /// <summary>
        /// Gives the wedge its style's back colour again.
        /// </summary>
        public virtual void ResetItemBackColor()
        {
            itemBackColor = Color.White;
            isItemBackColorChanged = false;
        }

        /// <summary>
        /// Gets the item the wedge is a child of; null on the menu's first level.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RadialMenuItem ParentItem
        {
            get { return parentItem; }
            set { parentItem = value; }
        }

        /// <summary>
        /// Gets or sets the region of the wedge's item part, set by the menu as it paints.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Region ItemRegion
        {
            get { return itemRegion; }
            set { itemRegion = value; }
        }

        /// <summary>
        /// Gets or sets the region of the wedge's outer arc, set by the menu as it paints.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Region MenuRegion
        {
            get { return menuRegion; }
            set { menuRegion = value; }
        }

        /// <summary>
        /// Gets whether the mouse is over the wedge's item part.
        /// </summary>
        [Browsable(false)]
        public bool Selected
        {
            get { return selected; }
            internal set { selected = value; }
        }

        /// <summary>
        /// Gets whether the mouse is over the wedge's outer arc.
        /// </summary>
        [Browsable(false)]
        public bool MenuSelected
        {
            get { return menuSelected; }
            internal set { menuSelected = value; }
        }

        /// <summary>
        /// Gets or sets whether a handler cancelled the wedge's last level change.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool CancelEvents
        {
            get { return cancelEvents; }
            set { cancelEvents = value; }
        }

        bool IRadialMenuItem.IsVisible
        {
            get { return isVisible; }
            set { isVisible = value; }
        }

        Rectangle IRadialMenuItem.ItemBounds
        {
            get { return itemBounds; }
            set { itemBounds = value; }
        }

        bool IRadialMenuItem.ImageSizeChanged
        {
            get { return imageSizeChanged; }
        }

        /// <summary>
        /// Raises the wedge's mouse-up and click for a click the menu found on it.
        /// </summary>
        public void PerformMouseUp(MouseEventArgs e)
        {
            OnMouseUp(e);
            OnClick(e);
        }
    }

    /// <summary>
    /// A wedge of a <see cref="RadialMenu"/> with a text, an image and wedges of its own.
    /// </summary>
    public class RadialMenuItem : RadialMenuItemBase
    {
        private RadialMenuItemCollection items;
        private bool isChecked;
        private CheckMode checkMode = CheckMode.None;
        private string groupName;
        private string filePath;
        internal Color backColor = Color.White;
        internal bool isBackColorChanged;

        public RadialMenuItem()
        {
            items = new RadialMenuItemCollection(this);
        }

        /// <summary>Occurs before the item opens its wedges; a handler may cancel it.</summary>
        public event EventHandler<RadialMenuItemNextLevelOpening> NextLevelOpening;

        /// <summary>Occurs when the item has opened its wedges.</summary>
        public event EventHandler NextLevelOpened;

        /// <summary>Occurs before the menu goes back from the item's wedges; a handler may cancel it.</summary>
        public event EventHandler<RadialMenuItemPreviousLevelOpening> PreviousLevelOpening;

        /// <summary>Occurs when <see cref="Checked"/> changes.</summary>
        public event EventHandler CheckedChanged;

        /// <summary>
        /// Gets the wedges the item opens.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RadialMenuItemCollection Items
        {
            get { return items; }
        }

        /// <summary>
        /// Gets or sets whether the item is checked.
        /// </summary>
        [DefaultValue(false)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked != value)
                {
                    isChecked = value;
                    if (CheckedChanged != null)
                    {
                        CheckedChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets how a click checks the item.
        /// </summary>
        [DefaultValue(CheckMode.None)]
        public CheckMode CheckMode
        {
            get { return checkMode; }
            set { checkMode = value; }
        }

        /// <summary>
        /// Gets or sets the group of option items one of which is checked.
        /// </summary>
        [DefaultValue(null)]
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }

        /// <summary>
        /// Gets or sets the file or folder the item stands for.
        /// </summary>
        [DefaultValue(null)]
        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        /// <summary>
        /// Gets or sets the back colour of the item's wedge.
        /// </summary>
        public override Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                isBackColorChanged = true;
            }
        }

        public override void ResetItemBackColor()
        {
            backColor = Color.White;
            isBackColorChanged = false;
        }

        internal void PerfromNextLevelOpening()
        {
            CancelEvents = false;
            if (NextLevelOpening != null)
            {
                NextLevelOpening(this, new RadialMenuItemNextLevelOpening(this, false));
            }
        }

        internal void PerformNextMenuOpened()
        {
            if (NextLevelOpened != null)
            {
                NextLevelOpened(this, EventArgs.Empty);
            }
        }

        internal void PerfromPreviousMenuLevelOpening()
        {
            CancelEvents = false;
            if (PreviousLevelOpening != null)
            {
                PreviousLevelOpening(this, new RadialMenuItemPreviousLevelOpening(this, false));
            }
        }
    }

    /// <summary>
    /// A wedge of a <see cref="RadialMenu"/> that opens a dial to pick a value between
    /// <see cref="MinimumValue"/> and <see cref="MaximumValue"/>.
    /// </summary>
    public class RadialMenuSlider : RadialMenuItemBase
    {
        private double minimumValue;
        private double maximumValue = 100;
        private double sliderValue;
        private double angle;
        private RadilMenuSliderStyle sliderStyle = RadilMenuSliderStyle.Default;

        /// <summary>Occurs before the dial opens; a handler may cancel it.</summary>
        public event EventHandler<RadialSliderNextLevelOpening> NextLevelOpening;

        /// <summary>Occurs before the menu goes back from the dial; a handler may cancel it.</summary>
        public event EventHandler<RadialSliderPreviousLevelOpening> PreviousLevelOpening;

        /// <summary>Occurs when the user turns the dial to a new value.</summary>
        public event EventHandler SliderValueChanged;

        [DefaultValue(0d)]
        public double MinimumValue
        {
            get { return minimumValue; }
            set { minimumValue = value; }
        }

        [DefaultValue(100d)]
        public double MaximumValue
        {
            get { return maximumValue; }
            set { maximumValue = value; }
        }

        /// <summary>
        /// Gets or sets the value of the dial.
        /// </summary>
        [DefaultValue(0d)]
        public double SliderValue
        {
            get { return sliderValue; }
            set { sliderValue = Math.Max(minimumValue, Math.Min(maximumValue, value)); }
        }

        /// <summary>
        /// Gets or sets the angle of the dial's needle, in degrees counter-clockwise from the right.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public double Angle
        {
            get { return angle; }
            set { angle = value; }
        }

        [DefaultValue(RadilMenuSliderStyle.Default)]
        public RadilMenuSliderStyle SliderStyle
        {
            get { return sliderStyle; }
            set { sliderStyle = value; }
        }

        /// <summary>
        /// Tells the handlers that the user turned the dial at the point.
        /// </summary>
        public void ValueChanged(Point point)
        {
            if (SliderValueChanged != null)
            {
                SliderValueChanged(this, EventArgs.Empty);
            }
        }

        internal void PerformNextLevelOpening()
        {
            CancelEvents = false;
            if (NextLevelOpening != null)
            {
                NextLevelOpening(this, new RadialSliderNextLevelOpening(this, false));
            }
        }

        internal void PerformPreviousLevelOpening()
        {
            CancelEvents = false;
            if (PreviousLevelOpening != null)
            {
                PreviousLevelOpening(this, new RadialSliderPreviousLevelOpening(this, false));
            }
        }
    }

    /// <summary>
    /// Eight colours: a hue's wedge of a <see cref="RadialColorPalette"/> and, opened, its shades.
    /// The regions are set by the menu as it paints.
    /// </summary>
    public class ColorCollection
    {
        private readonly Color[] colors = new Color[8];
        private readonly Region[] regions = new Region[8];
        private readonly Region[] outerRegions = new Region[8];

        public ColorCollection(Color color1, Color color2, Color color3, Color color4, Color color5, Color color6, Color color7, Color color8)
        {
            colors[0] = color1; colors[1] = color2; colors[2] = color3; colors[3] = color4;
            colors[4] = color5; colors[5] = color6; colors[6] = color7; colors[7] = color8;
        }

        /// <summary>
        /// The eight colours of a hue, from the colour itself to its lightest and darkest shades.
        /// </summary>
        public static ColorCollection FromHue(Color color)
        {
            return new ColorCollection(color, Blend(color, Color.White, 0.25), Blend(color, Color.White, 0.5), Blend(color, Color.White, 0.75),
                Blend(color, Color.Black, 0.2), Blend(color, Color.Black, 0.4), Blend(color, Color.Black, 0.6), Blend(color, Color.Black, 0.8));
        }

        private static Color Blend(Color color, Color with, double amount)
        {
            return Color.FromArgb((int)(color.R + (with.R - color.R) * amount), (int)(color.G + (with.G - color.G) * amount), (int)(color.B + (with.B - color.B) * amount));
        }

        internal Color this[int index]
        {
            get { return colors[index]; }
        }

        internal Region[] Regions
        {
            get { return regions; }
        }

        internal Region[] OuterRegions
        {
            get { return outerRegions; }
        }

        public Color Color1 { get { return colors[0]; } }
        public Color Color2 { get { return colors[1]; } }
        public Color Color3 { get { return colors[2]; } }
        public Color Color4 { get { return colors[3]; } }
        public Color Color5 { get { return colors[4]; } }
        public Color Color6 { get { return colors[5]; } }
        public Color Color7 { get { return colors[6]; } }
        public Color Color8 { get { return colors[7]; } }

        public Region Color1Region { get { return regions[0]; } }
        public Region Color2Region { get { return regions[1]; } }
        public Region Color3Region { get { return regions[2]; } }
        public Region Color4Region { get { return regions[3]; } }
        public Region Color5Region { get { return regions[4]; } }
        public Region Color6Region { get { return regions[5]; } }
        public Region Color7Region { get { return regions[6]; } }
        public Region Color8Region { get { return regions[7]; } }

        public Region Color1OuterRegion { get { return outerRegions[0]; } }
        public Region Color2OuterRegion { get { return outerRegions[1]; } }
        public Region Color3OuterRegion { get { return outerRegions[2]; } }
        public Region Color4OuterRegion { get { return outerRegions[3]; } }
        public Region Color5OuterRegion { get { return outerRegions[4]; } }
        public Region Color6OuterRegion { get { return outerRegions[5]; } }
        public Region Color7OuterRegion { get { return outerRegions[6]; } }
        public Region Color8OuterRegion { get { return outerRegions[7]; } }

        /// <summary>Gets the region of the hue's outer arc, which opens its shades.</summary>
        public Region ItemRegion { get; internal set; }

        /// <summary>Gets the region of the hue's wedge, which picks the hue.</summary>
        public Region ItemInnerRegion { get; internal set; }
    }

    /// <summary>
    /// A wedge of a <see cref="RadialMenu"/> that opens a palette of hues, each of which opens
    /// its shades.
    /// </summary>
    public class RadialColorPalette : RadialMenuItemBase
    {
        private readonly ArrayList defaultColorPaletteItemCollection = new ArrayList();
        private Color selectedColor = Color.Empty;

        public RadialColorPalette()
        {
            foreach (Color hue in new Color[] { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Teal, Color.Blue, Color.Purple, Color.Gray })
            {
                defaultColorPaletteItemCollection.Add(ColorCollection.FromHue(hue));
            }
        }

        /// <summary>Occurs before the menu goes back from the palette.</summary>
        public event EventHandler PreviousLevelOpening;

        /// <summary>Occurs when the user picks a colour.</summary>
        public event EventHandler SelectedColorChanged;

        /// <summary>
        /// Gets the hues of the palette.
        /// </summary>
        [Browsable(false)]
        public ArrayList DefaultColorPaletteItemCollection
        {
            get { return defaultColorPaletteItemCollection; }
        }

        /// <summary>
        /// Gets the colour the user picked last.
        /// </summary>
        [Browsable(false)]
        public Color SelectedColor
        {
            get { return selectedColor; }
        }

        /// <summary>
        /// Takes the colour the user picked at the point.
        /// </summary>
        public void ValueChanged(Point point, Color color)
        {
            selectedColor = color;
            if (SelectedColorChanged != null)
            {
                SelectedColorChanged(this, EventArgs.Empty);
            }
        }

        internal void PerfromPreviousLevelOpening()
        {
            if (PreviousLevelOpening != null)
            {
                PreviousLevelOpening(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// The list of fonts a <see cref="RadialFontListBox"/> opens over its menu: a header the user
    /// clicks to go back, and the fonts, each drawn in its own face.
    /// </summary>
    [ToolboxItem(false)]
    public class RadialMenuFontListBoxHost : UserControl
    {
        internal Panel panel2;
        internal ListBox radialMenuFontListBox1;

        public RadialMenuFontListBoxHost()
        {
            panel2 = new Panel();
            radialMenuFontListBox1 = new ListBox();
            SuspendLayout();
            panel2.Dock = DockStyle.Top;
            panel2.Height = 28;
            panel2.Paint += new PaintEventHandler(panel2_Paint);
            radialMenuFontListBox1.Dock = DockStyle.Fill;
            radialMenuFontListBox1.BorderStyle = BorderStyle.None;
            radialMenuFontListBox1.DrawMode = DrawMode.OwnerDrawFixed;
            radialMenuFontListBox1.ItemHeight = 25;
            radialMenuFontListBox1.DrawItem += new DrawItemEventHandler(radialMenuFontListBox1_DrawItem);
            Controls.Add(radialMenuFontListBox1);
            Controls.Add(panel2);
            ResumeLayout(false);
        }

        /// <summary>
        /// Lists the installed fonts, once.
        /// </summary>
        internal void LoadFonts()
        {
            if (radialMenuFontListBox1.Items.Count == 0)
            {
                foreach (FontFamily family in FontFamily.Families)
                {
                    radialMenuFontListBox1.Items.Add(family.Name);
                }
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
            int middle = panel2.Height / 2;
            using (Pen pen = new Pen(ForeColor, 2))
            {
                e.Graphics.DrawLines(pen, new Point[] { new Point(16, middle - 6), new Point(10, middle), new Point(16, middle + 6) });
            }
        }

        private void radialMenuFontListBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            string name = (string)radialMenuFontListBox1.Items[e.Index];
            Font font;
            try
            {
                font = new Font(name, 10f);
            }
            catch (ArgumentException)
            {
                font = (Font)Font.Clone();
            }
            using (font)
            {
                TextRenderer.DrawText(e.Graphics, name, font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }

    /// <summary>
    /// A wedge of a <see cref="RadialMenu"/> that opens a list of fonts to pick one.
    /// </summary>
    public class RadialFontListBox : RadialMenuItemBase
    {
        private int itemHeight = 25;
        private RadialMenuStyle style = RadialMenuStyle.Default;
        private RadialMenuFontListBoxHost radialMenuFontListBox = new RadialMenuFontListBoxHost();
        private string selectedItem;

        /// <summary>Occurs when <see cref="ItemHeight"/> changes.</summary>
        public event EventHandler ItemHeightChanged;

        /// <summary>Occurs before the list opens; a handler may cancel it.</summary>
        public event EventHandler<RadialFontMenuNextLevelOpening> NextLevelOpening;

        /// <summary>Occurs when the list has opened.</summary>
        public event EventHandler NextLevelOpened;

        /// <summary>Occurs before the menu goes back from the list; a handler may cancel it.</summary>
        public event EventHandler<RadialFontMenuPreviostLevelOpening> PreviousLevelOpening;

        /// <summary>Occurs when the user picks a font.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>
        /// Gets or sets the height of a font in the list.
        /// </summary>
        [DefaultValue(25)]
        public int ItemHeight
        {
            get { return itemHeight; }
            set
            {
                if (itemHeight != value)
                {
                    itemHeight = value;
                    if (ItemHeightChanged != null)
                    {
                        ItemHeightChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the style of the list; the menu gives it its own.
        /// </summary>
        [DefaultValue(RadialMenuStyle.Default)]
        public RadialMenuStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// Gets the list the wedge opens.
        /// </summary>
        [Browsable(false)]
        public RadialMenuFontListBoxHost RadialMenuFontListBox
        {
            get { return radialMenuFontListBox; }
        }

        /// <summary>
        /// Gets the name of the font the user picked last.
        /// </summary>
        [Browsable(false)]
        public string SelectedItem
        {
            get { return selectedItem; }
        }

        internal void PerformSelectedIndexChanged()
        {
            selectedItem = radialMenuFontListBox.radialMenuFontListBox1.SelectedItem as string;
            if (SelectedIndexChanged != null)
            {
                SelectedIndexChanged(this, EventArgs.Empty);
            }
        }

        internal void PerfromNextLevelOpening()
        {
            CancelEvents = false;
            if (NextLevelOpening != null)
            {
                NextLevelOpening(this, new RadialFontMenuNextLevelOpening(this, false));
            }
        }

        internal void PerformNextMenuOpened()
        {
            if (NextLevelOpened != null)
            {
                NextLevelOpened(this, EventArgs.Empty);
            }
        }

        internal void PerformPreviousLevelOpening()
        {
            CancelEvents = false;
            if (PreviousLevelOpening != null)
            {
                PreviousLevelOpening(this, new RadialFontMenuPreviostLevelOpening(this, false));
            }
        }
    }
}
