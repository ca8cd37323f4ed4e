// Stand-in for Android.OS, Android.App, Android.Animation, Android.Views.Animations, Android.Text,
// Android.Graphics.Drawables and Org.Json (platform APIs the parts call): a host API, not rebuilt. The main
// looper runs what is posted to it at once, as one message; animators jump to their end values after the touch or
// posted work that started them; dialogs only keep what they show.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.OS
{
    /// <summary>
    /// The main loop: a touch or posted work runs as one message; work deferred during a message runs after it,
    /// in order, as animation frames do on a device.
    /// </summary>
    public class Looper : Java.Lang.Object
    {
        readonly Queue<Action> deferred = new Queue<Action>();

        public static Looper MainLooper { get; } = new Looper();

        internal bool InMessage { get; private set; }

        /// <summary>Runs a message, then what was deferred during it; inside a message it only runs it.</summary>
        internal T Run<T>(Func<T> message)
        {
            if (InMessage)
            {
                return message();
            }

            InMessage = true;
            try
            {
                var result = message();
                while (deferred.Count > 0)
                {
                    deferred.Dequeue()();
                }

                return result;
            }
            finally
            {
                deferred.Clear();
                InMessage = false;
            }
        }

        /// <summary>Runs work after the current message, or as a message of its own when none runs.</summary>
        internal void Defer(Action work)
        {
            if (InMessage)
            {
                deferred.Enqueue(work);
            }
            else
            {
                Run(() => { work(); return true; });
            }
        }
    }

    /// <summary>Runs what is posted to it: the host has one thread, so at once.</summary>
    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public Handler(Looper looper)
        {
        }

        /// <summary>
        /// Runs the action at once, inside a looper message, and returns after it finishes;
        /// Android's Handler.post queues it on the looper's thread and returns at once.
        /// </summary>
        public bool Post(Action action) => Looper.MainLooper.Run(() => { action(); return true; });

        public bool Post(Java.Lang.IRunnable runnable) => Post(runnable.Run);

        /// <summary>
        /// The delay is ignored, so the action runs at once; Android runs it no sooner than
        /// delayMillis later.
        /// </summary>
        public bool PostDelayed(Action action, long delayMillis) => Post(action);

        public bool PostDelayed(Java.Lang.IRunnable runnable, long delayMillis) => Post(runnable);

        /// <summary>
        /// Does nothing in this stub, since posts have already run; Android removes pending posts
        /// of that runnable.
        /// </summary>
        public void RemoveCallbacks(Java.Lang.IRunnable runnable)
        {
        }

        public void RemoveCallbacks(Action action)
        {
        }
    }

    public enum BuildVersionCodes
    {
        Kitkat = 19,
        Lollipop = 21,
        M = 23,
        N = 24
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>
            /// Always reports 24 in this stub; Android gives the running device's API level.
            /// </summary>
            public static string Sdk => ((int)BuildVersionCodes.N).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.App
{
    /// <summary>A dialog: the host has no screen, so it keeps its title and message, and the dialogs shown.</summary>
    public class AlertDialog : Java.Lang.Object
    {
        /// <summary>The dialogs shown so far, latest last.</summary>
        public static IList<AlertDialog> Shown { get; } = new List<AlertDialog>();

        AlertDialog(Context context)
        {
        }

        public string Title { get; private set; }
        public string Message { get; private set; }
        public bool IsShowing { get; private set; }

        public void SetTitle(string title) => Title = title;
        public void SetMessage(string message) => Message = message;

        /// <summary>
        /// The button and its handler are dropped here, so no click handler ever runs; Android adds
        /// the button to the dialog.
        /// </summary>
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
        }

        public void Show()
        {
            IsShowing = true;
            Shown.Add(this);
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;

            public Builder(Context context)
            {
                this.context = context;
            }

            public AlertDialog Create() => new AlertDialog(context);
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
    }
}

namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public Rect Bounds { get; private set; } = new Rect();

        public virtual int Alpha { get; set; } = 255;

        public void SetBounds(int left, int top, int right, int bottom)
        {
            Bounds = new Rect(left, top, right, bottom);
            OnBoundsChange(Bounds);
        }

        protected virtual void OnBoundsChange(Rect bounds)
        {
        }

        public abstract void Draw(Canvas canvas);

        public abstract void SetAlpha(int alpha);

        public abstract void SetColorFilter(ColorFilter colorFilter);

        public abstract int Opacity { get; }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        public override int Opacity => -3;

        public override void Draw(Canvas canvas)
        {
        }

        public override void SetAlpha(int alpha) => Alpha = alpha;

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }
    }

    /// <summary>A shape with a fill color, a stroke and corners.</summary>
    public class GradientDrawable : Drawable
    {
        public enum Orientation
        {
            TopBottom,
            BottomTop,
            LeftRight,
            RightLeft
        }

        public GradientDrawable()
        {
        }

        public GradientDrawable(Orientation orientation, int[] colors)
        {
            Colors = colors;
        }

        public int[] Colors { get; private set; }
        public Color FillColor { get; private set; }
        public int StrokeWidth { get; private set; }
        public Color StrokeColor { get; private set; }
        public float CornerRadius { get; private set; }

        public override int Opacity => -3;

        public void SetColor(Color color) => FillColor = color;

        public void SetColors(int[] colors) => Colors = colors;

        public void SetColor(int argb) => FillColor = new Color(argb);

        public void SetStroke(int width, Color color)
        {
            StrokeWidth = width;
            StrokeColor = color;
        }

        public void SetCornerRadius(float radius) => CornerRadius = radius;

        public override void Draw(Canvas canvas)
        {
        }

        public override void SetAlpha(int alpha) => Alpha = alpha;

        public override void SetColorFilter(ColorFilter colorFilter)
        {
        }
    }
}

namespace Android.Animation
{
    public abstract class Animator : Java.Lang.Object
    {
        public event EventHandler AnimationStart;
        public event EventHandler AnimationEnd;
        public event EventHandler AnimationCancel;

        public void SetInterpolator(Android.Views.Animations.IInterpolator value)
        {
        }

        /// <summary>Starts the animation; it ends after the caller's message, as frames would end it.</summary>
        public virtual void Start()
        {
            AnimationStart?.Invoke(this, EventArgs.Empty);
            Android.OS.Looper.MainLooper.Defer(End);
        }

        /// <summary>Starts and ends at once: a member of a set that is ending.</summary>
        internal void StartAndEnd()
        {
            AnimationStart?.Invoke(this, EventArgs.Empty);
            End();
        }

        void End()
        {
            Run();
            AnimationEnd?.Invoke(this, EventArgs.Empty);
        }

        internal abstract void Run();

        /// <summary>
        /// The duration is ignored in this stub; Android uses it as the length of the run.
        /// </summary>
        public virtual Animator SetDuration(long duration) => this;

        /// <summary>
        /// Only raises AnimationCancel and leaves the deferred end queued, so end values are still
        /// set and AnimationEnd still fires afterwards; Android stops at the current values and
        /// raises the end callback right after the cancel one.
        /// </summary>
        public void Cancel() => AnimationCancel?.Invoke(this, EventArgs.Empty);

        /// <summary>Removes the start, end and cancel handlers.</summary>
        public void RemoveAllListeners()
        {
            AnimationStart = null;
            AnimationEnd = null;
            AnimationCancel = null;
        }
    }

    /// <summary>Animates a value; the host has no frames, so the end value is reported when it ends.</summary>
    public class ValueAnimator : Animator
    {
        object[] values;

        public event EventHandler<AnimatorUpdateEventArgs> Update;

        public object AnimatedValue { get; private set; }

        /// <summary>How far the run has gone, 0 to 1: the host has no frames, so an update is at the end.</summary>
        public float AnimatedFraction { get; private set; }

        /// <summary>
        /// Only the last value is ever reported, in one update at the end; Android reports values
        /// between the first and last on each frame.
        /// </summary>
        public static ValueAnimator OfFloat(params float[] values) => new ValueAnimator { values = Array.ConvertAll(values, v => (object)v) };

        public static ValueAnimator OfInt(params int[] values) => new ValueAnimator { values = Array.ConvertAll(values, v => (object)v) };

        internal override void Run()
        {
            AnimatedValue = values[values.Length - 1];
            RaiseUpdate();
        }

        internal void RaiseUpdate()
        {
            AnimatedFraction = 1;
            Update?.Invoke(this, new AnimatorUpdateEventArgs(this));
        }

        public class AnimatorUpdateEventArgs : EventArgs
        {
            public AnimatorUpdateEventArgs(ValueAnimator animation)
            {
                Animation = animation;
            }

            public ValueAnimator Animation { get; }
        }
    }

    /// <summary>Animates a named property of an object: the end value is set through the property when it ends.</summary>
    public class ObjectAnimator : ValueAnimator
    {
        object target;
        string propertyName;

        public static ObjectAnimator OfFloat(Java.Lang.Object target, Android.Util.Property property, params float[] values) => OfFloat(target, property.Name, values);

        public static ObjectAnimator OfFloat(Java.Lang.Object target, string propertyName, params float[] values)
        {
            var animator = new ObjectAnimator { target = target, propertyName = propertyName };
            animator.SetValues(values[values.Length - 1]);
            return animator;
        }

        public static ObjectAnimator OfInt(Java.Lang.Object target, string propertyName, params int[] values)
        {
            var animator = new ObjectAnimator { target = target, propertyName = propertyName };
            animator.SetValues(values[values.Length - 1]);
            return animator;
        }

        object end;

        void SetValues(object value) => end = value;

        internal override void Run()
        {
            var name = char.ToUpperInvariant(propertyName[0]) + propertyName.Substring(1);
            var property = target.GetType().GetProperty(name);
            if (property != null && property.CanWrite)
            {
                property.SetValue(target, Convert.ChangeType(end, property.PropertyType));
            }
            else
            {
                var setter = target.GetType().GetMethod("Set" + name, new[] { end.GetType() });
                setter?.Invoke(target, new[] { end });
            }

            RaiseUpdate();
        }
    }

    public class AnimatorSet : Animator
    {
        readonly List<Animator> animators = new List<Animator>();

        public void PlayTogether(params Animator[] items) => animators.AddRange(items);

        public Builder Play(Animator anim)
        {
            animators.Add(anim);
            return new Builder(this);
        }

        public class Builder : Java.Lang.Object
        {
            readonly AnimatorSet set;

            internal Builder(AnimatorSet set)
            {
                this.set = set;
            }

            public Builder With(Animator anim)
            {
                set.animators.Add(anim);
                return this;
            }
        }

        internal override void Run()
        {
            foreach (var animator in animators)
            {
                animator.StartAndEnd();
            }
        }
    }
}

namespace Android.Views.Animations
{
    public interface IInterpolator
    {
    }

    public class DecelerateInterpolator : Java.Lang.Object, IInterpolator
    {
        public DecelerateInterpolator()
        {
        }

        public DecelerateInterpolator(float factor)
        {
        }
    }

    public class Animation : Java.Lang.Object
    {
        public long Duration { get; set; }
    }

    public static class AnimationUtils
    {
        /// <summary>
        /// The id is ignored and an empty animation is returned, never throwing; Android loads the
        /// animation resource and throws when the id is not found.
        /// </summary>
        public static Animation LoadAnimation(Context context, int id) => new Animation();
    }
}

namespace Android.Text
{
    public static class TextUtils
    {
        public enum TruncateAt
        {
            End,
            Middle,
            Start
        }
    }
}

namespace Org.Json
{
    public class JSONException : Exception
    {
        public JSONException(string message)
            : base(message)
        {
        }
    }

    /// <summary>A JSON object: named values.</summary>
    public class JSONObject : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// A null value is stored under the name in this stub; Android's JSONObject.put removes the
        /// name when the value is null.
        /// </summary>
        public JSONObject Put(string name, object value)
        {
            values[name] = value;
            return this;
        }

        public double GetDouble(string name) => System.Convert.ToDouble(Get(name), System.Globalization.CultureInfo.InvariantCulture);

        public object Get(string name)
        {
            object value;
            if (name == null || !values.TryGetValue(name, out value))
            {
                throw new JSONException("No value for " + name);
            }

            return value;
        }

        public string GetString(string name) => Get(name).ToString();

        public bool Has(string name) => name != null && values.ContainsKey(name);
    }

    /// <summary>A JSON array: values in order.</summary>
    public class JSONArray : Java.Lang.Object
    {
        readonly List<object> values = new List<object>();

        public JSONArray Put(object value)
        {
            values.Add(value);
            return this;
        }

        public int Length() => values.Count;

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException here, where Android's
        /// JSONArray.get throws JSONException.
        /// </summary>
        public object Get(int index) => values[index];

        public JSONObject GetJSONObject(int index)
        {
            var value = values[index] as JSONObject;
            if (value == null)
            {
                throw new JSONException("Value at " + index + " is not a JSONObject");
            }

            return value;
        }
    }
}
