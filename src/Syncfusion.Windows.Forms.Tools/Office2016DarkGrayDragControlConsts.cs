/*
 * Holds the resource path prefix, the image file names and the image slot numbers for the gray
 * Office 2016 drag hints; each name is appended to DEF_IMAGES_PATH to form a resource name. The
 * members are static fields rather than constants, so any code in the assembly can reassign one
 * and change every later lookup. The public constructor creates an instance that carries no state.
 */
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016DarkGrayDragControlConsts
    {
        public Office2016DarkGrayDragControlConsts()
        {
        }

         /// <summary>
         /// The prefix ends in a dot because file names are appended to it directly.
         /// </summary>
         internal static string DEF_IMAGES_PATH="FrameworkComponents.DockingWindows.Images.Office2016DragProvider.";
         internal static string DEF_BOTTOM_TARGET_IMAGE_NAME = "BottomArrow16Gray.bmp";
         internal static string DEF_BOTTOM_TARGET_IMAGE_HIGHLIGHT = "BottomArrowHighlight.bmp";
         internal static string DEF_TOP_TARGET_IMAGE_NAME = "TopArrow16Gray.bmp";
         internal static string DEF_TOP_TARGET_IMAGE_HIGHLIGHT = "TopArrowHighlight.bmp";
         internal static string DEF_LEFT_TARGET_IMAGE_NAME = "LeftArrow16Gray.bmp";
         internal static string DEF_LEFT_TARGET_IMAGE_HIGHLIGHT = "LeftArrowHighlight.bmp";
         internal static string DEF_RIGHT_TARGET_IMAGE_NAME = "RightArrow16Gray.bmp";
         internal static string DEF_RIGHT_TARGET_IMAGE_HIGHLIGHT = "RightArrowHighlight.bmp";
         internal static string DEF_INNER_TARGET_IMAGE_NAME = "Background16Gray.bmp";
         /// <summary>
         /// The inner arrow names hold the same files as the outer arrow names above, so an inner
         /// arrow and its outer counterpart load the same image.
         /// </summary>
         internal static string DEF_BOTTOM_INNER_TARGET_IMAGE_NAME = "BottomArrow16Gray.bmp";
        internal static string DEF_TOP_INNER_TARGET_IMAGE_NAME = "TopArrow16Gray.bmp";
        internal static string DEF_LEFT_INNER_TARGET_IMAGE_NAME = "LeftArrow16Gray.bmp";
        internal static string DEF_RIGHT_INNER_TARGET_IMAGE_NAME = "RightArrow16Gray.bmp";
        internal static string DEF_TAB_INNER_TARGET_IMAGE_NAME = "TabInner16Gray.bmp";
        internal static string DEF_BOTTOM_INNER_TARGET_IMAGE_HIGHLIGHT = "BottomInnerArrowHighlight.bmp";
        internal static string DEF_TOP_INNER_TARGET_IMAGE_HIGHLIGHT = "TopInnerArrowHighlight.bmp";
        internal static string DEF_LEFT_INNER_TARGET_IMAGE_HIGHLIGHT = "LeftInnerArrowHighlight.bmp";
        internal static string DEF_RIGHT_INNER_TARGET_IMAGE_HIGHLIGHT = "RightInnerArrowHighlight.bmp";
        internal static string DEF_TAB_INNER_TARGET_IMAGE_HIGHLIGHT = "TabInnerHighlight.bmp";
        /// <summary>
        /// The full background and the four document-target images are PNG files, unlike the bitmap
        /// names above.
        /// </summary>
        internal static string DEF_INNER_TAB_TARGET_IMAGE_NAME = "BackgroundFull16Gray.png";
        internal static string DEF_TOP_HORIZOTAL_TARGET_IMAGE = "TopInner16Gray.png";
        internal static string DEF_BOTTOM_HORIZONTAL_TARGET_IMAGE = "BottomInner16Gray.png";
        internal static string DEF_LEFT_VERTICAL_TARGET_IMAGE = "LeftInner16Gray.png";
        internal static string DEF_RIGHT_VERTICAL_TARGET_IMAGE = "RightInner16Gray.png";


        
          /// <summary>
          /// Indexes into the drag images. Inactive slots run 0 to 9 and active slots run 10 to 18,
          /// so each active arrow slot is its inactive slot plus 10, the tab's is 14 and the inner
          /// cross has none. These values must match the order in which the images are loaded.
          /// </summary>
          internal static int DEF_LEFT_INACTIVE_TARGET=0;
          internal static int DEF_TOP_INACTIVE_TARGET=1;
          internal static int DEF_RIGHT_INACTIVE_TARGET=2;
          internal static int DEF_BOTTOM_INACTIVE_TARGET=3;
          /// <summary>
          /// The inactive tab slot follows the inner cross at 4 and the inner arrows at 5 to 8;
          /// slots 4 to 9 line up with the numbers the Colorful inner drag control passes to
          /// GetImage for its cross, arrows and tab.
          /// </summary>
          internal static int DEF_INACTIVE_TAB = 9;
          internal static int DEF_INNER_TARGET=4;
          internal static int DEF_LEFT_INNER_INACTIVE_TARGET=5;
        internal static int DEF_TOP_INNER_INACTIVE_TARGET=6; 
        internal static int DEF_RIGHT_INNER_INACTIVE_TARGET=7;
          internal static int DEF_BOTTOM_INNER_INACTIVE_TARGET=8;
          internal static int DEF_LEFT_ACTIVE_TARGET=10;
          internal static int DEF_TOP_ACTIVE_TARGET=11;
          internal static int DEF_RIGHT_ACTIVE_TARGET=12;
          internal static int DEF_BOTTOM_ACTIVE_TARGET=13;
          internal static int DEF_ACTIVE_TAB =14;
          internal static int DEF_LEFT_INNER_ACTIVE_TARGET=15;
          internal static int DEF_TOP_INNER_ACTIVE_TARGET=16;
          internal static int DEF_RIGHT_INNER_ACTIVE_TARGET=17;
         internal static int DEF_BOTTOM_INNER_ACTIVE_TARGET = 18;
    }
}
