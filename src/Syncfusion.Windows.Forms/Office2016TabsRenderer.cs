/*
 * Draws Office 2016 style tabs and doubles as a colour table: its fields hold one palette, exposed
 * through getters that theme subclasses override. DrawBackground does not read this instance's own
 * colours; it takes them from the renderer of the TabBarSplitterControl that hosts the tab's page,
 * so a tab's look follows the splitter's theme. Each tab is widened by 16 pixels and reports no
 * overlap, and its painted area stops 10 pixels short of its right edge, leaving a gap between
 * neighbours. The GetColortable overloads build parentless instances that serve as palettes for a
 * style or theme name.
 */
namespace Syncfusion.Windows.Forms
{
    using System.Drawing;
    using System.Windows.Forms;
    

    internal class Office2016TabsRenderer : TabsRendererBase
    {
        /// <summary>
        /// Added to each tab's preferred width in GetItemPreferredSize; since GetOverlappedWidth
        /// returns 0 the tabs sit side by side rather than overlapping.
        /// </summary>
        private const int c_defaultOverlapWidth = 16;

        /// <summary>
        /// Palette of the Colorful theme. Subclasses declare fields of their own and override the
        /// virtual getters, so a subclass instance never returns these values except through
        /// HighlightColor.
        /// </summary>
        Color m_HighlightColor = ColorTranslator.FromHtml("#16A5DC");
        Color m_NormalColor = ColorTranslator.FromHtml("#D1D3D4");

        Color m_PushedTabBackColor = ColorTranslator.FromHtml("#ffffff");
        Color m_NormalTabBackColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_BorderColor = ColorTranslator.FromHtml("#d4d4d4");
        Color m_BottomLineColor = ColorTranslator.FromHtml("#0173c7");
        Color m_TabBorderColor = ColorTranslator.FromHtml("#d4d4d4");
        Color m_SeparatorLineColor = ColorTranslator.FromHtml("#ababab");
        Color m_BackgroundColor = ColorTranslator.FromHtml("#e1e1e1");
        Color m_ThumbNormalColor = ColorTranslator.FromHtml("#ffffff");
        Color m_ThumbHoverColor = ColorTranslator.FromHtml("#c5c5c5");
        Color m_ThumbPushedColor = ColorTranslator.FromHtml("#c5c5c5");
        Color m_ThumbNormalBorderColor = ColorTranslator.FromHtml("#ababab");
        Color m_ScrollersBackgroundColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ArrowNormalColor = ColorTranslator.FromHtml("#757778");
        Color m_NormalTabForeColor = ColorTranslator.FromHtml("#444444");
        Color m_HoverTabForeColor = ColorTranslator.FromHtml("#2b2b2b");
        Color m_PushedTabForeColor = ColorTranslator.FromHtml("#0173c8");
        Color m_InternalArrowColor = ColorTranslator.FromHtml("#757778");
        Color m_InternalArrowHoverColor = ColorTranslator.FromHtml("#444444");
        Color m_InternalArrowHoverBackColor = ColorTranslator.FromHtml("#969696");
        Color m_AddTabButtonColor = ColorTranslator.FromHtml("#5e5e5e");
        Color m_AddTabButtonHoverColor = ColorTranslator.FromHtml("#ababab");
        Color m_DottedIconColor = ColorTranslator.FromHtml("#5e5e5e");

        /// <summary>
        /// Parent is null for the palette instances made by GetColortable; DrawBackground and
        /// DrawTextAndImage read Parent.Pushed and Parent.Cookie directly, so only instances with a
        /// real tab should draw.
        /// </summary>
        internal Office2016TabsRenderer(InternalTab parent)
            : base(parent)
        {
        }       

        /// <summary>
        /// Builds a new Font from the inherited active-tab font on every call, with the style
        /// forced to Regular.
        /// </summary>
        protected override Font ActiveTabFont
        {
            get
            {
                return new Font(base.ActiveTabFont, FontStyle.Regular);
            }
        }

        protected override Color ForeColor
        {
            get
            {
                // Pushed tabs get the pushed tab fore colour and others black. Without a parent tab, as in
                // colour-table instances, the base colour is used.
                if (Parent != null)
                {
                    if (Parent.Pushed)
                        return PushedTabForeColor;
                    return Color.Black;
                }
                return base.ForeColor;
            }
        }

        /// <summary>
        /// Not virtual, so subclasses cannot override it and every theme instance reads this
        /// class's field.
        /// </summary>
        internal Color HighlightColor
        {
            get
            {
                return m_HighlightColor;
            }
            set
            {
                m_HighlightColor = value;
            }
        }

        /// <summary>
        /// Virtual and settable; a subclass override stores the value in its own field, not in this
        /// one.
        /// </summary>
        internal virtual Color NormalColor
        {
            get
            {
                return m_NormalColor;
            }
            set
            {
                m_NormalColor = value;
            }
        }

        internal virtual Color PushedTabBackColor
        {
            get
            {
                return m_PushedTabBackColor;
            }
        }

        internal virtual Color NormalTabBackColor
        {
            get
            {
                return m_NormalTabBackColor;
            }
        }

        internal virtual Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
        }

        internal virtual Color BottomLineColor
        {
            get
            {
                return m_BottomLineColor;
            }
        }

        internal virtual Color TabBorderColor
        {
            get
            {
                return m_TabBorderColor;
            }
        }

        internal virtual Color SeparatorLineColor
        {
            get
            {
                return m_SeparatorLineColor;
            }
        }

        internal virtual Color BackgroundColor
        {
            get
            {
                return m_BackgroundColor;
            }
        }

        internal virtual Color ThumbNormalColor
        {
            get
            {
                return m_ThumbNormalColor;
            }
        }

        internal virtual Color ThumbHoverColor
        {
            get
            {
                return m_ThumbHoverColor;
            }
        }

        internal virtual Color ThumbPushedColor
        {
            get
            {
                return m_ThumbPushedColor;
            }
        }

        internal virtual Color ThumbNormalBorderColor
        {
            get
            {
                return m_ThumbNormalBorderColor;
            }
        }

        internal virtual Color ScrollersBackgroundColor
        {
            get
            {
                return m_ScrollersBackgroundColor;
            }
        }

        internal virtual Color ArrowNormalColor
        {
            get
            {
                return m_ArrowNormalColor;
            }
        }

        internal virtual Color NormalTabForeColor
        {
            get
            {
                return m_NormalTabForeColor;
            }
        }

        internal virtual Color HoverTabForeColor
        {
            get
            {
                return m_HoverTabForeColor;
            }
        }

        internal virtual Color PushedTabForeColor
        {
            get
            {
                return m_PushedTabForeColor;
            }
        }

        internal virtual Color InternalArrowColor
        {
            get
            {
                return m_InternalArrowColor;
            }
        }

        internal virtual Color InternalArrowHoverColor
        {
            get
            {
                return m_InternalArrowHoverColor;
            }
        }

        internal virtual Color InternalArrowHoverBackColor
        {
            get
            {
                return m_InternalArrowHoverBackColor;
            }
        }

        internal virtual Color AddTabButtonColor
        {
            get
            {
                return m_AddTabButtonColor;
            }
        }

        internal virtual Color AddTabButtonHoverColor
        {
            get
            {
                return m_AddTabButtonHoverColor;
            }
        }

        internal virtual Color DottedIconColor
        {
            get
            {
                return m_DottedIconColor;
            }
        }

        /// <summary>
        /// Picks six colours from the hosting splitter's renderer, then paints either a pushed tab
        /// (white body, border, thick bottom line) or an unpushed one (background fill, top band,
        /// two separators). The top is fixed at y = -1 regardless of Bounds.Y.
        /// </summary>
        public override void DrawBackground(Graphics g)
        {
            var value = Parent.Cookie;
            Rectangle rect = Bounds;
            Rectangle Tabrect = new Rectangle(rect.X, -1, rect.Width, rect.Height - 5);            
            
            Color borderColor = Color.Empty;
            Color bottomLineColor = Color.Empty;
            Color tabBorderColor = Color.Empty;
            Color separatorLineColor = Color.Empty;
            Color backGroundColor = Color.Empty;
            Color pushedTabBackColor = Color.Empty;

            // Colours are taken only when the tab's Cookie is a TabBarPage whose Parent is a
            // TabBarSplitterControl; in every other case all six stay Color.Empty.
            if (Parent != null && Parent != null && Parent.Cookie != null && Parent.Cookie is TabBarPage && (Parent.Cookie as TabBarPage).Parent is TabBarSplitterControl)
            {
                borderColor = (((Parent.Cookie as TabBarPage).Parent) as TabBarSplitterControl).Office2016TabsRenderer.BorderColor;
                bottomLineColor = (((Parent.Cookie as TabBarPage).Parent) as TabBarSplitterControl).Office2016TabsRenderer.BottomLineColor;
                tabBorderColor = (((Parent.Cookie as TabBarPage).Parent) as TabBarSplitterControl).Office2016TabsRenderer.TabBorderColor;
                separatorLineColor = (((Parent.Cookie as TabBarPage).Parent) as TabBarSplitterControl).Office2016TabsRenderer.SeparatorLineColor;
                backGroundColor = (((Parent.Cookie as TabBarPage).Parent) as TabBarSplitterControl).Office2016TabsRenderer.BackgroundColor;
                pushedTabBackColor = (((Parent.Cookie as TabBarPage).Parent) as TabBarSplitterControl).Office2016TabsRenderer.PushedTabBackColor;
            }
            using (Pen BorderPen = new Pen(new SolidBrush(borderColor)))
            using (Pen LinePen = new Pen(new SolidBrush(bottomLineColor), 2))
            using (Pen UpperLinePen = new Pen(new SolidBrush(tabBorderColor), 3))
            using (Pen VerticalLinePen = new Pen(new SolidBrush(separatorLineColor), 1))
            using (Brush BGBrush = new SolidBrush(backGroundColor))
            using (Brush PushedTabBackColorBrush = new SolidBrush(pushedTabBackColor))
            {
                // Example for a pushed tab at X 0 sized 96x30: width drops to 86, the fill is
                // (0,-1,86,24), the border (0,-1,86,25), and the 2-pixel bottom line runs from x 1
                // to 86 at y = -1 + 25 + 1 = 25.
                if (Parent.Pushed)
                {                  
                    rect.Width -= 10;
                    Tabrect.Width -= 10;
                    g.FillRectangle(PushedTabBackColorBrush, rect.X, -1, rect.Width, rect.Height-6);
                    g.DrawRectangle(BorderPen, Tabrect);
                    g.DrawLine(LinePen, Tabrect.X + 1, Tabrect.Y + Tabrect.Height + 1, Tabrect.X + Tabrect.Width+1-1 , Tabrect.Y + Tabrect.Height + 1);                                                          
                }
                else
                {
                    // Same 96x30 tab unpushed: fill (0,0,86,30), a 3-pixel top line at y -1 across
                    // the full 96, and separators at x 0 and x 96 - 11 = 85 from y 3 to y 30 - 6 =
                    // 24 (the end uses rect.Height, not rect.Y plus height).
                    g.FillRectangle(BGBrush, new Rectangle(rect.X, rect.Y, (rect.Width - 10), rect.Height));
                    g.DrawLine(UpperLinePen, Tabrect.X, Tabrect.Y, Tabrect.X + Tabrect.Width, Tabrect.Y);
                    g.DrawLine(VerticalLinePen, rect.X, rect.Y + 3, rect.X, rect.Height - 6);
                    g.DrawLine(VerticalLinePen, rect.X + rect.Width - 11, rect.Y + 3, rect.X + rect.Width - 11,
                        rect.Height - 6);
                }
            }
        }

        /// <summary>
        /// Draws nothing; all edges are painted in DrawBackground.
        /// </summary>
        internal override void DrawBorders(Graphics g)
        {
        }

        /// <summary>
        /// Moves the content 3 pixels left in both states and 3 pixels up when pushed, matching the
        /// pushed body that starts at y -1 and is a pixel shorter.
        /// </summary>
        protected override void DrawTextAndImage(Graphics g, Rectangle rectTextAndImage)
        {
            if (Parent.Pushed)
            {
                rectTextAndImage.X -= 3;
                rectTextAndImage.Y -= 3;
            }
            else
                rectTextAndImage.X -= 3;
            base.DrawTextAndImage(g, rectTextAndImage);
        }

        /// <summary>
        /// Example: a base preferred size of 80x30 becomes 96x30.
        /// </summary>
        public override Size GetItemPreferredSize()
        {
            Size size = base.GetItemPreferredSize();
            size.Width += c_defaultOverlapWidth;
            return size;
        }

        /// <summary>
        /// Zero overlap, so neighbouring tabs are laid out edge to edge.
        /// </summary>
        public override int GetOverlappedWidth()
        {
            return 0;
        }

        /// <summary>
        /// Returns a palette instance with no parent tab for the four Office2016 splitter styles,
        /// and null for any other style.
        /// </summary>
        internal static Office2016TabsRenderer GetColortable(TabBarSplitterStyle style)
        {
            InternalTab internalTab = null;
            Office2016TabsRenderer tabRenderer;

            switch (style)
            {
                case (TabBarSplitterStyle.Office2016Colorful):
                    tabRenderer = new Office2016TabsRenderer(internalTab);
                    break;
                case (TabBarSplitterStyle.Office2016Black):
                    tabRenderer = new Office2016BlackTabsRenderer(internalTab);
                    break;

                case (TabBarSplitterStyle.Office2016White):
                    tabRenderer = new Office2016WhiteTabsRenderer(internalTab);
                    break;
                case (TabBarSplitterStyle.Office2016DarkGray):
                    tabRenderer = new Office2016DarkGrayTabsRenderer(internalTab);
                    break;
                default:
                    tabRenderer = null;
                    break;
            }
            return tabRenderer;
        }

        /// <summary>
        /// Same mapping keyed by theme name; the match is exact and case-sensitive, and null or an
        /// unknown name gives null.
        /// </summary>
        internal static Office2016TabsRenderer GetColortable(string themeName)
        {
            InternalTab internalTab = null;
            Office2016TabsRenderer tabsRenderer;

            switch (themeName)
            {
                case ("Office2016Colorful"):
                    tabsRenderer = new Office2016TabsRenderer(internalTab);
                    break;
                case ("Office2016Black"):
                    tabsRenderer = new Office2016BlackTabsRenderer(internalTab);
                    break;

                case ("Office2016White"):
                    tabsRenderer = new Office2016WhiteTabsRenderer(internalTab);
                    break;
                case ("Office2016DarkGray"):
                    tabsRenderer = new Office2016DarkGrayTabsRenderer(internalTab);
                    break;
                default:
                    tabsRenderer = null;
                    break;
            }
            return tabsRenderer;
        }
    }
}
