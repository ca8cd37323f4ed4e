using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;

namespace Syncfusion.Runtime.Serialization
{
	/// <summary>
	/// Settings shared by the code that saves and restores the state of controls: the culture
	/// values are written in, and the binder that finds the saved types again.
	/// </summary>
	public static class AppStateSerializer
	{
		private static readonly SerializationBinder customBinder = new AssemblyNameBinder();

		/// <summary>
		/// The culture values are converted in; null for the current culture.
		/// </summary>
		public static CultureInfo SerializationCulture { get; set; }

		/// <summary>
		/// Finds a saved type by its name among the loaded assemblies, whatever the version of the
		/// assembly that saved it.
		/// </summary>
		public static SerializationBinder CustomBinder
		{
			get
			{
				return customBinder;
			}
		}

		private sealed class AssemblyNameBinder : SerializationBinder
		{
			public override Type BindToType( string assemblyName, string typeName )
			{
				string simpleName = new AssemblyName( assemblyName ).Name;
				foreach ( Assembly assembly in AppDomain.CurrentDomain.GetAssemblies() )
				{
					if ( assembly.GetName().Name == simpleName )
					{
						Type type = assembly.GetType( typeName );
						if ( type != null )
						{
							return type;
						}
					}
				}
				return Type.GetType( typeName + ", " + simpleName );
			}
		}
	}
}
