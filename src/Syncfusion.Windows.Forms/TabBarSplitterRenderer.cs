/*
 * Draws the tabs of a TabBarSplitterControl and measures them, taking every colour and font from
 * the control's ThemeStyle.TabStyle. The owning control is reached through Parent.Owner.Parent, or
 * through the TabBarPage stored as the tab's Cookie. DrawBackground paints the tab body first.
 * DrawTextAndImage then lays out an optional image-list icon and the tab text inside the rectangle
 * it is given. GetItemPreferredSize measures the text with both tab fonts, on a lazily created 1x1
 * bitmap Graphics, to give a width capped near the page's TabMaxWidth.
 */
using System;
using System.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Summary description for TabBarSplitterRenderer.
    /// </summary>
    public class TabBarSplitterRenderer : TabsRendererBase
    {
        #region Private Measures

        /// <summary>
        /// The default overlap width
        /// </summary>
        private const int c_defaultOverlapWidth = 16;
        /// <summary>
        /// The parent tab
        /// </summary>
        private InternalTab m_parent = null;
        private const Int32 c_imageTextPadding = 3;
        /// <summary>
        /// The measure
        /// </summary>
        private Graphics m_measure = null;
        /// <summary>
        /// The measure string        
        /// </summary>
        private const string c_measureString = "X";

        #endregion

        #region Constructor
        /// <summary>
        /// Keeps its own reference to the tab, which DrawTextAndImage and GetItemPreferredSize use
        /// to read the Cookie, ImageIndex, Pushed state and Owner.
        /// </summary>
        internal TabBarSplitterRenderer( InternalTab parent)
            : base(parent)
        {
            m_parent = parent;
        }
        #endregion

        #region Properties

        protected override Font ActiveTabFont
        {
            get
            {
                // Each read builds a new regular-style Font from the theme's font, so the caller
                // owns the instance and is responsible for disposing it.
                return new Font(((Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.ActiveTabFont), FontStyle.Regular);
            }
        }

        protected override Font InactiveTabFont
        {
            get
            {
                // Like ActiveTabFont, this returns a fresh regular-style Font on every read, based
                // on the theme's inactive font.
                return new Font(((Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.InActiveTabFont), FontStyle.Regular);
            }
        }

        /// <summary>
        /// Gets the pushed tab back color.
        /// </summary>
        internal virtual Color PushedTabBackColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.PressedTabBackColor;
            }
        }

        /// <summary>
        /// Gets the color of the border.
        /// </summary>
        internal virtual Color BorderColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.BorderColor;
            }
        }

        /// <summary>
        /// Gets the color of the bottom line.
        /// </summary>
        internal virtual Color BottomLineColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.BottomLineColor;
            }
        }

        /// <summary>
        /// Gets the color of the left and right tab boder.
        /// </summary>
        internal virtual Color TabBorderColor
        {
            get
            {
                // Always Color.Empty, so no side border colour is ever supplied from here.
                return Color.Empty;
            }
        }

        /// <summary>
        /// Gets the color of the separator line.
        /// </summary>
        internal virtual Color SeparatorLineColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.SeparatorLineColor;
            }
        }

        /// <summary>
        /// Gets the color of the background.
        /// </summary>
        internal virtual Color BackgroundColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.BackgroundColor;
            }
        }

        /// <summary>
        /// Gets the color of the normal tab fore.
        /// </summary>
        internal virtual Color NormalTabForeColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.TabForeColor;
            }
        }

        /// <summary>
        /// Gets the color of the hover tab fore.
        /// </summary>
        internal virtual Color HoverTabForeColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.HoverTabForeColor;
            }
        }

        /// <summary>
        /// Gets the color of the pushed tab fore.
        /// </summary>
        internal virtual Color PushedTabForeColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.PressedTabForeColor;
            }
        }

        internal virtual System.Drawing.Color AddTabButtonColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.AddTabButtonColor;
            }
        }

        internal virtual System.Drawing.Color AddTabButtonHoverColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.AddTabButtonHoverColor;
            }
        }

        internal virtual Color DottedIconColor
        {
            get
            {
                return (Parent.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.DottedLineColor;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Draws the background.
        /// </summary>
        /// <param name="g">The graphics instance that should be used when drawing the background.</param>
        public override void DrawBackground(Graphics g)
        {
            Rectangle rectTextAndImage = Bounds;
            // The visual rectangle starts one pixel above the top and is 5 pixels shorter than the
            // bounds; for example, bounds (0,0,100,30) give (0,-1,100,25).
            Rectangle visualRect = new Rectangle(rectTextAndImage.X, -1, rectTextAndImage.Width, rectTextAndImage.Height - 5);

            Color borderColor = Color.Empty;
            Color bottomLineColor = Color.Empty;
            Color separatorLineColor = Color.Empty;
            Color backColor = Color.Empty;
            Color pushedTabBackColor = Color.Empty;

            // If the cookie is not a TabBarPage hosted in a TabBarSplitterControl, all colours
            // stay Color.Empty, whose alpha is 0, so the fills and lines below draw nothing
            // visible.
            if (Parent != null && Parent != null && Parent.Cookie != null && Parent.Cookie is TabBarPage && (Parent.Cookie as TabBarPage).Parent is TabBarSplitterControl)
            {
                borderColor = ((Parent.Cookie as TabBarPage).Parent as TabBarSplitterControl).ThemeStyle.TabStyle.BorderColor;
                bottomLineColor = ((Parent.Cookie as TabBarPage).Parent as TabBarSplitterControl).ThemeStyle.TabStyle.BottomLineColor;
                separatorLineColor = ((Parent.Cookie as TabBarPage).Parent as TabBarSplitterControl).ThemeStyle.TabStyle.SeparatorLineColor;
                backColor = ((Parent.Cookie as TabBarPage).Parent as TabBarSplitterControl).ThemeStyle.TabStyle.TabBackColor;
                pushedTabBackColor = ((Parent.Cookie as TabBarPage).Parent as TabBarSplitterControl).ThemeStyle.TabStyle.PressedTabBackColor;
            }

            if (Parent.Pushed)
            {
                using (Brush brush = new SolidBrush(pushedTabBackColor))
                {
                    // A pushed tab leaves a 10-pixel strip on the right unpainted. With bounds
                    // (0,0,100,30), the fill becomes (0,-1,90,24) and the border becomes
                    // (0,-1,90,25).
                    rectTextAndImage.Width -= 10;
                    visualRect.Width -= 10;
                    g.FillRectangle(brush, rectTextAndImage.X, -1, rectTextAndImage.Width, rectTextAndImage.Height - 6);
                }
                using (Pen pen = new Pen(borderColor))
                    g.DrawRectangle(pen, visualRect);
                using (Pen pen = new Pen(bottomLineColor, 2))
                    g.DrawLine(pen, new Point(visualRect.X + 1, visualRect.Y + visualRect.Height + 1), new Point(visualRect.X + visualRect.Width + 1 - 1, visualRect.Y + visualRect.Height + 1));
            }
            else
            {
                using (Brush brush = new SolidBrush(backColor))
                {
                    Rectangle fillRect1 = rectTextAndImage;
                    // fillRect1 is a copy, so rectTextAndImage keeps its full width for the
                    // separator placed below.
                    fillRect1.Width = rectTextAndImage.Width - 10;
                    g.FillRectangle(brush, fillRect1);
                }

                // A 3-pixel line is drawn along the top edge at y = -1, spanning the full,
                // unreduced visual width.
                using (Pen pen = new Pen(borderColor, 3))
                    g.DrawLine(pen, new Point(visualRect.X, visualRect.Y), new Point(visualRect.X + visualRect.Width, visualRect.Y));
                using (Pen pen = new Pen(separatorLineColor, 1))
                {
                    // A vertical separator runs from 3 device-scaled pixels below the top to 6
                    // above the bottom. At a scale of 1 with height 30, that is y = 3 to y = 24.
                    g.DrawLine(pen, new Point(rectTextAndImage.X, rectTextAndImage.Y + (int)DpiAware.LogicalToDeviceUnits(3)), new Point(rectTextAndImage.X, rectTextAndImage.Height - (int)DpiAware.LogicalToDeviceUnits(6)));
                    // The right separator is placed 11 scaled pixels in from the right edge. With
                    // width 100 that is x = 89, the last filled column before the 10-pixel gap.
                    g.DrawLine(pen, new Point(rectTextAndImage.X + rectTextAndImage.Width - (int)DpiAware.LogicalToDeviceUnits(11), rectTextAndImage.Y + (int)DpiAware.LogicalToDeviceUnits(3)), new Point(rectTextAndImage.X + rectTextAndImage.Width - (int)DpiAware.LogicalToDeviceUnits(11), rectTextAndImage.Height - (int)DpiAware.LogicalToDeviceUnits(6)));
                }
            }
        }


        /// <summary>
        /// Draws the borders.
        /// </summary>
        /// <param name="g">The graphics instance that should be used when drawing the borders.</param>
        internal override void DrawBorders(Graphics g)
        {
        }


        /// <summary>
        /// Draws the text and image.
        /// </summary>
        /// <param name="g">The graphics instance that should be used when drawing the text and image.</param>
        /// <param name="rectTextAndImage">The bounds of the text and image.</param>
        protected override void DrawTextAndImage(Graphics g, Rectangle rectTextAndImage)
        {
            if (Parent.Pushed)
            {
                // Content is shifted 3 pixels left in both states, and also 3 pixels up when the
                // tab is pushed.
                rectTextAndImage.X -= 3;

                rectTextAndImage.Y -= 3;
            }
            else
                rectTextAndImage.X -= 3;
            TabBarPage page = m_parent.Cookie as TabBarPage;
            if (page != null)
            {
                Rectangle rectImage = Rectangle.Empty;
                Rectangle rectText = Rectangle.Empty;
                IInternalTabParent tb = m_parent.Owner;
                // The icon is drawn only when the owner has an image list and ImageIndex falls
                // inside its image count; otherwise all the space goes to text.
                if (tb != null && tb.ImageList != null && m_parent.ImageIndex >= 0 && m_parent.ImageIndex < tb.ImageList.Images.Count)
                {
                    int imgWidth = tb.ImageList.ImageSize.Width;
                    int imgHeight = tb.ImageList.ImageSize.Height;
                    rectImage = new Rectangle(rectTextAndImage.X + m_imageTextIndent , rectTextAndImage.Y , imgWidth , imgHeight);
                    // Text width is the width minus the image, both indents, a 3-pixel gap and
                    // half the overlap. For example, width 100, a 16-pixel image and indent 4 give
                    // 73, with the text starting at X + 23.
                    int width = rectTextAndImage.Width - imgWidth - m_imageTextIndent*2 - 3 - (GetOverlappedWidth()/2);
                    int height = rectTextAndImage.Height;
                    rectText = new Rectangle(rectImage.Right + 3 , rectTextAndImage.Y , width , height);
                    g.DrawImage(tb.ImageList.Images[m_parent.ImageIndex], rectImage);
                }
                else
                {
                    rectText = rectTextAndImage;
                // With Office2013 style the text only loses half the overlap width; without it the
                // text also moves 2 pixels left.
                if (this != null && this.TabBar != null && this.TabBar.Owner != null && this.TabBar.Owner is TabBar && this.TabBar.Owner.Parent != null && this.TabBar.Owner.Parent is TabBarSplitterControl && (this.TabBar.Owner.Parent as TabBarSplitterControl).EnableOffice2013Style)
                    {
                        rectText.Width -= (GetOverlappedWidth() / 2);
                    }
                    else
                    {
                        rectText.Width -= (GetOverlappedWidth() / 2);
                        rectText.X -= 2;//move text towards left
                    }

                if (this != null && this.TabBar != null && this.TabBar.Owner != null && this.TabBar.Owner is TabBar && this.TabBar.Owner.Parent != null && this.TabBar.Owner.Parent is TabBarSplitterControl)
                {
                    // Under a visual-style theme, text at least as wide as the page's TabMaxWidth
                    // is narrowed by 30 and moved 13 pixels right. Half the overlap width is then
                    // removed once more, on top of the earlier reduction.
                    if (ThemeHelper.IsVisualStyleBasedTheme(this.TabBar.Owner.Parent as TabBarSplitterControl) && rectText.Width >= page.TabMaxWidth)
                    {
                        rectText.Width -= 30;
                        rectText.X += 13;
                    }
                    rectText.Width -= (GetOverlappedWidth() / 2);
                }
                }
                Font font = m_parent.Pushed ? ActiveTabFont : InactiveTabFont;
                // A regular-style copy of the state font, used only for the hovered tab.
                Font boldFont = new Font(font, FontStyle.Regular);
                if (this.TabBar != null && this.TabBar.Owner != null && this.TabBar.Owner is TabBar && this.TabBar.Owner.Parent is TabBarSplitterControl)
                {
                    // A pushed tab draws with a newly created inactive font, disposed right away,
                    // and the theme's pressed fore colour. A hovered tab always draws as enabled,
                    // while the other states follow page.TabEnabled.
                    if (Parent.Pushed)
                        using (Font inactiveFont = InactiveTabFont)
                            DrawText(g, TabText, inactiveFont, (this.TabBar.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.PressedTabForeColor, rectText, page.TabEnabled);
                    else if (Parent.Hovered)
                        DrawText(g, TabText, boldFont, (this.TabBar.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.HoverTabForeColor, rectText, true);
                    else
                        DrawText(g, TabText, font, (this.TabBar.Owner.Parent as TabBarSplitterControl).ThemeStyle.TabStyle.TabForeColor, rectText, page.TabEnabled);
                }
                else
                    DrawText(g, TabText, font, ForeColor, rectText, page.TabEnabled);
                // Both fonts are disposed here; this is possible because ActiveTabFont and
                // InactiveTabFont hand out new instances.
                boldFont.Dispose();
                font.Dispose();
            }
        }
        public override Size GetItemPreferredSize()
        {
            Size size = Size.Empty;
            // An empty tab is measured as the single character "X", so it still gets a text width.
            string modText = TabText == string.Empty ? c_measureString : TabText;

            Size prefTextSize = Size.Ceiling(MeasureText(modText, ActiveTabFont));
            Size prefTextSize1 = Size.Ceiling(MeasureText(modText, InactiveTabFont));
            if(this!=null&&this.TabBar!=null&&this.TabBar.Owner!=null&&this.TabBar.Owner is TabBar&&this.TabBar.Owner.Parent != null&&this.TabBar.Owner.Parent is TabBarSplitterControl)
            {
                // Only the active-font width is compared with TabMaxWidth. Below it, the wider of
                // the two measurements is used; otherwise the width is pinned to TabMaxWidth + 5.
                if(prefTextSize.Width < (Parent.cookie as TabBarPage).TabMaxWidth)
                size.Width += Math.Max(prefTextSize.Width, prefTextSize1.Width);
                else
                    size.Width = (Parent.cookie as TabBarPage).TabMaxWidth + 5;
            }

            // If the owner chain check above fails, the width is still 0 at this point, so only
            // the image, the indents and the overlap contribute.
            IInternalTabParent tb = m_parent.Owner;

            if (tb.ImageList != null && m_parent.ImageIndex >= 0 && m_parent.ImageIndex < tb.ImageList.Images.Count)
            {
                int imgWidth = tb.ImageList.ImageSize.Width + 3;
                size.Width +=imgWidth ;
                // Text height is never added, so the height is the image height when there is an
                // icon and 0 otherwise.
                size.Height = Math.Max(tb.ImageList.ImageSize.Height, size.Height);
            }
            size.Width += m_imageTextIndent * 2;
            Size retVal = size;

            // The fixed 16-pixel overlap is added last. For example, text widths 50 and 52, a
            // 16-pixel icon and indent 4 give 52 + 19 + 8 + 16 = 95.
            retVal.Width += c_defaultOverlapWidth;
            return retVal;
        }



        /// <summary>
        /// Measures the text.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="font">The font.</param>
        /// <returns>The size of the string.</returns>
        private SizeF MeasureText(string text, Font font)
        {
            SizeF size = SizeF.Empty;
            // All measuring goes through the shared MeasureGraphics, not the Graphics of a paint
            // call.
            size = (SizeF)ControlDrawing.MeasureDisplayStringSize(this.MeasureGraphics, text, font, false);
            return size;
        }

        /// <summary>
        /// Gets or sets the measure graphics instance.
        /// </summary>
        /// <value>The graphics instance.</value>
        private Graphics MeasureGraphics
        {
            get
            {
                // On first use a Graphics is created over a 1x1 bitmap and reused for all later
                // measurements.
                if (m_measure == null)
                    m_measure = Graphics.FromImage(new Bitmap(1, 1));

                return m_measure;
            }
            set
            {
                // Assigning a new instance disposes the one held before, so this property owns
                // whatever Graphics it stores.
                if (m_measure != null)
                    m_measure.Dispose();
                m_measure = value;
            }
        }

        /// <summary>
        /// Gets the width of the overlapped.
        /// </summary>
        /// <returns>Returns the overlap width for the tabbar</returns>
        public override int GetOverlappedWidth()
        {
            // Reports zero overlap, so every GetOverlappedWidth()/2 term in DrawTextAndImage is 0.
            // GetItemPreferredSize adds c_defaultOverlapWidth directly instead.
            return 0;
        }
        #endregion

    }

}
