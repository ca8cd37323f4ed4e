using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A control that shows tabs through a tab panel renderer.
    /// </summary>
    public interface ITabControl
    {
        /// <summary>
        /// The control the tabs are drawn on.
        /// </summary>
        Control GetControl();

        /// <summary>
        /// The renderer of the tab panel.
        /// </summary>
        ITabPanelRenderer Renderer { get; }

        /// <summary>
        /// Repaints the area of the control.
        /// </summary>
        void OnRepaint(RectangleF bounds);
    }

    /// <summary>
    /// What a tab renderer knows of the panel its tab is on.
    /// </summary>
    public interface ITabPanelRenderer
    {
        /// <summary>
        /// The settings and tabs of the panel.
        /// </summary>
        ITabPanelData TabPanelData { get; }

        /// <summary>
        /// The background colour of the panel.
        /// </summary>
        Color TabPanelBackColor { get; }

        /// <summary>
        /// The bounds of the panel in the control.
        /// </summary>
        RectangleF Bounds { get; }

        /// <summary>
        /// Whether the panel is laid out from right to left.
        /// </summary>
        bool IsMirrored { get; }

        /// <summary>
        /// The renderers of the tabs, in the order of the tabs.
        /// </summary>
        IList Renderers { get; }

        /// <summary>
        /// Whether the panel's background is one colour.
        /// </summary>
        bool IsBackgroundSolid();

        /// <summary>
        /// The rectangle in the coordinates the tabs are drawn in; tabs are drawn as they lie, so
        /// these are the panel's.
        /// </summary>
        RectangleF ApplyDrawingTransform(RectangleF bounds, bool toPanel);
    }

    /// <summary>
    /// The settings of a tab panel and its tabs.
    /// </summary>
    public interface ITabPanelData
    {
        TabAlignment Alignment { get; }

        Color ActiveTabColor { get; }

        Color InactiveTabColor { get; }

        Color BackColor { get; }

        Font Font { get; }

        Font ActiveTabFont { get; }

        Size TabSize { get; }

        TabSizeMode SizeMode { get; }

        int SelectedIndex { get; }

        /// <summary>
        /// The <see cref="ITabData"/> of the tabs.
        /// </summary>
        IList TabsData { get; }

        /// <summary>
        /// The renderer type of the tabs.
        /// </summary>
        Type TabStyle { get; }

        /// <summary>
        /// The room above the tabs.
        /// </summary>
        int AdjustTopGap { get; }

        bool RotateTextWhenVertical { get; }

        /// <summary>
        /// Whether the row of the selected tab moves to the front, when the tabs take several rows.
        /// </summary>
        bool KeepSelectedTabInFrontRow { get; }

        bool ShowTabCloseButton { get; }

        bool ShowCloseButtonForActiveTabOnly { get; }

        Color ActiveTabForeColor { get; }

        Color InActiveTabForeColor { get; }
    }

    /// <summary>
    /// What a tab shows.
    /// </summary>
    public interface ITabData
    {
        string Text { get; }

        Image Image { get; }

        bool Enabled { get; }

        /// <summary>
        /// Whether the tab shows in the panel.
        /// </summary>
        bool TabVisible { get; }

        /// <summary>
        /// Whether the tab takes the panel's active or inactive tab colour rather than its own.
        /// </summary>
        bool UseActiveTabColor { get; }

        /// <summary>
        /// The tab's own background colour, used when <see cref="UseActiveTabColor"/> is false.
        /// </summary>
        Color TabBackColor { get; }
    }

    /// <summary>
    /// Lays out and draws one tab.
    /// </summary>
    public interface ITabRenderer
    {
        ITabData TabData { get; }

        SizeF GetPreferredSize(Graphics g);

        RectangleF Bounds { get; set; }

        TabAlignment TabAlignment { get; set; }

        bool Visible { get; set; }
    }

    /// <summary>
    /// The defaults of the look of a tab style: colours, fonts, the overlap of the tabs and the
    /// panel's background.
    /// </summary>
    public interface ITabDefaultProperties
    {
        bool DrawLeftToRight { get; }

        bool DrawEllipsis { get; }

        bool ShowInDesignMode { get; }

        Color DefaultTabPanelBackgroundColor(ITabPanelData panelData, ITabControl tabControl);

        Color DefaultTabForeColor(ITabPanelData panelData, ITabControl tabControl);

        Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl);

        Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl);

        Color DefaultFixedSingleBorderColor(ITabPanelData panelData, ITabControl tabControl);

        Font DefaultTabPanelFont(ITabPanelData panelData, ITabControl tabControl);

        Font DefaultInactiveTabFont(ITabPanelData panelData, ITabControl tabControl);

        Font DefaultActiveTabFont(ITabPanelData panelData, ITabControl tabControl);

        SizeF GetOverlapSize(SizeF tabSize);

        void OnPaintPanelBackground(ITabControl tabControl, Graphics g, Color bgColor, Rectangle bounds);

        bool IsBackgroundSolid();
    }

    /// <summary>
    /// How tabs are sized.
    /// </summary>
    public enum TabSizeMode
    {
        /// <summary>
        /// Each tab is as wide as its text and image, or <see cref="ITabPanelData.TabSize"/> when set.
        /// </summary>
        AutoSize,

        /// <summary>
        /// Every tab takes <see cref="ITabPanelData.TabSize"/>.
        /// </summary>
        Fixed,

        /// <summary>
        /// The tabs widen to fill their row.
        /// </summary>
        FillToRight
    }

    /// <summary>
    /// The states a tab is drawn in, as draw item states.
    /// </summary>
    public static class TabItemState
    {
        public const DrawItemState None = DrawItemState.None;
        public const DrawItemState Selected = DrawItemState.Selected;
        public const DrawItemState HotLight = DrawItemState.HotLight;
        public const DrawItemState Disabled = DrawItemState.Disabled;
        public const DrawItemState Focus = DrawItemState.Focus;
    }

    /// <summary>
    /// The states a button of a tab (its close button) is drawn in.
    /// </summary>
    public enum ButtonDrawState
    {
        Normal,
        Hover,
        Pressed
    }

    /// <summary>
    /// The data of the drawing of a tab: where, in which state and colours, and the default
    /// drawing of its background, borders and interior.
    /// </summary>
    public class DrawTabEventArgs : DrawItemEventArgs
    {
        /// <summary>
        /// Draws the default background of the tab.
        /// </summary>
        public delegate void DrawDefaultBackground(DrawTabEventArgs e);

        /// <summary>
        /// Draws the default borders of the tab.
        /// </summary>
        public delegate void DrawDefaultBorders(DrawTabEventArgs e);

        /// <summary>
        /// Draws the default text, image and close button of the tab.
        /// </summary>
        public delegate void DrawDefaultInterior(DrawTabEventArgs e);

        private readonly Rectangle boundsInterior;
        private readonly DrawDefaultBackground drawBackground;
        private readonly DrawDefaultBorders drawBorders;
        private readonly DrawDefaultInterior drawInterior;
        private Color foreColor;

        /// <summary>
        /// Initializes the data of the drawing of the tab at the index.
        /// </summary>
        public DrawTabEventArgs(Graphics graphics, Font font, Rectangle bounds, int index, DrawItemState state,
            Color activeTabForeColor, Color inactiveTabForeColor, Color backColor, Rectangle boundsInterior,
            DrawDefaultBackground drawBackground, DrawDefaultBorders drawBorders, DrawDefaultInterior drawInterior)
            : base(graphics, font, bounds, index, state, (state & DrawItemState.Selected) != 0 ? activeTabForeColor : inactiveTabForeColor, backColor)
        {
            ActiveTabForeColor = activeTabForeColor;
            InActiveTabForeColor = inactiveTabForeColor;
            foreColor = (state & DrawItemState.Selected) != 0 ? activeTabForeColor : inactiveTabForeColor;
            this.boundsInterior = boundsInterior;
            this.drawBackground = drawBackground;
            this.drawBorders = drawBorders;
            this.drawInterior = drawInterior;
        }

        /// <summary>
        /// The colour of the tab's text.
        /// </summary>
        public new Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; }
        }

        /// <summary>
        /// The text colour of the selected tab.
        /// </summary>
        public Color ActiveTabForeColor { get; set; }

        /// <summary>
        /// The text colour of the other tabs.
        /// </summary>
        public Color InActiveTabForeColor { get; set; }

        /// <summary>
        /// The part of the tab its text, image and close button are drawn in.
        /// </summary>
        public Rectangle BoundsInterior
        {
            get { return boundsInterior; }
        }

        /// <summary>
        /// Draws the default background, borders and interior of the tab, in that order.
        /// </summary>
        public void DrawDefault()
        {
            if (drawBackground != null)
            {
                drawBackground(this);
            }
            if (drawBorders != null)
            {
                drawBorders(this);
            }
            if (drawInterior != null)
            {
                drawInterior(this);
            }
        }
    }

    /// <summary>
    /// Turns between the coordinates of a tab panel and those its tabs are drawn in.
    /// </summary>
    public static class TabUtils
    {
        /// <summary>
        /// The rectangle in drawing coordinates. Tabs are drawn as they lie on every side (their
        /// text is not turned), so the panel's coordinates are the drawing coordinates and the
        /// Graphics is left as it is.
        /// </summary>
        public static RectangleF ApplyTransform(Graphics g, TabAlignment alignment, RectangleF bounds, bool setTransform)
        {
            return bounds;
        }
    }
}
