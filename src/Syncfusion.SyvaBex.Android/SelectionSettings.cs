namespace Syncfusion.SyvaBex.Android
{
    using global::Android.Graphics;

    /// <summary>
    /// An object which determines the selection behavior of the Sunburst chart segment.
    /// </summary>
    public class SelectionSettings
    {
        #region Fields

        /// <summary>
        /// Declare the private boolean property <b>enableSelection</b> to enable the selection feature.
        /// </summary>
        private bool enableSelection = false;

        /// <summary>
        /// Declare the private enum property <b>selectionType</b> to change the selection type.
        /// </summary>
        private SelectionType selectionType;

        /// <summary>
        /// Declare the Color property <b>selectionBrush</b> to change the color of the selected segment.
        /// </summary>
        private Color selectionBrush = Color.ParseColor("#555555");

        /// <summary>
        /// Declare the Color property <b>selectionStrokeBrush</b> to change the stroke brush of the selected segment.
        /// </summary>
        private Color selectionStrokeBrush = Color.ParseColor("#555555");
        
        /// <summary>
        /// Declare the private enum property <b>selectionDisplayMode</b> to change the display mode of the selected segment.
        /// </summary>
        private SelectionDisplayMode selectionDisplayMode = SelectionDisplayMode.HighlightByOpacity;

        /// <summary>
        /// Declare the private double property <b>opacity</b> to change the opacity of the selected segment.
        /// </summary>
        private double opacity = 0.25;

        /// <summary>
        /// Declare the private double property <b>selectionStrokeWidth</b> property to change the stroke width of the selected segment.
        /// </summary>
        private double selectionStrokeWidth = 2;

        /// <summary>
        /// The segment highlighted last, kept so the next selection can restore it. It is null when
        /// nothing is selected.
        /// </summary>
        private SunburstSegment PreviousSelectedSegment;

        #endregion
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SelectionSettings" /> class.
        /// </summary>
        public SelectionSettings()
        {
        }

        #endregion

        #region Interface

        #region Properties

        /// <summary>
        /// Gets or sets a boolean value indicating whether the segment to be selected when clicking it. The default value is false.
        /// </summary>
        public bool EnableSelection
        {
            get
            {
                return this.enableSelection;
            }

            set
            {
                if (this.enableSelection != value)
                {
                    this.enableSelection = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a <see cref="SelectionType" /> enumeration value indicating whether to select a single segment or multiple segments.
        /// </summary>
        public SelectionType SelectionType
        {
            get
            {
                return this.selectionType;
            }

            set
            {
                if (this.selectionType != value)
                {
                    this.selectionType = value;
                    // A new selection type starts with nothing selected, so the segment
                    // highlighted under the old type is restored first.
                    this.OnSegmentChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that determines the fill color of the selected segment.
        /// </summary>
        public Color SelectionBrush
        {
            get
            {
                return this.selectionBrush;
            }

            set
            {
                if (this.selectionBrush != value)
                {
                    this.selectionBrush = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that determines the stroke color of the selected segment.
        /// </summary>
        public Color SelectionStrokeBrush
        {
            get
            {
                return this.selectionStrokeBrush;
            }

            set
            {
                if (this.selectionStrokeBrush != value)
                {
                    this.selectionStrokeBrush = value;
                }
            }
        }
        
        /// <summary>
        /// Gets or sets a <see cref="Syncfusion.SyvaBex.Android.SelectionDisplayMode" /> enumeration value indicating the selection display mode. The default value is HighlightByOpacity.
        /// </summary>
        public SelectionDisplayMode SelectionDisplayMode
        {
            get
            {
                return this.selectionDisplayMode;
            }

            set
            {
                if (this.selectionDisplayMode != value)
                {
                    this.selectionDisplayMode = value;
                    // The old highlight was drawn in the previous display mode, so it is cleared
                    // rather than left drawn in a style that no longer applies.
                    this.OnSegmentChanged();                   
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating to change the opacity of the selected segment.
        /// </summary>
        /// <value>
        /// Specifies the opacity value of the selected segment. Default opacity value is 0.25.
        /// </value>
        public double Opacity
        {
            get
            {
                return this.opacity;
            }

            set
            {
                if (this.opacity != value)
                {
                    this.opacity = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value to change the stroke width of the selected segment. By default 2.
        /// </summary>
        public double SelectionStrokeWidth
        {
            get
            {
                return this.selectionStrokeWidth;
            }

            set
            {
                if (this.selectionStrokeWidth != value)
                {
                    this.selectionStrokeWidth = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that determines the selected segment.
        /// </summary>
        /// <value>
        /// The value that represents the selected segments.
        /// </value>
        internal SunburstSegment SelectedSegment { get; set; }

        /// <summary>
        /// Gets or sets a value that determines the selected legend item.
        /// </summary>
        /// <value>
        /// The value that represents the selected legend item.
        /// </value>
        internal SunburstLegendItem LegendItem { get; set; }

        /// <summary>
        /// Gets or sets a value that represents the owning chart.
        /// </summary>
        internal SyvaBex Chart { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// This method will be triggered at OnTouchUp event. And based on the <b>text</b> of the touched legend item, 
        /// the matching segment will be found and selected.
        /// </summary>
        /// <param name="text">
        /// Represent the text of the legend item.
        /// </param>
        internal void OnTouchLegendUp(string text)
        {
            // To find the segment and legend item that match the clicked text.
            foreach (var segment in this.Chart.Segments)
            {
                // Legend text is compared with the string form of each segment's category. The
                // break means the first matching segment wins.
                if (text == segment.Category.ToString())
                {                    
                    this.SelectedSegment = segment;
                    break;
                }
            }

            // This loop has no break, so if several legend items share the same label, the last
            // one is kept.
            foreach (var item in this.Chart.LegendItems)
            {
                if (item.Label == text)
                {
                    this.LegendItem = item;
                }
            }

            // If no segment matched the text, SelectedSegment keeps its earlier value, and that
            // value is what gets passed on here.
            this.OnSelectedLegendChanged(this.SelectedSegment);
        }

        /// <summary>
        /// Clears the current highlight: the previous segment is marked reselectable, redrawn and
        /// forgotten, then the legend is refreshed. Nothing happens when no segment is selected.
        /// </summary>
        private void OnSegmentChanged()
        {
            if (this.PreviousSelectedSegment != null)
            {
                this.PreviousSelectedSegment.ReselectableSegment = true;
                this.PreviousSelectedSegment.SelectionChanged();
                this.PreviousSelectedSegment = null;
                this.Chart.Legend.OnPropertyChanged();
            }            
        }

        /// <summary>
        /// Toggle logic for legend taps. Tapping the selected entry again deselects it; tapping a
        /// different entry moves the selection to it.
        /// </summary>
        private void OnSelectedLegendChanged(SunburstSegment segment)
        {
            if (segment != null)
            {
                // The segment needs this back reference before OnLegendClicked runs.
                segment.SelectionBehavior = this;
                
                if (this.PreviousSelectedSegment != null)
                {
                    this.PreviousSelectedSegment.ReselectableSegment = true;
                    this.PreviousSelectedSegment.OnLegendClicked();
                    // When the same segment is tapped twice, it has just been restored above, so
                    // clearing the reference and returning leaves it unselected.
                    if (segment == this.PreviousSelectedSegment)
                    {
                        this.PreviousSelectedSegment = null;
                        return;
                    }
                }
                
                // The segment is marked not reselectable before the call, so it draws in its
                // selected state.
                segment.ReselectableSegment = false;
                segment.OnLegendClicked();
                this.PreviousSelectedSegment = segment;
                
            }
        }

        /// <summary>
        /// The same toggle rules as legend selection, but each segment is notified through
        /// SelectionChanged.
        /// </summary>
        internal void OnSelectedSegmentChanged(SunburstSegment segment)
        {
            if (segment != null)
            {
                segment.SelectionBehavior = this;
                
                if (this.PreviousSelectedSegment != null)
                {
                    this.PreviousSelectedSegment.ReselectableSegment = true;
                    this.PreviousSelectedSegment.SelectionChanged();
                    if (segment == this.PreviousSelectedSegment)
                    {
                        this.PreviousSelectedSegment = null;
                        return;
                    }
                }
                
                segment.ReselectableSegment = false;
                segment.SelectionChanged();
                this.PreviousSelectedSegment = segment;
            }
        }

        #endregion

        #endregion
    }
}
