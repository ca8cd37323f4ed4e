namespace Syncfusion.SyvaBex.Android
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using global::Android.Views;
    using global::Android.Animation;

    using Res = global::Android;
    
    /// <summary>
    /// Used to enable the drilldown feature.
    /// </summary>
    public class DrilldownSettings
    {
        #region Fields

        /// <summary>
        /// Declare the private <b>enable</b> boolean property to decide whether to enable or disable the drill down operation.
        /// </summary>
        private bool enable = false;
        
        /// <summary>
        /// Declare the private SyvaBex type property <b>SunburstChart</b> to refer the base chart instance.
        /// </summary>
        private SyvaBex sunburstChart;

        /// <summary>
        /// Declare the private ToolbarAlignment type property <b>toolbarHorizontalAlignment</b> to refer the ToolBar horizontal alignment.
        /// </summary>
        private ToolbarAlignment toolbarHorizontalAlignment = ToolbarAlignment.End;

        /// <summary>
        /// Declare the private ToolbarAlignment type property <b>toolbarVerticalAlignment</b> to refer the ToolBar vertical alignment.
        /// </summary>
        private ToolbarAlignment toolbarVerticalAlignment;

        /// <summary>
        /// Declare the private double type property <b>OffsetX</b> to refer the position of the ToolBar along X-axis.
        /// </summary>
        private double offsetX = 0.97;

        /// <summary>
        /// Declare the private double type property <b>OffsetY</b> to refer the position of the ToolBar along Y-axis.
        /// </summary>
        private double offsetY;

        /// <summary>
        /// Declare the private GestureDetector type property <b>detector</b> to refer the GestureListener instance.
        /// </summary>
        private GestureDetector detector;

        /// <summary>
        /// Declare the private GestureListener type property <b>listener</b> to refer the GestureListener class.
        /// </summary>
        private GestureListener listener;

        /// <summary>
        /// Declare the private float type property <b>zoomAnimationDuration</b> to refer the duration of the animation applied while zooming and zooming back.
        /// </summary>
        /// <value>
        /// It will accept time as float.</value>
        private float zoomAnimationDuration = 500f;

        /// <summary>
        /// Declare the private bool type property <b>isDoubleTapActivated</b> to refer the whether to double tap the chart or not.
        /// </summary>
        private bool isDoubleTapActivated;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Drill down settings class.
        /// </summary>
        public DrilldownSettings()
        {
            // One entry is pushed onto each of these stacks per drill-down, and zoom back pops
            // them together, so the stacks are expected to keep the same depth.
            this.PreviousSize = new Stack<double>();
            this.PreviousLevel = new Stack<int>();
            this.PreviousContext = new Stack<object>();
            this.PreviousSliceIndex = new Stack<int>();
            this.PreviousLevelsCount = new Stack<int>();
            this.SelectedSegments = new Stack<Syncfusion.SyvaBex.Android.SunburstSegment>();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value that determines the alignment of the toolbar along the x axis.
        /// </summary>
        /// <value>
        /// <see cref="Syncfusion.SyvaBex.Android.ToolbarAlignment"/> to refer the alignment of the toolbar along the x axis. By default "End".
        /// </value>
        public ToolbarAlignment ToolbarHorizontalAlignment
        {
            get
            {
                return this.toolbarHorizontalAlignment;
            }

            set
            {
                if (this.toolbarHorizontalAlignment != value)
                {
                    this.toolbarHorizontalAlignment = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that determines the alignment of the toolbar along the y axis.
        /// </summary>
        /// <value>
        /// <see cref="Syncfusion.SyvaBex.Android.ToolbarAlignment"/> to refer the alignment of the toolbar along the y axis.
        /// </value>
        public ToolbarAlignment ToolbarVerticalAlignment
        {
            get
            {
                return this.toolbarVerticalAlignment;
            }

            set
            {
                if (this.ToolbarVerticalAlignment != value)
                {
                    this.toolbarVerticalAlignment = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that determines the offset value of the toolbar position along the x axis.
        /// </summary>
        /// <value>
        /// double to refer the position of the toolbar along the X axis.
        /// </value>
        public double OffsetX
        {
            get
            {
                return this.offsetX;
            }

            set
            {
                if (this.offsetX != value)
                {
                    this.offsetX = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that determines the offset value of the toolbar position along the y axis.
        /// </summary>
        /// <value>
        /// double to refer the position of the toolbar along the y axis.
        /// </value>
        public double OffsetY
        {
            get
            {
                return this.offsetY;
            }

            set
            {
                if (this.offsetY != value)
                {
                    this.offsetY = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value which determines whether to enable or disable the Drill down operation.
        /// </summary>
        /// <value>
        /// bool to refer the enablement of Drill down operation.
        /// </value>
        public bool Enable
        {
            get
            {
                return this.enable;
            }

            set
            {
                // The animator is created lazily the first time drill-down is enabled.
                // SunburstChart must already be assigned when Enable is set to true.
                if (this.SunburstChart.ZoomAnimator == null && value)
                {
                    this.SunburstChart.ZoomAnimator = new SunburstAnimator(this.SunburstChart);
                }

                if (this.enable != value)
                {
                    this.enable = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that refer the running and base instance of SyvaBex.
        /// </summary>
        internal SyvaBex SunburstChart
        {
            get
            {
                return this.sunburstChart;
            }

            set
            {
                if (this.sunburstChart != value)
                {
                    this.sunburstChart = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets a value that refer the previous context value for backward navigation while drilling down.
        /// </summary>
        internal Stack<object> PreviousContext
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that refer the previous zooming slice value for backward navigation while drilling down.
        /// </summary>
        internal Stack<int> PreviousSliceIndex
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that refer the previous levels count value for backward navigation while drilling down.
        /// </summary>
        internal Stack<int> PreviousLevelsCount
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that refer the previous zooming level value for backward navigation while drilling down. 
        /// </summary>
        internal Stack<int> PreviousLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that refer the previous segment value for backward navigation while drilling down.
        /// </summary>
        internal Stack<SunburstSegment> SelectedSegments
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value that represents the size of the previous zooming segment.
        /// </summary>
        internal Stack<double> PreviousSize
        {
            get;
            set;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Touch down motion event handler
        /// </summary>
        /// <param name="motionevent">
        /// Represents the Motion event
        /// </param>
        internal void OnTouch(MotionEvent motionevent)
        {
            // The detector is rebuilt if it was never created or its Java peer has been released
            // (Handle is zero), for example after Dispose.
            if (this.detector == null || this.detector.Handle == System.IntPtr.Zero)
            {
                this.Initialize();
            }

            this.detector.OnTouchEvent(motionevent);
            // The double tap only raises a flag. The drill-down itself runs on the following Up
            // event, using the release position.
            if (motionevent.Action == MotionEventActions.Up && isDoubleTapActivated)
            {
                this.OnDoubleTap((int)motionevent.GetX(), (int)motionevent.GetY());
                this.isDoubleTapActivated = false;
            }
        }

        /// <summary>
        /// Public method to dispose the drilldown settings properties 
        /// </summary>
        internal void Dispose()
        {
            this.Dispose(true);
        }

        #endregion

        #region Private Method

        /// <summary>
        /// Initialize the drill down default properties.
        /// </summary>
        private void Initialize()
        {
            this.listener = new GestureListener(this);
            this.detector = new GestureDetector(this.SunburstChart.Context, this.listener);
        }

        /// <summary>
        /// Method to dispose the drilldown settings properties.
        /// </summary>
        /// <param name="disposing">
        /// Boolean value to determine whether to dispose the drilldown settings or not.
        /// </param>
        private void Dispose(bool disposing)
        {
            // Releases the native gesture objects and drops the chart reference. The detector is
            // re-created on the next touch if needed.
            if (disposing)
            {
                if (this.listener != null)
                {
                    this.listener.Dispose();
                    this.listener = null;
                }

                if (this.detector != null)
                {
                    this.detector.Dispose();
                    this.detector = null;
                }

                if (this.SunburstChart != null)
                {
                    this.SunburstChart = null;
                }
            }
        }

        /// <summary>
        /// Method to handle the double tap operation for drilling down the chart series.
        /// </summary>
        /// <param name="pointX">
        /// Represent the x point of the tap location.
        /// </param>
        /// <param name="pointY">
        /// Represent the y point of the tap location.
        /// </param>
        private void OnDoubleTap(int pointX, int pointY)
        {
            SunburstSegment tappedSegment = null;

            // Find the double tapped segment.
            foreach (SunburstSegment segment in this.SunburstChart.Segments)
            {
                // Check the boundary of segment to find the tapped segment.
                if (segment.SegmentRegion.Contains(pointX, pointY))
                {
                    tappedSegment = segment;
                    // Only the first segment whose drawn region contains the point is used.
                    break;
                }
            }

            // If there is no segment at the tapped point, return.
            if (tappedSegment == null)
            {
                return;
            }

            //// Skip the same level drilldown and zooming.
            if (this.SunburstChart.IsZoomed && 
                tappedSegment.CurrentLevel == this.SunburstChart.ZoomingLevel)
            {
                // Double-tapping a segment on the level that is already zoomed does nothing, so
                // repeated taps do not stack identical entries.
                return;
            }

            // Pushed before any chart state changes; zoom back pops this to find the segment to
            // return to.
            this.SelectedSegments.Push(tappedSegment);

            // Update the drill down segment so that it will be drilled down once the animation is completed.
            this.SunburstChart.DrillDownSegment = tappedSegment;

            // Enable the is zooming so that once the segment is double clicked it will be zoomed and drilled down.
            if (!this.SunburstChart.IsZoomed)
            {
                // Recorded only on the first drill-down from the unzoomed chart, so reset can
                // return to the original size however deep the navigation went.
                this.SunburstChart.FirstTappedSegment = tappedSegment;
                // Store the previous size so that we can set it while performing zooming back during backward navigation.
                this.SunburstChart.PreviousSize = this.SunburstChart.Size;
            }

            // Both flags are read by the animator and the toolbar after the animation completes.
            this.SunburstChart.IsZoomed = this.SunburstChart.IsDoubleClicked = true;
            
            // Call the animation.
            this.SunburstChart.ZoomAnimator.Animate(this.zoomAnimationDuration);

            // Store the zooming details in zooming stack so that we can rool back to the previous zoomed level  during backward navigation.
            this.PreviousSize.Push(this.SunburstChart.Size);
            // The current level, slice, level count and source are pushed before they are
            // overwritten below, so zoom back can restore them. After a reset the level and level
            // count are -1, and zoom back tests for that -1 to detect a return to the unzoomed
            // chart.
            this.PreviousLevel.Push(this.SunburstChart.ZoomingLevel);
            this.PreviousSliceIndex.Push(this.SunburstChart.ZoomingSlice);
            this.PreviousLevelsCount.Push(this.SunburstChart.EnumerateLevels);
            this.PreviousContext.Push(this.SunburstChart.InternalDataSource);

            if (this.SunburstChart.Legend != null)
            {
                this.SunburstChart.Legend.Update = true;
            }

            // Store the zooming level and slice index in global property so that we can retrieve it once the animation is completed.
            this.SunburstChart.ZoomingLevel = tappedSegment.CurrentLevel;
            // EnumerateLevels is the number of levels left below the tapped segment. For example,
            // with 4 levels and a tap on level 1 it becomes 3.
            this.SunburstChart.ZoomingSlice = tappedSegment.SliceIndex;

            // Calculate the number of levels available for drilling down.
            this.SunburstChart.EnumerateLevels = this.SunburstChart.Levels.Count - tappedSegment.CurrentLevel;

            // Change the source for drilling down so that while drilling down, we can alone able to see the levels which are available to drill down not the entire levels.  
            this.SunburstChart.InternalDataSource = tappedSegment.Item.Values;
        }

        #endregion

        /// <summary>
        /// Declare a private class <b>GestureListener</b> to handle the double tap in chart.
        /// </summary>
        private class GestureListener : GestureDetector.SimpleOnGestureListener
        {
            /// <summary>
            /// Declare a private Drilldown setting property <b>Drilldown</b> to refer the base Drilldown setting.
            /// </summary>
            private readonly DrilldownSettings drilldownSettings;

            /// <summary>
            /// Initializes a new instance of the <see cref="GestureListener" /> class.
            /// </summary>
            /// <param name="drilldown">
            /// Creates instance for drilldownsettings class.
            /// </param>
            internal GestureListener(DrilldownSettings drilldown)
            {
                this.drilldownSettings = drilldown;
            }

            /// <summary>
            /// Ondoubletap event handler
            /// </summary>
            /// <param name="e">
            /// Set the instance of motion event.
            /// </param>
            /// <returns>
            /// Returns the bool value.
            /// </returns>
            public override bool OnDoubleTap(MotionEvent e)
            {
                // Only sets the flag. DrilldownSettings.OnTouch acts on it when the finger is
                // lifted.
                this.drilldownSettings.isDoubleTapActivated = true;
                return true;
            }
        }
    }
}
