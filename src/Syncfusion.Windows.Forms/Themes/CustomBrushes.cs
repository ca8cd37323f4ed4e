/*
 * Builds and keeps one shared set of GDI+ brushes, looked up by name, for themed drawing. Most are
 * texture brushes made from images that CustomImages.GetImage returns; a few are solid brushes
 * made from CustomColorTable colors or plain black. InitializeBrushes fills the static dictionary
 * behind BrushCollection, DisposeBrushes disposes the brushes and empties it, and
 * ReInitializeBrushes runs those two in that order. SyncfusionTheme.InvokeThemeChanged calls
 * ReInitializeBrushes before raising its event. The string fields of CustomBrushKeys are the
 * dictionary keys. Scrollbar images are added once as loaded and again after a rotate-and-flip,
 * under the keys ending in Horizontal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Themes
{
    /// <summary>
    /// All state lives in one static dictionary, so every caller shares the same brush objects, and
    /// a rebuild disposes brushes that other code may still hold.
    /// </summary>
    public static class CustomBrushes
    {
        // Now using names rather than indexes.
        private static Dictionary<string, Brush> brushCollection;
        /// <summary>
        /// Gets or sets the brush collection.
        /// </summary>
        /// <value>The brush collection.</value>
        public static Dictionary<string, Brush> BrushCollection
        {
            get
            {
                // Creates the dictionary on first read, so callers never get null, even before
                // InitializeBrushes runs or after the setter is given null; an empty dictionary
                // only means no brushes are built yet.
                if (brushCollection == null)
                    brushCollection = new Dictionary<string, Brush>();
                return brushCollection;
            }
            set
            {
                // Replacing the dictionary does not dispose the brushes in the old one. A later
                // InitializeBrushes adds into whatever dictionary is set here, and Dictionary.Add
                // throws ArgumentException if it already holds one of the keys.
                brushCollection = value;
            }
        }
        #region Methods


        static CustomBrushes()
        {
        }

        /// <summary>
        /// Syncfusions the theme_ theme changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        static void SyncfusionTheme_ThemeChanged(object sender, EventArgs e)
        {
            // Both arguments are ignored; the handler only rebuilds the brush set.
            ReInitializeBrushes();
        }

        /// <summary>
        /// Res the initialize brushes.
        /// </summary>
        public static void ReInitializeBrushes()
        {
            // Order matters: disposing first empties the dictionary, and without that step the Add
            // calls in InitializeBrushes would throw ArgumentException on the first key already
            // present.
            DisposeBrushes();
            // InitializeBrushes reads CustomImages and CustomColorTable again, so the rebuilt
            // brushes reflect whatever those return at this moment.
            InitializeBrushes();
        }

        #endregion


        public static void DisposeBrushes()
        {
            // Reads the field rather than the property, so a call made before any brush was built
            // does not create an empty dictionary just to find nothing in it; on null or an empty
            // collection the method returns without doing anything.
            if (brushCollection != null && brushCollection.Count > 0)
            {
                // Disposing a brush does not change the dictionary, so enumerating it here is
                // allowed; removing entries inside the loop would make the enumerator throw
                // InvalidOperationException, which is why the Clear comes after the loop.
                foreach (KeyValuePair<string, Brush> item in BrushCollection)
                {
                    // Only the brushes are disposed; the Image objects they were built from are
                    // not touched here. Any brush a caller fetched earlier is disposed by this
                    // loop as well, so such a caller has to look the brush up again after a
                    // rebuild.
                    if (item.Value != null)
                        item.Value.Dispose();
                }
                // Clearing keeps the same dictionary object, so code holding a reference to
                // BrushCollection sees it empty until InitializeBrushes refills it.
                brushCollection.Clear();
            }
        }

        /// <summary>
        /// Adds up to 66 entries: 61 texture brushes, each only when its image lookup returns
        /// non-null, and 5 solid brushes that are always added. A run that completes therefore
        /// leaves at least 5 entries. The keys must not already be present, or Dictionary.Add
        /// throws ArgumentException; that is why ReInitializeBrushes calls DisposeBrushes first. If
        /// anything throws partway through, the entries added before the failure stay in the
        /// collection.
        /// </summary>
        public static void InitializeBrushes()
        {
            // One variable is reused for every lookup; each block reassigns it before testing it,
            // so an image from a previous block is never wrapped again.
            Image image = null;

            // 0 - Arrow background normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowBackgroundNormal);
            // When an image is missing, its key is simply absent: reading that key with the
            // dictionary indexer then throws KeyNotFoundException, while TryGetValue returns
            // false.
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowBackgroundNormal, new TextureBrush(image));
            
            // 1 - Arrow background highlighted
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowBackgroundHighlight);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowBackgroundHighlight, new TextureBrush(image));

            // 2 - Arrow background pressed
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowBackgroundSelected);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowBackgroundPressed, new TextureBrush(image));
            
            // 3 - Arrow up normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowUpNormal);
            // The up and down arrow images each come in normal, highlight and selected states,
            // each added under its own brush key.
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowUpNormal, new TextureBrush(image));

            // 4 - Arrow up pressed
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowUpHighlight);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowUpHighlight, new TextureBrush(image));
            
            // 5 - Arrow up highlighted
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowUpSelected);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowUpSelected, new TextureBrush(image));
            
            // 6 - Arrow down Normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowDownNormal);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowDownNormal, new TextureBrush(image));
            
            // 7 - Arrow down pressed
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowDownHighlight);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowDownHighlight, new TextureBrush(image));
            
            // 8 - Arrow down hilighted
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowDownSelected);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushArrowDownSelected, new TextureBrush(image));
            
            // 9 - Thumb Background Fill - Normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundFillNormal);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundFillNormal, new TextureBrush(image));
            
            // 10 - Thumb Background Fill - Highlighted
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundFillHighlight);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundFillHighlight, new TextureBrush(image));
            
            // 11 - Thumb Background Fill - Selected
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundFillSelected);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundFillSelected, new TextureBrush(image));
            
            // 12 - Thumb up/left background Normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundTopNormal);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundTopNormal, new TextureBrush(image));
            
            // 13 - Thumb up/left background Highlight
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundTopHighlight);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundTopHighlight, new TextureBrush(image));
            
            // 14 - Thumb up/left background Selected
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundTopSelected);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundTopSelected, new TextureBrush(image));
            
            // 15 - Thumb down/right background normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundBottomNormal);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundBottomNormal, new TextureBrush(image));
            
            // 16 - Thumb down/left background highlight
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundBottomHighlight);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundBottomHighlight, new TextureBrush(image));
            
            // 17 - Thumb down/right background selected
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundBottomSelected);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundBottomSelected, new TextureBrush(image));
            
            // 18 - Background
            image = CustomImages.GetImage(ImageKeys.ScrollbarBackground);
            // This is the last vertical brush; from here on the same image keys are loaded again
            // for the horizontal set.
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarBackground, new TextureBrush(image));

            // -------------------------------------
            // Horizontal
            // -------------------------------------

            // the images are rotated for horizontal mode.

            // 0 - Arrow background normal
            image = null;
            // The horizontal set asks CustomImages for the same image keys again instead of
            // reusing the images above, and rotates each one before building its brush.
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowBackgroundNormal);
            if (image != null)
            {
                // RotateFlip changes the Image object in place and swaps width and height.
                // Rotate270FlipX maps source pixel (x, y) to (h-1-y, w-1-x): for a source 5 wide
                // and 16 high, the result is 16 wide and 5 high, and the source's top-left pixel
                // (0,0) lands at (15,4), the new bottom-right corner.
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                // The brush is created after the rotation, so its texture uses the turned image.
                BrushCollection.Add(CustomBrushKeys.BrushArrowBackgroundNormalHorizontal, new TextureBrush(image));
            }

            // 1 - Arrow background highlighted
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowBackgroundHighlight);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushArrowBackgroundHighlightHorizontal, new TextureBrush(image));
                
            }

            // 2 - Arrow background pressed
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowBackgroundSelected);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushArrowBackgroundPressedHorizontal, new TextureBrush(image));
                
            }
            // 3 - Arrow up normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowUpNormal);
            // The arrow glyphs get the same Rotate270FlipX as the arrow backgrounds, so glyph and
            // background receive the identical pixel mapping.
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushArrowUpNormalHorizontal, new TextureBrush(image));
                
            }
            // 4 - Arrow up pressed
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowUpHighlight);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushArrowUpHighlightHorizontal, new TextureBrush(image));
                
            }
            // 5 - Arrow up highlighted
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowUpSelected);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushArrowUpSelectedHorizontal, new TextureBrush(image));
                
            }
            // 6 - Arrow down Normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowDownNormal);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushArrowDownNormalHorizontal, new TextureBrush(image));

            }
            // 7 - Arrow down pressed
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowDownHighlight);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushArrowDownHighlightHorizontal, new TextureBrush(image));
            }
            // 8 - Arrow down hilighted
            image = CustomImages.GetImage(ImageKeys.ScrollbarArrowDownSelected);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate270FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushArrowDownSelectedHorizontal, new TextureBrush(image));
            }

            // 9 - Thumb Background Fill - Normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundFillNormal);
            if (image != null)
            {
                // Thumb and background pieces use Rotate90FlipX instead, which maps (x, y) to (y,
                // x), a transpose: the top-left pixel stays at (0,0) and the source's left column
                // becomes the top row, so a source 8 wide and 20 high becomes 20 wide and 8 high.
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundFillNormalHorizontal, new TextureBrush(image));
            }
            // 10 - Thumb Background Fill - Highlighted
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundFillHighlight);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundFillHighlightHorizontal, new TextureBrush(image));
            }
            // 11 - Thumb Background Fill - Selected
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundFillSelected);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundFillSelectedHorizontal, new TextureBrush(image));
            }
            // 12 - Thumb left background Normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundTopNormal);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                // The source's Top image feeds the Left horizontal key, and further down the
                // Bottom image feeds the Right key; under the transpose, the source's top row
                // becomes the new left column.
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundLeftNormalHorizontal, new TextureBrush(image));
            }
            // 13 - Thumb left background Highlight
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundTopHighlight);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundLeftHighlightHorizontal, new TextureBrush(image));
            }
            // 14 - Thumb left background Selected
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundTopSelected);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundLeftSelectedHorizontal, new TextureBrush(image));
            }
            // 15 - Thumb right background normal
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundBottomNormal);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundRightNormalHorizontal, new TextureBrush(image));
            }
            // 16 - Thumb right background highlight
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundBottomHighlight);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundRightHighlightHorizontal, new TextureBrush(image));
            }
            // 17 - Thumb right background selected
            image = CustomImages.GetImage(ImageKeys.ScrollbarThumbBackgroundBottomSelected);
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarThumbBackgroundRightSelectedHorizontal, new TextureBrush(image));
            }
            // 18 - Background
            image = CustomImages.GetImage(ImageKeys.ScrollbarBackground);
            // The scrollbar background gets the same transpose as the thumb pieces, not the
            // arrows' mapping.
            if (image != null)
            {
                image.RotateFlip(RotateFlipType.Rotate90FlipX);
                BrushCollection.Add(CustomBrushKeys.BrushScrollbarBackgroundHorizontal, new TextureBrush(image));
            }

            // 19 - DockingManagerForm OfficeDropdown OuterFill - TabDockedPanelBackground
            image = CustomImages.GetImage(ImageKeys.TabDockedPanelBackground);
            // This image key is loaded again further down for BrushTabDockedPanelBackground. The
            // two keys get separate TextureBrush objects, so DisposeBrushes disposes each one
            // once.
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushRibbonMenuOfficeDropdownBackground, new TextureBrush(image));

            // Added 6 For new ribbon control
            image = CustomImages.GetImage(ImageKeys.MenuDropDownTextBackgroundNormal);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushMenuDropDownBackground, new TextureBrush(image));

            // need the color that matches the border color of a form.
            BrushCollection.Add(CustomBrushKeys.BrushFormBorderInner, new SolidBrush(CustomColorTable.FormBorderColor));
            // This outer border brush and the inner one just above are separate SolidBrush objects
            // of the same FormBorderColor. Both are added without any image check, so these keys
            // exist after every completed run. The color is read now, so a changed FormBorderColor
            // shows only after ReInitializeBrushes.
            BrushCollection.Add(CustomBrushKeys.BrushFormBorderOuter, new SolidBrush(CustomColorTable.FormBorderColor));

            // Colors for inactive forms
            BrushCollection.Add(CustomBrushKeys.BrushFormBorderInnerInactive, new SolidBrush(CustomColorTable.FormBorderInactiveColor));
            // The inactive border brushes follow the same rule with FormBorderInactiveColor and
            // are also added unconditionally.
            BrushCollection.Add(CustomBrushKeys.BrushFormBorderOuterInactive, new SolidBrush(CustomColorTable.FormBorderInactiveColor));

            // The mini button comes as a normal and a disabled brush, each present only if its
            // image exists.
            image = CustomImages.GetImage(ImageKeys.ButtonMini);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushButtonMini, new TextureBrush(image));

            image = CustomImages.GetImage(ImageKeys.ButtonMiniDisabled);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushButtonMiniDisabled, new TextureBrush(image));

            // The Left, Fill and Right images map to the Left, Middle and Right brush keys; image
            // key ButtonFill becomes brush key BrushButtonMiddle, so the names differ between the
            // two key sets.
            image = CustomImages.GetImage(ImageKeys.ButtonLeft);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushButtonLeft, new TextureBrush(image));

            image = CustomImages.GetImage(ImageKeys.ButtonFill);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushButtonMiddle, new TextureBrush(image));

            image = CustomImages.GetImage(ImageKeys.ButtonRight);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushButtonRight, new TextureBrush(image));

            // The disabled images follow the same left, fill-to-middle, right mapping.
            image = CustomImages.GetImage(ImageKeys.ButtonLeftDisabled);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushButtonLeftDisabled, new TextureBrush(image));

            image = CustomImages.GetImage(ImageKeys.ButtonFillDisabled);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushButtonMiddleDisabled, new TextureBrush(image));

            image = CustomImages.GetImage(ImageKeys.ButtonRightDisabled);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushButtonRightDisabled, new TextureBrush(image));

            // This is the fifth unconditional brush: a fixed black SolidBrush, not taken from
            // CustomColorTable, so it stays black whatever colors are loaded.
            BrushCollection.Add(CustomBrushKeys.BrushRibbonTabText, new SolidBrush(Color.Black));

            // The ribbon header and the tab panel brushes below use the one-argument TextureBrush
            // constructor, with no wrap mode given.
            image = CustomImages.GetImage(ImageKeys.RibbonHeader);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushRibbonHeader, new TextureBrush(image));

            image = CustomImages.GetImage(ImageKeys.TabMDIHeaderPanelBackground);

            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushTabMDIHeaderPanelBackground, new TextureBrush(image));

            image = CustomImages.GetImage(ImageKeys.TabMDIHeaderPanelTabBackgroundFill);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushTabMDIHeaderPanelTabBackgroundFill, new TextureBrush(image));
            image = CustomImages.GetImage(ImageKeys.TabDockedPanelTabBackgroundFill);

            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushTabDockedPanelTabBackgroundFill, new TextureBrush(image));

            // The side bar brushes pass WrapMode.Tile explicitly, which repeats the image
            // unchanged in both directions across the filled area.
            image = CustomImages.GetImage(ImageKeys.SideBarBottomImageLine);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushSideBarBottomImageLine, new TextureBrush(image, WrapMode.Tile));

            // The item header fill has a collapsed and an expanded variant, each with its own
            // image key and brush key.
            image = CustomImages.GetImage(ImageKeys.SideBarItemHeaderFill);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushSideBarItemHeaderFill, new TextureBrush(image, WrapMode.Tile));

            image = CustomImages.GetImage(ImageKeys.SideBarItemHeaderExpandedFill);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushSideBarItemHeaderExpandedFill, new TextureBrush(image, WrapMode.Tile));

            // TileFlipX mirrors every other tile horizontally, so neighbouring copies meet at
            // matching edges instead of the image's right edge butting against its own left edge.
            image = CustomImages.GetImage(ImageKeys.CommandBarBackground);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushCommandBarBackground, new TextureBrush(image, WrapMode.TileFlipX));

            // This is the second brush built from the TabDockedPanelBackground image, alongside
            // the office dropdown entry above.
            image = CustomImages.GetImage(ImageKeys.TabDockedPanelBackground);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushTabDockedPanelBackground, new TextureBrush(image));

            // The caption border brushes, inactive and active, also tile with TileFlipX.
            image = CustomImages.GetImage(ImageKeys.CaptionBorderUpInactive);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushCaptionBorderUpInactive, new TextureBrush(image, WrapMode.TileFlipX));

            image = CustomImages.GetImage(ImageKeys.CaptionBorderUpActive);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushCaptionBorderUpActive, new TextureBrush(image, WrapMode.TileFlipX));

            image = CustomImages.GetImage(ImageKeys.TabAutoHidePanelBackground);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushTabAutoHidePanelBackground, new TextureBrush(image));

            // This is the last entry: a key in CustomBrushKeys has a brush only if this method
            // adds one for it.
            image = CustomImages.GetImage(ImageKeys.GridHeaderBackgroundSelected);
            if (image != null)
                BrushCollection.Add(CustomBrushKeys.BrushGridHeaderBackgroundSelected, new TextureBrush(image));
        }
    }

    /// <summary>
    /// Holds the names used as dictionary keys in CustomBrushes. Each value is the same text as its
    /// field name and is matched by the dictionary's default case-sensitive ordinal string
    /// comparison. Because these are static readonly fields rather than const, they are read at run
    /// time and cannot be used as switch case labels or attribute arguments.
    /// </summary>
    public static class CustomBrushKeys
    {
        // 0 - Arrow background normal
        public static readonly string BrushArrowBackgroundNormal = "BrushArrowBackgroundNormal";

        // 1 - Arrow background highlighted
        public static readonly string BrushArrowBackgroundHighlight = "BrushArrowBackgroundHighlight";

        // 2 - Arrow background pressed
        public static readonly string BrushArrowBackgroundPressed = "BrushArrowBackgroundPressed";

        // 3 - Arrow up normal
        public static readonly string BrushArrowUpNormal = "BrushArrowUpNormal";

        // 4 - Arrow up pressed
        public static readonly string BrushArrowUpHighlight = "BrushArrowUpHighlight";

        // 5 - Arrow up highlighted
        public static readonly string BrushArrowUpSelected = "BrushArrowUpSelected";

        // 6 - Arrow down Normal
        public static readonly string BrushArrowDownNormal = "BrushArrowDownNormal";

        // 7 - Arrow down pressed
        public static readonly string BrushArrowDownHighlight = "BrushArrowDownHighlight";

        // 8 - Arrow down hilighted
        public static readonly string BrushArrowDownSelected = "BrushArrowDownSelected";

        // 9 - Thumb Background Fill - Normal
        public static readonly string BrushScrollbarBackground = "BrushScrollbarBackground";
        public static readonly string BrushScrollbarThumbBackgroundFillNormal = "BrushScrollbarThumbBackgroundFillNormal";

        // 10 - Thumb Background Fill - Highlighted
        public static readonly string BrushScrollbarThumbBackgroundFillHighlight = "BrushScrollbarThumbBackgroundFillHighlight";

        // 11 - Thumb Background Fill - Selected
        public static readonly string BrushScrollbarThumbBackgroundFillSelected = "BrushScrollbarThumbBackgroundFillSelected";

        // 12 - Thumb up/left background Normal
        public static readonly string BrushScrollbarThumbBackgroundTopNormal = "BrushScrollbarThumbBackgroundTopNormal";

        // 13 - Thumb up/left background Highlight
        public static readonly string BrushScrollbarThumbBackgroundTopHighlight = "BrushScrollbarThumbBackgroundTopHighlight";

        // 14 - Thumb up/left background Selected
        public static readonly string BrushScrollbarThumbBackgroundTopSelected = "BrushScrollbarThumbBackgroundTopSelected";

        // 15 - Thumb down/right background normal
        public static readonly string BrushScrollbarThumbBackgroundBottomNormal = "BrushScrollbarThumbBackgroundBottomNormal";

        // 16 - Thumb down/left background highlight
        public static readonly string BrushScrollbarThumbBackgroundBottomHighlight = "BrushScrollbarThumbBackgroundBottomHighlight";

        // 17 - Thumb down/right background selected
        public static readonly string BrushScrollbarThumbBackgroundBottomSelected = "BrushScrollbarThumbBackgroundBottomSelected";

        //Horizontal
        
        // 0 - Arrow background normal
        public static readonly string BrushArrowBackgroundNormalHorizontal = "BrushArrowBackgroundNormalHorizontal";

        // 1 - Arrow background highlighted
        public static readonly string BrushArrowBackgroundHighlightHorizontal = "BrushArrowBackgroundHighlightHorizontal";

        // 2 - Arrow background pressed
        public static readonly string BrushArrowBackgroundPressedHorizontal = "BrushArrowBackgroundPressedHorizontal";

        // 3 - Arrow up normal
        public static readonly string BrushArrowUpNormalHorizontal = "BrushArrowUpNormalHorizontal";

        // 4 - Arrow up pressed
        public static readonly string BrushArrowUpHighlightHorizontal = "BrushArrowUpHighlightHorizontal";

        // 5 - Arrow up highlighted
        public static readonly string BrushArrowUpSelectedHorizontal = "BrushArrowUpSelectedHorizontal";

        // 6 - Arrow down Normal
        public static readonly string BrushArrowDownNormalHorizontal = "BrushArrowDownNormalHorizontal";

        // 7 - Arrow down pressed
        public static readonly string BrushArrowDownHighlightHorizontal = "BrushArrowDownHighlightHorizontal";

        // 8 - Arrow down hilighted
        public static readonly string BrushArrowDownSelectedHorizontal = "BrushArrowDownSelectedHorizontal";

        // 9 - Background
        public static readonly string BrushScrollbarBackgroundHorizontal = "BrushScrollbarBackgroundHorizontal";

        // 10 - Thumb Background Fill - Normal
        public static readonly string BrushScrollbarThumbBackgroundFillNormalHorizontal = "BrushScrollbarThumbBackgroundFillNormalHorizontal";

        // 11 - Thumb Background Fill - Highlighted
        public static readonly string BrushScrollbarThumbBackgroundFillHighlightHorizontal = "BrushScrollbarThumbBackgroundFillHighlightHorizontal";

        // 12 - Thumb Background Fill - Selected
        public static readonly string BrushScrollbarThumbBackgroundFillSelectedHorizontal = "BrushScrollbarThumbBackgroundFillSelectedHorizontal";

        // 13 - Thumb left background Normal
        public static readonly string BrushScrollbarThumbBackgroundLeftNormalHorizontal = "BrushScrollbarThumbBackgroundLeftNormalHorizontal";

        // 14 - Thumb left background Highlight
        public static readonly string BrushScrollbarThumbBackgroundLeftHighlightHorizontal = "BrushScrollbarThumbBackgroundLeftHighlightHorizontal";

        // 15 - Thumb left background Selected
        public static readonly string BrushScrollbarThumbBackgroundLeftSelectedHorizontal = "BrushScrollbarThumbBackgroundLeftSelectedHorizontal";

        // 16 - Thumb right background normal
        public static readonly string BrushScrollbarThumbBackgroundRightNormalHorizontal = "BrushScrollbarThumbBackgroundRightNormalHorizontal";

        // 17 - Thumb right background highlight
        public static readonly string BrushScrollbarThumbBackgroundRightHighlightHorizontal = "BrushScrollbarThumbBackgroundRightHighlightHorizontal";

        // 18 - Thumb right background selected
        public static readonly string BrushScrollbarThumbBackgroundRightSelectedHorizontal = "BrushScrollbarThumbBackgroundRightSelectedHorizontal";

        // Added 6 For new ribbon control

        // 19 - DockingManagerForm OfficeDropdown OuterFill - TabDockedPanelBackground
        public static readonly string BrushRibbonMenuOfficeDropdownBackground = "BrushRibbonMenuOfficeDropdownBackground";
        public static readonly string BrushMenuDropDownBackground = "BrushMenuDropDownBackground";
        /// <summary>
        /// These two, the two inactive keys below and BrushRibbonTabText are the only keys whose
        /// brushes are always created.
        /// </summary>
        public static readonly string BrushFormBorderOuter = "BrushFormBorderOuter";
        public static readonly string BrushFormBorderInner = "BrushFormBorderInner";

        // Colors for inactive forms
        public static readonly string BrushFormBorderOuterInactive = "BrushFormBorderOuterInactive";
        public static readonly string BrushFormBorderInnerInactive = "BrushFormBorderInnerInactive";
        /// <summary>
        /// The caption border keys map to tile-flipped texture brushes rather than solid colors,
        /// unlike the form border keys above.
        /// </summary>
        public static readonly string BrushCaptionBorderUpInactive = "BrushCaptionBorderUpInactive";
        public static readonly string BrushCaptionBorderUpActive = "BrushCaptionBorderUpActive";

        public static readonly string BrushButtonMini = "BrushButtonMini";
        public static readonly string BrushButtonMiniDisabled = "BrushButtonMiniDisabled";

        /// <summary>
        /// Three-piece button: Middle is built from the ButtonFill image.
        /// </summary>
        public static readonly string BrushButtonLeft = "BrushButtonLeft";
        public static readonly string BrushButtonMiddle = "BrushButtonMiddle";
        public static readonly string BrushButtonRight = "BrushButtonRight";

        public static readonly string BrushButtonLeftDisabled = "BrushButtonLeftDisabled";
        public static readonly string BrushButtonMiddleDisabled = "BrushButtonMiddleDisabled";
        public static readonly string BrushButtonRightDisabled = "BrushButtonRightDisabled";

        /// <summary>
        /// Maps to a fixed black solid brush.
        /// </summary>
        public static readonly string BrushRibbonTabText = "BrushRibbonTabText";
        public static readonly string BrushRibbonHeader = "BrushRibbonHeader";

        public static readonly string BrushTabMDIHeaderPanelBackground = "BrushTabMDIHeaderPanelBackground";
        public static readonly string BrushTabMDIHeaderPanelTabBackgroundFill = "BrushTabMDIHeaderPanelTabBackgroundFill";
        public static readonly string BrushTabDockedPanelTabBackgroundFill = "BrushTabDockedPanelTabBackgroundFill";
        public static readonly string BrushTabDockedPanelBackground = "BrushTabDockedPanelBackground";
        public static readonly string BrushTabAutoHidePanelBackground = "BrushTabAutoHidePanelBackground";
        public static readonly string BrushSideBarBottomImageLine = "BrushSideBarBottomImageLine";
        public static readonly string BrushSideBarItemHeaderFill = "BrushSideBarItemHeaderFill";
        public static readonly string BrushSideBarItemHeaderExpandedFill = "BrushSideBarItemHeaderExpandedFill";
        public static readonly string BrushCommandBarBackground = "BrushCommandBarBackground";
        public static readonly string BrushGridHeaderBackgroundSelected = "BrushGridHeaderBackgroundSelected";
    }
}
