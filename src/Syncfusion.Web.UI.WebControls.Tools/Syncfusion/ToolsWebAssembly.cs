/*
 * Computes this assembly's simple name and reference once, in the static constructor, and offers
 * AssemblyResolver as a handler for the app domain's resolve event. The resolver first matches the
 * requested name by prefix against several known assemblies, then falls back to an exact
 * simple-name match among the assemblies already loaded.
 */
using System;
using System.Reflection;

namespace Syncfusion
{
	#region ToolsWebAssembly
	/// <summary>
	/// Holds the name and reference of this assembly and resolves the related assemblies.
	/// </summary>
	public class ToolsWebAssembly
	{
		public static readonly string Name;
		public static readonly System.Reflection.Assembly Assembly;
		public static readonly string RootNamespace;

		static ToolsWebAssembly()
		{
			RootNamespace = "Syncfusion.Tools.Web";
			Assembly = typeof(ToolsWebAssembly).Assembly;
			string fullName = Assembly.FullName;
			int commaIndex = fullName.IndexOf(",");
			// Keeps the text before the first comma, so a full name such as "X, Version=…" gives
			// "X".
			Name = fullName.Substring(0, commaIndex);
		}

		/// <summary>
		/// Returns the loaded assembly that matches the requested name.
		/// </summary>
		public static System.Reflection.Assembly AssemblyResolver(object sender, System.ResolveEventArgs e)
		{
			// The prefix checks run in this order, so the first name that matches decides the
			// result.
			if (e.Name.StartsWith(SharedBaseAssembly.Name))
			{
				return SharedBaseAssembly.Assembly;
			}
			if (e.Name.StartsWith(GridBaseAssembly.Name))
			{
				return GridBaseAssembly.Assembly;
			}
			if (e.Name.StartsWith(ToolsBaseAssembly.Name))
			{
				return ToolsBaseAssembly.Assembly;
			}
			if (e.Name.StartsWith(SharedWebAssembly.Name))
			{
				return SharedWebAssembly.Assembly;
			}
			if (e.Name.StartsWith(Name))
			{
				return Assembly;
			}
			System.Reflection.Assembly[] assemblies = System.AppDomain.CurrentDomain.GetAssemblies();
			for (int i = 0; i < assemblies.Length; i++)
			{
				// Compares only the part before the first comma, trimmed, so version and culture
				// are ignored.
				if (assemblies[i].GetName().Name == e.Name.Split(',')[0].Trim())
				{
					return assemblies[i];
				}
			}
			// Null tells the runtime that this handler did not find the assembly.
			return null;
		}

		public ToolsWebAssembly()
		{
		}
	}
	#endregion
}
