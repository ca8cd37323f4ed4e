/*
 * Edits a date and time as a row of text segments cut from a .NET format pattern, with each
 * segment tied to one of seven logical components (year through fraction of a second). Loading
 * calls SetCultureInfo. It builds the components and their limits in SetLogicalParts, then splits
 * the pattern into visual parts and text runs in SetNewCulturePart; it must run in that order
 * because LoadRuns registers each visual part in a component's PartList. Key, wheel and up/down
 * input go through ReplaceDateTime or ScrollDateTime into typed and corrected values, and the
 * parts are redrawn by SetSomeRuns or SetInvalideDateRuns. A valid result is sent back to the
 * owner through GetDateTime. mVisualParts, mLogicParts, mLimit and mCurrentPart are shared by
 * every step, and an optional masked-text popup offers a second way to enter the whole value.
 */
namespace Syncfusion.Windows.Shared
{
	using System;
	using System.Globalization;
	using System.Windows;
	using System.Windows.Input;
	using System.Windows.Controls;
	using System.Windows.Markup;
	using System.Windows.Media;
	using System.Windows.Documents;
	using System.Windows.Media.Animation;
	using System.Text.RegularExpressions;
	using System.Collections.Generic;
	using System.Windows.Controls.Primitives;
	using System.Windows.Threading;

	/// <summary>
	/// Represents an edit box for <see cref="DateTimeEdit"/>.
	/// </summary>
	public class DateTimeEditInternal : Border
	{
		#region Fields
		/// <summary>
		/// Fraction of the owner's scroll duration given to one scroll animation: with
		/// mScrollDuration 1.0 each text slide lasts 1.0 * 0.2 = 0.2 seconds.
		/// </summary>
		private const double ScrollDuration = 0.2;
		/// <summary>
		/// Caret width used when the caret sits just past the last character of a part (CaretIndex
		/// equal to WidthChars.Count), where no character width exists to copy.
		/// </summary>
		private const double PatichekWidth = 1.2;
		/// <summary>
		/// Digit written into a typed part by Delete and Backspace, so erasing a position sets it
		/// to zero rather than removing it.
		/// </summary>
		private const char CharNull = '0';
		private const char CharPMDesignator = 't';
		private const char CharDay = 'd';
		private const char CharMonth = 'M';
		private const char CharYear = 'y';
		private const char CharUpperHour = 'H';
		private const char CharLowHour = 'h';
		private const char CharMinute = 'm';
		private const char CharSecond = 's';
		private const char CharLowFraction = 'f';
		private const char CharUpperFraction = 'F';
		private const char CharEra = 'g';
		private const char CharUTC = 'z';
		/// <summary>
		/// Prefix put before one-letter patterns, because a one-character .NET format string is
		/// read as a standard format ("d" is the short date), while "%d" is the custom day-of-month
		/// specifier.
		/// </summary>
		private const char CharPercent = '%';
		/// <summary>
		/// Splits a format pattern into tokens, and the order of alternatives matters: format
		/// specifiers come first, then a quoted literal with the spaces around it, then separators
		/// made of non-word characters, then any other word run, then bare spaces. Example: "h:mm
		/// tt" yields "h", ":", "mm", " ", "tt", and "dd/MM/yyyy" yields "dd", "/", "MM", "/",
		/// "yyyy".
		/// </summary>
		private const string PatternParsingRegex =
			@"(M{1,4})" + 
			@"|(d{1,4})" + 
			@"|(H{1,2})" +
			@"|(m{1,2})" +
			@"|(s{1,2})" + 
			@"|(F{1,3})" + 
			@"|(f{1,3})" + 
			@"|(yyyy)" + 
			@"|(yy)" + 
			@"|(tt)" +
			@"|(g{1,2})" + 
			@"|(z{1,3})" +
			@"|((?<spaceBefore>[ ]*)['](?<text>.*?)['](?<spaceAfter>[ ]*))" +
			@"|(\s*\W+?\s*)" +
			@"|(\s*\w+\s*)" +
			@"|([ ]+)";
		/// <summary>
		/// Group names in PatternParsingRegex; GetDateTimePattern rebuilds a quoted literal from
		/// them and keeps at most one space on each side.
		/// </summary>
		private const string PatternParsingRegexGroupText = "text";
		private const string PatternParsingRegexGroupSpaceBefore = "spaceBefore";
		private const string PatternParsingRegexGroupSpaceAfter = "spaceAfter";
		/// <summary>
		/// Tooltip for an out-of-range part: {0} is the minimum, {1} the maximum and {2} the
		/// DatePart name, as in "Day should be between 1 and 30, inclusive."
		/// </summary>
		private const string ToolTipTextFormative="{2} should be between {0} and {1}, inclusive.";
		private const string UncertainToolTip = "Verification is not possible";
		/// <summary>
		/// Prefix of scroll animation names: Animation names the timeline "n" plus the part index,
		/// and CompletedDoubleAnimation removes the first character and parses the rest, so "n3"
		/// goes back to part 3.
		/// </summary>
		private const string BeganName = "n";
		private const string Space = " ";
		/// <summary>
		/// Zero strings used both as numeric format strings ("00" pads 5 to "05") and as digit
		/// slots when the input mask is built.
		/// </summary>
		private const string ZeroOne = "0";
		private const string ZeroTwo = "00";
		private const string ZeroThree = "000";
		private const string ZeroFour = "0000";
		private const int MaxMinuteOrSecond = 59;
		private const int MinZero = 0;
		private const int MinDatePart = 1;
		/// <summary>
		/// Indexes into mLogicParts and mLimit from the most senior component to the most junior.
		/// Range checks always pass from index to index + 1, so this order is what lets a limit on
		/// one component narrow the next one.
		/// </summary>
		private const int Year = 0;
		private const int Month = 1;
		private const int Day = 2;
		private const int Hour = 3;
		private const int Minute = 4;
		private const int Second = 5;
		private const int Fraction = 6;
		private const int PartCount = 7;
		private const int MaxLowHour = 11;
		private const int NoonHour = 12;
		private const int MaxHour = 23;
		/// <summary>
		/// Sentinel with three uses: "no invalid part" from GetFirstInvalidLogicParts and
		/// CorrectMaxMinValue, "no part found" from the next/previous part searches, and a typed
		/// hour of zero in 12-hour mode.
		/// </summary>
		private const int ErrorZero = -1;
		private const int DesignatorScrollRate = 12;
		private const string PART_ClockEdit = "PART_ClockEdit"; 
		private const string PART_CalendarEdit="PART_CalendarEdit";
		/// <summary>
		/// Set by a double-click so that the following button-up does not move the caret out of the
		/// whole-text selection the double-click drew.
		/// </summary>
		private bool doubleClick = false;
        private MaskedTextBox mMaskInputTextBox;
        private Popup mMaskInputPopup;
		private DateTimeEdit owner;
		private AccessText mAccessText;
		private StackPanel mStackPanel;
		private CaretAdorner mAdorner;
		private AdornerLayer mAdornerLayer;
		/// <summary>
		/// Redraw request saved while a scroll animation is still running; CompletedDoubleAnimation
		/// replays it and clears it once all animations have finished.
		/// </summary>
		private CurrentInfoForAnimation mInfoForScroll;
		/// <summary>
		/// Index into mVisualParts of the part that holds the caret; key handlers, scrolling and
		/// caret placement all start from it.
		/// </summary>
		private int mCurrentPart;
		private System.Globalization.Calendar mUserCalendar;
		/// <summary>
		/// True when at least one visual part maps to an editable component; caret creation and
		/// click placement do nothing while it is false.
		/// </summary>
		private bool mCorrectPattern;
		private bool mIsGlobalAnimation;
		/// <summary>
		/// True when the hour pattern ends in 'h', meaning 12-hour display; typed hours are then
		/// mapped to and from 1-12 instead of 0-23.
		/// </summary>
		private bool mHourInfo;
		/// <summary>
		/// When true each part keeps the width of its widest possible text, and scroll animations
		/// use separate TextBlocks instead of text effects.
		/// </summary>
		private bool mIsHoldMaxWidth;
		
		private double mScrollDuration = 1.0;
		private double mBlinkDuration = 1.0;

		/// <summary>
		/// Largest stored fraction value for the current pattern: 999 by default, 99 for "ff" and 9
		/// for "%f", as set by ValidateTime.
		/// </summary>
		private int mMaxFraction = 999;
		/// <summary>
		/// One spare run per visual part that holds the incoming text while a scroll animation
		/// slides it in over the outgoing text.
		/// </summary>
		private Run[] mReplaceRun;
		/// <summary>
		/// Only created when mIsHoldMaxWidth is set; each wraps the matching mReplaceRun entry so
		/// it can be moved with a render transform.
		/// </summary>
		private TextBlock[] mReplaceTextBlock;
		/// <summary>
		/// Set when a zero key is pressed, so SetSomeRuns pads a one-character result such as "0"
		/// to "00" and the typed zero stays visible; losing focus clears it.
		/// </summary>
		private bool misZeroPressed = false;

		private List<VisualPart> mVisualParts = new List<VisualPart>();
		/// <summary>
		/// Working state for each component: its typed and corrected values, its effective range
		/// and its visual parts. Entries are replaced on each SetLogicalParts call.
		/// </summary>
		private DatePartAdv[] mLogicParts = new DatePartAdv[PartCount];
		/// <summary>
		/// Absolute bounds taken from the owner's MaxDateTime and MinDateTime per component. A
		/// component's effective range in mLogicParts uses these only while every senior component
		/// sits exactly on the same bound.
		/// </summary>
		private DatePartMinMax[] mLimit = new DatePartMinMax[PartCount];

		private DispatcherTimer mTimer = new DispatcherTimer();
		private VisualPart mcurrentVisualPart;

        /// <summary>
        /// False only while this control pushes its own value into owner.UnderlyingDateTime, so the
        /// owner can tell those changes apart from outside ones.
        /// </summary>
        private bool mIsNonInternalDateTimeChange = true;
		#endregion

		#region Properties

		/// <summary>
		/// This dependency property is used to get or set the validation mode of <see cref="DateTimeEdit"/>.
		/// </summary>
		public static readonly DependencyProperty DateValidationModeProperty;

		internal DateValidationMode DateValidationMode
		{
			get{ return (DateValidationMode)GetValue(DateValidationModeProperty); }
			set{ SetValue(DateValidationModeProperty, value); }
		}

		/// <summary>
		/// This dependency property is used to get or set the brush color of changing the value.
		/// </summary>
		public static readonly DependencyProperty IncorrectForegroundProperty;

		/// <summary>
		/// This property is used to get or set the brush color of changing value.
		/// </summary>
		public Brush IncorrectForeground
		{
			get { return (Brush)GetValue(IncorrectForegroundProperty); }
			set { SetValue(IncorrectForegroundProperty, value); }
		}

		/// <summary>
		/// This dependency property is used to get or set the brush color of uncertain value.
		/// </summary>
		public static readonly DependencyProperty UncertainForegroundProperty;

		/// <summary>
		/// This property is used to get or set the brush color of uncertain value.
		/// </summary>
		public Brush UncertainForeground
		{
			get { return (Brush)GetValue(UncertainForegroundProperty); }
			set { SetValue(UncertainForegroundProperty, value); }
		}

		/// <summary>
		/// This dependency property is used to get or set the brush color of correct value.
		/// </summary>
		public static readonly DependencyProperty CorrectForegroundProperty;

		/// <summary>
		/// This property is used to get or set the brush color of correct value.
		/// </summary>
		public Brush CorrectForeground
		{
			get { return (Brush)GetValue(CorrectForegroundProperty); }
			set { SetValue(CorrectForegroundProperty, value); }
		}
	
		/// <summary>
		/// This property is used to get flag sign of state an animation.
		/// </summary>
		public bool IsGlobalAnimation
		{
			get{ return this.mIsGlobalAnimation; }
		}

        /// <summary>
        /// This property is used to get if the DateTime property changed due to an internal mechanism.
        /// </summary>
        public bool IsNonInternalDateTimeChange
        {
            get{ return mIsNonInternalDateTimeChange; }
        }

		internal VisualPart CurrentVisualPart
		{
			get{ return mcurrentVisualPart; }
		}

		/// <summary>
		/// Shares the owner's brush and validation-mode properties with inheritance, so values set
		/// on DateTimeEdit reach this box unless set here. The defaults are red for incorrect, gray
		/// for uncertain, blue for correct, and Strict validation.
		/// </summary>
		static DateTimeEditInternal()
		{
			IncorrectForegroundProperty = DateTimeEdit.IncorrectForegroundProperty.AddOwner
				(
				typeof(DateTimeEditInternal),
				new FrameworkPropertyMetadata(Brushes.Red, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits)
				);
			UncertainForegroundProperty = DateTimeEdit.UncertainForegroundProperty.AddOwner
				(
				typeof(DateTimeEditInternal),
				new FrameworkPropertyMetadata(Brushes.Gray, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits)
				);
			CorrectForegroundProperty = DateTimeEdit.CorrectForegroundProperty.AddOwner
				(
				typeof(DateTimeEditInternal),
				new FrameworkPropertyMetadata(Brushes.Blue, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits)
				);
			DateValidationModeProperty = DateTimeEdit.DateValidationModeProperty.AddOwner
				(
				typeof(DateTimeEditInternal),
				new FrameworkPropertyMetadata(Syncfusion.Windows.Shared.DateValidationMode.Strict, FrameworkPropertyMetadataOptions.AffectsRender | FrameworkPropertyMetadataOptions.Inherits)
				);
		}
		#endregion

		#region Contructors
		/// <summary>
		/// Initializes a new instance of <see cref="DateTimeEditInternal"/> class.
		/// </summary>
		public DateTimeEditInternal()
		{
			// Queued at background priority so that owner events are hooked only after the
			// template has been applied and TemplatedParent can be read.
			Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherHandler(LoadedDispatcherDateTimeEditInternal));
			this.Loaded += new RoutedEventHandler(LoadedDateTimeEditInternal);
		}
		#endregion

		#region PublicBookmarks
		/// <summary>
		/// Fire incorrect date input event.
		/// </summary>
		internal void FireIncorrectDateInput()
		{
			RoutedEventArgs eventr = new RoutedEventArgs(DateTimeEdit.IncorrectDateInputEvent);
			RaiseEvent(eventr);
		}

		/// <summary>
		/// Rebuilds the visual parts for a new width mode only. It passes false so that
		/// ValidateTime does not run again and divide the stored fraction a second time.
		/// </summary>
		internal void SwitchHoldMaxWidth(DateTimeFormatInfo dateTimeFormatInfo,  DateTimePattern dateTimePattern, string customPattern, bool isHoldMaxWidth)
		{
			SetNewCulturePart(dateTimeFormatInfo, dateTimePattern, customPattern, isHoldMaxWidth, false);
		}

		/// <summary>
		/// Parsing the pattern and create visual and logical parts.
		/// </summary>
		/// <param name="currentDateTime">Display time.</param>
		/// <param name="maxDateTime">Maximum date time.</param>
		/// <param name="minDateTime">Minimum date time.</param>
		/// <param name="dateTimeFormatInfo">Culture information.</param>
		/// <param name="dateTimePattern">Pattern format.</param>
		/// <param name="customPattern">Custom string for display time.</param>
		/// <param name="isHoldMaxWidth">Hold a width edit or not.</param>
		internal void SetCultureInfo(
			DateTime currentDateTime, 
			DateTime maxDateTime, 
			DateTime minDateTime,
			DateTimeFormatInfo dateTimeFormatInfo,  
			DateTimePattern dateTimePattern, 
			string customPattern,
			bool isHoldMaxWidth)

		{
			// The calendar must be stored first, because SetLogicalParts and SetNewCulturePart
			// read every component through it.
			mUserCalendar = dateTimeFormatInfo.Calendar;
			SetLogicalParts(currentDateTime, maxDateTime, minDateTime);

			SetNewCulturePart(dateTimeFormatInfo, dateTimePattern, customPattern, isHoldMaxWidth, true);
			// When the value sits exactly on a bound, the view is rebuilt through SetNewDateTime,
			// which resets view modes, reloads every component and redraws all parts.
			if(currentDateTime == maxDateTime || currentDateTime == minDateTime)
				SetNewDateTime(currentDateTime, dateTimeFormatInfo);
		}

		/// <summary>
		/// Replacement time.
		/// </summary>
		/// <param name="newDateTime">New display time.</param>
		/// <param name="dateTimeFormatInfo">Culture information.</param>
		internal void SetNewDateTime(DateTime newDateTime, DateTimeFormatInfo dateTimeFormatInfo)
		{
			// Order matters: view modes are reset to Normal first so old colours are cleared, then
			// values are loaded, then ValidateTime rescales the fraction for the pattern, and only
			// then is every part redrawn from the new value.
			ClearView();
			SetNewLogicValue(newDateTime);
			ValidateTime();
			mCurrentPart = 0;
			this.SetSomeRuns(this.mVisualParts, dateTimeFormatInfo, true, false);
			this.Width = GetNewWidht();
		}

		/// <summary>
		/// Setting link to border.
		/// </summary>
		/// <param name="accessText">Parent.</param>
		/// <param name="dockPanel">Text appearing.</param>
		internal void SetShowContainer(AccessText accessText, StackPanel dockPanel)
		{
			mStackPanel = dockPanel;
			mAccessText = accessText;
		}

		/// <summary>
		/// Scrolls the current part one step, as the owner's up/down buttons do.
		/// </summary>
		internal void UpDownClick(bool isUp)
		{
			DateTimeEdit owner = (DateTimeEdit)TemplatedParent;
			// A click on the spin buttons can come before the box has keyboard focus, so the caret
			// is created first and the scroll then acts on a visible current part.
			if(!this.IsKeyboardFocusWithin)
				GotCaret(owner.Cursor, (ControlTemplate)owner.GetValue(DateTimeEdit.CaretTemplateProperty));

			WorkResult workResult = WorkResult.Read;
			workResult = ScrollDateTime(
				owner.CultureInfo.DateTimeFormat,
				owner.IsScrollingOnCircle, isUp, owner.IsAnimation,owner.IsAutoCorrect);
			if(WorkResult.ChangedScroll == workResult)
			{
                // The flag stays false only during the assignment, so owner handlers that run
                // inside it see the change as internal.
                mIsNonInternalDateTimeChange = false;
				owner.UnderlyingDateTime = GetDateTime();
                mIsNonInternalDateTimeChange = true;
			}
			// With animation, width is recomputed in CompletedDoubleAnimation once the new text is
			// in place, not here.
			if(!owner.IsAnimation)
				this.Width = GetNewWidht();
		}

		/// <summary>
		/// Set a caret.
		/// </summary>
		/// <param name="cursor">Contains the specified cursor for the caret.</param>
		/// <param name="controlTemplate">Contains the style of the caret.</param>
		internal void GotCaret(Cursor cursor, ControlTemplate controlTemplate)
		{
			DateTimeEdit owner = (DateTimeEdit)TemplatedParent;
			// No caret is drawn while an animation runs, when the pattern has no editable part, or
			// when the owner is read-only.
			if(!mIsGlobalAnimation && mCorrectPattern && !owner.IsReadOnly)
			{
				
				// Any earlier adorner is removed before a new one is made, so the check below only
				// trips if removal left one behind.
				if(null != mAdornerLayer && null != mAdorner)
				{
					mAdornerLayer.Remove(mAdorner);
					mAdorner = null;
				}

				if(null == mAdornerLayer)
				{
					mAdornerLayer = AdornerLayer.GetAdornerLayer(this);
					if(null == mAdornerLayer)
						return;
				}

				if(null != mAdorner)
					throw new InvalidOperationException("New caret can not be created while the old one is active.");

				// Uses the smaller of the set Height and the rendered height, so the caret never
				// reaches beyond the visible box.
				double height = this.Height < this.RenderSize.Height ? this.Height : this.RenderSize.Height;
				WorkWithCaret(height, cursor, controlTemplate);
				mAdornerLayer.Add(mAdorner);
			}
		}

		/// <summary>
		/// Set a caret in position.
		/// </summary>
		/// <param name="beginPossition">Contains a possition of beganing a visul parts.</param>
		/// <param name="endPosition">Contains a possition of ending a visul parts.</param>
		/// <param name="pointClick">Current possition.</param>
		internal void SetCaretInPosition(double beginPossition, double endPosition, double pointClick)
		{
			// Picks the part under a click. A click left of the text goes to the start of the
			// first editable part, a click right of it goes to the end of the last editable part,
			// and any other click is hit-tested against part widths.
			if(mCorrectPattern)
			{
				VisualPart visualPart = null;
				if(beginPossition >= pointClick)
				{
					int index = -1;
					do
					{
						index++;
					} while( RunMode.ReadOnly == mVisualParts[index].RunMode);
					mCurrentPart = index;
					visualPart = mVisualParts[mCurrentPart];
					visualPart.CaretIndex = 0;
				}
				else if(endPosition < pointClick)
				{
					int index = mVisualParts.Count;
					do
					{
						index--;
					} while( RunMode.ReadOnly == mVisualParts[index].RunMode);

					mCurrentPart = index;
					visualPart = mVisualParts[mCurrentPart];
					// A typed part that is shorter than its pattern (for example "5" under "%d")
					// gets the caret after its last character so typing appends; otherwise the
					// caret goes on the last character.
					index = RunMode.TypeAndScroll == visualPart.RunMode && visualPart.Text.Length < visualPart.Pattern.Length 
						? visualPart.Text.Length : visualPart.WidthChars.Count - 1;
					visualPart.CaretIndex = index;
				}
				else
				{
					//Note see method WorkWithCaret
					TextBlock child = (TextBlock)this.Child;
					// Moves the click into text coordinates: the child TextBlock may be shifted
					// left by WorkWithCaret to keep the caret in view, so that shift is taken off
					// together with the box's own left edge.
					double offsetX = child.RenderTransform.Value.OffsetX;
					pointClick -= beginPossition + offsetX;
					endPosition -= beginPossition;	
					
					int i = GetCaretPart(ref pointClick);
					// A click on a read-only part such as a separator moves to the nearest
					// editable part, searching away from the part that had the caret. Moving right
					// lands on the first character and moving left lands on the last one.
					if(RunMode.ReadOnly == mVisualParts[i].RunMode)
					{
						pointClick = 0.0;
						int index = i;
						if(mCurrentPart > i)
							i = GetIndexDatePart(index, false);
						else
							i = GetIndexDatePart(index, true);
						visualPart = mVisualParts[i];

						if(i > index)
							visualPart.CaretIndex = 0;
						else if(CharPercent == visualPart.Pattern[0] && 1 == visualPart.Text.Length)
							visualPart.CaretIndex = visualPart.WidthChars.Count;
						else
							visualPart.CaretIndex = visualPart.WidthChars.Count - 1;
					}
					else
					{
						visualPart = mVisualParts[i];
						visualPart.CaretIndex = visualPart.GetCaretIndex(pointClick);
					}

					// In right-to-left flow the character order is mirrored: with 4 characters,
					// index 0 becomes 3.
					if(FlowDirection.RightToLeft == this.FlowDirection)
						visualPart.CaretIndex = visualPart.WidthChars.Count - visualPart.CaretIndex - 1;

					mCurrentPart = i;
				}
				WorkWithCaret(0, null, null);
				mcurrentVisualPart = visualPart;
			}
		}

		/// <summary>
		/// Change a font size.
		/// </summary>
		/// <param name="fontSize">Contains new size.</param>
		/// <param name="lineSpacing">Contains line spacing.</param>
		/// <param name="dateTimeFormatInfo">Culture information</param>
		internal void ChangeFontSize(double fontSize, double lineSpacing, DateTimeFormatInfo dateTimeFormatInfo)
		{
			// The height follows the font so that scroll animations, which move text by Height,
			// slide exactly one line.
			Height = fontSize * lineSpacing;
			for (int index = 0; index < mVisualParts.Count; index++)
			{
				mVisualParts[index].Run.FontSize = fontSize;
				// In hold-max-width mode each part is sized for its widest possible text;
				// otherwise the width is measured again from the current text.
				if(mIsHoldMaxWidth)
					mVisualParts[index].SetMaxWidth(dateTimeFormatInfo);
				else
					mVisualParts[index].ReSetWidth();
			}
			if(mIsHoldMaxWidth)
				SetTextAlignment(dateTimeFormatInfo);

			Width = GetNewWidht();
		}

		/// <summary>
		/// Set max value.
		/// </summary>
		/// <param name="newDateTime">New max value.</param>
		internal void SetMaxDateTime(DateTime newDateTime)
		{
			// Updates only the absolute bounds; the effective ranges in mLogicParts change the
			// next time a corrected value changes and the ChangedValueCorrect cascade runs.
			mLimit[Year].MaxValue = mUserCalendar.GetYear(newDateTime);
			mLimit[Month].MaxValue = mUserCalendar.GetMonth(newDateTime);
			mLimit[Day].MaxValue = mUserCalendar.GetDayOfMonth(newDateTime);
			mLimit[Hour].MaxValue = mUserCalendar.GetHour(newDateTime);
			mLimit[Minute].MaxValue = mUserCalendar.GetMinute(newDateTime);
			mLimit[Second].MaxValue = mUserCalendar.GetSecond(newDateTime);
			mLimit[Fraction].MaxValue = (int)mUserCalendar.GetMilliseconds(newDateTime);
		}

		/// <summary>
		/// Set min value.
		/// </summary>
		/// <param name="newDateTime">New min value.</param>
		internal void SetMinDateTime(DateTime newDateTime)
		{
			mLimit[Year].MinValue = mUserCalendar.GetYear(newDateTime);
			mLimit[Month].MinValue = mUserCalendar.GetMonth(newDateTime);
			mLimit[Day].MinValue = mUserCalendar.GetDayOfMonth(newDateTime);
			mLimit[Hour].MinValue = mUserCalendar.GetHour(newDateTime);
			mLimit[Minute].MinValue = mUserCalendar.GetMinute(newDateTime);
			mLimit[Second].MinValue = mUserCalendar.GetSecond(newDateTime);
			mLimit[Fraction].MinValue = (int)mUserCalendar.GetMilliseconds(newDateTime);
		}

		/// <summary>
		/// Connect with <see cref="DateTimeEdit"/> scroll duration property.
		/// </summary>
		/// <param name="scrollDuration">Connect with <see cref="DateTimeEdit"/> scroll duration property</param>
		internal void SetScrollDuration(double scrollDuration)
		{
			mScrollDuration = scrollDuration;
		}

		/// <summary>
		/// Connect with <see cref="DateTimeEdit"/> higlight duration property.
		/// </summary>
		/// <param name="blinkDuration">Higlight duration</param>
		internal void SetAutoCorrectedHiglightDuration(double blinkDuration)
		{
			mBlinkDuration = blinkDuration;
		}

		internal void SetCaretControlTemplate(ControlTemplate controlTemplate)
		{
			if(null != mAdorner)
				mAdorner.SetTemplate(controlTemplate);
		}

		internal void RemoveAdorner()
		{
			ClearShow();
			if(null != mAdornerLayer && null != mAdorner)
				mAdornerLayer.Remove(mAdorner);
		}

		internal void SetCustomForeground(Brush newCustomForeground, DateViewMode dateViewMode)
		{
			// Paints every visual part of every component that is currently in the given view
			// mode, for example all parts shown as Incorrect.
			for (int index = 0; index < PartCount; index++)
			{
				DatePartAdv datePartAdv = mLogicParts[index];
				if(dateViewMode == datePartAdv.DateViewMode)
				{
					int partCount = datePartAdv.PartList.Count;
					for(int indexInLogicPart = 0; indexInLogicPart < partCount; indexInLogicPart++)
						datePartAdv.PartList[indexInLogicPart].SetForeground(newCustomForeground);
				}
			}
		}
		#endregion

		#region Layout
		/// <summary>
		/// Sizes the box to its child alone; border thickness and padding are not added.
		/// </summary>
		protected override Size MeasureOverride(Size constraint)
		{
			UIElement child = this.Child;
			Size desiredSize = new Size();
			if(null != child)
			{
				Size childConstraint = new Size(Math.Max(0.0, constraint.Width), Math.Max(0.0, constraint.Height));
				child.Measure(childConstraint);
				Size childSize = child.DesiredSize;
				desiredSize.Height = childSize.Height;
				desiredSize.Width = childSize.Width;
			}
			return desiredSize;
		}

		/// <summary>
		/// Gives the child the whole final rectangle but reports DesiredSize, so the box keeps its
		/// measured size whatever size it is offered.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			if(0 < this.VisualChildrenCount)
			{
				UIElement child = this.Child;
				if(null != child)
					child.Arrange(new Rect(finalSize));
			}
			return this.DesiredSize;
		}
		#endregion

		#region DatePartAdv
		/// <summary>
		/// Carries down the cascade whether the senior components still sit exactly on their
		/// maximum or minimum bound.
		/// </summary>
		private struct BooleanPair
		{
			public readonly bool IsMax;
			public readonly bool IsMin;

			public BooleanPair(bool isMax, bool isMin)
			{
				this.IsMax = isMax;
				this.IsMin = isMin;
			}
		}

		/// <summary>
		/// Holds one component's inclusive range; as an entry of mLimit it holds the absolute
		/// bound, and through DatePartAdv it holds the effective range.
		/// </summary>
		private class DatePartMinMax
		{
			#region Fiels
			protected readonly DatePart m_DatePart;
			protected int mMaxValue;
			protected int mMinValue;
			#endregion

			#region Properies
			public DatePart DatePart
			{
				get{ return m_DatePart; }
			}

			public int MaxValue
			{
				get{ return mMaxValue; }
				set{ mMaxValue = value; }
			}

			public int MinValue
			{
				get{ return mMinValue; }
				set{ mMinValue = value; }
			}
			#endregion

			#region Constructor
			public DatePartMinMax(DatePart datePart, int maxValue, int minValue)
			{
				m_DatePart = datePart;
				mMaxValue = maxValue;
				mMinValue = minValue;
			}
			#endregion
		}

		/// <summary>
		/// One logical component. ValueTyped is what the user entered and may be out of range;
		/// ValueCorrected is the value used to build the DateTime. PartList holds the visual parts
		/// that show this component, and the events let the owner cascade ranges and colours to the
		/// next component.
		/// </summary>
		private class DatePartAdv : DatePartMinMax
		{
			#region Fileds
			private int mValueTyped;
			private int mValueCorrected;
			private List<VisualPart> mPartList;
			private DateViewMode mDateViewMode;
			
			private bool mIsMaxDateTime;
			private bool mIsMinDateTime;
			#endregion

			#region Events
			public event EventHandler ChangedValueCorrect;
			public event EventHandler DateViewModeChanged;
			public event EventHandler IsMaxDateTimeChanged;
			public event EventHandler IsMinDateTimeChanged; 
			#endregion

			#region Properties
			/// <summary>
			/// For the year component only (DatePart 0), a typed value above the range sets the max
			/// flag and one below sets the min flag. The fields are written directly, so no change
			/// events fire and the flags are never cleared here.
			/// </summary>
			public int ValueTyped
			{
				get{ return mValueTyped; }
				set
				{
					mValueTyped = value;
					if(0 == (int)m_DatePart)
					{
						if(mMaxValue < mValueTyped)
						{
							mIsMaxDateTime = true;
							return;
						}
						if(mMinValue > mValueTyped)
						{
							mIsMinDateTime = true;
							return;
						}
					}
				}
			}
			/// <summary>
			/// Raises ChangedValueCorrect before its own flag check, so the handler recomputes the
			/// ranges of junior components from the new value as soon as it is stored.
			/// </summary>
			public int ValueCorrected
			{
				get{ return mValueCorrected; }
				set
				{ 
					mValueCorrected = value;
					OnChangeedValueCorrect();
					if(0 == (int)m_DatePart)
					{
						if(mMaxValue == mValueCorrected)
						{
							mIsMaxDateTime = true;
							return;
						}
						if(mMinValue > mValueCorrected)
						{
							mIsMinDateTime = true;
							return;
						}
					}
				}
			}
			public List<VisualPart> PartList
			{
				get{ return mPartList; }
				set{ mPartList = value; }
			}
			public DateViewMode DateViewMode
			{
				get{ return mDateViewMode; }
				set
				{ 
					mDateViewMode = value;
					OnDateViewModeChanged();
				}
			}

			/// <summary>
			/// The change event fires only on a true-to-false change; its handler clears the same
			/// flag on the next component, so leaving a bound unpins every junior component in
			/// turn.
			/// </summary>
			public bool IsMaxDateTime
			{
				get{ return mIsMaxDateTime; }
				set
				{
					if(value != mIsMaxDateTime)
					{
						mIsMaxDateTime = value;
						if(!mIsMaxDateTime)
							OnIsMaxDateTimeChanged();
					}
				}
			}

			public bool IsMinDateTime
			{
				get{ return mIsMinDateTime; }
				set
				{
					if(value != mIsMinDateTime)
					{
						mIsMinDateTime = value;
						if(!mIsMinDateTime)
							OnIsMinDateTimeChanged();
					}
				}
			}
			#endregion

			#region Constructor
			/// <summary>
			/// Starts in Normal view with typed and corrected values equal; the values are checked
			/// against the range only later.
			/// </summary>
			public DatePartAdv(DatePart part, int maxValue, int minValue, int value, bool isMaxDateTime, bool isMinDateTime)
				:base(part, maxValue, minValue)
			{
				mDateViewMode = DateViewMode.Normal;
				mValueTyped = mValueCorrected = value;
				mPartList = new List<VisualPart>();
				mIsMaxDateTime = isMaxDateTime;
				mIsMinDateTime = isMinDateTime;
			}
			#endregion

			#region Methods
			/// <summary>
			/// Inclusive check of the typed value against the effective range: with range 1..12, 12
			/// passes and 13 fails.
			/// </summary>
			public bool IsLogicTypePartValid()
			{
				return !(mMaxValue < this.mValueTyped || mMinValue > mValueTyped);
			}

			/// <summary>
			/// Clamps, then switches to Correct view, whose handler blinks the parts in the correct
			/// colour to show an automatic change.
			/// </summary>
			public void CorrectValue()
			{
				CorrectInnermostValue();
				this.DateViewMode = DateViewMode.Correct;
			}

			/// <summary>
			/// Expects an out-of-range typed value: anything above the maximum becomes the maximum,
			/// and any other value becomes the minimum. The field is written directly, so no change
			/// event fires.
			/// </summary>
			public void CorrectInnermostValue()
			{
				if(mMaxValue < mValueTyped)
				{
					mValueCorrected = this.mMaxValue;
					return;
				}
				mValueCorrected = mMinValue;
			}

			/// <summary>
			/// Clamps the corrected value into a range that uses the absolute bound where the
			/// senior component is pinned. Example: limit.MaxValue 6, maxValue 12 and IsMax true
			/// give a range up to 6, so a value of 9 becomes 6. It returns whether this component
			/// is still pinned, which the caller passes on to the next component.
			/// </summary>
			public BooleanPair LightCorrectInternalValue(DatePartMinMax limit, int maxValue, int minValue, BooleanPair isMaxMin, DateViewMode previousDateViewMode)
			{
				maxValue = isMaxMin.IsMax ? limit.MaxValue : maxValue;
				minValue = isMaxMin.IsMin ? limit.MinValue : minValue;
				if(maxValue < mValueCorrected)
					this.mValueCorrected = maxValue;
				else if(minValue > mValueCorrected)
					this.mValueCorrected = minValue;

				// Marks the component Incorrect only when its typed value is out of range and the
				// senior component is not already flagged, so a failure is coloured once at its
				// source.
				if(!IsLogicTypePartValid() && 
					DateViewMode.Uncertain != previousDateViewMode && DateViewMode.Incorrect != previousDateViewMode)
					this.DateViewMode = DateViewMode.Incorrect;

				return new BooleanPair(isMaxMin.IsMax && limit.MaxValue == this.mValueCorrected,
					isMaxMin.IsMin && limit.MinValue == this.mValueCorrected);

			}

			protected virtual void OnChangeedValueCorrect()
			{
				if(null != ChangedValueCorrect)
					ChangedValueCorrect(this, EventArgs.Empty);
			}
			
			protected virtual void OnDateViewModeChanged()
			{
				if(null != DateViewModeChanged)
					DateViewModeChanged(this, EventArgs.Empty);
			}

			protected virtual void OnIsMaxDateTimeChanged()
			{
				if(null != IsMaxDateTimeChanged)
					IsMaxDateTimeChanged(this, EventArgs.Empty);
			}

			protected virtual void OnIsMinDateTimeChanged()
			{
				if(null != IsMinDateTimeChanged)
					IsMinDateTimeChanged(this, EventArgs.Empty);
			}
			#endregion
		}
		#endregion

		#region Event handler
		/// <summary>
		/// First load: builds the components and visual parts from the owner's current value,
		/// bounds, culture and pattern.
		/// </summary>
		private void LoadedDateTimeEditInternal(object sender, RoutedEventArgs e)
		{
			owner = TemplatedParent as DateTimeEdit;
			if(null != owner)
				SetCultureInfo(
					owner.UnderlyingDateTime, 
					owner.MaxDateTime, 
					owner.MinDateTime,
					owner.CultureInfo.DateTimeFormat,  
					owner.Pattern, 
					owner.CustomPattern,
					owner.IsHoldMaxWidth);
		}

		private void LoadedDispatcherDateTimeEditInternal()
		{
			DateTimeEdit owner = TemplatedParent as DateTimeEdit;
			if(null != owner)
			{
				// Mouse-up is wired to the handler named for button-down.
				owner.KeyDown += new KeyEventHandler(OnOwnerKeyDown);
				owner.LostFocus += new RoutedEventHandler(owner_LostFocus);
				owner.MouseDoubleClick += new MouseButtonEventHandler(OnOwnerMouseDoubleClick);
				owner.MouseLeftButtonUp+=new MouseButtonEventHandler(OnOwnerMouseLeftButtonDown);
				owner.MouseEnter += new MouseEventHandler(OnOwnerMouseEnter);
				owner.MouseLeave += new MouseEventHandler(OnOwnerMouseLeave);
				owner.MouseWheel += new MouseWheelEventHandler(OnOwnerMouseWheel);
				// The same height rule as ChangeFontSize, so scroll distance matches the line
				// height from the start.
				this.Height = owner.FontSize * owner.FontFamily.LineSpacing;
				mScrollDuration = owner.ScrollDuration;
				mBlinkDuration = owner.AutoCorrectedHiglightDuration;
			}
		}

		private void owner_LostFocus(object sender, RoutedEventArgs e)
		{
			misZeroPressed = false;
		}

        /// <summary>
        /// Opens the masked-input popup for the whole value and builds its mask from the visual
        /// parts. Day, month, hour, minute and second each give "00"; year and fraction give one
        /// "0" per pattern letter; separators are copied; hour parts whose pattern contains 't'
        /// give nothing. Example: "dd/MM/yyyy" gives "00/00/0000".
        /// </summary>
        private void ShowEditMaskPopup(KeyEventArgs e)
        {
            this.mMaskInputPopup.StaysOpen = false;
            this.owner.IsEditable = false;
            string mask = "";

            mMaskInputPopup.IsOpen = true;
            foreach (VisualPart vPart in this.mVisualParts)
            {
                switch (vPart.DatePart)
                {

                    case DatePart.Day:
                        mask = mask + ZeroTwo;
                        break;
                    case DatePart.Fraction:
                        for (int count = 0; count < vPart.Pattern.Length; count++)
                        {
                            mask = mask + ZeroOne;
                        }
                        break;
                    case DatePart.Hour:
                        if (!vPart.Pattern.Contains(CharPMDesignator.ToString()))
                        {
                            mask = mask + ZeroTwo;
                        }
                        break;
                    case DatePart.Minute:
                        mask = mask + ZeroTwo;
                        break;
                    case DatePart.Month:
                        mask = mask + ZeroTwo;
                        break;
                    case DatePart.Second:
                        mask = mask + ZeroTwo;
                        break;
                    case DatePart.Separator:
                        mask = mask + vPart.Pattern;
                        break;
                    case DatePart.Year:
                        for (int count2 = 0; count2 < vPart.Pattern.Length; count2++)
                        {
                            mask = mask + ZeroOne;
                        }
                        break;
                }
            }
            this.mMaskInputTextBox.Mask = mask;

            if (e != null)
            {
                // Seeds the first mask position with the pressed digit: Key.D7 prints as "D7", so
                // character 1 is '7'.
                if (KeyInterop.VirtualKeyFromKey(e.Key) >= KeyInterop.VirtualKeyFromKey(Key.D0) 
                    && KeyInterop.VirtualKeyFromKey(e.Key) <= KeyInterop.VirtualKeyFromKey(Key.D9))
                {
                    string s = mMaskInputTextBox.Text.Remove(0, 1);
                    mMaskInputTextBox.Text = s.Insert(0, (e.Key.ToString()[1]).ToString());
                }
                else if (KeyInterop.VirtualKeyFromKey(e.Key) >= KeyInterop.VirtualKeyFromKey(Key.NumPad0) 
                    && KeyInterop.VirtualKeyFromKey(e.Key) <= KeyInterop.VirtualKeyFromKey(Key.NumPad9))
                {
                    string s = mMaskInputTextBox.Text.Remove(0);
                    mMaskInputTextBox.Text.Insert(0, (e.Key.ToString()[6]).ToString());
                }
            }

            // The text box is 20 units narrower than the owner, and the popup sits at offset 0,0
            // relative to this box, so it covers the displayed value.
            this.mMaskInputTextBox.Width = this.owner.ActualWidth - 20;
            this.mMaskInputTextBox.Height = this.owner.ActualHeight;
            this.mMaskInputPopup.Closed += new EventHandler(mMaskInputPopup_Closed);
            this.mMaskInputTextBox.PreviewKeyDown += new KeyEventHandler(mMaskInputTextBox_PreviewKeyDown);
            this.mMaskInputTextBox.PreviewKeyUp += new KeyEventHandler(mMaskInputTextBox_PreviewKeyUp);
            mMaskInputPopup.PlacementTarget = this;
            mMaskInputPopup.Placement = PlacementMode.Relative;
            mMaskInputPopup.HorizontalOffset = 0;
            mMaskInputPopup.VerticalOffset = 0;
            // Typing into the box beneath is blocked while the popup is open; Enter, Escape,
            // closing the popup or losing focus restore editing.
            this.owner.IsReadOnly = true;
            this.mMaskInputTextBox.LostFocus+=new RoutedEventHandler(mMaskInputTextBox_LostFocus);
            this.mMaskInputTextBox.OnApplyTemplate();
            this.mMaskInputTextBox.Focus();
            Keyboard.Focus(this.mMaskInputTextBox);
            // The caret index is reset and then moved to position 2 of the mask.
            this.mMaskInputTextBox.MaskIndex = 0;
            this.mMaskInputTextBox.MoveCaret(2);
        }

        void mMaskInputTextBox_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Handled on key-up so that the Enter key-down has already been parsed by the
            // PreviewKeyDown handler before focus returns to the owner.
            if (e.Key == Key.Return || e.Key == Key.Escape)
            {
                this.owner.Focus();
                this.owner.IsEditable = true;
                this.owner.IsReadOnly = false;
            }
            
        }

        /// <summary>
        /// On Enter, reads the mask text back by walking the visual parts in the same order and
        /// with the same field widths used to build the mask, and rebuilds the value one field at a
        /// time from the current DateTime or, when that is null, from UnderlyingDateTime. If any
        /// field fails int.Parse or makes an invalid DateTime, the owner's DateTime is set to null.
        /// </summary>
        void mMaskInputTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                try
                {
                    DateTime date;
                    if (this.owner.DateTime != null)
                        date = (DateTime)this.owner.DateTime;
                    else
                        date = this.owner.UnderlyingDateTime;
                
                    string maskText = mMaskInputTextBox.Text;
                    int index = 0,position=0;
                    for (index = 0; index < mVisualParts.Count; index++)
                    {
                        VisualPart vPart = mVisualParts[index];
                        switch (vPart.DatePart)
                        {
                            case DatePart.Day:
                                int day = int.Parse(maskText.Substring(position, 2));
                                date = new DateTime(date.Year, date.Month, day, date.Hour, date.Minute, date.Second, date.Millisecond);
                                position = position + 2;
                                break;
                            case DatePart.Fraction:
                                int millisecond = int.Parse(maskText.Substring(position, mVisualParts[index].Pattern.Length));
                                date = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second, millisecond);                               
                                position = position + mVisualParts[index].Pattern.Length;
                                break;
                            case DatePart.Hour:
                                // A 12-hour designator field added nothing to the mask, yet the
                                // read position still moves forward by 2 for every hour part.
                                if (!mVisualParts[index].Pattern.Contains(CharPMDesignator.ToString()))
                                {
                                    int hour = int.Parse(maskText.Substring(position, 2));
                                    date = new DateTime(date.Year, date.Month, date.Day, hour, date.Minute, date.Second, date.Millisecond);   
                                }
                                position = position + 2;
                                break;
                            case DatePart.Minute:
                                int mnt = int.Parse(maskText.Substring(position, 2));
                                date = new DateTime(date.Year, date.Month, date.Day, date.Hour, mnt, date.Second, date.Millisecond);   
                                position = position + 2;
                                break;
                            case DatePart.Month:
                                int month = int.Parse(maskText.Substring(position, 2));
                                date = new DateTime(date.Year, month, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond);   
                                position = position + 2;
                                break;
                            case DatePart.Second:
                                int sec = int.Parse(maskText.Substring(position, 2));
                                date = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, sec, date.Millisecond);   
                                position = position + 2;
                                break;
                            case DatePart.Separator:
                                position = position + mVisualParts[index].Pattern.Length;
                                break;
                            case DatePart.Year:
                                int year;
                                // Underscores in the year field are removed before parsing, so a
                                // partly filled four-digit year such as "25__" is read as 25.
                                if(maskText.Contains("_"))
                                {
                                    string temp=maskText.Substring(position, mVisualParts[index].Pattern.Length);
                                    temp=temp.Replace("_","");
                                    year = int.Parse(temp);
                                }
                                else
                                    year = int.Parse(maskText.Substring(position, mVisualParts[index].Pattern.Length));
                                
                                // Two-digit years pivot at 30: 0-29 map to 2000-2029 and 30-99 map
                                // to 1930-1999, so "25" becomes 2025 and "85" becomes 1985; values
                                // of 100 and above are kept.
                                if (year < 30)
                                    year = year + 2000;
                                else if (year >= 30 && year <= 99)
                                    year = year + 1900;

                                date = new DateTime(year, date.Month, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond);   
                                position = position + mVisualParts[index].Pattern.Length;
                                break;
                        }
                    }
                    this.owner.DateTime = date;
                }
                catch (Exception)
                {
                    this.owner.DateTime = null;
                }
                this.owner.IsEnabled = true;
                this.owner.IsEditable = true;
                this.owner.IsReadOnly = false;
            }
        }

		private void OnOwnerMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
		{
			// After a double-click the caret already spans the whole text, and moving it here
			// would undo that.
			if(!doubleClick)
			    WorkWithCaret(double.NaN, null, null);

            // With masked input on, the owner's popup and its MaskedTextBox child are taken and
            // the text cleared; the popup opens on a click only when the owner has no DateTime, so
            // an empty value can be typed.
            if (this.owner.IsMaskInputEnabled)
            {
                this.mMaskInputPopup = this.owner.MaskInputPopup;
                this.mMaskInputTextBox = (MaskedTextBox)this.mMaskInputPopup.Child;
                this.mMaskInputTextBox.Text = "";
                   
                this.mMaskInputPopup.Child = mMaskInputTextBox;
                if(this.owner.DateTime == null)
                    ShowEditMaskPopup(null);
       
                doubleClick = false;
            }
		}

		private void OnOwnerMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
            // With empty dates allowed, a double-click selects the whole placeholder text.
            if (this.owner.IsEmptyDateEnabled)
            {
                int length = this.owner.noDateText.Text.Length;
                this.owner.noDateText.SelectionStart = 0;
                this.owner.noDateText.SelectionLength = length;
            }
			if(this.owner.IsMaskInputEnabled)
			{
				// Widens the caret across the total width of all parts. OnOwnerKeyDown treats a
				// caret at least that wide (minus 30) as the signal to open the masked-input popup
				// on the next key.
				double calculatedWidth = 0;

				foreach(VisualPart part in mVisualParts)
					calculatedWidth+=part.GetWidth();

				mAdorner.MoveCaret(0,calculatedWidth,mVisualParts[0].Run.ToolTip);
				
				e.Handled=true;
				doubleClick=true;
			}
		}

		private void OnOwnerMouseEnter(object sender, MouseEventArgs e)
		{
		}

		private void OnOwnerMouseLeave(object sender, MouseEventArgs e)
		{
		}

		private void OnOwnerKeyDown(object sender, KeyEventArgs e)
		{
			// The sender is replaced with TemplatedParent at once, so the handler always works on
			// the control whose template holds this box.
			DateTimeEdit owner = (DateTimeEdit)sender;
			owner = TemplatedParent as DateTimeEdit;
			if(owner.IsReadOnly){ return; }

			AllowReadOnlyMode(owner, e);
			if(e.Handled){return;}

			WorkResult workResult = WorkResult.Read;
			bool isShow = false;
			misZeroPressed = false;
			if(!mIsGlobalAnimation)
			{
				double width = 0.0;
				foreach(VisualPart part in mVisualParts)
					width+=part.GetWidth();
				// Opens the mask popup instead of editing one part when the caret width is at
				// least the total text width minus 30, which is the state a double-click leaves.
				// Example: parts totalling 120 units need a caret of 90 or more.
				if((owner.IsMaskInputEnabled==true) && null != this.mAdorner && this.mAdorner.m_widthCaret >= (width - 30))
                {
                    if (null == this.mMaskInputPopup)
                    {
                        this.mMaskInputPopup = owner.MaskInputPopup;
                        this.mMaskInputTextBox = (MaskedTextBox)this.mMaskInputPopup.Child;
                    }
                    this.mMaskInputPopup.StaysOpen = false;
                    string mask = "";
            
                    mMaskInputPopup.IsOpen = true;
                    foreach (VisualPart vPart in this.mVisualParts)
                    {
                        switch (vPart.DatePart)
                        {

                            case DatePart.Day:
                                mask = mask + ZeroTwo;
                                break;
                            case DatePart.Fraction:
                                for (int count = 0; count < vPart.Pattern.Length; count++)
                                {
                                    mask = mask + ZeroOne;
                                }
                                break;
                            case DatePart.Hour:
                                if (!vPart.Pattern.Contains(CharPMDesignator.ToString()))
                                {
                                    mask = mask + ZeroTwo;
                                }
                                break;
                            case DatePart.Minute:
                                mask = mask + ZeroTwo;
                                break;
                            case DatePart.Month:
                                mask = mask + ZeroTwo;
                                break;
                            case DatePart.Second:
                                mask = mask + ZeroTwo;
                                break;
                            case DatePart.Separator:
                                mask = mask + vPart.Pattern;
                                break;
                            case DatePart.Year:
                                for (int count2 = 0; count2 < vPart.Pattern.Length; count2++)
                                {
                                    mask = mask + ZeroOne;
                                }
                                break;
                        }
                    }
                    mMaskInputTextBox.Mask = mask;

                    if (KeyInterop.VirtualKeyFromKey(e.Key) >= KeyInterop.VirtualKeyFromKey(Key.D0) 
                        && KeyInterop.VirtualKeyFromKey(e.Key) <= KeyInterop.VirtualKeyFromKey(Key.D9))
                    {
                        string s = mMaskInputTextBox.Text.Remove(0, 1);
                        mMaskInputTextBox.Text = s.Insert(0, (e.Key.ToString()[1]).ToString());
                    }
                    else if (KeyInterop.VirtualKeyFromKey(e.Key) >= KeyInterop.VirtualKeyFromKey(Key.NumPad0) 
                        && KeyInterop.VirtualKeyFromKey(e.Key) <= KeyInterop.VirtualKeyFromKey(Key.NumPad9))
                    {
                        string s = mMaskInputTextBox.Text.Remove(0, 1);
                        mMaskInputTextBox.Text = s.Insert(0, (e.Key.ToString()[6]).ToString());
                    }
                    this.mMaskInputTextBox.Width = owner.Width - 20;
                    this.mMaskInputTextBox.Height = owner.Height;
                    this.mMaskInputPopup.Closed += new EventHandler(mMaskInputPopup_Closed);
                    this.mMaskInputTextBox.PreviewKeyDown += new KeyEventHandler(mMaskInputTextBox_PreviewKeyDown);
                    this.mMaskInputTextBox.PreviewKeyUp += new KeyEventHandler(mMaskInputTextBox_PreviewKeyUp);
                    mMaskInputPopup.PlacementTarget = this;
                    mMaskInputPopup.Placement = PlacementMode.Relative;
                    mMaskInputPopup.HorizontalOffset = 0;
                    mMaskInputPopup.VerticalOffset = 0;
                    owner.IsEditable = false;
                    owner.IsReadOnly = true;
                    this.mMaskInputTextBox.LostFocus += new RoutedEventHandler(mMaskInputTextBox_LostFocus);
                    this.mMaskInputTextBox.OnApplyTemplate();
                    this.mMaskInputTextBox.UpdateLayout();
                    this.mMaskInputTextBox.ApplyTemplate();
                    this.mMaskInputTextBox.Focus();
                    Keyboard.Focus(this.mMaskInputTextBox);
                    return;
                }

				// Records a zero key before the digit is applied, because SetSomeRuns reads the
				// flag while redrawing to keep a leading zero.
				if(Key.D0 == e.Key || Key.NumPad0 == e.Key)
					misZeroPressed = true;

				// Compares virtual-key codes, so only D0-D9 fall in this range and other keys go
				// to the branches below.
				if(KeyInterop.VirtualKeyFromKey(e.Key) >= KeyInterop.VirtualKeyFromKey(Key.D0) 
					&& KeyInterop.VirtualKeyFromKey(e.Key) <= KeyInterop.VirtualKeyFromKey(Key.D9))
				{
					AllowTyping(owner, e);
					if(!e.Handled)
						ProcessingD0_D9(owner, ref workResult, ref isShow, e);
						
				}
				else if(KeyInterop.VirtualKeyFromKey(e.Key) >= KeyInterop.VirtualKeyFromKey(Key.NumPad0) 
					&& KeyInterop.VirtualKeyFromKey(e.Key) <= KeyInterop.VirtualKeyFromKey(Key.NumPad9))
				{
					AllowTyping(owner, e);
					if(!e.Handled)
						ProcessingNumPad0_NumPad9(owner, ref workResult, ref isShow, e);
					
				}
				else if(Key.Back == e.Key)
				{
					AllowTyping(owner, e);
					if(!e.Handled)
						ProcessingBackspace(owner, ref workResult, ref isShow, e);

				}
				else if(Key.Delete == e.Key)
				{
					AllowTyping(owner, e);
					if(!e.Handled)
						ProcessingDelete(owner, ref workResult, e);

				}
				else if(Key.Left == e.Key)
				{
					MoveCaretToLeft();
					CallDatePartChangedEvent(owner);
					e.Handled = true;
				}
				else if(Key.Right == e.Key)
				{
					// The CaretIndex setter on VisualPart can raise BeyondBorderToEndGoing, which
					// moves mCurrentPart to the next editable part when the caret passes the end.
					mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex + 1;
					WorkWithCaret(double.NaN, null, null);
					CallDatePartChangedEvent(owner);
					e.Handled = true;
				}
				else if(OemPressed(e) ||
						Key.Subtract==e.Key ||
						Key.Decimal==e.Key ||
						Key.Tab==e.Key ||
						Key.Divide==e.Key)
                {
					// Separator keys and Tab jump to the next editable part, or with Shift to the
					// previous one. With no part in that direction the key is left unhandled, so
					// Tab keeps its default behaviour of moving focus.
					int next = Keyboard.Modifiers == ModifierKeys.Shift? GetPreviwVisualPart():GetNextVisualPart();
					if(-1 != next)
					{
						mCurrentPart = next;
						mVisualParts[mCurrentPart].CaretIndex = 0;						
						WorkWithCaret(double.NaN, null, null);
						e.Handled = true;
					}
				}
				else if(Key.Home == e.Key)
				{
					// Starting from -1 and counting up finds the first editable part.
					mCurrentPart = GetIndexDatePart(-1, true);
					mVisualParts[mCurrentPart].CaretIndex = 0;						
					WorkWithCaret(double.NaN, null, null);
					e.Handled = true;
				}
				else if(Key.End == e.Key)
				{
					// Starting past the end and counting down finds the last editable part; the
					// caret goes on its last character.
					mCurrentPart = GetIndexDatePart(mVisualParts.Count, false);	
					mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].WidthChars.Count - 1;						
					WorkWithCaret(double.NaN, null, null);
					e.Handled = true;
				}
				else if(IsTemplateValid() && Visibility.Visible == mStackPanel.Visibility)
				{
					if(Key.Return == e.Key)
					{
						FinishWorkWithhTemp(owner.CultureInfo.DateTimeFormat, owner.IsAutoCorrect);
						e.Handled = true;
					}
					else if(Key.Space == e.Key)
					{
						FinishWorkWithhTemp(owner.CultureInfo.DateTimeFormat, owner.IsAutoCorrect);
						mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex + 1;
						WorkWithCaret(double.NaN, null, null);
						e.Handled = true;
					}
				}
			}
			else
				e.Handled = true;
		
		
			// Up and Down are checked after all other keys; for any other key the result stays as
			// the branches above left it.
			GetUpDownWorkResult(owner, ref workResult, e);
			CorrectToWorkResult(owner, workResult, e);
			// The month-number popup stays open only when this key has just opened it or added to
			// it; any other key closes it and clears its digits.
			if(!isShow)
				ClearShow();
		}

        void mMaskInputPopup_Closed(object sender, EventArgs e)
        {
            this.owner.Focus();
            this.owner.IsEditable = true;
            this.owner.IsReadOnly = false;
        }
 
        void mMaskInputTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            this.mMaskInputPopup.IsOpen = false;
            this.owner.IsEditable = true;
            this.owner.IsReadOnly = false;
        }

		private bool OemPressed(KeyEventArgs e)
		{
			// Punctuation keys that act as field separators, so typing the pattern's separator
			// moves to the next field.
			return (Key.OemComma == e.Key || 
				Key.OemPeriod == e.Key || 
				Key.OemQuestion == e.Key || 
				Key.OemPipe == e.Key || 
				Key.OemMinus == e.Key);
		}

		/// <summary>
		/// Records the part now holding the caret before the owner raises its event, so handlers
		/// can read CurrentVisualPart.
		/// </summary>
		private void CallDatePartChangedEvent(DateTimeEdit owner)
		{
			mcurrentVisualPart = mVisualParts[mCurrentPart];
			owner.RaiseDatePartChangedEvent();
		}

		private void ProcessingDelete(DateTimeEdit owner, ref WorkResult workResult, KeyEventArgs e)
		{
			// On a part that cannot take digits, Delete only steps the caret right; on a typed
			// part it writes '0' at the caret and leaves the caret where it is.
			if(RunMode.TypeAndScroll != mVisualParts[mCurrentPart].RunMode)
			{
				mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex + 1;
				WorkWithCaret(double.NaN, null, null);
			}
			else
			{
                workResult = ReplaceDateTime(CharNull, owner.CultureInfo.DateTimeFormat, owner.IsAutoCorrect);
			}
		}

		private void ProcessingBackspace(DateTimeEdit owner, ref WorkResult workResult, ref bool isShow, KeyEventArgs e)
		{
			// Steps the caret back until it lands in a typed part or reaches index 0. The
			// CaretIndex setter can move mCurrentPart into the previous editable part through
			// OnCaretGoingToHomeLimit, so the loop condition reads the part again on each pass.
			if(RunMode.TypeAndScroll == mVisualParts[mCurrentPart].RunMode)
			{
				int currentPart = mCurrentPart;
				int caretIndex = mVisualParts[currentPart].CaretIndex;
				do
				{
					mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex - 1;
				}while(RunMode.TypeAndScroll != mVisualParts[mCurrentPart].RunMode && 0 != mVisualParts[mCurrentPart].CaretIndex);

				VisualPart visualPart = mVisualParts[mCurrentPart];
				// A zero is written only if the caret actually moved, so Backspace at the very
				// start changes nothing. A caret left one past the end by the home-limit handler
				// is pulled back onto the last character first.
				if(mCurrentPart != currentPart || visualPart.CaretIndex != caretIndex)
				{
					if(visualPart.WidthChars.Count == visualPart.CaretIndex)
						visualPart.CaretIndex--;
                    workResult = ReplaceDateTime(CharNull, owner.CultureInfo.DateTimeFormat, owner.IsAutoCorrect);
				}
			}
			else if(IsTemplateValid() && RunMode.ScrollOnly == mVisualParts[mCurrentPart].RunMode &&
				DatePart.Month == mVisualParts[mCurrentPart].DatePart)
			{
				// A month name part whose text starts with a digit is being typed through the
				// popup, so Backspace removes the last typed digit; for a name it only moves left.
				bool isText = char.IsDigit(mVisualParts[mCurrentPart].Text, 0);
				if(isText)
				    isShow = ReplaceOnlyScrollPartReplaceDateTime(CharNull, true, null, false);
				else
					MoveCaretToLeft();
			}
			else
			{
				mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex - 1;
			}
			WorkWithCaret(double.NaN, null, null);
		}

		private void MoveCaretToLeft()
		{
			mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex - 1;
			WorkWithCaret(double.NaN, null, null);
		}

		private void ProcessingNumPad0_NumPad9(DateTimeEdit owner, ref WorkResult workResult, ref bool isShow, KeyEventArgs e)
		{
			if(RunMode.TypeAndScroll == mVisualParts[mCurrentPart].RunMode)
			{
				// Key.NumPad7 prints as "NumPad7", so character 6 is the digit. The digit goes in
				// at the caret and the caret then steps right, which can carry it into the next
				// part.
				workResult = ReplaceDateTime(e.Key.ToString()[6], owner.CultureInfo.DateTimeFormat, owner.IsAutoCorrect);
				mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex + 1;
			}
			else if(IsTemplateValid() && RunMode.ScrollOnly == mVisualParts[mCurrentPart].RunMode &&
				DatePart.Month == mVisualParts[mCurrentPart].DatePart)
			{
				// A month shown by name takes digits through the popup; isShow stays true while
				// the popup should remain open.
				isShow = ReplaceOnlyScrollPartReplaceDateTime(e.Key.ToString()[6], false, owner.CultureInfo.DateTimeFormat, owner.IsAutoCorrect);
			}
			else
			{
				mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex + 1;
			}
			WorkWithCaret(double.NaN, null, null);
		}

		private void ProcessingD0_D9(DateTimeEdit owner, ref WorkResult workResult, ref bool isShow, KeyEventArgs e)
		{
			if(RunMode.TypeAndScroll == mVisualParts[mCurrentPart].RunMode)
			{
				// Key.D7 prints as "D7", so character 1 is the digit; otherwise this works as the
				// NumPad handler does.
				workResult = ReplaceDateTime(e.Key.ToString()[1], owner.CultureInfo.DateTimeFormat, owner.IsAutoCorrect);
				mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex + 1;
			}
			else if(IsTemplateValid() && RunMode.ScrollOnly == mVisualParts[mCurrentPart].RunMode &&
				DatePart.Month == mVisualParts[mCurrentPart].DatePart)
			{
				isShow = ReplaceOnlyScrollPartReplaceDateTime(e.Key.ToString()[1], false, owner.CultureInfo.DateTimeFormat, owner.IsAutoCorrect);
			}
			else
			{
				mVisualParts[mCurrentPart].CaretIndex = mVisualParts[mCurrentPart].CaretIndex + 1;
			}
			WorkWithCaret(double.NaN, null, null);
		}

		private void CorrectToWorkResult(DateTimeEdit owner, WorkResult workResult, KeyEventArgs e)
		{
			// Any result other than Read means the key was consumed. Only ChangedType and
			// ChangedScroll push a new value to the owner; incorrect results change only what is
			// shown.
			if(WorkResult.Read !=workResult)
			{
				if(!e.Handled)
				    e.Handled = true;

				if (WorkResult.ChangedType == workResult || WorkResult.ChangedScroll == workResult )
				{
					mIsNonInternalDateTimeChange = false;
					owner.UnderlyingDateTime = GetDateTime();
					mIsNonInternalDateTimeChange = true;
				}
				
				// Width is recomputed at once, except after an animated scroll, where
				// CompletedDoubleAnimation recomputes it after the new text is in place.
				if(!(WorkResult.ChangedScroll == workResult || 
				   WorkResult.IncorrectChangedScroll == workResult) || 
				   false == owner.IsAnimation)
				    this.Width = GetNewWidht();
			}
		}

		private void GetUpDownWorkResult(DateTimeEdit owner, ref WorkResult workResult, KeyEventArgs e)
		{
			if(Key.Up == e.Key)
			{
				workResult = ScrollDateTime(
					owner.CultureInfo.DateTimeFormat,
					owner.IsScrollingOnCircle, true, owner.IsAnimation,
					owner.IsAutoCorrect);
			}
			else if(Key.Down == e.Key)
			{
				workResult = ScrollDateTime(
					owner.CultureInfo.DateTimeFormat,
					owner.IsScrollingOnCircle, false, owner.IsAnimation,
					owner.IsAutoCorrect);
			}
		}

		private void AllowTyping(DateTimeEdit owner, KeyEventArgs e)
		{
			if(!owner.IsEditable)
				e.Handled = true;		
		}

		private void AllowReadOnlyMode(DateTimeEdit owner, KeyEventArgs e)
		{
			if(owner.IsReadOnly)
				e.Handled = true;
		}

		private void OnOwnerMouseWheel(object sender, MouseWheelEventArgs e)
		{
			if(!e.Handled)
			{
				DateTimeEdit owner = (DateTimeEdit)sender;
				// Template parts are looked up by name; the wheel is left to the clock or calendar
				// while the pointer is over either of them.
				Clock clock = owner.Template.FindName(PART_ClockEdit,owner) as Clock;
				CalendarEdit calendar = owner.Template.FindName(PART_CalendarEdit,owner) as CalendarEdit;
				
				if(!clock.IsMouseOver && !calendar.IsMouseOver )
				{
					ClearShow();

					// Wheel scrolling needs focus on the owner itself; a positive Delta scrolls up
					// and any other value scrolls down.
					if(owner.IsFocused)
					{
						WorkResult workResult = WorkResult.Read;
						e.Handled = true;
						if(0 < e.Delta)
						{
							workResult = ScrollDateTime(owner.CultureInfo.DateTimeFormat, 
								owner.IsScrollingOnCircle, true, owner.IsAnimation,
								owner.IsAutoCorrect);
						}
						else
						{
							workResult = ScrollDateTime(owner.CultureInfo.DateTimeFormat, 
								owner.IsScrollingOnCircle, false, owner.IsAnimation, owner.IsAutoCorrect);
						}

						if(WorkResult.Read != workResult)
						{
							if(WorkResult.ChangedScroll == workResult)
							{
                                mIsNonInternalDateTimeChange = false;
								owner.UnderlyingDateTime = GetDateTime();
                                mIsNonInternalDateTimeChange = true;
							}
							if(!owner.IsAnimation)
							    this.Width = GetNewWidht();
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs as each outgoing-text animation ends. It moves the replacement run's text into the
		/// part and empties the run; when no part is still animating, it restores width, caret and
		/// transforms and replays any redraw saved in mInfoForScroll while the animation ran.
		/// </summary>
		private void CompletedDoubleAnimation(object sender, EventArgs e)
		{
			TextBlock child = (TextBlock)this.Child;
			AnimationClock animationClock = (AnimationClock)sender;
			animationClock.Completed -= new EventHandler(CompletedDoubleAnimation);
			// Timeline names are "n" plus the part index, so removing the first character leaves
			// the index.
			string nameAnimation = animationClock.Timeline.Name.Remove(0, 1);
			int index = 0;
			if(!int.TryParse(nameAnimation, out index))
				throw new ArgumentOutOfRangeException("Argument out of range:", sender.ToString());
			
			mReplaceRun[index].TextEffects.Clear();
			mVisualParts[index].StatusAnimations = false;
			mVisualParts[index].Text = mReplaceRun[index].Text;
			mReplaceRun[index].Text = string.Empty;
			mIsGlobalAnimation = IsGlobalAnimationProgress();
			if(!mIsGlobalAnimation)
			{
				this.Width = GetNewWidht();
				if(null != mAdorner)
					mAdorner.Visibility = Visibility.Visible;
				WorkWithCaret(double.NaN, null, null);
				// Clears the transforms or text effects the animation used, so the next animation
				// starts from zero offsets.
				if(mIsHoldMaxWidth)
				{
					for (int i = 0; i < mVisualParts.Count; i++)
					{
						mVisualParts[i].TextBlock.RenderTransform = null;
						mReplaceTextBlock[i].RenderTransform = null;
					}
				}
				else
				{
					for (int i = 0; i < mVisualParts.Count; i++)
					{
						TextEffectCollection textEffects = mVisualParts[i].Run.TextEffects;
						if(0 != textEffects.Count)
							textEffects.Clear();
					}
				}
				if(null != mInfoForScroll)
				{
					// A saved redraw of a valid value uses SetSomeRuns; any other state redraws
					// typed values through SetInvalideDateRuns.
					if(DataState.Correct == mInfoForScroll.DataType)
						SetSomeRuns(mInfoForScroll.IndexList, 
							mInfoForScroll.DateTimeFormatInfo, 
							mInfoForScroll.Upper, true);
					else
						SetInvalideDateRuns(mInfoForScroll.IndexList, 
							mInfoForScroll.DateTimeFormatInfo, 
							mInfoForScroll.Upper, true, mInfoForScroll.DataType);

					mInfoForScroll = null;
				}
			}
		}

		/// <summary>
		/// Raised when the caret is moved before the start of a part. It walks left past read-only
		/// parts; if one is found, the caret goes after the last character when the text is shorter
		/// than the pattern, and on the last character otherwise or for scroll-only parts. Example:
		/// "%d" showing "5" has one character, 1 ≠ 2, so the caret lands at 1, after the digit.
		/// </summary>
		private void OnCaretGoingToHomeLimit(object sender, EventArgs args)
		{
			if(0 < mCurrentPart)
			{
				int indexOld = mCurrentPart;
				do
				{
					indexOld--;
				}while(0 <= indexOld && RunMode.ReadOnly == mVisualParts[indexOld].RunMode);

				if(0 <= indexOld)
				{
					mCurrentPart = indexOld;
					
					VisualPart vp = mVisualParts[mCurrentPart];
					int count = vp.WidthChars.Count;
					vp.CaretIndex = count == vp.Pattern.Length || RunMode.ScrollOnly == vp.RunMode ? count - 1 : count;
				}
			}
		}
		
		/// <summary>
		/// Raised when the caret is moved past the end of a part; moves to the start of the next
		/// editable part, or stays put when there is none.
		/// </summary>
		private void OnCaretGoingToEndLimit(object sender, EventArgs args)
		{
			if(mVisualParts.Count - 1 > mCurrentPart)
			{
				int indexOld = mCurrentPart;
				do
				{ 
					indexOld++;
				}while(mVisualParts.Count > indexOld && RunMode.ReadOnly == mVisualParts[indexOld].RunMode);

				if(mVisualParts.Count != indexOld)
				{
					mCurrentPart = indexOld;
					mVisualParts[mCurrentPart].CaretIndex = 0;
				}
			}
		}

		/// <summary>
		/// Cascades an unpinning: when a component leaves its absolute maximum, the next component
		/// can no longer be pinned to its maximum either, and clearing its flag raises this again
		/// one step further down.
		/// </summary>
		private void DateTimeEditInternal_IsMaxDateTimeChanged(object sender, EventArgs e)
		{
			DatePartAdv dateParts = (DatePartAdv)sender;
			int index = (int)dateParts.DatePart + 1;
			if(PartCount > index)
				mLogicParts[index].IsMaxDateTime = false;
		}

		private void DateTimeEditInternal_IsMinDateTimeChanged(object sender, EventArgs e)
		{
			DatePartAdv dateParts = (DatePartAdv)sender;
			int index = (int)dateParts.DatePart + 1;
			if(PartCount > index)
				mLogicParts[index].IsMinDateTime = false;
		}

		/// <summary>
		/// Recomputes the effective ranges below the component whose corrected value changed, and
		/// stops at the first invalid typed value. Example: a year corrected to 2024 gives months
		/// 1..12, then with month 2 the day range is 1..29 from GetDaysInMonth(2024, 2). Ranges use
		/// absolute bounds only where the senior component is pinned.
		/// </summary>
		private void DateTimeEditInternal_ChangedValueCorrect(object sender, EventArgs e)
		{
			DatePartAdv dateParts = (DatePartAdv)sender;
			if(DateViewMode.Uncertain != dateParts.DateViewMode)
			{
				int index = (int)dateParts.DatePart;
				// A year change first sets its own pinned flags by comparing the typed year with
				// the absolute bounds; an out-of-range year stops the cascade before the month is
				// reached.
				if(Year == index)
				{
					dateParts = mLogicParts[index];
					DatePartMinMax limit = mLimit[index];
					dateParts.IsMaxDateTime = limit.MaxValue == dateParts.ValueTyped;
					dateParts.IsMinDateTime = limit.MinValue == dateParts.ValueTyped;
					if(dateParts.IsLogicTypePartValid())
					    index++;
					else
						index = ErrorZero;
				}
				if(Month == index)
				    index = CorrectMaxMinValue(index, mUserCalendar.GetMonthsInYear(mLogicParts[Year].ValueCorrected), MinDatePart);
				if(Day == index)
				    index = CorrectMaxMinValue(index, 
					mUserCalendar.GetDaysInMonth(mLogicParts[Year].ValueCorrected, mLogicParts[Month].ValueCorrected),
					MinDatePart);
				if(Hour == index)
                    index = CorrectMaxMinValue(index, MaxHour, MinZero);
				if(Minute == index)
                    index = CorrectMaxMinValue(index, MaxMinuteOrSecond, MinZero);
				if(Second == index)
                    index = CorrectMaxMinValue(index, MaxMinuteOrSecond, MinZero);
				if(Fraction == index)
				    CorrectMaxMinValue(index, mMaxFraction, MinZero);
			}
		}

		/// <summary>
		/// Applies the colour and tooltip for a component's view mode and passes pinned state or
		/// uncertainty on to the next component. Correct blinks from the correct colour back to the
		/// current one, Normal restores colours, Incorrect paints the error colour, and any other
		/// mode paints gray.
		/// </summary>
		private void DateTimeEditInternal_DateViewModeChanged(object sender, EventArgs e)
		{
			DatePartAdv dateParts = (DatePartAdv)sender;
			int index = (int)dateParts.DatePart;

			if(DateViewMode.Correct == dateParts.DateViewMode)
			{
				// Both brushes are read as SolidColorBrush to get the two colours the blink runs
				// between.
				SolidColorBrush brushCorrect = (SolidColorBrush)this.CorrectForeground;
				SolidColorBrush brush = (SolidColorBrush)mVisualParts[mCurrentPart].Run.Foreground;
				for (int i = 0; i < dateParts.PartList.Count; i++)
				{
					if(RunMode.ReadOnly != dateParts.PartList[i].RunMode)
						dateParts.PartList[i].SetBlinkForeground(brushCorrect.Color, brush.Color, mBlinkDuration);
				}
				return;
			}
			
			if(DateViewMode.Normal == dateParts.DateViewMode)
			{
				for (int i = 0; i < dateParts.PartList.Count; i++)
					dateParts.PartList[i].ClearForeground();

				if(DatePart.Fraction != dateParts.DatePart)
				{
					DatePartAdv dateTimePartAdv = mLogicParts[index + 1];
					// Returning to Normal on a bound pins the next component to the same bound, so
					// its range is again limited by the absolute bound.
					if(dateParts.IsMaxDateTime && dateParts.MaxValue == dateParts.ValueCorrected)
					{
						dateTimePartAdv.IsMaxDateTime = true;
						return;
					}
					if(dateParts.IsMinDateTime && dateParts.MinValue == dateParts.ValueCorrected)
					{
						dateTimePartAdv.IsMinDateTime = true;
						return;
					}
				}
			}
			else if(DateViewMode.Incorrect == dateParts.DateViewMode)
			{
				string toolTip = string.Format(
					ToolTipTextFormative,
					dateParts.MinValue,
					dateParts.MaxValue,
					dateParts.DatePart);
				for (int i = 0; i < dateParts.PartList.Count; i++)
				{
					if(RunMode.ReadOnly != dateParts.PartList[i].RunMode)
					{ 
						// If the senior component is also Incorrect, its tooltip is reused so that
						// the message names the component where the error starts.
						toolTip = SetToolTip(index, toolTip);
						dateParts.PartList[i].SetForeground(IncorrectForeground, toolTip);
					}
					else dateParts.PartList[i].SetForeground(UncertainForeground, toolTip);
				}

				if(DatePart.Fraction != dateParts.DatePart)
				{
					DatePartAdv dateTimePartAdv = mLogicParts[index + 1];
					// An incorrect component takes pinned flags from its senior, and while pinned
					// it marks the next component Incorrect as well; otherwise the next component
					// is only marked Uncertain.
					if(0 != (int)dateParts.DatePart)
					{
                        DatePartAdv dateTimePartAdvOld = mLogicParts[index - 1];
						if(dateTimePartAdvOld.IsMaxDateTime || dateTimePartAdvOld.IsMinDateTime)
						{
							dateParts.IsMaxDateTime = dateTimePartAdvOld.IsMaxDateTime;
							dateParts.IsMinDateTime =dateTimePartAdvOld.IsMinDateTime;
						}
					}
					if(dateParts.IsMaxDateTime || dateParts.IsMinDateTime)
					{
						dateTimePartAdv.IsMaxDateTime = dateParts.IsMaxDateTime;
						dateTimePartAdv.IsMinDateTime = dateParts.IsMinDateTime;
						dateTimePartAdv.DateViewMode = DateViewMode.Incorrect;
						return;
					}
					if(DateViewMode.Uncertain != dateTimePartAdv.DateViewMode)
					{
						dateTimePartAdv.DateViewMode = DateViewMode.Uncertain;
						return;
					}
				}
				return;
			}
			else
			{
				for (int i = 0; i < dateParts.PartList.Count; i++)
					dateParts.PartList[i].SetForeground(UncertainForeground, UncertainToolTip);

				if(DatePart.Fraction != dateParts.DatePart && DateViewMode.Uncertain != mLogicParts[index + 1].DateViewMode)
				{
					mLogicParts[index + 1].DateViewMode = DateViewMode.Uncertain;
				}
			}
		}
		#endregion

		#region Method
		/// <summary>
		/// Classifies a visual part by the last letter of its pattern, sets its DatePart and
		/// RunMode and registers it with a component. It returns true for parts that show an
		/// editable component, and false for weekday names, era, time zone and separators.
		/// </summary>
		private bool LoadRuns(DateTimeFormatInfo dateTimeFormatInfo, VisualPart visualPart)
		{
			char ch = visualPart.Pattern[visualPart.Pattern.Length - 1];
			bool isPartLogicalVisual = true;

			if(CharYear == ch)
			{
				visualPart.DatePart = DatePart.Year;
				visualPart.RunMode = RunMode.TypeAndScroll;
				AddvisualPartToLogicList(Year, visualPart);
			}
			else if(CharMonth == ch)
			{
				visualPart.DatePart = DatePart.Month;
				visualPart.RunMode = GetRunMode(visualPart.Pattern.Length, ch);
				AddvisualPartToLogicList(Month, visualPart);
			}
			else if(CharDay == ch)
			{
				visualPart.DatePart = DatePart.Day;
				visualPart.RunMode = GetRunMode(visualPart.Pattern.Length, ch);
				// Patterns of up to two letters are numeric day fields; longer ones are weekday
				// names, which depend on year, month and day together.
				if(2 >= visualPart.Pattern.Length)
					AddvisualPartToLogicList(Day, visualPart);
				else
				{
					AddWeekDayToList(visualPart);
					isPartLogicalVisual = false;
				}
			}
			else if(CharUpperHour == ch || CharLowHour == ch)
			{
				visualPart.DatePart = DatePart.Hour;
				visualPart.RunMode = RunMode.TypeAndScroll;
				// Hour and fraction go through the stricter registration, which allows at most one
				// numeric part plus one part of a different mode, such as "hh" with "tt".
				AddOneVisualPartToLogicList(Hour, visualPart);
			}
			else if(CharMinute == ch)
			{
				visualPart.DatePart = DatePart.Minute;
				visualPart.RunMode = RunMode.TypeAndScroll;
				AddvisualPartToLogicList(Minute, visualPart);
			}
			else if(CharSecond == ch)
			{
				visualPart.DatePart = DatePart.Second;
				visualPart.RunMode = RunMode.TypeAndScroll;
				AddvisualPartToLogicList(Second, visualPart);
			}
			else if(CharLowFraction == ch || CharUpperFraction == ch)
			{
				visualPart.DatePart = DatePart.Fraction;
				visualPart.RunMode = RunMode.TypeAndScroll;
				AddOneVisualPartToLogicList(Fraction, visualPart);
			}
			else if(CharPMDesignator == ch)
			{
				// The AM/PM designator belongs to the hour component but can only be scrolled;
				// scrolling it moves the hour by 12.
				visualPart.RunMode = RunMode.ScrollOnly;
				visualPart.DatePart = DatePart.Hour;
				AddOneVisualPartToLogicList(Hour, visualPart);
			}
			else
			{
				isPartLogicalVisual = false;
				visualPart.RunMode = RunMode.ReadOnly;
				
				// Era and time-zone parts are read-only but are registered under year and month,
				// so they are redrawn whenever those components change.
				if(CharEra == ch)
				{
					visualPart.DatePart = DatePart.Year;
					AddvisualPartToLogicList(Year, visualPart);
				}
				else if(CharUTC == ch)
				{
					visualPart.DatePart = DatePart.Month;
					AddvisualPartToLogicList(Month, visualPart);
				}
				else
					visualPart.DatePart = DatePart.Separator;
			}
			return isPartLogicalVisual;
		}

		/// <summary>
		/// Redraws the given parts from the current corrected DateTime, each formatted with its own
		/// pattern and in display order through SortList. With animation, the new text slides in up
		/// or down by one line height according to upper; without it the text is set directly and
		/// the caret moved to fit.
		/// </summary>
		private void SetSomeRuns(List<VisualPart> listvisualParts, DateTimeFormatInfo dateTimeFormatInfo, bool upper, bool isAnimation)
		{
			string text = string.Empty;
			double heightChart = upper ? Height : -Height;
			DateTime currentDateTime = GetDateTime();
			List<int> listIndexs = SortList(listvisualParts);
			for (int i = 0; i < listvisualParts.Count; i++)
			{
				VisualPart visualPart = mVisualParts[listIndexs[i]];
				text = string.Empty;
				if(DatePart.Separator == visualPart.DatePart)
					text = visualPart.Pattern;
				else
					text = currentDateTime.ToString(visualPart.Pattern, dateTimeFormatInfo);
				
				if(isAnimation)
					visualPart.StatusAnimations = this.Animation(listIndexs[i], heightChart, text);
				else
				{
					// Pads a one-character result after a zero key, so typing 0 in a day field
					// shows "00" rather than "0".
					if(1 == text.Length && misZeroPressed)
						text = text.Insert(0, ZeroOne);
					visualPart.Text = text;
				}
			}
			if(!isAnimation)
				CorrectWidthCaret();
		}

		/// <summary>
		/// Redraws parts while the components do not form a valid DateTime, so it formats the typed
		/// numbers directly. AM/PM parts are skipped, and read-only parts are redrawn only for
		/// IncorrectTime.
		/// </summary>
		private void SetInvalideDateRuns(List<VisualPart> listvisualParts, DateTimeFormatInfo dateTimeFormatInfo, bool upper, bool isAnimation, DataState dataType)
		{
			string text = string.Empty;
			double heightChart = upper ? Height : -Height;
			List<int> listIndexs = SortList(listvisualParts);
			for (int i = 0; i < listvisualParts.Count; i++)
			{
				VisualPart visualPart = mVisualParts[listIndexs[i]];
				if(DatePart.Hour == visualPart.DatePart && ("tt" == visualPart.Pattern))
					continue;

				if(RunMode.ReadOnly == visualPart.RunMode && DataState.IncorrectTime != dataType)
					continue;

				DatePartAdv dateTimePartAdv = mLogicParts[(int)visualPart.DatePart];

				if(RunMode.ReadOnly == visualPart.RunMode)
				{
					DateTime currentDateTime = GetDateTime();
					text = currentDateTime.ToString(visualPart.Pattern, dateTimeFormatInfo);
				}
				else if(DatePart.Hour == dateTimePartAdv.DatePart && mHourInfo)
				{
					int hour = dateTimePartAdv.ValueTyped;

					// Maps a typed 24-hour value to 12-hour display: 0 shows 12, 13-23 lose 12 (15
					// shows "03" under "hh"), the -1 sentinel shows 0, and other negatives, which
					// hold an invalid typed hour, show their absolute value.
					if(0 == hour)
						hour = NoonHour;
					else if(NoonHour < hour)
						hour -= NoonHour;
					else if(ErrorZero == hour)
						hour = 0;
					else if(0 > hour)
						hour = -hour;
					if(CharPercent == visualPart.Pattern[0])
						text = hour.ToString(ZeroOne);
					else if(2 == visualPart.Pattern.Length)
						text = hour.ToString(ZeroTwo);
				}
				else
				{
					if(2 < visualPart.Pattern.Length && CharLowFraction != visualPart.Pattern[0] && 
						CharUpperFraction != visualPart.Pattern[0] && CharYear != visualPart.Pattern[0])
					{
						if(3 == visualPart.Pattern.Length)
						{
							// Three-letter month patterns show the abbreviated name of the typed
							// month: typed 3 uses AbbreviatedMonthNames[2].
							if(CharMonth == visualPart.Pattern[0])
								text = dateTimeFormatInfo.AbbreviatedMonthNames[dateTimePartAdv.ValueTyped - 1];
							else
							{
								DateTime currentDateTime = GetDateTime();
								text = currentDateTime.ToString(visualPart.Pattern, dateTimeFormatInfo);
							}
						}
						else if(CharMonth == visualPart.Pattern[0])
						{
							// A full month name is shown only for typed values 1-12; otherwise the
							// text already on screen stays.
							if(1 <= dateTimePartAdv.ValueTyped && 12 >= dateTimePartAdv.ValueTyped)
							    text = dateTimeFormatInfo.MonthNames[dateTimePartAdv.ValueTyped - 1];
							else
								text = visualPart.Text;
						}
						else
							text = GetDateTime().ToString(visualPart.Pattern, dateTimeFormatInfo);
					}
					else if(CharPercent == visualPart.Pattern[0])
					{
						int value = dateTimePartAdv.ValueTyped;
						text = value.ToString(ZeroOne);
					}
					else if(2 == visualPart.Pattern.Length)
					{
						int value = dateTimePartAdv.ValueTyped;
						text = value.ToString(ZeroTwo);
					}
					else if(3 == visualPart.Pattern.Length)
					{
						int value = dateTimePartAdv.ValueTyped;
						text = value.ToString(ZeroThree);
					}
					else
						text = dateTimePartAdv.ValueTyped.ToString(ZeroFour);
				}

				if(isAnimation)
					visualPart.StatusAnimations = this.Animation(listIndexs[i], heightChart, text);
				else
				{
					visualPart.Text = text;
					CorrectWidthCaret();
				}
			}
		}

		/// <summary>
		/// Starts a one-line slide when a part's text changes and returns true if it did; unchanged
		/// text returns false and nothing moves. The old text moves by -heightChart while the new
		/// text in the replacement run moves in from heightChart, and the caret stays hidden until
		/// the last slide ends.
		/// </summary>
		private bool Animation(int index, double heightChart, string text)
		{
			VisualPart visualPart = mVisualParts[index];
			if(visualPart.Text != text)
			{
				if(null != mAdorner)
					mAdorner.Visibility = Visibility.Hidden;

				mReplaceRun[index].Text = text;
				if(mIsHoldMaxWidth)
				{
					DoubleAnimation doubleAnimation = new DoubleAnimation(0, -heightChart, 
						TimeSpan.FromSeconds(mScrollDuration * ScrollDuration));
					Timeline.SetDesiredFrameRate(doubleAnimation, 35);
					doubleAnimation.Name = BeganName + index.ToString();
					doubleAnimation.Completed += new EventHandler(CompletedDoubleAnimation);
					TranslateTransform translateTransform = new TranslateTransform();
					translateTransform.BeginAnimation(TranslateTransform.YProperty, doubleAnimation);
					visualPart.TextBlock.RenderTransform = translateTransform;

					// The replacement TextBlocks sit after all parts in the inline list, so they
					// are shifted back by the full width to lie over the parts they replace.
					translateTransform = new TranslateTransform(-Width, 0);
					doubleAnimation = new DoubleAnimation(heightChart, 0, 
						TimeSpan.FromSeconds(mScrollDuration * ScrollDuration));
					Timeline.SetDesiredFrameRate(doubleAnimation, 35);
					translateTransform.BeginAnimation(TranslateTransform.YProperty, doubleAnimation);
					mReplaceTextBlock[index].RenderTransform = translateTransform;
				}
				else
				{
					TextEffect textEffect = null;
					TranslateTransform translateTransform = null;
					LogicalDirection direction = LogicalDirection.Backward;
					int forward = 1;
					if(FlowDirection.RightToLeft == FlowDirection)
					{
						direction = LogicalDirection.Forward;
						forward = -1;
					}

					string oldText = visualPart.Text;
					double oldWidth = visualPart.GetWidth();
					visualPart.Text = text;
					double newdWidth = visualPart.GetWidth();
					visualPart.Text = oldText;

					// When the new text is wider, every later part is pushed right by the
					// difference at once, so the incoming text does not overlap them during the
					// slide.
					if(oldWidth < newdWidth)
					{
						double lenghtToFirstChar = GetLenghtToFirstChar(index) * forward;
						for (int i = index + 1; i < mVisualParts.Count; i++)
						{
							if(0 == mVisualParts[i].Run.TextEffects.Count)
								translateTransform = new TranslateTransform(lenghtToFirstChar, 0);
							else
							{
								textEffect = mVisualParts[i].Run.TextEffects[0];
								translateTransform = (TranslateTransform)textEffect.Transform;
								translateTransform.X += lenghtToFirstChar;
							}
							AddTextEffect(translateTransform, null, mVisualParts[i].Run);
						}
					}

					DoubleAnimation doubleAnimation = new DoubleAnimation(0, -heightChart, 
						TimeSpan.FromSeconds(mScrollDuration * ScrollDuration));
					Timeline.SetDesiredFrameRate(doubleAnimation, 35);
					doubleAnimation.Name = BeganName + index.ToString();
					doubleAnimation.Completed += new EventHandler(CompletedDoubleAnimation);

					if(0 == visualPart.Run.TextEffects.Count)
						translateTransform = new TranslateTransform();
					else
					{
						textEffect = visualPart.Run.TextEffects[0];
						translateTransform = (TranslateTransform)textEffect.Transform;
					}
					AddTextEffect(translateTransform, doubleAnimation, visualPart.Run);
            
					// Aligns the replacement run's first character with the old run's first
					// character, allowing for any shift the old run already carries.
					double gab = 0;
                    Rect characterRect = mReplaceRun[index].ElementStart.GetCharacterRect(direction);
					double x = characterRect.X;
					
                    characterRect = visualPart.Run.ElementStart.GetCharacterRect(direction);
					double oldX = characterRect.X;
					gab = (forward * (x - oldX)) - translateTransform.X;
					translateTransform = new TranslateTransform(-gab, 0);

					doubleAnimation = new DoubleAnimation(heightChart, 0, 
						TimeSpan.FromSeconds(mScrollDuration * ScrollDuration));
					Timeline.SetDesiredFrameRate(doubleAnimation, 35);
					AddTextEffect(translateTransform, doubleAnimation, mReplaceRun[index]);
				}

				mIsGlobalAnimation = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Commits the digits typed in the month popup as the typed month and runs the normal
		/// validation, as if the number had been typed into a numeric month.
		/// </summary>
		private void FinishWorkWithhTemp(DateTimeFormatInfo dateTimeFormatInfo, bool isAutoCorrect)
		{
			DatePartAdv dateTimePartAdv = mLogicParts[Month];
			dateTimePartAdv.ValueTyped = int.Parse(mAccessText.Text);
			WorkWithNewValue(Month, true, dateTimeFormatInfo, isAutoCorrect);
		}
		
		/// <summary>
		/// Writes one digit at the caret of the current typed part and gets back the resulting
		/// number for its component. That number is clamped by validation mode and by the owner's
		/// bounds, mapped for 12-hour display, and passed to WorkWithNewValue for validation and
		/// redraw.
		/// </summary>
		private WorkResult ReplaceDateTime(char newChar, DateTimeFormatInfo dateTimeFormatInfo, bool isAutoCorrect)
		{
			VisualPart visualPart = mVisualParts[mCurrentPart];
			DateTimeEdit dateTimeEditInternal = new DateTimeEdit();

			int part = (int)visualPart.DatePart;
			DatePartAdv datePartAdv = mLogicParts[part];
			int value = visualPart.SetNewDigitOnPosition(datePartAdv.DatePart, newChar);

			bool correct = true;

			// In Strict mode a day beyond the length of the shown month is lowered to the last
			// day, and the incorrect-input event fires.
			if(DateValidationMode.Strict == owner.DateValidationMode &&
				datePartAdv.DatePart.ToString().ToUpper() == "DAY" &&
				value > GetStrictDayofMonth(mVisualParts, dateTimeFormatInfo))
			{
				value = GetStrictDayofMonth(mVisualParts, dateTimeFormatInfo);
				
				//Fire excder day in month event.
				FireIncorrectDateInput();
			}

			owner = TemplatedParent as DateTimeEdit;
			if(DatePart.Year == datePartAdv.DatePart)
			{
				// Year and month are clamped to the owner's bounds at once, so typing can't leave
				// them outside the allowed years or months.
				if(owner.MaxDateTime.Year < value)
					value = owner.MaxDateTime.Year;
				else if(owner.MinDateTime.Year > value)
					value = owner.MinDateTime.Year;
			}
			if(DatePart.Day == datePartAdv.DatePart)
			{
				// Reads owner.DateTime.Value, so this step expects the owner to hold a value. The
				// day is clamped only when that value's month is at or past the maximum month, or
				// at or before the minimum month.
				if(owner.MaxDateTime.Day < value && owner.DateTime.Value.Month >= owner.MaxDateTime.Month)
					value = owner.MaxDateTime.Day;
				else if(owner.MinDateTime.Day > value && owner.DateTime.Value.Month <= owner.MinDateTime.Month)
					value = owner.MinDateTime.Day;
			}
			if(DatePart.Month == datePartAdv.DatePart)
			{
				if(owner.MaxDateTime.Month < value)
					value = owner.MaxDateTime.Month;
				else if(owner.MinDateTime.Month > value)
					value = owner.MinDateTime.Month;
			}
			
			// 12-hour entry: if the stored hour is already PM (over 12), the typed hour keeps PM,
			// so 4 typed over 15 becomes 16. A typed 0 is stored as -1 and a typed value over 12
			// as its negative, and both are flagged not correct.
			if(DatePart.Hour == datePartAdv.DatePart && mHourInfo)
			{
				if(NoonHour < datePartAdv.ValueTyped)
					datePartAdv.ValueTyped = value + NoonHour;
				else if(0 == value)
				{
					datePartAdv.ValueTyped = -1;
					correct = false;
				}
				else if(NoonHour < value)
				{
					datePartAdv.ValueTyped = -value;
					correct = false;
				}
				else datePartAdv.ValueTyped = value;
			}
			else 
				datePartAdv.ValueTyped = value;
			
			return WorkWithNewValue(part, correct, dateTimeFormatInfo, isAutoCorrect);
		}

		private WorkResult ScrollDateTime(DateTimeFormatInfo dateTimeFormatInfo, 
			bool circleScroll, bool upper, bool isAnimation, bool isAutoCorrect)
		{
			VisualPart visualPart = mVisualParts[mCurrentPart];
			int part = (int)visualPart.DatePart;
			DatePartAdv datePartAdv = mLogicParts[part];
			WorkResult workResult = WorkResult.Read;

			// Scrolling is ignored while the current component is shown as Incorrect or Uncertain;
			// the user has to retype it first.
			if(DateViewMode.Incorrect != datePartAdv.DateViewMode && DateViewMode.Uncertain != datePartAdv.DateViewMode)
			{
				int value = datePartAdv.ValueTyped;
				// The AM/PM designator shares the hour component, and scrolling it moves the hour
				// by 12.
				bool ampm = DatePart.Hour == visualPart.DatePart && RunMode.ScrollOnly == visualPart.RunMode;

				if(circleScroll)
					workResult = CircleScrollDateTime(dateTimeFormatInfo, visualPart, datePartAdv, upper, isAnimation, isAutoCorrect, part, ampm);
				else
				{
					workResult = NonCircleScrollDateTime(dateTimeFormatInfo, datePartAdv, upper, isAnimation, isAutoCorrect, part, ampm);
					if(WorkResult.IncorrectChangedScroll == workResult)
						FireIncorrectDateInput();
				}	
			}
			return workResult;
		}

		/// <summary>
		/// Scrolls within the effective range and wraps at the ends. Example with AM/PM: hour 15 up
		/// gives 27, over 23, so it becomes 15 - 12 = 3; hour 3 down gives -9, under 0, so it
		/// becomes 24 - 9 = 15. Other components wrap from max to min and back.
		/// </summary>
		private WorkResult CircleScrollDateTime(DateTimeFormatInfo dateTimeFormatInfo, 
			VisualPart visualPart, DatePartAdv logicPart, 
			bool upper, bool isAnimation, bool isAutoCorrect, int index, bool ampm)
		{
			WorkResult result = WorkResult.IncorrectChangedScroll;
			int oldValue = logicPart.ValueTyped;
			int stepByCtrl = ampm ? NoonHour : 1;
			int value = oldValue;

			value = upper ? value + stepByCtrl : value - stepByCtrl;

			if(logicPart.MaxValue < value)
				value = ampm ? oldValue - NoonHour : logicPart.MinValue;
			else if(logicPart.MinValue > value)
				value = ampm ? NoonHour * 2 + value : logicPart.MaxValue;
				
			logicPart.ValueCorrected = logicPart.ValueTyped = value;
			
			List<VisualPart> partList = null;
			// Only junior components are checked, because wrapping never changes a senior one.
			int incorrectIndex = GetFirstInvalidLogicParts(index + 1, PartCount);
			if(isAutoCorrect || ErrorZero == incorrectIndex)
			{
				partList = null;
				if(isAutoCorrect)
					partList = CorrectLogicPart(0, logicPart.PartList);
				else
					partList = SetCorrectValue(logicPart.PartList);
				SetRuns(partList, dateTimeFormatInfo, upper, isAnimation, index + 1);
				result = WorkResult.ChangedScroll;
			}
			else
				SetIncorectDataInRuns(logicPart.PartList, dateTimeFormatInfo, upper, isAnimation, incorrectIndex);
		
			return result;
		}

		/// <summary>
		/// Scrolls without wrapping: leaving the range carries into the senior component through
		/// NonSircleScroll. The changed parts are then either redrawn as valid or, when some
		/// component is still invalid and autocorrect is off, clamped and shown as typed.
		/// </summary>
		private WorkResult NonCircleScrollDateTime(DateTimeFormatInfo dateTimeFormatInfo, DatePartAdv logicPart,
			bool upper, bool isAnimation, bool isAutoCorrect, int index, bool ampm)
		{
			WorkResult result = WorkResult.IncorrectChangedScroll;
			int oldValue = logicPart.ValueTyped;
			List<VisualPart> list = null;
			if(null != mInfoForScroll)
				list = mInfoForScroll.IndexList;
			list = NonSircleScroll(index, oldValue, upper, list, ampm);
				
			logicPart.DateViewMode = DateViewMode.Normal;
			// Checks from the year down, because a carry can have changed senior components too.
			int incorrectIndex = GetFirstInvalidLogicParts(0, PartCount);

            if (isAutoCorrect || ErrorZero == incorrectIndex)
            {
                if (isAutoCorrect)
                {
                    list = CorrectLogicPart(index + 1, list);
                }
                else
                {
                    list = SetCorrectValue(list);
                }

                SetRuns(list, dateTimeFormatInfo, upper, isAnimation, index + 1);
				result = WorkResult.ChangedScroll;
			}
			else
			{
                CorrectInternalValueForIncorrectContent(index);
                SetIncorectDataInRuns(list, dateTimeFormatInfo, upper, isAnimation, incorrectIndex);
			}
			
			return result;
		}

		/// <summary>
		/// The first invalid index picks the redraw mode: indexes below 3 (year, month, day, or -1
		/// for none) give IncorrectTime, and the rest give IncorrectDate. During an animation the
		/// request is saved instead.
		/// </summary>
		private void SetIncorectDataInRuns(List<VisualPart> visualParts, DateTimeFormatInfo dateTimeFormatInfo, bool upper, bool isAnimation, int incorrectIndex)
		{
			DataState dataState = 3 > incorrectIndex ? DataState.IncorrectTime : DataState.IncorrectDate;

			if(mIsGlobalAnimation)
				mInfoForScroll = new CurrentInfoForAnimation(visualParts, dateTimeFormatInfo, upper, dataState);
			else
				SetInvalideDateRuns(visualParts, dateTimeFormatInfo, upper, isAnimation, dataState);
		}

        /// <summary>
        /// The redraw may be saved for after an animation, but junior view modes are reset to
        /// Normal at once.
        /// </summary>
        private void SetRuns(List<VisualPart> visualParts, DateTimeFormatInfo dateTimeFormatInfo, bool upper, bool isAnimation, int startValue)
        {
			if(mIsGlobalAnimation)
                mInfoForScroll = new CurrentInfoForAnimation(visualParts, dateTimeFormatInfo, upper, DataState.Correct);
			else
                SetSomeRuns(visualParts, dateTimeFormatInfo, upper, isAnimation);

            SetValidViewLogicPart(startValue);
        }

		/// <summary>
		/// Caret-limit handlers are removed before the parts are dropped, and each component's
		/// PartList is emptied, so a new parse starts with no old registrations.
		/// </summary>
		private void ClearVisualPartsCollection()
		{
			for (int i = 0; i < mVisualParts.Count; i++)
			{
				mVisualParts[i].BeyondBorderToEndGoing -= new EventHandler(OnCaretGoingToEndLimit);
				mVisualParts[i].BeyondBorderToHomeGoing -= new EventHandler(OnCaretGoingToHomeLimit);
			}
			mVisualParts.Clear();
			mReplaceRun = null;
			mReplaceTextBlock = null;
			for (int i = 0; i < PartCount; i++)
			{
				mLogicParts[i].PartList.Clear();
			}
		}

		/// <summary>
		/// Turns the pattern into visual parts, one for each regex token. A quoted literal is
		/// rebuilt as its text with at most one space kept on each side, one-letter specifiers get
		/// the % prefix, and each part is classified by LoadRuns. mCorrectPattern ends true if any
		/// part is editable.
		/// </summary>
		private void GetDateTimePattern(DateTimeFormatInfo dateTimeFormatInfo, string pattern)
		{
			Regex regex = new Regex(PatternParsingRegex, RegexOptions.None);
			MatchCollection matches = regex.Matches(pattern);
			int groupTextIndex = regex.GroupNumberFromName(PatternParsingRegexGroupText);
			int groupSpaceBeforeIndex = regex.GroupNumberFromName(PatternParsingRegexGroupSpaceBefore);
			int groupSpaceAfterIndex = regex.GroupNumberFromName(PatternParsingRegexGroupSpaceAfter);

			ClearVisualPartsCollection();

			mCorrectPattern = false;
			foreach(Match match in matches)
			{		
				string pattemPart = match.Value;
				VisualPart visualPart = new VisualPart(mIsHoldMaxWidth);

				Group group = match.Groups[groupTextIndex];
				if(group.Success)
				{
					pattemPart = match.Groups[groupSpaceBeforeIndex].Length > 0 ? Space : string.Empty;
					pattemPart += group.Value;
					if(match.Groups[groupSpaceAfterIndex].Length > 0)
						pattemPart += Space;
				}
				
				// A one-letter specifier such as "h" becomes "%h" so that formatting reads it as a
				// custom specifier and not as a standard format.
				char symbol = pattemPart[0];
				if(1 == pattemPart.Length)
				{
					if(CharDay == symbol || CharMonth == symbol || CharYear == symbol || 
						CharUpperHour == symbol || CharLowHour == symbol || CharMinute == symbol || CharSecond == symbol ||
						CharLowFraction == symbol || CharUpperFraction == symbol || CharPMDesignator == symbol || CharUTC == symbol)
						pattemPart = pattemPart.Insert(0, CharPercent.ToString());
				}

				visualPart.Pattern = pattemPart;
				bool isPartLogical = LoadRuns(dateTimeFormatInfo, visualPart);
				mVisualParts.Add(visualPart);
				if(isPartLogical)
					mCorrectPattern = true;
			}
		}
		
		/// <summary>
		/// Puts one text effect across the whole run, replacing any earlier one, so a run never
		/// carries more than one transform.
		/// </summary>
		private void AddTextEffect(TranslateTransform translateTransform, DoubleAnimation doubleAnimation, Run run)
		{
			if(null != doubleAnimation)
				translateTransform.BeginAnimation(TranslateTransform.YProperty, doubleAnimation);
			TextEffect newTextEffect = new TextEffect();
			newTextEffect.Transform = translateTransform;
			newTextEffect.PositionStart = 0;
			newTextEffect.PositionCount = int.MaxValue;
			if(0 != run.TextEffects.Count)
				run.TextEffects.Clear();
			run.TextEffects.Add(newTextEffect);
		}

		private double GetToCurrentRunWidth()
		{
			double width = 0.0;
			for (int i = 0; i < mCurrentPart; i++)
				width += mVisualParts[i].GetWidth();
			return width;
		}

		/// <summary>
		/// Finds the part under an x offset by adding part widths and turns the offset into a
		/// position inside that part. Example: widths 20, 10, 20 and a click at 25 leave current 30
		/// after the loop, so pointClick becomes 25 - 30 + 10 = 5 and part 1 is returned.
		/// </summary>
		private int GetCaretPart(ref double pointClick)
		{
			double current = 0.0;
			double width = 0.0;
			int index = 0;
			for (index = 0; pointClick > current && index < mVisualParts.Count; index++)
			{
				VisualPart visualPart = mVisualParts[index];
				width = visualPart.GetWidth();
				current += width;
			}
			pointClick = pointClick - current + width;
			return --index;
		}

		/// <summary>
		/// Steps from startPos in one direction to the nearest non-read-only part; on going past
		/// either end it searches from startPos in the other direction.
		/// </summary>
		private int GetIndexDatePart(int startPos, bool increment)
		{
			int pos = startPos;
			do
			{
				if(increment)
					pos++;
				else
					pos--;
				if(0 > pos || mVisualParts.Count == pos)
					pos = GetIndexDatePart(startPos, !increment);
			}while(RunMode.ReadOnly == mVisualParts[pos].RunMode);
			return pos;
		}

		/// <summary>
		/// Places the caret. It adds up the widths before the caret, scrolls the child TextBlock
		/// sideways so the caret stays inside the owner's content width, and then creates the
		/// adorner or moves it. A NaN height is passed when only moving, since the height is used
		/// only on creation.
		/// </summary>
		private void WorkWithCaret(double caretHeight, Cursor cursor, ControlTemplate controlTemplate)
		{
			DateTimeEdit owner = (DateTimeEdit)this.TemplatedParent;
			TextBlock child = (TextBlock)this.Child;
			VisualPart visualPart = mVisualParts[mCurrentPart];
	        
			double offsetX = child.RenderTransform.Value.OffsetX;
			
			//Calculate Left margine
			double leftMargine = GetToCurrentRunWidth();
			if (FlowDirection.RightToLeft == this.FlowDirection)
			{
				double widthCaretPos;
				
				// In right-to-left flow the offset is counted from the far end of the part; a
				// caret past the end flips sign so it sits before the first visual character.
				widthCaretPos = visualPart.SumWidth(visualPart.CaretIndex);
				if (visualPart.WidthChars.Count == visualPart.CaretIndex)
				{
					widthCaretPos = widthCaretPos * -1.0;
				}
					
				leftMargine += visualPart.SumWidth(visualPart.WidthChars.Count - 1) - widthCaretPos;
			}
			else
                leftMargine +=visualPart.SumWidth(visualPart.CaretIndex);
			//End Calculate

			if(mIsHoldMaxWidth)
			{
				if(DatePart.Fraction != visualPart.DatePart)
				{
					// In hold-max-width mode a short numeric text is right-aligned in its
					// fixed-width box, so the caret is moved right by the empty space.
					if(CharPercent == visualPart.Pattern[0] && 
						visualPart.Text.Length < visualPart.Pattern.Length)
						leftMargine += visualPart.GetWidth() - visualPart.WidthChars[0];
				}
				else if(CharUpperFraction == visualPart.Pattern[visualPart.Pattern.Length - 1] && 
					CharPercent != visualPart.Pattern[0] && visualPart.Pattern.Length > visualPart.Text.Length)
				{
					leftMargine += visualPart.GetWidth() - visualPart.SumWidth(visualPart.CaretIndex);
					int length = visualPart.WidthChars.Count - visualPart.CaretIndex;
					for (int index = length - 1; index >= 0; index--)
					{
						leftMargine -= visualPart.WidthChars[index];
					}
				}
			}

			// The caret is as wide as the character it covers, or PatichekWidth past the end.
			double caretWidth = visualPart.WidthChars.Count > visualPart.CaretIndex ? visualPart.WidthChars[visualPart.CaretIndex] : PatichekWidth;

			double width = owner.ActualWidth - owner.BorderThickness.Left - owner.BorderThickness.Right - 
				owner.Padding.Left - owner.Padding.Right;
			// Starting at -1 makes the loop below run at least once. A single character wider than
			// the visible area is handled at once: the text is shifted so the caret starts at the
			// left edge, and the caret is clipped to the visible width.
			double caretAbsolutePossition = -1;
			if(width < caretAbsolutePossition + caretWidth)
			{
				offsetX = -leftMargine;
				caretWidth = width;
				caretAbsolutePossition = leftMargine + offsetX;
			}
			// Scrolls by one caret width at a time until the caret fits: right while it is left of
			// the view (never past offset 0), left while it is right of the view (never past the
			// caret's own left edge).
			while(0 > caretAbsolutePossition || width < caretAbsolutePossition + caretWidth)
			{
				if(leftMargine < -offsetX)
				{
					offsetX += caretWidth;
					offsetX = offsetX > 0 ? 0 : offsetX;
					caretAbsolutePossition = leftMargine + offsetX;
				}
				else if(leftMargine + caretWidth > width - offsetX)
				{
					offsetX -= caretWidth;
					caretAbsolutePossition = leftMargine + offsetX;
					if(0 > caretAbsolutePossition)
					{
						caretAbsolutePossition = 0.0;
						offsetX = -leftMargine;
					}
				}
				else
				{
					caretAbsolutePossition = leftMargine + offsetX;
				}
			}

			TranslateTransform translateTransform = new TranslateTransform(offsetX, 0);
			child.RenderTransform = translateTransform;

			if(!owner.IsReadOnly)
			{
				if(null == mAdorner)
				{
					caretHeight = caretHeight < this.RenderSize.Height ? caretHeight : this.RenderSize.Height;
					mAdorner = new CaretAdorner(
						this, 
						caretAbsolutePossition, 
						caretHeight, 
						caretWidth, 
						cursor, 
						visualPart.Run.ToolTip);
					mAdorner.SetTemplate(controlTemplate);
				}
				else
					mAdorner.MoveCaret(caretAbsolutePossition, caretWidth, visualPart.Run.ToolTip);
			}
		}

		/// <summary>
		/// Box width is the sum of part widths; replacement runs are not counted.
		/// </summary>
		private double GetNewWidht()
		{
			double widht = 0;
			for (int index = 0; index < mVisualParts.Count; index++)
			{ 
				widht += mVisualParts[index].GetWidth();
			}
			return widht;
		}

		/// <summary>
		/// Fields of up to two letters can be typed and scrolled; longer day fields (weekday names)
		/// are read-only; longer fields of other kinds, such as month names, can only be scrolled.
		/// </summary>
		private RunMode GetRunMode(int lenght, char ch)
		{
			if(2 >= lenght)
				return RunMode.TypeAndScroll;
			else if(CharDay == ch)
				return RunMode.ReadOnly;
			return RunMode.ScrollOnly;
		}

		/// <summary>
		/// Returns how much wider the replacement run is than the part's run, each measured from
		/// its start to its end, and adds that difference to Width at once so later parts have
		/// room.
		/// </summary>
		private double GetLenghtToFirstChar(int index)
		{
			TextPointer pointer = mVisualParts[index].Run.ElementEnd;
			double distansePointPrevios;
			double x = pointer.GetCharacterRect(LogicalDirection.Forward).X;
			distansePointPrevios = x;
			pointer = mReplaceRun[index].ElementEnd;
			double X = pointer.GetCharacterRect(LogicalDirection.Forward).X;
			double distanseOldReplace = X;
			pointer = mVisualParts[index].Run.ElementStart;
			double oldX = pointer.GetCharacterRect(LogicalDirection.Forward).X;
			double distanceOldPoint = oldX;
			pointer = mReplaceRun[index].ElementStart;
			double oldReplaceX = pointer.GetCharacterRect(LogicalDirection.Forward).X;
			double distanceOldReplace = oldReplaceX;
			double lenghtToFirstChar = distanseOldReplace - distanceOldReplace - distansePointPrevios + distanceOldPoint;
			Width += lenghtToFirstChar;
			return lenghtToFirstChar;
		}

		/// <summary>
		/// Builds the DateTime from corrected values in the user's calendar. The stored fraction is
		/// scaled back to milliseconds: under "%f" it holds tenths (4 gives 400), under "ff"
		/// hundredths (45 gives 450). A day past its effective maximum is lowered first.
		/// </summary>
		private DateTime GetDateTime()
		{
			int hour = mLogicParts[Hour].ValueCorrected;
			DatePartAdv fractionLogic = mLogicParts[Fraction];
			int millisecond = fractionLogic.ValueCorrected;
			if(0 != fractionLogic.PartList.Count)
			{
				string pattern = fractionLogic.PartList[0].Pattern;
				if(CharPercent == pattern[0])
					millisecond*=100;
				else if(2 == pattern.Length)
					millisecond*=10;
			}

			if(mLogicParts[Day].ValueCorrected > mLogicParts[Day].MaxValue)
				mLogicParts[Day].ValueCorrected = mLogicParts[Day].MaxValue;

			DateTime date = new DateTime(
				mLogicParts[Year].ValueCorrected, 
				mLogicParts[Month].ValueCorrected, 
				mLogicParts[Day].ValueCorrected, 
				hour, 
				mLogicParts[Minute].ValueCorrected, 
				mLogicParts[Second].ValueCorrected, 
				millisecond,
				mUserCalendar);
			return date;
		}

		/// <summary>
		/// Builds the absolute bounds and then each component's effective range, from year down. A
		/// component uses the absolute bound only while every senior component sits exactly on it.
		/// Example: max 2025-06-15 and current 2025-06-03 pin the year at max, so months run 1..6
		/// and 6 is pinned, days run 1..15 but 3 is not pinned, and hours return to 0..23.
		/// </summary>
		private void SetLogicalParts(DateTime curentDateTime, DateTime maxDateTime, DateTime minDateTime)
		{
			mMaxFraction = 999;

			mLimit[Year] = new DatePartMinMax(DatePart.Year, 
				mUserCalendar.GetYear(maxDateTime), mUserCalendar.GetYear(minDateTime));
			mLimit[Month] = new DatePartMinMax(DatePart.Month, 
				mUserCalendar.GetMonth(maxDateTime), mUserCalendar.GetMonth(minDateTime));
			mLimit[Day] = new DatePartMinMax(DatePart.Day, 
				mUserCalendar.GetDayOfMonth(maxDateTime), mUserCalendar.GetDayOfMonth(minDateTime));
			mLimit[Hour] = new DatePartMinMax(DatePart.Hour, 
				mUserCalendar.GetHour(maxDateTime), mUserCalendar.GetHour(minDateTime));
			mLimit[Minute] = new DatePartMinMax(DatePart.Minute, 
				mUserCalendar.GetMinute(maxDateTime), mUserCalendar.GetMinute(minDateTime));
			mLimit[Second] = new DatePartMinMax(DatePart.Second, 
				mUserCalendar.GetSecond(maxDateTime), mUserCalendar.GetSecond(minDateTime));
			mLimit[Fraction] = new DatePartMinMax(DatePart.Fraction, 
				(int)mUserCalendar.GetMilliseconds(maxDateTime), (int)mUserCalendar.GetMilliseconds(minDateTime));
			
			bool changeDate = false;
			int valueCorrected = CorrectMinSupportedYear(curentDateTime, ref changeDate);
			bool isMax = IsLimitValue(true, mLimit[Year].MaxValue, valueCorrected);
			bool isMin = IsLimitValue(true, mLimit[Year].MinValue, valueCorrected);
			// When the year is pinned at the minimum and lies below the calendar's earliest
			// supported year, it is raised to that year, and month and day are then taken from
			// MinSupportedDateTime.
			valueCorrected = CorrectMinSupportedYear(valueCorrected, isMin, ref changeDate);
			mLogicParts[Year] = new DatePartAdv(DatePart.Year, 
				mLimit[Year].MaxValue, mLimit[Year].MinValue, valueCorrected, isMax, isMin);
			valueCorrected = CorrectMinSupportedMonth(curentDateTime, changeDate);
			
			// The corrected year is capped at its maximum before GetMonthsInYear reads it.
			if(mLogicParts[Year].ValueCorrected > mLogicParts[Year].MaxValue)
				mLogicParts[Year].ValueCorrected = mLogicParts[Year].MaxValue;

            int monthInYear = mUserCalendar.GetMonthsInYear(mLogicParts[Year].ValueCorrected);
			int maxMonth = isMax ? mLimit[Month].MaxValue : monthInYear;
			int minMonth = isMin ? mLimit[Month].MinValue : 1;
			isMax = IsLimitValue(isMax, mLimit[Month].MaxValue, valueCorrected);
			isMin = IsLimitValue(isMin, mLimit[Month].MinValue, valueCorrected);
			mLogicParts[Month] = new DatePartAdv(DatePart.Month, 
				maxMonth, minMonth, valueCorrected, isMax, isMin);
			valueCorrected = CorrectMinSupportedDay(curentDateTime, changeDate);
			
			maxMonth = isMax ? mLimit[Day].MaxValue : mUserCalendar.GetDaysInMonth(
				mLogicParts[Year].ValueCorrected,
				mLogicParts[Month].ValueCorrected);
			minMonth = isMin ? mLimit[Day].MinValue : 1;
			
			isMax = IsLimitValue(isMax, mLimit[Day].MaxValue, valueCorrected);
			isMin = IsLimitValue(isMin, mLimit[Day].MinValue, valueCorrected);
			mLogicParts[Day] = new DatePartAdv(DatePart.Day, maxMonth, minMonth, valueCorrected, isMax, isMin);
			
			int hour = mUserCalendar.GetHour(curentDateTime);
			maxMonth = isMax ? mLimit[Hour].MaxValue : MaxHour;
			minMonth = isMin ? mLimit[Hour].MinValue : MinZero;
			isMax = IsLimitValue(isMax, mLimit[Hour].MaxValue, hour);
			isMin = IsLimitValue(isMin, mLimit[Hour].MinValue, hour);
			mLogicParts[Hour] = new DatePartAdv(DatePart.Hour, maxMonth, minMonth, hour, isMax, isMin);
			
			int minute = mUserCalendar.GetMinute(curentDateTime);
			maxMonth = isMax ? mLimit[Minute].MaxValue : MaxMinuteOrSecond;
			minMonth = isMin ? mLimit[Minute].MinValue : MinZero;
			isMax = IsLimitValue(isMax, mLimit[Minute].MaxValue, minute);
			isMin = IsLimitValue(isMin, mLimit[Minute].MinValue, minute);
			mLogicParts[Minute] = new DatePartAdv(DatePart.Minute, maxMonth, minMonth, minute, isMax, isMin);
			
			int second = mUserCalendar.GetSecond(curentDateTime);
			maxMonth = isMax ? mLimit[Second].MaxValue : MaxMinuteOrSecond;
			minMonth = isMin ? mLimit[Second].MinValue : MinZero;
			isMax = IsLimitValue(isMax, mLimit[Second].MaxValue, second);
			isMin = IsLimitValue(isMin, mLimit[Second].MinValue, second);
			mLogicParts[Second] = new DatePartAdv(DatePart.Second, maxMonth, minMonth, second, isMax, isMin);

			int milisecond = (int)mUserCalendar.GetMilliseconds(curentDateTime);
			maxMonth = isMax ? mLimit[Fraction].MaxValue : mMaxFraction;
			minMonth = isMin ? mLimit[Fraction].MinValue : 0;
			isMax = IsLimitValue(isMax, mLimit[Fraction].MaxValue, minute);
			isMin = IsLimitValue(isMin, mLimit[Fraction].MinValue, minute);
			mLogicParts[Fraction] = new DatePartAdv(DatePart.Fraction, 
				maxMonth, minMonth, milisecond, isMax, isMin);

            // Handlers are attached only after all seven components exist, because each handler
            // reads the neighbouring components.
            for (int i = 0; i < PartCount; i++)
            {
                mLogicParts[i].ChangedValueCorrect += new EventHandler(DateTimeEditInternal_ChangedValueCorrect);
                mLogicParts[i].IsMaxDateTimeChanged += new EventHandler(DateTimeEditInternal_IsMaxDateTimeChanged);
                mLogicParts[i].IsMinDateTimeChanged += new EventHandler(DateTimeEditInternal_IsMinDateTimeChanged);
                mLogicParts[i].DateViewModeChanged += new EventHandler(DateTimeEditInternal_DateViewModeChanged);
            }
		}

		private int CorrectMinSupportedDay(DateTime curentDateTime, bool changeDate)
		{
			int day = mUserCalendar.GetDayOfMonth(curentDateTime);
            if (changeDate)
            {
                DateTime date = mUserCalendar.MinSupportedDateTime;
                day = date.Day;
                mLimit[Day].MinValue = date.Day;
            }
			return day;
		}

		private int CorrectMinSupportedMonth(DateTime curentDateTime, bool changeDate)
		{
			int month = mUserCalendar.GetMonth(curentDateTime);
			if(changeDate)
			{
                DateTime date = mUserCalendar.MinSupportedDateTime;
                month = date.Month;
                mLimit[Month].MinValue = date.Month;
			}

			return month;
		}
		
		/// <summary>
		/// Raises a year pinned at the minimum to the calendar's earliest supported year and sets
		/// changeDate, which tells the month and day steps to take their values from
		/// MinSupportedDateTime too.
		/// </summary>
		private int CorrectMinSupportedYear(int year, bool isMin, ref bool changeDate)
		{
            DateTime date = mUserCalendar.MinSupportedDateTime;
            if (isMin && year < date.Year && false == changeDate)
            {
                year = date.Year;
                mLimit[Year].MinValue = date.Year;
                changeDate = true;
            }
			return year;
		}

		private int CorrectMinSupportedYear(DateTime curentDateTime, ref bool changeDate)
		{
			int currentYear = mUserCalendar.GetYear(curentDateTime);
            DateTime date = mUserCalendar.MinSupportedDateTime;
            if (currentYear < date.Year)
			{
                if (currentYear != mUserCalendar.GetYear(curentDateTime))
                {
                    currentYear = date.Year;
                    mLimit[Year].MinValue = date.Year;
                    changeDate = true;
                }
			}
			return currentYear;
		}
		
		/// <summary>
		/// A component is pinned to a bound only if its senior is pinned and its own value equals
		/// that bound.
		/// </summary>
		private bool IsLimitValue(bool precursor, int limitValue, int currentValue)
		{
			return precursor && limitValue == currentValue;
		}

		/// <summary>
		/// Sets a component's range from its senior's pinned flags, pinning it too when its typed
		/// value sits on the bound. It returns the next index when the typed value fits, or -1 to
		/// end the ChangedValueCorrect cascade.
		/// </summary>
		private int CorrectMaxMinValue(int index, int maxValue, int minValue)
		{
			DatePartAdv datePartAdv = mLogicParts[index];
			DatePartAdv precursor = mLogicParts[index - 1];

            DatePartMinMax limit = mLimit[index];
			datePartAdv.MaxValue = precursor.IsMaxDateTime ? limit.MaxValue : maxValue;
			datePartAdv.MinValue = precursor.IsMinDateTime ? limit.MinValue : minValue;
			datePartAdv.IsMaxDateTime = precursor.IsMaxDateTime && limit.MaxValue == datePartAdv.ValueTyped;
			datePartAdv.IsMinDateTime = precursor.IsMinDateTime && limit.MinValue == datePartAdv.ValueTyped;
			if(datePartAdv.IsLogicTypePartValid())
			    return  ++index;
			else
				return ErrorZero;
		}
		
		/// <summary>
		/// Returns the first component in the range whose typed value is out of range and which is
		/// not in Correct view, or -1. Components it passes that are shown Incorrect or Uncertain
		/// are reset to Normal along the way.
		/// </summary>
		private int GetFirstInvalidLogicParts(int startValue, int endValue)
		{
			for (int i = startValue; i < endValue; i++)
			{
				DatePartAdv datePartAdv = mLogicParts[i];
				if(	!datePartAdv.IsLogicTypePartValid() && 
					DateViewMode.Correct != datePartAdv.DateViewMode)
					return i;
				else if(DateViewMode.Incorrect == datePartAdv.DateViewMode || DateViewMode.Uncertain == datePartAdv.DateViewMode)
				{
					datePartAdv.DateViewMode = DateViewMode.Normal;
				}
			}
			return ErrorZero;
		}

		/// <summary>
		/// Autocorrect from startIndex down: a typed value that differs is adopted and blinks in
		/// Correct view, and one out of range is clamped. The visual parts of each changed
		/// component are added to the list for redraw.
		/// </summary>
		private List<VisualPart> CorrectLogicPart(int startIndex, List<VisualPart> listvisualPart)
		{
			for (int i = startIndex; i < PartCount; i++)
			{
				DatePartAdv datePartAdv = mLogicParts[i];
				bool isChange = false;

				if(datePartAdv.ValueTyped != datePartAdv.ValueCorrected)
				{
					datePartAdv.ValueCorrected = datePartAdv.ValueTyped;
					datePartAdv.DateViewMode = DateViewMode.Correct;
					isChange = true;
				}

				if(!mLogicParts[i].IsLogicTypePartValid())
				{
					mLogicParts[i].CorrectValue();
					isChange = true;
				}
				if(isChange)
					listvisualPart = AddSafeList(datePartAdv.PartList, listvisualPart);
			}
			return listvisualPart;
		}

		/// <summary>
		/// Without autocorrect, typed values are adopted as they are in every component and the
		/// parts of each changed component are collected for redraw.
		/// </summary>
		private List<VisualPart> SetCorrectValue(List<VisualPart> listvisualPart)
		{
			for (int i = 0; i < PartCount; i++)
			{
				DatePartAdv datePartAdv = mLogicParts[i];
				if(datePartAdv.ValueTyped != datePartAdv.ValueCorrected)
				{
					datePartAdv.ValueCorrected = datePartAdv.ValueTyped;
					listvisualPart = AddSafeList(datePartAdv.PartList, listvisualPart);
				}
			}
			return listvisualPart;
		}

		private void SetValidViewLogicPart(int startValue)
		{
			for (int i = startValue; i < PartCount; i++)
			{
				DatePartAdv datePartAdv = mLogicParts[i];
				if(DateViewMode.Uncertain == datePartAdv.DateViewMode || 
					DateViewMode.Incorrect == datePartAdv.DateViewMode)
					datePartAdv.DateViewMode = DateViewMode.Normal;
			}
		}

		/// <summary>
		/// Steps one component and carries into the senior component when the step leaves the
		/// range. Example: minute 59 up in 0..59 sets minute to 0 and steps the hour up. If every
		/// senior component already sits on its absolute bound in that direction, or the year
		/// itself leaves its range, nothing changes.
		/// </summary>
		private List<VisualPart> NonSircleScroll(int index, int oldValue, bool upper, List<VisualPart> listIndexs, bool ampm)
		{
			DatePartAdv dateTimePartAdv = mLogicParts[index];
			int stepByCtrl = ampm ? NoonHour : 1;
			int value = upper ? oldValue + stepByCtrl : oldValue - stepByCtrl;
			if(null == listIndexs)
				listIndexs = new List<VisualPart>();
			if(dateTimePartAdv.MaxValue >= value && dateTimePartAdv.MinValue <= value)
			{
				dateTimePartAdv.ValueCorrected = dateTimePartAdv.ValueTyped = value;
				// A month step keeps an end-of-month day at the end: scrolling from January 31 to
				// February in 2023 turns 31 into 28.
				if(1 == index)
				{
					int oldDaysInMonth = mUserCalendar.GetDaysInMonth(mLogicParts[Year].ValueCorrected, oldValue);
					int newDaysInMonth = mUserCalendar.GetDaysInMonth(mLogicParts[Year].ValueCorrected, dateTimePartAdv.ValueCorrected);
					if(oldDaysInMonth != newDaysInMonth && mLogicParts[2].ValueCorrected == oldDaysInMonth)
						mLogicParts[2].ValueCorrected = newDaysInMonth;
				}
				listIndexs = AddListSafe(listIndexs, index);
			}
			else
			{
				if(IsMaxMinSenior(index, upper))
					return listIndexs;
				int step;
				if(0 != index)
				{
					if(ampm)
					{
						step = upper ? -NoonHour : NoonHour;
						dateTimePartAdv.ValueCorrected = dateTimePartAdv.ValueTyped = oldValue + step;
					}
					else
					{
						dateTimePartAdv.ValueCorrected = dateTimePartAdv.ValueTyped = upper 
							? dateTimePartAdv.MinValue : dateTimePartAdv.MaxValue;
					}
                    
					DatePartAdv dateTimePartAdvOld = mLogicParts[index - 1];
					oldValue = dateTimePartAdvOld.ValueTyped;

					listIndexs = NonSircleScroll(index - 1, oldValue, upper, listIndexs, false);
					listIndexs = AddListSafe(listIndexs, index);
				}
			}
			return listIndexs;
		}

		/// <summary>
		/// True when every component before index equals its absolute maximum (scrolling up) or
		/// minimum (scrolling down), which means there is nowhere to carry. It is true for index 0,
		/// where the loop is empty.
		/// </summary>
		private bool IsMaxMinSenior(int index, bool upper)
		{
			bool result = true;
			bool limitEqual = false;;
			for (int i = 0; i < index; i++)
			{
				limitEqual = upper ? mLimit[i].MaxValue == mLogicParts[i].ValueTyped : 
					mLimit[i].MinValue == mLogicParts[i].ValueTyped;
				result = result ? limitEqual : false;
			}
			return result;
		}

		private void AddvisualPartToLogicList(int index, VisualPart visualPart)
		{
			if(!mLogicParts[index].PartList.Contains(visualPart))
				mLogicParts[index].PartList.Add(visualPart);
		}

		/// <summary>
		/// Adds a component's visual parts to the redraw list, leaving out those already in it.
		/// </summary>
		private List<VisualPart> AddListSafe(List<VisualPart> listvisualPart, int index)
		{
			DatePartAdv datePartAdv = mLogicParts[index];
			List<VisualPart> inputVisualParts = datePartAdv.PartList;
			int inputCount = inputVisualParts.Count;
			for (int i = 0; i < inputCount; i++)
			{
				if(!listvisualPart.Contains(inputVisualParts[i]))
					listvisualPart.Add(inputVisualParts[i]);
			}
			return listvisualPart;
		}

		/// <summary>
		/// Hour and fraction accept a second visual part only if it differs from the first in
		/// read-only or scroll-only mode, as with "hh" plus "tt"; any other second part throws.
		/// </summary>
		private void AddOneVisualPartToLogicList(int index, VisualPart visualPart)
		{
			List<VisualPart> inputVisualParts = mLogicParts[index].PartList;
			if(!inputVisualParts.Contains(visualPart))
			{
				int count = inputVisualParts.Count;
				bool apear = false;
				if(0 == count)
				    apear = true;
				else if(1 == count &&
					(RunMode.ReadOnly == visualPart.RunMode && RunMode.ReadOnly != inputVisualParts[0].RunMode ||
					RunMode.ReadOnly != visualPart.RunMode && RunMode.ReadOnly == inputVisualParts[0].RunMode ||
					(DatePart.Hour == visualPart.DatePart && 
					((RunMode.ScrollOnly == visualPart.RunMode && RunMode.ScrollOnly != inputVisualParts[0].RunMode) ||
					(RunMode.ScrollOnly != visualPart.RunMode && RunMode.ScrollOnly == inputVisualParts[0].RunMode)))))
					apear = true;
				if(apear)
					inputVisualParts.Add(visualPart);
				else
					throw new ArgumentOutOfRangeException("Set several format hour or millisecond doesn't support");
			}
		}

		/// <summary>
		/// A weekday name changes with year, month and day, so it is added to all three components
		/// and is redrawn when any of them changes.
		/// </summary>
		private void AddWeekDayToList(VisualPart visualPart)
		{
			for (int i = 0; i < 3; i++)
			{
				List<VisualPart> inputVisualParts = mLogicParts[i].PartList;
				if(!inputVisualParts.Contains(visualPart))
					inputVisualParts.Add(visualPart);
			}
		}

		/// <summary>
		/// Turns a set of parts into their indexes in display order and stops once every part is
		/// found.
		/// </summary>
		private List<int> SortList(List<VisualPart> listvisualPart)
		{
			List<int> resultIndexs = new List<int>();
			for (int i = 0; i < mVisualParts.Count; i++)
			{
				VisualPart visualPart = mVisualParts[i];
				if(listvisualPart.Contains(visualPart))
					resultIndexs.Add(i);
				if(listvisualPart.Count == resultIndexs.Count)
					break;
			}
			return resultIndexs;
		}

		private List<VisualPart> AddSafeList(List<VisualPart> inputList, List<VisualPart> outputList)
		{
			for (int i = 0; i < inputList.Count; i++)
			{
				if(!outputList.Contains(inputList[i]))
				    outputList.Add(inputList[i]);
			}
			return outputList;
		}

        /// <summary>
        /// After an invalid entry, clamps the corrected values of the components below index into
        /// their ranges, so GetDateTime can still build a DateTime. Pinned state returned by each
        /// step is passed to the next.
        /// </summary>
        private void CorrectInternalValueForIncorrectContent(int index)
        {
            int maxValue = mLogicParts[index].MaxValue;
            int minValue = mLogicParts[index].MinValue;
            BooleanPair limitEqual = new BooleanPair(mLogicParts[index].IsMaxDateTime, mLogicParts[index].IsMinDateTime);
            
            index++;
			if(Month == index)
			{
                limitEqual = mLogicParts[index].LightCorrectInternalValue(
                    mLimit[index], mUserCalendar.GetMonthsInYear(mLogicParts[Year].ValueCorrected), MinDatePart,
                    limitEqual, mLogicParts[index - 1].DateViewMode);
				index++;
			}
			if(Day == index)
			{ 
                limitEqual = mLogicParts[index].LightCorrectInternalValue(
                    mLimit[index], mUserCalendar.GetDaysInMonth(mLogicParts[Year].ValueCorrected, mLogicParts[Month].ValueCorrected), 
                    MinDatePart, limitEqual, mLogicParts[index - 1].DateViewMode);
                index++;
			}
			if(Hour == index)
			{
                limitEqual = mLogicParts[index].LightCorrectInternalValue(
                    mLimit[index], MaxHour, MinZero,
                    limitEqual, mLogicParts[index - 1].DateViewMode);
                index++;
			}
			if(Minute == index)
			{
                limitEqual = mLogicParts[index].LightCorrectInternalValue(
                    mLimit[index], MaxMinuteOrSecond, MinZero,
                    limitEqual, mLogicParts[index - 1].DateViewMode);
                index++;
			}
			if(Second == index)
			{
                limitEqual = mLogicParts[index].LightCorrectInternalValue(
                    mLimit[index], MaxMinuteOrSecond, MinZero,
                    limitEqual, mLogicParts[index - 1].DateViewMode);
                index++;
			}
			if(Fraction == index)
                mLogicParts[index].LightCorrectInternalValue(
                    mLimit[index], mMaxFraction, MinZero,
                    limitEqual, mLogicParts[index - 1].DateViewMode);
        }

		private List<VisualPart> CloneList(List<VisualPart> list)
		{
			List<VisualPart> result = new List<VisualPart>();
			for (int i = 0; i < list.Count; i++)
			{
				result.Add(list[i]);
			}
			return result;
		}

		private int GetNextVisualPart()
		{
			for (int i = mCurrentPart + 1; i < mVisualParts.Count; i++)
				if(RunMode.ReadOnly != mVisualParts[i].RunMode)
					return i;
			return ErrorZero;
		}

		private int GetPreviwVisualPart()
		{
			for (int i = mCurrentPart - 1; i >= 0; i--)
				if(RunMode.ReadOnly != mVisualParts[i].RunMode)
					return i;
			return ErrorZero;
		}

		private bool IsGlobalAnimationProgress()
		{
			for (int i = 0; i < mVisualParts.Count; i++)
			{
				if(mVisualParts[i].StatusAnimations)
					return true;
			}
			return false;
		}

		private void CorrectWidthCaret()
		{
			if(null != mAdorner)
				WorkWithCaret(double.NaN, null, null);
		}

		/// <summary>
		/// Walks up through senior components that are Incorrect and returns the tooltip of the
		/// first one that has a visual part, so junior errors point at the same message.
		/// </summary>
		private string SetToolTip(int index, string toolTip)
		{
			--index;
			if(0 <= index)
			{
				DatePartAdv precursor = mLogicParts[index];
				if(DateViewMode.Incorrect == precursor.DateViewMode)
				{
					if(0 != precursor.PartList.Count)
						return (string)precursor.PartList[0].Run.ToolTip;
					return SetToolTip(index, toolTip);
				}
			}
			return toolTip;
		}

		/// <summary>
		/// Sets the hour display mode and the fraction scale from the patterns. A 12-hour pattern
		/// ends in 'h'; "%f" stores tenths (max 9, 456 ms becomes 4) and "ff" stores hundredths
		/// (max 99, 456 becomes 45). Other fraction patterns keep milliseconds.
		/// </summary>
		private void ValidateTime()
		{
			mMaxFraction = 999;
			mHourInfo = false;
			if(0 != mLogicParts[Hour].PartList.Count)
			{
				VisualPart visualPart = mLogicParts[Hour].PartList[0];
				if(CharLowHour == visualPart.Pattern[visualPart.Pattern.Length - 1])
					mHourInfo = true;
			}

			if(0 != mLogicParts[Fraction].PartList.Count)
			{
				DatePartMinMax fractionPartMinMax = mLimit[Fraction];
				DatePartAdv fractionPartAdv = mLogicParts[Fraction];
				VisualPart visualPart = fractionPartAdv.PartList[0];
				if(2 == visualPart.Pattern.Length)
				{
					if(CharPercent == visualPart.Pattern[0])
					{
						mMaxFraction = 9;
						CorrectFraction(100);
					}
					else
					{
						mMaxFraction = 99;
						CorrectFraction(10);
					}
				}
			}
		}

		private void SetNewLogicValue(DateTime newDateTime)
		{
			int year = mUserCalendar.GetYear(newDateTime);
			SetNewLogicPart(Year, year);
			int month = mUserCalendar.GetMonth(newDateTime);
			SetNewLogicPart(Month, month);
			int day = mUserCalendar.GetDayOfMonth(newDateTime);
			SetNewLogicPart(Day, day);
			int hour = mUserCalendar.GetHour(newDateTime);
			SetNewLogicPart(Hour, hour);
			int minute = mUserCalendar.GetMinute(newDateTime);
			SetNewLogicPart(Minute, minute);
			int second = mUserCalendar.GetSecond(newDateTime);
			SetNewLogicPart(Second, second);
			int millisecond = (int)mUserCalendar.GetMilliseconds(newDateTime);
			SetNewLogicPart(Fraction, millisecond);
		}

		/// <summary>
		/// Writes a component only when its value differs or typed and corrected disagree, because
		/// each write to ValueCorrected starts the range cascade below it.
		/// </summary>
		private void SetNewLogicPart(int index, int value)
		{
			DatePartAdv datePartAdv = mLogicParts[index];
			if(datePartAdv.ValueCorrected != value || datePartAdv.ValueCorrected != datePartAdv.ValueTyped)
				datePartAdv.ValueCorrected = datePartAdv.ValueTyped = value;
		}

		/// <summary>
		/// Setting Normal on every component clears every custom colour and tooltip through the
		/// view-mode handler.
		/// </summary>
		private void ClearView()
		{
			for (int i = 0; i < PartCount; i++)
				mLogicParts[i].DateViewMode = DateViewMode.Normal;
		}

		private string GetStringPattern(DateTimeFormatInfo dateTimeFormatInfo,  DateTimePattern dateTimePattern, string customPattern)
		{
			switch(dateTimePattern)
			{
				case DateTimePattern.ShortDate:
					return dateTimeFormatInfo.ShortDatePattern;
				case DateTimePattern.LongDate:
					return dateTimeFormatInfo.LongDatePattern;
				case DateTimePattern.ShortTime:
					return dateTimeFormatInfo.ShortTimePattern;
				case DateTimePattern.LongTime:
					return dateTimeFormatInfo.LongTimePattern;
				case DateTimePattern.FullDateTime:
					return dateTimeFormatInfo.FullDateTimePattern;
				case DateTimePattern.MonthDay:
					return dateTimeFormatInfo.MonthDayPattern;
				case DateTimePattern.RFC1123:
					return dateTimeFormatInfo.RFC1123Pattern;
				case DateTimePattern.SortableDateTime:
					return dateTimeFormatInfo.SortableDateTimePattern;
				case DateTimePattern.UniversalSortableDateTime:
					return dateTimeFormatInfo.UniversalSortableDateTimePattern;
				case DateTimePattern.YearMonth:
					return dateTimeFormatInfo.YearMonthPattern;
				case DateTimePattern.CustomPattern:
					return customPattern;
				// Any DateTimePattern value not listed here throws.
				default:
					throw new ArgumentOutOfRangeException("Enum implements incorrect.");
				
			}
		}

		/// <summary>
		/// Fixes each replacement TextBlock to its part's widest width. Names longer than two
		/// letters are centred, except for year and fraction; numbers and short fields are
		/// right-aligned.
		/// </summary>
		private void SetTextAlignment(DateTimeFormatInfo dateTimeFormatInfo)
		{
			for (int index = 0; index < mVisualParts.Count; index++)
			{
				VisualPart visualPart = mVisualParts[index];
				TextBlock textBlock = mReplaceTextBlock[index];
				visualPart.SetMaxWidth(dateTimeFormatInfo);
				textBlock.Width = visualPart.GetWidth();
				if(2 < visualPart.Pattern.Length && 0 != (int)visualPart.DatePart && DatePart.Fraction != visualPart.DatePart)
					textBlock.TextAlignment = TextAlignment.Center;
				else textBlock.TextAlignment = TextAlignment.Right;
			}
		}

		/// <summary>
		/// Rescales the stored fraction and its bounds to the coarser unit by dropping the
		/// remainder: with divisor 10, 456 becomes (456 - 6) / 10 = 45.
		/// </summary>
		private void CorrectFraction(int divisor)
		{
			DatePartMinMax fractionPartMinMax = mLimit[Fraction];
			DatePartAdv fractionPartAdv = mLogicParts[Fraction];

			fractionPartAdv.ValueCorrected = fractionPartAdv.ValueTyped = fractionPartAdv.ValueCorrected / divisor;
			fractionPartAdv.MinValue = (fractionPartAdv.MinValue - (fractionPartAdv.MinValue % divisor)) / divisor;
			fractionPartMinMax.MaxValue = (fractionPartMinMax.MaxValue - (fractionPartMinMax.MaxValue % divisor)) / divisor;
			fractionPartMinMax.MinValue = (fractionPartMinMax.MinValue - (fractionPartMinMax.MinValue % divisor)) / divisor;
		}

		/// <summary>
		/// Closes the month-number popup, shows the caret again and discards any digits typed into
		/// it.
		/// </summary>
		private void ClearShow()
		{
			if(null != mStackPanel)
			{
				if(Visibility.Collapsed != mStackPanel.Visibility)
				{
					mStackPanel.Visibility = Visibility.Collapsed;
					if(null != mAdorner)
						mAdorner.Visibility = Visibility.Visible;
				}
				if(null != mAccessText && string.Empty != mAccessText.Text)
					mAccessText.Text = string.Empty;
			}
		}

		/// <summary>
		/// Lets a month shown by name take a number. Digits build up in the popup text and are
		/// committed when there are two, or at once for a single 2-9, which can't begin 10-12. A
		/// lone "0" or "1" waits for a second digit, and the popup is placed over the month part.
		/// </summary>
		private bool ReplaceOnlyScrollPartReplaceDateTime(char newChar, bool isBack, DateTimeFormatInfo dateTimeFormatInfo, bool isAutoCorrect)
		{
			VisualPart visualPart = mVisualParts[mCurrentPart];

			if(isBack)
				mAccessText.Text = mAccessText.Text.Remove(mAccessText.Text.Length - 1);
			else
			    mAccessText.Text = mAccessText.Text.Insert(mAccessText.Text.Length, newChar.ToString());

			if(2 == mAccessText.Text.Length || 
				(10 > int.Parse(mAccessText.Text) && 1 < int.Parse(mAccessText.Text)))
			{
				FinishWorkWithhTemp(dateTimeFormatInfo, isAutoCorrect);
				visualPart.CaretIndex = visualPart.CaretIndex + 1;
			}
			else if(1 == mAccessText.Text.Length)
			{
				mStackPanel.Width = mVisualParts[mCurrentPart].GetWidth();
				DateTimeEdit owner = (DateTimeEdit)TemplatedParent;
				TextBlock child = (TextBlock)this.Child;
				double offsetX = child.RenderTransform.Value.OffsetX;
				
				double toCurrentRunWidth = GetToCurrentRunWidth();
				// When the content is centred or right-aligned and fits, the popup moves by the
				// same free space: half of it for centre, all of it for right.
				if(HorizontalAlignment.Left != owner.HorizontalContentAlignment)
				{
					double aligmentContent = owner.ActualWidth - owner.BorderThickness.Left - owner.BorderThickness.Right - 
						owner.Padding.Left - owner.Padding.Right;
					if(aligmentContent >= this.Width)
					{
						if(HorizontalAlignment.Center == owner.HorizontalContentAlignment)
						    toCurrentRunWidth += aligmentContent / 2 - this.Width / 2;
						else 
							toCurrentRunWidth += aligmentContent - this.Width;
					}

				}
				// The scroll offset of the child is added so the popup follows the part when the
				// text has been scrolled.
				toCurrentRunWidth = toCurrentRunWidth + offsetX;

				mStackPanel.Visibility = Visibility.Visible;
				mStackPanel.RenderTransform = new TranslateTransform(toCurrentRunWidth, 0);

				if(null != mAdorner)
					mAdorner.Visibility = Visibility.Collapsed;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds a new child TextBlock. All visual parts' content is added first, then one
		/// replacement run per part (wrapped in a TextBlock in hold-max-width mode) after them.
		/// Caret-limit handlers are attached to each part, every part is drawn from the current
		/// value, and Width is set from the result.
		/// </summary>
		private void SetNewCulturePart(DateTimeFormatInfo dateTimeFormatInfo,  DateTimePattern dateTimePattern, string customPattern, bool isHoldMaxWidth, bool isSetNewCultureInfo)
		{
			TextBlock child = new TextBlock();
			mIsHoldMaxWidth = isHoldMaxWidth;

			string stringPattern = GetStringPattern(dateTimeFormatInfo, dateTimePattern, customPattern);
			GetDateTimePattern(dateTimeFormatInfo, stringPattern);
			if(isSetNewCultureInfo)
				ValidateTime();

			mReplaceRun = new Run[mVisualParts.Count];

			mCurrentPart = 0;
			this.Child = child;
			if(mIsHoldMaxWidth)
				mReplaceTextBlock = new TextBlock[mVisualParts.Count];

			for (int index = 0; index < mVisualParts.Count; index++)
			{
				VisualPart visualPart = mVisualParts[index];
				child.Inlines.Add(visualPart.GetContent());
			}

			for (int index = 0; index < mVisualParts.Count; index++)
			{
				mReplaceRun[index] = new Run();
				if(mIsHoldMaxWidth)
				{
					mReplaceTextBlock[index] = new TextBlock();
					mReplaceTextBlock[index].Inlines.Add(mReplaceRun[index]);
					child.Inlines.Add(mReplaceTextBlock[index]);
				}
				else
				{
					mReplaceRun[index].FlowDirection = FlowDirection.LeftToRight;
					child.Inlines.Add(mReplaceRun[index]);
				}
				
				mVisualParts[index].BeyondBorderToEndGoing += new EventHandler(OnCaretGoingToEndLimit);
				mVisualParts[index].BeyondBorderToHomeGoing += new EventHandler(OnCaretGoingToHomeLimit);
			}
			
			SetSomeRuns(mVisualParts, dateTimeFormatInfo, true, false);
			if(mIsHoldMaxWidth)
				SetTextAlignment(dateTimeFormatInfo);

			this.Width = GetNewWidht();
		}

		/// <summary>
		/// Checks a typed value. With no invalid senior, a correct in-range value is adopted, and
		/// if the junior components are valid or autocorrect is on, the parts are redrawn and
		/// ChangedType is returned. Any other case shows the typed values and returns
		/// IncorrectChangedType.
		/// </summary>
		private WorkResult WorkWithNewValue(int index, bool correct, DateTimeFormatInfo dateTimeFormatInfo, bool isAutoCorrect)
		{
			DatePartAdv datePartAdv = mLogicParts[index];
			int incorrectIndex = GetFirstInvalidLogicParts(0, index);
			
			if(ErrorZero == incorrectIndex)
			{ 
				if(correct && datePartAdv.MaxValue >= datePartAdv.ValueTyped && datePartAdv.MinValue <= datePartAdv.ValueTyped)
				{
					datePartAdv.ValueCorrected = datePartAdv.ValueTyped;
					datePartAdv.DateViewMode = DateViewMode.Normal;
					incorrectIndex = GetFirstInvalidLogicParts(index + 1, PartCount);
					if(isAutoCorrect || ErrorZero == incorrectIndex)
					{
						List<VisualPart> list = CloneList(datePartAdv.PartList);
						list = isAutoCorrect ? CorrectLogicPart(0, list) : SetCorrectValue(list);
						datePartAdv.DateViewMode = DateViewMode.Normal;
						SetValidViewLogicPart(index + 1);
						SetSomeRuns(list, dateTimeFormatInfo, false, false);
						return WorkResult.ChangedType;
					}
				}
				else if(0 != (int)datePartAdv.DatePart && DatePart.Fraction != datePartAdv.DatePart)
                {
                    // An out-of-range value takes its senior's pinned flags, so its error range
                    // and tooltip use the absolute bounds.
                    DatePartAdv precursor = mLogicParts[index - 1];
					if(precursor.IsMaxDateTime)
						datePartAdv.IsMaxDateTime = true;
					if(precursor.IsMinDateTime)
						datePartAdv.IsMinDateTime = true;
				}
			}
			// With no other invalid component, this component is the cause: it turns Incorrect and
			// the incorrect-input event fires. An invalid junior component instead gets its
			// corrected values clamped.
			if(ErrorZero == incorrectIndex)
			{
				datePartAdv.DateViewMode = DateViewMode.Incorrect;
				FireIncorrectDateInput();
			}
			else if(index < incorrectIndex)
				CorrectInternalValueForIncorrectContent(index);

			DataState dataState = 3 > incorrectIndex ? DataState.IncorrectTime : DataState.IncorrectDate;
			SetInvalideDateRuns(datePartAdv.PartList, dateTimeFormatInfo, true, false, dataState);
			return WorkResult.IncorrectChangedType;
		}

		private bool IsTemplateValid()
		{
			return null != mStackPanel && null != mAccessText;
		}

        /// <summary>
        /// Gets the days in the shown month from the text on screen. The month number comes from
        /// the full name, the abbreviation or the digits, depending on the pattern, and the year
        /// from the year part's text. An unmatched name leaves the month at 0.
        /// </summary>
        int GetdaysofMonth(VisualPart years, DateTimeFormatInfo dateTimepartInfo, VisualPart month)
        {
            //Get the day of month
            int monthValue = 0;
            if (month.Pattern == "MMMM")
            {
                for (int i = 0; i < dateTimepartInfo.MonthNames.Length; i++)
                {
                    string Str = dateTimepartInfo.MonthNames[i].ToString();
                    if (Str == month.Text)
                    {
                        monthValue = i + 1;
                        break;
                    }
                }
            }
            else if (month.Pattern == "MMM")
            {
                for (int i = 0; i < dateTimepartInfo.MonthNames.Length; i++)
                {
                    string Str = dateTimepartInfo.AbbreviatedMonthNames[i].ToString();
                    if (Str == month.Text)
                    {
                        monthValue = i + 1;
                        break;
                    }
                }
            }
            else if (month.Pattern == "MM" || month.Pattern == "%M")
            {
                monthValue = Convert.ToInt32(month.Text);
            }
            return dateTimepartInfo.Calendar.GetDaysInMonth(Convert.ToInt32(years.Text), monthValue);
        }

        /// <summary>
        /// Finds the first year and month visual parts and returns the length of the month they
        /// show; if either part is missing it returns 31, so Strict clamping then allows up to 31.
        /// </summary>
        private int GetStrictDayofMonth(List<VisualPart> mVisualPart,DateTimeFormatInfo dateTimeFormatInfo)
        {
            int month = -1;
            int year = -1;
            int day = 31;

            for (int i = 0; i < mVisualParts.Count; i++)
            {
                if (mVisualParts[i].DatePart.ToString().ToUpper() == "YEAR")
                {
                    year = i;
                    break;
                }
            }

            for (int i = 0; i < mVisualParts.Count; i++)
            {
                if (mVisualParts[i].DatePart.ToString().ToUpper() == "MONTH")
                {
                    month = i;
                    break;
                }
            }
            
            if (year >=0 && month >= 0)
            {
                day = GetdaysofMonth(mVisualParts[year], dateTimeFormatInfo,mVisualParts[month]);
            }

            return day;
        }
		#endregion

	}
}
