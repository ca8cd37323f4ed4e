/*
 * Builds the Office 2016 Colorful drag indicator used while docking. The constructor creates an
 * outer and an inner drag target control, passes this instance to each, and subscribes handlers
 * such as MouseEnterEvent to their mouse events. InitializeImages fills the m_Images array in a
 * fixed slot order from images loaded by ImageLoader, choosing a separate high-DPI path prefix at
 * 168 DPI or more. Dispose removes the same handlers the constructor added, disposes both
 * children, and then disposes the base.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016ColorfulDragControl : DragControl
    {
        //------------------------------------
        // Constructors
        //------------------------------------

        internal Office2016ColorfulDragControl() : base()
        {
            // Both children take this instance as their owner, and only the outer one has a move
            // handler, OuterMouseMoveEvent.
            m_OuterControl = new Office2016ColorfulOuterDragControl(this);
            m_OuterControl.OnMouseEnter += new MouseEnterHandler(MouseEnterEvent);
            m_OuterControl.OnMouseLeave += new MouseLeaveHandler(MouseLeaveEvent);
            m_OuterControl.OnMouseUp    += new MouseUpHandler(MouseUpEvent);
            m_OuterControl.OnMouseMove  += new MouseMoveHandler(OuterMouseMoveEvent);

            // The inner control shares the enter, leave and up handlers with the outer one and
            // adds an AllowHighlight handler where the outer one has the move handler.
            m_InnerControl = new Office2016ColorfulInnerDragControl(this);
            m_InnerControl.OnMouseEnter     += new MouseEnterHandler(MouseEnterEvent);
            m_InnerControl.OnMouseLeave     += new MouseLeaveHandler(MouseLeaveEvent);
            m_InnerControl.OnMouseUp        += new MouseUpHandler(MouseUpEvent);
            m_InnerControl.OnAllowHighlight += new AllowHighlightHandler(AllowHighlightEvent);
        }

        //------------------------------------
        // Methods
        //------------------------------------

        protected override void InitializeImages()
        {
            string imgPath = Office2016ColorfulDragControlConsts.DEF_IMAGES_PATH;
            bool newImage = false;
            // 168 DPI is 175% of the 96 DPI baseline, so at 192 DPI the "dpi." prefix is added and
            // newImage is true, while at 144 DPI the base path is kept and newImage stays false.
            if (DpiAware.GetCurrentDpi() >= 168f)
            {
                imgPath += "dpi.";
                newImage = true;
            }
            // Slot order here must match the DEF_* index values: left, top, right, bottom, the
            // inner cross background, then inner left, top, right, bottom and the tab.
            int i = 0;
            Bitmap imgTemp = null;
            // Each loaded image is wrapped in a new Bitmap, so the array slot holds its own Bitmap
            // instance and not the object ImageLoader returned.
            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_LEFT_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_TOP_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_RIGHT_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_BOTTOM_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));
            // Pure green (0,255,0) is made transparent before the copy is taken, so the copy in
            // slot 4 carries the transparent pixels; no other slot is treated this way.
            imgTemp.MakeTransparent(Color.FromArgb(0, 255, 0));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_LEFT_INNER_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_TOP_INNER_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_RIGHT_INNER_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_BOTTOM_INNER_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(newImage, Office2016ColorfulDragControlConsts.DEF_TAB_INNER_TARGET_IMAGE_NAME));
            m_Images[i++] = new Bitmap(imgTemp);

            // These last four loads pass true instead of newImage whatever the DPI, and they fill
            // slots 10 to 13 with the top, bottom, left and right edge images in that order.
            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(true, Office2016ColorfulDragControlConsts.DEF_TOP_HORIZOTAL_TARGET_IMAGE));
            m_Images[i++] = new Bitmap(imgTemp);
            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(true, Office2016ColorfulDragControlConsts.DEF_BOTTOM_HORIZONTAL_TARGET_IMAGE));
            m_Images[i++] = new Bitmap(imgTemp);
            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(true, Office2016ColorfulDragControlConsts.DEF_LEFT_VERTICAL_TARGET_IMAGE));
            m_Images[i++] = new Bitmap(imgTemp);
            imgTemp = (Bitmap)ImageLoader.Load(imgPath + GetPNGStringFromBMP(true, Office2016ColorfulDragControlConsts.DEF_RIGHT_VERTICAL_TARGET_IMAGE));
            m_Images[i++] = new Bitmap(imgTemp);
        }

        public override void Dispose()
        {
            // Each handler is removed through a new delegate. Delegate removal matches on target
            // and method, so this undoes the subscription made in the constructor.
            if (m_OuterControl != null)
            {
                m_OuterControl.OnMouseEnter -= new MouseEnterHandler(MouseEnterEvent);
                m_OuterControl.OnMouseLeave -= new MouseLeaveHandler(MouseLeaveEvent);
                m_OuterControl.OnMouseUp    -= new MouseUpHandler(MouseUpEvent);
                m_OuterControl.OnMouseMove  -= new MouseMoveHandler(OuterMouseMoveEvent);

                m_OuterControl.Dispose();
                // Setting the field to null makes any later Dispose call skip this block.
                m_OuterControl = null;
            }

            if (m_InnerControl != null)
            {
                m_InnerControl.OnMouseEnter     -= new MouseEnterHandler(MouseEnterEvent);
                m_InnerControl.OnMouseLeave     -= new MouseLeaveHandler(MouseLeaveEvent);
                m_InnerControl.OnMouseUp        -= new MouseUpHandler(MouseUpEvent);
                m_InnerControl.OnAllowHighlight -= new AllowHighlightHandler(AllowHighlightEvent);

                m_InnerControl.Dispose();
                m_InnerControl = null;
            }

            // Base disposal runs last, after both child controls have been released.
            base.Dispose();
        }
    }
}
