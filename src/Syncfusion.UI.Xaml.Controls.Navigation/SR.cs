/*
 * Looks up localized strings from two resource maps held by one lazily created shared instance:
 * the application's own resource map is tried first, and the library's assembly-qualified map is
 * consulted only when that lookup yields null or empty. The instance is built on the first lookup
 * under a lock, so later calls reuse the same loaders.
 */
using System.Globalization;
using System.Text;
using Windows.ApplicationModel.Resources;
using Windows.UI.Xaml;

namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    internal sealed class SR
    {
        private static SR loader;

        private ResourceLoader resources;

        private ResourceLoader assemblyresources;

        private SR()
        {
            resources = GetLocalizedResourceManager();

            assemblyresources = ResourceLoader.GetForCurrentView("Syncfusion.SfTabControl.UWP/Syncfusion.SfTabControl.UWP.Resources");
        }

        internal static string GetString(CultureInfo culture, string name)
        {
            var loader = GetLoader();
            if (loader == null)
            {
                return null;
            }

            var str = string.Empty;
            if (loader.resources != null)
            {
                str = loader.resources.GetString(name);
            }

            if (string.IsNullOrEmpty(str) && loader.assemblyresources != null)
            {
                str = loader.assemblyresources.GetString(name);
            }

            return str;
        }

        /// <summary>
        /// Returns null instead of throwing when no application is current or the loader lookup
        /// fails, which leaves GetString to rely on the library map alone.
        /// </summary>
        private static ResourceLoader GetLocalizedResourceManager()
        {
            try
            {
                if (Windows.UI.Xaml.Application.Current != null)
                {
                    return ResourceLoader.GetForCurrentView("Syncfusion.SfTabControl.UWP.Resources");
                }
            }
            catch
            {
            }

            return null;
        }

        private static SR GetLoader()
        {
            lock (typeof(SR))
            {
                return loader ?? (loader = new SR());
            }
        }
    }
}
