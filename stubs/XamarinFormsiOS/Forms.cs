// Stand-in for Xamarin.Forms' iOS platform start (Forms.Init and the platform services it sets): a host program,
// not rebuilt. It stands in the platform namespace because the Android stand-in, built beside it, holds
// Xamarin.Forms.Forms. Runs on the calling thread; it has no network, timers run on a thread-pool timer.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.iOS
{
    public static class Forms
    {
        /// <summary>Starts Xamarin.Forms on the platform: sets its services and system resources.</summary>
        public static void Init()
        {
            Device.PlatformServices = new IOSPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, IOSSystemResourcesProvider>();
        }

        class IOSSystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class IOSPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.iOS;

            public void BeginInvokeOnMainThread(Action action) => action();

            public Ticker CreateTicker() => throw new NotSupportedException("The host has no frame ticker.");

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    var hex = new StringBuilder();
                    foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    {
                        hex.Append(b.ToString("x2"));
                    }

                    return hex.ToString();
                }
            }

            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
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

            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException("The host has no network.");

            public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("The host has no isolated storage.");

            public void OpenUriAction(Uri uri) => throw new NotSupportedException("The host has no browser.");

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                Timer timer = null;
                timer = new Timer(_ =>
                {
                    if (!callback())
                    {
                        timer.Dispose();
                    }
                }, null, interval, interval);
            }

            public void QuitApplication()
            {
            }

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
            {
                var renderer = Platform.GetRenderer(view);
                var size = renderer == null ? new Size() : new Size(renderer.NativeView.Frame.Width, renderer.NativeView.Frame.Height);
                return new SizeRequest(size);
            }
        }
    }
}
