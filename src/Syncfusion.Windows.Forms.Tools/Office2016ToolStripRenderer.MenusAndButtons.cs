/*
 * Paints the Office 2016 look for gallery drop-downs, context menus, a bottom tool strip, ribbon
 * launchers, collapsed drop-down buttons, toolbar buttons and drop-down arrows. Each colour is
 * chosen from the renderer's current colour scheme: fixed colours for Black, DarkGray and White,
 * and values from the Office2016ColorTable under Colorful, with a fixed colour when that table is
 * null. Most methods return whether they drew anything, which lets them be chained as fallbacks.
 * PaintButtonBackground tries tab-bar, grouped, collapsed and then toolbar painting in that order.
 * The gallery painter can overwrite the renderer's colour table and scheme, so later paints use
 * the ribbon popup's colours.
 */
using Syncfusion.Windows.Forms.Tools;
using System;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools.Win32API;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools.Source.StatusStrip;
using Syncfusion.Windows.Forms.Tools.RowStore;
using Syncfusion.Windows.Forms.Tools.RowStore.ColumnStore;
using Syncfusion.Windows.Forms.Tools.RowStore.ValueStore;
using Syncfusion.Windows.Forms.Tools.Source.ChartRange;
using Syncfusion.Windows.Forms.Tools.Source.SparkLine;
using Syncfusion.Windows.Forms.Tools.Source.Implementation;
using Syncfusion.Windows.Forms.Tools.Source.Implementation.GroupChooser;
using Syncfusion.Diagnostics;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Tools.Source.AdvPropertyGrid;
using Syncfusion.Windows.Forms.Tools.Source.AdvSidePanel;
using Syncfusion.Windows.Forms.Tools.Source.CardControl.Interface;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the class implements Office2016 ToolStripRenderer style.
    /// </summary>
    /// <remarks>
    /// You need to set an instance for this class into Renderer property
    /// of ToolStrip or MenuStrip class to draw the control items with
    /// Office2016 style.
    /// </remarks>
    public partial class Office2016ToolStripRenderer : ToolStripProfessionalRenderer
    {
        #region Custom Paint Methods
        /// <summary>
        /// Paints the background for ToolStripGalleryDropDown instance. 
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripRenderEventArgs"/> instance containing 
        /// event data.
        /// </param>
        /// <returns>
        /// True if the background is drawn; otherwise false.
        /// </returns>
        private bool PaintToolStripGalleryDropDownBackground(ToolStripRenderEventArgs e)
        {
            // Stays false unless the strip is a gallery drop-down with its grip shown, so a
            // gallery without a grip reports nothing painted.
            bool isPainted = false;

            if (e.ToolStrip is ToolStripGalleryDropDown)
            {
                ToolStripGalleryDropDown toolstripGallery = (ToolStripGalleryDropDown)e.ToolStrip;

                // Only a gallery hosted in a ToolStripEx whose Parent.Parent is a
                // RibbonControlPopup takes the popup's colours; other galleries keep whatever
                // table and scheme the renderer already has.
                if (toolstripGallery.OwnerItem is ToolStripGallery &&
                    (toolstripGallery.OwnerItem as ToolStripGallery).GetCurrentParent() is ToolStripEx
                    && ((toolstripGallery.OwnerItem as ToolStripGallery).GetCurrentParent() as ToolStripEx).Parent.Parent is RibbonControlAdv.RibbonControlPopup)
                {
                    // These two assignments change the renderer's own state rather than a local
                    // copy, so every later paint by this renderer instance uses the popup's table
                    // and scheme until something sets them again.
                    Office2016ColorTable = (((toolstripGallery.OwnerItem as ToolStripGallery).GetCurrentParent() as ToolStripEx).Parent.Parent as RibbonControlAdv.RibbonControlPopup).Office2016ColorTable;
                    ToolStipOffice2016ColorScheme = (((toolstripGallery.OwnerItem as ToolStripGallery).GetCurrentParent() as ToolStripEx).Parent.Parent as RibbonControlAdv.RibbonControlPopup).Office2016ColorScheme;
                }

                // The background and grip dots are drawn only when the grip is shown; without it
                // the method draws nothing and returns false.
                if (toolstripGallery.ShowGrip)
                {
                    Rectangle rect = new Rectangle(0, 0, toolstripGallery.Width, toolstripGallery.Height);
                    // White is kept for every scheme except Black and DarkGray, which get their
                    // own fixed colours.
                    Color backColor = Color.White;
                    if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                    {
                        backColor = ColorTranslator.FromHtml("#363636");
                    }
                    else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                    {
                        backColor = ColorTranslator.FromHtml("#f0f0f0");
                    }
                    
                    // Both gradient colours are the same, so this brush fills the rectangle with
                    // one solid colour.
                    using (LinearGradientBrush backBrush = new LinearGradientBrush(rect, backColor, backColor, LinearGradientMode.Vertical))
                    {
                        backBrush.WrapMode = WrapMode.TileFlipXY;
                        e.Graphics.FillRectangle(backBrush, rect);
                    }

                    // Draws three dots near the bottom-right corner. For a 200 by 100 drop-down,
                    // rect.Right is 200 and rect.Bottom is 100, so the dots land at (196, 97),
                    // then (196, 93) after moving up 4, then (192, 97) after moving back down 4
                    // and left 4.
                    Point cornerPoint = new Point(rect.Right - 4, rect.Bottom - 3);
                    DrawCornerPoint(e.Graphics, cornerPoint);
                    cornerPoint.Y -= 4;
                    DrawCornerPoint(e.Graphics, cornerPoint);
                    cornerPoint.Y += 4;
                    cornerPoint.X -= 4;
                    DrawCornerPoint(e.Graphics, cornerPoint);


                    isPainted = true;
                }
            }

            return isPainted;
        }

        /// <summary>
        /// Paints the menu background.
        /// </summary>
        /// <param name="e">The Tool strip render event arguments.</param>
        /// <returns>
        /// True if the menu background is painted.
        /// </returns>
        private bool PaintMenuBackground(ToolStripRenderEventArgs e)
        {
            return false; 
        }

        /// <summary>
        /// Paints the context menu background, border, title and header text.
        /// </summary>
        /// <param name="e">The Tool strip render event arguments.</param>
        /// <returns>
        /// True if the context menu background is painted.
        /// </returns>
        private bool PaintContextMenuBackground(ToolStripRenderEventArgs e)
        {
            // Reports false when the strip is not a ContextMenuStripEx or when its window
            // rectangle cannot be read or is empty.
            bool isPainted = false;
            Win32API.RECT rect = new Win32API.RECT();
            ContextMenuStripEx menu = e.ToolStrip as ContextMenuStripEx;

            // GetWindowRect fills rect with the window's screen bounds; only its size is used
            // below, so the painting covers the whole window including any non-client part.
            if (menu != null && WindowsAPI.GetWindowRect(menu.Handle, ref rect) && rect.Width > 0 && rect.Height > 0)
            {
                Graphics g = e.Graphics;
                // The window rectangle is moved to the origin so that the header and body
                // rectangles are in the strip's own coordinates.
                Rectangle r = new Rectangle(Point.Empty, rect.Size);

                // The header band is TitleHeight tall and the body takes the rest. For a 150 by
                // 200 window with TitleHeight 24, the header is (0, 0, 150, 24) and the body is
                // (0, 24, 150, 176).
                Rectangle headerRect = new Rectangle(0, 0, r.Width, menu.TitleHeight);
                Rectangle bodyRect = new Rectangle(0, menu.TitleHeight, r.Width, r.Height - menu.TitleHeight);
                // The border is one pixel narrower and shorter than the body so that
                // DrawRectangle, which draws its right and bottom edges on Width and Height, stays
                // inside the body. For the body above that gives (0, 24, 149, 175).
                Rectangle outerBorder2 = new Rectangle(bodyRect.X, bodyRect.Y, bodyRect.Width - 1, bodyRect.Height - 1);

                // draw menu background
                if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                {
                    // Under Colorful the body is filled only when a table exists and its
                    // ContextMenuBackColor is set; otherwise the body is left unpainted.
                    if (this.Office2016ColorTable != null && this.Office2016ColorTable.ContextMenuBackColor != Color.Empty)
                    {
                        using (SolidBrush backgroundBrush = new SolidBrush(this.Office2016ColorTable.ContextMenuBackColor))
                        {
                            e.Graphics.FillRectangle(backgroundBrush, bodyRect);
                            e.Graphics.DrawRectangle(new Pen(ColorTranslator.FromHtml("#d5d5d5")), outerBorder2);
                        }
                    }
                }
                else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(ColorTranslator.FromHtml("#363636")))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, bodyRect);
                        e.Graphics.DrawRectangle(new Pen(ColorTranslator.FromHtml("#363636")), outerBorder2);
                    }
                }
                else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(ColorTranslator.FromHtml("#f0f0f0")))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, bodyRect);
                        e.Graphics.DrawRectangle(new Pen(ColorTranslator.FromHtml("#d2d2d2")), outerBorder2);
                    }
                }
                else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                {
                    using (SolidBrush backgroundBrush = new SolidBrush(ColorTranslator.FromHtml("#ffffff")))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, bodyRect);
                        e.Graphics.DrawRectangle(new Pen(ColorTranslator.FromHtml("#d5d5d5")), outerBorder2);
                    }
                }
                else
                {
                    // Any scheme not matched above gets a plain white body with no border.
                    using (SolidBrush backgroundBrush = new SolidBrush(Color.White))
                    {
                        e.Graphics.FillRectangle(backgroundBrush, bodyRect);
                    }
                }

                // draw title back
                Color titleback = Color.Empty;
                // A scheme that matches no case leaves titleback as Color.Empty, whose alpha is
                // zero, so the header fill below draws nothing visible.
                switch (this.ToolStipOffice2016ColorScheme)
                {
                    case Office2016ColorScheme.Black:
                        titleback = ColorTranslator.FromHtml("#505050");
                        break;
                    case Office2016ColorScheme.DarkGray:
                        titleback = ColorTranslator.FromHtml("#e0e0e0");
                        break;
                    case Office2016ColorScheme.White:
                        titleback = Color.FromArgb(30, Color.LightGray);
                        break;
                    case Office2016ColorScheme.Colorful:
                        titleback = this.Office2016ColorTable != null ? this.Office2016ColorTable.ContextMenuTitleBackground : Color.FromArgb(30, Color.LightGray);
                        break;
                }

                using (SolidBrush titleBrush = new SolidBrush(titleback))
                {
                    e.Graphics.FillRectangle(titleBrush, headerRect);
                }

                // draw header text
                Rectangle textRect = Rectangle.Inflate(headerRect, -6, -6);

                // EndEllipsis trims text that does not fit into the header, which is inset by 6
                // pixels on each side. For a 150 by 24 header the text area is (6, 6, 138, 12).
                TextFormatFlags flags = TextFormatFlags.EndEllipsis;
                // Right-to-left menus align the title to the right edge of the header.
                if (menu.RightToLeft == RightToLeft.Yes)
                {
                    flags |= TextFormatFlags.Right;
                }

                // The title text is gray in every scheme except Black, where it is drawn in white.
                if (ToolStipOffice2016ColorScheme != Office2016ColorScheme.Black)
                    TextRenderer.DrawText(g, menu.Text, menu.HeaderFont, textRect, Color.Gray, flags);
                else
                {
                    TextRenderer.DrawText(g, menu.Text, menu.HeaderFont, textRect, Color.White, flags);
                }
                isPainted = true;
            }
            return isPainted;
        }

        /// <summary>
        /// Fills the affected bounds with the colour table's BottomToolStripBackColor. It reads the
        /// office2016ColorTable field directly, with no null check, and returns false after
        /// filling.
        /// </summary>
        private bool PaintBottomToolstripBackground(ToolStripRenderEventArgs e)
        {
            bool isPainted = false;
            Brush brush = new SolidBrush(office2016ColorTable.BottomToolStripBackColor);
            e.Graphics.FillRectangle(brush, e.AffectedBounds);
            brush.Dispose();
            return isPainted;
        }

        /// <summary>
        /// Paints the launcher.
        /// </summary>
        /// <param name="g">Paint graphics.</param>
        /// <param name="rcCaption">rectangle caption.</param>
        /// <param name="iRibbon">A instance of IRibbon object.</param>
        /// <returns>Returns true if the launcher is painted; otherwise false.</returns>
        private bool PaintLauncher(System.Drawing.Graphics g, System.Drawing.Rectangle rcCaption,
            IToolStripExSupport2 iRibbon)
        {

            // Nothing is drawn and false is returned when there is no ribbon item or its launcher
            // is hidden.
            if (iRibbon != null && iRibbon.ShowLauncher)
            {
                // The launcher bounds are derived from the caption rectangle by
                // ToolStripRendererUtils.
                Rectangle launcher = ToolStripRendererUtils.GetLauncherBounds(rcCaption, false);
                Color m_colorLauncher = Color.Empty;

                // The glyph colour depends on the scheme. DarkGray and White share one colour,
                // Colorful uses the table's LauncherColorNormal when a table is present, and any
                // other scheme leaves the colour empty.
                if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                {
                    m_colorLauncher = ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                {
                    m_colorLauncher = this.Office2016ColorTable != null ? this.Office2016ColorTable.LauncherColorNormal : ColorTranslator.FromHtml("#ababab");
                }
                else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray || this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                {
                    m_colorLauncher = ColorTranslator.FromHtml("#232323");
                }


                // Launcher painting goes ahead only when the derived bounds have a positive width
                // and height; an empty rectangle falls through to return false.
                if (!(launcher.Width <= 0 || launcher.Height <= 0))
                {
                    // The image is chosen by the launcher's selected state. Below, it is used only
                    // to decide whether a glyph is drawn and to place that glyph at high DPI; the
                    // visible mark is an icon-font character.
                    Image img = iRibbon.LauncherSelected ? LauncerImageSelected : LauncherImageNormal;

                    // draw launcher background

                    Rectangle rectLauncher = new Rectangle(0, 0, LAUNCHER_SIZE, LAUNCHER_SIZE);
                    // A new LAUNCHER_SIZE square bitmap is assigned to launcerImageSelected on
                    // every call that reaches this point.
                    launcerImageSelected = new Bitmap(rectLauncher.Width, rectLauncher.Height);

                    // The highlight behind the launcher is drawn only while the launcher is
                    // selected.
                    if (iRibbon.LauncherSelected)
                    {
                        using (Graphics gs = Graphics.FromImage(launcerImageSelected))
                        {
                            Rectangle iRect = Rectangle.Inflate(rectLauncher, -1, -1);
                            using (Region selectedRegion = new Region(launcher))
                            {
                                // These exclusions cut strips and small notches out of the
                                // launcher region, so the fill below leaves those pixels
                                // unpainted.
                                selectedRegion.Exclude(new Rectangle(iRect.X + 1, iRect.Y + 1, iRect.Width - 1, 3));
                                selectedRegion.Exclude(new Rectangle(iRect.X + 1, iRect.Y + 1, 3, iRect.Height - 1));
                                selectedRegion.Exclude(new Rectangle(iRect.X + 5, iRect.Y + 4, 2, 1));
                                selectedRegion.Exclude(new Rectangle(iRect.X + 4, iRect.Y + 5, 1, 2));
                                selectedRegion.Exclude(new Rectangle(iRect.X, iRect.Y + 6, 1, 6));
                                selectedRegion.Exclude(new Rectangle(iRect.X + 6, iRect.Y, 6, 1));
                                Color backColor = Color.Empty;
                                // The region is shifted up and left by one pixel before it is
                                // filled.
                                selectedRegion.Translate(-1, -1);

                                if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                                {
                                    backColor = ColorTranslator.FromHtml("#505050");
                                }
                                else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                                {
                                    backColor = ColorTranslator.FromHtml("#b1d6f0");
                                }
                                else if (this.toolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                                {
                                    backColor = ColorTranslator.FromHtml("#969696");
                                }
                                else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful && this.Office2016ColorTable != null && this.Office2016ColorTable.LauncherBackColorSelected != Color.Empty)
                                {
                                    backColor = this.Office2016ColorTable.LauncherBackColorSelected;
                                }
                                
                                // The region is filled on the caller's graphics g, not on the
                                // bitmap graphics gs. Under Colorful without a table colour,
                                // backColor stays empty, so nothing visible is drawn.
                                using (SolidBrush backBrush = new SolidBrush(backColor))
                                    g.FillRegion(backBrush, selectedRegion);
                            }
                        }
                    }

                    if (img != null)
                    {
                        // issue fix EG-24179
                        if (iRibbon as ToolStrip != null)
                        {
                            // When the strip sits on a Form that does not hold focus, the normal
                            // image is used even if the launcher is selected.
                            ToolStrip iToolstrip = iRibbon as ToolStrip;
                            if (iToolstrip.TopLevelControl is Form)
                            {
                                if (!iToolstrip.TopLevelControl.ContainsFocus)
                                {
                                    img = this.LauncherImageNormal;
                                }
                            }
                        }

                        // The chosen image is copied at device-unit size. The copy is disposed
                        // after drawing, and the source image is left alone.
                        img = new Bitmap(img, new Size((int)DpiAware.LogicalToDeviceUnits(img.Width), (int)DpiAware.LogicalToDeviceUnits(img.Height)));

                        // Above 96 DPI the launcher is moved to the strip's right edge, minus the
                        // scaled image width. Above 144 DPI it is moved back right by 1 + (DpiX -
                        // 96) / 24; at 192 DPI that is 1 + 96 / 24 = 5 pixels.
                        if (g.DpiX > 96)
                        {
                            launcher.X = (iRibbon as ToolStrip).Width - img.Width;
                            if (g.DpiX > 144)
                            {
                                var multiples = 1 + (g.DpiX - 96) / 24;
                                launcher.X = (iRibbon as ToolStrip).Width - img.Width + (int)multiples;
                            }
                        }
                        // The font is created at size start, which is 6. end sets the vertical
                        // offset: half of it (2) above 96 DPI, and all of it (4) at 96 DPI, where
                        // the glyph also moves right by LogicalToDeviceUnits(6) - 4.
                        int start = 6;
                        int end = 4;
                        Font launcherIcon = new Font(Syncfusion.Windows.Forms.Helper.IconFontHelper.FontFamilies[0], start, FontStyle.Regular);
                        using (SolidBrush launcherColor = new SolidBrush(m_colorLauncher))
                        {
                            if (g.DpiY > 96)
                                g.DrawString(Syncfusion.Windows.Forms.Helper.IconFontHelper.GetFontAsString(Syncfusion.Windows.Forms.Helper.IconFontHelper.IconFont.IconFontLunarcher_16_16_Normal), launcherIcon, launcherColor, new Point(launcher.X, launcher.Y + end / 2));
                            else
                                g.DrawString(Syncfusion.Windows.Forms.Helper.IconFontHelper.GetFontAsString(Syncfusion.Windows.Forms.Helper.IconFontHelper.IconFont.IconFontLunarcher_16_16_Normal), launcherIcon, launcherColor, new Point(launcher.X + (int)DpiAware.LogicalToDeviceUnits(start) - end, launcher.Y + end));
                        }
                        // Returns true whenever the launcher bounds are non-empty, even when img
                        // was null and no glyph was drawn.
                        img.Dispose();
                    }
                    return true;
                }
            }
            // Reached when the ribbon is null, the launcher is hidden, or the launcher bounds are
            // empty.
            return false;
        }

        /// <summary>
        /// Paints the item background.
        /// </summary>
        /// <param name="e">ToolStripItemRenderEvent Arguments.</param>
        /// <returns>True if the background has been drawn; otherwise false.</returns>
        private bool PaintButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // TabBar Item
            if (!PaintTabBarButtonBackground(e.Item, e.Graphics,
                   Office12ToolStripRenderer.GetButtonRect(e.Item,
                       new Rectangle(Point.Empty, e.Item.Size), Office12ToolStripRenderer.ERENDERTYPE.Normal)))
            {
                // The tab-bar and grouped painters always return false, so in practice each button
                // goes to the collapsed painter and then to the toolbar painter.
                if (!PaintGroupedButtonBackground(e))
                {
                    if (!PaintCollapsedButtonBackground(e))
                    {
                        // Toolbar Item
                        PaintToolBarButtonBackground(e);
                    }
                }
            }
            // Always reports true, whichever painter ran and whether or not it drew.
            return true;
        }

        /// <summary>
        /// Paints the tab bar button backgrond.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="rectangle">The rectangle.</param>
        private bool PaintTabBarButtonBackground(ToolStripItem toolStripItem, Graphics graphics, Rectangle rectangle)
        {
            // Always returns false, so PaintButtonBackground never stops here.
            return false;
        }

        /// <summary>
        /// Paints the background of collapsed button.
        /// </summary>
        /// <param name="e">The ToolStripItemRenderEvent Arguments.</param>
        private bool PaintCollapsedButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Every CollapsedDropDownButton is reported as painted, whichever state handled it;
            // any other item returns false without drawing.
            bool isPainted = false;

            if (e.Item is CollapsedDropDownButton)
            {
                // The states are tried in priority order: pressed first, then selected, and the
                // normal fill only when neither applies.
                if (!PaintCollapsedBackgroundPressed(e))
                {
                    if (!PaintCollapsedBackgroundSelected(e))
                        PaintCollapsedBackgroundNormal(e);
                }

                isPainted = true;
            }

            return isPainted;
        }

        /// <summary>
        /// Paints the CollpasedButton Normal State.
        /// </summary>
        /// <param name="g">The ToolStripItemRenderEvent Arguments.</param>
        private void PaintCollapsedBackgroundNormal(ToolStripItemRenderEventArgs g)
        {
            CollapsedDropDownButton collapsedButton = g.Item as CollapsedDropDownButton;

            Color m_backgroundColorNormal = Color.Empty;
            // Items that are not CollapsedDropDownButton are ignored. Under a scheme that matches
            // no branch the colour stays empty, so the fill is invisible.
            if (collapsedButton != null)
            {
                // The normal fill covers the button's full size, while the selected and pressed
                // fills are 2 pixels narrower.
                Rectangle rect = new Rectangle(Point.Empty, collapsedButton.Size);
                if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                {
                    m_backgroundColorNormal = ColorTranslator.FromHtml("#B2B2B2");
                }
                else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                {
                    m_backgroundColorNormal = ColorTranslator.FromHtml("#363636");
                }
                else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                {
                    m_backgroundColorNormal = ColorTranslator.FromHtml("#ffffff");
                }
                else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                {
                    m_backgroundColorNormal = this.Office2016ColorTable != null ? this.Office2016ColorTable.PanelBackColor : ColorTranslator.FromHtml("#f1f1f1");
                }

                using (SolidBrush backbrush = new SolidBrush(m_backgroundColorNormal))
                {
                    g.Graphics.FillRectangle(backbrush, rect);
                }
            }
        }

        /// <summary>
        /// Paints the CollpasedButton Selected State.
        /// </summary>
        /// <param name="e">The ToolStripItemRenderEvent Arguments.</param>
        private bool PaintCollapsedBackgroundSelected(ToolStripItemRenderEventArgs e)
        {
            bool isPainted = false;
            CollapsedDropDownButton collapsedButton = e.Item as CollapsedDropDownButton;

            // Paints only when ToolStripRendererUtils reports the collapsed button as selected;
            // otherwise it returns false so the normal fill can run.
            if (collapsedButton != null && ToolStripRendererUtils.GetIsSelected(collapsedButton))
            {
                Rectangle rect = new Rectangle(Point.Empty, collapsedButton.Size);
                // The right 2 pixels are left unfilled. For a 40-pixel-wide button the highlight
                // covers x values 0 to 37.
                rect.Width -= 2;

                Color m_backgroundColorSelected = Color.Empty;

                // The table colour set here survives only when the scheme matches no case below,
                // because each named scheme overwrites it.
                if (this.Office2016ColorTable != null && this.Office2016ColorTable.ButtonBackgroundSelected != Color.Empty)
                {
                    m_backgroundColorSelected = this.Office2016ColorTable.ButtonBackgroundSelected;
                }

                switch (ToolStipOffice2016ColorScheme)
                {
                    case Office2016ColorScheme.Black:
                        m_backgroundColorSelected = ColorTranslator.FromHtml("#505050");
                        break;
                    case Office2016ColorScheme.DarkGray:
                        m_backgroundColorSelected = ColorTranslator.FromHtml("#969696");
                        break;
                    case Office2016ColorScheme.White:
                        m_backgroundColorSelected = ColorTranslator.FromHtml("#cde6f7");
                        break;
                    case Office2016ColorScheme.Colorful:
                        // Under Colorful, the hover color is used unless it equals the default
                        // gray, in which case the selected color is used.
                        m_backgroundColorSelected = this.Office2016ColorTable == null ? ColorTranslator.FromHtml("#c5c5c5") : this.Office2016ColorTable.ButtonBackgroundHovered != ColorTranslator.FromHtml("#c5c5c5") ? this.Office2016ColorTable.ButtonBackgroundHovered : this.Office2016ColorTable.ButtonBackgroundSelected;
                        break;
                    default:
                        break;
                }
                // isPainted is set once the fill has been issued, even if the chosen colour is
                // empty.
                using (SolidBrush backbrush = new SolidBrush(m_backgroundColorSelected))
                {
                    e.Graphics.FillRectangle(backbrush, rect);
                    isPainted = true;
                }
            }

            return isPainted;
        }

        /// <summary>
        /// Paints the CollpasedButton Pressed State.
        /// </summary>
        /// <param name="e">The ToolStripItemRenderEvent Arguments.</param>
        private bool PaintCollapsedBackgroundPressed(ToolStripItemRenderEventArgs e)
        {
            bool isPainted = false;

            CollapsedDropDownButton collapsedButton = e.Item as CollapsedDropDownButton;

            // Handles only a CollapsedDropDownButton that ToolStripRendererUtils reports as
            // pressed; any other item returns false so the selected and normal checks can run.
            if (collapsedButton != null && ToolStripRendererUtils.GetIsPressed(collapsedButton))
            {
                Rectangle rect = new Rectangle(0, 0, e.Item.Width, e.Item.Height);
                Color m_backgroundColorPressed = Color.Empty;

                // As with the selected state, the pressed fill stops 2 pixels short of the right
                // edge.
                rect.Width -= 2;

                // Colorful takes ButtonBackgroundPressed from the table when one exists; a scheme
                // with no case keeps the empty colour.
                switch (ToolStipOffice2016ColorScheme)
                {
                    case Office2016ColorScheme.Black:
                        m_backgroundColorPressed = ColorTranslator.FromHtml("#6a6a6a");
                        break;
                    case Office2016ColorScheme.DarkGray:
                        m_backgroundColorPressed = ColorTranslator.FromHtml("#808080");
                        break;
                    case Office2016ColorScheme.White:
                        m_backgroundColorPressed = ColorTranslator.FromHtml("#92c0e0");
                        break;
                    case Office2016ColorScheme.Colorful:
                        m_backgroundColorPressed = this.Office2016ColorTable != null ? this.Office2016ColorTable.ButtonBackgroundPressed : ColorTranslator.FromHtml("#d2d2d2");
                        break;
                    default:
                        break;
                }
                using (Brush backbrush = new SolidBrush(m_backgroundColorPressed))
                {
                    e.Graphics.FillRectangle(backbrush, rect);
                }

                isPainted = true;
            }
            return isPainted;
        }

        /// <summary>
        /// Paints the arrow of Office2016ToolStripRenderer.
        /// </summary>
        /// <param name="e">The ToolStripArrowRenderEvent Arguments.</param>
        private bool PaintArrow(ToolStripArrowRenderEventArgs e)
        {
            // Returns true only for a collapsed drop-down button, a ToolStripDropDownButton or a
            // ToolStripMenuItem; any other item gets no arrow.
            bool isPainted = false;

            // issue fix EG-24170
            int start = 6;
            Color arrowColor = Color.Empty;
            Color arrowColorCollapesd = Color.Empty;
            // The flag is cleared on every call and set again only in the ToolStripDropDownButton
            // branch, so it always describes the most recently painted arrow.
            IsDropDownButton = false;

            // Items inside a StatusStripEx take their colours from that strip's VisualStyle; all
            // other items use the renderer's scheme. If neither matches, both colours stay empty.
            if (!(e.Item.GetCurrentParent() is StatusStripEx) && ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray
                || (e.Item.GetCurrentParent() is StatusStripEx) && (e.Item.GetCurrentParent() as StatusStripEx).VisualStyle == StatusStripExStyle.Office2016DarkGray)
            {
                arrowColorCollapesd = ColorTranslator.FromHtml("#000000");
                arrowColor = ColorTranslator.FromHtml("#000000");
            }
            else if (!(e.Item.GetCurrentParent() is StatusStripEx) && ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black
                || (e.Item.GetCurrentParent() is StatusStripEx) && (e.Item.GetCurrentParent() as StatusStripEx).VisualStyle == StatusStripExStyle.Office2016Black)
            {
                arrowColorCollapesd = ColorTranslator.FromHtml("#ffffff");
                arrowColor = ColorTranslator.FromHtml("#ffffff");
            }
            else if (!(e.Item.GetCurrentParent() is StatusStripEx) && ToolStipOffice2016ColorScheme == Office2016ColorScheme.White
                || (e.Item.GetCurrentParent() is StatusStripEx) && (e.Item.GetCurrentParent() as StatusStripEx).VisualStyle == StatusStripExStyle.Office2016White)
            {
                arrowColorCollapesd = ColorTranslator.FromHtml("#000000");
                arrowColor = ColorTranslator.FromHtml("#7e7e7e");
            }

            else if (!(e.Item.GetCurrentParent() is StatusStripEx) && ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful
                || (e.Item.GetCurrentParent() is StatusStripEx) && (e.Item.GetCurrentParent() as StatusStripEx).VisualStyle == StatusStripExStyle.Office2016Colorful)
            {
                // Under Colorful the collapsed button and plain drop-down buttons read separate
                // table colours, with the same fixed fallback when there is no table.
                arrowColorCollapesd = this.Office2016ColorTable != null ? this.Office2016ColorTable.CollapsedDropDownButtonForeColor : ColorTranslator.FromHtml("#7e7e7e");
                arrowColor = this.Office2016ColorTable != null ? this.Office2016ColorTable.DropDownButtonForeColor : ColorTranslator.FromHtml("#7e7e7e");
            }

            // A selected collapsed button under Colorful switches to the table's hover foreground
            // colour.
            if (e.Item != null && e.Item is CollapsedDropDownButton &&
                ToolStripRendererUtils.GetIsSelected(e.Item) && this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                arrowColorCollapesd = this.Office2016ColorTable != null ? this.Office2016ColorTable.HoverCollapsedDropDownButtonForeColor : ColorTranslator.FromHtml("#444444");

            // The collapsed-button arrow sits at the bottom of the padded area and is centred
            // across the padded width.
            if (e.Item != null && e.Item is CollapsedDropDownButton)
            {
                Point arr = new Point();
                // The arrow is placed GetDownArrowSize().Height above the bottom padding edge.
                arr.Y = e.Item.Height - e.Item.Padding.Bottom - GetDownArrowSize().Height;
                // If LogicalToDeviceUnits(6) gives 6, a button 60 wide with left and right padding
                // of 2 gets arr.X = (60 - 4 - 6) / 2 + 2 = 27. The glyph is then drawn at arr.X
                // minus the left padding, which is 25.
                arr.X = ((e.Item.Width - e.Item.Padding.Horizontal - (int)DpiAware.LogicalToDeviceUnits(start)) / 2) + e.Item.Padding.Left;               
                // Records the item's Selected state on the renderer, where other painting code can
                // read it.
                if (e.Item.Selected)
                {
                    CollapsedDropDownButtonSelected = true;
                }
                else
                {
                    CollapsedDropDownButtonSelected = false;
                }
                // The arrow is a character from the first icon-font family, drawn at size start.
                Font arrowIcon = new Font(Syncfusion.Windows.Forms.Helper.IconFontHelper.FontFamilies[0], start, FontStyle.Regular);
                using (SolidBrush arrowColor1 = new SolidBrush(arrowColorCollapesd))
                {
                    e.Graphics.DrawString(Syncfusion.Windows.Forms.Helper.IconFontHelper.GetFontAsString(Syncfusion.Windows.Forms.Helper.IconFontHelper.IconFont.IconFontArrowReflect_RightDown), arrowIcon, arrowColor1, new PointF(arr.X - e.Item.Padding.Left, arr.Y));
                }
                isPainted = true;
            }
            else if (e.Item != null && e.Item is ToolStripDropDownButton)
            {
                ToolStripDropDownButton ddButton = e.Item as ToolStripDropDownButton;
                // Marks the arrow being painted as belonging to a drop-down button.
                IsDropDownButton = true;

                Point arr = Point.Empty;
                Point arrowWithText = Point.Empty;
                // Drop-down buttons use a 4-point glyph and a 4-unit left shift, instead of the 6
                // used for collapsed buttons.
                start = 4;

                // This branch covers every layout except image-and-text with the text stacked
                // above or below the image; those items use the arrow rectangle's X.
                if (e.Item.DisplayStyle != ToolStripItemDisplayStyle.ImageAndText
                    || (e.Item.TextImageRelation != TextImageRelation.TextAboveImage
                        && e.Item.TextImageRelation != TextImageRelation.ImageAboveText))
                {
                    // EG-19526
                    if (DpiAware.GetCurrentDpi() > 96)
                    {
                        // Above 96 DPI the arrow moves left by 2 * (dpi - 96) / 24 and is centred
                        // vertically. At 144 DPI that is 2 * 48 / 24 = 4 pixels.
                        int multi = 2 * ((int)DpiAware.GetCurrentDpi() - 96) / 24;

                        arr = new Point(e.ArrowRectangle.X - multi, e.Item.Height / 2 - GetDownArrowSize().Height / 2);
                    }
                    else
                    {
                        // At 96 DPI the arrow's top is placed at half the item height, not centred
                        // on it.
                        arr = new Point(e.ArrowRectangle.X, e.Item.Height / 2);
                    }
                }
                else
                {
                    // Using below implementation for small images
                    // http://stackoverflow.com/questions/13227196/red-highlighted-arrow-icon-of-toolstripbutton-in-toolstrip
                    if (DpiAware.GetCurrentDpi() >= 192)
                    {
                        // For stacked layouts the arrow goes into the space below the text
                        // rectangle textrect: halfway down that space at 192 DPI or more, one
                        // third of the way down at lower DPI.
                        arr = new Point((e.Item.Width - e.Item.Padding.Left - GetDownArrowSize().Width / 2) / 2, textrect.Y + textrect.Height + (((e.Item.Height - textrect.Y - textrect.Height) / 2)));
                        // Multi-line text, or an arrow that would run past the item's bottom,
                        // moves the arrow to the bottom-right corner of the text. The first
                        // position is kept in arrowWithText for the drawing decision below.
                        if (e.Item.Text.Contains(Environment.NewLine) || (arr.Y + GetDownArrowSize().Height) > e.Item.Height)
                        {
                            arrowWithText = arr;
                            arr = new Point((textrect.X + textrect.Width) - GetDownArrowSize().Width / 2 - ((int)DpiAware.LogicalToDeviceUnits(2)),
                                textrect.Y + textrect.Height - GetDownArrowSize().Height - ((int)DpiAware.LogicalToDeviceUnits(4)));
                        }
                    }
                    else if (DpiAware.GetCurrentDpi() > 96)
                    {
                        // Example at 144 DPI: an item 66 high with textrect.Y 40 and Height 14
                        // leaves 12 pixels below the text, so arr.Y = 54 + 12 / 3 = 58.
                        arr = new Point((e.Item.Width - e.Item.Padding.Left - GetDownArrowSize().Width / 2) / 2, textrect.Y + textrect.Height + (((e.Item.Height - textrect.Y - textrect.Height) / 3)));
                        if (e.Item.Text.Contains(Environment.NewLine) || (arr.Y + GetDownArrowSize().Height) > e.Item.Height)
                        {
                            arrowWithText = arr;
                            arr = new Point((textrect.X + textrect.Width) - GetDownArrowSize().Width / 2 - ((int)DpiAware.LogicalToDeviceUnits(2)),
                                textrect.Y + textrect.Height - GetDownArrowSize().Height - ((int)DpiAware.LogicalToDeviceUnits(4)));
                        }
                    }
                    else
                    {
                        // At 96 DPI the position uses the same one-third rule, and when the arrow
                        // is moved beside the text no extra margins are subtracted.
                        arr = new Point((e.Item.Width - e.Item.Padding.Left - GetDownArrowSize().Width / 2) / 2, textrect.Y + textrect.Height + (((e.Item.Height - textrect.Y - textrect.Height) / 3)));
                        if (e.Item.Text.Contains(Environment.NewLine) || (arr.Y + GetDownArrowSize().Height) > e.Item.Height)
                        {
                            arrowWithText = arr;
                            // The arrow's centre is aligned with the text's right edge, and its
                            // bottom with the text's bottom edge.
                            arr = new Point((textrect.X + textrect.Width) - GetDownArrowSize().Width / 2,
                                textrect.Y + textrect.Height - GetDownArrowSize().Height);
                        }
                    }
                }
                // issue fix EG-21856
                if (ddButton.Owner is SimplifiedOverflowDropDown)
                {
                    // Items owned by a SimplifiedOverflowDropDown get an image arrow instead of
                    // the font glyph. It points right at the right margin, or left 7 pixels from
                    // the left edge for right-to-left items, and is centred vertically on arr.Y.
                    if (ddButton.RightToLeft == RightToLeft.No)
                        e.Graphics.DrawImage(OverflowItemRightArrow, (ddButton.Bounds.Width - OVERFLOW_ITEM_ARROWMARGIN) +
                            (OverflowItemRightArrow.Width / 2), arr.Y - (OverflowItemRightArrow.Height / 2),
                           (int)DpiAware.LogicalToDeviceUnits(OverflowItemRightArrow.Width),
                           (int)DpiAware.LogicalToDeviceUnits(OverflowItemRightArrow.Height));
                    else
                        e.Graphics.DrawImage(OverflowItemLeftArrow, 7 - (OverflowItemLeftArrow.Width / 2),
                            arr.Y - (OverflowItemLeftArrow.Height / 2),
                            (int)DpiAware.LogicalToDeviceUnits(OverflowItemLeftArrow.Width),
                            (int)DpiAware.LogicalToDeviceUnits(OverflowItemLeftArrow.Height));
                }
                else
                {
                    // This font is created at size 4 because start was reassigned above.
                    Font arrowIcon = new Font(Syncfusion.Windows.Forms.Helper.IconFontHelper.FontFamilies[0], start, FontStyle.Regular);

                    using (SolidBrush arrowColor1 = new SolidBrush(arrowColor))
                    {
                        // Non-stacked layouts draw at arr. Stacked layouts also draw at arr when
                        // the text is multi-line, when the arrow overflows above 96 DPI, or when
                        // the first position kept in arrowWithText would overflow single-line
                        // text. In every other stacked case the glyph moves left by
                        // LogicalToDeviceUnits(4).
                        if (e.Item.DisplayStyle != ToolStripItemDisplayStyle.ImageAndText
                          || (e.Item.TextImageRelation != TextImageRelation.TextAboveImage
                              && e.Item.TextImageRelation != TextImageRelation.ImageAboveText))
                        {
                            e.Graphics.DrawString(Syncfusion.Windows.Forms.Helper.IconFontHelper.GetFontAsString(Syncfusion.Windows.Forms.Helper.IconFontHelper.IconFont.IconFontArrowReflect_RightDown), arrowIcon, arrowColor1, new PointF(arr.X, arr.Y));
                        }
                        else if (e.Item.Text.Contains(Environment.NewLine) || ((arr.Y + GetDownArrowSize().Height > e.Item.Height) && DpiAware.GetCurrentDpi() > 96) ||
                            ((arrowWithText.Y + GetDownArrowSize().Height > e.Item.Height) && !e.Item.Text.Contains(Environment.NewLine)))
                        {
                            e.Graphics.DrawString(Syncfusion.Windows.Forms.Helper.IconFontHelper.GetFontAsString(Syncfusion.Windows.Forms.Helper.IconFontHelper.IconFont.IconFontArrowReflect_RightDown), arrowIcon, arrowColor1, new PointF(arr.X, arr.Y));
                        }
                        else
                        {
                            //EG-19855
                            e.Graphics.DrawString(Syncfusion.Windows.Forms.Helper.IconFontHelper.GetFontAsString(Syncfusion.Windows.Forms.Helper.IconFontHelper.IconFont.IconFontArrowReflect_RightDown), arrowIcon, arrowColor1, new PointF(arr.X - (int)DpiAware.LogicalToDeviceUnits(start), arr.Y));
                        }
                    }
                }
                // Reported as painted after either the overflow image or the font glyph is drawn.
                isPainted = true;
            }
            else if (e.Item != null && e.Item is ToolStripMenuItem)
            {
                // issue fix EG-24179
                Point arr = new Point(e.ArrowRectangle.X, e.Item.Height / 2 - GetDownArrowSize().Height / 2);
                // Menu item arrows use the ArrowDownImage bitmap at device-unit size, centred
                // vertically on half the item height and placed at the arrow rectangle's X.
                e.Graphics.DrawImage(ArrowDownImage, arr.X, arr.Y,
                    (int)DpiAware.LogicalToDeviceUnits(GetDownArrowSize().Width),
                    (int)DpiAware.LogicalToDeviceUnits(GetDownArrowSize().Height));
                isPainted = true;
            }
            // Stays false for item types other than the three handled above.
            return isPainted;
        }

        /// <summary>
        /// Paints the background for grouped (segmented) buttons.
        /// </summary>
        /// <param name="e">Event data.</param>
        /// <returns>True if the background is drawn; otherwise false.</returns>
        private bool PaintGroupedButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Always returns false, so PaintButtonBackground always goes on to the collapsed and
            // toolbar checks.
            return false;
        }

        /// <summary>
        /// Paints the toolbar button background, including tool strips on the Ribbon.
        /// </summary>
        /// <param name="e">The event data.</param>
        /// <returns>True if the background is drawn; otherwise false.</returns>
        private bool PaintToolBarButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Starts as true so that a pressed or checked paint counts as drawn without
            // reassignment.
            bool isPainted = true;

            // Pressed takes priority over checked, and checked over selected, because the && stops
            // at the first painter that returns true. Only when neither pressed nor checked
            // applies does the selected painter decide the result.
            if (!PaintButtonBackgroundPressed(e) && !PaintButtonBackgroundChecked(e))
            {
                isPainted = PaintButtonBackgroundSelected(e);
            }
            // Returns false only when the button is neither pressed, checked nor selected.
            return isPainted;
        }
        #endregion
    }
}
