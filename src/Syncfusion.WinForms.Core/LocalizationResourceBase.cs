namespace Syncfusion.WinForms.Core
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Provides a base class for loading and managing localized resources for a controls.
    /// </summary>
    public class LocalizationResourceBase
    {
        /// <summary>
        /// Stores the loader instance for resources.
        /// </summary>
        private static LocalizationResourceBase loader;

        /// <summary>
        /// Resource manager for culture-specific resources.
        /// </summary>
        private ResourceManager resources;

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationResourceBase"/> class
        /// and loads culture-specific string resources for a Syncfusion control.
        /// </summary>
        public LocalizationResourceBase()
        {
            // Location of the resource file
            string nameSpace = "Syncfusion.Windows.Forms";

            // Get the resource manager and control assembly
            ResourceManager manager = GetLocalizedResourceManager(GetType().Assembly, nameSpace);

            // When no resource set matches, resources stays null; GetString then catches the
            // resulting exception and returns the name.
            if (manager != null)
            {
                // Assign the resource manager to the current control manager
                this.resources = manager;
            }
        }

        /// <summary>
        /// Changes the resource path of the assembly for localizing strings.
        /// </summary>
        /// <param name="controlAssembly">The assembly containing the resources to be localized.</param>
        /// <param name="nameSpace">The namespace of the resources.</param>
        public static void SetResources(Assembly controlAssembly, string nameSpace)
        {
            ResourceManager resourceManager = GetLocalizedResourceManager(controlAssembly, nameSpace);
            // If no validated manager is found, this falls back to an unchecked manager built from
            // the given namespace and assembly.
            if (resourceManager == null)
            {
                resourceManager = new ResourceManager(nameSpace, controlAssembly);
            }

            try
            {
                // The loader is replaced only when resources exist for the current UI culture or
                // its parents; otherwise the earlier resources stay in effect.
                if (resourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true) != null)
                {
                    loader = GetLoader();
                    loader.resources = resourceManager;
                }
            }
            catch
            {
                // Ignore exceptions to avoid disruption
            }
        }

        /// <summary>
        /// Gets the value of the string resource for the localizable property.
        /// </summary>
        /// <param name="name">Resource name.</param>
        /// <returns>The localized resource string, or the name if the resources cannot be read.</returns>
        public static string GetString(string name)
        {
            LocalizationResourceBase loader = GetLoader();
            try
            {
                // A missing key returns null rather than the name; only exceptions, such as a null
                // resource manager or missing resources, fall back to name.
                return loader.resources.GetString(name, null);
            }
            catch
            {
                return name;
            }
        }

        /// <summary>
        /// Gets the shared instance of the <see cref="LocalizationResourceBase"/>, creating it if needed.
        /// </summary>
        /// <returns>The <see cref="LocalizationResourceBase"/> instance.</returns>
        private static LocalizationResourceBase GetLoader()
        {
            // Lazy creation without locking can build more than one loader when threads race; the
            // last assignment wins.
            if (loader == null)
            {
                loader = new LocalizationResourceBase();
            }

            return loader;
        }

        /// <summary>
        /// Loads the Syncfusion resource file for localization based on the culture info.
        /// </summary>
        /// <param name="controlAssembly">Control assembly having resources.</param>
        /// <param name="nameSpace">Namespace of the resources.</param>
        /// <returns>Returns the resource manager encapsulating the resource dictionary.</returns>
        private static ResourceManager GetLocalizedResourceManager(Assembly controlAssembly, string nameSpace = "")
        {
            // GetEntryAssembly returns null when the code is hosted from unmanaged code, as in a
            // designer, so the executing assembly stands in.
            Assembly entryAssembly = Assembly.GetEntryAssembly();
            if (entryAssembly == null)
            {
                entryAssembly = Assembly.GetExecutingAssembly();
            }

            try
            {
                if (string.IsNullOrEmpty(nameSpace))
                {
                    nameSpace = controlAssembly.GetName().Name;
                }

                ResourceManager resourceManager;
                // Only the simple name before the first comma is used; for example, "App,
                // Version=..." becomes "App".
                var controlAssemblyName = controlAssembly.FullName.Split(',')[0];
                var entryAssemblyName = entryAssembly.FullName.Split(',')[0];
                
                string assemblyResources = $"{entryAssemblyName}.{controlAssemblyName}.resources";
                string assemblyResourcesInFolder = $"{entryAssemblyName}.Resources.{controlAssemblyName}.resources";

                // Prefer resources embedded in the entry assembly
                if (entryAssembly.GetManifestResourceNames().Contains(assemblyResourcesInFolder))
                {
                    resourceManager = new ResourceManager(
                        $"{entryAssemblyName}.Resources.{controlAssemblyName}",
                        entryAssembly);
                }
                else if (entryAssembly.GetManifestResourceNames().Contains(assemblyResources))
                {
                    resourceManager = new ResourceManager(
                        $"{entryAssemblyName}.{controlAssemblyName}",
                        entryAssembly);
                }
                else
                {
                    string controlAssemblyNameStr = controlAssembly.FullName.Split(',')[0];
                    resourceManager = new ResourceManager(
                        $"{nameSpace}.Resources.{controlAssemblyNameStr}",
                        controlAssembly);
                }

                if (resourceManager != null)
                {
                    CultureInfo uiCulture = CultureInfo.CurrentUICulture;

                    // Validate culture resources
                    if (resourceManager.GetResourceSet(uiCulture, true, true) != null)
                    {
                        return resourceManager;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as a missing satellite assembly, yields null so callers can
                // fall back instead of failing.
                return null;
            }

            return null;
        }
    }
}
