// Stand-in for Xamarin.Forms' Android platform start (Forms.Init, the platform services it sets and the renderers
// it registers from the loaded assemblies' ExportRenderer attributes): a host program, not rebuilt. The services it shares with the other platforms are in HostPlatformServices.cs.
using System;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>The context of the activity the application was started in.</summary>
        public static Context Context { get; private set; }

        public static bool IsInitialized { get; private set; }

        /// <summary>Starts Xamarin.Forms on the platform: sets its services and system resources, registers the exported renderers.</summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, HostSystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
            IsInitialized = true;
        }

        class AndroidPlatformServices : HostPlatformServices
        {
            public override string RuntimePlatform => Device.Android;

            public override double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro:
                        return 10;
                    case NamedSize.Small:
                        return 14;
                    case NamedSize.Large:
                        return 22;
                    default:
                        return 18;
                }
            }

            public override SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var renderer = (Xamarin.Forms.Platform.Android.IVisualElementRenderer)view.GetValue(Xamarin.Forms.Platform.Android.Platform.RendererProperty);
                var size = renderer == null ? new Size() : new Size(renderer.View.Width, renderer.View.Height);
                return new SizeRequest(size);
            }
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
}
