using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using Syncfusion.Windows.Tools.Controls;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// Edits a date and time part by part. The edit box of its template, a
	/// <see cref="DateTimeEditInternal"/> named PART_InternalBorder, shows
	/// <see cref="DateTimeBase.UnderlyingDateTime"/> in the culture's pattern and takes the keys,
	/// the wheel and the up and down buttons; this control hands every change of its own
	/// properties on to it. The drop-down, a <see cref="RichPopup"/> named PART_Popup, offers a
	/// calendar, a clock and, when <see cref="DateTimeBase.IsEmptyDateEnabled"/>, no date.
	/// </summary>
	public class DateTimeEdit : DateTimeBase
	{
		#region Fields
		private const string PART_InternalBorder = "PART_InternalBorder";
		private const string PART_Popup = "PART_Popup";
		private const string PART_CalendarEdit = "PART_CalendarEdit";
		private const string PART_NoDateText = "PART_NoDateText";
		private const string PART_ShowContainer = "PART_ShowContainer";
		private const string PART_ShowText = "PART_ShowText";
		private const string PART_UpRepeatButton = "PART_UpRepeatButton";
		private const string PART_DownRepeatButton = "PART_DownRepeatButton";

		/// <summary>
		/// The box that shows "no date" in place of the edit box.
		/// </summary>
		internal TextBox noDateText;

		private DateTimeEditInternal mInternal;
		private RichPopup mPopup;
		private CalendarEdit mCalendar;
		private RepeatButtonExt mUpButton;
		private RepeatButtonExt mDownButton;
		private Popup mMaskInputPopup;
		#endregion

		#region Constructors
		static DateTimeEdit()
		{
			DefaultStyleKeyProperty.OverrideMetadata(typeof(DateTimeEdit), new FrameworkPropertyMetadata(typeof(DateTimeEdit)));
			UnderlyingDateTimeProperty.OverrideMetadata(typeof(DateTimeEdit), new FrameworkPropertyMetadata(System.DateTime.MinValue, null, CoerceUnderlyingDateTime));
		}

		public DateTimeEdit()
		{
			SetCurrentValue(UnderlyingDateTimeProperty, System.DateTime.Now);
		}
		#endregion

		#region Dependency properties
		/// <summary>
		/// Gets or sets the date; null when no date is chosen.
		/// </summary>
		public DateTime? DateTime
		{
			get { return (DateTime?)GetValue(DateTimeProperty); }
			set { SetValue(DateTimeProperty, value); }
		}

		public static readonly DependencyProperty DateTimeProperty = DependencyProperty.Register(
			"DateTime", typeof(DateTime?), typeof(DateTimeEdit), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

		/// <summary>
		/// Gets or sets the earliest date the user can reach.
		/// </summary>
		public DateTime MinDateTime
		{
			get { return (DateTime)GetValue(MinDateTimeProperty); }
			set { SetValue(MinDateTimeProperty, value); }
		}

		public static readonly DependencyProperty MinDateTimeProperty = DependencyProperty.Register(
			"MinDateTime", typeof(DateTime), typeof(DateTimeEdit), new FrameworkPropertyMetadata(System.DateTime.MinValue));

		/// <summary>
		/// Gets or sets the latest date the user can reach.
		/// </summary>
		public DateTime MaxDateTime
		{
			get { return (DateTime)GetValue(MaxDateTimeProperty); }
			set { SetValue(MaxDateTimeProperty, value); }
		}

		public static readonly DependencyProperty MaxDateTimeProperty = DependencyProperty.Register(
			"MaxDateTime", typeof(DateTime), typeof(DateTimeEdit), new FrameworkPropertyMetadata(System.DateTime.MaxValue));

		/// <summary>
		/// Gets or sets whether a value out of range is corrected to the nearest limit.
		/// </summary>
		public bool IsAutoCorrect
		{
			get { return (bool)GetValue(IsAutoCorrectProperty); }
			set { SetValue(IsAutoCorrectProperty, value); }
		}

		public static readonly DependencyProperty IsAutoCorrectProperty = DependencyProperty.Register(
			"IsAutoCorrect", typeof(bool), typeof(DateTimeEdit), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets or sets whether scrolling a part is animated.
		/// </summary>
		public bool IsAnimation
		{
			get { return (bool)GetValue(IsAnimationProperty); }
			set { SetValue(IsAnimationProperty, value); }
		}

		public static readonly DependencyProperty IsAnimationProperty = DependencyProperty.Register(
			"IsAnimation", typeof(bool), typeof(DateTimeEdit), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets or sets whether the parts can be typed.
		/// </summary>
		public bool IsEditable
		{
			get { return (bool)GetValue(IsEditableProperty); }
			set { SetValue(IsEditableProperty, value); }
		}

		public static readonly DependencyProperty IsEditableProperty = DependencyProperty.Register(
			"IsEditable", typeof(bool), typeof(DateTimeEdit), new FrameworkPropertyMetadata(true));

		/// <summary>
		/// Gets or sets whether the date is shown only, with no caret and no change.
		/// </summary>
		public bool IsReadOnly
		{
			get { return (bool)GetValue(IsReadOnlyProperty); }
			set { SetValue(IsReadOnlyProperty, value); }
		}

		public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
			"IsReadOnly", typeof(bool), typeof(DateTimeEdit), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Gets or sets whether a click, or a digit over the whole date, opens a masked box to type
		/// the date in.
		/// </summary>
		public bool IsMaskInputEnabled
		{
			get { return (bool)GetValue(IsMaskInputEnabledProperty); }
			set { SetValue(IsMaskInputEnabledProperty, value); }
		}

		public static readonly DependencyProperty IsMaskInputEnabledProperty = DependencyProperty.Register(
			"IsMaskInputEnabled", typeof(bool), typeof(DateTimeEdit), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Gets or sets whether "no date" is shown in place of the date.
		/// </summary>
		public bool ShowNoDateTime
		{
			get { return (bool)GetValue(ShowNoDateTimeProperty); }
			set { SetValue(ShowNoDateTimeProperty, value); }
		}

		public static readonly DependencyProperty ShowNoDateTimeProperty = DependencyProperty.Register(
			"ShowNoDateTime", typeof(bool), typeof(DateTimeEdit), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Gets or sets the length of a scroll animation, as a multiple of 0.2 s.
		/// </summary>
		public double ScrollDuration
		{
			get { return (double)GetValue(ScrollDurationProperty); }
			set { SetValue(ScrollDurationProperty, value); }
		}

		public static readonly DependencyProperty ScrollDurationProperty = DependencyProperty.Register(
			"ScrollDuration", typeof(double), typeof(DateTimeEdit), new FrameworkPropertyMetadata(1.0));

		/// <summary>
		/// Gets or sets the length of the blink that shows a corrected value.
		/// </summary>
		public double AutoCorrectedHiglightDuration
		{
			get { return (double)GetValue(AutoCorrectedHiglightDurationProperty); }
			set { SetValue(AutoCorrectedHiglightDurationProperty, value); }
		}

		public static readonly DependencyProperty AutoCorrectedHiglightDurationProperty = DependencyProperty.Register(
			"AutoCorrectedHiglightDuration", typeof(double), typeof(DateTimeEdit), new FrameworkPropertyMetadata(1.0));

		/// <summary>
		/// Gets or sets whether each part keeps the width of its widest value.
		/// </summary>
		public bool IsHoldMaxWidth
		{
			get { return (bool)GetValue(IsHoldMaxWidthProperty); }
			set { SetValue(IsHoldMaxWidthProperty, value); }
		}

		public static readonly DependencyProperty IsHoldMaxWidthProperty = DependencyProperty.Register(
			"IsHoldMaxWidth", typeof(bool), typeof(DateTimeEdit), new FrameworkPropertyMetadata(false));

		/// <summary>
		/// Gets or sets how a typed day is checked.
		/// </summary>
		public DateValidationMode DateValidationMode
		{
			get { return (DateValidationMode)GetValue(DateValidationModeProperty); }
			set { SetValue(DateValidationModeProperty, value); }
		}

		public static readonly DependencyProperty DateValidationModeProperty = DependencyProperty.Register(
			"DateValidationMode", typeof(DateValidationMode), typeof(DateTimeEdit),
			new FrameworkPropertyMetadata(DateValidationMode.Strict, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Gets or sets the template of the caret over the current part.
		/// </summary>
		public ControlTemplate CaretTemplate
		{
			get { return (ControlTemplate)GetValue(CaretTemplateProperty); }
			set { SetValue(CaretTemplateProperty, value); }
		}

		public static readonly DependencyProperty CaretTemplateProperty = DependencyProperty.Register(
			"CaretTemplate", typeof(ControlTemplate), typeof(DateTimeEdit), new FrameworkPropertyMetadata((ControlTemplate)null));

		/// <summary>
		/// Gets or sets the brush of a part out of range.
		/// </summary>
		public Brush IncorrectForeground
		{
			get { return (Brush)GetValue(IncorrectForegroundProperty); }
			set { SetValue(IncorrectForegroundProperty, value); }
		}

		public static readonly DependencyProperty IncorrectForegroundProperty = DependencyProperty.Register(
			"IncorrectForeground", typeof(Brush), typeof(DateTimeEdit), new FrameworkPropertyMetadata(Brushes.Red, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Gets or sets the brush of a part that cannot be verified.
		/// </summary>
		public Brush UncertainForeground
		{
			get { return (Brush)GetValue(UncertainForegroundProperty); }
			set { SetValue(UncertainForegroundProperty, value); }
		}

		public static readonly DependencyProperty UncertainForegroundProperty = DependencyProperty.Register(
			"UncertainForeground", typeof(Brush), typeof(DateTimeEdit), new FrameworkPropertyMetadata(Brushes.Gray, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Gets or sets the brush a corrected part blinks in.
		/// </summary>
		public Brush CorrectForeground
		{
			get { return (Brush)GetValue(CorrectForegroundProperty); }
			set { SetValue(CorrectForegroundProperty, value); }
		}

		public static readonly DependencyProperty CorrectForegroundProperty = DependencyProperty.Register(
			"CorrectForeground", typeof(Brush), typeof(DateTimeEdit), new FrameworkPropertyMetadata(Brushes.Blue, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Gets the popup with the masked box that <see cref="IsMaskInputEnabled"/> opens.
		/// </summary>
		public Popup MaskInputPopup
		{
			get
			{
				if(null == mMaskInputPopup)
					mMaskInputPopup = new Popup { Child = new MaskedTextBox() };
				return mMaskInputPopup;
			}
		}
		#endregion

		#region Events
		public static readonly RoutedEvent IncorrectDateInputEvent = EventManager.RegisterRoutedEvent(
			"IncorrectDateInput", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DateTimeEdit));

		public static readonly RoutedEvent DatePartChangedEvent = EventManager.RegisterRoutedEvent(
			"DatePartChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DateTimeEdit));

		public static readonly RoutedEvent CalendarPopupOpenedEvent = EventManager.RegisterRoutedEvent(
			"CalendarPopupOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DateTimeEdit));

		public static readonly RoutedEvent ClockPopupOpenedEvent = EventManager.RegisterRoutedEvent(
			"ClockPopupOpened", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(DateTimeEdit));

		/// <summary>
		/// Occurs when a typed value is cut back to fit, such as a day past the end of the month.
		/// </summary>
		public event RoutedEventHandler IncorrectDateInput
		{
			add { AddHandler(IncorrectDateInputEvent, value); }
			remove { RemoveHandler(IncorrectDateInputEvent, value); }
		}

		/// <summary>
		/// Occurs when the caret moves to another part.
		/// </summary>
		public event RoutedEventHandler DatePartChanged
		{
			add { AddHandler(DatePartChangedEvent, value); }
			remove { RemoveHandler(DatePartChangedEvent, value); }
		}

		/// <summary>
		/// Occurs when the calendar of the drop-down has opened.
		/// </summary>
		public event RoutedEventHandler CalendarPopupOpened
		{
			add { AddHandler(CalendarPopupOpenedEvent, value); }
			remove { RemoveHandler(CalendarPopupOpenedEvent, value); }
		}

		/// <summary>
		/// Occurs when the clock of the drop-down has opened.
		/// </summary>
		public event RoutedEventHandler ClockPopupOpened
		{
			add { AddHandler(ClockPopupOpenedEvent, value); }
			remove { RemoveHandler(ClockPopupOpenedEvent, value); }
		}

		/// <summary>
		/// Occurs when <see cref="DateTime"/> changes.
		/// </summary>
		public event PropertyChangedCallback DateTimeChanged;

		/// <summary>
		/// Occurs when <see cref="MinDateTime"/> changes.
		/// </summary>
		public event PropertyChangedCallback MinDateTimeChanged;

		/// <summary>
		/// Occurs when <see cref="MaxDateTime"/> changes.
		/// </summary>
		public event PropertyChangedCallback MaxDateTimeChanged;

		internal void RaiseDatePartChangedEvent()
		{
			RaiseEvent(new RoutedEventArgs(DatePartChangedEvent));
		}

		internal void FireCalendarPopupOpened()
		{
			RaiseEvent(new RoutedEventArgs(CalendarPopupOpenedEvent));
		}

		internal void FireClockPopupOpened()
		{
			RaiseEvent(new RoutedEventArgs(ClockPopupOpenedEvent));
		}
		#endregion

		#region Template
		public override void OnApplyTemplate()
		{
			if(null != mUpButton)
				mUpButton.Click -= new RoutedEventHandler(OnUpButtonClick);
			if(null != mDownButton)
				mDownButton.Click -= new RoutedEventHandler(OnDownButtonClick);
			if(null != mCalendar)
				mCalendar.SelectedDatesChanged -= new EventHandler<SelectionChangedEventArgs>(OnCalendarSelectedDatesChanged);

			base.OnApplyTemplate();

			mInternal = GetTemplateChild(PART_InternalBorder) as DateTimeEditInternal;
			mPopup = GetTemplateChild(PART_Popup) as RichPopup;
			mCalendar = GetTemplateChild(PART_CalendarEdit) as CalendarEdit;
			noDateText = GetTemplateChild(PART_NoDateText) as TextBox;
			mUpButton = GetTemplateChild(PART_UpRepeatButton) as RepeatButtonExt;
			mDownButton = GetTemplateChild(PART_DownRepeatButton) as RepeatButtonExt;

			if(null != mInternal)
				mInternal.SetShowContainer(GetTemplateChild(PART_ShowText) as AccessText, GetTemplateChild(PART_ShowContainer) as StackPanel);
			if(null != mPopup)
			{
				mPopup.ValidateNewTemplate();
				if(IsDropDownOpen)
					mPopup.PopupState = PopupState.ShowTab;
			}
			if(null != mUpButton)
				mUpButton.Click += new RoutedEventHandler(OnUpButtonClick);
			if(null != mDownButton)
				mDownButton.Click += new RoutedEventHandler(OnDownButtonClick);
			if(null != mCalendar)
				mCalendar.SelectedDatesChanged += new EventHandler<SelectionChangedEventArgs>(OnCalendarSelectedDatesChanged);

			SetRepeatButtonTemplate(mUpButton, UpRepeatButtonTemplate);
			SetRepeatButtonTemplate(mDownButton, DownRepeatButtonTemplate);
			UpdateNoDateView();
		}

		private static void SetRepeatButtonTemplate(RepeatButtonExt button, ControlTemplate template)
		{
			if(null == button)
				return;
			if(null != template)
				button.Template = template;
			else
				button.ClearValue(TemplateProperty);
		}

		private void OnUpButtonClick(object sender, RoutedEventArgs e)
		{
			if(IsInternalReady && !IsReadOnly)
				mInternal.UpDownClick(true);
		}

		private void OnDownButtonClick(object sender, RoutedEventArgs e)
		{
			if(IsInternalReady && !IsReadOnly)
				mInternal.UpDownClick(false);
		}

		/// <summary>
		/// A day chosen on the calendar becomes the date, keeping the time, and closes the drop-down.
		/// </summary>
		private void OnCalendarSelectedDatesChanged(object sender, SelectionChangedEventArgs e)
		{
			// The drop-down sets the calendar to the current date when it shows it; only another day,
			// or a day while no date is chosen, is the user's choice.
			if(!IsReadOnly && mCalendar.SelectedDate.HasValue && (mCalendar.SelectedDate.Value != UnderlyingDateTime.Date || null == DateTime))
			{
				SetCurrentValue(DateTimeProperty, mCalendar.SelectedDate.Value + UnderlyingDateTime.TimeOfDay);
				SetCurrentValue(IsDropDownOpenProperty, false);
			}
		}

		/// <summary>
		/// The edit box reads its owner once it has loaded; until then it is not driven.
		/// </summary>
		private bool IsInternalReady
		{
			get { return null != mInternal && mInternal.IsLoaded; }
		}

		private void UpdateNoDateView()
		{
			if(null != mInternal)
				mInternal.Visibility = ShowNoDateTime ? Visibility.Hidden : Visibility.Visible;
			if(null != noDateText)
				noDateText.Visibility = ShowNoDateTime ? Visibility.Visible : Visibility.Collapsed;
		}
		#endregion

		#region Focus and mouse
		protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnGotKeyboardFocus(e);
			if(IsInternalReady && !ShowNoDateTime)
				mInternal.GotCaret(Cursor, CaretTemplate);
		}

		protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
		{
			base.OnLostKeyboardFocus(e);
			if(IsInternalReady && !IsKeyboardFocusWithin)
				mInternal.RemoveAdorner();
		}

		/// <summary>
		/// A click focuses the control and puts the caret on the part under the mouse.
		/// </summary>
		protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
		{
			base.OnMouseLeftButtonDown(e);
			if(!IsKeyboardFocusWithin)
				Focus();
			if(IsInternalReady && !ShowNoDateTime)
				mInternal.SetCaretInPosition(0, mInternal.ActualWidth, e.GetPosition(mInternal).X);
		}
		#endregion

		#region Property changes
		private static object CoerceUnderlyingDateTime(DependencyObject d, object value)
		{
			DateTimeEdit edit = (DateTimeEdit)d;
			DateTime dateTime = (DateTime)value;
			if(dateTime < edit.MinDateTime)
				return edit.MinDateTime;
			if(dateTime > edit.MaxDateTime)
				return edit.MaxDateTime;
			return dateTime;
		}

		/// <summary>
		/// Raises the change events of this control's own properties, keeps
		/// <see cref="DateTime"/> and <see cref="DateTimeBase.UnderlyingDateTime"/> together, and
		/// hands each change on to the edit box and the drop-down.
		/// </summary>
		protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
		{
			base.OnPropertyChanged(e);
			DependencyProperty property = e.Property;

			if(property == DateTimeProperty)
			{
				DateTime? value = (DateTime?)e.NewValue;
				if(value.HasValue)
				{
					SetCurrentValue(ShowNoDateTimeProperty, false);
					if(value.Value != UnderlyingDateTime)
						SetCurrentValue(UnderlyingDateTimeProperty, value.Value);
				}
				Raise(DateTimeChanged, e);
			}
			else if(property == UnderlyingDateTimeProperty)
			{
				// A change the edit box made itself is shown already; any other is shown anew.
				if(IsInternalReady && mInternal.IsNonInternalDateTimeChange)
					mInternal.SetNewDateTime(UnderlyingDateTime, CultureInfo.DateTimeFormat);
				if(DateTime != UnderlyingDateTime)
					SetCurrentValue(DateTimeProperty, UnderlyingDateTime);
			}
			else if(property == MinDateTimeProperty || property == MaxDateTimeProperty)
			{
				if(IsInternalReady)
				{
					if(property == MinDateTimeProperty)
						mInternal.SetMinDateTime(MinDateTime);
					else
						mInternal.SetMaxDateTime(MaxDateTime);
				}
				CoerceValue(UnderlyingDateTimeProperty);
				Raise(property == MinDateTimeProperty ? MinDateTimeChanged : MaxDateTimeChanged, e);
			}
			else if(property == CultureInfoProperty || property == PatternProperty || property == CustomPatternProperty)
			{
				if(IsInternalReady)
					mInternal.SetCultureInfo(UnderlyingDateTime, MaxDateTime, MinDateTime, CultureInfo.DateTimeFormat, Pattern, CustomPattern, IsHoldMaxWidth);
			}
			else if(property == IsHoldMaxWidthProperty)
			{
				if(IsInternalReady)
					mInternal.SwitchHoldMaxWidth(CultureInfo.DateTimeFormat, Pattern, CustomPattern, IsHoldMaxWidth);
			}
			else if(property == FontSizeProperty || property == FontFamilyProperty)
			{
				if(IsInternalReady)
					mInternal.ChangeFontSize(FontSize, FontFamily.LineSpacing, CultureInfo.DateTimeFormat);
			}
			else if(property == ScrollDurationProperty)
			{
				if(null != mInternal)
					mInternal.SetScrollDuration(ScrollDuration);
			}
			else if(property == AutoCorrectedHiglightDurationProperty)
			{
				if(null != mInternal)
					mInternal.SetAutoCorrectedHiglightDuration(AutoCorrectedHiglightDuration);
			}
			else if(property == CaretTemplateProperty)
			{
				if(null != mInternal)
					mInternal.SetCaretControlTemplate(CaretTemplate);
			}
			else if(property == CorrectForegroundProperty || property == IncorrectForegroundProperty || property == UncertainForegroundProperty)
			{
				if(IsInternalReady)
				{
					DateViewMode mode = property == CorrectForegroundProperty ? DateViewMode.Correct
						: property == IncorrectForegroundProperty ? DateViewMode.Incorrect : DateViewMode.Uncertain;
					mInternal.SetCustomForeground((Brush)e.NewValue, mode);
				}
			}
			else if(property == ShowNoDateTimeProperty)
			{
				UpdateNoDateView();
			}
			else if(property == IsDropDownOpenProperty)
			{
				if(null != mPopup)
					mPopup.PopupState = IsDropDownOpen ? PopupState.ShowTab : PopupState.None;
			}
			else if(property == UpRepeatButtonTemplateProperty)
			{
				SetRepeatButtonTemplate(mUpButton, UpRepeatButtonTemplate);
			}
			else if(property == DownRepeatButtonTemplateProperty)
			{
				SetRepeatButtonTemplate(mDownButton, DownRepeatButtonTemplate);
			}
		}

		private void Raise(PropertyChangedCallback handler, DependencyPropertyChangedEventArgs e)
		{
			if(null != handler)
				handler(this, e);
		}
		#endregion
	}
}
