// Stand-in for Xamarin.Forms' Android renderers (ViewRenderer, Platform and the layout tracker): a host program,
// not rebuilt. A renderer is the native view of a Forms element: it follows the element's property changes and
// its bounds.
using System;
using System.ComponentModel;
using Android.Content;
using Xamarin.Forms.Internals;
using AView = Android.Views.View;
using AViewGroup = Android.Views.ViewGroup;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    public interface IVisualElementRenderer : IDisposable
    {
        VisualElement Element { get; }

        VisualElementTracker Tracker { get; }

        AViewGroup ViewGroup { get; }

        AView View { get; }

        void SetElement(VisualElement element);
    }

    /// <summary>Lays a renderer's native view out at its element's bounds, in device pixels.</summary>
    public class VisualElementTracker : IDisposable
    {
        readonly IVisualElementRenderer renderer;

        public VisualElementTracker(IVisualElementRenderer renderer)
        {
            this.renderer = renderer;
        }

        public void UpdateLayout()
        {
            var element = renderer.Element;
            var density = renderer.View.Context.Resources.DisplayMetrics.Density;
            var bounds = element.Bounds;
            renderer.View.Layout((int)(bounds.X * density), (int)(bounds.Y * density), (int)((bounds.X + bounds.Width) * density), (int)((bounds.Y + bounds.Height) * density));
        }

        public void Dispose()
        {
        }
    }

    /// <summary>The renderer of a Forms view: a frame holding the native control.</summary>
    public class ViewRenderer<TView, TNativeView> : AViewGroup, IVisualElementRenderer
        where TView : View
        where TNativeView : AView
    {
        public ViewRenderer(Context context)
            : base(context)
        {
            Tracker = new VisualElementTracker(this);
        }

        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        public VisualElementTracker Tracker { get; }

        VisualElement IVisualElementRenderer.Element => Element;

        AViewGroup IVisualElementRenderer.ViewGroup => this;

        AView IVisualElementRenderer.View => this;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            }

            Element = (TView)element;
            Element.SetValue(Platform.RendererProperty, this);
            Element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TView>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
            {
                RemoveView(Control);
            }

            Control = control;
            AddView(control);
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            Control?.Layout(0, 0, r - l, b - t);
        }
    }

    /// <summary>The renderer of a Forms view that has no renderer of its own: a view group standing for it.</summary>
    public class DefaultRenderer : ViewRenderer<View, AView>
    {
        public DefaultRenderer(Context context)
            : base(context)
        {
        }
    }

    public static class Platform
    {
        public static readonly BindableProperty RendererProperty =
            BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), default(IVisualElementRenderer));

        public static IVisualElementRenderer CreateRenderer(VisualElement element) => CreateRendererWithContext(element, Forms.Context);

        /// <summary>Creates the renderer registered for the element's type, or the default one.</summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            var type = Registrar.Registered.GetHandlerTypeForObject(element) ?? typeof(DefaultRenderer);
            var renderer = (IVisualElementRenderer)Activator.CreateInstance(type, context);
            renderer.SetElement(element);
            return renderer;
        }
    }
}
