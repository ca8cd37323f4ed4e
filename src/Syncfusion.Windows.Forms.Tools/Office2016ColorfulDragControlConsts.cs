/*
 * Holds the resource path prefix, image file names and m_Images slot indices for the Office 2016
 * Colorful drag control. InitializeImages joins DEF_IMAGES_PATH, plus a "dpi." part on high-DPI
 * screens, with each name, and stores the results in the slots these indices describe. Every
 * member is static, so code reads the values through the class without creating an instance.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016ColorfulDragControlConsts
    {
        /// <summary>
        /// An instance carries no state, because every field below is static.
        /// </summary>
        public Office2016ColorfulDragControlConsts()
        { }

        //---------------------------------------------------
        /* #define constant */

        // path of images for drag controls.
        internal static string DEF_IMAGES_PATH = "FrameworkComponents.DockingWindows.Images.Office2016DragProvider.";

        //drag control's images
        internal static string DEF_BOTTOM_TARGET_IMAGE_NAME             = @"BottomArrow16Colorful.bmp";
        /// <summary>
        /// The *_HIGHLIGHT names are never passed to ImageLoader by InitializeImages; that method
        /// loads only the plain names and the four .png edge names.
        /// </summary>
        internal static string DEF_BOTTOM_TARGET_IMAGE_HIGHLIGHT        = @"BottomArrowHighlight.bmp";
        internal static string DEF_TOP_TARGET_IMAGE_NAME                = @"TopArrow16Colorful.bmp";
        internal static string DEF_TOP_TARGET_IMAGE_HIGHLIGHT           = @"TopArrowHighlight.bmp";
        internal static string DEF_LEFT_TARGET_IMAGE_NAME               = @"LeftArrow16Colorful.bmp";
        internal static string DEF_LEFT_TARGET_IMAGE_HIGHLIGHT          = @"LeftArrowHighlight.bmp";
        internal static string DEF_RIGHT_TARGET_IMAGE_NAME              = @"RightArrow16Colorful.bmp";
        internal static string DEF_RIGHT_TARGET_IMAGE_HIGHLIGHT         = @"RightArrowHighlight.bmp";
        /// <summary>
        /// After loading, the pure green pixels of this background image are made transparent, and
        /// the result is stored in slot 4 (DEF_INNER_TARGET).
        /// </summary>
        internal static string DEF_INNER_TARGET_IMAGE_NAME              = @"Background16Colorful.bmp";
        /// <summary>
        /// The inner arrow names point at the same files as the outer arrows. Slots 5 to 8
        /// therefore hold copies of the same pictures as slots 0 to 3, taken from the same
        /// DPI-dependent path.
        /// </summary>
        internal static string DEF_BOTTOM_INNER_TARGET_IMAGE_NAME       = @"BottomArrow16Colorful.bmp";
        internal static string DEF_BOTTOM_INNER_TARGET_IMAGE_HIGHLIGHT  = @"BottomInnerArrowHighlight.bmp";
        internal static string DEF_TOP_INNER_TARGET_IMAGE_NAME          = @"TopArrow16Colorful.bmp";
        internal static string DEF_TOP_INNER_TARGET_IMAGE_HIGHLIGHT     = @"TopInnerArrowHighlight.bmp";
        internal static string DEF_LEFT_INNER_TARGET_IMAGE_NAME         = @"LeftArrow16Colorful.bmp";
        internal static string DEF_LEFT_INNER_TARGET_IMAGE_HIGHLIGHT    = @"LeftInnerArrowHighlight.bmp";
        internal static string DEF_RIGHT_INNER_TARGET_IMAGE_NAME        = @"RightArrow16Colorful.bmp";
        internal static string DEF_RIGHT_INNER_TARGET_IMAGE_HIGHLIGHT   = @"RightInnerArrowHighlight.bmp";
        internal static string DEF_TAB_INNER_TARGET_IMAGE_NAME          = @"TabInner16Colorful.bmp";
        internal static string DEF_TAB_INNER_TARGET_IMAGE_HIGHLIGHT     = @"TabInnerHighlight.bmp";
        internal static string DEF_INNER_TAB_TARGET_IMAGE_NAME          = @"BackgroundFull16Colorful.png";
        /// <summary>
        /// These four .png names are always loaded with true as the first argument to
        /// GetPNGStringFromBMP, whatever the current DPI.
        /// </summary>
        internal static string DEF_TOP_HORIZOTAL_TARGET_IMAGE           = @"TopInner16Colorful.png";
        internal static string DEF_BOTTOM_HORIZONTAL_TARGET_IMAGE       = @"BottomInner16Colorful.png";
        internal static string DEF_LEFT_VERTICAL_TARGET_IMAGE           = @"LeftInner16Colorful.png";
        internal static string DEF_RIGHT_VERTICAL_TARGET_IMAGE          = @"RightInner16Colorful.png";

        // index values in m_Images array.
        internal static int DEF_LEFT_INACTIVE_TARGET                	        = 0;
        /// <summary>
        /// Slots 0 to 9 follow the load order in InitializeImages: outer left, top, right and
        /// bottom, then the inner background, then inner left, top, right and bottom, then the tab.
        /// </summary>
        internal static int DEF_TOP_INACTIVE_TARGET      		            = 1;
        internal static int DEF_RIGHT_INACTIVE_TARGET    		            = 2;
        internal static int DEF_BOTTOM_INACTIVE_TARGET    		            = 3;
        /// <summary>
        /// Listed out of numeric order: the tab is slot 9 and is loaded after the four inner
        /// arrows, not right after the outer arrows.
        /// </summary>
        internal static int DEF_INACTIVE_TAB                                = 9;
        internal static int DEF_INNER_TARGET               	                = 4;
        internal static int DEF_LEFT_INNER_INACTIVE_TARGET                  = 5;
        internal static int DEF_TOP_INNER_INACTIVE_TARGET                   = 6;
        internal static int DEF_RIGHT_INNER_INACTIVE_TARGET                 = 7;
        internal static int DEF_BOTTOM_INNER_INACTIVE_TARGET                = 8;
        /// <summary>
        /// The active indices run from 10 to 18. In this class InitializeImages writes only slots
        /// 10 to 13, storing the top horizontal, bottom horizontal, left vertical and right
        /// vertical images in that order.
        /// </summary>
        internal static int DEF_LEFT_ACTIVE_TARGET                          = 10;
        internal static int DEF_TOP_ACTIVE_TARGET	                        = 11;
        internal static int DEF_RIGHT_ACTIVE_TARGET  		                = 12;
        internal static int DEF_BOTTOM_ACTIVE_TARGET 		                = 13;
        internal static int DEF_ACTIVE_TAB                                  = 14;
        internal static int DEF_LEFT_INNER_ACTIVE_TARGET                    = 15;
        internal static int DEF_TOP_INNER_ACTIVE_TARGET                     = 16;
        internal static int DEF_RIGHT_INNER_ACTIVE_TARGET                   = 17;
        internal static int DEF_BOTTOM_INNER_ACTIVE_TARGET                  = 18;
        //-------------------------------------------------------

    }
}
