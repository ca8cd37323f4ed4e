/*
 * Holds a scroll range and a position kept inside it. Setting Minimum, Maximum or LargeChange goes
 * through SetRange, which normalises the range, raises PropertyChanged and then re-clamps Value.
 * ValueChanged fires only when the clamped position differs from the stored one.
 */
using System;

namespace Syncfusion.UI.Xaml.Grid.ScrollAxis
{
    /// <summary>
    /// The model of a scroll bar: Value runs from Minimum to Maximum - LargeChange, where
    /// LargeChange is the size of the view.
    /// </summary>
    public class ScrollInfo
    {
        private double value;
        private double minimum;
        private double maximum;
        private double largeChange;

        public event EventHandler ValueChanged;

        /// <summary>
        /// Raised when Minimum, Maximum or LargeChange changed.
        /// </summary>
        public event EventHandler PropertyChanged;

        public double Minimum
        {
            get { return minimum; }
            set { SetRange(value, maximum, largeChange); }
        }

        public double Maximum
        {
            get { return maximum; }
            set { SetRange(minimum, value, largeChange); }
        }

        public double LargeChange
        {
            get { return largeChange; }
            set { SetRange(minimum, maximum, value); }
        }

        public double SmallChange { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// The scroll position; values outside the range are brought back into it.
        /// </summary>
        public double Value
        {
            get
            {
                return value;
            }

            set
            {
                double clamped = Clamp(value);
                // A set that clamps to the current position raises no event, e.g. setting 400
                // while already at the end position of 300.
                if (clamped != this.value)
                {
                    this.value = clamped;
                    var handler = ValueChanged;
                    if (handler != null)
                    {
                        handler(this, EventArgs.Empty);
                    }
                }
            }
        }

        public ScrollInfo()
        {
            SmallChange = 1;
            Enabled = true;
        }

        private void SetRange(double newMinimum, double newMaximum, double newLargeChange)
        {
            minimum = newMinimum;
            maximum = Math.Max(newMinimum, newMaximum);
            largeChange = Math.Max(0, newLargeChange);
            // PropertyChanged runs before Value is re-clamped, so its handlers may still see a
            // position outside the new range.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }

            // Assigning through the property re-clamps: with range 0 to 500 and LargeChange 200, a
            // Value of 450 drops to 300 and raises ValueChanged.
            Value = value;
        }

        private double Clamp(double proposed)
        {
            // When LargeChange exceeds the range, the end falls back to Minimum: Minimum 0,
            // Maximum 100 and LargeChange 200 give 0, so Value stays 0.
            double last = Math.Max(minimum, maximum - largeChange);
            return proposed < minimum ? minimum : proposed > last ? last : proposed;
        }
    }
}
