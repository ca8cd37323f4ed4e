using System.Reflection;
using System.Resources;

namespace Syncfusion.Windows.Forms.Spreadsheet.Resources
{
    /// <summary>
    /// Supplies the localized strings of the spreadsheet: from the application's localization
    /// provider when set, else from the strings embedded with the spreadsheet.
    /// </summary>
    public class SpreadsheetLocalizationResourceAccessor : LocalizationResourceAccessor
    {
        public static readonly SpreadsheetLocalizationResourceAccessor Instance = new SpreadsheetLocalizationResourceAccessor();

        protected override Assembly GetControlAssembly()
        {
            return GetType().Assembly;
        }

        protected override string GetControlAssemblyDefaultNamespace()
        {
            return "Syncfusion.Windows.Forms.Spreadsheet";
        }
    }

    /// <summary>
    /// The strings embedded with the spreadsheet ("Syncfusion.Windows.Forms.Spreadsheet.Resources.{assembly name}").
    /// </summary>
    internal static class Syncfusion_Spreadsheet_Windows
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                {
                    Assembly assembly = typeof(Syncfusion_Spreadsheet_Windows).Assembly;
                    resourceManager = new ResourceManager("Syncfusion.Windows.Forms.Spreadsheet.Resources." + assembly.GetName().Name, assembly);
                }
                return resourceManager;
            }
        }
    }
}
