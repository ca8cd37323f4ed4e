// Stand-in for Android.Views (the platform's view tree and touch input): a host API, not rebuilt. A view keeps
// its bounds, children and settings; layout passes call the views' own OnLayout and OnSizeChanged; nothing is
// drawn on a screen.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public enum LayoutDirection
    {
        Ltr = 0,
        Rtl = 1,
        Inherit = 2,
        Locale = 3
    }

    public enum GravityFlags
    {
        NoGravity = 0,
        Left = 3,
        Right = 5,
        Top = 48,
        Bottom = 80,
        CenterVertical = 16,
        CenterHorizontal = 1,
        Center = 17,
        Start = 8388611,
        End = 8388613
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Outside = 4,
        PointerDown = 5,
        PointerUp = 6
    }

    /// <summary>A touch event: its action and where it happened.</summary>
    public class MotionEvent : Java.Lang.Object
    {
        public MotionEvent(MotionEventActions action, float x, float y)
        {
            Action = action;
            ActionMasked = action;
            X = x;
            Y = y;
            // Raw coordinates equal the view-relative ones here. In Android they are screen
            // coordinates, so they differ for any view not placed at the screen's origin.
            RawX = x;
            RawY = y;
        }

        public MotionEventActions Action { get; }
        public MotionEventActions ActionMasked { get; }
        public float X { get; }
        public float Y { get; }
        public float RawX { get; }
        public float RawY { get; }
        public long EventTime { get; set; }

        public float GetX() => X;
        public float GetY() => Y;
        /// <summary>
        /// The pointer index is ignored, because every event here has exactly one pointer.
        /// </summary>
        public float GetX(int pointerIndex) => X;
        public float GetY(int pointerIndex) => Y;

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) => new MotionEvent(action, x, y) { EventTime = eventTime };
    }

    public enum TextAlignment
    {
        Inherit = 0,
        Gravity = 1,
        TextStart = 2,
        TextEnd = 3,
        Center = 4,
        ViewStart = 5,
        ViewEnd = 6
    }

    public class ViewConfiguration : Java.Lang.Object
    {
        /// <summary>
        /// The slop is a fixed 8 pixels, whereas Android scales the touch slop by the display
        /// density.
        /// </summary>
        public int ScaledTouchSlop => 8;

        public static ViewConfiguration Get(Context context) => new ViewConfiguration();
    }

    public interface IViewParent
    {
        IViewParent Parent { get; }

        void RequestDisallowInterceptTouchEvent(bool disallowIntercept);
    }

    /// <summary>A view: bounds, settings and its place in the tree.</summary>
    public class View : Java.Lang.Object
    {
        Drawable background;
        int scrollX;
        int scrollY;

        public View(Context context)
        {
            Context = context;
        }

        public View(Context context, IAttributeSet attrs)
            : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr)
            : this(context)
        {
        }

        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes)
            : this(context)
        {
        }

        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
        {
        }

        public Context Context { get; }
        public Android.Content.Res.Resources Resources => Context.Resources;
        public IViewParent Parent { get; internal set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public bool IsInEditMode => false;
        public bool Focusable { get; set; }
        public bool ClipToOutline { get; set; }
        public LayoutDirection LayoutDirection { get; set; }
        public ViewStates Visibility { get; set; }
        public float Alpha { get; set; } = 1;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float ScaleX { get; set; } = 1;
        public float ScaleY { get; set; } = 1;
        public float Elevation { get; set; }
        public float Rotation { get; set; }
        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width => Right - Left;
        public int Height => Bottom - Top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int ScrollX { get => scrollX; set => ScrollTo(value, scrollY); }
        public int ScrollY { get => scrollY; set => ScrollTo(scrollX, value); }
        public float RotationX { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public bool Enabled { get; set; } = true;
        public string ContentDescription { get; set; }

        public float GetX() => Left + TranslationX;
        public float GetY() => Top + TranslationY;
        public void SetX(float x) => TranslationX = x - Left;
        public void SetY(float y) => TranslationY = y - Top;

        public float PivotX { get; set; }
        public float PivotY { get; set; }
        public Android.Views.Animations.Animation Animation { get; private set; }

        /// <summary>The animatable properties of a view, by the name an animator sets.</summary>
        public static readonly Android.Util.Property X = new Android.Util.Property("x");
        public static readonly Android.Util.Property Y = new Android.Util.Property("y");
        public static readonly Android.Util.Property ScaleXs = new Android.Util.Property("scaleX");
        public static readonly Android.Util.Property ScaleYs = new Android.Util.Property("scaleY");

        public Drawable Background
        {
            get => background;
            set => background = value;
        }

        public event EventHandler Click;

        public event EventHandler<TouchEventArgs> Touch;

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e)
            {
                Handled = handled;
                Event = e;
            }

            public bool Handled { get; set; }
            public MotionEvent Event { get; }
        }

        public event EventHandler<ScrollChangeEventArgs> ScrollChange;

        public class ScrollChangeEventArgs : EventArgs
        {
            public ScrollChangeEventArgs(int scrollX, int scrollY, int oldScrollX, int oldScrollY)
            {
                ScrollX = scrollX;
                ScrollY = scrollY;
                OldScrollX = oldScrollX;
                OldScrollY = oldScrollY;
            }

            public int ScrollX { get; }
            public int ScrollY { get; }
            public int OldScrollX { get; }
            public int OldScrollY { get; }
        }

        public void SetBackgroundColor(Color color) => background = new ColorDrawable(color);
        public void SetWillNotDraw(bool willNotDraw)
        {
        }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public void ScrollTo(int x, int y)
        {
            int oldX = scrollX, oldY = scrollY;
            scrollX = x;
            scrollY = y;
            if (oldX != x || oldY != y)
            {
                ScrollChange?.Invoke(this, new ScrollChangeEventArgs(x, y, oldX, oldY));
            }
        }

        public virtual void Invalidate()
        {
        }

        /// <summary>
        /// Nothing is scheduled, so a layout happens only when Layout is called directly.
        /// </summary>
        public void RequestLayout()
        {
        }

        public bool Post(Action action)
        {
            // The action runs at once on the caller's thread, before Post returns. Android queues
            // it to run later on the UI thread.
            action();
            return true;
        }

        public bool PostDelayed(Action action, long delayMillis)
        {
            // The delay is ignored and the action runs at once.
            action();
            return true;
        }

        public bool PerformClick()
        {
            // This always returns true, whereas Android returns true only when a click listener
            // was called.
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>
        /// Child order is unchanged here. Android moves the view last among its siblings, which
        /// also makes it the first child tried when hit-testing a touch.
        /// </summary>
        public void BringToFront()
        {
        }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // The spec's size is taken whatever its mode. Android's default uses the suggested
            // minimum size when the mode is unspecified.
            SetMeasuredDimension(MeasureSpec.GetSize(widthMeasureSpec), MeasureSpec.GetSize(heightMeasureSpec));
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            MeasuredWidth = measuredWidth;
            MeasuredHeight = measuredHeight;
        }

        /// <summary>Places the view; a change of size calls OnSizeChanged, then OnLayout runs.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            int oldw = Width, oldh = Height;
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            if (oldw != Width || oldh != Height)
            {
                OnSizeChanged(Width, Height, oldw, oldh);
            }

            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
        }

        public virtual void Draw(Canvas canvas) => OnDraw(canvas);

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        /// <summary>Hands a touch to the Touch handlers, else to OnTouchEvent; from the host, as a message of the main loop.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (!Android.OS.Looper.MainLooper.InMessage)
            {
                return Android.OS.Looper.MainLooper.Run(() => DispatchTouchEvent(e));
            }

            if (Touch != null)
            {
                var args = new TouchEventArgs(true, e);
                Touch(this, args);
                if (args.Handled)
                {
                    return true;
                }
            }

            return OnTouchEvent(e);
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public View FindViewById(int id) => FindViewTraversal(id);

        public T FindViewById<T>(int id) where T : View => FindViewTraversal(id) as T;

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        /// <summary>
        /// Animation is left set here, whereas in Android it reads null after ClearAnimation.
        /// </summary>
        public void ClearAnimation()
        {
        }

        /// <summary>
        /// The animation is only stored and is never run.
        /// </summary>
        public void StartAnimation(Android.Views.Animations.Animation animation) => Animation = animation;

        public bool RemoveCallbacks(Java.Lang.IRunnable action) => true;

        /// <summary>
        /// No drawable is loaded and Background is unchanged.
        /// </summary>
        public void SetBackgroundResource(int resid)
        {
        }

        public static class MeasureSpec
        {
            public static int GetSize(int measureSpec) => measureSpec & 0x3fffffff;
            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & 0x3fffffff) | (int)mode;
        }
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648
    }

    /// <summary>A view that holds other views.</summary>
    public class ViewGroup : View, IViewParent
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context)
            : base(context)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
        }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr)
            : base(context, attrs, defStyleAttr)
        {
        }

        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public void AddView(View child) => AddView(child, -1);

        public void AddView(View child, int index)
        {
            if (child.Parent != null)
            {
                throw new InvalidOperationException("The specified child already has a parent.");
            }

            // An index past the end appends the child here, whereas Android throws
            // IndexOutOfBoundsException for it.
            if (index < 0 || index > children.Count)
            {
                children.Add(child);
            }
            else
            {
                children.Insert(index, child);
            }

            child.Parent = this;
        }

        public void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            AddView(child);
        }

        public void AddView(View child, int index, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            AddView(child, index);
        }

        public void AddView(View child, int width, int height) => AddView(child, new LayoutParams(width, height));

        public void RemoveView(View child)
        {
            if (children.Remove(child))
            {
                child.Parent = null;
                OnViewRemoved(child);
            }
        }

        public void RemoveViewAt(int index) => RemoveView(children[index]);

        public void RemoveAllViewsInLayout() => RemoveAllViews();

        public void RemoveAllViews()
        {
            foreach (var child in children.ToList())
            {
                RemoveView(child);
            }
        }

        /// <summary>Measures each child within this view's size, then takes that size.</summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            foreach (var child in children)
            {
                // Android's ViewGroup does not measure its children itself. This passes each child
                // the parent's own specs, ignoring padding and layout params.
                child.Measure(widthMeasureSpec, heightMeasureSpec);
            }

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        public virtual void OnViewRemoved(View child)
        {
        }

        public void SetClipChildren(bool clipChildren)
        {
        }

        public void SetClipToPadding(bool clipToPadding)
        {
        }

        public virtual void RequestDisallowInterceptTouchEvent(bool disallowIntercept)
        {
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        /// <summary>Hands a touch to the child under it unless this view intercepts it.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (!Android.OS.Looper.MainLooper.InMessage)
            {
                return Android.OS.Looper.MainLooper.Run(() => DispatchTouchEvent(e));
            }

            if (!OnInterceptTouchEvent(e))
            {
                // Each event is hit-tested afresh against child bounds, ignoring translation,
                // scroll and visibility. Android instead keeps the child that took the Down and
                // sends it the rest of the gesture.
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    var child = children[i];
                    if (e.X >= child.Left && e.X < child.Right && e.Y >= child.Top && e.Y < child.Bottom
                        && child.DispatchTouchEvent(new MotionEvent(e.Action, e.X - child.Left, e.Y - child.Top)))
                    {
                        return true;
                    }
                }
            }

            return base.DispatchTouchEvent(e);
        }

        protected override void OnDraw(Canvas canvas)
        {
        }

        public override void Draw(Canvas canvas)
        {
            base.Draw(canvas);
            // Children are drawn whatever their Visibility.
            foreach (var child in children)
            {
                child.Draw(canvas);
            }
        }

        internal override View FindViewTraversal(int id)
        {
            if (Id == id)
            {
                return this;
            }

            foreach (var child in children)
            {
                var found = child.FindViewTraversal(id);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height)
                : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    /// <summary>Recognizes taps, double taps, flings and scrolls from touches, and tells its listener.</summary>
    public class GestureDetector : Java.Lang.Object
    {
        readonly IOnGestureListener listener;
        const long DoubleTapTimeout = 300;
        MotionEvent down;
        MotionEvent last;
        MotionEvent lastTapUp;

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            this.listener = listener;
        }

        public GestureDetector(IOnGestureListener listener)
        {
            this.listener = listener;
        }

        /// <summary>
        /// OnFling, OnLongPress and OnShowPress are never called here, and Cancel and multi-pointer
        /// actions return false without any other effect.
        /// </summary>
        public bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    // A second tap that starts soon after the first one ended, near it, is a double tap.
                    bool doubleTap = lastTapUp != null && e.EventTime - lastTapUp.EventTime <= DoubleTapTimeout
                        && Math.Abs(e.X - lastTapUp.X) < 100 && Math.Abs(e.Y - lastTapUp.Y) < 100;
                    lastTapUp = null;
                    down = last = e;
                    // On a double tap Android calls OnDoubleTap and then still calls OnDown, but
                    // here OnDown is skipped.
                    if (doubleTap && listener is IOnDoubleTapListener doubleTapListener)
                    {
                        doubleTapListener.OnDoubleTap(e);
                        return true;
                    }

                    return listener.OnDown(e);
                case MotionEventActions.Move:
                    // Every move is reported as a scroll, whereas Android waits until the finger
                    // leaves the touch slop.
                    var handled = down != null && listener.OnScroll(down, e, last.X - e.X, last.Y - e.Y);
                    last = e;
                    return handled;
                case MotionEventActions.Up:
                    // A tap is decided only by the Up's distance from the Down. Android also fails
                    // a tap once the finger has moved past the slop during the gesture, even if it
                    // comes back. After a double tap, the second Up still reaches OnSingleTapUp
                    // here, which Android does not do.
                    bool tap = down != null && Math.Abs(e.X - down.X) < 8 && Math.Abs(e.Y - down.Y) < 8;
                    var result = tap && listener.OnSingleTapUp(e);
                    lastTapUp = tap ? e : null;
                    down = null;
                    return result;
            }

            return false;
        }

        public interface IOnGestureListener
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        public interface IOnDoubleTapListener
        {
            bool OnDoubleTap(MotionEvent e);
        }

        /// <summary>A listener that handles nothing unless a method is overridden.</summary>
        public class SimpleOnGestureListener : Java.Lang.Object, IOnGestureListener, IOnDoubleTapListener
        {
            public virtual bool OnDown(MotionEvent e) => false;
            public virtual bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY) => false;
            public virtual void OnLongPress(MotionEvent e)
            {
            }

            public virtual bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY) => false;
            public virtual void OnShowPress(MotionEvent e)
            {
            }

            public virtual bool OnSingleTapUp(MotionEvent e) => false;
            public virtual bool OnDoubleTap(MotionEvent e) => false;
        }
    }

    /// <summary>
    /// A layout resource: the views a layout file declares, read from the XML file embedded in the assembly that
    /// holds the layout's Resource class (the stand-in for the platform's compiled layouts).
    /// </summary>
    public class LayoutResource
    {
        internal LayoutResource(XElement root, Assembly assembly, Type idClass)
        {
            Root = root;
            Assembly = assembly;
            IdClass = idClass;
        }

        internal XElement Root { get; }
        internal Assembly Assembly { get; }
        internal Type IdClass { get; }

        /// <summary>Finds the layout of an id among the loaded Resource classes and reads its XML file.</summary>
        public static LayoutResource Find(int id)
        {
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException)
                {
                    continue;
                }

                foreach (var layoutClass in types.Where(t => t.Name == "Layout" && t.DeclaringType?.Name == "Resource"))
                {
                    var field = layoutClass.GetFields(BindingFlags.Public | BindingFlags.Static)
                        .FirstOrDefault(f => f.FieldType == typeof(int) && (int)f.GetValue(null) == id);
                    var name = assembly.GetManifestResourceNames().FirstOrDefault(n => field != null && n.EndsWith("." + field.Name + ".xml"));
                    if (name != null)
                    {
                        using (var stream = assembly.GetManifestResourceStream(name))
                        {
                            return new LayoutResource(XDocument.Load(stream).Root, assembly, layoutClass.DeclaringType.GetNestedType("Id"));
                        }
                    }
                }
            }

            return null;
        }
    }

    /// <summary>Creates the views of a layout resource: each element names a view class, created with the context.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        public LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflate(LayoutResource.Find(resource), root, attachToRoot);

        public View Inflate(LayoutResource layout, ViewGroup root, bool attachToRoot)
        {
            // A merge root with no root view, or with attachToRoot false, comes back here as a
            // plain ViewGroup, whereas Android throws InflateException for it.
            var view = Create(layout, layout.Root);
            if (root != null && attachToRoot)
            {
                if (layout.Root.Name.LocalName == "merge")
                {
                    foreach (var child in ((ViewGroup)view).Children().ToList())
                    {
                        ((ViewGroup)view).RemoveView(child);
                        root.AddView(child);
                    }

                    return root;
                }

                root.AddView(view);
                return root;
            }

            return view;
        }

        View Create(LayoutResource layout, XElement element)
        {
            View view;
            if (element.Name.LocalName == "merge")
            {
                view = new ViewGroup(Context);
            }
            else
            {
                var type = layout.Assembly.GetType(element.Name.LocalName) ?? typeof(View).Assembly.GetType("Android.Widget." + element.Name.LocalName, true);
                view = (View)Activator.CreateInstance(type, Context, null);
            }

            // Only the id is read. Layout sizes and other attributes in the XML are not applied,
            // as they are in Android.
            var id = (string)element.Attribute(AndroidNs + "id");
            if (id != null)
            {
                var field = layout.IdClass?.GetField(id.Substring(id.IndexOf('/') + 1));
                if (field != null)
                {
                    view.Id = (int)field.GetValue(null);
                }
            }

            foreach (var child in element.Elements())
            {
                ((ViewGroup)view).AddView(Create(layout, child));
            }

            return view;
        }
    }

    internal static class ViewGroupExtensions
    {
        internal static IEnumerable<View> Children(this ViewGroup group)
        {
            for (int i = 0; i < group.ChildCount; i++)
            {
                yield return group.GetChildAt(i);
            }
        }
    }
}
