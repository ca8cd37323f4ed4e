/*
 * Defines several tab drawing styles built on TabRenderer2D. Each style registers itself with
 * TabRendererFactory under its own style name, together with a fresh default-properties object. It
 * does this once from its static constructor and again whenever its RegisterTabType is called.
 * Each style changes tab painting by overriding drawing hooks such as DrawBorders, DrawBackground,
 * DrawText, CorrectBounds or DrawCloseButton. GetBorderColor is shared by the flat and workbook
 * outlines. Office2007TabColorTable supplies the per-scheme colours read by the Office 2007
 * renderer, and StyleRendererPropertyWhidbey replaces two default tab colours.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Flat tabs: a filled rectangle, outlined on the three sides away from the pages. The style
    /// of <see cref="TabControlAdv"/> unless another is chosen.
    /// </summary>
    public class TabRenderer2D : TabRendererBase
    {
        /// <summary>
        /// How far neighbouring flat tabs overlap across.
        /// </summary>
        public const float OVERLAPX = 4;

        /// <summary>
        /// The border colours of a tab's close button, by <see cref="ButtonDrawState"/>.
        /// </summary>
        public static Color[] buttonBorderColors = { SystemColors.ControlDark, SystemColors.Highlight, SystemColors.ControlDarkDark };

        /// <summary>
        /// Runs once, before the type is first used, so the Default style is in the factory before
        /// any TabRenderer2D is built.
        /// </summary>
        static TabRenderer2D()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRenderer2D), new TabPanelProperty2D());
        }

        public TabRenderer2D(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }

        /// <summary>
        /// The name the style is registered under.
        /// </summary>
        public static string TabStyleName
        {
            get { return "Default"; }
        }

        /// <summary>
        /// Registers the style again with new defaults.
        /// </summary>
        public static void RegisterTabType()
        {
            // Builds a new TabPanelProperty2D on every call, so each registration carries its own
            // defaults object and shares none with an earlier one.
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRenderer2D), new TabPanelProperty2D());
        }

        /// <summary>
        /// The colour of the outline: the control's border colour when it has one, else the
        /// border default of the style.
        /// </summary>
        protected Color GetBorderColor()
        {
            // The control's own colour wins. A parent that is not a TabControlAdv, or whose
            // BorderColor is Color.Empty, falls through to the style's default.
            TabControlAdv control = parent as TabControlAdv;
            if (control != null && !control.BorderColor.IsEmpty)
            {
                return control.BorderColor;
            }
            ITabDefaultProperties extender = Extender;
            ITabPanelData data = panelRenderer != null ? panelRenderer.TabPanelData : null;
            // Without an Extender or panel data there is nothing to ask, so
            // SystemColors.ControlDark is the last fallback.
            return extender != null && data != null ? extender.DefaultFixedSingleBorderColor(data, parent) : SystemColors.ControlDark;
        }

        /// <summary>
        /// Outlines the three sides of the tab away from the pages.
        /// </summary>
        protected override void DrawBorders(DrawTabEventArgs drawItemInfo)
        {
            Rectangle r = drawItemInfo.Bounds;
            // Rectangle.Right and Bottom lie one pixel past the area, and DrawLines paints the end
            // coordinate. For bounds at X=10 with Width=50, Right would be 60, outside the tab;
            // after the decrement it is 59, the last column.
            r.Width--;
            r.Height--;
            // Each case is an open polyline of three segments that leaves out the edge facing the
            // pages, so the tab stays joined to the page area.
            Point[] points;
            switch (TabAlignment)
            {
                case TabAlignment.Bottom:
                    points = new[] { new Point(r.Left, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom), new Point(r.Right, r.Top) };
                    break;
                case TabAlignment.Left:
                    points = new[] { new Point(r.Right, r.Top), new Point(r.Left, r.Top), new Point(r.Left, r.Bottom), new Point(r.Right, r.Bottom) };
                    break;
                case TabAlignment.Right:
                    points = new[] { new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom) };
                    break;
                // Top, and any alignment not listed, leaves out the bottom edge: it goes up the
                // left side, across the top, and down the right side.
                default:
                    points = new[] { new Point(r.Left, r.Bottom), new Point(r.Left, r.Top), new Point(r.Right, r.Top), new Point(r.Right, r.Bottom) };
                    break;
            }
            using (Pen pen = new Pen(GetBorderColor()))
            {
                drawItemInfo.Graphics.DrawLines(pen, points);
            }
        }

        /// <summary>
        /// Draws the close button in a box whose border shows its state.
        /// </summary>
        protected override void DrawCloseButton(Graphics g, RectangleF closeButtonBounds, DrawTabEventArgs e)
        {
            // Pressed takes precedence over hover, and the state is worked out before the base
            // draws the button glyph.
            ButtonDrawState state = CloseButtonClicked ? ButtonDrawState.Pressed : (HitCloseButton ? ButtonDrawState.Hover : ButtonDrawState.Normal);
            base.DrawCloseButton(g, closeButtonBounds, e);
            // A button in the Normal state gets no box, only the glyph the base drew.
            if (state != ButtonDrawState.Normal)
            {
                Rectangle box = m_lastCloseButtonBounds;
                // The box is grown by 2 pixels on every side. A 16×16 button at 100,4 gets a box
                // at 98,2 that is 20×20.
                box.Inflate(2, 2);
                // The colour is picked by the state's numeric value, so the order of
                // buttonBorderColors must match ButtonDrawState.
                using (Pen pen = new Pen(buttonBorderColors[(int)state]))
                {
                    g.DrawRectangle(pen, box);
                }
            }
        }
    }

    /// <summary>
    /// Raised tabs: each is outlined with a light and a dark edge, and the selected one stands
    /// <see cref="OVERLAPY"/> higher than the others.
    /// </summary>
    public class TabRenderer3D : TabRenderer2D
    {
        /// <summary>
        /// How much higher the selected tab stands.
        /// </summary>
        public const float OVERLAPY = 2;

        static TabRenderer3D()
        {
            // Inside this class TabStyleName resolves to the hiding "3D" property, so this
            // registers under "3D" and leaves the "Default" entry alone.
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRenderer3D), new TabUIDefaultProperties());
        }

        public TabRenderer3D(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName
        {
            get { return "3D"; }
        }

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRenderer3D), new TabUIDefaultProperties());
        }

        /// <summary>
        /// The tabs that are not selected are lower by <see cref="OVERLAPY"/>.
        /// </summary>
        protected override RectangleF CorrectBounds(RectangleF bounds)
        {
            bounds = base.CorrectBounds(bounds);
            // Only top-aligned tabs are lowered; for other alignments every tab keeps the base
            // bounds.
            if (!IsSelected && TabAlignment == TabAlignment.Top)
            {
                // The top moves down and the height shrinks by the same amount, so the bottom edge
                // stays on the page. A tab at Y=0 with height 20 becomes Y=2 with height 18 and
                // still ends at 20, which leaves the selected tab 2 pixels taller.
                bounds.Y += OVERLAPY;
                bounds.Height -= OVERLAPY;
            }
            return bounds;
        }

        protected override void DrawBorders(DrawTabEventArgs drawItemInfo)
        {
            Rectangle r = drawItemInfo.Bounds;
            // All is used only when the alignment is none of the four cases below. Each case
            // leaves out the side facing the pages.
            Border3DSide sides = Border3DSide.All;
            switch (TabAlignment)
            {
                case TabAlignment.Top:
                    sides = Border3DSide.Left | Border3DSide.Top | Border3DSide.Right;
                    break;
                case TabAlignment.Bottom:
                    sides = Border3DSide.Left | Border3DSide.Bottom | Border3DSide.Right;
                    break;
                case TabAlignment.Left:
                    sides = Border3DSide.Left | Border3DSide.Top | Border3DSide.Bottom;
                    break;
                case TabAlignment.Right:
                    sides = Border3DSide.Right | Border3DSide.Top | Border3DSide.Bottom;
                    break;
            }
            // Border3DStyle.RaisedInner gives the light top-left edge and the dark bottom-right
            // edge.
            ControlPaint.DrawBorder3D(drawItemInfo.Graphics, r, Border3DStyle.RaisedInner, sides);
        }
    }

    /// <summary>
    /// Sheet tabs as in a workbook: slanted sides that overlap their neighbours by
    /// <see cref="OVERLAPX"/>, drawn from right to left so the selected one is in front.
    /// </summary>
    public class TabRendererWorkbookMode : TabRenderer2D
    {
        /// <summary>
        /// How far neighbouring sheet tabs overlap across.
        /// </summary>
        public new const float OVERLAPX = 14;

        /// <summary>
        /// Within this class OVERLAPX is the hiding 14, not the base 4, so this style's outline and
        /// slant use 14.
        /// </summary>
        static TabRendererWorkbookMode()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererWorkbookMode), new TabPanelPropertyWorkbookMode());
        }

        public TabRendererWorkbookMode(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName
        {
            get { return "WorkbookMode"; }
        }

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererWorkbookMode), new TabPanelPropertyWorkbookMode());
        }

        /// <summary>
        /// Returns a new path that the caller must dispose. Both callers do so with using.
        /// </summary>
        private GraphicsPath GetOutline(Rectangle r)
        {
            // Half the overlap goes to each slanted side. For a tab at 0,0 sized 100×20 on top,
            // the points are (0,20), (7,0), (93,0) and (100,20): a trapezoid narrower on the far
            // side.
            float slant = OVERLAPX / 2;
            GraphicsPath path = new GraphicsPath();
            if (TabAlignment == TabAlignment.Bottom)
            {
                // On the bottom the shape is mirrored. Bottom − 1 keeps the far edge inside the
                // bounds, as the flat style does.
                path.AddLines(new[] { new PointF(r.Left, r.Top), new PointF(r.Left + slant, r.Bottom - 1), new PointF(r.Right - slant, r.Bottom - 1), new PointF(r.Right, r.Top) });
            }
            else
            {
                path.AddLines(new[] { new PointF(r.Left, r.Bottom), new PointF(r.Left + slant, r.Top), new PointF(r.Right - slant, r.Top), new PointF(r.Right, r.Bottom) });
            }
            return path;
        }

        protected override void DrawBackground(DrawTabEventArgs drawItemInfo)
        {
            using (GraphicsPath path = GetOutline(drawItemInfo.Bounds))
            using (Brush brush = new SolidBrush(drawItemInfo.BackColor))
            {
                // FillPath closes the open four-point path itself, so the fill covers the whole
                // trapezoid even though the outline has no edge on the page side.
                drawItemInfo.Graphics.FillPath(brush, path);
            }
        }

        protected override void DrawBorders(DrawTabEventArgs drawItemInfo)
        {
            // The caller's smoothing mode is saved and restored, so the anti-aliasing used for the
            // slanted edges does not spill into later drawing on the same Graphics.
            SmoothingMode mode = drawItemInfo.Graphics.SmoothingMode;
            drawItemInfo.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            using (GraphicsPath path = GetOutline(drawItemInfo.Bounds))
            using (Pen pen = new Pen(GetBorderColor()))
            {
                drawItemInfo.Graphics.DrawPath(pen, path);
            }
            drawItemInfo.Graphics.SmoothingMode = mode;
        }
    }

    /// <summary>
    /// The colours of the Office 2007 tabs, for a colour scheme.
    /// </summary>
    public class Office2007TabColorTable
    {
        public Color TabBackgroundColor;
        public Color ActiveTabColorLight;
        public Color ActiveTabColorDark;
        public Color InactiveTabColorLight;
        public Color InactiveTabColorDark;
        public Color BorderColor;
        public Color TextColor;

        /// <summary>
        /// The colours of the scheme.
        /// </summary>
        public static Office2007TabColorTable GetColorTable(Office2007Theme theme)
        {
            // Each call returns a new table, so changing one renderer's colours does not change
            // another's.
            Office2007TabColorTable table = new Office2007TabColorTable();
            switch (theme)
            {
                case Office2007Theme.Black:
                    table.TabBackgroundColor = Color.FromArgb(83, 83, 83);
                    table.ActiveTabColorLight = Color.FromArgb(255, 255, 255);
                    table.ActiveTabColorDark = Color.FromArgb(221, 221, 221);
                    table.InactiveTabColorLight = Color.FromArgb(150, 150, 150);
                    table.InactiveTabColorDark = Color.FromArgb(110, 110, 110);
                    table.BorderColor = Color.FromArgb(76, 83, 92);
                    table.TextColor = Color.Black;
                    break;
                case Office2007Theme.Silver:
                    table.TabBackgroundColor = Color.FromArgb(208, 212, 221);
                    table.ActiveTabColorLight = Color.FromArgb(255, 255, 255);
                    table.ActiveTabColorDark = Color.FromArgb(232, 235, 240);
                    table.InactiveTabColorLight = Color.FromArgb(242, 244, 247);
                    table.InactiveTabColorDark = Color.FromArgb(213, 217, 224);
                    table.BorderColor = Color.FromArgb(164, 171, 180);
                    table.TextColor = Color.FromArgb(76, 83, 92);
                    break;
                // Blue, and any theme not listed, uses the blue colours.
                default:
                    table.TabBackgroundColor = Color.FromArgb(191, 219, 255);
                    table.ActiveTabColorLight = Color.FromArgb(255, 255, 255);
                    table.ActiveTabColorDark = Color.FromArgb(226, 238, 255);
                    table.InactiveTabColorLight = Color.FromArgb(227, 239, 255);
                    table.InactiveTabColorDark = Color.FromArgb(175, 210, 255);
                    table.BorderColor = Color.FromArgb(101, 147, 207);
                    table.TextColor = Color.FromArgb(21, 66, 139);
                    break;
            }
            return table;
        }
    }

    /// <summary>
    /// Office 2007 tabs: rounded at the top and filled with the gradient of the colour scheme.
    /// </summary>
    public class TabRendererOffice2007 : TabRenderer2D
    {
        /// <summary>
        /// Starts with the blue scheme, so themeColors is set before any drawing happens.
        /// </summary>
        private Office2007TabColorTable themeColors = Office2007TabColorTable.GetColorTable(Office2007Theme.Blue);

        static TabRendererOffice2007()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2007), new TabPanelProperty2D());
        }

        public TabRendererOffice2007(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName
        {
            get { return "Office2007"; }
        }

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2007), new TabPanelProperty2D());
        }

        /// <summary>
        /// The colours of the current colour scheme.
        /// </summary>
        public Office2007TabColorTable ThemeColors
        {
            get { return themeColors; }
            // Null is turned back into the blue scheme, so DrawBackground and DrawText can read
            // themeColors without a null check.
            set { themeColors = value ?? Office2007TabColorTable.GetColorTable(Office2007Theme.Blue); }
        }

        protected override void DrawBackground(DrawTabEventArgs drawItemInfo)
        {
            Rectangle r = drawItemInfo.Bounds;
            // LinearGradientBrush throws on a rectangle with zero width or height, so empty tabs
            // are skipped and nothing is drawn.
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }
            bool selected = IsSelectedState(drawItemInfo.State);
            Color light = selected ? themeColors.ActiveTabColorLight : themeColors.InactiveTabColorLight;
            Color dark = selected ? themeColors.ActiveTabColorDark : themeColors.InactiveTabColorDark;
            // The vertical gradient runs from the light colour at the top to the dark colour at
            // the bottom, over the tab's own bounds.
            using (Brush brush = new LinearGradientBrush(r, light, dark, LinearGradientMode.Vertical))
            {
                drawItemInfo.Graphics.FillRectangle(brush, r);
            }
        }

        protected override void DrawText(Graphics g, RectangleF rectText, string text, StringFormat format, DrawTabEventArgs e)
        {
            // Only the default text colour is replaced. Color equality also compares known-colour
            // identity, so an ARGB value that merely matches ControlText is kept as given.
            if (e.ForeColor == SystemColors.ControlText)
            {
                // This writes into the event arguments, so anything that reads e.ForeColor later
                // sees the scheme colour.
                e.ForeColor = themeColors.TextColor;
            }
            base.DrawText(g, rectText, text, format, e);
        }
    }

    /// <summary>
    /// Office 2019 tabs: flat, without outlines; the selected tab is marked by its colour.
    /// </summary>
    public class TabRendererOffice2019 : TabRenderer2D
    {
        static TabRendererOffice2019()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2019), new TabPanelProperty2D());
        }

        public TabRendererOffice2019(ITabControl parent, ITabPanelRenderer panelRenderer)
            : base(parent, panelRenderer)
        {
        }

        public new static string TabStyleName
        {
            get { return "Office2019"; }
        }

        public new static void RegisterTabType()
        {
            TabRendererFactory.RegisterTabType(TabStyleName, typeof(TabRendererOffice2019), new TabPanelProperty2D());
        }

        /// <summary>
        /// The empty override drops the outline entirely; the background and text still come from
        /// the base renderer.
        /// </summary>
        protected override void DrawBorders(DrawTabEventArgs drawItemInfo)
        {
        }
    }

    /// <summary>
    /// The defaults of the Whidbey look: a white active tab on the control's colour.
    /// </summary>
    public class StyleRendererPropertyWhidbey : TabPanelProperty2D
    {
        /// <summary>
        /// Only the active and inactive tab colours are changed; every other default comes from
        /// TabPanelProperty2D.
        /// </summary>
        public override Color DefaultActiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return SystemColors.Window;
        }

        public override Color DefaultInactiveTabColor(ITabPanelData panelData, ITabControl tabControl)
        {
            return SystemColors.Control;
        }
    }
}
