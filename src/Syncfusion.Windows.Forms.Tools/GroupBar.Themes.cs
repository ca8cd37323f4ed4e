/*
 * Handles theme changes for the group bar and paints its stacked view. OnThemeNameChanged maps a
 * theme name to a VisualStyle and sub-theme; any other name is applied through ThemeStyle, and the
 * control is then restyled and repainted. OnDrawStackedGroupBar drives painting in order:
 * background, border, header, splitter grip, then each bar, then the navigation pane. Each bar
 * goes through OnDrawGroupBarItem, an image or icon, and OnDrawGroupBarText. The color helpers
 * read ThemeStyle and pick a color by hot, pushed or normal state and by enabled state; the
 * Collapsed flag selects the collapsed style set. CompToolTip_Popup sizes tooltips to their
 * measured text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using Syncfusion.Drawing;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;


namespace Syncfusion.Windows.Forms.Tools
{
    #region GroupBar
    public partial class GroupBar : ScrollControl, IIntegratedScrollContainer, IGroupBarDesignerInvoke, ISupportInitialize
    {
        #region CData Members

        #region Events

        /// <summary>
        /// Occurs when the style property is changed.
        /// </summary>
        /// <param name="themeName"></param>

        public override void OnThemeNameChanged(string themeName)
        {
            // The base class sees the new name first; the chain below then turns known names into
            // a VisualStyle and a sub-theme.
            base.OnThemeNameChanged(themeName);

            // A specific name such as "Office2007Blue" matches directly. The generic "Office2007"
            // keeps whatever Office2007Theme is already set. For example, "Office2007" with
            // Office2007Theme Silver falls to the Silver branch and reassigns the same values.
            if (themeName == "Office2007Blue" || (themeName == "Office2007" && this.Office2007Theme == Office2007Theme.Blue))
            {
                this.VisualStyle = VisualStyle.Office2007;
                this.Office2007Theme = Office2007Theme.Blue;
            }
            else if (themeName == "Office2007Silver" || (themeName == "Office2007" && this.Office2007Theme == Office2007Theme.Silver))
            {
                this.VisualStyle = VisualStyle.Office2007;
                this.Office2007Theme = Office2007Theme.Silver;
            }
            else if (themeName == "Office2007Black" || (themeName == "Office2007" && this.Office2007Theme == Office2007Theme.Black))
            {
                this.VisualStyle = VisualStyle.Office2007;
                this.Office2007Theme = Office2007Theme.Black;
            }
            else if (themeName == "Office2010Blue" || (themeName == "Office2010" && this.Office2007Theme == Office2007Theme.Blue))
            {
                // For the generic "Office2010" name, the sub-theme is chosen by comparing the
                // current Office2007Theme value. The matching Office2010Theme is then assigned.
                this.VisualStyle = VisualStyle.Office2010;
                this.Office2010Theme = Office2010Theme.Blue;
            }
            else if (themeName == "Office2010Silver" || (themeName == "Office2010" && this.Office2007Theme == Office2007Theme.Silver))
            {
                this.VisualStyle = VisualStyle.Office2010;
                this.Office2010Theme = Office2010Theme.Silver;
            }
            else if (themeName == "Office2010Black" || (themeName == "Office2010" && this.Office2007Theme == Office2007Theme.Black))
            {
                this.VisualStyle = VisualStyle.Office2010;
                this.Office2010Theme = Office2010Theme.Black;
            }
            else if (themeName == "Managed" || (themeName == "Office2007" && this.Office2007Theme == Office2007Theme.Managed))
            {
                // "Managed", or "Office2007" with a Managed sub-theme, uses the Office2007 style
                // with the Managed theme.
                this.VisualStyle = VisualStyle.Office2007;
                this.Office2007Theme = Office2007Theme.Managed;
            }
            else if (themeName == "Office2016Colorful")
            {
                this.VisualStyle = VisualStyle.Office2016Colorful;
            }
            else if (themeName == "Office2016White")
            {
                this.VisualStyle = VisualStyle.Office2016White;
            }


            else if (themeName == "Office2016DarkGray")
            {
                this.VisualStyle = VisualStyle.Office2016DarkGray;
            }
            else if (themeName == "Office2016Black")
            {
                this.VisualStyle = VisualStyle.Office2016Black;
            }
            else if (themeName == "Office2003")
            {
                this.VisualStyle = VisualStyle.Office2003;
            }
            else if (themeName == "Metro")
            {
                this.VisualStyle = VisualStyle.Metro;
            }
            else if (themeName == "Default")
            {
                this.VisualStyle = VisualStyle.Default;
            }

			else
            {
                // Any name not matched above is handed to ThemeStyle, which updates the style
                // values that the painting helpers in this class read.
                ThemeStyle.UpdateStyles(this);

                if (ThemeHelper.IsVisualStyleBasedTheme(this))
                {
                    // This shrinks the control by one pixel each way and then restores it, so the
                    // net size is unchanged. The two different Size assignments push the control
                    // through resize handling under the new theme. For example, 200x400 becomes
                    // 199x399 and then 200x400 again.
                    Size oldSize = new Size(this.Width - 1, this.Height - 1);
                    this.Size = oldSize;
                    oldSize = new Size(this.Width + 1, this.Height + 1);
                    this.Size = oldSize;
                    ApplyToolTipStyle();

                    // The frame may not exist, so the theme name is only passed on when it does.
                    if (frame != null)
                    {
                        frame.ThemeName = themeName;
                    }
                    // The control background follows the theme's back color only for
                    // visual-style-based themes.
                    this.BackColor = ThemeStyle.BackColor;
                }
            }
            // Every branch reaches this point, so any theme name change raises the style change
            // and a repaint.
            OnStyleChanged();
            Invalidate();
        }

        /// <summary>
        /// Overrides the GetController name.
        /// </summary>
        /// <param name="controlName">The controlName to be overriden.</param>
        /// <returns></returns>
        public override string GetControlName(string controlName)
        {
            // The incoming name is ignored, and the base lookup always receives "GroupBar".
            return base.GetControlName("GroupBar");
        }

        /// <summary>
        /// Draws the gourp bar item
        /// </summary>
        /// <param name="gfxTarget"></param>
        /// <param name="nindex"></param>
        /// <param name="rcbar"></param>
        private void OnDrawGroupBarItem(Graphics gfxTarget, int nindex, Rectangle rcbar)
        {
            // An empty or negative-size bar returns before the item is read, so nothing is painted
            // for it.
            if (rcbar.Width <= 0 || rcbar.Height <= 0)
                return;

            GroupBarItem item = activeItemsList[nindex] as GroupBarItem;


            Rectangle rcCur = rcbar;
            bool bRightToLeft = this.GetIsMirrored();
            ButtonsState state = ButtonsState.None;


            // With integrated scrolling, a thumb is drawn beside the bar's right edge, or beside
            // its left edge when mirrored. Only the selected bar (true) and the bar directly after
            // it (false) get one. For example, with Right=200 and nScrollThumbWidth=16, the thumb
            // starts at x=200; mirrored with Left=0, it starts at x=-16.
            if (bIntegratedScrolling)
            {
                Rectangle rcScrollThumb = new Rectangle(bRightToLeft ? rcCur.Left - nScrollThumbWidth : rcCur.Right, rcCur.Top, nScrollThumbWidth, GetGroupBarItemHeight());

                if (nindex == nSelectedItem)
                    DrawScrollThumb(gfxTarget, true, rcScrollThumb);
                else if (nindex == nSelectedItem + 1)
                    DrawScrollThumb(gfxTarget, false, rcScrollThumb);
            }

            //get mirroring graphics helper
            Syncfusion.Drawing.CMirroredDrawer drawer = new Syncfusion.Drawing.CMirroredDrawer(gfxTarget, rcCur, bRightToLeft);
            Graphics virt = drawer.VirtualGfx;
            Rectangle virtBound = drawer.VirtualBounds;

            // Hover takes priority over selection, so a hovered selected bar paints with the hot
            // colors.
            if (bHighlight && this.nHighlightItem == nindex)
                state = ButtonsState.GroupBarItemHot;
            else if (this.nSelectedItem == nindex)
                state = ButtonsState.GroupBarItemPushed;
            else
                state = ButtonsState.None;

            // The fill uses the mirrored virtual bounds, so the bar background lands in the same
            // place in left-to-right and right-to-left layouts.
            SolidBrush bkg = new SolidBrush(GetGroupBarItemBackColor(state, item.Enabled));
            gfxTarget.FillRectangle(bkg, virtBound);
            bkg.Dispose();

            // Border width and color come from the collapsed item style when Collapsed is set,
            // otherwise from the normal item style.
            int nBorderThickness = Collapsed ? ThemeStyle.CollapsedViewStyle.ItemStyle.BorderThickness : ThemeStyle.ItemStyle.BorderThickness;
            Pen pen = new Pen(Collapsed ? ThemeStyle.CollapsedViewStyle.ItemStyle.BorderColor : ThemeStyle.ItemStyle.BorderColor, nBorderThickness);
            Rectangle secondRect = virtBound;
            // DrawRectangle covers Width+1 pixels, so the width is reduced by one to keep the
            // outline's right edge inside the bar.
            secondRect.Width = secondRect.Width - 1;
            // A thickness of zero skips the outline entirely; the pen is still created and
            // disposed.
            if (nBorderThickness > 0)
                virt.DrawRectangle(pen, secondRect);

            pen.Dispose();
            drawer.Dispose();
        }

        /// <summary>
        /// Draws the group bar item text
        /// </summary>
        /// <param name="gph"></param>
        /// <param name="nindex"></param>
        /// <param name="rcbar"></param>
        private void OnDrawGroupBarText(Graphics gph, int nindex, Rectangle rcbar)
        {
            GroupBarItem item = activeItemsList[nindex] as GroupBarItem;
            if (rcbar.Width <= 0 || rcbar.Height <= 0)
                return;

            ButtonsState state = ButtonsState.None;
            bool bRightToLeft = this.GetIsMirrored();

            // This uses the same state priority as OnDrawGroupBarItem, so the text color and the
            // bar background always agree.
            if (bHighlight && this.nHighlightItem == nindex)
                state = ButtonsState.GroupBarItemHot;
            else if (this.nSelectedItem == nindex)
                state = ButtonsState.GroupBarItemPushed;
            else
                state = ButtonsState.None;

            // Only a pushed bar in large-image mode uses the pressed offset and border constants.
            // Every other case shifts and shrinks the rectangle by the normal ones.
            if (state == ButtonsState.GroupBarItemPushed && item.LargeImageMode)
            {
                rcbar.X += c_nPressedOffset;
                rcbar.Y += c_nPressedOffset;
                rcbar.Width -= c_nPressedGroupBarItemBorders;
                rcbar.Height -= c_nPressedGroupBarItemBorders;
            }
            else
            {
                rcbar.X += c_nOffset;
                rcbar.Y += c_nOffset;
                rcbar.Width -= c_nGroupBarItemBorders;
                rcbar.Height -= c_nGroupBarItemBorders;
            }

            // The item's Font is overwritten with the theme font on each paint, so a font set on
            // the item directly does not survive the next repaint.
            item.Font = ThemeStyle.ItemStyle.Font;

            //calc text rectangle
            Rectangle rcTempBar = rcbar;
            // CalcTextRect gives the text's horizontal placement; the vertical position is
            // recomputed below.
            Rectangle rcFullText = this.CalcTextRect(gph, item, rcTempBar);

            // When mirrored, a text rectangle that starts left of zero is pulled back to the bar's
            // left edge.
            if (bRightToLeft && rcFullText.X < 0)
                rcFullText.X = rcTempBar.X;

            SizeF sz = gph.MeasureString(item.Text, ThemeStyle.ItemStyle.Font);
            
            //center the text vertically and offset it by 2 pixels
            rcFullText.Y = rcbar.Y + (int)(rcbar.Height / 2 - sz.Height / 2) + (int)DpiAware.LogicalToDeviceUnits(2);

            // Left-aligned text gets an extra 5 logical pixels of inset, scaled for the current
            // dpi.
            if (this.TextAlign == TextAlignment.Left)
            {
                rcFullText.X = rcFullText.X + (int)DpiAware.LogicalToDeviceUnits(5);
            }


            //draw the text
            if (item.IsTextVisible)
            {
                // The anti-alias hint is set on the shared Graphics, so it stays in effect for
                // anything drawn with it afterwards.
                gph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                gph.DrawString(item.Text, ThemeStyle.ItemStyle.Font, new SolidBrush(GetGroupBarItemForeColor(state, item.Enabled)), rcFullText);
            }
        }

        /// <summary>
        /// Draws a border around the control
        /// </summary>
        /// <param name="gph"></param>
        /// <param name="rec"></param>
        private void OnDrawBorder(Graphics gph, Rectangle rec)

        {
            // All four sides use the same theme color, thickness and solid style.
            ControlPaint.DrawBorder(gph, rec, ThemeStyle.BorderColor, ThemeStyle.BorderThickness, ButtonBorderStyle.Solid, ThemeStyle.BorderColor, ThemeStyle.BorderThickness, ButtonBorderStyle.Solid, ThemeStyle.BorderColor, ThemeStyle.BorderThickness, ButtonBorderStyle.Solid, ThemeStyle.BorderColor, ThemeStyle.BorderThickness, ButtonBorderStyle.Solid);
        }

        /// <summary>
        /// Draws the header group
        /// </summary>
        /// <param name="gph"></param>
        /// <param name="rcheader"></param>
        private void OnFillHeader(Graphics gph, Rectangle rcheader)
        {
            // Fills the whole header rectangle with the stacked view's header back color.
            gph.FillRectangle(new SolidBrush(ThemeStyle.StackedViewStyle.HeaderBackColor), rcheader);
        }

        /// <summary>
        /// Draws the header text.
        /// </summary>
        /// <param name="gph"></param>
        /// <param name="text"></param>
        /// <param name="rect"></param>
        private void OnDrawHeaderText(Graphics gph, string text, Rectangle rect)
        {
            SizeF sz = gph.MeasureString(text, ThemeStyle.StackedViewStyle.HeaderFont);
            // Centers the header text vertically with the same half-height arithmetic as the bar
            // text. The 5-pixel left inset here is not dpi-scaled.
            rect.Y = rect.Y + (int)(rect.Height / 2 - sz.Height / 2);
            rect.X = rect.X + 5;
            gph.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            gph.DrawString(text, ThemeStyle.StackedViewStyle.HeaderFont, new SolidBrush(ThemeStyle.StackedViewStyle.HeaderForeColor), rect);
        }


        /// <summary>
        /// Gets the color of the backcolor for passed button state and enable state.
        /// </summary>
        /// <param name="state">The button state.</param>
        /// <param name="enabled">The enabled state.</param>
        /// <returns></returns>
        private Color GetGroupBarItemBackColor(ButtonsState state, bool enabled)
        {
            // Collapsed picks the collapsed item style set. Within either set, a disabled item
            // always gets DisabledBackColor, whatever its state; an enabled one is checked hot
            // first, then pushed, then normal.
            if (Collapsed)
            {
                if (enabled)
                {
                    if (state == ButtonsState.GroupBarItemHot)
                        return ThemeStyle.CollapsedViewStyle.ItemStyle.HoverBackColor;
                    else if (state == ButtonsState.GroupBarItemPushed)
                        return ThemeStyle.CollapsedViewStyle.ItemStyle.SelectedBackColor;
                    else
                        return ThemeStyle.CollapsedViewStyle.ItemStyle.BackColor;
                }
                else
                    return ThemeStyle.CollapsedViewStyle.ItemStyle.DisabledBackColor;
            }
            else
            {
                if (enabled)
                {
                    if (state == ButtonsState.GroupBarItemHot)
                        return ThemeStyle.ItemStyle.HoverBackColor;
                    else if (state == ButtonsState.GroupBarItemPushed)
                        return ThemeStyle.ItemStyle.SelectedBackColor;
                    else
                        return ThemeStyle.ItemStyle.BackColor;
                }
                else
                    return ThemeStyle.ItemStyle.DisabledBackColor;
            }
        }

        /// <summary>
        /// Handle the Popup event of ToolTip component.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompToolTip_Popup(object sender, PopupEventArgs e)
        {
            // For visual-style-based themes, the popup is sized to the measured tooltip text plus
            // 4 pixels, rounded up. For example, a text of 101.3 by 15.2 gives a 106 by 20
            // tooltip.
            if ((ThemeHelper.IsVisualStyleBasedTheme(this)))
            {
                ToolTip tooltip = sender as ToolTip;
                SizeF stringSize = this.CreateGraphics().MeasureString(tooltip.GetToolTip(this).ToString(), ThemeStyle.ToolTipStyle.Font);
                e.ToolTipSize = new Size((int)Math.Ceiling(stringSize.Width + 4), (int)Math.Ceiling(stringSize.Height + 4));


                // The tooltip's native handle is read through the non-public Handle property by
                // reflection, because ToolTip does not expose it publicly.
                IntPtr hWnd = (IntPtr)typeof(ToolTip).GetProperty("Handle", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tooltip, null);
                // Reads the window class value at index -26, clears or sets bit 0x00020000 to
                // match ThemeStyle.ToolTipStyle.DropShadow, and writes the value back.
                int wnd = NativeMethods.GetClassLong(hWnd, -26);

                if (!ThemeStyle.ToolTipStyle.DropShadow)
                    wnd = wnd & ~0x00020000;
                else
                    wnd = wnd | 0x00020000;

                NativeMethods.SetClassLong(hWnd, -26, wnd);

            }
            else
            {
                // Outside visual-style themes, only the four Office2016 styles resize the tooltip.
                // They do so only when an override font family is available, measuring at size 12.
                // All other styles leave e.ToolTipSize as the tooltip computed it.
                if (this.vStyle == VisualStyle.Office2016Black || this.vStyle == VisualStyle.Office2016Colorful || this.vStyle == VisualStyle.Office2016DarkGray || this.vStyle == VisualStyle.Office2016White)
                {
                    if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    {
                        Font toolTipFont = new Font(FontHelper.FontFamily, 12);
                        ToolTip tooltip = sender as ToolTip;
                        SizeF stringSize = this.CreateGraphics().MeasureString(tooltip.GetToolTip(this).ToString(), toolTipFont);
                        e.ToolTipSize = new Size((int)Math.Ceiling(stringSize.Width + 4), (int)Math.Ceiling(stringSize.Height + 4));
                    }
                }
            }
        }
        /// <summary>
        /// Gets the color of the forecolor for passed button state and enable state.
        /// </summary>
        /// <param name="state">The button state.</param>
        /// <param name="enabled">The enabled state.</param>
        /// <returns></returns>
        private Color GetGroupBarItemForeColor(ButtonsState state, bool enabled)
        {
            // Unlike the back color, the fore color has no collapsed variant and always comes from
            // ThemeStyle.ItemStyle. A disabled item always gets DisabledForeColor.
            if (enabled)
            {
                if (state == ButtonsState.GroupBarItemHot)
                    return ThemeStyle.ItemStyle.HoverForeColor;
                else if (state == ButtonsState.GroupBarItemPushed)
                    return ThemeStyle.ItemStyle.SelectedForeColor;
                else
                    return ThemeStyle.ItemStyle.ForeColor;
            }
            else
                return ThemeStyle.ItemStyle.DisabledForeColor;
        }

		/// <summary>
        /// Draws the stacked group bar.
        /// </summary>
        /// <param name="gph"></param>
        /// <param name="rcbounds"></param>
        private void OnDrawStackedGroupBar(Graphics gph, Rectangle rcbounds)
        {

            //draw splitter
            Rectangle rcSplitter = new Rectangle(rcbounds.Left, rcClient.Bottom, rcbounds.Width, this.nSplitterHeight);
            // The splitter strip sits directly below rcClient and spans the full width passed in,
            // unless the high-dpi step below narrows it.
            Brush brSplitteBrush = new SolidBrush(ThemeStyle.StackedViewStyle.SplitterBackColor);

            //draw background
            gph.FillRectangle(new SolidBrush(ThemeStyle.BackColor), ClientRectangle);


            //get mirroring graphics helper
            bool bRightToLeft = this.GetIsMirrored();

           
            // A Fixed3D border is drawn natively as a sunken edge on all four sides, inside the
            // mirrored bounds of rcClient.
            if (this.bdrStyle == BorderStyle.Fixed3D  )
            {
                using (Syncfusion.Drawing.CMirroredDrawer drawer = new Syncfusion.Drawing.CMirroredDrawer(gph, rcClient, bRightToLeft))
                {
                    Graphics virt = drawer.VirtualGfx;
                    IntPtr hdc = IntPtr.Zero;
                    try
                    {
                        hdc = virt.GetHdc();
                        NativeMethods.DrawEdgeBorder edgeBorderStyle = NativeMethods.DrawEdgeBorder.BDR_SUNKEN;
                        NativeMethods.DrawEdgeFlags edgeBorder = NativeMethods.DrawEdgeFlags.BF_ALL;

                        NativeMethods.RECT virtBound = new NativeMethods.RECT(drawer.VirtualBounds);
                        NativeMethods.DrawEdge(hdc, ref virtBound, edgeBorderStyle, edgeBorder);
                    }
                    finally
                    {
                        // The device context is released in finally, so the Graphics stays usable
                        // even if DrawEdge throws.
                        if (hdc != IntPtr.Zero)
                            virt.ReleaseHdc(hdc);
                    }
                }
            }
            else
            {
                // Every other border style gets a solid theme-colored border around the client
                // rectangle.
                ControlPaint.DrawBorder(gph, ClientRectangle, ThemeStyle.BorderColor, ThemeStyle.BorderThickness, ButtonBorderStyle.Solid, ThemeStyle.BorderColor, ThemeStyle.BorderThickness, ButtonBorderStyle.Solid, ThemeStyle.BorderColor, ThemeStyle.BorderThickness, ButtonBorderStyle.Solid, ThemeStyle.BorderColor, ThemeStyle.BorderThickness, ButtonBorderStyle.Solid);
            }

            // if no bars are there in the collection then do not draw the header
            if (this.activeItemsList.Count != 0)
                DrawHeader(gph);

            //fit the splitter rectangle to the bar on high dpi
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                // Above 96 dpi, the splitter is narrowed to the collapsed width or the bounded
                // width. It is then inset by 2 pixels per side for Fixed3D or 1 for FixedSingle so
                // it stays inside the border. For example, Inflate(-2,-2) on a 200x8 rectangle
                // gives x+2, width 196 and height 4.
                int splitterWidth = Collapsed ? GetCollapsedWidth() : GetBoundedRectangle().Width;
                rcSplitter = new Rectangle(rcSplitter.X, rcSplitter.Y, splitterWidth, rcSplitter.Height);
                if (this.BorderStyle == BorderStyle.Fixed3D)
                {
                    rcSplitter.Inflate(-2, -2);
                }
                else if (this.BorderStyle == BorderStyle.FixedSingle)
                {
                    rcSplitter.Inflate(-1, -1);
                }
            }

            gph.FillRectangle(brSplitteBrush, rcSplitter);
            Brush brushItem = new SolidBrush(ThemeStyle.StackedViewStyle.SplitterForeColor);

            using (Syncfusion.Drawing.CMirroredDrawer drawer = new Syncfusion.Drawing.CMirroredDrawer(gph, rcSplitter, bRightToLeft))
            {
                Graphics virt = drawer.VirtualGfx;
                Rectangle virtBound = drawer.VirtualBounds;

                //draw 3 grip dots
                if (DpiAware.GetCurrentDpi() > 96f)
                {
                    // At high dpi, three 2x2 grip dots are centered on the splitter. The middle
                    // dot sits at the center, one logical pixel up, and the other two are 5
                    // logical pixels to either side.
                    Point middlePrintingPoint = new Point(virtBound.Left + virtBound.Width / 2, virtBound.Top + virtBound.Height / 2 - (int)DpiAware.LogicalToDeviceUnits(1));

                    virt.FillRectangle(brushItem, middlePrintingPoint.X - (int)DpiAware.LogicalToDeviceUnits(5), middlePrintingPoint.Y, (int)DpiAware.LogicalToDeviceUnits(2), (int)DpiAware.LogicalToDeviceUnits(2));
                    virt.FillRectangle(brushItem, middlePrintingPoint.X, middlePrintingPoint.Y, (int)DpiAware.LogicalToDeviceUnits(2), (int)DpiAware.LogicalToDeviceUnits(2));
                    virt.FillRectangle(brushItem, middlePrintingPoint.X + (int)DpiAware.LogicalToDeviceUnits(5), middlePrintingPoint.Y, (int)DpiAware.LogicalToDeviceUnits(2), (int)DpiAware.LogicalToDeviceUnits(2));
                    
                }
                else
                {
                    // At 96 dpi, the dots are placed from the client width rather than the
                    // splitter. With a width of 200 they sit at x = 94, 99 and 104, two pixels
                    // below the splitter top.
                    Point middlePrintingPoint = new Point(ClientSize.Width / 2 - 6, virtBound.Top + 2);

                    for (int j = 0; j < 3; j++)
                        virt.FillRectangle(brushItem, middlePrintingPoint.X + j * 5, middlePrintingPoint.Y, 2, 2);
                }
                
            }
            // The collapsed client area is painted only when there is at least one bar.
            if (Collapsed && activeItemsList.Count > 0)
                DrawCollapsedClientArea(gph, bRightToLeft, ThemeStyle.BorderColor);
            
           
            //calcs the bounds of y for bars
            rcSplitter = new Rectangle(
                rcbounds.Left,
                rcSplitter.Bottom,
                rcbounds.Width,
                this.GetGroupBarItemHeight());

            // rcSplitter is reused as a moving bar-row rectangle that starts under the splitter.
            // Bars listed in the navigation pane are skipped and do not advance Y, so the
            // remaining bars stack with no gaps.
            for (int i = 0; i < activeItemsList.Count; ++i)
            {
                if (this.alNavPaneItems.Count <= 0 || !this.alNavPaneItems.Contains(activeItemsList[i]))
                {
                    GroupBarItem item = activeItemsList[i] as GroupBarItem;
                    this.OnDrawGroupBarItem(gph, i, rcSplitter);
                
                    // Large-image mode draws an image; otherwise the bar draws its icon.
                    if (item.LargeImageMode)
                        this.DrawGroupBarImage(gph, i, rcSplitter);
                    else
                        this.DrawGroupBarIcon(gph, i, rcSplitter);

                    //check if the groupbar is collapsed the do not render	
                    if (Collapsed == false)
                        this.OnDrawGroupBarText(gph, i, rcSplitter);

                    // Advances to the next row by exactly one bar height.
                    rcSplitter.Y = rcSplitter.Bottom;
                }
            }

            // Fills the collapsed nav pane area with same color as the vertical scroll bar of collapsed items list.
            if (!Collapsed)
            {
                // When expanded, a strip NavigationPaneHeight tall at the bottom of the bounds is
                // filled with the collapsed items panel color. The navigation pane is then drawn
                // on top of it.
                Rectangle secNavPaneRect = new Rectangle(new Point(rcbounds.Left, rcbounds.Bottom - NavigationPaneHeight),
                                                         new Size(GetBoundedRectangle().Width, NavigationPaneHeight));
                gph.FillRectangle(new SolidBrush(ThemeStyle.StackedViewStyle.CollapsedItemsPanelBackColor), secNavPaneRect);
            }

            //draw navigation panel
            if (this.ShowNavigationPane == true)
                DrawNavigationPane(gph);

            brushItem.Dispose();
            
        
        }

        /// <summary>
        /// Draws the collapse button background
        /// </summary>
        /// <param name="gph"></param>
        private void OnDrawCollapseButtonBackGround(Graphics gph)
        {
            Rectangle rect = CollapseButtonBounds;

            // Pushed and hot share the hover color; any other state uses the normal back color.
            if (m_collapseButtonState == ButtonsState.DropDownButtonPushed || 
                        m_collapseButtonState == ButtonsState.DropDownButtonHot)
                gph.FillRectangle(new SolidBrush(ThemeStyle.StackedViewStyle.CollapseButtonStyle.HoverBackColor), rect);
            else
                gph.FillRectangle(new SolidBrush(ThemeStyle.StackedViewStyle.CollapseButtonStyle.BackColor), rect);
        }

        /// <summary>
        /// Draws the navigation pane
        /// </summary>
        /// <param name="gph"><code>Graphics</code> to draw upon.</param>
        /// <param name="rcbounds">The <code>Rectangle</code> to draw on.</param>
        private void OnDrawNavigationPane(Graphics gph, Rectangle rcbounds)
        {
            //get the bounds
            Rectangle rcindividual = this.GetDropDownButtonRectangle();

            //get mirroring graphics helper
            bool bRightToLeft = this.GetIsMirrored();

            // The chevron background is drawn only when ShowChevron is set and its mirrored bounds
            // are not empty. The drop-down arrow below is drawn either way.
            if (this.ShowChevron == true)
            {
                using (Syncfusion.Drawing.CMirroredDrawer drawer = new Syncfusion.Drawing.CMirroredDrawer(gph, rcindividual, bRightToLeft))
                {
                    Graphics virt = drawer.VirtualGfx;
                    Rectangle virtBound = drawer.VirtualBounds;

                    //draw the chevron button on the left
                    if (virtBound.Width > 0 && virtBound.Height > 0)
                    {
                        
                        // Hot or pushed uses the option button's hover color, any other state its
                        // back color. The rectangle geometry is the same in both branches.
                        if (eButtonsState == ButtonsState.DropDownButtonHot ||
                            eButtonsState == ButtonsState.DropDownButtonPushed)
                        {
                            Rectangle secNavButtonRect;
                            if (!Collapsed)
                            {
                                // When expanded, the background is one device unit taller than the
                                // button. When collapsed, it is shifted 2 units right and 1 unit
                                // up, made 2 units narrower and 2 units taller.
                                secNavButtonRect = new Rectangle(virtBound.Left, virtBound.Top, virtBound.Width, virtBound.Height + (int)DpiAware.LogicalToDeviceUnits(1));
                            }
                            else
                            {
                                secNavButtonRect = new Rectangle(virtBound.Left + (int)DpiAware.LogicalToDeviceUnits(2), virtBound.Top - (int)DpiAware.LogicalToDeviceUnits(1), virtBound.Width - (int)DpiAware.LogicalToDeviceUnits(2), virtBound.Height + (int)DpiAware.LogicalToDeviceUnits(2));
                            }
                            
                            SolidBrush bkgHot = new SolidBrush(ThemeStyle.StackedViewStyle.OptionButtonStyle.HoverBackColor);
                            gph.FillRectangle(bkgHot, secNavButtonRect);
                            bkgHot.Dispose();
                        }
                        else
                        {
                            Rectangle secNavButtonRect;
                            if (!Collapsed)
                            {
                                secNavButtonRect = new Rectangle(virtBound.Left, virtBound.Top, virtBound.Width, virtBound.Height + (int)DpiAware.LogicalToDeviceUnits(1));
                            }
                            else
                            {
                                secNavButtonRect = new Rectangle(virtBound.Left + (int)DpiAware.LogicalToDeviceUnits(2), virtBound.Top - (int)DpiAware.LogicalToDeviceUnits(1), virtBound.Width - (int)DpiAware.LogicalToDeviceUnits(2), virtBound.Height + (int)DpiAware.LogicalToDeviceUnits(2));
                            }
                            
                            SolidBrush bkg = new SolidBrush(ThemeStyle.StackedViewStyle.OptionButtonStyle.BackColor);
                            gph.FillRectangle(bkg, secNavButtonRect);
                            bkg.Dispose();
                        }


                    }
                }

            }  //mirror-help gets destroyed

            //draw the drop down arrow
            OnDrawDropDownButton(gph, rcindividual, bRightToLeft);

            //update the group bar indivitual - inflate all icons
            Rectangle inde = rcindividual;
            // Each navigation icon slot is one navigation button wide.
            inde.Width = this.GetNavigationButtonWidth();

            if (bRightToLeft)
            {
                int left = (this.ShowChevron == true ? rcindividual.Width : 0);
                // When mirrored, the slots start just past the chevron, and the first slot is
                // placed at the far end; the loop then steps leftward. For example, a 20-wide
                // chevron, 24-wide buttons and 3 items put the first slot at X + 20 + 48.
                inde.X += left + (this.GetNavigationButtonWidth() * (alNavPaneItems.Count - 1));
            }
            else
            {
                int right = (this.ShowChevron == true ? inde.X : rcbounds.Right);
                // Left to right, the slots end at the chevron's left edge, or at the right bound
                // when there is no chevron. For example, a chevron at x=180, 24-wide buttons and 3
                // items give slots at 108, 132 and 156.
                inde.X = right - (this.GetNavigationButtonWidth() * alNavPaneItems.Count);
            }

            //draw larger icons and spaces
            if (!Collapsed)
            {
                // The navigation items are only drawn when expanded; collapsed, the pane shows
                // just the chevron and the arrow.
                foreach (GroupBarItem groupBarItem in this.alNavPaneItems)
                {
                    // An item draws only if it has an image for its mode: a navigation or large
                    // image in large-image mode, otherwise a navigation icon or an icon.
                    if ((groupBarItem.LargeImageMode && ((groupBarItem.NavigationPaneImage != null || groupBarItem.Image != null))) || (!groupBarItem.LargeImageMode && (groupBarItem.NavigationPaneIcon != null || groupBarItem.Icon != null)))
                    {
                        //drawing NavigationPane indicator.
                        int activeItemsIndex = this.activeItemsList.IndexOf(groupBarItem);
                       
                        SolidBrush backgroundBrush;
                        // The indicator background is painted on the item's bar bounds in the bar
                        // list, not in the icon slot.
                        Rectangle rect = this.GetGroupBarItemBounds(activeItemsIndex);
                      
                        if (groupBarItem.Enabled == true)
                        {
                            // Here selection takes priority over hover, unlike the bar painting. A
                            // selected item that is also hovered keeps its selected color.
                            if (activeItemsIndex == this.nSelectedItem)
                            {
                                using (Syncfusion.Drawing.CMirroredDrawer drawer = new Syncfusion.Drawing.CMirroredDrawer(gph, rect, bRightToLeft))
                                {
                                    backgroundBrush = new SolidBrush(ThemeStyle.StackedViewStyle.CollapsedItemStyle.SelectedBackColor);
                                    gph.FillRectangle(backgroundBrush, drawer.VirtualBounds);
                                    // The outline is drawn only for a positive collapsed item
                                    // border thickness.
                                    if (ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderThickness > 0)
                                        gph.DrawRectangle(new Pen(ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderColor, ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderThickness), drawer.VirtualBounds);
                                    backgroundBrush.Dispose();
                                }
                            }
                            else if (bHighlight && activeItemsIndex == nHighlightItem)
                            {
                                using (Syncfusion.Drawing.CMirroredDrawer drawer = new Syncfusion.Drawing.CMirroredDrawer(gph, rect, bRightToLeft))
                                {
                                    backgroundBrush = new SolidBrush(ThemeStyle.StackedViewStyle.CollapsedItemStyle.HoverBackColor);
                                    gph.FillRectangle(backgroundBrush, drawer.VirtualBounds);
                                    if (ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderThickness > 0)
                                        gph.DrawRectangle(new Pen(ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderColor, ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderThickness), drawer.VirtualBounds);
                                    backgroundBrush.Dispose();
                                }

                            }
                            else
                            {
                                using (Syncfusion.Drawing.CMirroredDrawer drawer = new Syncfusion.Drawing.CMirroredDrawer(gph, rect, bRightToLeft))
                                {
                                    backgroundBrush = new SolidBrush(ThemeStyle.StackedViewStyle.CollapsedItemStyle.BackColor);
                                    gph.FillRectangle(backgroundBrush, drawer.VirtualBounds);
                                    if (ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderThickness > 0)
                                        gph.DrawRectangle(new Pen(ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderColor, ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderThickness), drawer.VirtualBounds);
                                    backgroundBrush.Dispose();
                                }
                            }
                        }
                        else
                        {
                            // A disabled item always uses the disabled back color, whatever its
                            // selection or hover state.
                            using (Syncfusion.Drawing.CMirroredDrawer drawer = new Syncfusion.Drawing.CMirroredDrawer(gph, rect, bRightToLeft))
                            {
                                backgroundBrush = new SolidBrush(ThemeStyle.StackedViewStyle.CollapsedItemStyle.DisabledBackColor);
                                gph.FillRectangle(backgroundBrush, drawer.VirtualBounds);
                                if (ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderThickness > 0)
                                    gph.DrawRectangle(new Pen(ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderColor, ThemeStyle.StackedViewStyle.CollapsedItemStyle.BorderThickness), drawer.VirtualBounds);

                                backgroundBrush.Dispose();
                            }
                        }

                        // The icon goes into the current slot rectangle, separate from the bar
                        // indicator painted above.
                        DrawNevigationItemIcon(gph, groupBarItem, inde);
                    }

                   
                    
                    // The slot advances for every item, including ones skipped for having no
                    // image, so the positions stay aligned with the list order.
                    inde.X += bRightToLeft ? (-this.GetNavigationButtonWidth()) : this.GetNavigationButtonWidth();

                }
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
