using System;
using System.Reflection;

namespace Syncfusion
{
	/// <summary>
	/// The tools base library the tools web assembly resolves: the classes the tools controls use
	/// from it are built into this assembly.
	/// </summary>
	public class ToolsBaseAssembly
	{
		public static readonly string Name;
		public static readonly Assembly Assembly;

		static ToolsBaseAssembly()
		{
			Assembly = typeof(ToolsBaseAssembly).Assembly;
			string fullName = Assembly.FullName;
			Name = fullName.Substring(0, fullName.IndexOf(","));
		}
	}

	/// <summary>
	/// The grid base library the tools web assembly resolves; no class of it is used here, so it
	/// resolves to this assembly.
	/// </summary>
	public class GridBaseAssembly
	{
		public static readonly string Name;
		public static readonly Assembly Assembly;

		static GridBaseAssembly()
		{
			Assembly = typeof(GridBaseAssembly).Assembly;
			string fullName = Assembly.FullName;
			Name = fullName.Substring(0, fullName.IndexOf(","));
		}
	}
}
