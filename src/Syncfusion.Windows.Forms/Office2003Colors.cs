/*
 * Holds the colour values of the Office 2003 and Office 2010 looks, plus the enums that pick a
 * look and an icon drawing mode. The Office 2003 colours are static fields that are not readonly,
 * so assigning one changes it for every reader in the process. The Office 2010 colours live in
 * table objects. GetColorTable fills a new table every time it is called: six group-bar highlight
 * and selection colours are the same for every theme, and the item, text and tab colours come from
 * the theme's branch. Default builds the Blue table once and then hands out that same instance.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The colours of the Office 2003 look: menus, command bars and the group bar.
	/// </summary>
	public static class Office2003Colors
	{
		/// <summary>
		/// Each colour is stored as a single value, and none is derived from another, so changing
		/// one affects only the parts that read that field.
		/// </summary>
		public static Color MenuMarginColorLight = Color.FromArgb( 227, 239, 255 );
		public static Color MenuMarginColorDark = Color.FromArgb( 135, 173, 228 );
		public static Color CommandBarDropDownColorDark = Color.FromArgb( 0, 45, 150 );
		public static Color CommandBarDropDownColorLight = Color.FromArgb( 117, 166, 241 );
		public static Color ControlBorderColorDark = Color.FromArgb( 59, 97, 156 );
		public static Color ControlGripperColor = Color.FromArgb( 39, 65, 118 );
		public static Color MenuItemHotColorLight = Color.FromArgb( 255, 255, 220 );
		public static Color MenuItemHotColorDark = Color.FromArgb( 247, 192, 91 );
		public static Color MenuItemPressedColorLight = Color.FromArgb( 254, 128, 62 );
		public static Color MenuItemPressedColorDark = Color.FromArgb( 255, 223, 154 );
		public static Color GroupBarItemTextColor = Color.Black;
		public static Color GroupBarItemTextSelectedHighlightColor = Color.Black;
		public static Color GroupBarHighlightColorLight = Color.FromArgb( 255, 255, 220 );
		public static Color GroupBarHighlightColorDark = Color.FromArgb( 247, 192, 91 );
		public static Color GroupBarSelectedColorLight = Color.FromArgb( 251, 230, 148 );
		public static Color GroupBarSelectedColorDark = Color.FromArgb( 238, 149, 21 );
		public static Color GroupBarSelectedHighlightColorLight = Color.FromArgb( 232, 127, 8 );
		public static Color GroupBarSelectedHighlightColorDark = Color.FromArgb( 247, 218, 124 );
	}

	/// <summary>
	/// The colour table of the Office 2010 look for one colour scheme (the group bar's parts).
	/// </summary>
	public class Office2010Colors
	{
		/// <summary>
		/// Every field stays Color.Empty until GetColorTable assigns it, and every branch of
		/// GetColorTable assigns all fourteen, so a table built there never has an empty colour.
		/// </summary>
		public Color GroupBarItemColorLight;
		public Color GroupBarItemColorDark;
		public Color GroupBarItemTextColor;
		public Color GroupBarHighlightColorLight;
		public Color GroupBarHighlightColorDark;
		public Color GroupBarSelectedColorLight;
		public Color GroupBarSelectedColorDark;
		public Color GroupBarSelectedHighlightColorLight;
		public Color GroupBarSelectedHighlightColorDark;
		public Color TabPanelColor;
		public Color TabPanelBorderColor;
		public Color TabPanelBackColor;
		public Color DockTabBackgroundColor;
		public Color TabDefaultBorderColor;

		/// <summary>
		/// Null until Default is first read. It is never reset, so it keeps whatever a caller
		/// changes in it.
		/// </summary>
		private static Office2010Colors defaultTable;

		/// <summary>
		/// The colours of the Blue theme.
		/// </summary>
		public static Office2010Colors Default
		{
			// Every read after the first returns the same object, so changing one of its fields
			// changes what all later readers of Default see. There is no lock: two threads reading
			// at the same moment can each build a table, and the later assignment is the one kept.
			get
			{
				if ( defaultTable == null )
				{
					defaultTable = GetColorTable( Office2010Theme.Blue );
				}
				return defaultTable;
			}
		}

		/// <summary>
		/// A new object is made on every call, so changing a returned table affects only that
		/// caller, unlike the shared instance from Default.
		/// </summary>
		public static Office2010Colors GetColorTable( Office2010Theme theme )
		{
			Office2010Colors table = new Office2010Colors();
			table.GroupBarHighlightColorLight = Color.FromArgb( 255, 252, 217 );
			table.GroupBarHighlightColorDark = Color.FromArgb( 255, 230, 158 );
			table.GroupBarSelectedColorLight = Color.FromArgb( 255, 217, 118 );
			table.GroupBarSelectedColorDark = Color.FromArgb( 255, 240, 186 );
			table.GroupBarSelectedHighlightColorLight = Color.FromArgb( 255, 189, 105 );
			table.GroupBarSelectedHighlightColorDark = Color.FromArgb( 255, 231, 150 );
			// Black and Silver get their own values. The default branch serves Blue and any other
			// theme value, so an unhandled theme still gets a complete table.
			switch ( theme )
			{
				case Office2010Theme.Black:
					table.GroupBarItemColorLight = Color.FromArgb( 113, 113, 113 );
					table.GroupBarItemColorDark = Color.FromArgb( 71, 71, 71 );
					table.GroupBarItemTextColor = Color.White;
					table.TabPanelColor = Color.FromArgb( 83, 83, 83 );
					table.TabPanelBackColor = Color.FromArgb( 83, 83, 83 );
					table.TabPanelBorderColor = Color.FromArgb( 46, 46, 46 );
					table.DockTabBackgroundColor = Color.FromArgb( 113, 113, 113 );
					table.TabDefaultBorderColor = Color.FromArgb( 46, 46, 46 );
					break;
				case Office2010Theme.Silver:
					table.GroupBarItemColorLight = Color.FromArgb( 247, 248, 249 );
					table.GroupBarItemColorDark = Color.FromArgb( 223, 227, 232 );
					table.GroupBarItemTextColor = Color.FromArgb( 59, 59, 59 );
					table.TabPanelColor = Color.FromArgb( 233, 237, 241 );
					table.TabPanelBackColor = Color.FromArgb( 233, 237, 241 );
					table.TabPanelBorderColor = Color.FromArgb( 164, 171, 180 );
					table.DockTabBackgroundColor = Color.FromArgb( 223, 227, 232 );
					table.TabDefaultBorderColor = Color.FromArgb( 164, 171, 180 );
					break;
				default:
					table.GroupBarItemColorLight = Color.FromArgb( 239, 245, 252 );
					table.GroupBarItemColorDark = Color.FromArgb( 207, 221, 238 );
					table.GroupBarItemTextColor = Color.FromArgb( 30, 57, 91 );
					table.TabPanelColor = Color.FromArgb( 207, 221, 238 );
					table.TabPanelBackColor = Color.FromArgb( 207, 221, 238 );
					table.TabPanelBorderColor = Color.FromArgb( 132, 158, 202 );
					table.DockTabBackgroundColor = Color.FromArgb( 188, 207, 232 );
					table.TabDefaultBorderColor = Color.FromArgb( 132, 158, 202 );
					break;
			}
			return table;
		}
	}

	/// <summary>
	/// The looks a control of this namespace can draw itself in.
	/// </summary>
	public enum VisualStyle
	{
		Default,
		OfficeXP,
		Office2003,
		Office2007,
		Office2010,
		Metro,
		Office2016Colorful,
		Office2016White,
		Office2016DarkGray,
		Office2016Black,
		/// <summary>
		/// The enum's numbers follow declaration order, which makes Office2013 equal to 10. A
		/// member inserted earlier in the list would change the numbers of every member after it,
		/// including any already stored.
		/// </summary>
		Office2013
	}

	/// <summary>
	/// How a control draws the icons of its items: through the system icon drawing (ImageList),
	/// or as bitmaps (Default).
	/// </summary>
	public enum IconRenderingMode
	{
		Default,
		ImageList
	}
}
