using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Syncfusion.Windows.Shared;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// Base of <see cref="DateTimeEdit"/>: the date shown, its culture and pattern, the drop-down
	/// and the look of the up and down buttons. Each property raises its own change event.
	/// </summary>
	public class DateTimeBase : Control
	{
		#region Dependency properties
		/// <summary>
		/// Gets or sets the culture whose calendar and patterns show the date.
		/// </summary>
		public CultureInfo CultureInfo
		{
			get { return (CultureInfo)GetValue(CultureInfoProperty); }
			set { SetValue(CultureInfoProperty, value); }
		}

		public static readonly DependencyProperty CultureInfoProperty =
			DependencyProperty.Register("CultureInfo", typeof(CultureInfo), typeof(DateTimeBase), new FrameworkPropertyMetadata(CultureInfo.CurrentCulture));

		/// <summary>
		/// Gets or sets the pattern the date is shown in.
		/// </summary>
		public DateTimePattern Pattern
		{
			get { return (DateTimePattern)GetValue(PatternProperty); }
			set { SetValue(PatternProperty, value); }
		}

		public static readonly DependencyProperty PatternProperty =
			DependencyProperty.Register("Pattern", typeof(DateTimePattern), typeof(DateTimeBase), new FrameworkPropertyMetadata(DateTimePattern.ShortDate));

		/// <summary>
		/// Gets or sets the pattern used when <see cref="Pattern"/> is <see cref="DateTimePattern.CustomPattern"/>.
		/// </summary>
		public string CustomPattern
		{
			get { return (string)GetValue(CustomPatternProperty); }
			set { SetValue(CustomPatternProperty, value); }
		}

		public static readonly DependencyProperty CustomPatternProperty =
			DependencyProperty.Register("CustomPattern", typeof(string), typeof(DateTimeBase), new FrameworkPropertyMetadata(string.Empty));

		/// <summary>
		/// Gets or sets the date and time shown, which the user edits.
		/// </summary>
		public DateTime UnderlyingDateTime
		{
			get { return (DateTime)GetValue(UnderlyingDateTimeProperty); }
			set { SetValue(UnderlyingDateTimeProperty, value); }
		}

		public static readonly DependencyProperty UnderlyingDateTimeProperty =
			DependencyProperty.Register("UnderlyingDateTime", typeof(DateTime), typeof(DateTimeBase), new FrameworkPropertyMetadata(DateTime.MinValue));

		/// <summary>
		/// Gets or sets whether scrolling a part past its last value wraps to its first.
		/// </summary>
		public bool IsScrollingOnCircle
		{
			get { return (bool)GetValue(IsScrollingOnCircleProperty); }
			set { SetValue(IsScrollingOnCircleProperty, value); }
		}

		public static readonly DependencyProperty IsScrollingOnCircleProperty =
			DependencyProperty.Register("IsScrollingOnCircle", typeof(bool), typeof(DateTimeBase), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets or sets whether the drop-down offers to clear the date.
		/// </summary>
		public bool IsEmptyDateEnabled
		{
			get { return (bool)GetValue(IsEmptyDateEnabledProperty); }
			set { SetValue(IsEmptyDateEnabledProperty, value); }
		}

		public static readonly DependencyProperty IsEmptyDateEnabledProperty =
			DependencyProperty.Register("IsEmptyDateEnabled", typeof(bool), typeof(DateTimeBase), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Gets or sets whether the drop-down is open.
		/// </summary>
		public bool IsDropDownOpen
		{
			get { return (bool)GetValue(IsDropDownOpenProperty); }
			set { SetValue(IsDropDownOpenProperty, value); }
		}

		public static readonly DependencyProperty IsDropDownOpenProperty =
			DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(DateTimeBase), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Gets or sets whether the button that opens the drop-down is enabled.
		/// </summary>
		public bool IsButtonPopUpEnabled
		{
			get { return (bool)GetValue(IsButtonPopUpEnabledProperty); }
			set { SetValue(IsButtonPopUpEnabledProperty, value); }
		}

		public static readonly DependencyProperty IsButtonPopUpEnabledProperty =
			DependencyProperty.Register("IsButtonPopUpEnabled", typeof(bool), typeof(DateTimeBase), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets or sets whether the drop-down offers the calendar.
		/// </summary>
		public bool IsCalendarEnabled
		{
			get { return (bool)GetValue(IsCalendarEnabledProperty); }
			set { SetValue(IsCalendarEnabledProperty, value); }
		}

		public static readonly DependencyProperty IsCalendarEnabledProperty =
			DependencyProperty.Register("IsCalendarEnabled", typeof(bool), typeof(DateTimeBase), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets or sets whether the up and down buttons are shown.
		/// </summary>
		public bool IsVisibleRepeatButton
		{
			get { return (bool)GetValue(IsVisibleRepeatButtonProperty); }
			set { SetValue(IsVisibleRepeatButtonProperty, value); }
		}

		public static readonly DependencyProperty IsVisibleRepeatButtonProperty =
			DependencyProperty.Register("IsVisibleRepeatButton", typeof(bool), typeof(DateTimeBase), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets or sets the background of the up and down buttons.
		/// </summary>
		public Brush RepeatButtonBackground
		{
			get { return (Brush)GetValue(RepeatButtonBackgroundProperty); }
			set { SetValue(RepeatButtonBackgroundProperty, value); }
		}

		public static readonly DependencyProperty RepeatButtonBackgroundProperty =
			DependencyProperty.Register("RepeatButtonBackground", typeof(Brush), typeof(DateTimeBase), new FrameworkPropertyMetadata((Brush)null));

		/// <summary>
		/// Gets or sets the border brush of the up and down buttons.
		/// </summary>
		public Brush RepeatButtonBorderBrush
		{
			get { return (Brush)GetValue(RepeatButtonBorderBrushProperty); }
			set { SetValue(RepeatButtonBorderBrushProperty, value); }
		}

		public static readonly DependencyProperty RepeatButtonBorderBrushProperty =
			DependencyProperty.Register("RepeatButtonBorderBrush", typeof(Brush), typeof(DateTimeBase), new FrameworkPropertyMetadata((Brush)null));

		/// <summary>
		/// Gets or sets the border thickness of the up and down buttons.
		/// </summary>
		public Thickness RepeatButtonBorderThickness
		{
			get { return (Thickness)GetValue(RepeatButtonBorderThicknessProperty); }
			set { SetValue(RepeatButtonBorderThicknessProperty, value); }
		}

		public static readonly DependencyProperty RepeatButtonBorderThicknessProperty =
			DependencyProperty.Register("RepeatButtonBorderThickness", typeof(Thickness), typeof(DateTimeBase), new FrameworkPropertyMetadata(new Thickness()));

		/// <summary>
		/// Gets or sets the margin of the up button.
		/// </summary>
		public Thickness UpRepeatButtonMargin
		{
			get { return (Thickness)GetValue(UpRepeatButtonMarginProperty); }
			set { SetValue(UpRepeatButtonMarginProperty, value); }
		}

		public static readonly DependencyProperty UpRepeatButtonMarginProperty =
			DependencyProperty.Register("UpRepeatButtonMargin", typeof(Thickness), typeof(DateTimeBase), new FrameworkPropertyMetadata(new Thickness()));

		/// <summary>
		/// Gets or sets the margin of the down button.
		/// </summary>
		public Thickness DownRepeatButtonMargin
		{
			get { return (Thickness)GetValue(DownRepeatButtonMarginProperty); }
			set { SetValue(DownRepeatButtonMarginProperty, value); }
		}

		public static readonly DependencyProperty DownRepeatButtonMarginProperty =
			DependencyProperty.Register("DownRepeatButtonMargin", typeof(Thickness), typeof(DateTimeBase), new FrameworkPropertyMetadata(new Thickness()));

		/// <summary>
		/// Gets or sets the template of the up button; the default look when null.
		/// </summary>
		public ControlTemplate UpRepeatButtonTemplate
		{
			get { return (ControlTemplate)GetValue(UpRepeatButtonTemplateProperty); }
			set { SetValue(UpRepeatButtonTemplateProperty, value); }
		}

		public static readonly DependencyProperty UpRepeatButtonTemplateProperty =
			DependencyProperty.Register("UpRepeatButtonTemplate", typeof(ControlTemplate), typeof(DateTimeBase), new FrameworkPropertyMetadata((ControlTemplate)null));

		/// <summary>
		/// Gets or sets the template of the down button; the default look when null.
		/// </summary>
		public ControlTemplate DownRepeatButtonTemplate
		{
			get { return (ControlTemplate)GetValue(DownRepeatButtonTemplateProperty); }
			set { SetValue(DownRepeatButtonTemplateProperty, value); }
		}

		public static readonly DependencyProperty DownRepeatButtonTemplateProperty =
			DependencyProperty.Register("DownRepeatButtonTemplate", typeof(ControlTemplate), typeof(DateTimeBase), new FrameworkPropertyMetadata((ControlTemplate)null));

		#endregion

		#region Events
		/// <summary>
		/// Occurs when <see cref="CultureInfo"/> changes.
		/// </summary>
		public event PropertyChangedCallback CultureInfoChanged;

		/// <summary>
		/// Occurs when <see cref="Pattern"/> changes.
		/// </summary>
		public event PropertyChangedCallback PatternChanged;

		/// <summary>
		/// Occurs when <see cref="CustomPattern"/> changes.
		/// </summary>
		public event PropertyChangedCallback CustomPatternChanged;

		/// <summary>
		/// Occurs when <see cref="UnderlyingDateTime"/> changes.
		/// </summary>
		public event PropertyChangedCallback UnderlyingDateTimeChanged;

		/// <summary>
		/// Occurs when <see cref="IsScrollingOnCircle"/> changes.
		/// </summary>
		public event PropertyChangedCallback IsScrollingOnCircleChanged;

		/// <summary>
		/// Occurs when <see cref="IsEmptyDateEnabled"/> changes.
		/// </summary>
		public event PropertyChangedCallback IsEmptyDateEnabledChanged;

		/// <summary>
		/// Occurs when <see cref="IsDropDownOpen"/> changes.
		/// </summary>
		public event PropertyChangedCallback IsDropDownOpenChanged;

		/// <summary>
		/// Occurs when <see cref="IsButtonPopUpEnabled"/> changes.
		/// </summary>
		public event PropertyChangedCallback IsButtonPopUpEnabledChanged;

		/// <summary>
		/// Occurs when <see cref="IsCalendarEnabled"/> changes.
		/// </summary>
		public event PropertyChangedCallback IsCalendarEnabledChanged;

		/// <summary>
		/// Occurs when <see cref="IsVisibleRepeatButton"/> changes.
		/// </summary>
		public event PropertyChangedCallback IsVisibleRepeatButtonChanged;

		/// <summary>
		/// Occurs when <see cref="RepeatButtonBackground"/> changes.
		/// </summary>
		public event PropertyChangedCallback RepeatButtonBackgroundChanged;

		/// <summary>
		/// Occurs when <see cref="RepeatButtonBorderBrush"/> changes.
		/// </summary>
		public event PropertyChangedCallback RepeatButtonBorderBrushChanged;

		/// <summary>
		/// Occurs when <see cref="RepeatButtonBorderThickness"/> changes.
		/// </summary>
		public event PropertyChangedCallback RepeatButtonBorderThicknessChanged;

		/// <summary>
		/// Occurs when <see cref="UpRepeatButtonMargin"/> changes.
		/// </summary>
		public event PropertyChangedCallback UpRepeatButtonMarginChanged;

		/// <summary>
		/// Occurs when <see cref="DownRepeatButtonMargin"/> changes.
		/// </summary>
		public event PropertyChangedCallback DownRepeatButtonMarginChanged;

		/// <summary>
		/// Occurs when <see cref="UpRepeatButtonTemplate"/> changes.
		/// </summary>
		public event PropertyChangedCallback UpRepeatButtonTemplateChanged;

		/// <summary>
		/// Occurs when <see cref="DownRepeatButtonTemplate"/> changes.
		/// </summary>
		public event PropertyChangedCallback DownRepeatButtonTemplateChanged;

		/// <summary>
		/// Raises the change event of the property that changed.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			PropertyChangedCallback handler = null;
			if(e.Property == CultureInfoProperty)
				handler = CultureInfoChanged;
			else if(e.Property == PatternProperty)
				handler = PatternChanged;
			else if(e.Property == CustomPatternProperty)
				handler = CustomPatternChanged;
			else if(e.Property == UnderlyingDateTimeProperty)
				handler = UnderlyingDateTimeChanged;
			else if(e.Property == IsScrollingOnCircleProperty)
				handler = IsScrollingOnCircleChanged;
			else if(e.Property == IsEmptyDateEnabledProperty)
				handler = IsEmptyDateEnabledChanged;
			else if(e.Property == IsDropDownOpenProperty)
				handler = IsDropDownOpenChanged;
			else if(e.Property == IsButtonPopUpEnabledProperty)
				handler = IsButtonPopUpEnabledChanged;
			else if(e.Property == IsCalendarEnabledProperty)
				handler = IsCalendarEnabledChanged;
			else if(e.Property == IsVisibleRepeatButtonProperty)
				handler = IsVisibleRepeatButtonChanged;
			else if(e.Property == RepeatButtonBackgroundProperty)
				handler = RepeatButtonBackgroundChanged;
			else if(e.Property == RepeatButtonBorderBrushProperty)
				handler = RepeatButtonBorderBrushChanged;
			else if(e.Property == RepeatButtonBorderThicknessProperty)
				handler = RepeatButtonBorderThicknessChanged;
			else if(e.Property == UpRepeatButtonMarginProperty)
				handler = UpRepeatButtonMarginChanged;
			else if(e.Property == DownRepeatButtonMarginProperty)
				handler = DownRepeatButtonMarginChanged;
			else if(e.Property == UpRepeatButtonTemplateProperty)
				handler = UpRepeatButtonTemplateChanged;
			else if(e.Property == DownRepeatButtonTemplateProperty)
				handler = DownRepeatButtonTemplateChanged;
			if(null != handler)
				handler(this, e);
		}
		#endregion
	}
}
