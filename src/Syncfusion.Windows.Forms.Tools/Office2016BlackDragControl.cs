/*
 * Supplies the Office 2016 Black look for the docking drag indicators. It holds resource names and
 * slot indices for the arrow images, a drag control that loads those images and owns an outer and
 * an inner indicator control, and a target control that paints a single image. The drag control's
 * constructor creates the outer and inner controls and routes their mouse events to the
 * MouseEnterEvent, MouseLeaveEvent and MouseUpEvent handlers. Dispose detaches those same handlers
 * before it disposes each control. InitializeImages fills m_Images by position, so its load order
 * decides which picture sits in each slot.
 */
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Consts class for Office2016BlackDragControl class
    /// </summary>
    internal class Office2016BlackDragControlConsts
    {
        /// <summary>
        /// Resource-name prefix. InitializeImages may append "dpi." to it and then appends a
        /// converted file name, so a load reads prefix + optional "dpi." + name.
        /// </summary>
        internal static string DEF_IMAGES_PATH = @"FrameworkComponents.DockingWindows.Images.Office2016DragProvider.";
        internal static string DEF_BOTTOM_TARGET_IMAGE_NAME = @"BottomArrow16Black.bmp";
        internal static string DEF_BOTTOM_TARGET_IMAGE_HIGHLIGHT = @"BottomArrowHighlight.bmp";
        internal static string DEF_TOP_TARGET_IMAGE_NAME = @"TopArrow16Black.bmp";
        internal static string DEF_TOP_TARGET_IMAGE_HIGHLIGHT = @"TopArrowHighlight.bmp";
        internal static string DEF_LEFT_TARGET_IMAGE_NAME = @"LeftArrow16Black.bmp";
        internal static string DEF_LEFT_TARGET_IMAGE_HIGHLIGHT = @"LeftArrowHighlight.bmp";
        internal static string DEF_RIGHT_TARGET_IMAGE_NAME = @"RightArrow16Black.bmp";
        internal static string DEF_RIGHT_TARGET_IMAGE_HIGHLIGHT = @"RightArrowHighlight.bmp";
        internal static string DEF_INNER_TARGET_IMAGE_NAME = @"Background16Black.bmp";
        /// <summary>
        /// The inner arrow names reuse the outer arrow files. Their highlight names differ, except
        /// left, which shares LeftArrowHighlight.bmp with the outer left arrow.
        /// </summary>
        internal static string DEF_BOTTOM_INNER_TARGET_IMAGE_NAME = @"BottomArrow16Black.bmp";
        internal static string DEF_BOTTOM_INNER_TARGET_IMAGE_HIGHLIGHT = @"BottomInnerArrowHighlight.bmp";
        internal static string DEF_TOP_INNER_TARGET_IMAGE_NAME = @"TopArrow16Black.bmp";
        internal static string DEF_TOP_INNER_TARGET_IMAGE_HIGHLIGHT = @"TopInnerArrowHighlight.bmp";
        internal static string DEF_LEFT_INNER_TARGET_IMAGE_NAME = @"LeftArrow16Black.bmp";
        internal static string DEF_LEFT_INNER_TARGET_IMAGE_HIGHLIGHT = @"LeftArrowHighlight.bmp";
        internal static string DEF_RIGHT_INNER_TARGET_IMAGE_NAME = @"RightArrow16Black.bmp";
        internal static string DEF_RIGHT_INNER_TARGET_IMAGE_HIGHLIGHT = @"RightInnerArrowHighlight.bmp";
        internal static string DEF_TAB_INNER_TARGET_IMAGE_NAME = @"TabInner16Black.bmp";
        internal static string DEF_TAB_INNER_TARGET_IMAGE_HIGHLIGHT = @"TabInnerHighlight.bmp";
        internal static string DEF_INNER_TAB_TARGET_IMAGE_NAME = @"BackgroundFull16Black.png";
        /// <summary>
        /// These four .png names are loaded into slots 10 to 13, and InitializeImages passes true
        /// instead of the DPI flag when converting them.
        /// </summary>
        internal static string DEF_TOP_HORIZOTAL_TARGET_IMAGE = @"TopInner16Black.png";
        internal static string DEF_BOTTOM_HORIZONTAL_TARGET_IMAGE = @"BottomInner16Black.png";
        internal static string DEF_LEFT_VERTICAL_TARGET_IMAGE = @"LeftInner16Black.png";
        internal static string DEF_RIGHT_VERTICAL_TARGET_IMAGE = @"RightInner16Black.png";
        /// <summary>
        /// Slot indices into the image collection; inactive slots run 0 to 9 and active slots 10 to
        /// 18, so an active slot is its inactive partner plus 10 for the outer arrows (left 0 and
        /// 10) and for the inner arrows (left inner 5 and 15).
        /// </summary>
        internal static int DEF_LEFT_INACTIVE_TARGET = 0;
        internal static int DEF_TOP_INACTIVE_TARGET = 1;
        internal static int DEF_RIGHT_INACTIVE_TARGET = 2;
        internal static int DEF_BOTTOM_INACTIVE_TARGET = 3;
        /// <summary>
        /// The tab pair does not follow the plus-10 pattern: inactive is 9 and active is 14.
        /// </summary>
        internal static int DEF_INACTIVE_TAB = 9;
        internal static int DEF_INNER_TARGET = 4;
        internal static int DEF_LEFT_INNER_INACTIVE_TARGET = 5;
        internal static int DEF_TOP_INNER_INACTIVE_TARGET = 6;
        internal static int DEF_RIGHT_INNER_INACTIVE_TARGET = 7;
        internal static int DEF_BOTTOM_INNER_INACTIVE_TARGET = 8;
        internal static int DEF_LEFT_ACTIVE_TARGET = 10;
        internal static int DEF_TOP_ACTIVE_TARGET = 11;
        internal static int DEF_RIGHT_ACTIVE_TARGET = 12;
        internal static int DEF_BOTTOM_ACTIVE_TARGET = 13;
        internal static int DEF_ACTIVE_TAB = 14;
        internal static int DEF_LEFT_INNER_ACTIVE_TARGET = 15;
        internal static int DEF_TOP_INNER_ACTIVE_TARGET = 16;
        internal static int DEF_RIGHT_INNER_ACTIVE_TARGET = 17;
        internal static int DEF_BOTTOM_INNER_ACTIVE_TARGET = 18;
    }

    /// <summary>
    /// Office2016BlackDragControl.
    /// </summary>
    internal class Office2016BlackDragControl : DragControl
    {
        #region Constructor

        /// <summary>
        /// The outer and inner controls receive this instance as their owner. The handlers wired
        /// here must match the removals in Dispose one for one.
        /// </summary>
        internal Office2016BlackDragControl() : base()
        {
            m_OuterControl = new Office2016BlackOuterDragControl(this);
            m_OuterControl.OnMouseEnter += new MouseEnterHandler(MouseEnterEvent);
            m_OuterControl.OnMouseLeave += new MouseLeaveHandler(MouseLeaveEvent);
            m_OuterControl.OnMouseUp += new MouseUpHandler(MouseUpEvent);
            // Only the outer control reports mouse moves. The inner control instead gets
            // OnAllowHighlight, which lets this class take part in deciding whether a hovered
            // target may highlight.
            m_OuterControl.OnMouseMove += new MouseMoveHandler(OuterMouseMoveEvent);

            m_InnerControl = new Office2016BlackInnerDragControl(this);
            m_InnerControl.OnMouseEnter += new MouseEnterHandler(MouseEnterEvent);
            m_InnerControl.OnMouseLeave += new MouseLeaveHandler(MouseLeaveEvent);
            m_InnerControl.OnMouseUp += new MouseUpHandler(MouseUpEvent);
            m_InnerControl.OnAllowHighlight += new AllowHighlightHandler(AllowHighlightEvent);
        }

        /// <summary>
        /// Initializes images collection.
        /// </summary>
        protected override void InitializeImages()
        {
            // Working prefix, copied so the shared constant is never changed when the high-DPI
            // segment is added.
            string fileLocation = Office2016BlackDragControlConsts.DEF_IMAGES_PATH;

            bool isHighDPI = false;
            // A DPI of 192 reaches the threshold and loads from the "dpi." subfolder prefix, while
            // 144 stays on the default prefix. The flag is also passed on so the file name can be
            // converted to match.
            if (Syncfusion.Windows.Forms.DpiAware.GetCurrentDpi() >= 168)
            {
                fileLocation += "dpi" + ".";
                isHighDPI = true;
            }
            // Slot counter. Every load stores at index and then increments it, so inserting or
            // reordering a load shifts every later slot.
            int index = 0;

            Bitmap image = null;

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP( isHighDPI, Office2016BlackDragControlConsts.DEF_LEFT_TARGET_IMAGE_NAME));

            // Each slot gets its own Bitmap built from the loaded image rather than the loaded
            // instance itself.
            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_TOP_TARGET_IMAGE_NAME));
            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_RIGHT_TARGET_IMAGE_NAME));
            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_BOTTOM_TARGET_IMAGE_NAME));
            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_INNER_TARGET_IMAGE_NAME));

            // Pure green is made transparent on the loaded background before it is copied, so the
            // copy in slot 4 is built from the image after those pixels are cleared.
            image.MakeTransparent( Color.FromArgb(0, 255, 0));

            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_LEFT_INNER_TARGET_IMAGE_NAME));

            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_TOP_INNER_TARGET_IMAGE_NAME));

            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_RIGHT_INNER_TARGET_IMAGE_NAME));

            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_BOTTOM_INNER_TARGET_IMAGE_NAME));

            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(isHighDPI, Office2016BlackDragControlConsts.DEF_TAB_INNER_TARGET_IMAGE_NAME));

            // Slot 9 holds the tab image, matching DEF_INACTIVE_TAB.
            m_Images[index++] = new Bitmap(image);

            // The last four loads fill slots 10 to 13 in the order top, bottom, left, right.
            // Fourteen slots are filled in all, so m_Images needs at least 14 entries.
            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(true, Office2016BlackDragControlConsts.DEF_TOP_HORIZOTAL_TARGET_IMAGE));
            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(true, Office2016BlackDragControlConsts.DEF_BOTTOM_HORIZONTAL_TARGET_IMAGE));
            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(true, Office2016BlackDragControlConsts.DEF_LEFT_VERTICAL_TARGET_IMAGE));
            m_Images[index++] = new Bitmap(image);

            image = (Bitmap)ImageLoader.Load(fileLocation + GetPNGStringFromBMP(true, Office2016BlackDragControlConsts.DEF_RIGHT_VERTICAL_TARGET_IMAGE));
            m_Images[index++] = new Bitmap(image);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Releases the two owned indicator controls first and the base resources last.
        /// </summary>
        public override void Dispose()
        {
            if (m_OuterControl != null)
            {
                // Removing a freshly created delegate works because C# delegates compare equal
                // when their target and method match.
                m_OuterControl.OnMouseEnter -= new MouseEnterHandler(MouseEnterEvent);
                m_OuterControl.OnMouseLeave -= new MouseLeaveHandler(MouseLeaveEvent);
                m_OuterControl.OnMouseUp -= new MouseUpHandler(MouseUpEvent);
                m_OuterControl.OnMouseMove -= new MouseMoveHandler(OuterMouseMoveEvent);

                m_OuterControl.Dispose();
                // Nulling the field makes a second Dispose call skip this block.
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

            // Base disposal runs after the child controls are gone, so their handlers no longer
            // point into a disposed owner.
            base.Dispose();
        }

        #endregion
    }

    /// <summary>
    /// Office2016BlackDragTargetControl.
    /// </summary>
    internal class Office2016BlackDragTargetControl : DragTargetControl
    {
        #region Constants

        /// <summary>
        /// Pen color for the hover outline in OnPaint.
        /// </summary>
        static readonly Color DEF_HILIGHT_COLOR = Color.Transparent;

        #endregion

        #region Events

        public override void OnPaint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // The inactive image is stretched to the whole client area, so the control's size, not
            // the bitmap's, sets the drawn size.
            e.Graphics.DrawImage(inactiveImage, m_internalControl.ClientRectangle);

            if (m_mouseIn)
            {
                // Width and height are reduced by one because DrawRectangle with a one-pixel pen
                // covers width + 1 by height + 1 pixels. For a 32x32 image, the outline spans
                // pixels 0 to 31 and stays inside.
                Rectangle r = new Rectangle(0, 0, inactiveImage.Width - 1, inactiveImage.Height - 1);
                e.Graphics.DrawRectangle(new Pen(DEF_HILIGHT_COLOR), r);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// If the pointer was inside when the control hides, a mouse leave is raised first so
        /// listeners see the hover end. The flag is cleared so a later hide or paint does not
        /// repeat it.
        /// </summary>
        public override void HideControl()
        {
            if (m_mouseIn)
            {
                RaiseMouseLeaveEvent();
                m_mouseIn = false;
            }

            base.HideControl();
        }

        #endregion

        #region Public Properties

        public override Image CurrentImage
        {
            get
            {
                // Always returns the inactive image, whether or not the mouse is over the control.
                return inactiveImage;
            }
        }
        
        #endregion
    }
}
