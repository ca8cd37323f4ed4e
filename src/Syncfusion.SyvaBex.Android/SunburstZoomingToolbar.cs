namespace Syncfusion.SyvaBex.Android
{
    using System;
    using System.Collections;
    using System.Linq;

    using global::Android.Content;
    using global::Android.Graphics;
    using global::Android.Views;
    using global::Android.Widget;

    using Res = global::Android;
    
    /// <summary>
    /// Represent the Zooming Toolbar that is used to zoom back and reset the ZoomSegments.
    /// </summary>
    internal class SunburstZoomingToolbar : LinearLayout
    {
        #region Global variables

        /// <summary>
        /// Represent the spacing that is added between the segments.
        /// </summary>
        private const int Space = 5;

        /// <summary>
        /// Represent the Vertical and Horizontal Margin for the toolbar.
        /// </summary>
        private const int Margin = 5;

        /// <summary>
        /// Represent the SyvaBex to which the toolbar belongs to.
        /// </summary>
        private SyvaBex chart;

        /// <summary>
        /// Represent the current root view of ZoomingToolbar.
        /// </summary>
        private View toolBarView;

        /// <summary>
        /// Represent the iamge view of zoomBack.
        /// </summary>
        private ImageView zoomBackIconView;

        /// <summary>
        /// Represent the image view of reset.
        /// </summary>
        private ImageView resetIconView;

        /// <summary>
        /// Represent the rectangle bound of the zoomBack Icon.
        /// </summary>
        private Rect zoomBackIconBounds;

        /// <summary>
        /// Represent the rectangle bound of the reset Icon.
        /// </summary>
        private Rect resetIconBounds;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SunburstZoomingToolbar" /> class.
        /// </summary>
        /// <param name="context">
        /// Context that is used to create the views.
        /// </param>
        /// <param name="sunburstChart">
        /// Current sunburstChart instance that is used to create the toolbar.
        /// </param>
        internal SunburstZoomingToolbar(Context context, SyvaBex sunburstChart) : base(context)
        {
            this.chart = sunburstChart;
            var InflaterView = (LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService);

            if (InflaterView != null)
            {
                this.toolBarView = InflaterView.Inflate(Resource.Layout.ZoomingToolbar, this, true);
            }

            if (this.toolBarView != null)
            {
                // The inflated root view is given Id 1.
                this.toolBarView.Id = 1;
                // The icon images are not loaded in designer mode.
                if (sunburstChart.IsDesigner == false)
                {
                    this.zoomBackIconView = this.toolBarView.FindViewById<ImageView>(Resource.Id.zoomBackView);
                    if (this.zoomBackIconView != null)
                    {
                        this.zoomBackIconView.SetImageResource(Resource.Drawable.ZoomBack);
                    }

                    this.resetIconView = this.toolBarView.FindViewById<ImageView>(Resource.Id.resetView);
                    if (this.resetIconView != null)
                    {
                        this.resetIconView.SetImageResource(Resource.Drawable.Reset);
                    }
                }
            }

            this.resetIconBounds = new Rect();
            this.zoomBackIconBounds = new Rect();
        }

        #endregion
        #region Internal Methods

        /// <summary>
        /// Handles the touch on the zoomBack and reset icons of the toolbar.
        /// </summary>
        /// <param name="e">
        ///  Motion Event.
        /// </param>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e != null)
            {
                int x = (int)e.GetX();
                int y = (int)e.GetY();

                // Icon bounds are recalculated on every touch because the toolbar may have been
                // moved since the last measure.
                this.CalculateIconBounds();

                // Check if zoomBack icon is clicked.
                if (this.zoomBackIconBounds.Contains(x, y))
                {
                    this.PerformZoomBack();
                }

                // Check if reset icon is clicked. 
                if (this.resetIconBounds.Contains(x, y))
                {
                    this.PerformReset();
                }
            }

            // Each delivered event, including the first down, is checked against both icons.
            // Returning false means the view does not receive the rest of the gesture.
            return false;
        }

        /// <summary>
        /// Destroys internal objects.
        /// </summary>
        /// <param name="disposing">
        /// Indicate whether dispose is enabled or not.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (this.toolBarView != null && this.toolBarView.Handle != System.IntPtr.Zero)
            {
                this.toolBarView = null;
            }

            if (this.zoomBackIconView != null && this.zoomBackIconView.Handle != System.IntPtr.Zero)
            {
                this.zoomBackIconView = null;
            }

            if (this.resetIconView != null && this.resetIconView.Handle != System.IntPtr.Zero)
            {
                this.resetIconView = null;
            }

            if (this.chart != null)
            {
                this.chart = null;
            }

            // Call the parent class implementation
            base.Dispose(disposing);
        }

        /// <summary>
        /// Represents the how this container to be viewed.
        /// </summary>
        /// <returns>
        /// Returns the view of the current element.
        /// </returns>
        internal View GetView()
        {
            return this.toolBarView;
        }

        /// <summary>
        /// Overall size of the chart.
        /// </summary>
        /// <param name="rectangleF">
        /// RectangleF that used to measure the width and height of the chart.
        /// </param>
        internal void Measure(System.Drawing.RectangleF rectangleF)
        {
            ////Width and Height
            this.toolBarView.Measure((int)rectangleF.Width, (int)rectangleF.Height);
            // The toolbar position is a fraction of the chart area. For example, with Left 0,
            // Right 400 and OffsetX 0.97, left is 388; End alignment then subtracts the width, so
            // the toolbar's right edge sits at 388.
            int width = this.toolBarView.MeasuredWidth;
            int height = this.toolBarView.MeasuredHeight;

            // Toolbar location is based on the drilldown offsets.
            double left = rectangleF.Left +
                          ((rectangleF.Right - rectangleF.Left) * this.chart.DrilldownSettings.OffsetX);
            double top = rectangleF.Top +
                         ((rectangleF.Bottom - rectangleF.Top) * this.chart.DrilldownSettings.OffsetY);

            ////Location
            this.SetToolbarLocation(left, top, width, height);
        }

        /// <summary>
        /// Calculate the bounds of the zoomBack and Reset icons.
        /// </summary>
        internal void CalculateIconBounds()
        {
            // This assumes the first child is a LinearLayout holding the zoom-back image first and
            // the reset image second. Any other layout leaves these views null.
            var view = this.GetChildAt(0);

            var zoomBackView = ((view as LinearLayout)?.GetChildAt(0)) as ImageView;
            var resetIconView = ((view as LinearLayout)?.GetChildAt(1)) as ImageView;

            zoomBackView.Measure(this.chart.ZoomingToolbar.Width, this.chart.ZoomingToolbar.Height);
            resetIconView.Measure(this.chart.ZoomingToolbar.Width, this.chart.ZoomingToolbar.Height);

            // To trim the spacing between the image and text.
            var zoomBackHeight = zoomBackView.MeasuredHeight;
            var zoomBackWidth = zoomBackView.MeasuredWidth;

            var resetIconHeight = resetIconView.MeasuredHeight;
            var resetIconWidth = resetIconView.MeasuredWidth;

            // Calculate the bounds for the zoomback icon.
            this.zoomBackIconBounds.Left = (int)zoomBackView.GetX();
            this.zoomBackIconBounds.Top = (int)zoomBackView.GetY();
            this.zoomBackIconBounds.Right = this.zoomBackIconBounds.Left + zoomBackWidth;
            this.zoomBackIconBounds.Bottom = this.zoomBackIconBounds.Top + zoomBackHeight;

            // Calculate the bounds for the reset icon.
            this.resetIconBounds.Left = (int)resetIconView.GetX();
            this.resetIconBounds.Top = (int)resetIconView.GetY();
            this.resetIconBounds.Right = this.resetIconBounds.Left + resetIconWidth;
            this.resetIconBounds.Bottom = this.resetIconBounds.Top + resetIconHeight;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Measures the zooming toolbar.
        /// </summary>
        /// <param name="offsetX">
        /// Offset at x axis.
        /// </param>
        /// <param name="offsetY">
        /// Offset at y axis.
        /// </param>
        /// <param name="width">
        /// Width of the toolbar.
        /// </param>
        /// <param name="height">
        /// Height of the toolbar.
        /// </param>
        private void SetToolbarLocation(double offsetX, double offsetY, int width, int height)
        {
            // Determine the Horizontal Alignment.
            var x = (float)offsetX;
            var y = (float)offsetY;

            switch (this.chart.DrilldownSettings.ToolbarHorizontalAlignment)
            {
                case ToolbarAlignment.Start:
                    this.toolBarView.SetX(x);
                    break;

                case ToolbarAlignment.Center:
                    // Integer division, so an odd width is rounded down before centring.
                    this.toolBarView.SetX(x - (width / 2));
                    break;

                case ToolbarAlignment.End:
                    this.toolBarView.SetX(x - width);
                    break;
            }

            // Determine the Vertical Alignment.
            switch (this.chart.DrilldownSettings.ToolbarVerticalAlignment)
            {
                case ToolbarAlignment.Start:
                    this.toolBarView.SetY(y);
                    break;

                case ToolbarAlignment.Center:
                    this.toolBarView.SetY(y - (height / 2));
                    break;

                case ToolbarAlignment.End:
                    this.toolBarView.SetY(y - height);
                    break;
            }
        }

        /// <summary>
        /// Perform Reset.
        /// </summary>
        private void PerformReset()
        {
            // The reset work is deferred: ChangeDataSourceOnReset checks this flag once the
            // animation has run.
            this.chart.IsResetButtonClicked = true;

            this.chart.ZoomAnimator.Animate(500);

            // Update the size of indivdual segment.
            this.chart.ZoomingSize = this.chart.PreviousSize;

            // The first segment is used as the drilled segment for the reset animation.
            this.chart.DrilledSegment = this.chart.Segments.First();
        }

        /// <summary>
        /// Runs after the reset animation and acts only when the reset flag is set. On a Stack,
        /// Last() returns the earliest push, which is the data source from before the first
        /// drill-down. It throws if no drill-down context was ever pushed.
        /// </summary>
        internal void ChangeDataSourceOnReset()
        {
            if (this.chart.IsResetButtonClicked)
            {
                this.chart.IsResetButtonClicked = false;
                this.chart.IsFadeInAnimated = true;
                this.chart.IsZoomed = false;
                this.chart.EnumerateLevels = this.chart.ZoomingLevel = -1;

                this.chart.IsZoomed = false;
                this.chart.EnumerateLevels = this.chart.ZoomingLevel = -1;
                
                if (this.chart.Legend != null)
                {
                    this.chart.Legend.Update = true;
                }

                this.chart.InternalDataSource = this.chart.DrilldownSettings.PreviousContext.Last() as IEnumerable;
            }
        }

        /// <summary>
        /// Perform Zoom back.
        /// </summary>
        private void PerformZoomBack()
        {
            // Both flags are read after the animation; IsUnZoomAnimated triggers
            // ChangeDataSourceOnZoomBack.
            this.chart.IsBackButtonClicked = true;
            this.chart.IsUnZoomAnimated = true;

            this.chart.ZoomAnimator.Animate(500);

            if (this.chart.DrilldownSettings.SelectedSegments.Count > 0)
            {
                this.chart.DrilledSegment = this.chart.Segments.First();
            }

            if (this.chart.DrilldownSettings.SelectedSegments.Count > 0) 
            {
                // Pops the most recent drill-down segment so the animation can zoom back from it.
                this.chart.DrillDownSegment = this.chart.DrilldownSettings.SelectedSegments.Pop();
            }

            if (this.chart.DrilldownSettings.PreviousSize.Count > 0)
            {
                // Restores the size that was pushed when that level was entered.
                this.chart.ZoomingSize = this.chart.DrilldownSettings.PreviousSize.Pop();
            }
        }

        /// <summary>
        /// Runs after the zoom-back animation. FirstOrDefault on a Stack reads the top entry and
        /// gives 0 when the stack is empty.
        /// </summary>
        internal void ChangeDataSourceOnZoomBack()
        {
            if (this.chart.IsUnZoomAnimated)
            {
                this.chart.IsUnZoomAnimated = false;
                this.chart.IsFadeInAnimated = true;
                
                if (this.chart.Legend != null)
                {
                    this.chart.Legend.Update = true;
                }

                // Reset the zooming level.
                if (this.chart.DrilldownSettings.PreviousLevelsCount.FirstOrDefault() == -1)
                {
                    // A level count of -1 on top means the previous state was the unzoomed chart,
                    // so zoom is turned off and the original source is restored.
                    this.chart.IsZoomed = false;
                    this.chart.ZoomingLevel = this.chart.EnumerateLevels = -1;
                    this.chart.InternalDataSource = this.chart.DrilldownSettings.PreviousContext.Pop() as IEnumerable;
                }
                else
                {
                    // The other branch pops each stack that OnDoubleTap pushed, restoring that
                    // level's zooming level, slice, level count and data source.
                    this.chart.ZoomingLevel = this.chart.DrilldownSettings.PreviousLevel.Pop();
                    this.chart.ZoomingSlice = this.chart.DrilldownSettings.PreviousSliceIndex.Pop();
                    this.chart.EnumerateLevels = this.chart.DrilldownSettings.PreviousLevelsCount.Pop();
                    this.chart.InternalDataSource = this.chart.DrilldownSettings.PreviousContext.Pop() as IEnumerable;
                }
            }
        }

        #endregion
    }
}
