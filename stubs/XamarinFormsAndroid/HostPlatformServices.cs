// Stand-in for what Xamarin.Forms' platforms share in the services Forms.Init sets: compiled into the Android,
// iOS, UWP, WinRT and Windows Phone platform stand-ins, each giving its platform's name, font sizes and native
// sizes. Runs on the calling thread; the host has no network, storage or browser.
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    internal abstract class HostPlatformServices : IPlatformServices
    {
        public bool IsInvokeRequired => false;

        public OSAppTheme RequestedTheme => OSAppTheme.Light;

        public abstract string RuntimePlatform { get; }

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

        public abstract double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes);

        public Color GetNamedColor(string name) => Color.Default;

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException("The host has no network.");

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException("The host has no isolated storage.");

        public void OpenUriAction(Uri uri) => throw new NotSupportedException("The host has no browser.");

        /// <summary>Runs the callback on a thread-pool timer until it answers false.</summary>
        public virtual void StartTimer(TimeSpan interval, Func<bool> callback)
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

        public abstract SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint);
    }

    /// <summary>The system resources of the platform: none beyond Forms' own.</summary>
    internal class HostSystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
