using System;
using System.Globalization;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Determines the source of the culture information.
	/// </summary>
	public enum CultureSourceType
	{
		/// <summary>
		/// The culture information is obtained from the client.
		/// </summary>
		FromClient,

		/// <summary>
		/// The culture information is obtained from the server.
		/// </summary>
		FromServer,

		/// <summary>
		/// The culture information is explicitly set.
		/// </summary>
		UserOverride
	}

	/// <summary>
	/// Exposes standard formats for a <see cref="DateTime"/> culture.
	/// </summary>
	public enum DateTimeFormatType
	{
		/// <summary>
		/// The "Um" format.
		/// </summary>
		Long,
		/// <summary>
		/// The "d" format.
		/// </summary>
		Short,
		/// <summary>
		/// The "t" format.
		/// </summary>
		Time,
		/// <summary>
		/// A character sequence recognized by the <see cref="DateTimePicker"/> class.
		/// </summary>
		CustomChar,
		/// <summary>
		/// A culture-supported representation of <see cref="DateTime"/> values.
		/// </summary>
		CustomString
	}

	/// <summary>
	/// Exposes formats for a <see cref="DateTime"/> days.
	/// </summary>
	public enum DayNameFormat
	{
		/// <summary>
		/// The "ddd" format.
		/// </summary>
		Short,
		/// <summary>
		/// Only the first letter in the day name.
		/// </summary>
		FirstLetter,
		/// <summary>
		/// Only the first two letters in the day name.
		/// </summary>
		FirstTwoLetter
	}

	/// <summary>
	/// Describes the date time section display style.
	/// </summary>
	public enum SectionDisplayType
	{
		/// <summary>
		/// Numeric values for the section.
		/// </summary>
		Numeric,
		/// <summary>
		/// Numeric with leading 0 values for the section.
		/// </summary>
		NumericWithZero,
		/// <summary>
		/// The locale abbreviation for the section.
		/// </summary>
		Abbreviature,
		/// <summary>
		/// The locale string for the section.
		/// </summary>
		Name,
		/// <summary>
		/// The separator string for the section.
		/// </summary>
		Separator
	}

	/// <summary>
	/// Identifies the different types of date time sections.
	/// </summary>
	public enum SectionType
	{
		/// <summary>
		/// The year section.
		/// </summary>
		Year,
		/// <summary>
		/// The month section.
		/// </summary>
		Month,
		/// <summary>
		/// The day section.
		/// </summary>
		Day,
		/// <summary>
		/// The hour section.
		/// </summary>
		Hour,
		/// <summary>
		/// The minute section.
		/// </summary>
		Minute,
		/// <summary>
		/// The second section.
		/// </summary>
		Second,
		/// <summary>
		/// The milisecond section.
		/// </summary>
		Millisecond,
		/// <summary>
		/// The date separator section.
		/// </summary>
		DateSeparator,
		/// <summary>
		/// The time separator section.
		/// </summary>
		TimeSeparator,
		/// <summary>
		/// The Meridiem AM/PM section.
		/// </summary>
		AMPM,
		/// <summary>
		/// The 12-hour section.
		/// </summary>
		Hour_12
	}

	/// <summary>
	/// Identifies the selection mode.
	/// </summary>
	public enum SelectionMode
	{
		/// <summary>
		/// No selection of section is possible.
		/// </summary>
		None,
		/// <summary>
		/// Selection of a single section is possible.
		/// </summary>
		One,
		/// <summary>
		/// Multiple selections are allowed (each selection after the first one is added
		/// to the previous selected sections).
		/// </summary>
		MultiSimple,
		/// <summary>
		/// Multiple selections with control or shift keys.
		/// </summary>
		MultiExtended
	}

	/// <summary>
	/// Defines the members relating to culture information.
	/// </summary>
	public interface ICultureInfo
	{
		/// <summary>
		/// Gets the string designator for hours that are "ante meridiem" (before noon).
		/// </summary>
		string AMDesignator
		{
			get;
		}
		
		
		/// <summary>
		/// Gets the string designator for hours that are "post meridiem" (after noon).
		/// </summary>
		string PMDesignator
		{
			get;
		}
		
		

		/// <summary>
		/// Gets the string used as the time format specifier.
		/// </summary>
		string FormatString
		{
			get;
		}
		
		
		
		/// <summary>
		/// Gets the string used to separate components of time (such as hours, minutes, and seconds).
		/// </summary>
		string TimeSeparator
		{
			get;
		}
		
		
		
		/// <summary>
		/// Gets the string used to separate components of date (such as year, month, and day).
		/// </summary>
		string DateSeparator
		{
			get;
		}
		
		
	}

	/// <summary>
	/// Defines the culture separator formats.
	/// </summary>
	public interface ICultureSeparators
	{
		/// <summary>
		/// Gets the string that separates the whole part from the fractional part of a decimal value.
		/// </summary>
		char DecimalSeparator
		{
			get;
		}
		
		
		
		/// <summary>
		/// Gets the string that separates groups of digits to the left of the decimal in decimal values.
		/// </summary>
		char ThousandSeparator
		{
			get;
		}
		
		/// <summary>
		/// Gets the string used to separate components of time (such as hours, minutes, and seconds).
		/// </summary>
		char TimeSeparator
		{
			get;
		}
		
		
		/// <summary>
		/// Gets the string used to separate components of date (such as year, month, and day).
		/// </summary>
		char DateSeparator
		{
			get;
		}
		
		
	}

	/// <summary>
	/// Defines the members that support culture retrieval and manipulation.
	/// </summary>
	internal interface ICultureSupport
	{
		/// <summary>
		/// Gets or sets the culture source type.
		/// </summary>
		CultureSourceType CultureSource
		{
			get;
			set;
		}
		
		/// <summary>
		/// Gets or sets the culture information to use for this instance.
		/// </summary>
		CultureInfo UserOverrideCulture
		{
			get;
			set;
		}
		
	}

	/// <summary>
	/// Adds the number patterns for negative or non-negative values to the shared culture settings.
	/// </summary>
	internal interface INumericCultureSupport : ICultureSupport
	{
		/// <summary>
		/// The flag chooses between the negative and the non-negative pattern sets.
		/// </summary>
		string[] GetPatterns( bool bNegative );
	}
}
