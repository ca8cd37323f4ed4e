/*
 * Handles taps on one row shown in the more button's popup, where the row's Tag holds the index of
 * the tab it stands for. A press marks the shared MoreButtonRenderer as pressed and records that
 * index. The release raises the tab view's TabItemTapped event when allowed and, unless a handler
 * cancels it, selects the recorded index. The Click handler then repeats the selection or, after a
 * cancel, closes the popup.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using System;
using Java.Lang;

namespace Syncfusion.Android.TabView
{
    internal class CustomTextLayout : LinearLayout
    {
        SfTabView tabView;

        MoreButtonRenderer moreButton;

        /// <summary>
        /// Result of the last release's tap event. Click runs after OnTouchEvent passes the release
        /// to the base view, so it reads the value set there.
        /// </summary>
        bool isCancelled;
        public CustomTextLayout(Context context) : base(context)
        {
        }
        public CustomTextLayout(Context context, SfTabView tabView, MoreButtonRenderer button) : base(context)
        {
            this.tabView = tabView;
            moreButton = button;
            this.Click += CustomTextLayout_Click;
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
            {
                this.moreButton.IsAnimating = true;
                this.moreButton.IsDown = true;
                moreButton.ItemTag = (int)Tag;
            }
            if (e.Action == MotionEventActions.Up)
            {
                isCancelled = false;

                this.moreButton.IsDown = false;
                if (this.tabView.CanTriggerTabItemTappedEvent())
                {
                    this.tabView.TabItemTappedEventArgs.Cancel = false;
                    this.tabView.TabItemTappedEventArgs.TabItem = this.tabView.Items[(int)Tag];
                    this.tabView.RaiseTabItemTapped(this.tabView.TabItemTappedEventArgs);
                    isCancelled = this.tabView.TabItemTappedEventArgs.Cancel;
                }
                if (!isCancelled)
                    this.moreButton.TabView.UpdateSelectedIndex(this.moreButton.ItemTag);
            }
            return base.OnTouchEvent(e);
        }

        private void CustomTextLayout_Click(object? sender, EventArgs e)
        {
            if (!isCancelled)
                this.moreButton.TabView.UpdateSelectedIndex(this.moreButton.ItemTag);
            else if (moreButton.Popup.IsShowing)
            {
                moreButton.Popup.Dismiss();
            }
        }
    }
}
