/*
 * Checks whether the current theme supplies all six side bar header images, three normal and three
 * expanded, and stores them in BackgroundImages. IsImagesAvailable rebuilds that array on each
 * call. It sets IsMenuBackgroundImagesAvailable only when every slot holds an image whose size is
 * not exactly 1 by 1 pixels. IsMenuImagesInitialized is set once a check passes and is never
 * cleared here.
 */
#pragma warning disable 0809
#pragma warning disable 1591

namespace Syncfusion.Windows.Forms.Tools
{
    public struct MenuImages
    {
        public static bool IsMenuImagesInitialized = false;
        public static bool IsMenuBackgroundImagesAvailable = false;
        public static bool ShowCollapseButton = false;
        public static string[] imageKeys = {   
                                                Syncfusion.Windows.Forms.Themes.ImageKeys.SideBarItemHeaderLeft,
                                                Syncfusion.Windows.Forms.Themes.ImageKeys.SideBarItemHeaderFill,
                                                Syncfusion.Windows.Forms.Themes.ImageKeys.SideBarItemHeaderRight,
                                                Syncfusion.Windows.Forms.Themes.ImageKeys.SideBarItemHeaderExpandedLeft,
                                                Syncfusion.Windows.Forms.Themes.ImageKeys.SideBarItemHeaderExpandedFill,
                                                Syncfusion.Windows.Forms.Themes.ImageKeys.SideBarItemHeaderExpandedRight
                                            };
        public static System.Drawing.Bitmap[] BackgroundImages;
        public static void IsImagesAvailable()
        {
            System.Drawing.Bitmap bitmap;
            BackgroundImages = new System.Drawing.Bitmap[imageKeys.Length];
            // Starts true and is cleared by the second loop if any slot fails.
            IsMenuBackgroundImagesAvailable = true;

            for (int i = 0; i < imageKeys.Length; i++)
            {
                bitmap = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(imageKeys[i]);
                // A missing image leaves its slot null, which the next loop counts as unavailable.
                if (bitmap != null)
                    BackgroundImages[i] = bitmap; 
            }
            for (int j = 0; j < BackgroundImages.Length; j++)
            {
                // A 1 by 1 bitmap is treated the same as a missing one.
                if (BackgroundImages[j] == null || BackgroundImages[j].Size == new System.Drawing.Size(1, 1))
                    IsMenuBackgroundImagesAvailable = false;
            }
            // A failed call does not reset the flag, so it stays true after any earlier success.
            if (IsMenuBackgroundImagesAvailable)
                IsMenuImagesInitialized = true;
        }
    }
}
#pragma warning restore 0809
#pragma warning restore 1591
