using System.Reflection;
using Syncfusion;

namespace Syncfusion.Web.UI.WebControls.Tools {
	#region AssemblyInfo
	/// <summary>
	/// Assembly class used for referencing this library's assembly.
	/// </summary>
	internal class AssemblyInfo : ToolsWebAssembly
    {
	}
	#endregion
}
