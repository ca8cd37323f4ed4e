using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// The calendar of the <see cref="DateTimeEdit"/> drop-down: WPF's calendar, with the date it
	/// shows and selects as <see cref="Date"/>, and its first date as <see cref="MinDate"/>.
	/// </summary>
	public class CalendarEdit : Calendar
	{
		/// <summary>
		/// Gets or sets the date shown and selected; choosing a day sets it.
		/// </summary>
		public DateTime Date
		{
			get { return (DateTime)GetValue(DateProperty); }
			set { SetValue(DateProperty, value); }
		}

		public static readonly DependencyProperty DateProperty =
			DependencyProperty.Register("Date", typeof(DateTime), typeof(CalendarEdit), new FrameworkPropertyMetadata(DateTime.Today, OnDateChanged));

		/// <summary>
		/// Gets or sets the first date the calendar offers.
		/// </summary>
		public DateTime MinDate
		{
			get { return (DateTime)GetValue(MinDateProperty); }
			set { SetValue(MinDateProperty, value); }
		}

		public static readonly DependencyProperty MinDateProperty =
			DependencyProperty.Register("MinDate", typeof(DateTime), typeof(CalendarEdit), new FrameworkPropertyMetadata(DateTime.MinValue, OnMinDateChanged));

		private static void OnDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			CalendarEdit calendar = (CalendarEdit)d;
			DateTime date = ((DateTime)e.NewValue).Date;
			if(calendar.SelectedDate != date)
				calendar.SelectedDate = date;
			calendar.DisplayDate = date;
		}

		private static void OnMinDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((CalendarEdit)d).DisplayDateStart = ((DateTime)e.NewValue).Date;
		}

		/// <summary>
		/// A chosen day becomes the date, with the time of day it had.
		/// </summary>
		protected override void OnSelectedDatesChanged(SelectionChangedEventArgs e)
		{
			base.OnSelectedDatesChanged(e);
			if(SelectedDate.HasValue && SelectedDate.Value != Date.Date)
				Date = SelectedDate.Value + Date.TimeOfDay;
		}
	}
}
