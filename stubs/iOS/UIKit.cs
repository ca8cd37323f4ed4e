// Stand-in for UIKit (views, touches, colours, fonts, gestures and animations) and CoreAnimation's layer: a host
// API, not rebuilt. A view keeps its frame, subviews and settings; layout runs the views' own LayoutSubviews when
// LayoutIfNeeded is called; hit testing walks the view tree as the device does; animations apply their end state
// at once and then run their completion; nothing is drawn on a screen.
using System;
using System.Collections;
using System.Collections.Generic;
using CoreAnimation;
using CoreGraphics;
using Foundation;

namespace UIKit
{
    public enum UITextAlignment
    {
        Left,
        Center,
        Right,
        Justified,
        Natural
    }

    [Flags]
    public enum UIViewAnimationOptions : ulong
    {
        CurveEaseInOut = 0,
        CurveEaseIn = 1 << 16,
        CurveEaseOut = 2 << 16,
        CurveLinear = 3 << 16
    }

    [Flags]
    public enum UIViewKeyframeAnimationOptions : ulong
    {
        CalculationModeLinear = 0,
        CalculationModeDiscrete = 1 << 10
    }

    public delegate void UICompletionHandler(bool finished);

    public enum UIUserInterfaceLayoutDirection
    {
        LeftToRight,
        RightToLeft
    }

    public enum UISemanticContentAttribute
    {
        Unspecified,
        Playback,
        Spatial,
        ForceLeftToRight,
        ForceRightToLeft
    }

    [Flags]
    public enum UIFontDescriptorSymbolicTraits : uint
    {
        Italic = 1,
        Bold = 2
    }

    public enum UIGestureRecognizerState
    {
        Possible,
        Began,
        Changed,
        Ended,
        Cancelled,
        Failed
    }

    public class UIEvent : NSObject
    {
    }

    /// <summary>Receives touches; what it does not handle goes on to the next responder.</summary>
    public class UIResponder : NSObject
    {
        public UIResponder()
        {
        }

        public UIResponder(IntPtr handle)
            : base(handle)
        {
        }

        public virtual UIResponder NextResponder => null;

        public virtual void TouchesBegan(NSSet touches, UIEvent evt) => NextResponder?.TouchesBegan(touches, evt);

        public virtual void TouchesEnded(NSSet touches, UIEvent evt) => NextResponder?.TouchesEnded(touches, evt);

    }

    /// <summary>A rectangular view: its frame, subviews and settings. Enumerating it gives its subviews.</summary>
    public class UIView : UIResponder, IEnumerable
    {
        readonly List<UIView> subviews = new List<UIView>();
        readonly List<UIGestureRecognizer> gestureRecognizers = new List<UIGestureRecognizer>();
        CGRect frame;
        CGPoint boundsOrigin;
        bool needsLayout = true;

        public UIView()
        {
            Layer = new CALayer(this);
        }

        public UIView(IntPtr handle)
            : base(handle)
        {
            Layer = new CALayer(this);
        }

        public UIView(CGRect frame)
            : this()
        {
            this.frame = frame;
        }

        public virtual CGRect Frame
        {
            get => frame;
            set
            {
                var resized = frame.Width != value.Width || frame.Height != value.Height;
                frame = value;
                if (resized)
                {
                    SetNeedsLayout();
                }
            }
        }

        public virtual CGRect Bounds => new CGRect(boundsOrigin, frame.Size);

        public UIView Superview { get; private set; }

        public override UIResponder NextResponder => Superview;

        public UIView[] Subviews => subviews.ToArray();

        public nint Tag { get; set; }

        public bool Hidden { get; set; }

        public virtual UIColor BackgroundColor { get; set; }

        public bool ClipsToBounds { get; set; }

        public virtual bool UserInteractionEnabled { get; set; } = true;

        public CALayer Layer { get; }

        public CGAffineTransform Transform { get; set; } = CGAffineTransform.MakeIdentity();

        public UISemanticContentAttribute SemanticContentAttribute { get; set; }

        protected CGPoint BoundsOrigin
        {
            get => boundsOrigin;
            set => boundsOrigin = value;
        }

        public static UIUserInterfaceLayoutDirection GetUserInterfaceLayoutDirection(UISemanticContentAttribute attribute) =>
            attribute == UISemanticContentAttribute.ForceRightToLeft ? UIUserInterfaceLayoutDirection.RightToLeft : UIUserInterfaceLayoutDirection.LeftToRight;

        public void AddSubview(UIView view)
        {
            // A null view is ignored here, while the Xamarin binding of UIView.AddSubview throws
            // ArgumentNullException for null; InsertSubview below ignores null the same way.
            if (view == null)
            {
                return;
            }

            view.RemoveFromSuperview();
            subviews.Add(view);
            view.Superview = this;
        }

        public void Add(UIView view) => AddSubview(view);

        public void InsertSubview(UIView view, nint index)
        {
            if (view == null)
            {
                return;
            }

            view.RemoveFromSuperview();
            subviews.Insert((int)Math.Max(0, Math.Min(index, subviews.Count)), view);
            view.Superview = this;
        }

        public void SendSubviewToBack(UIView view)
        {
            if (subviews.Remove(view))
            {
                subviews.Insert(0, view);
            }
        }

        public void BringSubviewToFront(UIView view)
        {
            if (subviews.Remove(view))
            {
                subviews.Add(view);
            }
        }

        public virtual void RemoveFromSuperview()
        {
            if (Superview != null)
            {
                Superview.subviews.Remove(this);
                Superview = null;
            }
        }

        /// <summary>The view itself or the first of its descendants, depth first, with the tag.</summary>
        public UIView ViewWithTag(nint tag)
        {
            if (Tag == tag)
            {
                return this;
            }

            foreach (var view in subviews)
            {
                var found = view.ViewWithTag(tag);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        public void AddGestureRecognizer(UIGestureRecognizer gestureRecognizer)
        {
            gestureRecognizers.Add(gestureRecognizer);
            gestureRecognizer.View = this;
        }

        /// <summary>Asks for the view to be drawn again; the host has no screen to draw on.</summary>
        public void SetNeedsDisplay()
        {
        }

        public void SetNeedsLayout() => needsLayout = true;

        /// <summary>Lays the view out now if it was asked for, then its subviews.</summary>
        public void LayoutIfNeeded()
        {
            if (needsLayout)
            {
                needsLayout = false;
                LayoutSubviews();
            }

            foreach (var view in Subviews)
            {
                view.LayoutIfNeeded();
            }
        }

        public virtual void LayoutSubviews()
        {
        }

        /// <summary>
        /// Nothing in this stub ever calls Draw, whereas UIKit calls it when a view marked by
        /// SetNeedsDisplay is rendered.
        /// </summary>
        public virtual void Draw(CGRect rect)
        {
        }

        public virtual void AwakeFromNib()
        {
        }

        public virtual bool PointInside(CGPoint point, UIEvent uievent) => Bounds.Contains(point);

        /// <summary>The deepest visible, touchable view under the point (in this view's bounds), front first.</summary>
        public virtual UIView HitTest(CGPoint point, UIEvent uievent)
        {
            if (Hidden || !UserInteractionEnabled || !PointInside(point, uievent))
            {
                return null;
            }

            for (int i = subviews.Count - 1; i >= 0; i--)
            {
                var view = subviews[i];
                var bounds = view.Bounds;
                // The point moves into the subview by its frame origin and bounds origin only. The
                // subview's Transform is ignored, while UIKit's point conversion applies it, so a
                // scaled view is hit here as if it were unscaled.
                var local = new CGPoint(point.X - view.Frame.X + bounds.X, point.Y - view.Frame.Y + bounds.Y);
                var hit = view.HitTest(local, uievent);
                if (hit != null)
                {
                    return hit;
                }
            }

            return this;
        }

        /// <summary>
        /// The duration is ignored: the animation block runs and the completion follows before
        /// Animate returns, whereas UIKit calls the completion later, after the animation has
        /// played.
        /// </summary>
        public static void Animate(double duration, Action animation, Action completion)
        {
            animation?.Invoke();
            completion?.Invoke();
        }

        /// <summary>
        /// The delay and options are ignored as well, while UIKit waits out the delay before the
        /// animation starts.
        /// </summary>
        public static void Animate(double duration, double delay, UIViewAnimationOptions options, Action animation, Action completion)
        {
            animation?.Invoke();
            completion?.Invoke();
        }

        public static void AnimateKeyframes(double duration, double delay, UIViewKeyframeAnimationOptions options, Action animations, UICompletionHandler completion)
        {
            animations?.Invoke();
            completion?.Invoke(true);
        }

        public IEnumerator GetEnumerator() => Subviews.GetEnumerator();
    }

    public class UIScrollView : UIView
    {
        public CGSize ContentSize { get; set; }

        public CGPoint ContentOffset
        {
            get => BoundsOrigin;
            set => BoundsOrigin = value;
        }

        public bool ShowsHorizontalScrollIndicator { get; set; } = true;
    }

    public class UILabel : UIView
    {
        public string Text { get; set; }

        public UITextAlignment TextAlignment { get; set; }

        public override bool UserInteractionEnabled { get; set; }
    }

    /// <summary>A colour as red, green, blue and alpha components from 0 to 1.</summary>
    public class UIColor : NSObject
    {
        readonly nfloat red;
        readonly nfloat green;
        readonly nfloat blue;
        readonly nfloat alpha;

        UIColor(nfloat red, nfloat green, nfloat blue, nfloat alpha)
        {
            this.red = red;
            this.green = green;
            this.blue = blue;
            this.alpha = alpha;
        }

        public static UIColor Clear => new UIColor(0, 0, 0, 0);

        public static UIColor White => new UIColor(1, 1, 1, 1);

        public static UIColor Black => new UIColor(0, 0, 0, 1);

        public static UIColor Blue => new UIColor(0, 0, 1, 1);

        public CGColor CGColor => new CGColor(red, green, blue, alpha);

        public static UIColor FromRGBA(nfloat red, nfloat green, nfloat blue, nfloat alpha) => new UIColor(red, green, blue, alpha);

        public static UIColor FromRGB(nfloat red, nfloat green, nfloat blue) => new UIColor(red, green, blue, 1);

        public void GetRGBA(out nfloat red, out nfloat green, out nfloat blue, out nfloat alpha)
        {
            red = this.red;
            green = this.green;
            blue = this.blue;
            alpha = this.alpha;
        }

        /// <summary>Makes this the fill colour of the current drawing; the host has no screen to fill.</summary>
        public void SetFill()
        {
        }

        public override string ToString() => $"UIColor({red}, {green}, {blue}, {alpha})";
    }

    public class UIFontDescriptor : NSObject
    {
        internal UIFontDescriptor(string name, nfloat pointSize, UIFontDescriptorSymbolicTraits traits)
        {
            Name = name;
            PointSize = pointSize;
            SymbolicTraits = traits;
        }

        public string Name { get; }

        public nfloat PointSize { get; }

        public UIFontDescriptorSymbolicTraits SymbolicTraits { get; }

        public UIFontDescriptor CreateWithTraits(UIFontDescriptorSymbolicTraits traits) => new UIFontDescriptor(Name, PointSize, traits);
    }

    /// <summary>A font: its family name, size and traits. The host has every family it is asked for.</summary>
    public class UIFont : NSObject
    {
        const string SystemFontName = ".SFUI";

        UIFont(UIFontDescriptor descriptor)
        {
            FontDescriptor = descriptor;
        }

        public static nfloat SystemFontSize => 17;

        public UIFontDescriptor FontDescriptor { get; }

        public string Name => FontDescriptor.Name;

        public nfloat PointSize => FontDescriptor.PointSize;

        public static UIFont SystemFontOfSize(nfloat size) => new UIFont(new UIFontDescriptor(SystemFontName, size, 0));

        public static UIFont BoldSystemFontOfSize(nfloat size) => new UIFont(new UIFontDescriptor(SystemFontName, size, UIFontDescriptorSymbolicTraits.Bold));

        public static UIFont FromName(string name, nfloat size) => string.IsNullOrEmpty(name) ? null : new UIFont(new UIFontDescriptor(name, size, 0));

        /// <summary>A size of 0 keeps the descriptor's size.</summary>
        public static UIFont FromDescriptor(UIFontDescriptor descriptor, nfloat pointSize) =>
            new UIFont(pointSize > 0 ? new UIFontDescriptor(descriptor.Name, pointSize, descriptor.SymbolicTraits) : descriptor);
    }

    public class UIStringAttributes
    {
        public UIColor ForegroundColor { get; set; }

        public UIFont Font { get; set; }
    }

    public static class UIGraphics
    {
        /// <summary>Fills a rectangle of the current drawing; the host has no screen to fill.</summary>
        public static void RectFill(CGRect rect)
        {
        }
    }

    public class UIGestureRecognizerDelegate : NSObject
    {
    }

    /// <summary>A gesture recognizer: the host's touch system (not rebuilt) sets its state and points and calls its targets.</summary>
    public class UIGestureRecognizer : NSObject
    {
        readonly List<Action> targets = new List<Action>();

        public UIView View { get; internal set; }

        public UIGestureRecognizerState State { get; set; }

        public bool CancelsTouchesInView { get; set; } = true;

        public UIGestureRecognizerDelegate Delegate { get; set; }

        public CGPoint Location { get; set; }

        public void AddTarget(Action target) => targets.Add(target);

        /// <summary>
        /// The view argument is ignored and Location comes back exactly as it was set, whereas
        /// UIKit converts the point into the given view's coordinates.
        /// </summary>
        public CGPoint LocationInView(UIView view) => Location;

    }

    public class UIPanGestureRecognizer : UIGestureRecognizer
    {
        public CGPoint Translation { get; set; }

        public CGPoint Velocity { get; set; }

        /// <summary>
        /// The view argument is ignored here too, whereas UIKit gives the translation and velocity
        /// in the given view's coordinate system.
        /// </summary>
        public CGPoint TranslationInView(UIView view) => Translation;

        public CGPoint VelocityInView(UIView view) => Velocity;
    }
}

namespace CoreAnimation
{
    /// <summary>The layer of a view: its frame is the view's frame.</summary>
    public class CALayer : NSObject
    {
        readonly UIKit.UIView view;

        internal CALayer(UIKit.UIView view)
        {
            this.view = view;
        }

        public nfloat CornerRadius { get; set; }

        public CGColor BorderColor { get; set; }

        public nfloat BorderWidth { get; set; }

        public CGRect Frame
        {
            get => view.Frame;
            set => view.Frame = value;
        }
    }
}
