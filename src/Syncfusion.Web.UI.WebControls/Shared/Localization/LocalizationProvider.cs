#region using directives
using System;
using System.Text;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;
using System.Security.Policy;
using System.Resources;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Security;
using System.Security.Permissions;
#endregion

namespace Syncfusion.Web.UI.WebControls.Shared.Localization
{
    /// <summary>
    /// This class allows strings to be read from a localization resource file.
    /// The file needs to be embeded in a compiled application.
    /// It also provides a string for the Right to Left languages if they are exist.
    /// </summary>
    public class LocalizationProvider
    {
        private IResourceLocator m_EmbededLocator;
        private IResourceLocator m_GlobalLocator;

        /// <summary>
        /// The class key is the last dotted segment of the manager's base name; global resources
        /// are searched under that key, and the manager itself serves embedded strings.
        /// </summary>
        public LocalizationProvider(ResourceManager manager)
        {
            // For example, a base name "A.B.Resources.Grid" gives the class key "Grid".
            string classKey = GetClassKey(manager.BaseName);
            m_GlobalLocator = new GlobalResourceLocator(classKey);
            m_EmbededLocator = new EmbeddedResourceLocator(manager);
        }
        
        /// <summary>
        /// Initializes new instance of the LocalizationProvider class with the specified source type.
        /// </summary>
        /// <param name="type">The type instance to use as source.</param>
        public LocalizationProvider(Type type)
            : this(type, type.Name, null)
        {
        }

        /// <summary>
        /// Initializes new instance of the LocalizationProvider class with the specified source type and culture.
        /// </summary>
        /// <param name="type">The type instance to use as source.</param>
        /// <param name="sClassKey">The resource class key.</param>
        /// <param name="culture">The culture instance.</param>
        public LocalizationProvider(Type type, string sClassKey, CultureInfo culture)
        {
            // Both locators share the same class key, so an App_GlobalResources file with that
            // name can override the embedded strings key by key.
            m_GlobalLocator = new GlobalResourceLocator(type, sClassKey);
            m_EmbededLocator = new EmbeddedResourceLocator(type, sClassKey);
        }

        private static string GetClassKey(string sNamespace)
        {
            // With no dot in the name, LastIndexOf returns -1, so the whole name is kept.
            string classKey = sNamespace.Substring(sNamespace.LastIndexOf('.') + 1);
            return classKey;
        }

        /// <summary>
        /// Gets the string for the specified resource key and current UI culture.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <returns>The string.</returns>
        public string GetString(string resourceKey)
        {
            string sResult = GetString(resourceKey, CultureInfo.CurrentUICulture);  
            return sResult;
        }

        /// <summary>
        /// Gets the string for the specified resource key and culture.
        /// </summary>
        /// <param name="resourceKey">The resource key.</param>
        /// <param name="culture">The culture instance.</param>
        /// <returns>The string.</returns>
        public string GetString(string resourceKey, CultureInfo culture)
        {
            // A null culture falls back to the current UI culture, so the global locator always
            // gets a non-null culture from here and its lookup is not skipped.
            if (culture == null) culture = CultureInfo.CurrentUICulture;
            // Global resources are tried first so the site can override the strings; embedded
            // resources are used only when the global lookup yields null.
            string global = m_GlobalLocator.GetString(resourceKey, culture);
            if(global == null){
                global = m_EmbededLocator.GetString(resourceKey, culture);
            }
            // Null when neither source has the key.
            return global;
        }

        /// <summary>
        /// Returns a string presentation of the array with keys and strings.
        /// </summary>
        /// <param name="arrKeys">The array with strings keys.</param>
        /// <returns>The serialized string.</returns>
        public string Serialize(string[] arrKeys)
        {
            string sResult = Serialize(arrKeys, CultureInfo.CurrentUICulture);
            return sResult;
        }

        /// <summary>
        /// Returns a string presentation of the array with keys and strings.
        /// </summary>
        /// <param name="arrKeys">The array with strings keys.</param>
        /// <param name="culture">The culture instance to get string.</param>
        /// <returns>The serialized string.</returns>
        public string Serialize(string[] arrKeys, CultureInfo culture)
        {
            // Output is comma-separated key:value pairs in key order; only values are
            // JSON-encoded. For example, keys {"Ok","Cancel"} give Ok:"OK",Cancel:"Cancel".
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < arrKeys.Length; i++)
            {
                // The comma goes before every pair except the first, so there is no trailing
                // separator.
                if (i != 0) sb.Append(",");
                string key = arrKeys[i];
                // A missing string serializes as null.
                string value = GetString(key, culture);
                sb.Append(key);
                sb.Append(":");
                // Writes straight into the same builder, so no intermediate string is made per
                // value.
                serializer.Serialize(value, sb);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Provides the string for right to left languages.
        /// </summary>
        /// <param name="manager">The resource manager.</param>
        /// <returns>The string value or null if not exists.</returns>
        public static string GetRightToLeftString(ResourceManager manager)
        {
            // Null when no "RightToLeft" string exists in either source.
            string rlt = GetString(manager, "RightToLeft");
            return rlt;
        }

        /// <summary>
        /// Provides the resource string for specified resource manager and resource key.
        /// </summary>
        /// <param name="manager">The resource manager.</param>
        /// <param name="sResourceKey">The resource key.</param>
        /// <returns>The string.</returns>
        public static string GetString(ResourceManager manager, string sResourceKey)
        {
            // Passing a null culture means the current UI culture is used.
            string value = GetString(manager, sResourceKey, null);
            return value;
        }

        /// <summary>
        /// Gets the string for the specified resource manager, resource key and culture instance.
        /// </summary>
        /// <param name="manager">The resource manager.</param>
        /// <param name="sResourceKey">The resource key.</param>
        /// <param name="culture">The culture instance.</param>
        /// <returns>The string.</returns>
        public static string GetString(ResourceManager manager, string sResourceKey, CultureInfo culture)
        {
            // A null culture falls back to the current UI culture, so the application's global
            // resources are consulted on every call.
            string result = null;
            if (culture == null) culture = CultureInfo.CurrentUICulture;
            // first, seek in application directory
            try
            {
                string sClassKey = GetClassKey(manager.BaseName);
                object obj = HttpContext.GetGlobalResourceObject(sClassKey, sResourceKey, culture);
                // The cast throws for a non-string resource; the catch below turns that into a
                // fall-through to the embedded lookup.
                if (obj != null) result = (string)obj;
            }
            catch (Exception)
            {
                // we shouldn't rise exception here, because we don't know final setup of user application
            }

            // second, seek in embeded resource
            if (result == null) result = manager.GetString(sResourceKey, culture);

            return result;
        }

        private static Hashtable VerifiedGlobalResources = new Hashtable();

        /// <summary>
        /// Reads strings compiled into the component assembly.
        /// </summary>
        private class EmbeddedResourceLocator : IResourceLocator
        {
            private ResourceManager m_resource;

            public EmbeddedResourceLocator(ResourceManager manager)
            {
                m_resource = manager;
            }

            public EmbeddedResourceLocator(Type type)
                : this(type, type.Name)
            {
            }

            public EmbeddedResourceLocator(Type type, string sClassKey)
            {
                // The base name is "<namespace>.Resources", plus ".<class key>" when one is given;
                // for example, namespace "A.B" and key "Grid" give "A.B.Resources.Grid".
                string baseName = type.Namespace + ".Resources";
                if (!Utilities.IsStringEmpty(sClassKey)) baseName += "." + sClassKey;
                m_resource = new ResourceManager(baseName, type.Assembly);
                // Case-insensitive keys, so "ok" and "OK" find the same entry.
                m_resource.IgnoreCase = true;
            }

            #region IResourceLocator Members

            public string GetString(string resourceKey)
            {
                // A null culture lets ResourceManager use the current UI culture.
                return GetString(resourceKey, null);
            }

            public string GetString(string resourceKey, CultureInfo culture)
            {
                // Returns null when the key is missing in the culture chain and the neutral
                // resources.
                return m_resource.GetString(resourceKey, culture);
            }

            #endregion

           
        }

        /// <summary>
        /// Reads strings from the site's App_GlobalResources under a fixed class key.
        /// </summary>
        private class GlobalResourceLocator : IResourceLocator
        {
            private string m_sClassKey = "";

            public GlobalResourceLocator(string sClassKey)
            {
                m_sClassKey = sClassKey;
            }

            /// <summary>
            /// The type is not used; only the class key decides the lookup.
            /// </summary>
            public GlobalResourceLocator(Type type, string sClassKey)
                : this(sClassKey)
            {
            }

            #region IResourceLocator Members
            public string GetString(string resourceKey)
            {
                // With a null culture this always returns null, because the lookup below requires
                // a culture.
                return this.GetString(resourceKey, null);
            }

            public string GetString(string resourceKey, CultureInfo culture)
            {
                string global = GetString(m_sClassKey, resourceKey, culture);
                return global;
            }

            #endregion

            public static string GetString(string classKey, string resourceKey, CultureInfo culture)
            {
                string result = null;
                // Without a culture no lookup is attempted, so the result stays null.
                if (culture != null)
                {
                    try
                    {
                        // Fails outside a request or when no global resource file matches; any
                        // such failure is swallowed and yields null.
                        object obj = HttpContext.GetGlobalResourceObject(classKey, resourceKey, culture);
                        // A non-string value throws on the cast and is also reported as null.
                        if (obj != null) result = (string)obj;
                    }
                    catch (Exception)
                    {
                        // we shouldn't rise exception here, because we don't know final setup of user application
                    }
                }
                return result;
            }

            private void ThrowCannotFindStringException(string resourceKey)
            {
                throw new System.InvalidOperationException(string.Format("Cannot find a string resource with key '{0}' in App_GlobalResources/{1}.resx. Please, make sure that your custom localization has all needed resource strings, or copy the original localization resources from your installation folder to App_GlobalResources.", resourceKey, m_sClassKey));
            }
        }
        /// <summary>
        /// Common lookup shape for the global and embedded sources; both return null for a missing
        /// key.
        /// </summary>
        private interface IResourceLocator
        {
            string GetString(string resourceKey);
            string GetString(string resourceKey, CultureInfo culture);
        }
    }   
    
    /// <summary>
    /// Strongly-typed and parameterized string resources.
    /// </summary>
    internal sealed class SR
    {
        /// <summary>
        /// The Culture String Resources like as CallbackRefreshText
        /// </summary>
        internal const string CallbackRefreshText = "CallbackRefreshText";

        /// <summary>
        /// The String string Resources like as DateTimeRangeInfo 
        /// </summary>
        internal const string DateTimeRangeInfo = "DateTimeRangeInfo";

        #region Loader

        /// <summary>
        /// The manager is built from this type, so strings come from the resources named after SR
        /// in this assembly.
        /// </summary>
        private SR()
        {
             resources = new global::System.Resources.ResourceManager(GetType());
        }

        /// <summary>
        /// Lazily creates the single shared loader; the lock keeps concurrent first calls from
        /// building two managers.
        /// </summary>
        private static SR GetLoader()
        {
            lock (typeof(SR))
            {
                if (loader == null)
                    loader = new SR();
            }
            return loader;
        }

        private global::System.Resources.ResourceManager resources;

        private static SR loader;

        #endregion

        #region Methods

            #region GetString
            /// <summary>
            /// Arguments are formatted into the string only when it exists and at least one
            /// argument is given.
            /// </summary>
            public static string GetString(global::System.Globalization.CultureInfo culture, string name, params object[] args)
            {
                SR sys = GetLoader();
                if (sys == null)
                    return null;
                try
                {
                    string resxString = sys.resources.GetString(name, culture);
                    if (resxString != null && args != null && args.Length > 0)
                        return string.Format(resxString, args);
                    return resxString;
                }
                catch (Exception)
                {
                    // ignore all exceptions caused by trials to read localizable resource
                    return name;
                }
            }

            public static string GetString(string name)
            {
                // A null culture means the current UI culture.
                return GetString(null, name);
            }

            public static string GetString(string name, params object[] args)
            {
                return GetString(null, name, args);
            }

            public static string GetString(global::System.Globalization.CultureInfo culture, string name)
            {

                SR sys = GetLoader();

                if (sys == null)
                    return null;

                // Unlike the formatting overload, exceptions here are not caught.
                return sys.resources.GetString(name, culture);
            }

            #endregion

            #region GetObject
            public static object GetObject(global::System.Globalization.CultureInfo culture, string name)
            {
                SR sys = GetLoader();

                if (sys == null)
                    return null;

                return sys.resources.GetObject(name, culture);
            }

            public static object GetObject(string name)
            {
                return GetObject(null, name);
            }


            #endregion

            #region GetBoolean

            /// <summary>
            /// Returns false when the resource is missing or is not a boxed bool; there is no
            /// conversion from other types.
            /// </summary>
            public static bool GetBoolean(global::System.Globalization.CultureInfo culture, string name)
            {
                bool boolVal = false;

                SR sys = GetLoader();

                if (sys == null)
                    return boolVal;

                object val = sys.resources.GetObject(name, culture);

                if (val is bool) boolVal = (bool)val;

                return boolVal;

            }

            public static bool GetBoolean(string name)
            {
                return GetBoolean(null, name);
            }


            #endregion

            #region GetByte

            /// <summary>
            /// Only an exact boxed byte is accepted; an int resource of the same value returns 0.
            /// </summary>
            public static byte GetByte(global::System.Globalization.CultureInfo culture, string name)
            {
                SR sys = GetLoader();

                byte byteVal = 0;

                if (sys == null)
                    return byteVal;

                object val = sys.resources.GetObject(name, culture);

                if (val is byte) byteVal = (byte)val;

                return byteVal;

            }

            public static byte GetByte(string name)
            {
                return GetByte(null, name);
            }

            #endregion

            #region GetChar

            /// <summary>
            /// Returns '\0' unless the resource is a boxed char.
            /// </summary>
            public static char GetChar(global::System.Globalization.CultureInfo culture, string name)
            {

                SR sys = GetLoader();

                char charVal = '\0';

                if (sys == null)
                    return charVal;

                object val = sys.resources.GetObject(name, culture);

                if (val is char) charVal = (char)val;

                return charVal;

            }

            public static char GetChar(string name)
            {
                return GetChar(null, name);
            }

            #endregion

            #region GetDouble

            /// <summary>
            /// Only a boxed double is read; a float or int resource gives 0.
            /// </summary>
            public static double GetDouble(global::System.Globalization.CultureInfo culture, string name)
            {

                SR sys = GetLoader();

                double doubleVal = 0;

                if (sys == null)
                    return doubleVal;

                object val = sys.resources.GetObject(name, culture);

                if (val is double) doubleVal = (double)val;

                return doubleVal;

            }

            public static double GetDouble(string name)
            {
                return GetDouble(null, name);
            }

            #endregion

            #region GetFloat 

            /// <summary>
            /// Only a boxed float is read; a double resource gives 0.
            /// </summary>
            public static float GetFloat(global::System.Globalization.CultureInfo culture, string name)
            {

                SR sys = GetLoader();

                float floatVal = 0;

                if (sys == null)
                    return floatVal;

                object val = sys.resources.GetObject(name, culture);

                if (val is float) floatVal = (float)val;

                return floatVal;

            }

            public static float GetFloat(string name)
            {
                return GetFloat(null, name);
            }

            #endregion

            #region GetInt

            public static int GetInt(string name)
            {
                return GetInt(null, name);
            }

            /// <summary>
            /// Only a boxed int is read; a long or short resource gives 0.
            /// </summary>
            public static int GetInt(global::System.Globalization.CultureInfo culture, string name)
            {

                SR sys = GetLoader();

                int intVal = 0;

                if (sys == null)
                    return intVal;

                object val = sys.resources.GetObject(name, culture);

                if (val is int) intVal = (int)val;

                return intVal;

            }
            #endregion

            #region GetLong
            public static long GetLong(string name)
            {
                return GetLong(null, name);
            }

            /// <summary>
            /// Only a boxed long is read; an int resource gives 0.
            /// </summary>
            public static long GetLong(global::System.Globalization.CultureInfo culture, string name)
            {

                SR sys = GetLoader();

                long longVal = 0;

                if (sys == null)
                    return longVal;

                object val = sys.resources.GetObject(name, culture);

                if (val is long) longVal = (long)val;

                return longVal;

            }
            #endregion

            #region GetShort

            /// <summary>
            /// Only a boxed short is read; other numeric types give 0.
            /// </summary>
            public static short GetShort(global::System.Globalization.CultureInfo culture, string name)
            {
                SR sys = GetLoader();

                short shortVal = 0;

                if (sys == null)
                    return shortVal;

                object val = sys.resources.GetObject(name, culture);

                if (val is short) shortVal = (short)val;

                return shortVal;

            }

            public static short GetShort(string name)
            {
                return GetShort(null, name);
            }
            #endregion

        #endregion
    }

    /// <summary>
    /// This attribute is used to provide the resources through ResourceManager for CategoryAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    internal sealed class SRCategoryAttribute : CategoryAttribute
    {
        /// <summary>
        /// Initilaizes the instance of SRCategoryAttribute class
        /// </summary>
        /// <param name="category">Represents string that received from Resource</param>
        public SRCategoryAttribute(string category) : base(category) { }

        /// <summary>
        /// This represents string that was obtained from resource manager
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected override string GetLocalizedString(string value) 
        {
            // The category text given in the attribute is treated as a resource key; a failed
            // lookup returns the key itself.
            return SR.GetString(value);
        }
    }   

    /// <summary>
    /// This attribute is used to provide the resources through ResourceManager for DescriptionAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    internal sealed class SRDescriptionAttribute : DescriptionAttribute
    {
   
        /// <summary>
        /// Ensures the resource lookup runs once per attribute instance; later reads return the
        /// stored text.
        /// </summary>
        bool replaced;
        /// <summary>
        /// Initializes the instance of SRDescriptionAttribute class.
        /// </summary>
        /// <param name="description">Gets Description from resource</param>
        public SRDescriptionAttribute(string description) : base(description) { }

        /// <summary>
        /// Gets Description from resource
        /// </summary>
        public override string Description
        {
            get
            {
                if (!replaced)
                {
                    // Set before the lookup, so a failing lookup is not retried.
                    replaced = true;

                    // The original text is used as the key, and the localized result replaces it;
                    // a missing key leaves the description null.
                    DescriptionValue = SR.GetString(base.Description);
                }
                return base.Description;
            }
        }
    }
}
