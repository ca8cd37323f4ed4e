// Stand-in for Xamarin.Forms' iOS platform start (Forms.Init, the platform services it sets and the renderers it
// registers from the loaded assemblies' ExportRenderer attributes): a host program, not rebuilt. It stands in the
// platform namespace because the Android stand-in, built beside it, holds Xamarin.Forms.Forms and
// Xamarin.Forms.ExportRendererAttribute. The services it shares with the other platforms are in
// ../XamarinFormsAndroid/HostPlatformServices.cs.
using System;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.iOS
{
    public static class Forms
    {
        /// <summary>Starts Xamarin.Forms on the platform: sets its services and system resources, registers the exported renderers.</summary>
        public static void Init()
        {
            Device.PlatformServices = new IOSPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, HostSystemResourcesProvider>();
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        class IOSPlatformServices : HostPlatformServices
        {
            public override string RuntimePlatform => Device.iOS;

            public override double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                switch (size)
                {
                    case NamedSize.Micro:
                        return 12;
                    case NamedSize.Small:
                        return 14;
                    case NamedSize.Large:
                        return 22;
                    default:
                        return 17;
                }
            }

            public override SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var renderer = Platform.GetRenderer(view);
                var size = renderer == null ? new Size() : new Size(renderer.NativeView.Frame.Width, renderer.NativeView.Frame.Height);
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
