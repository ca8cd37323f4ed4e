// Stand-in for Xamarin.Forms' Android platform start (Forms.Init and the platform services it sets): a host
// program, not rebuilt. Runs on the calling thread; it has no network, timers run on a thread-pool timer.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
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

        /// <summary>Starts Xamarin.Forms on the platform: sets its services and system resources.</summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            Device.PlatformServices = new AndroidPlatformServices();
            DependencyService.Register<ISystemResourcesProvider, AndroidSystemResourcesProvider>();
            IsInitialized = true;
        }

        class AndroidSystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        class AndroidPlatformServices : IPlatformServices
        {
            public bool IsInvokeRequired => false;

            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public string RuntimePlatform => Device.Android;

            public void BeginInvokeOnMainThread(Action action) => action();

            public Ticker CreateTicker() => throw new NotSupportedException("The host has no frame ticker.");

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input)
            {
                using (var md5 = MD5.Create())
                {
                    var bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                    var hex = new StringBuilder();
                    foreach (var b in bytes)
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
                        return 10;
                    case NamedSize.Small:
                        return 14;
                    case NamedSize.Large:
                        return 22;
                    default:
                        return 18;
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
                var renderer = (Xamarin.Forms.Platform.Android.IVisualElementRenderer)view.GetValue(Xamarin.Forms.Platform.Android.Platform.RendererProperty);
                var size = renderer == null ? new Size() : new Size(renderer.View.Width, renderer.View.Height);
                return new SizeRequest(size);
            }
        }
    }
}
