using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Encapsulate information about each user defined pattern section.
	/// </summary>
	public struct PatternInfo
	{
		/// <summary>
		/// Marks "no max length given"; the main constructor then uses length as the max length.
		/// </summary>
		private const int DEF_UNDEFINED_INT = -1; 
		/// <summary>
		/// The string value of the section (Usually character or numeric value).
		/// </summary>
		public string StrValue;

		/// <summary>
		/// The section type (one of <see cref="SectionType"/> constant values)
		/// </summary>
		public SectionType Type;

		/// <summary>
		/// The section display type (one of <see cref="SectionDisplayType"/> constant values)
		/// </summary>
		public SectionDisplayType DisplayType;

		/// <summary>
		/// The max value of the section.
		/// </summary>
		public int MaxValue;

		/// <summary>
		/// The length of the section.
		/// </summary>
		public int Length;

		/// <summary>
		/// True if the section is readonly.
		/// </summary>
		public bool IsReadOnly;

		/// <summary>
		/// Max length of the section
		/// </summary>
		public int MaxLength;

		/// <summary>
		/// Initialize new instance of <see cref="PatternInfo"/>.
		/// </summary>
		/// <param name="val">The string value of the section (Usually character or numeric value).</param>
		/// <param name="displayType">The section display type (one of <see cref="SectionDisplayType"/> constant values).</param>
		/// <param name="type">The section type (one of <see cref="SectionType"/> constant values).</param>
		/// <param name="max">The max value of the section.</param>
		/// <param name="length">The length of the section.</param>
		public PatternInfo( string val, SectionDisplayType displayType, SectionType type, int max, int length ) : this( val, displayType, type, max, length, DEF_UNDEFINED_INT, false )
		{
		}

		/// <summary>
		/// Initialize new instance of <see cref="PatternInfo"/>.
		/// </summary>
		/// <param name="val">The string value of the section (Usually character or numeric value).</param>
		/// <param name="displayType">The section display type (one of <see cref="SectionDisplayType"/> constant values).</param>
		/// <param name="type">The section type (one of <see cref="SectionType"/> constant values).</param>
		/// <param name="max">The max value of the section.</param>
		/// <param name="length">The length of the section.</param>
		/// <param name="iMaxLength">The max length of the section</param>
		public PatternInfo( string val, SectionDisplayType displayType, SectionType type, int max, int length, int iMaxLength ) : this( val, displayType, type, max, length, iMaxLength, false )
		{
		}

		/// <summary>
		/// Initialize new instance of <see cref="PatternInfo"/>.
		/// </summary>
		/// <param name="val">The string value of the section (Usually character or numeric value).</param>
		/// <param name="displayType">The section display type (one of <see cref="SectionDisplayType"/> constant values).</param>
		/// <param name="type">The section type (one of <see cref="SectionType"/> constant values).</param>
		/// <param name="max">The max value of the section.</param>
		/// <param name="length">The length of the section.</param>
		/// <param name="bReadOnly">True is the section is readonly.</param>
		public PatternInfo( string val, SectionDisplayType displayType, SectionType type, int max, int length, bool bReadOnly ) : this( val, displayType, type, max, length, DEF_UNDEFINED_INT, bReadOnly )
		{
		}
		/// <summary>
		/// Initialize new instance of <see cref="PatternInfo"/>.
		/// </summary>
		/// <param name="val">The string value of the section (Usually character or numeric value).</param>
		/// <param name="displayType">The section display type (one of <see cref="SectionDisplayType"/> constant values).</param>
		/// <param name="type">The section type (one of <see cref="SectionType"/> constant values).</param>
		/// <param name="max">The max value of the section.</param>
		/// <param name="length">The length of the section.</param>
		/// <param name="iMaxLength">The max length of the section</param>
		/// <param name="bReadOnly">True is the section is readonly.</param>
		public PatternInfo( string val, SectionDisplayType displayType, SectionType type, int max, int length, int iMaxLength, bool bReadOnly )
		{
			StrValue		= val; 
			DisplayType		= displayType; 
			Type			= type;
			MaxValue		= max;
			Length			= length;
			IsReadOnly		= bReadOnly;
			// Example: length 3 with no max length given makes MaxLength 3.
			if ( iMaxLength == DEF_UNDEFINED_INT ) 
				iMaxLength = length;
			MaxLength		= iMaxLength;
		}
	}
}
