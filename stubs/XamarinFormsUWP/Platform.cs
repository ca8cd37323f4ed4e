// Stand-in for Xamarin.Forms' UWP platform (Forms.Init, ExportRenderer, ViewRenderer, Platform and
// GetOrCreateRenderer), also built as its WinRT platform (with WINRT defined) and its Windows Phone platform on the
// System.Windows stand-in (with WINPHONE defined): a host program, not rebuilt. Forms.Init and ExportRenderer stand
// in the platform namespace because the Android stand-in, built beside them, holds Xamarin.Forms.Forms and
// Xamarin.Forms.ExportRendererAttribute. A renderer is the native element of a Forms view: it follows the view's
// property changes and size and holds its native control.
using System;
using System.ComponentModel;
#if WINPHONE
using System.Windows;
using System.Windows.Controls;
#else
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
#endif
using Xamarin.Forms.Internals;

#if WINRT
namespace Xamarin.Forms.Platform.WinRT
#elif WINPHONE
namespace Xamarin.Forms.Platform.WinPhone
#else
namespace Xamarin.Forms.Platform.UWP
#endif
{
    public static class Forms
    {
        /// <summary>Starts Xamarin.Forms on the platform: sets its services and system resources, registers the exported renderers.</summary>
        public static void Init()
        {
            Device.PlatformServices = new UWPPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, HostSystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        class UWPPlatformServices : HostPlatformServices
        {
            public override string RuntimePlatform => Device.UWP;

            public override double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size == NamedSize.Large ? 22 : size == NamedSize.Small ? 12 : 15;

            public override void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException("The host has no timers.");

            public override SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(new Size());
        }
    }

    /// <summary>Names the renderer of a Forms view in the assembly that holds it; Forms.Init registers it.</summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target)
            : base(handler, target)
        {
        }
    }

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

    public interface IVisualElementRenderer
    {
        FrameworkElement ContainerElement { get; }

        VisualElement Element { get; }

        void SetElement(VisualElement element);
    }

    /// <summary>The renderer of a Forms view: a panel holding the native control.</summary>
    public class ViewRenderer<TElement, TNativeElement> : Panel, IVisualElementRenderer
        where TElement : View
        where TNativeElement : FrameworkElement
    {
        public TElement Element { get; private set; }

        public TNativeElement Control { get; private set; }

        public FrameworkElement ContainerElement => this;

        VisualElement IVisualElementRenderer.Element => Element;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
            }

            Element = (TElement)element;
            Platform.SetRenderer(Element, this);
            Element.PropertyChanged += OnElementPropertyChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected void SetNativeControl(TNativeElement control)
        {
            Children.Remove(Control);
            Control = control;
            Children.Add(control);
        }
    }

    /// <summary>The renderer of a Forms view that has no renderer of its own.</summary>
    public class DefaultRenderer : ViewRenderer<View, FrameworkElement>
    {
    }

    public static class Platform
    {
        public static readonly BindableProperty RendererProperty =
            BindableProperty.CreateAttached("Renderer", typeof(IVisualElementRenderer), typeof(Platform), default(IVisualElementRenderer));

        public static IVisualElementRenderer GetRenderer(VisualElement element) => (IVisualElementRenderer)element.GetValue(RendererProperty);

        public static void SetRenderer(VisualElement element, IVisualElementRenderer value) => element.SetValue(RendererProperty, value);

        /// <summary>Creates the renderer registered for the element's type, or the default one.</summary>
        public static IVisualElementRenderer CreateRenderer(VisualElement element)
        {
            var type = Registrar.Registered.GetHandlerTypeForObject(element) ?? typeof(DefaultRenderer);
            var renderer = (IVisualElementRenderer)Activator.CreateInstance(type);
            renderer.SetElement(element);
            return renderer;
        }
    }

    public static class VisualElementExtensions
    {
        public static IVisualElementRenderer GetOrCreateRenderer(this VisualElement self) => Platform.GetRenderer(self) ?? Platform.CreateRenderer(self);
    }
}
