/*
 * Builds the Office 2016 dark-gray docking guide from an outer part and an inner part, and fills
 * the shared image table that both parts paint from. The constructor creates both parts and routes
 * their mouse events into handlers on this class, so a drag over either part is reported through
 * one place. InitializeImages fills fourteen slots in a fixed order. The inner part reads its
 * cross, arrows, tab and document targets from those slots by index, so the order here and the
 * indices there must change together. Dispose detaches every handler it attached before it
 * disposes each part.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A composite class which contains inner and outer controller, when we dragging the form.
    /// </summary>
    internal class Office2016DarkGrayDragControl : DragControl
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Office2016DarkGrayDragControl class.
        /// </summary>
        internal Office2016DarkGrayDragControl()
        {
            // The outer part reports enter, leave, up and move events. Its move event goes to
            // OuterMouseMoveEvent, so hovering over the outer part is handled apart from the inner
            // part.
            m_OuterControl = new Office2016DarkGrayOuterDragControl(this);
            m_OuterControl.OnMouseEnter += new MouseEnterHandler(MouseEnterEvent);
            m_OuterControl.OnMouseLeave += new MouseLeaveHandler(MouseLeaveEvent);
            m_OuterControl.OnMouseUp += new MouseUpHandler(MouseUpEvent);
            m_OuterControl.OnMouseMove += new MouseMoveHandler(OuterMouseMoveEvent);
            
            // The inner part shares the enter, leave and up handlers but gets no move hook here.
            // Instead, it asks AllowHighlightEvent whether a hovered target may be highlighted.
            m_InnerControl = new Office2016DarkGrayInnerDragControl(this);
            m_InnerControl.OnMouseEnter += new MouseEnterHandler(MouseEnterEvent);
            m_InnerControl.OnMouseLeave += new MouseLeaveHandler(MouseLeaveEvent);
            m_InnerControl.OnMouseUp += new MouseUpHandler(MouseUpEvent);
            m_InnerControl.OnAllowHighlight += new AllowHighlightHandler(AllowHighlightEvent);
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Loads the images.
        /// </summary>
        protected override void InitializeImages()
        {
            string imagesPath = Office2016DarkGrayDragControlConsts.DEF_IMAGES_PATH;
            bool isDPI = false;
            // At 168 DPI or more (175% of 96), the path gets the "dpi." suffix and the flag asks
            // GetPNGStringFromBMP for the matching file name.
            if (Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() >= 168f)
            {
                imagesPath += "dpi.";
                isDPI = true;
            }

            // Slots are filled in order 0 to 13: four outer targets; the inner cross at 4; inner
            // arrows left, top, right and bottom at 5 to 8; the tab target at 9; then document
            // targets top, bottom, left and right at 10 to 13.
            int imageIndex = 0;
            Bitmap image = null;
            // Each loaded image is copied into a new Bitmap before it is stored in the table.
            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_LEFT_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_TOP_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_RIGHT_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_BOTTOM_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));
            // Pure green (0, 255, 0) is keyed out of the cross image, so only the cross shape
            // covers what lies beneath it.
            image.MakeTransparent(Color.FromArgb(0, 255, 0));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_LEFT_INNER_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_TOP_INNER_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_RIGHT_INNER_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_BOTTOM_INNER_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(isDPI, Office2016DarkGrayDragControlConsts.DEF_TAB_INNER_TARGET_IMAGE_NAME));
            m_Images[imageIndex++] = new Bitmap(image);

            // The four document-target images always pass true to GetPNGStringFromBMP, whatever
            // the DPI, unlike the ten images above.
            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(true, Office2016DarkGrayDragControlConsts.DEF_TOP_HORIZOTAL_TARGET_IMAGE));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(true, Office2016DarkGrayDragControlConsts.DEF_BOTTOM_HORIZONTAL_TARGET_IMAGE));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(true, Office2016DarkGrayDragControlConsts.DEF_LEFT_VERTICAL_TARGET_IMAGE));
            m_Images[imageIndex++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(imagesPath + GetPNGStringFromBMP(true, Office2016DarkGrayDragControlConsts.DEF_RIGHT_VERTICAL_TARGET_IMAGE));
            m_Images[imageIndex++] = new Bitmap(image);
        }


        /// <summary>
        /// Releases all resources used by this <see cref="Office2016DarkGrayDragControl"/>.
        /// </summary>
        public override void Dispose()
        {
            // A delegate created anew compares equal by target and method, so -= removes the
            // earlier subscription. Nulling the field makes a second Dispose call skip this block.
            if (m_OuterControl != null)
            {
                m_OuterControl.OnMouseEnter -= new MouseEnterHandler(MouseEnterEvent);
                m_OuterControl.OnMouseLeave -= new MouseLeaveHandler(MouseLeaveEvent);
                m_OuterControl.OnMouseUp -= new MouseUpHandler(MouseUpEvent);
                m_OuterControl.OnMouseMove -= new MouseMoveHandler(OuterMouseMoveEvent);
                m_OuterControl.Dispose();
                m_OuterControl = null;
            }

            if (m_InnerControl != null)
            {
                m_InnerControl.OnMouseEnter -= new MouseEnterHandler(MouseEnterEvent);
                m_InnerControl.OnMouseLeave -= new MouseLeaveHandler(MouseLeaveEvent);
                m_InnerControl.OnMouseUp -= new MouseUpHandler(MouseUpEvent);
                m_InnerControl.OnAllowHighlight -= new AllowHighlightHandler(AllowHighlightEvent);
                m_InnerControl.Dispose();
                m_InnerControl = null;
            }
            base.Dispose();
        }

        #endregion
    }
}
