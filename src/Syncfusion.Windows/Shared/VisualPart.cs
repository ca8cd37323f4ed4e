namespace Syncfusion.Windows.Shared
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;
    using System.Windows.Media.Animation;

    /// <summary>
    /// The Vissual Part of the Visual Part class.
    /// </summary>
    public class VisualPart
    {
        #region Constraints

        private const string ZeroTwo = "00";
        private const string ZeroThree = "000";
        private const string NameAnimation = "BlinkForeground";
        private const char CharPercent = '%';
        private const char CharZero = '0';
        private const int BlinkDuration = 3;
        private const int C_maxDayNumber = 31;
        private const int C_maxMonthNumber = 12;
        #endregion
        #region Fields

        private readonly bool m_IsHoldMaxWidth;
        private Run mRun;
        private TextBlock mTextBlock;
        private double mWidth;
        private RunMode mRunMode;
        private DatePart mDatePart;
       
        private bool mStatusAnimations;
        private string mPattern;
        private int mCaretIndex;
        private InlineUIContainer mUIContainer;
        private bool m_bAnimationInProgress;
        private EventHandler Beyond;
        private EventHandler Beyond2;
        private IList<double> mWidthChars = new List<double>();
        #endregion

        #region Events
        
        /// <summary>
        /// Occurs when [beyond border to home going].
        /// </summary>
        public event EventHandler BeyondBorderToHomeGoing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { Beyond += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { Beyond -= value; }
        }

        /// <summary>
        /// Occurs when [beyond border to end going].
        /// </summary>
        public event EventHandler BeyondBorderToEndGoing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { Beyond2 += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { Beyond2 -= value; }
        }
        #endregion

        #region Propertys
        
        /// <summary>
        /// Gets the UI container.
        /// </summary>
        /// <value>The UI container.</value>
        public InlineUIContainer UIContainer
        {
            get { return this.mUIContainer; }
        }

        /// <summary>
        /// Gets or sets the run.
        /// </summary>
        /// <value>The run.</value>
        public Run Run
        {
            get { return this.mRun; }
            private set { this.mRun = value; }
        }

        /// <summary>
        /// Gets or sets the TextBlock.
        /// </summary>
        /// <value>The text block.</value>
        public TextBlock TextBlock
        {
            get { return this.mTextBlock; }
            set { this.mTextBlock = value; }
        }

        /// <summary>
        /// Gets or sets the run mode.
        /// </summary>
        /// <value>The run mode.</value>
        public RunMode RunMode
        {
            get { return this.mRunMode; }
            set { this.mRunMode = value; }
        }

        /// <summary>
        /// Gets or sets the DatePart.
        /// </summary>
        /// <value>The date part.</value>
        public DatePart DatePart
        {
            get { return this.mDatePart; }
            set 
            { 
                this.mDatePart = value;
                // Alignment depends on both the part and Pattern, so Pattern should be set before
                // DatePart.
                this.SetTextAlignment();
            }
        }

        /// <summary>
        /// Gets or sets the StatusAnimations.
        /// </summary>
        /// <value>The status animations.</value>
        public bool StatusAnimations
        {
            get { return this.mStatusAnimations; }
            set { this.mStatusAnimations = value; }
        }

        /// <summary>
        /// Gets a value indicating whether [is hold max width].
        /// </summary>
        /// <value><c>true</c> if [is hold max width]; otherwise, <c>false</c>.</value>
        public bool IsHoldMaxWidth
        {
            get { return this.m_IsHoldMaxWidth; }
        }

        /// <summary>
        /// Gets or sets the Pattern.
        /// </summary>
        /// <value>The pattern.</value>
        public string Pattern
        {
            get { return this.mPattern; }
            set { this.mPattern = value; }
        }

        /// <summary>
        /// Gets or sets the index of the caret.
        /// </summary>
        /// <value>The index of the caret.</value>
        public int CaretIndex
        {
            get
            {
                // Reading WidthChars re-measures when the list is empty. The stored caret is
                // clamped to the count, so it never points past the last measured character after
                // the text shrinks.
                if (this.WidthChars.Count < this.mCaretIndex)
                {
                    this.mCaretIndex = this.mWidthChars.Count;
                }

                return this.mCaretIndex;
            }

            set
            {
                // A negative index is never stored. It only tells listeners that the caret moved
                // left past this part.
                if (0 > value)
                {
                    this.OnBeyondBorderToHome();
                    return;
                }

                // Crossing to the end fires BeyondBorderToEndGoing and leaves the caret where it
                // was. That happens when the index reaches the pattern length, passes the measured
                // characters, or lands on the end of a ScrollOnly part (the whole name is one unit
                // there). A Fraction with a '%' pattern never holds a caret inside it.
                if ((this.mPattern.Length == value) || (this.WidthChars.Count < value)
                    || ((this.mWidthChars.Count == value) && (RunMode.ScrollOnly == this.mRunMode))
                    || ((DatePart.Fraction == this.mDatePart) && (CharPercent == this.mPattern[0])))
                {
                    this.OnBeyondBorderToEnd();
                    return;
                }

                this.mCaretIndex = value;
            }
        }

        /// <summary>
        /// Gets the width chars.
        /// </summary>
        /// <value>The width chars.</value>
        public IList<double> WidthChars
        {
            get
            {
                // Widths are measured lazily here on first access after ReSetWidth cleared them.
                // Callers that read WidthChars in a loop get the cached list after the first pass.
                this.CalculateWidthChars();
                return this.mWidthChars;
            }
        }

        /// <summary>
        /// Gets or sets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text
        {
            get
            {
                return this.mRun.Text;
            }

            set
            {
                this.mRun.Text = value;
                this.ReSetWidth();
            }
        }
        #endregion

        #region Create

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualPart"/> class.
        /// </summary>
        /// <param name="isHoldMaxWidth">if set to <c>true</c> [is hold max width].</param>
        public VisualPart(bool isHoldMaxWidth)
        {
            this.m_IsHoldMaxWidth = isHoldMaxWidth;
            this.mRun = new Run();
            if (this.m_IsHoldMaxWidth)
            {
                this.mTextBlock = new TextBlock();
                this.mTextBlock.Inlines.Add(this.mRun);
            }
            else
            {
                this.mTextBlock = null;
            }
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Sums the width.
        /// </summary>
        /// <param name="caret">The caret.</param>
        /// <returns>A double.</returns>
        internal double SumWidth(int caret)
        {
            double sum = 0.0;
            for (int i = 0; ((i < caret) && (i < this.WidthChars.Count)); i++)
            {
                sum += this.mWidthChars[i];
            }

            return sum;
        }

        /// <summary>
        /// Gets the index of the caret.
        /// </summary>
        /// <param name="pointClick">The point click.</param>
        /// <returns>An Int32.</returns>
        internal int GetCaretIndex(double pointClick)
        {
            double sum = 0.0;
            int i = 0;
            // Walks character widths until the running sum reaches the click X. For widths 8,8,8
            // and a click at 10, the loop stops with i=2 and the result is 1.
            for (; pointClick > sum && (i < this.WidthChars.Count); sum += this.WidthChars[i], i++)
            {
            }

            // A click on or before the first character maps to index 0 rather than -1.
            if (i <= 1)
            {
                return 0;
            }

            return i -= 1;
        }

        /// <summary>
        /// Sets the new digit on position.
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <param name="newChar">The new char.</param>
        /// <returns>An Int32.</returns>
        internal int SetNewDigitOnPosition(DatePart datePart, char newChar)
        {
            string strValue = string.Empty;

            // Fraction text is padded with '0' to the pattern length, so a digit typed at a caret
            // past the current text still has a slot. For pattern "fff" and text "5", this gives
            // "005" (inserted before the last char).
            if (DatePart.Fraction == this.mDatePart)
            {
                StringBuilder strValueBuilder = new StringBuilder(this.mRun.Text);

                if (CharPercent == this.mPattern[0])
                {
                    strValue = strValueBuilder.ToString();
                }
                else
                {
                    if (2 == this.mPattern.Length)
                    {
                        if (2 == this.Text.Length)
                        {
                            strValue = strValueBuilder.ToString();
                        }

                        if (1 == this.Text.Length)
                        {
                            strValue = strValueBuilder.Insert(this.Text.Length, CharZero).ToString();
                        }
                        else if (this.Text.Length == 0)
                        {
                            strValue = ZeroTwo;
                        }
                    }
                    else if (3 == this.Text.Length)
                    {
                        strValue = strValueBuilder.ToString();
                    }
                    else if (2 == this.Text.Length)
                    {
                        strValue = strValueBuilder.Insert(this.Text.Length, CharZero).ToString();
                    }
                    else if (1 == this.Text.Length)
                    {
                        strValue = strValueBuilder.Insert(this.Text.Length - 1, ZeroTwo).ToString();
                    }
                    else
                    {
                        strValue = ZeroThree;
                    }
                }
            }
            else
            {
                strValue = this.mRun.Text;
            }

            // A caret at the end appends the digit. A caret inside the text overwrites one
            // character. Replace limits the swap to the single character at the caret.
            if (strValue.Length == this.mCaretIndex)
            {
                strValue = strValue.Insert(this.mCaretIndex, newChar.ToString());
            }
            else if (strValue.Length > this.mCaretIndex && (this.mCaretIndex != 0 || char.IsDigit(strValue, 0)))
            {
                StringBuilder strBuilder = new StringBuilder(strValue);
                strValue = strBuilder.Replace(strBuilder[this.mCaretIndex], newChar, this.mCaretIndex, 1).ToString();
            }
            else
            {
                strValue = newChar.ToString();
            }

            // The clamped string must still parse as an int. Non-digit text reaching here makes
            // int.Parse throw.
            strValue = this.CorrectReplacedDatePart(datePart, strValue);
            return int.Parse(strValue);
        }

        /// <summary>
        /// Corrects the replaced date part.
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <param name="replace">The replace.</param>
        /// <returns>A string.</returns>
        private string CorrectReplacedDatePart(DatePart datePart, string replace)
        {
            int valueTyped = int.Parse(replace);
            // Over-range values clamp to the maximum first. Zero then overrides to the minimum, so
            // the zero checks win. They still test the typed value, not the clamped one.
            if (this.IsWrongDayTyped(datePart, valueTyped) || this.IsWrongMonthTyped(datePart, valueTyped))
            {
                int correcting = this.CorrectDayMonthToMax(datePart);
                replace = correcting.ToString();
            }

            if (this.IsZeroYearTyped(datePart, valueTyped) ||
                this.IsZeroMonthTyped(datePart, valueTyped) ||
                this.IsZeroDayTyped(datePart, valueTyped))
            {
                replace = this.CorrectDayMonthToMin(datePart).ToString();
            }

            return replace;
        }

        /// <summary>
        /// Corrects the day month to max.
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <returns>An Int32.</returns>
        private int CorrectDayMonthToMax(DatePart datePart)
        {
            if (datePart == DatePart.Day)
            {
                return C_maxDayNumber;
            }
            else if (datePart == DatePart.Month)
            {
                return C_maxMonthNumber;
            }

            // Parts other than Day and Month never reach this, because only Day and Month trigger
            // the max clamp.
            return 1;
        }

        /// <summary>
        /// Corrects the day month to min.
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <returns>An Int32.</returns>
        private int CorrectDayMonthToMin(DatePart datePart)
        {
            if (datePart == DatePart.Day || datePart == DatePart.Month || datePart == DatePart.Year)
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Determines whether [is wrong month typed] [the specified date part].
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <param name="valueTyped">The value typed.</param>
        /// <returns><c>true</c> if [is wrong month typed] [the specified date part]; otherwise, <c>false</c>.</returns>
        private bool IsWrongMonthTyped(DatePart datePart, int valueTyped)
        {
            // The test is "not below 12", so 12 itself also goes through the clamp, which returns
            // 12 anyway.
            return (datePart == DatePart.Month) && !(valueTyped < C_maxMonthNumber);
        }

        /// <summary>
        /// Determines whether [is zero month typed] [the specified date part].
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <param name="valueTyped">The value typed.</param>
        /// <returns><c>true</c> if [is zero month typed] [the specified date part]; otherwise, <c>false</c>.</returns>
        private bool IsZeroMonthTyped(DatePart datePart, int valueTyped)
        {
            return (datePart == DatePart.Month) && valueTyped == 0;
        }

        /// <summary>
        /// Determines whether [is wrong day typed] [the specified date part].
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <param name="valueTyped">The value typed.</param>
        /// <returns><c>true</c> if [is wrong day typed] [the specified date part]; otherwise, <c>false</c>.</returns>
        private bool IsWrongDayTyped(DatePart datePart, int valueTyped)
        {
            // Days of 31 or more all become 31. The month length is not considered here.
            return (datePart == DatePart.Day) && !(valueTyped < C_maxDayNumber);
        }

        /// <summary>
        /// Determines whether [is zero day typed] [the specified date part].
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <param name="valueTyped">The value typed.</param>
        /// <returns><c>true</c> if [is zero day typed] [the specified date part]; otherwise, <c>false</c>.</returns>
        private bool IsZeroDayTyped(DatePart datePart, int valueTyped)
        {
            return (datePart == DatePart.Day) && valueTyped == 0;
        }

        /// <summary>
        /// Determines whether [is zero year typed] [the specified date part].
        /// </summary>
        /// <param name="datePart">The date part.</param>
        /// <param name="valueTyped">The value typed.</param>
        /// <returns><c>true</c> if [is zero year typed] [the specified date part]; otherwise, <c>false</c>.</returns>
        private bool IsZeroYearTyped(DatePart datePart, int valueTyped)
        {
            // Any year below 1, including negatives, becomes 1.
            return (datePart == DatePart.Year) && valueTyped < 1;
        }

        /// <summary>
        /// Sets the width.
        /// </summary>
        internal void SetWidth()
        {
            double widthTarget = 0.0;
            double widthStart = 0.0;
            TextPointer pointerStart = this.mRun.ContentStart;
            Rect posStart = pointerStart.GetCharacterRect(LogicalDirection.Forward);
            widthStart = posStart.X;

            TextPointer pointerTarget = this.mRun.ContentEnd;
            widthTarget = pointerTarget.GetCharacterRect(LogicalDirection.Forward).X;
            // Width is the X distance between run start and end. Layout that is not ready yields
            // NaN/Infinity. Then the previous width is kept, and nothing is appended.
            double widthResultValue = Math.Abs(widthTarget - widthStart);

            // increase stability
            if (double.IsNaN(widthResultValue) || double.IsInfinity(widthResultValue))
            {
                return;
            }

            this.mWidth = widthResultValue;

            // Non-ReadWrite parts are one indivisible unit. Their whole width is recorded as a
            // single "character".
            if (RunMode.ReadWrite != this.mRunMode)
            {
                this.mWidthChars.Add(this.mWidth);
            }
        }

        /// <summary>
        /// Sets the foreground.
        /// </summary>
        /// <param name="foreground">The foreground.</param>
        /// <param name="toolTip">The tool tip.</param>
        internal void SetForeground(Brush foreground, string toolTip)
        {
            this.mRun.Foreground = foreground;
            this.mRun.ToolTip = toolTip;
        }

        /// <summary>
        /// Sets the foreground.
        /// </summary>
        /// <param name="foreground">The foreground.</param>
        internal void SetForeground(Brush foreground)
        {
            this.mRun.Foreground = foreground;
        }

        /// <summary>
        /// Clears the foreground.
        /// </summary>
        internal void ClearForeground()
        {
            this.mRun.ClearValue(TextElement.ForegroundProperty);
            this.mRun.ToolTip = null;
        }

        /// <summary>
        /// Sets the blink foreground.
        /// </summary>
        /// <param name="firstColor">The first color.</param>
        /// <param name="secondColor">The second color.</param>
        /// <param name="duration">The duration.</param>
        internal void SetBlinkForeground(Color firstColor, Color secondColor, double duration)
        {
            // Only one blink runs at a time. A second request during a blink is ignored instead of
            // restarting it.
            if (this.m_bAnimationInProgress)
            {
                return;
            }

            SolidColorBrush brush = new SolidColorBrush();
            this.mRun.Foreground = brush;

            // The brush is registered by name in the DateTimeEdit's name scope when there is one,
            // so the storyboard can resolve "BlinkForeground". Otherwise the run itself acts as
            // scope. Completion must unregister in the same scope, or the next blink's
            // RegisterName fails on the duplicate name.
            DateTimeEdit parent = VisualUtils.FindAncestor(this.mRun.Parent as Visual, typeof(DateTimeEdit)) as DateTimeEdit;
            if (parent != null)
            {
                parent.RegisterName(NameAnimation, brush);
            }
            else
            {
                this.mRun.RegisterName(NameAnimation, brush);
            }

            ColorAnimation anim = new ColorAnimation();
            anim.From = firstColor;
            anim.To = secondColor;
            // Duration is scaled by 3, so a duration of 0.5 blinks for 1.5 seconds.
            anim.Duration = TimeSpan.FromSeconds(duration * BlinkDuration);
            anim.Completed += this.ColorAnimation_Completed;

            Storyboard.SetTargetName(anim, NameAnimation);
            Storyboard.SetTargetProperty(anim, new PropertyPath(SolidColorBrush.ColorProperty));

            Storyboard storyboard = new Storyboard();
            storyboard.Children.Add(anim);

            this.m_bAnimationInProgress = true;
            if (parent != null)
            {
                parent.BeginStoryboard(storyboard);
            }
            else
            {
                this.mRun.BeginStoryboard(storyboard);
            }

            this.mRun.ToolTip = null;
        }

        /// <summary>
        /// Colors the animation_ completed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void ColorAnimation_Completed(object sender, EventArgs e)
        {
            this.m_bAnimationInProgress = false;
            // Looks the ancestor up again, so the lookup must give the same result as at
            // registration; reparenting the run mid-blink would unregister from the wrong scope.
            DateTimeEdit parent = VisualUtils.FindAncestor(this.mRun.Parent as Visual, typeof(DateTimeEdit)) as DateTimeEdit;
            if (parent != null)
            {
                parent.UnregisterName(NameAnimation);
            }
            else
            {
                this.mRun.UnregisterName(NameAnimation);
            }
        }

        /// <summary>
        /// Gets the content.
        /// </summary>
        /// <returns>A Inline.</returns>
        internal Inline GetContent()
        {
            // Each call wraps the shared TextBlock in a new container. The TextBlock can only sit
            // in one container at a time.
            if (this.m_IsHoldMaxWidth)
            {
                return new InlineUIContainer(this.mTextBlock);
            }

            return this.mRun;
        }

        /// <summary>
        /// Sets the max width.
        /// </summary>
        /// <param name="dateTimeFormatInfo">The date time format info.</param>
        internal void SetMaxWidth(DateTimeFormatInfo dateTimeFormatInfo)
        {
            double maxValue = 0.0;

            if (RunMode.ReadWrite == this.mRunMode)
            {
                // Each digit 0–9 is measured by temporarily setting Text. The original text is
                // restored afterwards. The widest digit times the pattern length gives room for
                // any value, e.g. 7.2 × 2 = 14.4 for "dd".
                string strBack = this.Text;

                for (int i = 0; i < 10; i++)
                {
                    this.Text = i.ToString();
                    this.SetWidth();
                    maxValue = Math.Max(maxValue, this.mWidth);
                }

                this.Text = strBack;

                // A '%' fraction shows a single digit, so only one digit width is reserved.
                if (this.mDatePart == DatePart.Fraction && CharPercent == this.mPattern[0])
                {
                    this.mWidth = maxValue;
                }
                else
                {
                    this.mWidth = maxValue * this.mPattern.Length;
                }
            }
            else if ((RunMode.ScrollOnly == this.mRunMode) || (this.DatePart == DatePart.Day))
            {
                string[] arr = null;

                string strBack = this.Text;
                int countXI = 0;

                if (RunMode.ScrollOnly == this.mRunMode)
                {
                    if (DatePart.Month == this.DatePart)
                    {
                        countXI = C_maxMonthNumber;
                        if (3 == this.mPattern.Length)
                        {
                            arr = dateTimeFormatInfo.AbbreviatedMonthNames;
                        }
                        else
                        {
                            arr = dateTimeFormatInfo.MonthNames;
                        }
                    }
                    else if (DatePart.Hour == this.DatePart)
                    {
                        // Hour in ScrollOnly is the AM/PM designator pair, sized by the wider of
                        // the two.
                        countXI = 2;
                        arr = new string[] { dateTimeFormatInfo.AMDesignator, dateTimeFormatInfo.PMDesignator };
                    }
                }
                else
                {
                    countXI = 7;
                    if (3 == this.mPattern.Length)
                    {
                        arr = dateTimeFormatInfo.AbbreviatedDayNames;
                    }
                    else
                    {
                        arr = dateTimeFormatInfo.DayNames;
                    }
                }

                // Other ScrollOnly parts leave countXI at 0; their width becomes 0.
                for (int i = 0; i < countXI; i++)
                {
                    this.Text = arr[i];
                    this.SetWidth();
                    maxValue = Math.Max(maxValue, this.mWidth);
                }

                this.Text = strBack;
                this.mWidth = maxValue;
            }
            else
            {
                this.SetWidth();
            }

            // Assumes a TextBlock exists, which only the isHoldMaxWidth constructor creates.
            this.mTextBlock.Width = this.mWidth;
        }

        /// <summary>
        /// Gets the width.
        /// </summary>
        /// <returns>A double.</returns>
        internal double GetWidth()
        {
            double resultWidth = this.mWidth;

            // Adds the container's own measured extent on top of the stored text width.
            if (this.mUIContainer != null)
            {
                TextPointer pointerStart = this.mUIContainer.ContentStart;
                Rect posStart = pointerStart.GetCharacterRect(LogicalDirection.Forward);
                double widthStart = posStart.X;

                TextPointer pointerTarget = this.mUIContainer.ContentEnd;
                double widthTarget = pointerTarget.GetCharacterRect(LogicalDirection.Forward).X;
                resultWidth += Math.Abs(widthTarget - widthStart);
            }

            return resultWidth;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Called when [beyond border to home].
        /// </summary>
        protected virtual void OnBeyondBorderToHome()
        {
            if (this.Beyond != null)
            {
                this.Beyond(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Called when [beyond border to end].
        /// </summary>
        protected virtual void OnBeyondBorderToEnd()
        {
            if (this.Beyond2 != null)
            {
                this.Beyond2(this, EventArgs.Empty);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Calculate Width Chars.
        /// </summary>
        private void CalculateWidthChars()
        {
            // Measures only when the cache is empty; ReSetWidth clears it whenever Text changes.
            if (this.mWidthChars.Count == 0)
            {
                if (RunMode.ReadWrite == this.mRunMode)
                {
                    double resultWidthOrig = 0.0;
                    int i = this.Text.Length;
                    double widthPrev = 0.0;
                    TextPointer pointerStart = this.mRun.ContentStart;
                    Rect posStart = pointerStart.GetCharacterRect(LogicalDirection.Forward);
                    widthPrev = posStart.X;

                    for (int j = 1; j <= i; j++)
                    {
                        // Each character's width is the X step between consecutive positions. One
                        // bad reading discards the whole list, so a retry later starts clean.
                        resultWidthOrig = pointerStart.GetPositionAtOffset(j, LogicalDirection.Forward)
                                                      .GetCharacterRect(LogicalDirection.Forward).X;
                        double widthResult = Math.Abs(resultWidthOrig - widthPrev);

                        // increase stability
                        if (double.IsNaN(widthResult) || double.IsInfinity(widthResult))
                        {
                            this.mWidthChars.Clear();
                            return;
                        }

                        this.mWidthChars.Add(widthResult);

                        widthPrev = resultWidthOrig;
                    }

                    return;
                }

                this.mWidthChars.Add(this.mWidth);
            }
        }

        /// <summary>
        /// Resets the width.
        /// </summary>
        internal void ReSetWidth()
        {
            // Text changed, so cached per-character widths are stale. When the width is held at
            // its maximum, the fixed width is kept and not re-measured.
            if (this.mWidthChars.Count != 0)
            {
                this.mWidthChars.Clear();
            }

            if (!this.m_IsHoldMaxWidth)
            {
                this.SetWidth();
            }
        }

        /// <summary>
        /// Sets the text alignment.
        /// </summary>
        private void SetTextAlignment()
        {
            if (this.m_IsHoldMaxWidth)
            {
                // Parts longer than two characters, except Year and Fraction, are names and are
                // centred. Numbers are right-aligned so digits stay put as values change.
                if ((2 < this.mPattern.Length) && (DatePart.Year != this.mDatePart)
                    && (DatePart.Fraction != this.mDatePart))
                {
                    this.mTextBlock.TextAlignment = TextAlignment.Center;
                }
                else
                {
                    this.mTextBlock.TextAlignment = TextAlignment.Right;
                }
            }
        }
        #endregion
    }
} // namespace Syncfusion.Windows.Shared
