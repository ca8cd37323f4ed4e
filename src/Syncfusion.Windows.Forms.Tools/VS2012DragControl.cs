/*
 * Builds a drag-target control that creates an outer and an inner drag control and routes their
 * mouse and highlight events to this control's handlers. It fills the inherited m_Images array
 * with fourteen target bitmaps in a fixed order. When the current DPI is 168 or more, it loads
 * those bitmaps from a separate path instead. Dispose detaches the same handlers, disposes both
 * children and nulls their fields, so a second call skips them.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    #region - VS2012DragControl
    internal class VS2012DragControl : DragControl
    {
        #region - Constructor
        /// <summary>
        /// Both children receive this instance as their owner. Only the outer one reports mouse
        /// moves, and only the inner one asks whether highlighting is allowed.
        /// </summary>
        public VS2012DragControl()
        {
            m_OuterControl = new VS2012OuterDragControl(this);
            m_OuterControl.OnMouseEnter += new MouseEnterHandler(this.MouseEnterEvent);
            m_OuterControl.OnMouseLeave += new MouseLeaveHandler(this.MouseLeaveEvent);
            m_OuterControl.OnMouseUp += new MouseUpHandler(this.MouseUpEvent);
            m_OuterControl.OnMouseMove += new MouseMoveHandler(this.OuterMouseMoveEvent);

            m_InnerControl = new VS2012InnerDragControl(this);
            m_InnerControl.OnMouseEnter += new MouseEnterHandler(this.MouseEnterEvent);
            m_InnerControl.OnMouseLeave += new MouseLeaveHandler(this.MouseLeaveEvent);
            m_InnerControl.OnMouseUp += new MouseUpHandler(this.MouseUpEvent);
            m_InnerControl.OnAllowHighlight += new AllowHighlightHandler(this.AllowHighlightEvent);
        }
        #endregion

        /// <summary>
        /// Each image is loaded, copied into a new Bitmap and stored at the next index of m_Images,
        /// so the order of these loads decides the slot each target occupies. Left is at 0, the
        /// inner target at 4, the tab inner target at 9, and the horizontal and vertical edge
        /// targets at 10 to 13.
        /// </summary>
        protected override void InitializeImages()
        {
            string def_images_path = VS2012DragControlConsts.DEF_IMAGES_PATH;
            bool scaling = false;
            // For example, at 192 DPI the path gains the "dpi." suffix and scaling becomes true,
            // while at 96 DPI the default path is kept and scaling stays false.
            if (DpiAware.GetCurrentDpi() >= 168)
            {
                def_images_path = def_images_path + "dpi.";
                scaling = true;
            }

            int cnt = 0;
            System.Drawing.Bitmap b;
            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_LEFT_TARGET_IMAGE_NAME)); 
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_TOP_TARGET_IMAGE_NAME));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_RIGHT_TARGET_IMAGE_NAME));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_BOTTOM_TARGET_IMAGE_NAME));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));
            // Only the inner target has its pure green color made transparent, and this happens
            // before the bitmap is copied into the array.
            b.MakeTransparent(Color.FromArgb(0,255,0));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_LEFT_INNER_TARGET_IMAGE_NAME));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_TOP_INNER_TARGET_IMAGE_NAME));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_RIGHT_INNER_TARGET_IMAGE_NAME));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_BOTTOM_INNER_TARGET_IMAGE_NAME));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(scaling,VS2012DragControlConsts.DEF_TAB_INNER_TARGET_IMAGE_NAME));
            m_Images[cnt++] = new Bitmap((Image)b);

            // These four edge images always pass true to GetPNGStringFromBMP whatever the DPI
            // check found, yet they still use the path chosen above.
            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(true,VS2012DragControlConsts.DEF_TOP_HORIZOTAL_TARGET_IMAGE));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(true,VS2012DragControlConsts.DEF_BOTTOM_HORIZONTAL_TARGET_IMAGE));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(true,VS2012DragControlConsts.DEF_LEFT_VERTICAL_TARGET_IMAGE));
            m_Images[cnt++] = new Bitmap((Image)b);

            b = (Bitmap)ImageLoader.Load(def_images_path + GetPNGStringFromBMP(true,VS2012DragControlConsts.DEF_RIGHT_VERTICAL_TARGET_IMAGE));
            m_Images[cnt++] = new Bitmap((Image)b);
        }

        /// <summary>
        /// Each handler is removed with a new delegate built from the same method, and delegate
        /// equality makes it match the one added in the constructor. Each child is disposed and its
        /// field cleared before base.Dispose runs.
        /// </summary>
        public override void Dispose()
        {
            if (this.m_OuterControl != null)
            {
                this.m_OuterControl.OnMouseEnter -= new MouseEnterHandler(this.MouseEnterEvent);
                this.m_OuterControl.OnMouseLeave -= new MouseLeaveHandler(this.MouseLeaveEvent);
                this.m_OuterControl.OnMouseUp -= new MouseUpHandler(this.MouseUpEvent);
                this.m_OuterControl.OnMouseMove -= new MouseMoveHandler(this.OuterMouseMoveEvent);
                this.m_OuterControl.Dispose();
                this.m_OuterControl = null;
            }

            if (this.m_InnerControl != null)
            {
                this.m_InnerControl.OnMouseEnter -= new MouseEnterHandler(this.MouseEnterEvent);
                this.m_InnerControl.OnMouseLeave -= new MouseLeaveHandler(this.MouseLeaveEvent);
                this.m_InnerControl.OnMouseUp -= new MouseUpHandler(this.MouseUpEvent);
                this.m_InnerControl.OnAllowHighlight -= new AllowHighlightHandler(this.AllowHighlightEvent);
                this.m_InnerControl.Dispose();
                this.m_InnerControl = null;
            }
            base.Dispose();
        }
    }
    #endregion - VS2012DragControl
}
