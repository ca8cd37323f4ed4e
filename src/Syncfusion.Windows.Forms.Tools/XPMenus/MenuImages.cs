using System;
using System.Drawing;

using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Themes;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// Stores the Popup Menu Images
    /// </summary>
    public struct MenuImages
    {       
        #region Static Fields
        /// <summary>
        /// Array of bitmaps holding the background images for MenuBar items
        /// </summary>
        public static Bitmap []BackgroundImages;

        /// <summary>
        /// Flag to identify whether the menu is initialized with images
        /// </summary>
        public static bool IsMenuImagesInitialized = false;
        /// <summary>
        /// Flag to identify whether the images are available
        /// </summary>
        public static bool IsMenuBackgroundImagesAvailable = false;

        #endregion

        #region Internal Implementation
        /// <summary>
        /// BackgroundImages uses the same indexes, in the order left, fill, right.
        /// </summary>
        public static string[] imageKeys = new string[]{
                                                            ImageKeys.MenuBarsHeaderTextBackgroundHighlightedLeft, // Left
                                                            ImageKeys.MenuBarsHeaderTextBackgroundHighlightedFill,
                                                            ImageKeys.MenuBarsHeaderTextBackgroundHighlightedRight,
                                                    };
        #region Images Availabe
        /// <summary>
        /// Loads the images and checks whether all the images are retrieved successfully
        /// </summary>
        public static void IsImagesAvailable()
        {
            Bitmap image=null;

            // The array is rebuilt on every call. A key that yields no image leaves its slot null.
            BackgroundImages = new Bitmap[imageKeys.Length];
            IsMenuBackgroundImagesAvailable = true;
            for (int j = 0; j < imageKeys.Length; j++)
            {
                image = Syncfusion.Windows.Forms.Themes.CustomImages.GetImage(imageKeys[j]);
                if (image != null)
                    BackgroundImages[j] = image;
            }

            for (int j = 0; j < BackgroundImages.Length; j++)
            {
                // A missing image or a 1x1 image marks the set as unavailable.
                if (BackgroundImages[j] == null || BackgroundImages[j].Size ==new Size ( 1,1))
                    IsMenuBackgroundImagesAvailable = false;
            }

            // IsMenuImagesInitialized is only ever set to true here; a later failed call does not
            // clear it.
            if (IsMenuBackgroundImagesAvailable)
                IsMenuImagesInitialized = true;
        }
        #endregion

        #endregion
    }
}
