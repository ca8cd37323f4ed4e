/*
 * Serves localization resources from the assembly of the running type, under a fixed default
 * namespace, through one shared static instance.
 */
using System.Reflection;

namespace Syncfusion.Windows.Forms
{
    public class SharedLocalizationResourceAccessor : LocalizationResourceAccessor
    {
        public static new SharedLocalizationResourceAccessor Instance = new SharedLocalizationResourceAccessor();

        protected override Assembly GetControlAssembly()
        {
            // GetType() uses the runtime type, so a subclass in another assembly would report that
            // assembly.
            return GetType().Assembly;
        }

        protected override string GetControlAssemblyDefaultNamespace()
        {
            return "Syncfusion.Windows.Forms";
        }
    }
}
