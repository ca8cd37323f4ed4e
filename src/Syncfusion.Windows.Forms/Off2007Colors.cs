/*
 * Holds a fixed palette of colors as public static members of one class, with no logic beyond the
 * property getters. Three properties each return a twelve-entry gradient array built from literals
 * on every read. The remaining fields are single colors, grouped by a blue, black or silver scheme
 * and by normal, hover, clicked and checkbox states. The fields are plain mutable statics set by
 * their initializers when the type is first initialized, so assigning to any of them changes the
 * value every later reader in the process sees. The arrays and the fields hold separate literals:
 * of all the fields, only TopFirstBlue, TopLastBlue, BottomFirstBlue and BottomLastBlue equal
 * array entries, and editing one side never updates the other.
 */
namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Off2007 Colors
    /// </summary>
    public class Off2007Colors
    {
        /// <summary>
        /// NormalBlue
        /// </summary>
        public static System.Drawing.Color[] NormalBlue
        {
            // Each read allocates and fills a fresh array. A caller may therefore change or keep
            // the returned array without affecting any other caller, but every access costs a new
            // allocation of twelve colors. Store the result in a local variable when the same
            // gradient is read several times in a row.
            get
            {
                // The twelve entries form two runs of six. Indexes 0 to 5 move from the lightest
                // blue, (240,247,255), toward (206,226,254). Indexes 6 to 11 restart darker at
                // (178,208,252) and climb back to (199,222,253). These four endpoints are the same
                // literals as TopFirstBlue, TopLastBlue, BottomFirstBlue and BottomLastBlue, so a
                // change to either the array or those fields must be repeated by hand in the other
                // to keep them matching. FromArgb with three arguments gives an opaque color with
                // alpha 255.
                System.Drawing.Color[] gradient = {System.Drawing.Color.FromArgb(240, 247, 255), 
                                                   System.Drawing.Color.FromArgb(233, 243, 255),
                                                   System.Drawing.Color.FromArgb(226, 239, 255),
                                                   System.Drawing.Color.FromArgb(213, 230, 254),
                                                   System.Drawing.Color.FromArgb(213, 230, 254),
                                                   System.Drawing.Color.FromArgb(206, 226, 254),
                                                   System.Drawing.Color.FromArgb(178, 208, 252),
                                                   System.Drawing.Color.FromArgb(182, 211, 252),
                                                   System.Drawing.Color.FromArgb(186, 214, 252),
                                                   System.Drawing.Color.FromArgb(191, 216, 253),
                                                   System.Drawing.Color.FromArgb(195, 219, 253),
                                                   System.Drawing.Color.FromArgb(199, 222, 253)};
                // Length is always 12, so valid indexes run from 0 to 11, and the break between
                // the two runs falls between index 5 and index 6. Reading index 12 or higher
                // throws IndexOutOfRangeException.
                return gradient;
            }
        }

        /// <summary>
        /// MouseHOverColor
        /// </summary>
        public static System.Drawing.Color[] MouseHOverColor
        {
            // Builds a new array on each read, as NormalBlue does, so the returned colors belong
            // to the caller alone and writes to them stay local.
            get
            {
                // Follows the same two-run shape as NormalBlue, in warm tones. In the first six
                // entries red stays at 255, blue falls by 12 per step (228, 216, 204, 192, 180,
                // 168) and green falls by about 4 per step. Index 6 then drops to (255,215,103),
                // and the second run rises again, with blue going 103, 114, 125, 137, 148, 159.
                // None of these literals equals any of the TopFirstHoverColor to
                // BottomLastHoverColor fields, so the array and those fields must each be edited
                // on their own.
                System.Drawing.Color[] gradient = {System.Drawing.Color.FromArgb(255, 254, 228), 
                                                   System.Drawing.Color.FromArgb(255, 250, 216),
                                                   System.Drawing.Color.FromArgb(255, 246, 204),
                                                   System.Drawing.Color.FromArgb(255, 241, 192),
                                                   System.Drawing.Color.FromArgb(255, 237, 180),
                                                   System.Drawing.Color.FromArgb(255, 233, 168),
                                                   System.Drawing.Color.FromArgb(255, 215, 103),
                                                   System.Drawing.Color.FromArgb(255, 218, 114),
                                                   System.Drawing.Color.FromArgb(255, 221, 125),
                                                   System.Drawing.Color.FromArgb(255, 224, 137),
                                                   System.Drawing.Color.FromArgb(255, 227, 148),
                                                   System.Drawing.Color.FromArgb(255, 230, 159)};
                // Returns the same twelve-entry layout as the other two gradient properties, so
                // index positions carry the same two-run meaning across all three arrays.
                return gradient;
            }
        }

        /// <summary>
        /// MouseDownColor
        /// </summary>
        public static System.Drawing.Color[] MouseDownColor
        {
            // Allocates a fresh twelve-color array on every access, in the same way as the other
            // two gradient properties, so repeated reads never share an instance.
            get
            {
                // This array again holds two runs of six. The first run keeps red at 255 while
                // green steps 189, 186, 183, 179, 176, 173 and blue steps 105, 97, 90, 82, 75, 67,
                // darkening toward orange. The second run restarts at (251,140,60) and lightens
                // back: green rises by 9 or 10 per step to 187, and blue by 8 or 9 per step to
                // 103. The clicked-state fields, such as TopFirstClickedColor and
                // BottomLastClickedColor, use different literals, so none of these values comes
                // from them.
                System.Drawing.Color[] gradient = {System.Drawing.Color.FromArgb(255, 189, 105), 
                                                   System.Drawing.Color.FromArgb(255, 186, 97),
                                                   System.Drawing.Color.FromArgb(255, 183, 90),
                                                   System.Drawing.Color.FromArgb(255, 179, 82),
                                                   System.Drawing.Color.FromArgb(255, 176, 75),
                                                   System.Drawing.Color.FromArgb(255, 173, 67),
                                                   System.Drawing.Color.FromArgb(251, 140, 60),
                                                   System.Drawing.Color.FromArgb(252, 149, 69),
                                                   System.Drawing.Color.FromArgb(253, 159, 77),
                                                   System.Drawing.Color.FromArgb(253, 168, 86),
                                                   System.Drawing.Color.FromArgb(254, 178, 94),
                                                   System.Drawing.Color.FromArgb(255, 187, 103)};
                // The caller receives its own array. Writing to one of its elements changes
                // neither later reads of MouseDownColor nor any of the static color fields
                // declared after it.
                return gradient;
            }
        }

        #region Diclaration
        /// <summary>
        /// TopFirstBlue
        /// </summary>
        public static System.Drawing.Color TopFirstBlue = System.Drawing.Color.FromArgb(240, 247, 255);
        /// <summary>
        /// TopLastBlue
        /// </summary>
        public static System.Drawing.Color TopLastBlue = System.Drawing.Color.FromArgb(206, 226, 254);
        /// <summary>
        /// BottomFirstBlue
        /// </summary>
        public static System.Drawing.Color BottomFirstBlue = System.Drawing.Color.FromArgb(178, 208, 252);
        /// <summary>
        /// BottomLastBlue
        /// </summary>
        public static System.Drawing.Color BottomLastBlue = System.Drawing.Color.FromArgb(199, 222, 253);
        /// <summary>
        /// BottomLineBlue
        /// </summary>
        public static System.Drawing.Color BottomLineBlue = System.Drawing.Color.FromArgb(227, 237, 251);
        /// <summary>
        /// BorderBlue
        /// </summary>
        public static System.Drawing.Color BorderBlue = System.Drawing.Color.FromArgb(154, 184, 223);

        /// <summary>
        /// TopFirstBlack
        /// </summary>
        public static System.Drawing.Color TopFirstBlack = System.Drawing.Color.FromArgb(237, 241, 253);
        /// <summary>
        /// TopLastBlack
        /// </summary>
        public static System.Drawing.Color TopLastBlack = System.Drawing.Color.FromArgb(220, 222, 236);
        /// <summary>
        /// BottomFirstBlack
        /// </summary>
        public static System.Drawing.Color BottomFirstBlack = System.Drawing.Color.FromArgb(198, 199, 214);
        /// <summary>
        /// BottomLastBlack
        /// </summary>
        public static System.Drawing.Color BottomLastBlack = System.Drawing.Color.FromArgb(217, 220, 233);
        /// <summary>
        /// BottomLineBlack
        /// </summary>
        public static System.Drawing.Color BottomLineBlack = System.Drawing.Color.FromArgb(239, 242, 246);
        /// <summary>
        /// BorderBlack
        /// </summary>
        public static System.Drawing.Color BorderBlack = System.Drawing.Color.FromArgb(107, 113, 115);

        /// <summary>
        /// TopFirstSilver
        /// </summary>
        public static System.Drawing.Color TopFirstSilver = System.Drawing.Color.FromArgb(253, 249, 253);
        /// <summary>
        /// TopLastSilver
        /// </summary>
        public static System.Drawing.Color TopLastSilver = System.Drawing.Color.FromArgb(232, 230, 236);
        /// <summary>
        /// BottomFirstSilver
        /// </summary>
        public static System.Drawing.Color BottomFirstSilver = System.Drawing.Color.FromArgb(206, 207, 214);
        /// <summary>
        /// BottomLastSilver
        /// </summary>
        public static System.Drawing.Color BottomLastSilver = System.Drawing.Color.FromArgb(229, 228, 233);
        /// <summary>
        /// BottomLineSilverS
        /// </summary>
        public static System.Drawing.Color BottomLineSilver = System.Drawing.Color.FromArgb(239, 242, 246);
        /// <summary>
        /// BorderSilver
        /// </summary>
        public static System.Drawing.Color BorderSilver = System.Drawing.Color.FromArgb(74, 81, 90);

        /// <summary>
        /// TopFirstHoverColor
        /// </summary>
        public static System.Drawing.Color TopFirstHoverColor = System.Drawing.Color.FromArgb(254, 252, 226);
        /// <summary>
        /// TopLastHoverColor
        /// </summary>
        public static System.Drawing.Color TopLastHoverColor = System.Drawing.Color.FromArgb(254, 232, 150);
        /// <summary>
        /// BottomFirstHoverColor
        /// </summary>
        public static System.Drawing.Color BottomFirstHoverColor = System.Drawing.Color.FromArgb(254, 217, 117);
        /// <summary>
        /// BottomLastHoverColor
        /// </summary>
        public static System.Drawing.Color BottomLastHoverColor = System.Drawing.Color.FromArgb(254, 231, 165);
        /// <summary>
        /// BottomLineHoverColor
        /// </summary>
        public static System.Drawing.Color BottomLineHoverColor = System.Drawing.Color.FromArgb(254, 252, 243);
        /// <summary>
        /// BorderHover
        /// </summary>
        public static System.Drawing.Color BorderHover = System.Drawing.Color.FromArgb(219, 206, 153);

        /// <summary>
        /// TopFirstClickedColor
        /// </summary>
        public static System.Drawing.Color TopFirstClickedColor = System.Drawing.Color.FromArgb(234, 224, 191);
        /// <summary>
        /// TopLastClickedColor
        /// </summary>
        public static System.Drawing.Color TopLastClickedColor = System.Drawing.Color.FromArgb(239, 189, 119);
        /// <summary>
        /// BottomFirstClickedColor
        /// </summary>
        public static System.Drawing.Color BottomFirstClickedColor = System.Drawing.Color.FromArgb(255, 168, 56);
        /// <summary>
        /// BottomLastClickedColor
        /// </summary>
        public static System.Drawing.Color BottomLastClickedColor = System.Drawing.Color.FromArgb(255, 212, 86);
        /// <summary>
        /// BottomLineClickedColor
        /// </summary>
        public static System.Drawing.Color BottomLineClickedColor = System.Drawing.Color.FromArgb(255, 230, 148);
        /// <summary>
        /// BorderClicked
        /// </summary>
        public static System.Drawing.Color BorderClicked = System.Drawing.Color.FromArgb(172, 160, 111);
    
        /// <summary>
        /// CheckBoxOuterBorderBlueNormal
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderBlueNormal = System.Drawing.Color.FromArgb(171, 193, 222);
        /// <summary>
        /// CheckBoxOuterBorderBlackNormal
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderBlackNormal = System.Drawing.Color.FromArgb(132, 132, 132);
        /// <summary>
        /// CheckBoxOuterBorderSilverNormal
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderSilverNormal = System.Drawing.Color.FromArgb(155, 157, 160);
        /// <summary>
        /// CheckBoxOuterBorderBlueInactive
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderBlueInactive = System.Drawing.Color.FromArgb(173, 178, 181);
        /// <summary>
        /// CheckBoxOuterBorderBlackInactive
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderBlackInactive = System.Drawing.Color.FromArgb(173, 178, 181);
        /// <summary>
        /// CheckBoxOuterBorderSilverInactive
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderSilverInactive = System.Drawing.Color.FromArgb(214, 219, 222);
        /// <summary>
        /// CheckBoxInnerBorderNormal
        /// </summary>
        public static System.Drawing.Color CheckBoxInnerBorderNormal = System.Drawing.Color.FromArgb(162, 172, 185);
        /// <summary>
        /// CheckBoxInnerBorderInactive
        /// </summary>
        public static System.Drawing.Color CheckBoxInnerBorderInactive = System.Drawing.Color.FromArgb(207, 199, 207);
        /// <summary>
        /// CheckBoxFillNormal
        /// </summary>
        public static System.Drawing.Color CheckBoxFillNormal = System.Drawing.Color.FromArgb(202, 207, 213);
        /// <summary>
        /// CheckBoxFillInactive
        /// </summary>
        public static System.Drawing.Color CheckBoxFillInactive = System.Drawing.Color.FromArgb(239, 243, 247);

        /// <summary>
        /// CheckBoxOuterBorderColorHot
        /// </summary>
        public static System.Drawing.Color CheckBoxOuterBorderColorHot = System.Drawing.Color.FromArgb(85, 119, 163);
        /// <summary>
        /// CheckBoxInnerBorderColorHot
        /// </summary>
        public static System.Drawing.Color CheckBoxInnerBorderColorHot = System.Drawing.Color.FromArgb(250, 213, 122);
        /// <summary>
        /// CheckBoxFillColorHot
        /// </summary>
        public static System.Drawing.Color CheckBoxFillColorHot = System.Drawing.Color.FromArgb(252, 231, 175);

        /// <summary>
        /// CheckBoxPushedBorderColor
        /// </summary>
        public static System.Drawing.Color CheckBoxPushedBorderColor = System.Drawing.Color.FromArgb(242, 137, 28);
        /// <summary>
        /// CheckBoxPushedFillColor
        /// </summary>
        public static System.Drawing.Color CheckBoxPushedFillColor = System.Drawing.Color.FromArgb(255, 208, 103);

        /// <summary>
        /// CheckbBox ColorColor
        /// </summary>
        public static System.Drawing.Color checkColor = System.Drawing.Color.FromArgb(68, 101, 145); 
        #endregion Diclaration
    }
}
