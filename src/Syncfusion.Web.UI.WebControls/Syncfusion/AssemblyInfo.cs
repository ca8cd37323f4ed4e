using System.Web.UI;

namespace Syncfusion
{
	/// <summary>
	/// This class can be used as a dummy class to reference Syncfusion.Shared.Web assembly from the "Add Reference" dialog
	/// </summary>
	[System.Runtime.InteropServices.ComVisibleAttribute(false)]
    internal class AssemblyInfo : SharedWebAssembly
	{
	}
}
