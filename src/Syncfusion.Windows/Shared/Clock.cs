// Stand-in for the clock of the DateTimeEdit drop-down (not in these parts): it holds the time the
// drop-down shows and raises DateTimeChanged when it changes; the clock face itself is not rebuilt,
// its default look shows the time as text.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// The clock of the <see cref="DateTimeEdit"/> drop-down.
	/// </summary>
	public class Clock : Control
	{
		static Clock()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(Clock), new FrameworkPropertyMetadata(typeof(Clock)));
		}

		/// <summary>
		/// Gets or sets the date and time the clock shows.
		/// </summary>
		public DateTime DateTime
		{
			get { return (DateTime)GetValue(DateTimeProperty); }
			set { SetValue(DateTimeProperty, value); }
		}

		public static readonly DependencyProperty DateTimeProperty =
			DependencyProperty.Register("DateTime", typeof(DateTime), typeof(Clock), new FrameworkPropertyMetadata(DateTime.MinValue, OnDateTimeChanged));

		/// <summary>
		/// Occurs when <see cref="DateTime"/> changes.
		/// </summary>
		public event PropertyChangedCallback DateTimeChanged;

		private static void OnDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			Clock clock = (Clock)d;
			if(null != clock.DateTimeChanged)
				clock.DateTimeChanged(d, e);
		}
	}
}
