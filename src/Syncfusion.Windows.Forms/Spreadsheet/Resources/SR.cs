namespace Syncfusion.Windows.Forms.Spreadsheet.Resources
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// Implements SR
    /// </summary>
    internal sealed class SR
    {
        /// <summary>
        /// Implements <see cref="ResourceManager"/>
        /// </summary>
        private ResourceManager resources;

        /// <summary>
        /// Implements static <see cref="SR"/>
        /// </summary>
        private static SR loader;

        /// <summary>
        /// Prevents a default instance of the <see cref="SR"/> class from being created.
        /// </summary>
        private SR()
        {
            // The entry assembly is tried first; the control's own resources are used only when no
            // localized manager is found there.
            ResourceManager localizedResourceManager = GetLocalizedResourceManager(this.GetType().Assembly);
            if (localizedResourceManager == null)
            {
                // Falls back to the designer-generated resource class so a manager is always set
                // after construction.
                this.resources = Syncfusion_Spreadsheet_Windows.ResourceManager;
            }
            else
            {
                this.resources = localizedResourceManager;
            }
        }

        /// <summary>
        /// Set resource from assembly with namespace.
        /// </summary>
        /// <param name="assembly">Implements assembly.</param>
        /// <param name="_namespace">Implements string namespace.</param>
        internal static void SetResources(Assembly assembly, string _namespace)
        {
            // Ensures the singleton exists before its resources field is replaced below.
            var resourceManager = GetLoader();
            // The first lookup uses the assembly and namespace the caller passed in.
            ResourceManager specificResourceManager = GetLocalizedResourceManager(assembly, _namespace);
            // This repeats the call above with the same arguments, so it gives the same result.
            if (specificResourceManager == null)
                specificResourceManager = GetLocalizedResourceManager(assembly, _namespace);
            // When the caller's assembly has no matching resource, the search moves to the entry
            // assembly, whose simple name is used as the namespace, e.g. "MyApp, Version=..."
            // gives "MyApp".
            if (specificResourceManager == null)
            {
                // GetEntryAssembly can return null when called from unmanaged code, and the next
                // line would then throw.
                assembly = Assembly.GetEntryAssembly();
                _namespace = assembly.FullName.Split(',')[0];
            }
            if (specificResourceManager == null)
                specificResourceManager = GetLocalizedResourceManager(assembly, _namespace);
            // Whatever was found before replaces the singleton's manager, so later lookups use the
            // latest SetResources call.
            if (specificResourceManager == null)
            {
                resourceManager.resources = Syncfusion_Spreadsheet_Windows.ResourceManager;
            }
            else
            {
                resourceManager.resources = specificResourceManager;
            }
        }

        /// <summary>
        /// Gets the application root namespace.
        /// </summary>
        /// <returns>Implements Application root namespace.</returns>
        private static ResourceManager GetLocalizedResourceManager(Assembly assembly, string _namespace)
        {
            try
            {
                Assembly spreadsheetResourcesAssembly = Assembly.GetExecutingAssembly();
                ResourceManager resourceManager;
                bool isResourceAvailable = false;
                // Only an exact manifest name matches, e.g. namespace "MyApp" and this assembly
                // named "Syncfusion.Spreadsheet.Windows" give
                // "MyApp.Resources.Syncfusion.Spreadsheet.Windows.resources".
                foreach (var resource in assembly.GetManifestResourceNames())
                {
                    if (resource.Equals(string.Format("{0}.Resources.{1}.resources", _namespace, spreadsheetResourcesAssembly.FullName.Split(',')[0])))
                    {
                        isResourceAvailable = true;
                        break;
                    }
                }

                // The ResourceManager base name is the manifest name without the ".resources"
                // suffix.
                if (isResourceAvailable)
                {
                    resourceManager = new ResourceManager(string.Format("{0}.Resources.{1}", _namespace, spreadsheetResourcesAssembly.FullName.Split(',')[0]), assembly);
                }
                else
                {
                    // Without a match in the given assembly, the control's built-in resources are
                    // used instead.
                    resourceManager = new ResourceManager(string.Format("Syncfusion.Windows.Forms.Spreadsheet.Resources.{0}", spreadsheetResourcesAssembly.FullName.Split(',')[0]), spreadsheetResourcesAssembly);
                }

                // With tryParents set, a resource set for the UI culture or any parent culture up
                // to the neutral one counts as available.
                CultureInfo cultureInfo = CultureInfo.CurrentUICulture;
                // A manager is returned only when some resource set loads; otherwise null tells
                // the caller to try the next source.
                if (resourceManager.GetResourceSet(cultureInfo, true, true) != null)
                    return resourceManager;
            }
            catch (Exception)
            {
                // Nothing need to be done
                // This catch block is used to prevent the exceptions that due to resource related issue.
                return null;
            }

            return null;
        }

        /// <summary>
        /// Gets the loader.
        /// </summary>
        /// <returns>Implements SR.</returns>
        private static SR GetLoader()
        {
            // Locking on the type object makes concurrent first calls create only one instance.
            lock (typeof(SR))
            {
                if (loader == null)
                {
                    loader = new SR();
                }

                return loader;
            }
        }

        /// <summary>
        /// Gets the application root namespace.
        /// </summary>
        /// <returns>Implements Application root namespace.</returns>
        private static ResourceManager GetLocalizedResourceManager(Assembly controlAssembly)
        {
            // Get the entry assembly
            var appAssembly = Assembly.GetEntryAssembly();
            // GetEntryAssembly is null in some hosts, such as when started from unmanaged code, so
            // null is returned and the built-in resources are used.
            if (appAssembly == null)
            {
                return null;
            }

            try
            {
                ResourceManager resourceManager = null;
                // Two layouts are accepted in the application: the control's resources at the root
                // namespace or under a "Resources" folder.
                string mainAssemblyNamespaceResName = string.Format("{0}.{1}.resources", appAssembly.FullName.Split(',')[0], controlAssembly.FullName.Split(',')[0]);
                string subAssemblyNamespaceResName = string.Format("{0}.Resources.{1}.resources", appAssembly.FullName.Split(',')[0], controlAssembly.FullName.Split(',')[0]);
                // The "Resources" folder layout takes precedence when both are present.
                if (appAssembly.GetManifestResourceNames().Contains(subAssemblyNamespaceResName))
                {
                    resourceManager = new ResourceManager(string.Format("{0}.Resources.{1}", appAssembly.FullName.Split(',')[0], controlAssembly.FullName.Split(',')[0]), appAssembly);
                }
                else if (appAssembly.GetManifestResourceNames().Contains(mainAssemblyNamespaceResName))
                {
                    resourceManager = new ResourceManager(string.Format("{0}.{1}", appAssembly.FullName.Split(',')[0], controlAssembly.FullName.Split(',')[0]), appAssembly);
                }
                else
                {
                    // When the application supplies neither, the control's own embedded resources
                    // are used.
                    resourceManager = new ResourceManager(string.Format("Syncfusion.Windows.Forms.Spreadsheet.Resources.{0}", controlAssembly.FullName.Split(',')[0]), controlAssembly);
                }

                // resourceManager is always assigned above, so this check always passes.
                if (resourceManager != null)
                {
                    CultureInfo cultureInfo = CultureInfo.CurrentUICulture;
                    if (resourceManager.GetResourceSet(cultureInfo, true, true) != null)
                        return resourceManager;
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// Release all resources held by resources.
        /// </summary>
        public static void ReleaseResources()
        {
            // Does nothing if called before any lookup or SetResources has created the loader.
            if (loader != null)
            {
                loader.resources.ReleaseAllResources();
            }
        }

        /// <summary>
        /// Gets the string. It is similar to resourceManager.GetString()
        /// </summary>        
        /// <param name="culture">culture info</param>
        /// <param name="name">Name of the resource to be retrieved</param>
        /// <param name="args">sting args</param>
        /// <returns>string value</returns>
        public static string GetString(CultureInfo culture, string name, params object[] args)
        {
            // The args array is passed on as the separate params entries.
            return SpreadsheetLocalizationResourceAccessor.Instance.GetString(culture, name, args);
        }
        
        public static string GetString(string name)
        {
            return SpreadsheetLocalizationResourceAccessor.Instance.GetString(name);
        }

        /// <summary>
        /// Gets the string. It is similar to resourceManager.GetString()
        /// </summary>        
        /// <param name="name">Name of the resource to be retrieved</param>        
        /// <param name="args">sting args</param>        
        /// <returns>string value</returns>
        public static string GetString(string name, params object[] args)
        {
            return SpreadsheetLocalizationResourceAccessor.Instance.GetString(name, args);
        }

        /// <summary>
        /// Gets the string. It is similar to resourceManager.GetString()
        /// </summary>        
        /// <param name="name">name of the resource to be retrieved</param>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <returns>string value</returns>
        public static string GetString(CultureInfo culture, string name)
        {
            // Passing (object)null sends one null argument rather than a null params array.
            return SpreadsheetLocalizationResourceAccessor.Instance.GetString(culture, name, (object)null);
        }

        /// <summary>
        /// Gets the Object. It is similar to resourceManager.GetObject()
        /// </summary>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <returns>Object value</returns>
        public static object GetObject(CultureInfo culture, string name)
        {
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                // Passing a null culture makes ResourceManager use the current UI culture.
                return SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
            }

            return null;
        }
        /// <summary>
        /// Gets the Object. It is similar to resourceManager.GetObject()
        /// </summary>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <returns>Object value</returns>
        public static object GetObject(string name)
        {
            return SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name);
        }

        /// <summary>
        /// Gets the boolean. It is similar to resourceManager.GetString()
        /// </summary>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <returns>Boolean value</returns>
        public static bool GetBoolean(CultureInfo culture, string name)
        {
            bool value = false;
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                object resValue = SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
                // A missing key or a value of another type gives false; the value is not
                // converted.
                if (resValue is bool)
                {
                    value = (bool)resValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Get the resource with predefined CurrentUICulture.
        /// </summary>
        /// <param name="name">Resource key name</param>
        /// <returns>Boolean value.</returns>
        public static bool GetBoolean(string name)
        {
            return GetBoolean(null, name);
        }

        /// <summary>
        /// Gets the byte. It is similar to resourceManager.GetString()
        /// </summary>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <returns>Byte value</returns>
        public static byte GetByte(CultureInfo culture, string name)
        {
            byte value = 0;
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                object resValue = SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
                // Only an exact boxed byte is accepted; e.g. an int resource of 5 gives 0.
                if (resValue is byte)
                {
                    value = (byte)resValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Get the resource with predefined CurrentUICulture.
        /// </summary>
        /// <param name="name">Resource key name</param>
        /// <returns>Byte value</returns>
        public static byte GetByte(string name)
        {
            return GetByte(null, name);
        }

        /// <summary>
        /// Gets the char. It is similar to resourceManager.GetString()
        /// </summary>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <returns>Char value</returns>
        public static char GetChar(CultureInfo culture, string name)
        {
            char value = '\0';
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                object resValue = SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
                if (resValue is char)
                {
                    value = (char)resValue;
                }
            }
            return value;
        }

        /// <summary>
        /// Get the resource with predefined CurrentUICulture.
        /// </summary>
        /// <param name="name">Resource key name</param>
        /// <returns>Char value</returns>
        public static char GetChar(string name)
        {
            return GetChar(null, name);
        }

        /// <summary>
        /// Gets the Double. It is similar to resourceManager.GetString()
        /// </summary>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <returns>Double value</returns>
        public static double GetDouble(CultureInfo culture, string name)
        {
            double value = 0;
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                object resValue = SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
                if (resValue is double)
                {
                    value = (double)resValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Get the resource with predefined CurrentUICulture.
        /// </summary>
        /// <param name="name">Resource key name</param>
        /// <returns>Double value</returns>
        public static double GetDouble(string name)
        {
            return GetDouble(null, name);
        }

        /// <summary>
        /// Gets the Float. It is similar to resourceManager.GetString()
        /// </summary>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <returns>Float value</returns>
        public static float GetFloat(CultureInfo culture, string name)
        {
            float value = 0;
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                object resValue = SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
                // A boxed double does not match float, so a double resource gives 0.
                if (resValue is float)
                {
                    value = (float)resValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Get the resource with predefined CurrentUICulture.
        /// </summary>
        /// <param name="name">Resource key name</param>
        /// <returns>Float value</returns>
        public static float GetFloat(string name)
        {
            return GetFloat(null, name);
        }

        /// <summary>
        /// Get the resource with predefined CurrentUICulture.
        /// </summary>
        /// <param name="name">Resource key name</param>
        /// <returns>Int value</returns>
        public static int GetInt(string name)
        {
            return GetInt(null, name);
        }

        /// <summary>
        /// Gets the Int. It is similar to resourceManager.GetString()
        /// </summary>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <returns>Int value</returns>
        public static int GetInt(CultureInfo culture, string name)
        {
            int value = 0;
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                object resValue = SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
                // Unboxing needs the exact type, so a long or short resource gives 0 here.
                if (resValue is int)
                {
                    value = (int)resValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Get the resource with predefined CurrentUICulture.
        /// </summary>
        /// <param name="name">Resource key name</param>
        /// <returns>Long value.</returns>
        public static long GetLong(string name)
        {
            return GetLong(null, name);
        }

        /// <summary>
        /// Gets the Long. It is similar to resourceManager.GetString()
        /// </summary>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <param name="culture">The culture to get the formattings from</param>
        /// <returns>Long value.</returns>
        public static long GetLong(CultureInfo culture, string name)
        {
            long value = 0;
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                object resValue = SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
                if (resValue is long)
                {
                    value = (long)resValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Gets the short. It is similar to resourceManager.GetString()
        /// </summary>
        /// <param name="name">name of the resource to be retrieved</param>
        /// <param name="culture">The culture to get the formattings from</param>        
        /// <returns>short value.</returns>
        public static short GetShort(CultureInfo culture, string name)
        {
            short value = 0;
            if (SpreadsheetLocalizationResourceAccessor.Instance != null)
            {
                object resValue = SpreadsheetLocalizationResourceAccessor.Instance.Resources.GetObject(name, culture);
                if (resValue is short)
                {
                    value = (short)resValue;
                }
            }

            return value;
        }

        /// <summary>
        /// Get the resource with predefined CurrentUICulture.
        /// </summary>
        /// <param name="name">Resource key name</param>
        /// <returns>Short value.</returns>
        public static short GetShort(string name)
        {
            return GetShort(null, name);
        }
    }
}
