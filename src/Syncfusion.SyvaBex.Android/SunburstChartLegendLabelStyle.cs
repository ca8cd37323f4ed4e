/*
 * Holds the color, text size, margin and typeface for legend text. A change to any of them can
 * make the chart's legend layout rebuild its items from the chart's legend items. TextSize and
 * Margin trigger the rebuild only when the value differs. The Color and Typeface setters trigger
 * it on every assignment.
 */
using Android.Graphics;
namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// Initializes the legend label style
    /// </summary>
    /// <see cref="SunburstChartLegend" />
    public class SunburstChartLegendLabelStyle
    {
        #region Fields

        private Color color = Color.Black;

        private float textSize = 11f;

        private Thickness margin = new Thickness(2, 10, 2, 10);

        private Typeface typeface = Typeface.Create(Typeface.Default, TypefaceStyle.Normal);

        #endregion

        #region Ctor

        /// <summary>
        /// The chart may be null; changes are then only stored, because OnPropertyChanged checks
        /// for it.
        /// </summary>
        public SunburstChartLegendLabelStyle(SyvaBex chart)
        {
            this.Chart = chart;
        }

        #endregion

        #region Internal Properties

        internal SyvaBex Chart { get; set; }
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the color of the text.
        /// </summary>
        public Color Color
        {
            get
            {
                return this.color;
            }

            set
            {
                if (this.color != value)
                {
                    this.color = value;
                }
                // This call sits outside the if, so assigning the same color still rebuilds the
                // legend items.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the size of the text.
        /// </summary>
        public float TextSize
        {
            get
            {
                return this.textSize;
            }

            set
            {
                // Equals compares the floats exactly, so any differing size, however small,
                // rebuilds the legend.
                if (!value.Equals(this.textSize))
                {
                    this.textSize = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the margin for legend
        /// </summary>
        public Thickness Margin
        {
            get
            {
                return this.margin;
            }

            set
            {
                if (!value.Equals(this.margin))
                {
                    this.margin = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Specifies the Typeface for legend text.
        /// </summary>
        public Typeface Typeface
        {
            get
            {
                return this.typeface;
            }

            set
            {
                // There is no equality check here, so reassigning the same typeface also rebuilds
                // the legend.
                this.typeface = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Overriden Methods
        private void OnPropertyChanged()
        {
            // The rebuild runs only when the chart is set and its legend layout exists. Otherwise
            // the new value is just kept in the field.
            if (Chart != null && Chart.Legend.LegendLayout != null)
            {
                Chart.Legend.LegendLayout.AddLegendItem(Chart.LegendItems);
            }
        }
        #endregion
    }
}
