using System;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Supplies the localized strings of the controls, by name: from the application's
	/// <see cref="LocalizationProvider.Provider"/> when set, else from the resources embedded in the
	/// control assembly ("{default namespace}.Resources.{assembly name}"), else the name itself.
	/// </summary>
	public abstract class LocalizationResourceAccessor
	{
		private ResourceManager resources;

		/// <summary>
		/// The assembly holding the resources.
		/// </summary>
		protected abstract Assembly GetControlAssembly();

		/// <summary>
		/// The default namespace the resources were embedded under.
		/// </summary>
		protected abstract string GetControlAssemblyDefaultNamespace();

		/// <summary>
		/// The embedded resources of the control assembly.
		/// </summary>
		public ResourceManager Resources
		{
			get
			{
				if ( resources == null )
				{
					Assembly assembly = GetControlAssembly();
					resources = new ResourceManager( GetControlAssemblyDefaultNamespace() + ".Resources." + assembly.GetName().Name, assembly );
				}
				return resources;
			}
		}

		public string GetString( string name )
		{
			return GetString( CultureInfo.CurrentUICulture, name, null );
		}

		public string GetString( string name, params object[] args )
		{
			return GetString( CultureInfo.CurrentUICulture, name, args );
		}

		public string GetString( CultureInfo culture, string name, params object[] args )
		{
			string value = null;
			ILocalizationProvider provider = LocalizationProvider.Provider;
			if ( provider != null )
			{
				value = provider.GetLocalizedString( culture ?? CultureInfo.CurrentUICulture, name, this );
			}
			if ( value == null )
			{
				try
				{
					value = Resources.GetString( name, culture );
				}
				catch ( MissingManifestResourceException )
				{
				}
			}
			if ( value == null )
			{
				return name;
			}
			return args != null && args.Length > 0 ? string.Format( culture, value, args ) : value;
		}
	}

	/// <summary>
	/// Supplied by an application to localize the strings of the controls.
	/// </summary>
	public interface ILocalizationProvider
	{
		/// <summary>
		/// The string for the name in the culture, or null to keep the built-in one.
		/// </summary>
		string GetLocalizedString( CultureInfo culture, string name, object obj );
	}
}
