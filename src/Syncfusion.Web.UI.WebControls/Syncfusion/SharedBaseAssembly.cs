using System;
using System.Reflection;

namespace Syncfusion
{
	/// <summary>
	/// The shared base library the web assemblies resolve: the classes the web controls use from it
	/// are built into this assembly.
	/// </summary>
	public class SharedBaseAssembly
	{
		public static readonly string Name;
		public static readonly Assembly Assembly;

		static SharedBaseAssembly()
		{
			Assembly = typeof(SharedBaseAssembly).Assembly;
			string fullName = Assembly.FullName;
			Name = fullName.Substring(0, fullName.IndexOf(","));
		}
	}
}
