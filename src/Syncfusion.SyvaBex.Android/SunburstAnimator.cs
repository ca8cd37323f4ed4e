/*
 * Animates the chart's segments by running an ObjectAnimator from 0 to 1 and copying each frame's
 * fraction into the chart. It then restores the data labels when the run ends. Animate picks zoom
 * mode or normal mode from the chart's click and fade-in flags. Animator_Update writes
 * ZoomAnimationValue or AnimationValue and redraws. Animator_AnimationEnd shows the labels, clears
 * those flags, detaches its handlers and releases the animator so the next Animate call can start
 * a new run. The chart's flags are shared state read at every stage, so they must be set before
 * Animate is called.
 */
using System;
using Android.Animation;
using Android.Graphics;
using Android.Widget;
using Java.Lang;
using static Android.Animation.ValueAnimator;
using Android.Views;
using Android.Views.Animations;
using static Android.Graphics.Path;
using Android.Widget;

namespace Syncfusion.SyvaBex.Android
{
    /// <summary>
    /// The Animator class is used to animate the segments of the Sunburst chart.
    /// </summary>
    class SunburstAnimator : Java.Lang.Object
    {
        /// <summary>
        /// An instance of the SyvaBex class.
        /// </summary>
        SyvaBex sunburstChart = null;
        /// <summary>
        /// Non-null only while a run is in progress: set in Animate, cleared at the end of the run
        /// or on dispose.
        /// </summary>
        ObjectAnimator animator { get; set; }

        internal SunburstAnimator(SyvaBex sunburst)
        {
            sunburstChart = sunburst;
        }
        /// <summary>
        /// Performs animation of the sunburst chart segments.
        /// </summary>
        ///<param name="duration">duration during which the animation should run</param>
        internal void Animate(double duration)
        {
            // A call made while an animation is running is ignored rather than restarting it.
            if (animator == null)
            {
                // Any double-click, back, reset or fade-in flag selects zoom mode; otherwise the
                // normal segment sweep runs.
                if (sunburstChart.IsDoubleClicked || sunburstChart.IsBackButtonClicked || sunburstChart.IsResetButtonClicked || sunburstChart.IsFadeInAnimated)
                    animator = ObjectAnimator.OfFloat(this, "ZoomAnimationValue", 0, 1);
                else
                    animator = ObjectAnimator.OfFloat(this, "AnimationValue", 0, 1);

                // Reset before starting; each frame sets it true again before redrawing.
                sunburstChart.AnimationUpdate = false;
                animator.Update += Animator_Update;
                animator.AnimationEnd += Animator_AnimationEnd;
                // Android takes milliseconds, and the cast drops any fraction, so 1200.9 becomes
                // 1200.
                animator.SetDuration((long)duration);
                // Labels stay hidden for the whole run; AnimateDataLabel makes them visible again
                // at the end.
                HideDataLabels();
                animator.Start();
            }
        }



        #region Animation

        void HideDataLabels()
        {
            if (sunburstChart.DataLabel.DataLabelView != null)
                sunburstChart.DataLabel.DataLabelView.Visibility = ViewStates.Gone;
        }

        void Animator_AnimationEnd(object sender, System.EventArgs e)
        {
            try
            {
                if (sunburstChart.AnimationValue >= 1)
                {
                    sunburstChart.AnimationUpdate = false;
                    // Must run before the flags below are cleared, because AnimateDataLabel reads
                    // IsFadeInAnimated and IsDoubleClicked to choose how the labels reappear.
                    AnimateDataLabel();
                }

                sunburstChart.IsFadeInAnimated = false;
                sunburstChart.IsBackButtonClicked = false;
                sunburstChart.IsDoubleClicked = false;
                // Detaching the handlers and nulling the animator lets the next Animate call pass
                // its null check and build a fresh animator.
                animator.Update -= Animator_Update;
                animator.AnimationEnd -= Animator_AnimationEnd;
                animator = null;
                sunburstChart.ZoomingToolbar.ChangeDataSourceOnZoomBack();
                sunburstChart.ZoomingToolbar.ChangeDataSourceOnReset();
            }
            catch
            {

            }

        }

        void Animator_Update(object sender, AnimatorUpdateEventArgs e)
        {
            if (sunburstChart.IsDoubleClicked||sunburstChart.IsFadeInAnimated)
                sunburstChart.ZoomAnimationValue = (float)e.Animation.AnimatedFraction;
            else if(sunburstChart.IsBackButtonClicked || sunburstChart.IsResetButtonClicked)
            {
                // Back and reset play the zoom in reverse: at fraction 0.25 the zoom value is
                // 0.75, and it reaches 0 at the end.
                sunburstChart.ZoomAnimationValue = 1 - (float)e.Animation.AnimatedFraction;
            }
            else
                sunburstChart.AnimationValue = (float)e.Animation.AnimatedFraction;

            try
            {
                // Marks the frame as animated; Invalidate queues a redraw that reads the new
                // value.
                sunburstChart.AnimationUpdate = true;
                sunburstChart.Invalidate();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Performs animation for the data label
        /// </summary>
        void AnimateDataLabel()
        {
            try
            {
                SunburstLabelView view = sunburstChart.DataLabel.DataLabelView;
                sunburstChart.ClearAnimation();
                view.ClearAnimation();

                // Fade-in shows the labels at once, with no view animation. A double-click zoom
                // fades them in with the zoom resource. Otherwise they fade in only when animation
                // is enabled and the chart is not zoomed; if none of these applies, visibility is
                // left unchanged.
                if (sunburstChart.IsFadeInAnimated)
                {
                    view.Visibility = ViewStates.Visible;
                    view.Invalidate();
                }

                else if (sunburstChart.IsDoubleClicked)
                {
                    view.Visibility = ViewStates.Visible;
                    view.Invalidate();
                    view.StartAnimation(AnimationUtils.LoadAnimation(view.Context, Syncfusion.SyvaBex.Android.Resource.Animation.FadeinForZoom));
                }
                else if (sunburstChart.EnableAnimation && !sunburstChart.IsZoomed)
                {
                    view.Visibility = ViewStates.Visible;
                    view.Invalidate();
                    view.StartAnimation(AnimationUtils.LoadAnimation(view.Context, Syncfusion.SyvaBex.Android.Resource.Animation.Fadein));
                }
            }
            catch
            {

            }
        }
  
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Detaches the handlers so a running animator no longer calls into this object.
            if (animator != null)
            {
                animator.Update -= Animator_Update;
                animator.AnimationEnd -= Animator_AnimationEnd;
                animator = null;
            }
            // Stops any label and chart view animations, then drops the chart reference.
            if(sunburstChart!=null)
            {
                if(sunburstChart.DataLabel != null && sunburstChart.DataLabel.DataLabelView != null)
                {
                    sunburstChart.DataLabel.DataLabelView.ClearAnimation();
                }
                sunburstChart.ClearAnimation();
                sunburstChart = null;
            }
            base.Dispose(disposing);
        }
    }
}
