namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// The parts of a date and time that <see cref="DateTimeEdit"/> edits. The first seven are in
	/// the order of their logical parts, so their values index them.
	/// </summary>
	public enum DatePart
	{
		Year,
		Month,
		Day,
		Hour,
		Minute,
		Second,
		Fraction,
		/// <summary>Text between the parts.</summary>
		Separator
	}

	/// <summary>
	/// The pattern a <see cref="DateTimeEdit"/> shows its value in: one of the culture's patterns,
	/// or <see cref="DateTimeBase.CustomPattern"/>.
	/// </summary>
	public enum DateTimePattern
	{
		ShortDate,
		LongDate,
		ShortTime,
		LongTime,
		FullDateTime,
		MonthDay,
		RFC1123,
		SortableDateTime,
		UniversalSortableDateTime,
		YearMonth,
		CustomPattern
	}

	/// <summary>
	/// How a logical part of the date is shown: as usual, as just corrected, as out of range, or
	/// as not verifiable because an earlier part is out of range.
	/// </summary>
	public enum DateViewMode
	{
		Normal,
		Correct,
		Incorrect,
		Uncertain
	}

	/// <summary>
	/// How the user may change a visual part of the date.
	/// </summary>
	public enum RunMode
	{
		/// <summary>Neither typed nor scrolled, such as a separator.</summary>
		ReadOnly,
		/// <summary>Typed and scrolled freely.</summary>
		ReadWrite,
		/// <summary>Scrolled only, such as a month name.</summary>
		ScrollOnly,
		/// <summary>Typed digit by digit and scrolled.</summary>
		TypeAndScroll
	}

	/// <summary>
	/// What a key or scroll did to the date.
	/// </summary>
	public enum WorkResult
	{
		/// <summary>Nothing changed.</summary>
		Read,
		ChangedType,
		ChangedScroll,
		IncorrectChangedType,
		IncorrectChangedScroll
	}

	/// <summary>
	/// Whether the date shown during a scroll is correct, or wrong in its date or its time.
	/// </summary>
	public enum DataState
	{
		Correct,
		IncorrectDate,
		IncorrectTime
	}

	/// <summary>
	/// What the drop-down of a <see cref="DateTimeEdit"/> shows.
	/// </summary>
	public enum PopupState
	{
		/// <summary>Nothing: the drop-down is closed.</summary>
		None,
		/// <summary>The tabs that choose the calendar, the clock or no date.</summary>
		ShowTab,
		ShowCalendar,
		ShowWatch
	}

	/// <summary>
	/// How a typed day is checked.
	/// </summary>
	public enum DateValidationMode
	{
		/// <summary>A typed day is capped to the days of the month shown.</summary>
		Strict
	}

	/// <summary>
	/// Work queued on the dispatcher.
	/// </summary>
	public delegate void DispatcherHandler();
}
