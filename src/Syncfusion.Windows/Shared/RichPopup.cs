using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System;
using System.Windows.Interop;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// Popup that hosts the calendar and the clock of a date time editor.
	/// </summary>
	public class RichPopup : Popup
	{
		#region Variables

		/// <summary>
		/// The part calendar edit name
		/// </summary>
		private const string C_CalendarEdit = "PART_CalendarEdit";

		/// <summary>
		/// The part clock edit name
		/// </summary>
		private const string C_ClockEdit = "PART_ClockEdit";

		/// <summary>
		/// The part access calendar name
		/// </summary>
		private const string C_AccessCalendar = "PART_AccessCalendar";

		/// <summary>
		/// The part access watch name
		/// </summary>
		private const string C_AccessWatch = "PART_AccessWatch";

		/// <summary>
		/// The part access empty date name
		/// </summary>
		private const string C_AccessEmptyDate = "PART_AccessEmptyDate";

		/// <summary>
		/// The part wrapper link name
		/// </summary>
		private const string C_WrapperLink = "PART_WrapperLink";

		/// <summary>
		/// The part error message name
		/// </summary>
		private const string C_errorMsg = "Set incomplete template";

		/// <summary>
		/// The animation frame rate
		/// </summary>
		private const int C_AnimationFrameRate = 28;

		/// <summary>
		/// The part internal border name
		/// </summary>
		private const string C_InternalBorder = "PART_InternalBorder";

		/// <summary>
		/// The member calendar
		/// </summary>
		private CalendarEdit mCalendar;

		/// <summary>
		/// The member watch
		/// </summary>
		private Clock mWatch;

		/// <summary>
		/// The member title
		/// </summary>
		private TextBlock mTitle;

		/// <summary>
		/// The member calendar text
		/// </summary>
		private AccessText mCalendarText;

		/// <summary>
		/// The member watch text
		/// </summary>
		private AccessText mWatchText;

		/// <summary>
		/// The member empty date text
		/// </summary>
		private AccessText mEmptyDateText;

		/// <summary>
		/// The member is calendar
		/// </summary>
		private bool mIsCalendar;

		/// <summary>
		/// The member is watch
		/// </summary>
		private bool mIsWatch;

		/// <summary>
		/// The member timer
		/// </summary>
		private DispatcherTimer mTimer = new DispatcherTimer();

		/// <summary>
		/// The animation from x
		/// </summary>
		private double manimationFromX;

		/// <summary>
		/// The animation to x
		/// </summary>
		private double manimationToX;

		/// <summary>
		/// The animation from y
		/// </summary>
		private double manimationFromY;

		/// <summary>
		/// The animation to y
		/// </summary>
		private double m_animationToY;

		/// <summary>
		/// The double x animation
		/// </summary>
		private DoubleAnimation m_doubleXAnimation;

		/// <summary>
		/// The double y animation
		/// </summary>
		private DoubleAnimation m_doubleYAnimation;
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="RichPopup"/> class.
		/// </summary>
		public RichPopup()
		{
			// The timer's interval and Tick handler are attached only once the dispatcher reaches
			// Loaded priority, so a Start before then would tick with no handler and the default
			// interval.
			Dispatcher.BeginInvoke(DispatcherPriority.Loaded, new DispatcherHandler(LoadedDispatcher));
		}

		/// <summary>
		/// Gets or sets PopupState.
		/// </summary>
		public PopupState PopupState
		{
			get { return((PopupState)GetValue(PopupStateProperty)); }
			set
			{
				// An unchanged state is ignored, so a repeated mouse leave while already in
				// ShowTab does not restart the hide timer.
				if(value != PopupState)
				{
					// Setting the value here also runs the static callback, which raises
					// PopupStateChanged; the instance OnPopupStateChanged below then shows or
					// hides the panels. Assigning PopupStateProperty directly with SetValue skips
					// the panel logic.
					SetValue(PopupStateProperty, value);
					OnPopupStateChanged();
				}
			}
		}

		/// <summary>
		/// Identifies the <see cref="PopupState"/> dependency property
		/// </summary>
		public static readonly DependencyProperty PopupStateProperty = DependencyProperty.Register("PopupState", typeof(PopupState), typeof(RichPopup), new FrameworkPropertyMetadata(PopupState.None, OnPopupStateChanged));

		/// <summary>
		/// Occurs when [popup state changed].
		/// </summary>
		public event PropertyChangedCallback PopupStateChanged;

		/// <summary>
		/// Validates the new template.
		/// </summary>
		internal void ValidateNewTemplate()
		{
			// Handlers from a previous template are removed and all parts are forgotten before the
			// new template is searched, so a missing part leaves its field null and its flag
			// false.
			ClearMembers();

			if(this.Child != null)
			{
				mTitle = FindName(C_WrapperLink) as TextBlock;

				if(mTitle != null)
				{
					mCalendarText = mTitle.FindName(C_AccessCalendar) as AccessText;
					mWatchText = mTitle.FindName(C_AccessWatch) as AccessText;
					mEmptyDateText = mTitle.FindName(C_AccessEmptyDate) as AccessText;

					FrameworkElement element = Child as FrameworkElement;

					if(element != null)
					{
						mCalendar = element.FindName(C_CalendarEdit) as CalendarEdit;
						if(mCalendar != null)
						{
							mCalendar.MouseLeave += new MouseEventHandler(Calendar_MouseLeave);
						}

						mWatch = element.FindName(C_ClockEdit) as Clock;
						if(mWatch != null)
						{
							mWatch.MouseLeave += new MouseEventHandler(Watch_MouseLeave);
						}
					}

					// A tab counts only when both its text and its panel exist; mIsCalendar and
					// mIsWatch gate every state change below.
					if(mCalendarText != null && mCalendar != null)
					{
						mIsCalendar = true;
						mCalendarText.MouseLeftButtonUp += new MouseButtonEventHandler(OnSignCalendatMouseLeftButtonUp);
					}

					if(mWatchText != null && mWatch != null)
					{
						mIsWatch = true;
						mWatchText.MouseLeftButtonUp += new MouseButtonEventHandler(OnSignWatchMouseLeftButtonUp);
					}

					if(mEmptyDateText != null)
					{
						mEmptyDateText.MouseLeftButtonUp += new MouseButtonEventHandler(OnSignEmptyDateMouseLeftButtonUp);
					}
				}
			}
		}

		/// <summary>
		/// Handles the MouseLeave event of the Calendar control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
		private void Calendar_MouseLeave(object sender, MouseEventArgs e)
		{
			if(this.PopupState != PopupState.None)
			{
				this.PopupState = PopupState.ShowTab;
			}
		}

		/// <summary>
		/// Handles the MouseLeave event of the Watch control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseEventArgs"/> instance containing the event data.</param>
		private void Watch_MouseLeave(object sender, MouseEventArgs e)
		{
			if(this.PopupState != PopupState.None)
			{
				this.PopupState = PopupState.ShowTab;
			}
		}

		/// <summary>
		/// Closes the calendar.
		/// </summary>
		internal void CloseCalendar()
		{
			if (BrowserInteropHelper.IsBrowserHosted == true)
			{
                mCalendar.Visibility = Visibility.Hidden;
            }
			else
			{
				this.AnimationCalendar(false);
			}
		}

		/// <summary>
		/// Raises the <see cref="E:PopupStateChanged"/> event.
		/// </summary>
		/// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		protected virtual void OnPopupStateChanged(DependencyPropertyChangedEventArgs e)
		{
			if(this.PopupStateChanged != null)
			{
				PopupStateChanged(this, e);
			}
		}

		/// <summary>
		/// Handles the mouse left button up event of the OnSignCalendat control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
		private void OnSignCalendatMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			this.PopupState = PopupState.ShowCalendar;
		}

		/// <summary>
		/// Handles the MouseLeftButtonUp event of the OnSignWatch control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
		private void OnSignWatchMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			this.PopupState = PopupState.ShowWatch;
		}

		/// <summary>
		/// Handles the MouseLeftButtonUp event of the OnSignEmptyDate control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
		private void OnSignEmptyDateMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
		{
			// Choosing the empty date clears the value, closes the panels and the drop-down, and
			// switches the field to its no-date display.
			DateTimeEdit owner = (DateTimeEdit)TemplatedParent;
			owner.DateTime = null;
			this.PopupState = PopupState.None;
			owner.IsDropDownOpen = false;
			owner.ShowNoDateTime = true;
		}

		/// <summary>
		/// Initializes the dispatcher.
		/// </summary>
		private void LoadedDispatcher()
		{
			mTimer.Interval = TimeSpan.FromMilliseconds(2000);
			mTimer.Tick += new EventHandler(TickTimer);
		}

		/// <summary>
		/// Tickings the timer.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void TickTimer(object sender, EventArgs e)
		{
			// In a browser-hosted application the panels are hidden at once instead of being
			// animated.
			if (BrowserInteropHelper.IsBrowserHosted == true)
			{
                mCalendar.Visibility = Visibility.Hidden;
                if(mWatch != null)
                    mWatch.Visibility = Visibility.Hidden;
            }
			else
			{
				AnimationCalendar(false);
				if(mWatch != null)
					AnimationWatch(false);
			}

			// The timer is one-shot: it stops after hiding the panels, until the next ShowTab.
			mTimer.Stop();
		}

		/// <summary>
		/// Called when [popup state changed].
		/// </summary>
		private void OnPopupStateChanged()
		{
			if(mIsCalendar || mIsWatch)
			{
				DateTimeEdit owner = (DateTimeEdit)TemplatedParent;

				if(this.PopupState == PopupState.None)
				{
					mTitle.Visibility = Visibility.Hidden;

					if(mIsCalendar && Visibility.Collapsed != mCalendar.Visibility)
					{
						if (BrowserInteropHelper.IsBrowserHosted == true)
						{
                            mCalendar.Visibility = Visibility.Hidden;
                        }
						else
						{
							AnimationCalendar(false);
						}

						// Focus is handed back to the field only if it was inside the panel being
						// closed, so it is not lost on a hidden element.
						if(mCalendar.IsKeyboardFocusWithin)
						{
							owner.Focus();
						}
					}

					if(mIsWatch && Visibility.Collapsed != mWatch.Visibility)
					{
						if (BrowserInteropHelper.IsBrowserHosted == true)
						{
                            mWatch.Visibility = Visibility.Hidden;
                        }
						else
						{
							AnimationWatch(false);
						}

						if(mWatch.IsKeyboardFocusWithin)
						{
							owner.Focus();
						}
					}
				}
				else if(PopupState.ShowTab == this.PopupState)
				{
                    // Stops the clock from writing its value into the owner once the clock panel
                    // is being left; it is attached again on every ShowWatch.
                    if(mWatch != null)
                    {
                        mWatch.DateTimeChanged -= new PropertyChangedCallback(OnClockDateTimeChanged);
                    }

					// A panel that is still shown is hidden only after the timer's 2000 ms pause,
					// and the tab strip comes back once the closing animation ends; with no panel
					// shown the tabs appear at once.
					if(mIsCalendar && Visibility.Collapsed != mCalendar.Visibility)
					{
						mTimer.Start();
					}
					else if(mIsWatch && Visibility.Collapsed != mWatch.Visibility)
					{
						mTimer.Start();
					}
					else
					{
						mTitle.Visibility = Visibility.Visible;
					}
				}
				else if(PopupState.ShowCalendar == this.PopupState && mIsCalendar)
				{
					// The owner's range and value are pushed into the calendar before it becomes
					// visible, so it opens on the current date.
					SetCalendarDate(owner);

					mTitle.Visibility = Visibility.Hidden;

					if (BrowserInteropHelper.IsBrowserHosted == true)
					{
                        mCalendar.Visibility = Visibility.Visible;
                    }
					else
					{
						AnimationCalendar(true);
					}

					// Opening a panel cancels any pending hide started by an earlier ShowTab.
					mTimer.Stop();
				}
				else if(PopupState.ShowWatch == this.PopupState && mIsWatch)
				{
					mTitle.Visibility =Visibility.Hidden;

					if (BrowserInteropHelper.IsBrowserHosted == true)
					{
						mWatch.Visibility = Visibility.Visible;
					}
					else
					{
						AnimationWatch(true);
					}

					mTimer.Stop();

					if(mWatch != null)
					{
						// The handler is attached before DateTime is assigned, so that assignment
						// also writes back into the owner through OnClockDateTimeChanged unless
						// the owner is read-only.
						mWatch.DateTimeChanged += new PropertyChangedCallback(OnClockDateTimeChanged);
						mWatch.DateTime = owner.UnderlyingDateTime;
					}
				}
			}
		}

		/// <summary>
		/// Sets the calendar date.
		/// </summary>
		/// <param name="owner">The owner.</param>
		private void SetCalendarDate(DateTimeEdit owner)
		{
			// The calendar's minimum is overwritten from the owner, so the owner's MinDateTime wins
			// when the two differ.
			if(mCalendar.MinDate != owner.MinDateTime)
			{
				mCalendar.MinDate = owner.MinDateTime;
			}

			DateTimeEditInternal internalBorder = owner.Template.FindName(C_InternalBorder, owner) as DateTimeEditInternal;

			// The calendar takes the owner's date only while the internal border is not Hidden,
			// for example not while no date is being shown.
			if(internalBorder.Visibility != Visibility.Hidden)
			{
				mCalendar.Date = owner.UnderlyingDateTime;
			}
		}

		/// <summary>
		/// Handles the DateTimeChanged event of the Clock control.
		/// </summary>
		/// <param name="d">The d.</param>
		/// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private void OnClockDateTimeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			Clock clock = d as Clock;
			DateTimeEdit date = this.TemplatedParent as DateTimeEdit;

			if(date.IsReadOnly == false && clock != null)
			{
				date.UnderlyingDateTime = clock.DateTime;
			}
		}

		/// <summary>
		/// Clears the members.
		/// </summary>
		private void ClearMembers()
		{
			mTitle = null;
			mIsCalendar = false;
			mIsWatch = false;
			mCalendar = null;
			mWatch = null;

			if(mCalendarText != null)
			{
				mCalendarText.MouseLeftButtonUp -= new MouseButtonEventHandler(OnSignCalendatMouseLeftButtonUp);
				mCalendarText = null;
			}

			if(mWatchText != null)
			{
				mWatchText.MouseLeftButtonUp -= new MouseButtonEventHandler(OnSignWatchMouseLeftButtonUp);
				mWatchText = null;
			}

			if(mEmptyDateText != null)
			{
				mEmptyDateText.MouseLeftButtonUp -= new MouseButtonEventHandler(OnSignEmptyDateMouseLeftButtonUp);
				mEmptyDateText = null;
			}
		}
#region Animation code
		/// <summary>
		/// Animations the calendar.
		/// </summary>
		/// <param name="isUp">if set to <c>true</c> [is up].</param>
		private void AnimationCalendar(bool isUp)
		{
			// The X scale is already animating from here; only the Y animation is started by the
			// caller, so Completed handlers can be attached first.
			ScaleTransform scale = GetScaleTransformForAnimation(isUp);

			//Set animation start point
			if(Placement == PlacementMode.Top)
			{
				// With the popup above the field, the scale is anchored at the bottom edge so the
				// panel grows upward.
				scale.CenterY = mCalendar.Height;
			}

			if(isUp)
			{
				mCalendar.Visibility = Visibility.Visible;
				m_doubleYAnimation.Completed += new EventHandler(CalendarOpenedAnimationCompleted);
			}
			else
			{
				m_doubleYAnimation.Completed += new EventHandler(CompletedDoubleAnimation);
			}

			scale.BeginAnimation(ScaleTransform.ScaleYProperty, m_doubleYAnimation);
			mCalendar.RenderTransform = scale;
		}

		private void CalendarOpenedAnimationCompleted(object sender, EventArgs e)
		{
			DateTimeEdit owner = (DateTimeEdit)TemplatedParent;
			owner.FireCalendarPopupOpened();
		}

		private void ClockOpenedAnimationCompleted(object sender, EventArgs e)
		{
			DateTimeEdit owner = (DateTimeEdit)TemplatedParent;
			owner.FireClockPopupOpened();
		}
		/// <summary>
		/// Animations the watch.
		/// </summary>
		/// <param name="isUp">if set to <c>true</c> [is up].</param>
		private void AnimationWatch(bool isUp)
		{
			mTitle.Visibility = Visibility.Hidden;
			ScaleTransform scale = GetScaleTransformForAnimation(isUp);

			//Set animation start point
			if(Placement == PlacementMode.Top)
			{
				// The clock is anchored using the calendar's height plus 15.
				scale.CenterY = mCalendar.Height + 15;
			}

			if(isUp)
			{
				mWatch.Visibility = Visibility.Visible;
				m_doubleYAnimation.Completed += new EventHandler(ClockOpenedAnimationCompleted);
			}
			else
			{
				m_doubleYAnimation.Completed += new EventHandler(CompletedWatchDoubleAnimation);
			}

			scale.BeginAnimation(ScaleTransform.ScaleYProperty, m_doubleYAnimation);
			mWatch.RenderTransform = scale;
		}

		/// <summary>
		/// Gets the scale transform for animation.
		/// </summary>
		/// <param name="isUp">if set to <c>true</c> [is up].</param>
		/// <returns></returns>
		private ScaleTransform GetScaleTransformForAnimation(bool isUp)
		{
			ScaleTransform result = new ScaleTransform();

			// Set up state
			this.manimationFromX = 0.5;
			this.manimationToX = 1.0;
			this.manimationFromY = 0.1;
			this.m_animationToY = 1.0;

			// Set down state
			if(isUp == false)
			{
				this.manimationFromX = this.manimationFromY = 1.0;
				this.manimationToX = 0.5;
				this.m_animationToY = 0.1;
			}

			TimeSpan duration = TimeSpan.FromSeconds(0.5);

			// Creating the animations
			this.m_doubleXAnimation = new DoubleAnimation(this.manimationFromX, this.manimationToX, new Duration(duration));
			// A lower desired frame rate of 28 frames per second limits rendering work for this
			// short animation.
			Timeline.SetDesiredFrameRate(this.m_doubleXAnimation, C_AnimationFrameRate);
			result.BeginAnimation(ScaleTransform.ScaleXProperty, this.m_doubleXAnimation);

			this.m_doubleYAnimation = new DoubleAnimation(this.manimationFromY, this.m_animationToY, new Duration(duration));
			Timeline.SetDesiredFrameRate(this.m_doubleYAnimation, C_AnimationFrameRate);

			return result;
		}

		/// <summary>
		/// Handles the Completed event of the DoubleAnimation control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void CompletedDoubleAnimation(object sender, EventArgs e)
		{
			// The panel is hidden only after it has finished shrinking, so the shrink stays
			// visible.
			mCalendar.Visibility = Visibility.Hidden;
			CompleteAnimation(sender);
		}

		/// <summary>
		/// Completeds the double animation.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void CompletedWatchDoubleAnimation(object sender, EventArgs e)
		{
			mWatch.Visibility = Visibility.Hidden;
			CompleteAnimation(sender);
		}

		/// <summary>
		/// Completes the animation.
		/// </summary>
		/// <param name="sender">The sender.</param>
		private void CompleteAnimation(object sender)
		{
			DateTimeEdit owner = (DateTimeEdit)TemplatedParent;

			if(owner != null)
			{
				owner.Focus();
			}

			AnimationClock animation = (AnimationClock)sender;
			animation.Completed -= new EventHandler(CompletedDoubleAnimation);

			// The tab strip is restored whenever it is not visible; the clock only when it is
			// Collapsed, not when it is Hidden.
			if(PopupState.ShowTab == this.PopupState && Visibility.Visible != mTitle.Visibility)
			{
				mTitle.Visibility = Visibility.Visible;
			}

			if(PopupState.ShowWatch == this.PopupState && Visibility.Collapsed == mWatch.Visibility)
			{
				mWatch.Visibility = Visibility.Visible;
			}
		}
		#endregion

		/// <summary>
		/// Called when [popup state changed].
		/// </summary>
		/// <param name="d">The d.</param>
		/// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
		private static void OnPopupStateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			// Static property callback; it forwards to the instance so that the PopupStateChanged
			// event is raised for every change of the value.
			RichPopup popup = (RichPopup)d;
			popup.OnPopupStateChanged(e);
		}
	}
}
