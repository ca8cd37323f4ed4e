/*
 * Builds the Office 2007 colour table of a scheme on first request and caches it in a static
 * dictionary keyed by scheme, so every caller of a scheme shares one instance. The private
 * constructor sets the caption-button, date-picker and group-bar highlight colours the same for
 * every scheme, then sets the frame, title and group-bar item colours in the scheme's branch. The
 * Managed scheme blends ManagedBaseColor toward white or black. Changing that base colour drops
 * the cached Managed table, so the next GetColorTable call builds a fresh one. Tables handed out
 * before the change keep their old colours.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The colour table of the Office 2007 look for one colour scheme: the form frame, its title
	/// and caption buttons, and the check boxes of the date pickers. One table is kept per scheme;
	/// the Managed scheme is worked out from <see cref="ManagedBaseColor"/>.
	/// </summary>
	public class Office2007Colors
	{
		/// <summary>
		/// The dictionary has no lock. Only the Managed entry is ever removed; every other table
		/// lives for the rest of the process.
		/// </summary>
		private static readonly Dictionary<Office2007Theme, Office2007Colors> tables = new Dictionary<Office2007Theme, Office2007Colors>();
		/// <summary>
		/// Color equality also compares how the colour was made, so Color.Empty differs from a
		/// transparent colour built with FromArgb. Such a transparent colour would still take the
		/// blended path.
		/// </summary>
		private static Color managedBaseColor = Color.Empty;

		/// <summary>
		/// True for a table worked out from <see cref="ManagedBaseColor"/>; such a table is rebuilt
		/// when the base colour changes.
		/// </summary>
		internal bool isManagedColorNotAlive;

		public Color FormBackground;
		public Color FormTextColor;
		public Color ActiveFormBorderColor;
		public Color InactiveFormBorderColor;
		public Color ActiveTitleGradientBegin;
		public Color ActiveTitleGradientEnd;
		public Color InactiveTitleGradientBegin;
		public Color InactiveTitleGradientEnd;
		public Color SystemButtonSelectedGradientBegin;
		public Color SystemButtonSelectedGradientEnd;
		public Color SystemButtonBorderSelected;
		public Color SystemButtonPressedGradientBegin;
		public Color SystemButtonPressedGradientEnd;
		public Color SystemButtonBorderPressed;
		public Color DataTimePickerCheckBoxInnerRectBorderNormalColor;
		public Color DataTimePickerCheckBoxInnerRectFillNormalColor;
		public Color GroupBarBorderColor;
		public Color GroupBarItemColorLight;
		public Color GroupBarItemColorDark;
		public Color GroupBarItemTextColor;
		public Color GroupBarHighlightColorLight;
		public Color GroupBarHighlightColorDark;
		public Color GroupBarSelectedColorLight;
		public Color GroupBarSelectedColorDark;
		public Color GroupBarSelectedHighlightColorLight;
		public Color GroupBarSelectedHighlightColorDark;

		/// <summary>
		/// The table of the Blue scheme.
		/// </summary>
		public static Office2007Colors Default
		{
			get
			{
				// Goes through the cache, so every read returns the same Blue table.
				return GetColorTable( Office2007Theme.Blue );
			}
		}

		/// <summary>
		/// The colour the Managed scheme is worked out from; Color.Empty makes Managed look Blue.
		/// </summary>
		public static Color ManagedBaseColor
		{
			get
			{
				return managedBaseColor;
			}
			set
			{
				// Only a real change drops the cached table. Setting the same value keeps it,
				// along with any edits a caller made to it.
				if ( managedBaseColor != value )
				{
					managedBaseColor = value;
					// Removing a key that was never built returns false without throwing. Callers
					// already holding the old Managed table are not updated.
					tables.Remove( Office2007Theme.Managed );
				}
			}
		}

		/// <summary>
		/// The table of the scheme, built on first use.
		/// </summary>
		public static Office2007Colors GetColorTable( Office2007Theme theme )
		{
			Office2007Colors table;
			// The first call for a scheme builds and stores its table; later calls return that
			// same object.
			if ( !tables.TryGetValue( theme, out table ) )
			{
				table = new Office2007Colors( theme );
				tables[theme] = table;
			}
			return table;
		}

		/// <summary>
		/// Private, so GetColorTable is the only way a table is made, and its cache is the only
		/// owner.
		/// </summary>
		private Office2007Colors( Office2007Theme theme )
		{
			// The shared parts: the caption buttons glow orange when selected or pressed.
			SystemButtonSelectedGradientBegin = Color.FromArgb( 255, 254, 228 );
			SystemButtonSelectedGradientEnd = Color.FromArgb( 255, 215, 103 );
			SystemButtonBorderSelected = Color.FromArgb( 219, 206, 153 );
			SystemButtonPressedGradientBegin = Color.FromArgb( 254, 216, 170 );
			SystemButtonPressedGradientEnd = Color.FromArgb( 251, 140, 60 );
			SystemButtonBorderPressed = Color.FromArgb( 142, 129, 101 );
			DataTimePickerCheckBoxInnerRectBorderNormalColor = Color.FromArgb( 171, 193, 222 );
			DataTimePickerCheckBoxInnerRectFillNormalColor = Color.FromArgb( 236, 241, 248 );
			GroupBarHighlightColorLight = Color.FromArgb( 255, 252, 217 );
			GroupBarHighlightColorDark = Color.FromArgb( 255, 215, 103 );
			GroupBarSelectedColorLight = Color.FromArgb( 255, 217, 170 );
			GroupBarSelectedColorDark = Color.FromArgb( 255, 171, 63 );
			GroupBarSelectedHighlightColorLight = Color.FromArgb( 254, 225, 122 );
			GroupBarSelectedHighlightColorDark = Color.FromArgb( 251, 140, 60 );

			// Silver, Black and Managed with a base colour get their own values. Every other case
			// ends in the Blue values of the default branch.
			switch ( theme )
			{
				case Office2007Theme.Silver:
					FormBackground = Color.FromArgb( 233, 235, 238 );
					GroupBarBorderColor = Color.FromArgb( 111, 112, 116 );
					GroupBarItemColorLight = Color.FromArgb( 248, 248, 249 );
					GroupBarItemColorDark = Color.FromArgb( 219, 222, 226 );
					GroupBarItemTextColor = Color.FromArgb( 76, 83, 92 );
					FormTextColor = Color.FromArgb( 53, 110, 170 );
					ActiveFormBorderColor = Off2007Colors.BorderSilver;
					InactiveFormBorderColor = Color.FromArgb( 180, 184, 190 );
					ActiveTitleGradientBegin = Off2007Colors.TopFirstSilver;
					ActiveTitleGradientEnd = Off2007Colors.BottomFirstSilver;
					InactiveTitleGradientBegin = Color.FromArgb( 245, 245, 247 );
					InactiveTitleGradientEnd = Color.FromArgb( 226, 227, 232 );
					break;

				case Office2007Theme.Black:
					FormBackground = Color.FromArgb( 83, 83, 83 );
					GroupBarBorderColor = Color.FromArgb( 76, 83, 92 );
					GroupBarItemColorLight = Color.FromArgb( 240, 241, 242 );
					GroupBarItemColorDark = Color.FromArgb( 190, 196, 203 );
					GroupBarItemTextColor = Color.Black;
					FormTextColor = Color.White;
					ActiveFormBorderColor = Off2007Colors.BorderBlack;
					InactiveFormBorderColor = Color.FromArgb( 130, 135, 140 );
					ActiveTitleGradientBegin = Color.FromArgb( 83, 83, 83 );
					ActiveTitleGradientEnd = Color.FromArgb( 52, 52, 52 );
					InactiveTitleGradientBegin = Color.FromArgb( 110, 110, 110 );
					InactiveTitleGradientEnd = Color.FromArgb( 80, 80, 80 );
					break;

				// Example with base colour (0, 0, 255): FormBackground = Blend(base, White, 0.85)
				// gives red 0 + 255 × 0.85 = 216.75, truncated to 216; green the same; blue stays
				// 255. The result is (216, 216, 255).
				case Office2007Theme.Managed:
					if ( managedBaseColor != Color.Empty )
					{
						Color baseColor = managedBaseColor;
						FormBackground = Blend( baseColor, Color.White, 0.85f );
						FormTextColor = Blend( baseColor, Color.Black, 0.6f );
						ActiveFormBorderColor = Blend( baseColor, Color.Black, 0.3f );
						InactiveFormBorderColor = Blend( baseColor, Color.White, 0.5f );
						ActiveTitleGradientBegin = Blend( baseColor, Color.White, 0.9f );
						ActiveTitleGradientEnd = Blend( baseColor, Color.White, 0.6f );
						InactiveTitleGradientBegin = Blend( baseColor, Color.White, 0.95f );
						InactiveTitleGradientEnd = Blend( baseColor, Color.White, 0.8f );
						// These four reuse colours assigned just above, so they must stay after
						// those assignments.
						GroupBarBorderColor = ActiveFormBorderColor;
						GroupBarItemColorLight = ActiveTitleGradientBegin;
						GroupBarItemColorDark = ActiveTitleGradientEnd;
						GroupBarItemTextColor = FormTextColor;
						// Only this branch sets the flag. A Managed table built while the base
						// colour is empty falls through to Blue and keeps the flag false.
						isManagedColorNotAlive = true;
						break;
					}
					// An empty base colour jumps to the Blue values.
					goto default;

				default:
					FormBackground = Color.FromArgb( 191, 219, 255 );
					GroupBarBorderColor = Color.FromArgb( 101, 147, 207 );
					GroupBarItemColorLight = Color.FromArgb( 227, 239, 255 );
					GroupBarItemColorDark = Color.FromArgb( 175, 210, 255 );
					GroupBarItemTextColor = Color.FromArgb( 21, 66, 139 );
					FormTextColor = Color.FromArgb( 62, 106, 170 );
					ActiveFormBorderColor = Off2007Colors.BorderBlue;
					InactiveFormBorderColor = Color.FromArgb( 192, 211, 235 );
					ActiveTitleGradientBegin = Off2007Colors.TopFirstBlue;
					ActiveTitleGradientEnd = Off2007Colors.BottomFirstBlue;
					InactiveTitleGradientBegin = Color.FromArgb( 227, 235, 246 );
					InactiveTitleGradientEnd = Color.FromArgb( 215, 228, 243 );
					break;
			}
		}

		/// <summary>
		/// The colour moved the given share of the way from the first colour to the second.
		/// </summary>
		private static Color Blend( Color from, Color to, float share )
		{
			// Works per channel: from + (to − from) × share, cast to int, which truncates. Share 0
			// gives the first colour and share 1 the second. All shares used here lie between 0
			// and 1, so each channel stays within 0..255. The three-argument FromArgb makes the
			// result opaque, whatever alpha the inputs had.
			return Color.FromArgb(
				(int)( from.R + ( to.R - from.R ) * share ),
				(int)( from.G + ( to.G - from.G ) * share ),
				(int)( from.B + ( to.B - from.B ) * share ) );
		}
	}
}
