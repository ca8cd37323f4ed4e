// Stand-in for Android.Widget (the platform's layouts and widgets): a host API, not rebuilt. Layouts place
// nothing themselves; widgets keep their settings.
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context)
            : base(context)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
        }

        /// <summary>
        /// defStyleRes is dropped here, unlike Android, which passes it to the base view.
        /// </summary>
        public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr)
        {
        }

        protected FrameLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>Lays each child out over the whole frame, or at its own measured size where it has one.</summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                var lp = child.LayoutParameters;
                // Match or wrap sizes take the whole frame and each child sits top-left; Android
                // uses measured size, gravity and margins.
                int w = lp != null && lp.Width >= 0 ? lp.Width : right - left;
                int h = lp != null && lp.Height >= 0 ? lp.Height : bottom - top;
                child.Layout(0, 0, w, h);
            }
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public LayoutParams(int width, int height, GravityFlags gravity)
                : base(width, height)
            {
                Gravity = gravity;
            }

            public GravityFlags Gravity { get; set; }
        }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context)
            : base(context)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
        }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr)
        {
        }

        public Orientation Orientation { get; set; }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public LayoutParams(int width, int height, float weight)
                : base(width, height)
            {
                Weight = weight;
            }

            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context)
            : base(context)
        {
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height)
                : base(width, height)
            {
            }
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context)
            : base(context)
        {
        }
    }

    public class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Context context)
            : base(context)
        {
        }

        public bool HorizontalScrollBarEnabled { get; set; }
    }

    public class TextView : View
    {
        public TextView(Context context)
            : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        public string Text { get; set; }
        public float TextSize { get; set; } = 14;
        public Typeface Typeface { get; set; }
        public GravityFlags Gravity { get; set; }

        public Color CurrentTextColor { get; private set; }

        public void SetTextColor(Color color) => CurrentTextColor = color;

        public void SetTypeface(Typeface typeface, TypefaceStyle style) => Typeface = Typeface.Create(typeface, style);

        /// <summary>
        /// The unit is ignored and the raw size kept; Android converts it to pixels.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;

        /// <summary>
        /// Both setters here replace the layout parameters; Android fixes the exact size through
        /// minimum and maximum instead.
        /// </summary>
        public void SetWidth(int pixels) => LayoutParameters = new ViewGroup.LayoutParams(pixels, LayoutParameters?.Height ?? ViewGroup.LayoutParams.WrapContent);

        public void SetHeight(int pixels) => LayoutParameters = new ViewGroup.LayoutParams(LayoutParameters?.Width ?? ViewGroup.LayoutParams.WrapContent, pixels);
    }

    public class Button : TextView
    {
        public Button(Context context)
            : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context)
            : base(context)
        {
        }

        public ImageView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        /// <summary>
        /// Loads nothing, unlike Android, which shows the drawable.
        /// </summary>
        public void SetImageResource(int resId)
        {
        }
    }
}

namespace Android.Widget
{
    /// <summary>A popup window over a view: the host keeps whether it is showing.</summary>
    public class PopupWindow : Java.Lang.Object
    {
        /// <summary>
        /// Width, height and focusable are ignored; Android keeps them for the window.
        /// </summary>
        public PopupWindow(View contentView, int width, int height, bool focusable)
        {
            ContentView = contentView;
        }

        public View ContentView { get; }

        public bool IsShowing { get; private set; }

        public void ShowAsDropDown(View anchor) => IsShowing = true;

        public void Dismiss() => IsShowing = false;
    }
}
