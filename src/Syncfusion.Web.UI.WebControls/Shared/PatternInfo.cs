namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// Structure for section of pattern.
	/// </summary>
	public struct PatternInfo
	{
		/// <summary>
		/// This value marks that no maximum length was given, so the constructor uses the visible
		/// length instead.
		/// </summary>
		private const int DEF_UNDEFINED_INT = -1;
		/// <summary>
		/// The value of the pattern.
		/// </summary>
		public string StrValue;
		/// <summary>
		/// The mode of display. Type of symbols for display.
		/// </summary>
		public SectionType Type;
        
		/// <summary> 
		/// Display type of the section. Either user can change value or not. 
		/// </summary>
		public SectionDisplayType DisplayType;
        
		/// <summary> 
		/// The maximum value.
		/// </summary>
		public int MaxValue;

		/// <summary>
		/// The length of the section.
		/// </summary>
		public int Length;

		/// <summary>
		/// Identifies whether the value of the section should be changed.
		/// </summary>
		public bool IsReadOnly;
        /// <summary> 
        /// Indicates the maximum possible length of a section,
        /// for example, mask 'd/M/y' will form pattern
        /// [0-2]{2};\/[0-1];... here first section has
        /// length = 2 and the second has length = 1, second
        /// section can receive maximum length = 2 when user
        /// enters two '1'.
        /// </summary>
        public int MaxLength;
		/// <summary>
		/// Initializes new instance of open pattern structure.
		/// </summary>
		/// <param name="val">The text of display.</param>
		/// <param name="displayType">The mode of display.</param>
		/// <param name="type">The type of symbols.</param>
		/// <param name="max">The maximum value.</param>
		/// <param name="length">The visible length.</param>
		public PatternInfo( string val, 
			SectionDisplayType displayType, 
			SectionType type, 
			int max,
			int length ) : this(val, displayType, type, max, length, DEF_UNDEFINED_INT, false)
		{
		}

        /// <summary>
        /// Initializes new instance of open pattern structure.
        /// </summary>
        /// <param name="val">The text of display.</param>
        /// <param name="displayType">The mode of display.</param>
        /// <param name="type">The type of symbols.</param>
        /// <param name="max">The maximum value.</param>
        /// <param name="length">The visible length.</param>
        /// <param name="iMaxLength">Max length which could have a section.</param>
        public PatternInfo(string val, 
			SectionDisplayType displayType, 
			SectionType type, 
			int max,
            int length, int iMaxLength) : this(val, displayType, type, max, length, iMaxLength, false)
        {
        }
		/// <summary>
		/// Initializes new instance of open pattern structure with specified read only state.
		/// </summary>
		/// <param name="val">The text of display.</param>
		/// <param name="displayType">The mode of display.</param>
		/// <param name="type">The type of symbols.</param>
		/// <param name="max">The maximum value.</param>
		/// <param name="length">The visible length.</param>
		/// <param name="bReadOnly">If <b>true</b> - value should not be changed,
		/// if <b>false</b> - value should be changed.</param>
		public PatternInfo( string val, 
			SectionDisplayType displayType, 
			SectionType type, 
			int max,
			int length,
			bool bReadOnly) : this(val, displayType, type, max, length, DEF_UNDEFINED_INT, bReadOnly)
		{
		}

        /// <summary>
        /// Initializes new instance of open pattern structure.
        /// </summary>
        /// <param name="val">The text of display.</param>
        /// <param name="displayType">The mode of display.</param>
        /// <param name="type">The type of symbols.</param>
        /// <param name="max">The maximum value.</param>
        /// <param name="length">The visible length.</param>
        /// <param name="iMaxLength">Max length which could have a section.</param>
        /// <param name="bReadOnly">If <b>true</b> - value should not be changed,
        /// if <b>false</b> - value should be changed.</param>
        public PatternInfo(string val, 
            SectionDisplayType displayType, 
            SectionType type, 
            int max,
            int length, int iMaxLength,
            bool bReadOnly)
        {
            StrValue = val;
            DisplayType = displayType;
            Type = type;
            MaxValue = max;
            Length = length;
            IsReadOnly = bReadOnly;
            // When the maximum length is unset, it becomes equal to Length. For example, length 2
            // with no maximum gives MaxLength = 2. The three shorter constructors pass this value
            // when they have no maximum length of their own.
            if(DEF_UNDEFINED_INT == iMaxLength)
            {
                iMaxLength = length;
            }
            MaxLength = iMaxLength;
        }
	}
}
