/*
 * Paints the Office 2016 look for tool strip galleries and builds the small glyph bitmaps and pens
 * the renderer uses. PaintGalleryItems first finds the ribbon or ribbon popup that hosts the
 * gallery and copies its color table and scheme into the renderer's shared fields. The
 * scheme-dependent color choices below, including those in the arrow and launcher images, read
 * those fields. Each gallery item is painted under a scroll translation with its own clip,
 * layering a state fill, an optional item back color, the image and then the text. The bitmap
 * properties draw their glyphs by joining or cutting one-pixel rectangles in a region; some keep
 * the bitmap after the first build, others rebuild it on every read.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Security.Permissions;
using System.Windows.Forms.Layout;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Localization;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Implements <see cref="T:System.Windows.Forms.ToolStripProfessionalRenderer"/> for Office2016 Look and Feel.
    /// </summary>
    public partial class Office2016ToolStripRenderer : ToolStripProfessionalRenderer
    {
        /// <summary>
        /// Paints the <see cref="T:Syncfusion.Windows.Forms.Tools.ToolStripGallery"/> Items.
        /// </summary>
        /// <param name="g">The g.</param>
        /// <param name="gallery">The gallery.</param>
        protected virtual void PaintGalleryItems(Graphics g, ToolStripGallery gallery)
        {
            // The transform and clip are changed below, so the whole graphics state is saved here
            // and restored at the end of the method.
            GraphicsState state = g.Save();
            // Shifting the drawing up by the scroll offset lets items be drawn at their unscrolled
            // layout bounds.
            g.TranslateTransform(0, -gallery.ScrollOffset);
            Rectangle rect = gallery.GetWorkingArea();
            // The working area is moved down by the same offset so that, after the translation,
            // the clip lands on the visible area; for example, with ScrollOffset 40 and a working
            // area at Y 10, rect.Y becomes 50, which draws at 10.
            rect.Y = rect.Y + gallery.ScrollOffset;
            g.SetClip(rect);
            // The color table and scheme found here are stored on the renderer itself, so they
            // remain in effect for any later painting by this renderer until another gallery
            // overwrites them.
            if (gallery.GetCurrentParent() != null)
            {
                // First case: the gallery sits on a ToolStripEx whose grandparent is a
                // RibbonControlAdv, and the ribbon's own table and scheme are used.
                if ((gallery.GetCurrentParent()) is ToolStripEx && (gallery.GetCurrentParent() as ToolStripEx).Parent != null && (gallery.GetCurrentParent() as ToolStripEx).Parent.Parent != null && (gallery.GetCurrentParent() as ToolStripEx).Parent.Parent is RibbonControlAdv)
                {
                    // The ribbon's color table and scheme are copied into the renderer's shared
                    // fields.
                    Office2016ColorTable = ((gallery.GetCurrentParent() as ToolStripEx).Parent.Parent as RibbonControlAdv).RibbonOffice2016ColorTable;
                    ToolStipOffice2016ColorScheme = ((gallery.GetCurrentParent() as ToolStripEx).Parent.Parent as RibbonControlAdv).Office2016ColorScheme;

                }
                else if ((gallery.GetCurrentParent()) is ToolStripGalleryDropDown && (gallery.GetCurrentParent() as ToolStripGalleryDropDown).OwnerItem is ToolStripGallery && ((gallery.GetCurrentParent() as ToolStripGalleryDropDown).OwnerItem as ToolStripGallery).GetCurrentParent() is ToolStripEx && (((gallery.GetCurrentParent() as ToolStripGalleryDropDown).OwnerItem as ToolStripGallery).GetCurrentParent() as ToolStripEx).Parent.Parent is RibbonControlAdv)
                {
                    // The drop-down takes the same color table and scheme as the ribbon that hosts
                    // its owning gallery.
                    Office2016ColorTable = (((((gallery.GetCurrentParent() as ToolStripGalleryDropDown).OwnerItem as ToolStripGallery).GetCurrentParent() as ToolStripEx).Parent.Parent) as RibbonControlAdv).RibbonOffice2016ColorTable;
                    ToolStipOffice2016ColorScheme = (((((gallery.GetCurrentParent() as ToolStripGalleryDropDown).OwnerItem as ToolStripGallery).GetCurrentParent() as ToolStripEx).Parent.Parent) as RibbonControlAdv).Office2016ColorScheme;
                }
                else if ((gallery.GetCurrentParent()) is ToolStripEx && (gallery.GetCurrentParent().Parent is RibbonPanel) && (gallery.GetCurrentParent().Parent.Parent) != null)
                {
                    // This branch assigns the backing field directly, and the next line sets the
                    // scheme through the property.
                    this.office2016ColorTable = ((gallery.GetCurrentParent() as ToolStripEx).Parent.Parent as RibbonControlAdv.RibbonControlPopup).Office2016ColorTable;
                    ToolStipOffice2016ColorScheme = ((gallery.GetCurrentParent() as ToolStripEx).Parent.Parent as RibbonControlAdv.RibbonControlPopup).Office2016ColorScheme;
                }
            }

            // Items are drawn in ItemsInfo order, and each one uses its precomputed bounds and
            // image bounds.
            foreach (ToolStripGalleryItemLayoutInfo info in gallery.ItemsInfo)
            {
                // An item without a parent is attached to this gallery before it is painted.
                if (info.Item.Parent == null)
                {
                    info.Item.Parent = gallery;
                }
                // The clip is narrowed to this item; the Replace at the end of the loop widens it
                // again for the next item.
                g.SetClip(info.Bounds, CombineMode.Intersect);
                // subRect is the item's inner working area, which gets ItemBackColor when that
                // color is set.
                Rectangle subRect = gallery.GetItemWorkingRect(info);

                // With an item back color set, the inner area is cut out of the clip so the state
                // fills below only paint the border band around it.
                if (!gallery.ItemBackColor.IsEmpty)
                {
                    g.SetClip(subRect, CombineMode.Exclude);
                }
                // The width is reduced by one pixel, so each background leaves its rightmost
                // column unpainted.
                Rectangle backRect = new Rectangle(info.Bounds.Location, new Size(info.Bounds.Width - 1, info.Bounds.Height));
                Rectangle rect1 = new Rectangle(backRect.Left, backRect.Top, backRect.Width, backRect.Height);
                ToolStripGalleryItem item = info.Item;
               
                #region Hover Rendering
                // In the Colorful scheme every item first gets the table's normal fill, whether or
                // not it is on a drop-down.
                if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                {
                    using (Brush brush = new SolidBrush(this.Office2016ColorTable.GalleryItemNormalColor))
                    {
                        g.FillRectangle(brush, rect1);
                    }
                }
                // Despite the region name, this fill applies to every item of a gallery shown on a
                // drop-down, not only the item under the mouse.
                if (gallery.IsOnDropDown)
                {
                    // The color stays transparent for any scheme not matched below, and also when
                    // the Colorful table is null.
                    Color forecolor = Color.Transparent;
                    switch (ToolStipOffice2016ColorScheme)
                    {
                        case Office2016ColorScheme.Black:
                            forecolor = ColorTranslator.FromHtml("#363636");
                            break;
                        case Office2016ColorScheme.DarkGray:
                            forecolor = ColorTranslator.FromHtml("#969696");
                            break;
                        case Office2016ColorScheme.White:
                            forecolor = Color.White;
                            break;
                        case Office2016ColorScheme.Colorful:
                            if (this.Office2016ColorTable != null)
                            {
                                forecolor = Office2016ColorTable.GalleryItemNormalColor;
                            }
                            break;
                    }
                    // Later state fills are painted on top of this base fill.
                    this.PaintBackgroundSelected(g, rect1, forecolor);
                }
                #endregion

                #region Selected Rendering
                // The selected look is used only on a drop-down; the checked and pressed branches
                // below are else-ifs of this condition, so an item selected on a drop-down gets no
                // checked or pressed fill.
                if (item == gallery.SelectedItem && gallery.IsOnDropDown)
                {
                    // Color.Empty has all channels zero, so when no case matches, the fill below
                    // draws nothing visible.
                    Color forecolor = Color.Empty;
                    switch (ToolStipOffice2016ColorScheme)
                    {
                        case Office2016ColorScheme.Black:
                            forecolor = ColorTranslator.FromHtml("#505050");
                            break;
                        case Office2016ColorScheme.DarkGray:
                            forecolor = ColorTranslator.FromHtml("#969696");
                            break;
                        case Office2016ColorScheme.White:
                            forecolor = ColorTranslator.FromHtml("#cde6f7");
                            break;
                        case Office2016ColorScheme.Colorful:
                            if (this.Office2016ColorTable != null)
                            {
                                forecolor = Office2016ColorTable.GalleryItemSelectedColor;
                            }
                            break;
                    }
                    // PaintBackgroundSelected draws a flat fill and skips rectangles with no area.
                    this.PaintBackgroundSelected(g, rect1, forecolor);
                }
                #endregion

                #region Checked Rendering

                else if (item == gallery.CheckedItem)
                {
                    // The Black, DarkGray and White colors here match those of the pressed branch;
                    // only the Colorful case reads a separate table entry.
                    Color forecolor = Color.Empty;
                    switch (ToolStipOffice2016ColorScheme)
                    {
                        case Office2016ColorScheme.Black:
                            forecolor = ColorTranslator.FromHtml("#6a6a6a");
                            break;
                        case Office2016ColorScheme.DarkGray:
                            forecolor = ColorTranslator.FromHtml("#808080");
                            break;
                        case Office2016ColorScheme.White:
                            forecolor = ColorTranslator.FromHtml("#93c0e0");
                            break;
                        case Office2016ColorScheme.Colorful:
                            if (this.Office2016ColorTable != null)
                            {
                                forecolor = Office2016ColorTable.GalleryItemCheckedColor;
                            }
                            break;
                    }
                    this.PaintBackgroundSelected(g, rect1, forecolor);
                }

                #endregion

                #region Pressed Rendering

                else if (item == gallery.PressedItem)
                {
                    Color forecolor = Color.Empty;
                    switch (ToolStipOffice2016ColorScheme)
                    {
                        case Office2016ColorScheme.Black:
                            forecolor = ColorTranslator.FromHtml("#6a6a6a");
                            break;
                        case Office2016ColorScheme.DarkGray:
                            forecolor = ColorTranslator.FromHtml("#808080");
                            break;
                        case Office2016ColorScheme.White:
                            forecolor = ColorTranslator.FromHtml("#93c0e0");
                            break;
                        case Office2016ColorScheme.Colorful:
                            // Without a table, the Colorful case leaves the color empty and the
                            // fill is transparent.
                            if (Office2016ColorTable != null)
                                forecolor = Office2016ColorTable.GalleryItemPressedColor;
                            break;
                    }
                    this.PaintBackgroundSelected(g, rect1, forecolor);
                }
                #endregion

                // The inner area is added back to the clip and filled last, so ItemBackColor
                // covers whatever the state fills left beneath it.
                if (!gallery.ItemBackColor.IsEmpty)
                {
                    g.SetClip(subRect, CombineMode.Union);
                    using (Brush brush = new SolidBrush(gallery.ItemBackColor))
                    {
                        g.FillRectangle(brush, subRect);
                    }
                }
                // The image is drawn only for the Image and ImageAndText display styles, at the
                // layout's ImageBounds.
                if (gallery.ItemDisplayStyle == ToolStripItemDisplayStyle.Image || gallery.ItemDisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
                {
                    // GetImage supplies the image drawn for enabled items; the disabled path below
                    // draws item.Image.
                    Image image = item.GetImage();
                    if (image != null)
                    {
                        if (item.Enabled)
                        {
                            g.DrawImage(image, info.ImageBounds);
                        }
                        else
                        {
                            // Disabled items are painted in the grayed style of ControlPaint at
                            // the top-left corner of ImageBounds.
                            ControlPaint.DrawImageDisabled(g, item.Image, info.ImageBounds.X, info.ImageBounds.Y, Color.Transparent);
                        }
                    }
                }
                // The text is drawn after the image, so it is painted over the image wherever the
                // two overlap.
                if (gallery.ItemDisplayStyle == ToolStripItemDisplayStyle.Text || gallery.ItemDisplayStyle == ToolStripItemDisplayStyle.ImageAndText)
                {
                    // An item counts as being in a state when it is the selected, pressed or
                    // checked item, and then the state text color is chosen.
                    Color color=Color.Empty;
                    switch (ToolStipOffice2016ColorScheme)
                    {
                        // In Black both branches give white text.
                        case Office2016ColorScheme.Black:
                            if (item != gallery.SelectedItem && item != gallery.PressedItem && item != gallery.CheckedItem)
                                color = Color.White;
                            else
                                color = Color.White;
                            break;
                        case Office2016ColorScheme.DarkGray:
                            if (item != gallery.SelectedItem && item != gallery.PressedItem && item != gallery.CheckedItem)
                                color = Color.Black;
                            else
                                color = ColorTranslator.FromHtml("#444444");
                            break;
                        // In White both branches give the same fixed color.
                        case Office2016ColorScheme.White:
                            if (item != gallery.SelectedItem && item != gallery.PressedItem && item != gallery.CheckedItem)
                                color = ColorTranslator.FromHtml("#444444");
                            else
                                color =  ColorTranslator.FromHtml("#444444");
                            break;
                        // Colorful reads the normal and hovered text colors from the table;
                        // without a table the color stays empty.
                        case Office2016ColorScheme.Colorful:
                            if (this.Office2016ColorTable != null)
                            {
                                if (item != gallery.SelectedItem && item != gallery.PressedItem && item != gallery.CheckedItem)
                                    color = Office2016ColorTable.GalleryItemNormalTextColor;
                                else
                                    color = Office2016ColorTable.GalleryItemHoveredTextColor;
                            }
                            break;
                    }
                    
                    // Text is centered in the whole item rectangle with ellipsis at the end; the
                    // Preserve flags make TextRenderer honor the scroll translation and the item
                    // clip set above.
                    TextRenderer.DrawText(g, item.Text, gallery.Font, rect1,
                       color,
                        TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | 
                            TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsClipping | 
                            TextFormatFlags.PreserveGraphicsTranslateTransform);
                }
                // The clip is reset to the gallery's working area so that the next item's
                // Intersect starts from the full area again.
                g.SetClip(rect, CombineMode.Replace);
            }
            // Restores the transform and clip saved at the start, leaving the caller's Graphics as
            // it was.
            g.Restore(state);
        }
        /// <summary>
        /// Paints the <see cref="T:Syncfusion.Windows.Forms.Tools.ToolStripGallery"/> Caption.
        /// </summary>
        /// <param name="g">The g.</param>
        /// <param name="gallery">The gallery.</param>
        protected virtual void PaintGalleryCaption(Graphics g, ToolStripGallery gallery)
        {
            // The caption is laid out in the gallery's own coordinates, starting at its top-left
            // corner.
            Rectangle gRect = new Rectangle(0, 0, gallery.Width, gallery.Height);
            using (Brush brush = new SolidBrush(Color.White))
            {
                // A white band CaptionHeight pixels tall forms the caption background.
                g.FillRectangle(brush, new Rectangle(gRect.Location, new Size(gRect.Width, gallery.CaptionHeight)));
            }
            // A black line at alpha 60 marks the boundary between the caption and the items below
            // it.
            using (Pen pen = new Pen(Color.FromArgb(60, Color.Black)))
            {
                // The separator is drawn on the row at CaptionHeight, just below the white band.
                g.DrawLine(pen, gRect.Left, gRect.Top + gallery.CaptionHeight, gRect.Right, gRect.Top + gallery.CaptionHeight);
            }
            Padding mrg = ToolStripGallery.CAPTION_MARGIN;
            // The text box is inset by CAPTION_MARGIN on all sides and made one pixel shorter so
            // the text stays off the separator row.
            Rectangle capRect = new Rectangle(gRect.Left + mrg.Left, gRect.Top + mrg.Top, gRect.Width - mrg.Horizontal, gallery.CaptionHeight - mrg.Vertical - 1);
            // The caption uses the owning tool strip's font rather than the gallery's own font.
            TextRenderer.DrawText(g, gallery.CaptionText, gallery.Owner.Font, capRect, Color.Black, TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// Paints the up arrow.
        /// </summary>
        protected virtual void PaintUpArrow(Graphics g, Rectangle rect, Color c)
        {
            // Draws a filled triangle that sits on the rectangle's bottom edge: its base runs from
            // Left-1 to Left+5 and its tip is at Left+2, four pixels up.
            using (Brush bColor = new SolidBrush(c))
            {
                // The path is disposed by hand after filling because it is not inside a using
                // block.
                GraphicsPath path = new GraphicsPath();
                path.AddLine(rect.Left - 1, rect.Bottom, rect.Left + 2, rect.Bottom - 4);
                path.AddLine(rect.Left + 2, rect.Bottom - 4, rect.Left + 5, rect.Bottom);
                path.CloseFigure();
                g.FillPath(bColor, path);
                path.Dispose();
            }
        }


        /// <summary>
        /// Paints the up arrow.
        /// </summary>
        protected virtual void PaintLargeUpArrow(Graphics g, Rectangle rect, Color c)
        {
            // The large variant has a base from Left-1 to Left+9 and a tip at Left+4, six pixels
            // above Bottom.
            using (Brush bColor = new SolidBrush(c))
            {
                GraphicsPath path = new GraphicsPath();
                path.AddLine(rect.Left - 1, rect.Bottom, rect.Left + 4, rect.Bottom - 6);
                path.AddLine(rect.Left + 4, rect.Bottom - 6, rect.Left + 9, rect.Bottom);
                path.CloseFigure();
                g.FillPath(bColor, path);
                path.Dispose();
            }
        }

        /// <summary>
        /// Paints the down arrow.
        /// </summary>
        protected virtual void PaintDownArrow(Graphics g, Rectangle rect, Color c)
        {
            // Draws a downward triangle that hangs from the rectangle's top edge: base from Left
            // to Left+5 and tip at Left+2, three pixels down.
            using (Brush bColor = new SolidBrush(c))
            {
                GraphicsPath path = new GraphicsPath();
                path.AddLine(rect.Left, rect.Top, rect.Left + 5, rect.Top);
                path.AddLine(rect.Left + 5, rect.Top, rect.Left + 2, rect.Top + 3);
                path.CloseFigure();
                g.FillPath(bColor, path);
                path.Dispose();
            }
        }

        /// <summary>
        /// Paints the background of the selected item.
        /// </summary>
        protected void PaintBackgroundSelected(Graphics g, Rectangle rc, Color clMetro)
        {
            // Rectangles with zero or negative width or height are skipped, so callers can pass
            // degenerate bounds without a check.
            if (rc.Width > 0 && rc.Height > 0)
            {
                using (SolidBrush linBrush = new SolidBrush(clMetro))
                    g.FillRectangle(linBrush, rc);
            }
           
        }

        

        /// <summary>
        /// Paints the large down arrow.
        /// </summary>
        protected virtual void PaintLargeDownArrow(Graphics g, Rectangle rect, Color c)
        {
            // The large variant has a base from Left to Left+9 and a tip at Left+4, five pixels
            // below Top.
            using (Brush bColor = new SolidBrush(c))
            {
                GraphicsPath path = new GraphicsPath();
                path.AddLine(rect.Left, rect.Top, rect.Left + 9, rect.Top);
                path.AddLine(rect.Left + 9, rect.Top, rect.Left + 4, rect.Top + 5);
                path.CloseFigure();
                g.FillPath(bColor, path);
                path.Dispose();
            }
        }

        /// <summary>
        /// Paints the drop down arrow.
        /// </summary>
        protected virtual void PaintDropDownArrow(Graphics g, Rectangle rect, Color c)
        {
            // Draws a short bar across the top, then the same small downward triangle as
            // PaintDownArrow three pixels lower.
            using (Brush bColor = new SolidBrush(c))
            {
                using (Pen pen = new Pen(c))
                {
                    // The bar spans Left to Left+4 on the Top row.
                    g.DrawLine(pen, rect.Left, rect.Top, rect.Left + 4, rect.Top);
                }
                GraphicsPath path = new GraphicsPath();
                path.AddLine(rect.Left, rect.Top + 3, rect.Left + 5, rect.Top + 3);
                path.AddLine(rect.Left + 5, rect.Top + 3, rect.Left + 2, rect.Top + 6);
                path.CloseFigure();
                g.FillPath(bColor, path);
                path.Dispose();
            }
        }         

        #region Private Properties      
        /// <summary>
        /// Gets the menu item border.
        /// </summary>
        protected Pen MenuItemBorder
        {
            get
            {
                // The pen is taken from the shared pen table, so the ColorTable's MenuItemBorder
                // color is read only when that pen is first created.
                return GetKnownPen(EPEN.epMenuItemBorder, this.ColorTable.MenuItemBorder, 1);
            }
        }
       
       
        /// <summary>
        /// Gets the known pen.
        /// </summary>
        /// <param name="ePen">The e pen.</param>
        /// <param name="color">The color.</param>
        /// <param name="width">The width.</param>
        protected Pen GetKnownPen(EPEN ePen, Color color, int width)
        {
            // Pens are kept in m_htPens under their EPEN key and reused on later calls.
            Pen pen = m_htPens[ePen] as Pen;
            // The color and width are used only when the key has no pen yet, and later calls with
            // other values get the first pen back. The returned pen is shared, so callers should
            // not dispose it.
            if (pen == null)
            {
                pen = new Pen(color, width);
                m_htPens[ePen] = pen;
            }
            return pen;
        }      
        #endregion


        /// <summary>
        /// Ribbon Drop Dwon Scheme
        /// </summary>
        internal Office2016ColorScheme ToolStipOffice2016ColorScheme
        {
            // The scheme chosen here drives every scheme switch in this renderer, including the
            // glyph colors.
            get { return toolStipOffice2016ColorScheme; }
            set { toolStipOffice2016ColorScheme = value; }
        }


        /// <summary>
        /// Holds a ToolStripEx reference for the renderer; nothing in this code reads it.
        /// </summary>
        internal ToolStripEx ToolstripEx
        {
            get { return toolStripEx; }
            set { toolStripEx = value; }
        }

        /// <summary>
        /// Can be replaced by PaintGalleryItems when it finds a host ribbon or popup; several
        /// branches null-check this table before reading it.
        /// </summary>
        internal Office2016ColorTable Office2016ColorTable
        {
            get { return office2016ColorTable; }
            set
            {
                // Assigning the same instance has no effect; the setter does nothing else.
                if (office2016ColorTable != value)
                {
                    office2016ColorTable = value;
                }
            }
        }
        
        /// <summary>
        /// Menu background color for ToolStripComboBox.
        /// </summary>
        internal Color MenuColor
        {
            // The menu color is also pushed into the combo box renderer, so combo drop-downs
            // follow it.
            get { return menuColor; }
            set
            {
                if (menuColor != value)
                {
                    menuColor = value;
                    // The value is forwarded only when it actually changes.
                    ComboRenderer.MenuColor = value;
                }
            }
        }

        /// <summary>
        /// Web 2.3.0.62 - Boolean value for ToolStripComboBox if applied combo box highlight color.
        /// </summary>
        internal bool UseDefaultHighlightColor
        {
            get { return useDefaultHighlightColor; }
            set
            {
                if (useDefaultHighlightColor != value)
                {
                    useDefaultHighlightColor = value;
                }
            }
        }
        /// <summary>
        /// Render type of Ribbon.
        /// </summary>
        public ERENDERTYPE RenderType
        {
            // Stores the render type passed in through the constructor chain.
            get { return m_eRenderType; }
            set { m_eRenderType = value; }
        }

        /// <summary>
        /// Color blend of Selection.
        /// </summary>
        internal ColorBlend SelectionBlend
        {
            // Created on the first read and then reused; only the seven positions are set here, so
            // callers need to supply the Colors.
            get
            {
                if (selectionBlend == null)
                {
                    selectionBlend = new ColorBlend(7);
                    // Six of the seven stops lie in the last 17 percent of the gradient, so most
                    // of the color change happens near its far end.
                    selectionBlend.Positions = new float[] { 0f, 0.83f,0.86f, 0.9f, 0.93f, 0.96f, 1f };
                }
                return selectionBlend;
            }
        }
        /// <summary>
        /// Gets/Sets RendererHelper
        /// </summary>
        public Office2016ToolStripRendererUtils RendererHelper
        {
            // Plain get/set with no checks; null can be assigned.
            get { return this.rendererHelper; }
            set{ rendererHelper = value; }
        }

        /// <summary>
        /// Builds a new LAUNCHER_SIZE square bitmap on every read and stores it in the
        /// launcherImageNormal field.
        /// </summary>
        public Bitmap LauncherImageNormal
        {
            get
            {
                // The glyph is drawn into a bitmap of size LAUNCHER_SIZE by LAUNCHER_SIZE.
                Rectangle rect = new Rectangle(0, 0, LAUNCHER_SIZE, LAUNCHER_SIZE);

                this.launcherImageNormal = new Bitmap(rect.Width, rect.Height);

                using (Graphics graphics = Graphics.FromImage(this.launcherImageNormal))
                {
                    graphics.Clear(Color.Transparent);
                    // The glyph area is inset by three pixels on each side and then shifted down
                    // and right by one; the Translate below undoes that shift.
                    Rectangle rectangle = Rectangle.Inflate(rect, -3, -3);
                    rectangle.Offset(1, 1);
                    using (Region region = new Region(rectangle))
                    {
                        // These cuts remove bands and small notches from the square, and the
                        // pixels left over form the launcher glyph.
                        region.Exclude(new Rectangle(rectangle.X + 1, rectangle.Y + 1, rectangle.Width - 1, 3));
                        region.Exclude(new Rectangle(rectangle.X + 1, rectangle.Y + 1, 3, rectangle.Height - 1));
                        region.Exclude(new Rectangle(rectangle.X + 5, rectangle.Y + 4, 2, 1));
                        region.Exclude(new Rectangle(rectangle.X + 4, rectangle.Y + 5, 1, 2));

                        // These two cuts shorten the remaining left column and top row, starting
                        // six pixels from their corner.
                        region.Exclude(new Rectangle(rectangle.X, rectangle.Y + 6, 1, 6));
                        region.Exclude(new Rectangle(rectangle.X + 6, rectangle.Y, 6, 1));


                        // Black uses white, Colorful with a table uses LauncherColorNormal, and
                        // every other case uses one fixed dark color.
                        Color forecolor = Color.Empty;
                        if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                        {
                            forecolor = Color.White;
                        }
                        else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful && this.Office2016ColorTable != null)
                        {
                            forecolor = this.Office2016ColorTable.LauncherColorNormal;
                        }
                        else
                        {
                            forecolor = ColorTranslator.FromHtml("#232323");
                        }
                        // Moves the region back one pixel up and left before filling, cancelling
                        // the earlier Offset.
                        region.Translate(-1, -1);
                        using (SolidBrush brush = new SolidBrush(forecolor))
                        {
                            graphics.FillRegion(brush, region);
                        }
                    }
                }
                return this.launcherImageNormal;
            }
        }

        /// <summary>
        /// Rebuilds the selected launcher image on every read: a filled background square, then the
        /// same glyph as LauncherImageNormal in a contrasting color.
        /// </summary>
        public Bitmap LauncerImageSelected
        {
            get
            {
                // The bitmap is the same LAUNCHER_SIZE square as the normal launcher image.
                Rectangle rect = new Rectangle(0, 0, LAUNCHER_SIZE, LAUNCHER_SIZE);
                

                this.launcerImageSelected = new Bitmap(rect.Width, rect.Height);
                using (Graphics graphics = Graphics.FromImage(this.launcerImageSelected))
                {
                    graphics.Clear(Color.Transparent);
                   Color forecolor = Color.Empty;
                    // The table color is a starting value; the scheme checks below replace it for
                    // Black, White and DarkGray.
                    if (this.Office2016ColorTable != null && this.Office2016ColorTable.LauncherBackColorSelected != System.Drawing.Color.Empty)
                        forecolor = this.Office2016ColorTable.LauncherBackColorSelected;
                    if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                        forecolor = ColorTranslator.FromHtml("#505050");
                    else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                        forecolor = ColorTranslator.FromHtml("#b1d6f0");
                    else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                        forecolor = ColorTranslator.FromHtml("#969696");
                    else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful && this.Office2016ColorTable != null
                        && this.Office2016ColorTable.LauncherBackColorSelected != System.Drawing.Color.Empty)
                        forecolor = this.Office2016ColorTable.LauncherBackColorSelected;

                    // The background square is inset one pixel on each side; if no branch set a
                    // color, it stays Empty and fills as fully transparent.
                    using (Region regionBackground = new Region(Rectangle.Inflate(rect, -1, -1)))
                    {
                        using (SolidBrush borderPenFill = new SolidBrush(forecolor))
                        {
                            graphics.FillRegion(borderPenFill, regionBackground);
                        }
                    }
                    // The inset, offset and cuts match LauncherImageNormal, so both images place
                    // the glyph at the same pixels.
                    Rectangle rectangle = Rectangle.Inflate(rect, -3, -3);
                    rectangle.Offset(1, 1);
                    using (Region region = new Region(rectangle))
                    {
                        region.Exclude(new Rectangle(rectangle.X + 1, rectangle.Y + 1, rectangle.Width - 1, 3));
                        region.Exclude(new Rectangle(rectangle.X + 1, rectangle.Y + 1, 3, rectangle.Height - 1));
                        region.Exclude(new Rectangle(rectangle.X + 5, rectangle.Y + 4, 2, 1));
                        region.Exclude(new Rectangle(rectangle.X + 4, rectangle.Y + 5, 1, 2));

                        region.Exclude(new Rectangle(rectangle.X, rectangle.Y + 6, 1, 6));
                        region.Exclude(new Rectangle(rectangle.X + 6, rectangle.Y, 6, 1));

                        Color forecolor1 = Color.Empty;
                        // The translation is applied before the color choice; the order makes no
                        // difference because only the fill uses the region.
                        region.Translate(-1, -1);
                        // Black uses white, Colorful with a table uses LauncherColorNormal,
                        // DarkGray uses one fixed color, and every other case uses another fixed
                        // color.
                        if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Black)
                        {
                            forecolor1 = Color.White;
                        }
                        else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful && this.Office2016ColorTable != null)
                        {
                            forecolor1 = this.Office2016ColorTable.LauncherColorNormal;
                        }
                        else if (this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.DarkGray)
                        {
                            forecolor1 = ColorTranslator.FromHtml("#232323");
                        }
                        else
                        {
                            forecolor1 = ColorTranslator.FromHtml("#0173c7");
                        }
                        using (SolidBrush brush = new SolidBrush(forecolor1))
                        {
                            graphics.FillRegion(brush, region);
                        }
                    }
                }
                return this.launcerImageSelected;
            }
        }
        #region Combobox Rendering

        /// <summary>
        /// Read-only access to the combo box renderer that MenuColor forwards its color to.
        /// </summary>
        private ComboBoxRenderer ComboRenderer
        {
            get { return this.comboBoxRenderer; }
        }
        #endregion
        #region Protected Properties
        /// <summary>
        /// Gets the arrow down image.
        /// </summary>
        protected Bitmap ArrowDownImage
        {

            // Builds a new bitmap on every read, so scheme and button state changes show up on the
            // next call.
            get
            {
                // The bitmap is ARROW_HEIGHT wide and ARROW_HEIGHT + 1 tall.
                arrowDownImage = new Bitmap(ARROW_HEIGHT, ARROW_HEIGHT + 1);

                using (Graphics graphics = Graphics.FromImage(this.arrowDownImage))
                {
                    graphics.Clear(Color.Transparent);
                    // Black gives white, Colorful gives the table's launcher color or a fixed
                    // fallback, and all other schemes give black.
                    Color c = Color.Empty;
                    if(ToolStipOffice2016ColorScheme==Office2016ColorScheme.Black)
                    {
                        c = Color.White;
                    }
                    else if (ToolStipOffice2016ColorScheme == Office2016ColorScheme.Colorful)
                    {
                        c = this.Office2016ColorTable != null ? this.office2016ColorTable.LauncherColorNormal : ColorTranslator.FromHtml("#ababab");
                        // When CollapsedDropDownButtonSelected is set, Colorful switches to one
                        // fixed color.
                        c = CollapsedDropDownButtonSelected ? ColorTranslator.FromHtml("#444444"): c;
                    }
                    else
                    {
                        c = System.Drawing.Color.Black;
                    }
                    // For a drop-down button in the White scheme, one fixed color replaces the
                    // color chosen above.
                    if (this.IsDropDownButton && this.ToolStipOffice2016ColorScheme == Office2016ColorScheme.White)
                        c = System.Drawing.ColorTranslator.FromHtml("#7e7e7e");
                    
                    
                    // Starts with a one-pixel-high row ARROW_WIDTH wide at the top-left of the
                    // bitmap.
                    Rectangle rectArrow = new Rectangle(0, 0, ARROW_WIDTH, 1);

                    using (Region regionArrow = new Region(rectArrow))
                    {
                        // Each pass adds the row, shrinks it by one pixel on both sides and moves
                        // it down one; with a width of 5 the rows are 5, 3 and 1 wide, and the
                        // loop ends once the width drops to zero or below, or when Y reaches
                        // ARROW_HEIGHT.
                        while (rectArrow.X < rectArrow.Right && rectArrow.Y < ARROW_HEIGHT)
                        {
                            regionArrow.Union(rectArrow);

                            rectArrow.Inflate(-1, 0);

                            rectArrow.Y += 1;
                        }

                        using (SolidBrush brush = new SolidBrush(c))
                        {
                            graphics.FillRegion(brush, regionArrow);
                        }
                    }
                    
                    

                }
                return this.arrowDownImage;

            }
        }

        /// <summary>
        /// Holds the right-arrow bitmap once it has been built; ArrowRightImage creates it only
        /// while this is null.
        /// </summary>
        private Bitmap arrowRightImageCache;

        /// <summary>
        /// Gets the arrow Right image.
        /// </summary>
        protected Bitmap ArrowRightImage
        {
            // Built once and then reused; its colors come from system brushes, so it does not
            // follow the Office 2016 scheme.
            get
            {
                if (this.arrowRightImageCache == null)		// create an right arrow instead
                {
                    // The bitmap is ARROW_HEIGHT + 1 wide and ARROW_WIDTH tall, the down arrow's
                    // dimensions turned sideways.
                    this.arrowRightImageCache = new Bitmap(ARROW_HEIGHT + 1, ARROW_WIDTH);

                    using (Graphics graphics = Graphics.FromImage(this.arrowRightImageCache))
                    {
                        graphics.Clear(Color.Transparent);

                        // The region starts with a full-height column at x 0, and that column
                        // stays in the final shape.
                        Rectangle rectArrow = new Rectangle(0, 0, 1, ARROW_WIDTH);

                        // have to create a region rather than a bitmap
                        // because the arrow graphic fills in as it shrinks
                        // so the base might be thin but the extremity
                        // can be half the size of the arrow image or more
                        using (Region regionArrow = new Region(rectArrow))
                        {
                            // The triangle columns start three pixels to the right of that first
                            // column.
                            rectArrow.Offset(3, 0);
                            // Each pass adds a column, trims one pixel from its top and bottom and
                            // moves it right one; the loop ends when the height reaches zero or X
                            // reaches ARROW_HEIGHT.
                            while (rectArrow.Y < rectArrow.Bottom &&
                                rectArrow.X < ARROW_HEIGHT)
                            {
                                regionArrow.Union(rectArrow);

                                rectArrow.Inflate(0, -1);

                                rectArrow.X += 1;
                            }

                            // The arrow body is filled with the system control-text brush.
                            graphics.FillRegion(SystemBrushes.ControlText, regionArrow);

                            // Shifting a copy one pixel right and subtracting the original leaves
                            // a one-pixel edge along the right side of each run, which is filled
                            // with the highlight color.
                            using (Region regionHighlight = regionArrow.Clone())
                            {
                                regionHighlight.Translate(1, 0);
                                regionHighlight.Exclude(regionArrow);
                                graphics.FillRegion(SystemBrushes.ButtonHighlight, regionHighlight);
                            }
                        }
                    }
                }

                return this.arrowRightImageCache;
            }
        }
        /// <summary>
        /// Gets the OverflowItemRightArrow.
        /// </summary>
        protected Bitmap OverflowItemRightArrow
        {
            // Built once, so the scheme in effect on the first read decides its color for all
            // later reads.
            get
            {
                if (this.overflowItemRightArrow == null)
                {
                    this.overflowItemRightArrow = new Bitmap(ARROW_WIDTH, ARROW_HEIGHT);

                    using (Graphics graphics = Graphics.FromImage(this.overflowItemRightArrow))
                    {
                        graphics.Clear(Color.Transparent);


                        // Starts with a full-height column at x 0.
                        Rectangle rectArrow = new        Rectangle(0, 0, 1, ARROW_HEIGHT);

                        using (Region regionArrow = new Region(rectArrow))
                        {
                            // Three columns are joined with heights ARROW_HEIGHT, ARROW_HEIGHT - 2
                            // and ARROW_HEIGHT - 4, each one pixel further right and one pixel
                            // shorter at both ends, giving a shape that narrows toward the right.
                            regionArrow.Union(rectArrow);
                            rectArrow.Inflate(0, -1);
                            rectArrow.X += 1;
                            regionArrow.Union(rectArrow);
                            rectArrow.Inflate(0, -1);
                            rectArrow.X += 1;
                            regionArrow.Union(rectArrow);
                            // Black draws the arrow white; every other scheme draws it black.
                            if (this.ToolStipOffice2016ColorScheme != Office2016ColorScheme.Black)
                            {
                                using (Brush brush = new SolidBrush(Color.Black))
                                {
                                    graphics.FillRegion(brush, regionArrow);
                                }
                            }
                            else
                            {
                                using (Brush brush = new SolidBrush(ColorTranslator.FromHtml("#ffffff")))
                                {
                                    graphics.FillRegion(brush, regionArrow);
                                }
                            }
                        }
                    }
                }
                return this.overflowItemRightArrow;
            }
        }
        /// <summary>
        /// Gets the OverflowItemLeftArrow.
        /// </summary>
        protected Bitmap OverflowItemLeftArrow
        {
            // Built once, like the right arrow, so its color is fixed by the scheme at the first
            // read.
            get
            {
                if (this.overflowItemLeftArrow == null)
                {
                    // The bitmap is ARROW_WIDTH wide and ARROW_HEIGHT tall.
                    this.overflowItemLeftArrow = new Bitmap(ARROW_WIDTH, ARROW_HEIGHT);

                    using (Graphics graphics = Graphics.FromImage(this.overflowItemLeftArrow))
                    {
                        graphics.Clear(Color.Transparent);


                        // Starts with a two-pixel column covering rows 2 and 3 at x 0.
                        Rectangle rectArrow = new Rectangle(0, 2, 1, 2);

                        using (Region regionArrow = new Region(rectArrow))
                        {
                            regionArrow.Union(rectArrow);

                            // Each step grows the column by one pixel at both ends and moves it
                            // right one, giving columns of 2, 4 and 6 pixels (rows 2-3, 1-4, 0-5),
                            // a shape that narrows toward the left.
                            rectArrow.Inflate(0, 1);
                            rectArrow.X += 1;
                            regionArrow.Union(rectArrow);
                            rectArrow.Inflate(0, 1);
                            rectArrow.X += 1;
                            regionArrow.Union(rectArrow);
                            
                            // Black draws the arrow white; every other scheme draws it black.
                            if (this.ToolStipOffice2016ColorScheme != Office2016ColorScheme.Black)
                            {
                                using (Brush brush = new SolidBrush(Color.Black))
                                {
                                    graphics.FillRegion(brush, regionArrow);
                                }
                            }
                            else
                            {
                                using (Brush brush = new SolidBrush(ColorTranslator.FromHtml("#ffffff")))
                                {
                                    graphics.FillRegion(brush, regionArrow);
                                }
                            }
                        }
                    }
                }

                return this.overflowItemLeftArrow;
            }
        }
        #endregion
        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Office2016ToolStripRenderer"/> class.
        /// </summary>
        public Office2016ToolStripRenderer()
            : this(new Office2010ColorTable(), ERENDERTYPE.Normal)
        {
        }

        #endregion constructor
    }
}
