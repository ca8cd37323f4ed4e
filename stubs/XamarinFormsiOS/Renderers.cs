// Stand-in for Xamarin.Forms' iOS renderers (ViewRenderer and Platform): a host program, not rebuilt. A renderer
// is the native view of a Forms element: it follows the element's property changes, takes the element's bounds
// as its frame and fills itself with its native control.
using System;
using System.ComponentModel;
using CoreGraphics;
using UIKit;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.iOS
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

        UIView NativeView { get; }

        void SetElement(VisualElement element);
    }

    /// <summary>The renderer of a Forms view: a view holding the native control.</summary>
    public class ViewRenderer<TView, TNativeView> : UIView, IVisualElementRenderer
        where TView : View
        where TNativeView : UIView
    {
        public TView Element { get; private set; }

        public TNativeView Control { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public UIView NativeView => this;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnPropertyChanged;
            }

            Element = (TView)element;
            Element.SetValue(Platform.RendererProperty, this);
            Element.PropertyChanged += OnPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TView>(oldElement, Element));
            UpdateFrame();
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected void SetNativeControl(TNativeView control)
        {
            Control?.RemoveFromSuperview();
            Control = control;
            AddSubview(control);
        }

        public override void LayoutSubviews()
        {
            base.LayoutSubviews();
            if (Control != null)
            {
                Control.Frame = new CGRect(0, 0, Bounds.Width, Bounds.Height);
            }
        }

        void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.XProperty.PropertyName || e.PropertyName == VisualElement.YProperty.PropertyName ||
                e.PropertyName == VisualElement.WidthProperty.PropertyName || e.PropertyName == VisualElement.HeightProperty.PropertyName)
            {
                UpdateFrame();
            }

            OnElementPropertyChanged(sender, e);
        }

        /// <summary>The frame follows the element's bounds once it has been laid out.</summary>
        void UpdateFrame()
        {
            var bounds = Element.Bounds;
            if (bounds.Width >= 0 && bounds.Height >= 0)
            {
                Frame = new CGRect(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            }
        }
    }

    /// <summary>The renderer of a Forms view that has no renderer of its own.</summary>
    public class DefaultRenderer : ViewRenderer<View, UIView>
    {
    }

    public static class Platform
    {
        public static readonly BindableProperty RendererProperty =
            BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), default(IVisualElementRenderer));

        public static IVisualElementRenderer GetRenderer(VisualElement element) => (IVisualElementRenderer)element.GetValue(RendererProperty);

        /// <summary>Creates the renderer registered for the element's type, or the default one.</summary>
        public static IVisualElementRenderer CreateRenderer(VisualElement element)
        {
            var type = Registrar.Registered.GetHandlerTypeForObject(element) ?? typeof(DefaultRenderer);
            var renderer = (IVisualElementRenderer)Activator.CreateInstance(type);
            renderer.SetElement(element);
            return renderer;
        }
    }
}
