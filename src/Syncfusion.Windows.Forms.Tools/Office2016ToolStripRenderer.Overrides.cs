/*
 * Paints tool strips, menus and their items in an Office 2016 look by overriding the rendering
 * callbacks of ToolStripProfessionalRenderer. Most overrides first try one of the class's own
 * Paint methods while visual styles are enabled, and call the base renderer when styles are off or
 * that method returns false. The separator, check mark, strip background and item image are drawn
 * here with colours chosen from the current Office 2016 colour scheme. PaintItemImage picks an
 * image source and target rectangle from the item's type, owner, ribbon layout mode, text-image
 * relation and screen DPI, and stores the final rectangle in the imageRect field. Shared state
 * includes the menu text rectangle read by the separator painter and a check-mark bitmap built
 * once and then reused.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Collections;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Office2016ToolStripRenderer UI Render Class.
    /// <para>Tips: Render <see cref="Syncfusion.Windows.Forms.Tools.ToolStripEx"/> control via Renderer using Office2016 style.</para>
    /// </summary>
    /// <seealso cref="System.Windows.Forms.ToolStripProfessionalRenderer" />
    public partial class Office2016ToolStripRenderer : System.Windows.Forms.ToolStripProfessionalRenderer
        {
/// <summary>
    /// Color of the Arrow used to design the Expand Button.
    /// </summary>
    private Color arrowColor = ColorTranslator.FromHtml("#c6c6c6");

/// <summary>
/// Color of the Menu while Over Color is Enabled.
/// </summary>
        private Color menuColor = ColorTranslator.FromHtml("#87CEFF");

/// <summary>
/// Indicates how to render default highlight color
/// </summary>
        private bool useDefaultHighlightColor = true;

/// <summary>
/// Initializes a new instance of the <see cref="Office2016ToolStripRenderer"/> class.
/// </summary>
/// <param name="colorTable">The color table.</param>
/// <param name="erType">The rendererType.</param>
public Office2016ToolStripRenderer(Office2010ColorTable colorTable, Office2016ToolStripRenderer.ERENDERTYPE erType)
            : base(colorTable)
        {
            // Keeps the Office 2010 colour table also passed to the base class, creates an empty
            // pen table and the helper objects bound to this renderer, and makes a separate Office
            // 2016 colour table that supplies the Colorful separator colour and the ribbon bottom
            // background colour.
            this.colorTable = colorTable;
            m_htPens = new Hashtable();
            this.rendererHelper = new Office2016ToolStripRendererUtils(this);
            this.comboBoxRenderer = new ComboBoxRenderer(this);
            this.office2016ColorTable = new Office2016ColorTable();
        }

/// <summary>
/// Initialize Office2016ToolStripRendererUtils methods.
/// </summary>
/// <param name="toolStrip">The tool strip.</param>
protected override void Initialize(System.Windows.Forms.ToolStrip toolStrip)
        {
            // The base class is set up before the helper, so the helper's own setup for the same
            // strip runs after the professional renderer has prepared it.
            base.Initialize(toolStrip);
            this.RendererHelper.Initialize(toolStrip);
        }
/// <summary>
/// Render arrow color.
/// </summary>
/// <param name="e">The <see cref="ToolStripArrowRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            // The || short-circuits: with visual styles off PaintArrow is never called and the
            // base draws the arrow; with styles on, the base draws only when PaintArrow returns
            // false.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintArrow(e))
            {
                base.OnRenderArrow(e);
            }
        }
/// <summary>
/// Render button back ground.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Same fallback pattern as the arrow: the custom painter runs only under visual
            // styles, and the base draws when it declines.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintButtonBackground(e))
            {
                base.OnRenderButtonBackground(e);
            }
        }
/// <summary>
/// Render drop down button back ground.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderDropDownButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Drop-down buttons follow the same rule, so a false result from
            // PaintDropDownButtonBackground leaves the default professional look.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintDropDownButtonBackground(e))
            {
                base.OnRenderDropDownButtonBackground(e);
            }
        }
/// <summary>
/// Render grip.
/// </summary>
/// <param name="e">The <see cref="ToolStripGripRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderGrip(ToolStripGripRenderEventArgs e)
        {            
            // The grip is left entirely to the professional renderer.
            base.OnRenderGrip(e);            
        }

/// <summary>
/// Render item back ground.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Item backgrounds are not customised and always use the base drawing.
            base.OnRenderItemBackground(e);
        }
/// <summary>
/// Render item image.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemImageRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderItemImage(ToolStripItemImageRenderEventArgs e)
        {
            // Image painting is not gated by visual styles, and PaintItemImage always returns
            // true, so the base image drawing is not reached from here.
            if (!this.PaintItemImage(e))
            {
                base.OnRenderItemImage(e);
            }            
        }
/// <summary>
/// Render item text.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemTextRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Text painting is also not gated by visual styles; the base draws text only when
            // PaintItemText reports false.
            if (!this.PaintItemText(e))
            {
                base.OnRenderItemText(e);
            }            
        }

/// <summary>
/// Render menu item background.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Menu item backgrounds use the custom painter under visual styles and the base
            // otherwise.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintMenuItemBackground(e))
            {
                base.OnRenderMenuItemBackground(e);
            }
        }
/// <summary>
/// Render overflow button back ground.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderOverflowButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // The overflow chevron button follows the same visual-style fallback.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintOverflowButtonBackground(e))
            {
                base.OnRenderOverflowButtonBackground(e);
            }
        }
/// <summary>
/// Render separator.
/// </summary>
/// <param name="e">The <see cref="ToolStripSeparatorRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // PaintToolStripSeparator returns false for anything that is not a ToolStripSeparator,
            // which hands those items back to the base renderer.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintToolStripSeparator(e))
            {
            base.OnRenderSeparator(e);
            }
        }

        /// <summary>
        /// Draws a one-pixel separator line in a scheme colour, vertical for vertical separators
        /// and horizontal otherwise, and returns true for every ToolStripSeparator even when the
        /// bounds are too small to draw.
        /// </summary>
        private bool PaintToolStripSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            bool bPaint = false;
            if (e.Item is ToolStripSeparator)
            {
                // Assigns a fixed Text to the separator item each time it paints.
                e.Item.Text = "Separator";
                ToolStrip strip1 = e.Item.Owner;
                // The line position is in item coordinates: X sits one pixel left of the item's
                // centre and Y starts at 2; for a separator 6 wide and 23 high this gives X 2, Y
                // 2, width 6, height 23.
                Rectangle separatorRect = new Rectangle((e.Item.Bounds.Width /2) - 1, 2,
                                                        e.Item.Bounds.Width, e.Item.Bounds.Height);
                // If the scheme matches none of the four cases below, the colour stays
                // Color.Empty.
                Color separatorColor = Color.Empty;
                if(ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                {
                    separatorColor = ColorTranslator.FromHtml("#969696");
                }
                else if(ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                {
                    separatorColor = ColorTranslator.FromHtml("#585858");
                }
                else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                {
                    separatorColor = ColorTranslator.FromHtml("#d2d2d2");
                }
                else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                {
                 // Colorful is the only scheme whose separator colour comes from the Office 2016
                 // colour table instead of a fixed hex value.
                 separatorColor = separatorColor = this.Office2016ColorTable.ToolStripSpliterColor;
                }
                // A zero or negative width or height skips drawing, but bPaint is still set to
                // true so the base renderer draws nothing either.
                if (separatorRect.Height > 0 && separatorRect.Width > 0)
                {
                    if (e.Vertical)
                    {
                        using(Pen linePen1 = new Pen(separatorColor))
                        {
                        // The vertical line runs at separatorRect.X from Y 2 down to the item
                        // height, so it stops at the item's bottom edge.
                        e.Graphics.DrawLine(linePen1, separatorRect.X,separatorRect.Y, separatorRect.X, 
                                            separatorRect.Height);
                        }
                    }
                    else
                    {
                        // When a menu item text rectangle has been recorded, the horizontal line
                        // starts near the text column, leaving the image margin area clear.
                        if (this.toolStripMenuItemTextRect != Rectangle.Empty)
                        {
                                int extent = this.toolStripMenuItemTextRect.X;
                                if (this.toolStripMenuItemTextRect.X > 0)
                                {
                                    // The start moves one pixel left of the text, for example text
                                    // X 30 gives a start of 29; a text X of 0 is used as is so the
                                    // start never becomes negative.
                                    extent = this.toolStripMenuItemTextRect.X - 1; 
                                }
                                using (Pen linePen2 = new Pen(separatorColor))
                                {
                                // The line sits at half the item height, so a menu separator 200
                                // wide and 7 high is drawn at Y 3 from X 29 to X 200.
                                e.Graphics.DrawLine(linePen2, extent, e.Item.Bounds.Height / 2, separatorRect.Width, 
                                                    e.Item.Bounds.Height / 2);
                                }
                        }
                        else
                        {
                                using (Pen linePen3 = new Pen(separatorColor))
                                {
                                    // With no recorded text rectangle the line begins at the
                                    // item's Bounds.X and spans to the item width at mid height.
                                    e.Graphics.DrawLine(linePen3, e.Item.Bounds.X, e.Item.Bounds.Height / 2, separatorRect.Width,
                                                    e.Item.Bounds.Height / 2);
                                }
                        }
                    }
                }
                // Reached only for ToolStripSeparator items, which marks the separator as handled.
                bPaint = true;
            }
            return bPaint;
        }

/// <summary>
/// Render status back ground.
/// </summary>
/// <param name="e">The <see cref="ToolStripRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderStatusStripSizingGrip(ToolStripRenderEventArgs e)
        {
            // The status strip sizing grip keeps the base look.
            base.OnRenderStatusStripSizingGrip(e);            
        }
/// <summary>
/// Render split button background .
/// </summary>
/// <param name="e">The <see cref="ToolStripItemRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderSplitButtonBackground(ToolStripItemRenderEventArgs e)
        {
            // Split buttons use the custom painter under visual styles and fall back to the base
            // otherwise.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintSplitButtonBackground(e))
            {
                base.OnRenderSplitButtonBackground(e);
            }        
        }
/// <summary>
/// Render tool strip background.
/// </summary>
/// <param name="e">The <see cref="ToolStripRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            // The strip background is painted here only when PaintToolStripBackground declines or
            // visual styles are off.
            Graphics graphics = e.Graphics;

            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintToolStripBackground(e))
            {
                // High contrast mode skips all custom colours and uses the base drawing instead.
                if (!SystemInformation.HighContrast)
                {
                    Brush brush = new SolidBrush(Color.White);
                    ToolStrip ts = e.ToolStrip;
                    // White is painted first so the area has a background even when the parent is
                    // not a ribbon.
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                    // Mini toolbars get a grey one-pixel frame; width and height are reduced by 1
                    // because DrawRectangle includes the right and bottom edge pixels, which keeps
                    // the frame inside AffectedBounds.
                    if (ts is MiniToolBar)
                    {
                        using (Pen greayBorderPen = new Pen(ColorTranslator.FromHtml("#bbbcbb")))
                        {
                            e.Graphics.DrawRectangle(greayBorderPen, e.AffectedBounds.X, e.AffectedBounds.Y,
                                                     e.AffectedBounds.Width - 1, e.AffectedBounds.Height - 1);
                        }
                    }

                    // When the strip sits directly on a RibbonControlAdv, the ribbon's own colour
                    // scheme decides a second fill over the white one.
                    if ( ts.Parent as RibbonControlAdv != null)
                    {
                        RibbonControlAdv ribbonControl= ts.Parent as RibbonControlAdv;                       
                        // The scheme is read from the parent ribbon here, not from this renderer's
                        // ToolStipOffice2016ColorScheme.
                        if(ribbonControl.Office2016ColorScheme == Office2016ColorScheme.White)
                        {
                            brush = new SolidBrush(ColorTranslator.FromHtml("#ffffff"));
                            e.Graphics.FillRectangle(brush, e.AffectedBounds);
                        }
                        else if (ribbonControl.Office2016ColorScheme == Office2016ColorScheme.DarkGray)
                        {
                            brush = new SolidBrush(ColorTranslator.FromHtml("#666666"));
                            e.Graphics.FillRectangle(brush, e.AffectedBounds);
                        }
                        else if (ribbonControl.Office2016ColorScheme == Office2016ColorScheme.Black)
                        {
                            brush = new SolidBrush(ColorTranslator.FromHtml("#262626"));
                            e.Graphics.FillRectangle(brush, e.AffectedBounds);
                        }
                        else if (ribbonControl.Office2016ColorScheme == Office2016ColorScheme.Colorful)
                        {
                            // Colorful takes its colour from the Office 2016 colour table, while
                            // the other three schemes use fixed hex colours.
                            brush = new SolidBrush(office2016ColorTable.BottomToolStripBackColor);
                            e.Graphics.FillRectangle(brush, e.AffectedBounds);
                        }
                    }                    
                    // The brush referenced at this point is released after the fills.
                    brush.Dispose();
                }
                else
                {
                    // Reached only in high contrast mode after the custom painter has declined.
                    base.OnRenderToolStripBackground(e);
                }
            }
        }
/// <summary>
/// Render tool strip border.
/// </summary>
/// <param name="e">The <see cref="ToolStripRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Borders use the custom painter under visual styles and fall back to the base
            // otherwise.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintToolStripBorder(e))
            {
                base.OnRenderToolStripBorder(e);
            }
        }
/// <summary>
/// Render image margin.
/// </summary>
/// <param name="e">The <see cref="ToolStripRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            // The image margin of drop-down menus follows the same visual-style fallback.
            if (!SystemInfo.IsVisualStyleEnabled || !this.PaintImageMargin(e))
            {
                base.OnRenderImageMargin(e);
            }
        }
/// <summary>
/// Renders the tool strip panel background.
/// </summary>
/// <param name="e">The <see cref="ToolStripPanelRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderToolStripPanelBackground(ToolStripPanelRenderEventArgs e)
        {
            // Panel backgrounds are not customised.
            base.OnRenderToolStripPanelBackground(e);
        }

/// <summary>
/// Render tool strip content panel back ground.
/// </summary>
/// <param name="e">The <see cref="ToolStripContentPanelRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderToolStripContentPanelBackground(ToolStripContentPanelRenderEventArgs e)
        {
            // Content panel backgrounds are not customised.
            base.OnRenderToolStripContentPanelBackground(e);
        }

/// <summary>
/// Render lable back ground.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderLabelBackground(ToolStripItemRenderEventArgs e)
        {
            // Label backgrounds are not customised.
            base.OnRenderLabelBackground(e);
        }

        /// <summary>
        /// Colour scheme used for separators and the check-mark bitmap; it starts as Colorful.
        /// </summary>
        private Office2016ColorScheme toolStipOffice2016ColorScheme = Office2016ColorScheme.Colorful;
        private Rectangle imageMargin = Rectangle.Empty;
        /// <summary>
        /// Text area of a menu item, read by the separator painter to line up a horizontal
        /// separator with the text column; while Empty the separator starts at the item's left
        /// bound.
        /// </summary>
        private Rectangle toolStripMenuItemTextRect = Rectangle.Empty;
        /// <summary>
        /// Spacing value kept with the layout fields; set to 10.
        /// </summary>
        private int ShortcutMargin = 10;
        private Rectangle textrect = Rectangle.Empty;
        /// <summary>
        /// Target rectangle of the most recent image drawn by PaintItemImage, which most of its
        /// branches overwrite with the rectangle actually used.
        /// </summary>
        private Rectangle imageRect = Rectangle.Empty;

        /// <summary>
        /// Gets the check button.
        /// </summary>
        /// <value>The check button.</value>
        protected Bitmap CheckButton
        {
            get
            {
                // The tick bitmap is built once and cached, so it keeps the colour of the scheme
                // in effect at first access until checkButton is cleared.
                if(this.checkButton == null)
                {
                    // The bitmap is 10 pixels wide and LAUNCHER_SIZE pixels high.
                    Rectangle checkImageRect = new Rectangle(0, 0, 10, LAUNCHER_SIZE);
                    this.checkButton = new Bitmap(checkImageRect.Width, checkImageRect.Height);
                    using (Graphics graphics = Graphics.FromImage(this.checkButton))
                    {
                        // A transparent clear leaves only the tick opaque, so the item background
                        // shows around it.
                        graphics.Clear(Color.Transparent);
                        // Three points form the tick: down from (1,8) to (3,12), then up to (8,1).
                        Point[] points = { new Point(1, 8), new Point(3, 12), new Point(8, 1) };
                        using(GraphicsPath _graphicPath = new GraphicsPath())
                        {
                            _graphicPath.AddLines(points);
                        }
                        // Anti-aliasing is switched on before the lines are drawn, so the diagonal
                        // strokes come out smooth.
                        graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        // Colorful and White draw a midnight-blue tick, DarkGray a dark-grey one
                        // and Black a near-white one; any other scheme leaves the bitmap blank.
                        if(ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                        {
                            graphics.DrawLines(Pens.MidnightBlue, points);
                        }
                        else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                        {
                            graphics.DrawLines(Pens.MidnightBlue, points);
                        }
                        else if(ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                        {
                            graphics.DrawLines(Pens.DarkGray, points);
                        }
                        else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                        {
                            graphics.DrawLines(Pens.WhiteSmoke, points);
                        }
                    }
                }
                return this.checkButton;
            }
        }
        /// <summary>
        /// Widens the image rectangle by one pixel on each side and spans the item height less one
        /// pixel at top and bottom; an image at left 4, width 16 in an item 22 high gives (3, 1,
        /// 18, 20).
        /// </summary>
        private Rectangle GetCheckRect(ToolStripItemImageRenderEventArgs e)
        {
            int y = 1;
            int x = 1;
            return new Rectangle(e.ImageRectangle.Left - x, y, e.ImageRectangle.Width + (2 * x), e.Item.Height - (2 * y));
        }
        /// <summary>
        /// Render item Check.
        /// </summary>
        /// <param name="e">The <see cref="ToolStripItemImageRenderEventArgs"/> instance containing the event data.</param>
        protected override void OnRenderItemCheck(ToolStripItemImageRenderEventArgs e)
        {
            // Only the cached tick is drawn here; no base check background or frame is painted.
            Rectangle checkmarkRectangle = GetCheckRect(e);
            // An empty rectangle, as when the item is too short, draws nothing.
            if (checkmarkRectangle.Width > 0 && checkmarkRectangle.Height > 0)
            {
                Size bitmapSize = CheckButton.Size;
                // The bitmap is centred in the check rectangle using integer division; an 18-wide
                // rectangle at X 3 and the 10-wide bitmap give X 3 + (18 - 10) / 2 = 7.
                int x = checkmarkRectangle.X + ((checkmarkRectangle.Width - bitmapSize.Width) / 2);
                int y = checkmarkRectangle.Y + ((checkmarkRectangle.Height - bitmapSize.Height) / 2);
                e.Graphics.DrawImage(CheckButton, new Point(x, y));
            }
        }

/// <summary>
/// Render tool strip status label back ground.
/// </summary>
/// <param name="e">The <see cref="ToolStripItemRenderEventArgs"/> instance containing the event data.</param>
protected override void OnRenderToolStripStatusLabelBackground(ToolStripItemRenderEventArgs e)
        {
            // Status labels keep the base background.
            base.OnRenderToolStripStatusLabelBackground(e);        
        }

        /// <summary>
        /// This method Paints the ToolStripItem Image.
        /// </summary>
        /// <param name="e">ToolStripItemImageRenderEventArgs.</param>
        /// <returns>True if rendered else false.</returns>
        private bool PaintItemImage(ToolStripItemImageRenderEventArgs e)
        {           
            
            // A checked menu item whose check margin is hidden is sent to PaintItemCheckBackground
            // before its image is drawn.
            if (e.Item is ToolStripMenuItem)
            {
                ToolStripMenuItem m_item = e.Item as ToolStripMenuItem;
                if (m_item != null && m_item.Checked && !ToolStripRendererUtils.IsCheckMarginVisible(m_item))
                {
                    this.PaintItemCheckBackground(e);
                }                
            }
            // A missing image or an empty image rectangle skips all drawing, yet the method still
            // returns true, so the base renderer does not draw it either.
            Image image = e.Image;            
            Rectangle imageRect = ToolStripRendererUtils.GetImageRect(e);            
            if (image != null && imageRect.Width > 0 && imageRect.Height > 0)
            {
                // Set whenever a disabled copy or clone is made, because only those copies belong
                // to this method and get disposed at the end.
                bool disposeDisabled = false;
                if (!e.Item.Enabled)
                {                                        
                    // A disabled item is drawn from a greyed copy made by CreateDisabledImage,
                    // which this method then owns.
                    image = CreateDisabledImage(image);
                    disposeDisabled = true;
                }
                // For the simplified-layout overflow button the image keeps its natural size and
                // is centred in the item; bounds 24 by 22 with a 16 by 16 image give (4, 3, 16,
                // 16).
                if(e.Item.Name == "SimplifiedLayoutOverflowDropDownButton")
                {
                    // Centring happens only when the image fits in both width and height;
                    // otherwise the rectangle from GetImageRect is kept.
                    if(e.Item.Bounds.Width >= image.Width)
                    {
                        if(e.Item.Bounds.Height >= image.Height)
                        {
                            imageRect = new Rectangle(new Point((e.Item.Bounds.Width - image.Width) / 2, (e.Item.Bounds.Height - image.Height) / 2), new Size(image.Width, image.Height));
                        }
                    }
                }
                Graphics graphics = e.Graphics;                
                // OfficeButton images are shifted one pixel: left for right-to-left strips, right
                // otherwise.
                if(e.Item is OfficeButton)
                {
                    if(e.ToolStrip.RightToLeft == RightToLeft.Yes)
                    {
                        imageRect.X -= 1;
                    }
                    else
                    {
                        imageRect.X += 1;
                    }
                }
                // With ImageScaling None the image is meant to keep its own size; the scaled path
                // starts after the else below.
                if (e.Item.ImageScaling == ToolStripItemImageScaling.None)
                {
                    int x = 0;
                    int y = 0;
                    Size size = image.Size;
                    // The natural-size image is centred; an image rectangle (2, 3, 20, 20) and a
                    // 16 by 16 image give the point (4, 5).
                    x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                    y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                    // Labels and menu items are drawn from the item's own Image instead of
                    // e.Image, stretched to fill the image rectangle.
                    if ((e.Item is ToolStripLabel) || (e.Item is ToolStripMenuItem))
                    {
                        if (disposeDisabled)
                        {
                            image.Dispose();
                            disposeDisabled = false;
                        }
                        image = e.Item.Image;
                        if (!e.Item.Enabled)
                        {
                            // The first disabled copy is freed above, so only this later copy is
                            // disposed at the end.
                            image = CreateDisabledImage(image);
                            disposeDisabled = true;
                        }
                        size = imageRect.Size;
                        // Because size now equals the rectangle size, the offsets are zero and
                        // newRect matches imageRect exactly.
                        x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                        y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                        Rectangle newRect = new Rectangle(x,y, imageRect.Width, imageRect.Height);
                        this.imageRect = newRect;
                        graphics.DrawImage(image, this.imageRect);
                    }
                    else
                    {                        
                        // Large-image path: a non-collapsed item outside a panel's internal strip,
                        // whose parent ToolStripEx holds a LargeItemImage entry, with text above
                        // or below the image. TryGetValue writes into the itemImage field.
                        if (!(e.Item is CollapsedDropDownButton) && (!(e.Item.Owner is ToolStripPanelItem.ToolStripInternal) && e.Item.GetCurrentParent() is ToolStripEx && (e.Item.GetCurrentParent() as ToolStripEx).LargeItemImage.TryGetValue(e.Item, out itemImage))
                            && (e.Item.TextImageRelation == TextImageRelation.ImageAboveText || e.Item.TextImageRelation == TextImageRelation.TextAboveImage))
                        {
                                // An entry whose stored image is null falls back to the current
                                // image at natural size, centred.
                                if (itemImage == null)
                                {
                                    graphics.DrawImage(image, new Point(x, y));
                                }
                                else
                                {
                                    if (disposeDisabled)
                                        image.Dispose();
                                    image = itemImage;
                                    if (!e.Item.Enabled)
                                    {
                                        image = CreateDisabledImage(image);
                                        disposeDisabled = true;
                                    }
                                    int paddValue = 0;                                    
                                    // The rectangle is taken again from GetImageRect, so the
                                    // one-pixel OfficeButton shift and the overflow-button
                                    // centring above do not carry into this branch.
                                    imageRect = ToolStripRendererUtils.GetImageRect(e);
                                    // Above 96 DPI a padding of 3 logical units, converted to
                                    // device units and truncated to int, is added to the drawn
                                    // size.
                                    if (DpiAware.GetCurrentDpi() > 96)
                                    {
                                        paddValue = (int)(DpiAware.LogicalToDeviceUnits(3f));
                                    }
                                    // The stored large image is drawn at largeImageSize plus
                                    // padding, centred; a 40 by 40 rectangle and a combined size
                                    // of 36 give an offset of 2 on each axis.
                                    size = new Size(largeImageSize + paddValue, largeImageSize + paddValue);
                                    x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                                    y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                                    Rectangle largeRect = new Rectangle(x,y, size.Width, size.Height );
                                    this.imageRect = largeRect;
                                    graphics.DrawImage(image, largeRect);
                                }
                        }
                        else if (!(e.Item is CollapsedDropDownButton) && e.Item.GetCurrentParent() is ToolStripEx
                            && ((e.Item.GetCurrentParent() as ToolStripEx).SmallItemImage.TryGetValue(e.Item, out itemImage) || (e.Item.GetCurrentParent() as ToolStripEx).LargeItemImage.TryGetValue(e.Item, out itemImage))
                            && e.Item.TextImageRelation != TextImageRelation.ImageAboveText && e.Item.TextImageRelation != TextImageRelation.TextAboveImage)
                        {
                                    // A null stored image draws the current image stretched to the
                                    // image rectangle.
                                    if (itemImage == null)
                                    {
                                        graphics.DrawImage(image, imageRect);
                                    }
                                    else
                                    {
                                        if (disposeDisabled)
                                            image.Dispose();
                                        image = itemImage;
                                        if (!e.Item.Enabled)
                                        {
                                            image = CreateDisabledImage(image);
                                            disposeDisabled = true;
                                        }
                                        int paddValue = 0;
                                        x = 0;
                                        y = 0;
                                        if (DpiAware.GetCurrentDpi() > 96)
                                        {
                                            paddValue = (int)(DpiAware.LogicalToDeviceUnits(3f));
                                        }
                                        // The small size plus the same 3-unit DPI padding is
                                        // centred in the unmodified image rectangle.
                                        size = new Size(smallImageSize + paddValue, smallImageSize + paddValue);
                                        x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                                        y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                                        Rectangle smallRect = new Rectangle(x, y, size.Width, size.Height);
                                        graphics.DrawImage(image, smallRect);

                                    }
                        }
                        else
                        {
                            // Default natural-size path, reached when no dictionary entry applies
                            // or the item is a CollapsedDropDownButton.
                            size = image.Size;
                            x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                            y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                            Rectangle aCheck = new Rectangle(x, y, imageRect.Width, imageRect.Height);
                            this.imageRect = aCheck;
                            this.imageRect = imageRect;
                            if (e.Image!=null)
                            {
                                // The default path draws a clone of e.Image; the clone is disposed
                                // after drawing.
                                if (disposeDisabled)
                                {
                                    image.Dispose();
                                }
                                // A clone of e.Image is drawn instead of e.Image itself; the
                                // disabled copy made earlier is freed first.
                                image = (e.Image.Clone()) as Image;
                                disposeDisabled = true;
                            }
                            if (!e.Item.Enabled)
                            {
                                // For a disabled item the greyed copy is made from the clone, and
                                // the clone is freed right away since only the copy is drawn.
                                Image sourceImage = image;
                                image = CreateDisabledImage(image);
                                if (disposeDisabled)
                                {
                                    sourceImage.Dispose();
                                }
                                disposeDisabled = true;
                            }
                            // The image is drawn at its own size from the centred point, so it is
                            // not scaled.
                            graphics.DrawImage(image, new Point(x, y));
                        }
                    }
                }
                else
                {
                    // Scaled path: the graphics interpolation mode is saved here and restored
                    // after drawing.
                    InterpolationMode interpolationMode = graphics.InterpolationMode;
                    // High-quality bicubic sampling is switched on only when the image must be
                    // resized to fit the rectangle.
                    if (image.Size != imageRect.Size)
                    {
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    }

                    ToolStripEx ts = null;
                    RibbonPanel ribpanel = null;
                    // This finds the ribbon context of an item hosted in a panel's internal strip:
                    // the ToolStripEx that sits directly in a RibbonPanel, either the internal
                    // strip's parent or that parent's own ToolStripEx parent one level up.
                    if (e.Item.Owner is ToolStripPanelItem.ToolStripInternal)
                    {
                        if ((e.Item.Owner as ToolStripPanelItem.ToolStripInternal).Parent is ToolStripEx)
                        {
                            ToolStripEx ribtool = (e.Item.Owner as ToolStripPanelItem.ToolStripInternal).Parent as ToolStripEx;
                            if (ribtool.Parent is RibbonPanel)
                            {
                                ts = ribtool as ToolStripEx;
                                ribpanel = ribtool.Parent as RibbonPanel;
                            }
                            else if (ribtool.Parent is ToolStripEx && (ribtool.Parent as ToolStripEx).Parent is RibbonPanel)
                            {
                                // In the nested case ts is the outer ToolStripEx, so the image
                                // lookups below use that strip's dictionaries.
                                ts = ribtool.Parent as ToolStripEx;
                                ribpanel = (ribtool.Parent as ToolStripEx).Parent as RibbonPanel;
                            }
                        }
                    }
                    // Simplified ribbon layout with a non-null small or medium entry on that
                    // strip; the small dictionary is tried before the medium one.
                    if (e.Item.Owner is ToolStripPanelItem.ToolStripInternal && ts != null && ribpanel != null && ribpanel.LayoutMode == RibbonLayoutMode.Simplified
                        && (ts.SmallItemImage.TryGetValue(e.Item, out itemImage) || ts.MediumItemImage.TryGetValue(e.Item, out itemImage))
                        && itemImage != null)
                    {
                                if (disposeDisabled)
                                    image.Dispose();
                                image = itemImage;
                                if (!e.Item.Enabled)
                                {
                                    image = CreateDisabledImage(image);
                                    disposeDisabled = true;
                                }
                                int paddValue = 0;
                                int x = 0;
                                int y = 0;
                                if (DpiAware.GetCurrentDpi() > 96)
                                {
                                    paddValue = (int)(DpiAware.LogicalToDeviceUnits(3f));
                                }
                                // The stored image is drawn at mediumImageSize plus the 3-unit DPI
                                // padding, centred in the image rectangle.
                                Size size = new Size(mediumImageSize + paddValue, mediumImageSize + paddValue);
                                x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                                y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                                Rectangle modify = new Rectangle(x,y, size.Width, size.Height);
                                this.imageRect = modify;
                                graphics.DrawImage(image, modify);
                    }
                    else if (e.Item.DisplayStyle == ToolStripItemDisplayStyle.Image && e.Item.Owner is ToolStripPanelItem.ToolStripInternal)
                    {
                        int paddValue = 0;
                        // The checks run from the highest DPI down: above 192 the padding is 12
                        // logical units, above 96 it is 7, and at 96 or less it is zero.
                        if (DpiAware.GetCurrentDpi() > 192)
                        {
                            paddValue = (int)(DpiAware.LogicalToDeviceUnits(12f));
                        }
                        else if (DpiAware.GetCurrentDpi() > 96)
                        {
                            paddValue = (int)(DpiAware.LogicalToDeviceUnits(7f));
                        }
                        Size size = new Size(smallImageSize + paddValue, smallImageSize + paddValue);
                        int x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                        int y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                        Rectangle resizeImage = new Rectangle(x, y, size.Width, size.Height);
                        this.imageRect = resizeImage;
                        graphics.DrawImage(image, resizeImage);
                    }
                    else if ((e.Item.TextImageRelation == TextImageRelation.ImageBeforeText || e.Item.TextImageRelation == TextImageRelation.TextBeforeImage)
                        && e.Item.Owner is ToolStripPanelItem.ToolStripInternal)
                    {
                                int paddValue = 0;
                                int x = 0;
                                int y = 0;
                                if (DpiAware.GetCurrentDpi() > 96)
                                {
                                    paddValue = (int)(DpiAware.LogicalToDeviceUnits(3f));
                                }
                                Size size = new Size(smallImageSize + paddValue, smallImageSize + paddValue);
                                x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                                y = imageRect.Y + ((imageRect.Height - size.Height) / 2);

                                // This rectangle keeps the image rectangle's top-left corner and
                                // is not centred.
                                Rectangle decreaseRect = new Rectangle(imageRect.X, imageRect.Y, size.Width, size.Height);
                                
                                // Above 96 DPI the image is drawn at the small size plus padding;
                                // at 96 DPI or less it fills the original image rectangle.
                                if (DpiAware.GetCurrentDpi() > 96)
                                {
                                    this.imageRect = decreaseRect;
                                    graphics.DrawImage(image, decreaseRect);
                                }                    
                                else
                                {
                                    this.imageRect = imageRect;
                                    graphics.DrawImage(image, imageRect);
                                }
                    }
                    else if (this.ToolstripEx!=null && this.ToolstripEx.AutoLayoutToolStripInternal
                        && (e.Item.TextImageRelation == TextImageRelation.ImageAboveText || e.Item.TextImageRelation == TextImageRelation.TextAboveImage)
                        && e.Item.DisplayStyle != ToolStripItemDisplayStyle.Image && !(e.Item is CollapsedDropDownButton))
                    {
                                    // For auto-laid-out strips with text above or below the image,
                                    // a square image slot is placed 5 logical units from the top
                                    // and 32 units high.
                                    imageRect.Y = (int)DpiAware.LogicalToDeviceUnits(5f);
                                    imageRect.Height = (int)DpiAware.LogicalToDeviceUnits(32f);
                                    // When an item in a panel's internal strip is too short for
                                    // that slot, the rectangle from GetImageRect is used instead,
                                    // still made square from its height.
                                    if (e.Item.Owner is ToolStripPanelItem.ToolStripInternal && e.Item.Height < imageRect.Y + imageRect.Height)
                                    {
                                        imageRect = ToolStripRendererUtils.GetImageRect(e);
                                    }
                                    imageRect.Width = imageRect.Height;
                                    if(e.Item is ToolStripSplitButton)
                                    {
                                        ToolStripSplitButton splitButton = e.Item as ToolStripSplitButton;
                                        // Split buttons centre the image within the space left of
                                        // ButtonBounds.Right; a right edge of 48 and a width of 32
                                        // give X 8.
                                        imageRect.X = (splitButton.ButtonBounds.Right - imageRect.Width) / 2;
                                    }
                                    else
                                    {
                                        // Other items centre it across the full item width; width
                                        // 60 and a 32-wide image give X 14.
                                        imageRect.X = (e.Item.Width - imageRect.Width) / 2;
                                    }
                                    this.imageRect = imageRect;
                                    graphics.DrawImage(image, imageRect);
                    }
                    else
                    {
                        // Final group of cases; each sub-branch below may overwrite this stored
                        // rectangle with the one it actually draws into.
                        this.imageRect = imageRect;
                        // Items on a ToolStripEx inside a simplified RibbonPanel with a small or
                        // medium entry; the small dictionary is checked first.
                        if ((e.ToolStrip.Parent is RibbonPanel) && (e.ToolStrip.Parent as RibbonPanel).LayoutMode == RibbonLayoutMode.Simplified && e.Item.GetCurrentParent() is ToolStripEx
                            && ((e.Item.GetCurrentParent() as ToolStripEx).SmallItemImage.TryGetValue(e.Item, out itemImage) || (e.Item.GetCurrentParent() as ToolStripEx).MediumItemImage.TryGetValue(e.Item, out itemImage)))
                        {
                                if (itemImage == null)
                                {
                                    graphics.DrawImage(image, imageRect);
                                }
                                else
                                {
                                    if (disposeDisabled)
                                        image.Dispose();
                                    image = itemImage;
                                    if (!e.Item.Enabled)
                                    {
                                        image = CreateDisabledImage(image);
                                        disposeDisabled = true;
                                    }
                                    int paddValue = 0;
                                    int x = 0;
                                    int y = 0; 
                                    if (DpiAware.GetCurrentDpi() > 96)
                                    {
                                        paddValue = (int)(DpiAware.LogicalToDeviceUnits(3f));
                                    }
                                    // The stored image is drawn at mediumImageSize plus the 3-unit
                                    // DPI padding, centred in the image rectangle.
                                    Size size = new Size(mediumImageSize + paddValue, mediumImageSize + paddValue);
                                    x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                                    y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                                    Rectangle mediumRect = new Rectangle(x, y, size.Width, size.Height);
                                    this.imageRect = mediumRect;
                                    graphics.DrawImage(image, mediumRect);
                                }
                        }
                        else if (!(e.Item is CollapsedDropDownButton)
                            && (e.Item.TextImageRelation == TextImageRelation.ImageAboveText || e.Item.TextImageRelation == TextImageRelation.TextAboveImage)
                            && (e.Item.GetCurrentParent() is ToolStripEx) && (e.Item.GetCurrentParent() as ToolStripEx).LargeItemImage.TryGetValue(e.Item, out itemImage)
                            && !(e.Item.Owner is ToolStripPanelItem.ToolStripInternal))
                        {
                                        // A null stored image draws the current image stretched to
                                        // the image rectangle instead.
                                        if (itemImage != null)
                                        {
                                            if (disposeDisabled)
                                                image.Dispose();
                                            image = itemImage;
                                            if (!e.Item.Enabled)
                                            {
                                                image = CreateDisabledImage(image);
                                                disposeDisabled = true;
                                            }
                                            int paddValue = 0;
                                            int x = 0;
                                            int y = 0; 
                                            if (DpiAware.GetCurrentDpi() > 96)
                                            {
                                                paddValue = (int)(DpiAware.LogicalToDeviceUnits(3f));
                                            }
                                            Size size = new Size(largeImageSize + paddValue, largeImageSize + paddValue);
                                            x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                                            y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                                            Rectangle largeRect = new Rectangle(x, y, size.Width, size.Height);
                                            this.imageRect = largeRect;
                                            graphics.DrawImage(image, largeRect);
                                        }
                                        else
                                        {
                                            graphics.DrawImage(image, imageRect);
                                        }                                        
                        }
                        else if (!(e.Item is CollapsedDropDownButton)
                            && e.Item.TextImageRelation != TextImageRelation.ImageAboveText && e.Item.TextImageRelation != TextImageRelation.TextAboveImage
                            && (e.Item.GetCurrentParent() is ToolStripEx) && ((((e.Item.GetCurrentParent() as ToolStripEx).SmallItemImage.TryGetValue(e.Item, out itemImage)) || (e.Item.GetCurrentParent() as ToolStripEx).LargeItemImage.TryGetValue(e.Item, out itemImage))))
                        {
                                if (itemImage == null)
                                {
                                    graphics.DrawImage(image, imageRect);
                                }
                                else
                                {
                                    if (disposeDisabled)
                                        image.Dispose();
                                    image = itemImage;
                                    if (!e.Item.Enabled)
                                    {
                                        image = CreateDisabledImage(image);
                                        disposeDisabled = true;
                                    }
                                    int paddValue = 0;
                                    int x = 0;
                                    int y = 0; 
                                    if (DpiAware.GetCurrentDpi() > 96)
                                    {
                                        paddValue = (int)(DpiAware.LogicalToDeviceUnits(3f));
                                    }
                                    // The small size plus padding is centred, and the stored
                                    // rectangle stays the full image rectangle rather than the
                                    // smaller drawn one.
                                    Size size = new Size(smallImageSize + paddValue, smallImageSize + paddValue);
                                    x = imageRect.X + ((imageRect.Width - size.Width) / 2);
                                    y = imageRect.Y + ((imageRect.Height - size.Height) / 2);
                                    Rectangle smallRect = new Rectangle(x, y, size.Width, size.Height);
                                    graphics.DrawImage(image, smallRect);
                                    this.imageRect = imageRect;
                                }
                        }
                        else if (e.Item.Owner is SimplifiedOverflowDropDown)
                        {
                            if (e.Item.RightToLeft == RightToLeft.No)
                            {
                                imageRect.X = imageRect.X + e.Item.Padding.Left;
                            }
                            else
                            {
                                imageRect.X = imageRect.X - e.Item.Padding.Left;
                            }
                            // The drop-down's own ItemImage table supplies the replacement image,
                            // drawn at the small size plus padding from the image rectangle's
                            // top-left corner.
                            if ((e.Item.Owner as SimplifiedOverflowDropDown).ItemImage.TryGetValue(e.Item, out itemImage))
                            {
                                if (disposeDisabled)
                                    image.Dispose();
                                image = itemImage;
                                if (!e.Item.Enabled)
                                {
                                    image = CreateDisabledImage(image);
                                    disposeDisabled = true;
                                }
                                int paddValue = 0;                                
                                if (DpiAware.GetCurrentDpi() > 96)
                                {
                                    paddValue = (int)(DpiAware.LogicalToDeviceUnits(3f));
                                }
                                Size size = new Size(smallImageSize + paddValue, smallImageSize + paddValue);
                                if (e.Item is ToolStripButton)
                                {
                                        // Above 120 DPI, buttons are aligned to the bottom of the
                                        // image rectangle; a height of 24 and a drawn size of 20
                                        // move Y down by 4.
                                        if (DpiAware.GetCurrentDpi() > 120)
                                        {
                                            imageRect.Y = imageRect.Y + (imageRect.Height - size.Height);
                                        }                                        
                                }
                                Rectangle extension = new Rectangle(imageRect.X, imageRect.Y, size.Width, size.Height);
                                this.imageRect = extension;
                                graphics.DrawImage(image, extension);
                            }
                            else
                            {
                                // With no entry in the table the current image fills the shifted
                                // rectangle.
                                graphics.DrawImage(image, imageRect);
                                this.imageRect = imageRect;
                            }
                        }
                        else
                        {
                            // Fallback for every other scaled case: the current image, greyed if
                            // disabled, is stretched into the image rectangle.
                            graphics.DrawImage(image, imageRect);
                            this.imageRect = imageRect;
                        }
                    }
                    // Restores the interpolation mode saved earlier so later drawing on the same
                    // Graphics is not affected.
                    graphics.InterpolationMode = interpolationMode;
                }

                // Frees the disabled copy or clone this method created; images taken from
                // dictionaries or the item are released only when a greyed copy replaced them.
                if (disposeDisabled)
                {
                    image.Dispose();
                }
            }
            // True is returned on every path, including when nothing was drawn, so
            // OnRenderItemImage never calls the base image drawing.
            return true;
        }
        /// <summary>
        /// Paint Item Check Back Ground
        /// </summary>
        /// <param name="e">ToolStripItemImageRenderEventArgs.</param>
        private void PaintItemCheckBackground(ToolStripItemImageRenderEventArgs e)
        {        
         }
        }
}
