/*
 * Holds one process-wide set of Office 2007 drawing colors in 34 static Color fields, each read
 * and written through a matching static property. The static constructor first sets every field to
 * Color.Empty and then calls UpdateMenuColors with the Blue theme. As a result, the menu, bar
 * item, drop-down and combo button colors start with the Blue palette, while the panel, border,
 * tab item, inner border and the two AH panel colors stay Empty until a caller sets them. Each
 * later UpdateMenuColors call overwrites the theme-driven fields in place. UseThemedColors does
 * not touch the fields; it only queries XPThemes.
 */
using System.Drawing;
using System.Xml.Serialization;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// The class has no instance fields or instance members, so every reader shares the same
    /// colors, and a change made through any property is seen everywhere at once.
    /// </summary>
    public class Office2007OutlookColors
    {
        /// <summary>
        /// Nothing in this class assigns these four fields except the static constructor, which
        /// sets them to Color.Empty. They stay Empty until a caller uses the matching property, and
        /// UpdateMenuColors never resets them.
        /// </summary>
        static Color m_panelColor;
        static Color m_borderColor;
        static Color m_tabItemColor;
		static Color m_innerBorderColor;
        /// <summary>
        /// Like the four fields above, these two are only initialised to Empty and are never
        /// touched by UpdateMenuColors.
        /// </summary>
        static Color m_leftAHPanelColor;
        static Color m_rightAHPanelColor;
		/// <summary>
		/// This field and the menu fields below it are overwritten by each UpdateMenuColors call
		/// with values chosen by the theme branch. Any value stored through a property lasts only
		/// until the next call.
		/// </summary>
		static Color m_MenuSelectedItemColor;
		static Color m_MenuSelectedItemBorderColor;
		static Color m_MenuBorderColor;
		static Color m_MenuSeparatorColor;
		static Color m_MenuColumnStyleColor;
		static Color m_MenuCheckMarkColor;
		static Color m_MenuSelectedCheckMarkColor;
		static Color m_MenuCheckMarkBorderColor;
		static Color m_MenuSelectedCheckMarkBorderColor;
		static Color m_MenuBackground;
		/// <summary>
		/// The nine BarItem fields get the same fixed RGB values whatever theme is passed, because
		/// UpdateMenuColors assigns them before it branches.
		/// </summary>
		static Color m_BarItemHighlightBorderColor;
		static Color m_BarItemPressBorderColor;
		static Color m_BarItemCheckBorderColor;
		static Color m_BarItemHighlightLightColor;
		static Color m_BarItemHighlightDarkColor;
		static Color m_BarItemPressLightColor;
		static Color m_BarItemPressDarkColor;
		static Color m_BarItemCheckLightColor;
		static Color m_BarItemCheckDarkColor;
		/// <summary>
		/// The dDBarItem fields and the DropDown and ComboButton fields after them are also
		/// rewritten per theme by UpdateMenuColors.
		/// </summary>
		static Color m_dDBarItemBorderColor;
		static Color m_dDBarItemLightColor;
		static Color m_dDBarItemDarkColor;
		static Color m_DropDownHighlightLightColor;
		static Color m_DropDownHighlightDarkColor;
		static Color m_DropDownPressedLightColor;
		static Color m_DropDownPressedDarkColor;
		static Color m_ComboButtonLightColor;
		static Color m_ComboButtonDarkColor;

        /// <summary>
        /// Recomputed on every read from XPThemes; nothing is cached here and none of the color
        /// fields are changed by it.
        /// </summary>
        public static bool UseThemedColors
        {
            get 
            {
                // Starts at false, so the result is true only when every check below passes.
                bool UseThemedColors = false;
                // All three conditions must hold: a themed OS, an active visual theme, and themed
                // rendering for the application. If any one fails, for example a themed OS with
                // themes switched off for the application, the result stays false whichever color
                // scheme is on.
                if (XPThemes.IsThemedOS && XPThemes.IsThemeActive && XPThemes.IsAppThemed)
                {
                    // Only the default blue, olive green and silver schemes qualify. Any other
                    // active scheme leaves the result false even when the three checks above
                    // passed.
                    if (XPThemes.IsDefaultBlueThemeOn || XPThemes.IsOliveGreenThemeOn || XPThemes.IsSilverThemeOn)
                        UseThemedColors = true;
                }
                return UseThemedColors;
            }
        }

        public static Color RightAHPanelColor
        {
            // Returns Color.Empty unless a caller has assigned a value, since neither the static
            // constructor nor UpdateMenuColors gives this field a real color.
            get { return Office2007OutlookColors.m_rightAHPanelColor; }
            // The inequality test only skips a redundant write. No event or repaint is raised
            // either way, so the setter ends up as a plain assignment. The other color setters
            // below follow the same pattern.
            set { if (Office2007OutlookColors.m_rightAHPanelColor != value) Office2007OutlookColors.m_rightAHPanelColor = value; }
        }
        public static Color LeftAHPanelColor
        {
            get { return Office2007OutlookColors.m_leftAHPanelColor; }
            set { if (Office2007OutlookColors.m_leftAHPanelColor != value) Office2007OutlookColors.m_leftAHPanelColor = value; }
        }
        public static Color PanelColor
        {
            // Empty by default, so readers must handle Color.Empty until a caller sets a panel
            // color.
            get { return Office2007OutlookColors.m_panelColor; }
            set { if (Office2007OutlookColors.m_panelColor != value) Office2007OutlookColors.m_panelColor = value; }
        }
        public static Color BorderColor
        {
            get { return Office2007OutlookColors.m_borderColor; }
            set { if (Office2007OutlookColors.m_borderColor != value) Office2007OutlookColors.m_borderColor = value; }
        }
        public static Color InnerBorderColor
        {
			get { return Office2007OutlookColors.m_innerBorderColor; }
			set { if (Office2007OutlookColors.m_innerBorderColor != value) Office2007OutlookColors.m_innerBorderColor = value; }
        }
        public static Color TabItemColor
        {
            get { return Office2007OutlookColors.m_tabItemColor; }
            set { if (Office2007OutlookColors.m_tabItemColor != value) Office2007OutlookColors.m_tabItemColor = value; }
        }

		public static Color DDBarItemBorderColor
		{
			// Holds whatever the most recent UpdateMenuColors call chose, or a later value set
			// here, whichever came last.
			get { return Office2007OutlookColors.m_dDBarItemBorderColor; }
            set { if (Office2007OutlookColors.m_dDBarItemBorderColor != value) Office2007OutlookColors.m_dDBarItemBorderColor = value; }
		}

		public static Color DDBarItemLightColor
		{
			get { return Office2007OutlookColors.m_dDBarItemLightColor; }
            set { if (Office2007OutlookColors.m_dDBarItemLightColor != value) Office2007OutlookColors.m_dDBarItemLightColor = value; }
		}

		public static Color DDBarItemDarkColor
		{
			get { return Office2007OutlookColors.m_dDBarItemDarkColor; }
            set { if (Office2007OutlookColors.m_dDBarItemDarkColor != value) Office2007OutlookColors.m_dDBarItemDarkColor = value; }
		}

		public static Color MenuBorderColor
		{
			// Rewritten per theme by UpdateMenuColors: (101,147,207) for Blue and other
			// non-Silver, non-Black values, (124,124,148) for Silver and (145,153,164) for Black.
			get { return Office2007OutlookColors.m_MenuBorderColor; }
            set { if (Office2007OutlookColors.m_MenuBorderColor != value) Office2007OutlookColors.m_MenuBorderColor = value; }
		}

		public static Color MenuSeparatorColor
		{
			get { return Office2007OutlookColors.m_MenuSeparatorColor; }
            set { if (Office2007OutlookColors.m_MenuSeparatorColor != value) Office2007OutlookColors.m_MenuSeparatorColor = value; }
		}

		public static Color MenuSelectedItemBorderColor
		{
			get { return Office2007OutlookColors.m_MenuSelectedItemBorderColor; }
            set { if (Office2007OutlookColors.m_MenuSelectedItemBorderColor != value) Office2007OutlookColors.m_MenuSelectedItemBorderColor = value; }
		}

		public static Color MenuSelectedItemColor
		{
			get { return Office2007OutlookColors.m_MenuSelectedItemColor; }
            set { if (Office2007OutlookColors.m_MenuSelectedItemColor != value) Office2007OutlookColors.m_MenuSelectedItemColor = value; }
		}

		public static Color MenuColumnStyleColor
		{
			get { return Office2007OutlookColors.m_MenuColumnStyleColor; }
            set { if (Office2007OutlookColors.m_MenuColumnStyleColor != value) Office2007OutlookColors.m_MenuColumnStyleColor = value; }
		}
		public static Color MenuCheckMarkColor
		{
			get { return Office2007OutlookColors.m_MenuCheckMarkColor; }
            set { if (Office2007OutlookColors.m_MenuCheckMarkColor != value) Office2007OutlookColors.m_MenuCheckMarkColor = value; }
		}
		public static Color MenuSelectedCheckMarkColor
		{
			get { return Office2007OutlookColors.m_MenuSelectedCheckMarkColor; }
            set { if (Office2007OutlookColors.m_MenuSelectedCheckMarkColor != value) Office2007OutlookColors.m_MenuSelectedCheckMarkColor = value; }
		}
		public static Color MenuCheckMarkBorderColor
		{
			get { return Office2007OutlookColors.m_MenuCheckMarkBorderColor; }
            set { if (Office2007OutlookColors.m_MenuCheckMarkBorderColor != value) Office2007OutlookColors.m_MenuCheckMarkBorderColor = value; }
		}
		public static Color MenuSelectedCheckMarkBorderColor
		{
			get { return Office2007OutlookColors.m_MenuSelectedCheckMarkBorderColor; }
            set { if (Office2007OutlookColors.m_MenuSelectedCheckMarkBorderColor != value) Office2007OutlookColors.m_MenuSelectedCheckMarkBorderColor = value; }
		}
		public static Color MenuBackground
		{
			get { return Office2007OutlookColors.m_MenuBackground; }
            set { if (Office2007OutlookColors.m_MenuBackground != value) Office2007OutlookColors.m_MenuBackground = value; }
		}
		public static Color BarItemHighlightBorderColor
		{
			// This value and the other BarItem values do not depend on the theme, so setting one
			// here keeps effect across theme changes only until UpdateMenuColors runs again, which
			// reassigns it.
			get { return Office2007OutlookColors.m_BarItemHighlightBorderColor; }
            set { if (Office2007OutlookColors.m_BarItemHighlightBorderColor != value) Office2007OutlookColors.m_BarItemHighlightBorderColor = value; }
		}
		public static Color BarItemPressBorderColor
		{
			get { return Office2007OutlookColors.m_BarItemPressBorderColor; }
            set { if (Office2007OutlookColors.m_BarItemPressBorderColor != value) Office2007OutlookColors.m_BarItemPressBorderColor = value; }
		}
		public static Color BarItemCheckBorderColor
		{
			get { return Office2007OutlookColors.m_BarItemCheckBorderColor; }
            set { if (Office2007OutlookColors.m_BarItemCheckBorderColor != value) Office2007OutlookColors.m_BarItemCheckBorderColor = value; }
		}
		public static Color BarItemCheckLightColor
		{
			get { return Office2007OutlookColors.m_BarItemCheckLightColor; }
            set { if (Office2007OutlookColors.m_BarItemCheckLightColor != value) Office2007OutlookColors.m_BarItemCheckLightColor = value; }
		}
		public static Color BarItemCheckDarkColor
		{
			get { return Office2007OutlookColors.m_BarItemCheckDarkColor; }
            set { if (Office2007OutlookColors.m_BarItemCheckDarkColor != value) Office2007OutlookColors.m_BarItemCheckDarkColor = value; }
		}
		public static Color BarItemHighlightLightColor
		{
			get { return Office2007OutlookColors.m_BarItemHighlightLightColor; }
            set { if (Office2007OutlookColors.m_BarItemHighlightLightColor != value) Office2007OutlookColors.m_BarItemHighlightLightColor = value; }
		}
		public static Color BarItemHighlightDarkColor
		{
			get { return Office2007OutlookColors.m_BarItemHighlightDarkColor; }
            set { if (Office2007OutlookColors.m_BarItemHighlightDarkColor != value) Office2007OutlookColors.m_BarItemHighlightDarkColor = value; }
		}
		public static Color BarItemPressLightColor
		{
			get { return Office2007OutlookColors.m_BarItemPressLightColor; }
            set { if (Office2007OutlookColors.m_BarItemPressLightColor != value) Office2007OutlookColors.m_BarItemPressLightColor = value; }
		}
		public static Color BarItemPressDarkColor
		{
			get { return Office2007OutlookColors.m_BarItemPressDarkColor; }
            set { if (Office2007OutlookColors.m_BarItemPressDarkColor != value) Office2007OutlookColors.m_BarItemPressDarkColor = value; }
		}
		public static Color DropDownHighlightLightColor
		{
			get { return Office2007OutlookColors.m_DropDownHighlightLightColor; }
            set { if (Office2007OutlookColors.m_DropDownHighlightLightColor != value) Office2007OutlookColors.m_DropDownHighlightLightColor = value; }
		}
		public static Color DropDownHighlightDarkColor
		{
			get { return Office2007OutlookColors.m_DropDownHighlightDarkColor; }
            set { if (Office2007OutlookColors.m_DropDownHighlightDarkColor != value) Office2007OutlookColors.m_DropDownHighlightDarkColor = value; }
		}
		public static Color DropDownPressedLightColor
		{
			get { return Office2007OutlookColors.m_DropDownPressedLightColor; }
            set { if (Office2007OutlookColors.m_DropDownPressedLightColor != value) Office2007OutlookColors.m_DropDownPressedLightColor = value; }
		}
		public static Color DropDownPressedDarkColor
		{
			get { return Office2007OutlookColors.m_DropDownPressedDarkColor; }
            set { if (Office2007OutlookColors.m_DropDownPressedDarkColor != value) Office2007OutlookColors.m_DropDownPressedDarkColor = value; }
		}
		public static Color ComboButtonLightColor
		{
			get { return Office2007OutlookColors.m_ComboButtonLightColor; }
            set { if (Office2007OutlookColors.m_ComboButtonLightColor != value) Office2007OutlookColors.m_ComboButtonLightColor = value; }
		}
		public static Color ComboButtonDarkColor
		{
			get { return Office2007OutlookColors.m_ComboButtonDarkColor; }
            set { if (Office2007OutlookColors.m_ComboButtonDarkColor != value) Office2007OutlookColors.m_ComboButtonDarkColor = value; }
		}

		



		

        /// <summary>
        /// Rewrites 28 of the 34 color fields with fixed RGB values, chosen by three branches:
        /// Silver, Black, and every other theme value. All Color.FromArgb calls here take three
        /// arguments, so alpha is always 255. Calling this discards values previously set through
        /// the affected properties, so a caller who wants custom colors must set them after each
        /// theme change.
        /// </summary>
        public static void UpdateMenuColors(Office2007Theme theme)
        {
			// These nine bar item colors are assigned before the theme test, so all three branches
			// share them.
			Office2007OutlookColors.m_BarItemHighlightBorderColor = Color.FromArgb(255,189,105);
			Office2007OutlookColors.m_BarItemPressBorderColor = Color.FromArgb(251,140,60);
			Office2007OutlookColors.m_BarItemCheckBorderColor = Color.FromArgb(255,171,63);
			Office2007OutlookColors.m_BarItemHighlightLightColor = Color.FromArgb(255,245,204);
			Office2007OutlookColors.m_BarItemHighlightDarkColor = Color.FromArgb(255,220,122);
			Office2007OutlookColors.m_BarItemPressLightColor = Color.FromArgb(252,151,61);
			Office2007OutlookColors.m_BarItemPressDarkColor = Color.FromArgb(255,184,94);
			Office2007OutlookColors.m_BarItemCheckLightColor = Color.FromArgb(255,207,146);
			Office2007OutlookColors.m_BarItemCheckDarkColor = Color.FromArgb(255,175,73);
			// Any theme value other than Silver or Black, including Blue, takes this first branch;
			// only Silver and Black have palettes of their own.
			if(theme != Office2007Theme.Silver && theme != Office2007Theme.Black)
			{
				// The check mark, selected item and drop-down highlight and pressed colors are the
				// same in all three branches. The branches differ only in the column style,
				// separator, border, background, dDBarItem and combo button colors.
				Office2007OutlookColors.m_MenuCheckMarkColor = Color.FromArgb(255,189,105);
				Office2007OutlookColors.m_MenuSelectedCheckMarkColor = Color.FromArgb(255,171,63);
				Office2007OutlookColors.m_MenuCheckMarkBorderColor = Color.FromArgb(255,171,63);
				Office2007OutlookColors.m_MenuSelectedCheckMarkBorderColor = Color.FromArgb(251,140,60);
				// The column style color here is (233,238,238), while Silver and Black both use
				// (239,239,239).
				Office2007OutlookColors.m_MenuColumnStyleColor = Color.FromArgb(233,238,238);
				Office2007OutlookColors.m_MenuSelectedItemBorderColor = Color.FromArgb(255,189,105);
				Office2007OutlookColors.m_MenuSelectedItemColor = Color.FromArgb(255,231,162);
				Office2007OutlookColors.m_MenuSeparatorColor = Color.FromArgb(154,198,255);
				Office2007OutlookColors.m_MenuBorderColor = Color.FromArgb(101,147,207);
				// Blue and Black share the background (246,246,246); only Silver uses
				// (253,250,255).
				Office2007OutlookColors.m_MenuBackground = Color.FromArgb(246,246,246);
				// In this branch the dDBarItem border repeats MenuBorderColor (101,147,207), so
				// menu and drop-down bar item borders match.
				Office2007OutlookColors.m_dDBarItemBorderColor = Color.FromArgb(101,147,207);
				Office2007OutlookColors.m_dDBarItemLightColor = Color.FromArgb(227,239,254);
				Office2007OutlookColors.m_dDBarItemDarkColor = Color.FromArgb(144,185,238);
				Office2007OutlookColors.m_DropDownHighlightLightColor = Color.FromArgb(255,245,204);
				Office2007OutlookColors.m_DropDownHighlightDarkColor = Color.FromArgb(255,219,117);
				Office2007OutlookColors.m_DropDownPressedLightColor = Color.FromArgb(252,151,61);
				Office2007OutlookColors.m_DropDownPressedDarkColor = Color.FromArgb(255,184,94);
				// The two combo button values form a light and dark pair, (227,239,255) and
				// (191,219,255), in the same order as the other Light/Dark pairs.
				Office2007OutlookColors.m_ComboButtonLightColor = Color.FromArgb(227,239,255);
				Office2007OutlookColors.m_ComboButtonDarkColor = Color.FromArgb(191,219,255);
			}
			else if(theme == Office2007Theme.Silver)
			{
				// Reached only for Office2007Theme.Silver; the orange-toned selection and check
				// mark values repeat the first branch exactly.
				Office2007OutlookColors.m_MenuCheckMarkColor = Color.FromArgb(255,189,105);
				Office2007OutlookColors.m_MenuSelectedCheckMarkColor = Color.FromArgb(255,171,63);
				Office2007OutlookColors.m_MenuCheckMarkBorderColor = Color.FromArgb(255,171,63);
				Office2007OutlookColors.m_MenuSelectedCheckMarkBorderColor = Color.FromArgb(251,140,60);
				Office2007OutlookColors.m_MenuColumnStyleColor = Color.FromArgb(239,239,239);
				Office2007OutlookColors.m_MenuSelectedItemBorderColor = Color.FromArgb(255,189,105);
				Office2007OutlookColors.m_MenuSelectedItemColor = Color.FromArgb(255,231,162);
				// Silver uses separate separator (110,109,143) and border (124,124,148) values,
				// unlike the Black branch, where the two are equal.
				Office2007OutlookColors.m_MenuSeparatorColor = Color.FromArgb(110,109,143);
				Office2007OutlookColors.m_MenuBorderColor = Color.FromArgb(124,124,148);
				Office2007OutlookColors.m_MenuBackground = Color.FromArgb(253,250,255);
				// As in the first branch, the dDBarItem border copies this branch's
				// MenuBorderColor.
				Office2007OutlookColors.m_dDBarItemBorderColor = Color.FromArgb(124,124,148);
				Office2007OutlookColors.m_dDBarItemLightColor = Color.FromArgb(232,233,241);
				Office2007OutlookColors.m_dDBarItemDarkColor = Color.FromArgb(180,179,200);
				Office2007OutlookColors.m_DropDownHighlightLightColor = Color.FromArgb(255,245,204);
				Office2007OutlookColors.m_DropDownHighlightDarkColor = Color.FromArgb(255,219,117);
				Office2007OutlookColors.m_DropDownPressedLightColor = Color.FromArgb(252,151,61);
				Office2007OutlookColors.m_DropDownPressedDarkColor = Color.FromArgb(255,184,94);
				Office2007OutlookColors.m_ComboButtonLightColor = Color.FromArgb(238,239,246);
				Office2007OutlookColors.m_ComboButtonDarkColor = Color.FromArgb(173,172,196);
			}
			else
			{
				// The final else is reached only for Office2007Theme.Black, because the first test
				// already caught every value that is neither Silver nor Black.
				Office2007OutlookColors.m_MenuCheckMarkColor = Color.FromArgb(255,189,105);
				Office2007OutlookColors.m_MenuSelectedCheckMarkColor = Color.FromArgb(255,171,63);
				Office2007OutlookColors.m_MenuCheckMarkBorderColor = Color.FromArgb(255,171,63);
				Office2007OutlookColors.m_MenuSelectedCheckMarkBorderColor = Color.FromArgb(251,140,60);
				Office2007OutlookColors.m_MenuColumnStyleColor = Color.FromArgb(239,239,239);
				Office2007OutlookColors.m_MenuSelectedItemBorderColor = Color.FromArgb(255,189,105);
				Office2007OutlookColors.m_MenuSelectedItemColor = Color.FromArgb(255,231,162);
				// Separator, menu border, dDBarItem border and dDBarItem light color all get
				// (145,153,164) in this branch, so those four read back equal after a Black
				// update.
				Office2007OutlookColors.m_MenuSeparatorColor = Color.FromArgb(145,153,164);
				Office2007OutlookColors.m_MenuBorderColor = Color.FromArgb(145,153,164);
				Office2007OutlookColors.m_MenuBackground = Color.FromArgb(246,246,246);
				Office2007OutlookColors.m_dDBarItemBorderColor = Color.FromArgb(145,153,164);
				Office2007OutlookColors.m_dDBarItemLightColor = Color.FromArgb(145,153,164);
				// The dark dDBarItem color (103,112,124) is darker in each channel than the light
				// one, so the light and dark ordering of the other branches still holds.
				Office2007OutlookColors.m_dDBarItemDarkColor = Color.FromArgb(103,112,124);
				Office2007OutlookColors.m_DropDownHighlightLightColor = Color.FromArgb(255,245,204);
				Office2007OutlookColors.m_DropDownHighlightDarkColor = Color.FromArgb(255,219,117);
				Office2007OutlookColors.m_DropDownPressedLightColor = Color.FromArgb(252,151,61);
				Office2007OutlookColors.m_DropDownPressedDarkColor = Color.FromArgb(255,184,94);
				// The Black combo button pair (200,204,209) and (159,166,175) keeps the
				// light-then-dark order used by the other themes.
				Office2007OutlookColors.m_ComboButtonLightColor = Color.FromArgb(200,204,209);
				Office2007OutlookColors.m_ComboButtonDarkColor = Color.FromArgb(159,166,175);
		}
        }

		/// <summary>
		/// Runs once, before the first access to any static member. Clearing every field to Empty
		/// and then applying the Blue palette ensures the theme-driven colors are never read as
		/// default Color values.
		/// </summary>
		static Office2007OutlookColors()
		{
			// These six clears are what readers of the panel, border, tab item, inner border and
			// AH panel properties see until something assigns them, because the call at the end
			// leaves those six fields alone.
			m_panelColor = Color.Empty;
			m_borderColor = Color.Empty;
			m_tabItemColor = Color.Empty;
			m_innerBorderColor = Color.Empty;        
			m_leftAHPanelColor = Color.Empty;
			m_rightAHPanelColor = Color.Empty;
			// These clears are overwritten right away by the UpdateMenuColors call below. They
			// must run before that call, or they would wipe out the Blue palette it sets.
			m_MenuSelectedItemColor = Color.Empty;
			m_MenuSelectedItemBorderColor = Color.Empty;
			m_MenuBorderColor = Color.Empty;
			m_MenuSeparatorColor = Color.Empty;
			m_MenuColumnStyleColor = Color.Empty;
			m_MenuCheckMarkColor = Color.Empty;
			m_MenuSelectedCheckMarkColor = Color.Empty;
			m_MenuCheckMarkBorderColor = Color.Empty;
			m_MenuSelectedCheckMarkBorderColor = Color.Empty;
			m_MenuBackground = Color.Empty;
			m_BarItemHighlightBorderColor = Color.Empty;
			m_BarItemPressBorderColor = Color.Empty;
			m_BarItemCheckBorderColor = Color.Empty;
			m_BarItemHighlightLightColor = Color.Empty;
			m_BarItemHighlightDarkColor = Color.Empty;
			m_BarItemPressLightColor = Color.Empty;
			m_BarItemPressDarkColor = Color.Empty;
			m_BarItemCheckLightColor = Color.Empty;
			m_BarItemCheckDarkColor = Color.Empty;
			m_dDBarItemBorderColor = Color.Empty;
			m_dDBarItemLightColor = Color.Empty;
			m_dDBarItemDarkColor = Color.Empty;
			m_DropDownHighlightLightColor = Color.Empty;
			m_DropDownHighlightDarkColor = Color.Empty;
			m_DropDownPressedLightColor = Color.Empty;
			m_DropDownPressedDarkColor = Color.Empty;
			m_ComboButtonLightColor = Color.Empty;
			m_ComboButtonDarkColor = Color.Empty;
			// Blue is the starting palette. Any value other than Silver or Black would take the
			// same branch, so a caller can switch to Silver or Black afterwards by calling
			// UpdateMenuColors again.
			UpdateMenuColors(Office2007Theme.Blue);
		}
    }
}
