/*
 * Looks up localized strings through a single, lazily created ResourceLoader. The loader tries a
 * culture-specific resource map first and, outside design mode, falls back to the base map.
 * GetString returns null when no map could be loaded.
 */
using Windows.ApplicationModel.Resources;
using Windows.ApplicationModel;
using Windows.UI.Xaml;
using System.Globalization;

namespace Syncfusion.UI.Xaml.Spreadsheet.Resources
{
    /// <summary>
	/// A strongly-typed resource class, for looking up localized strings, etc.
	/// </summary>
	internal sealed class SR
	{
		private ResourceLoader resources;

		private static SR loader;

		private SR() 
		{
			var manager = GetLocalizedResourceManager();
			if(manager == null)
			{
				if(DesignMode.DesignModeEnabled)
				{
					this.resources = null;
				}
				else
				{
					this.resources = ResourceLoader.GetForViewIndependentUse(@"Syncfusion.WeltaTro.UWP/Syncfusion.WeltaTro.UWP.Resources");
				}
			}
			else
			{
				this.resources = manager;
			}
		}

		private static SR GetLoader() 
		{
			// Locking on the type serializes first creation, so only one instance is built.
			lock (typeof(SR)) 
			{
				if (loader == null) 
				{
					loader = new SR();
				}
				return loader; 
			} 
		}

		private static ResourceLoader GetLocalizedResourceManager()
		{
			string name = string.Empty;
			// Any exception while loading is swallowed and null is returned, which makes the
			// constructor fall back to the base map.
			try
			{
				if(DesignMode.DesignModeEnabled)
				{
					return null;
				}
				if(Application.Current != null)
				{
					name = @"Syncfusion.WeltaTro.UWP.Resources";

					// en-US uses the base resource name; any other UI culture appends its name,
					// e.g. "fr-FR" gives "Syncfusion.WeltaTro.UWP.Resources.fr-FR".
					if (System.Globalization.CultureInfo.CurrentUICulture.Name != "en-US")
						name = name + "." + System.Globalization.CultureInfo.CurrentUICulture.Name;
					return ResourceLoader.GetForViewIndependentUse(name);
				}
			}
			catch
			{				
			}
			return null;
		}

		public static string GetString(CultureInfo culture, string name) 
		{
			var srHelper = GetLoader();
			if(srHelper == null)
				return null;
			if(srHelper.resources == null)
			{
				return null;
			}
			// Strings come from the map chosen when the single instance was first built.
			return srHelper.resources.GetString(name);
		}
	}
}
