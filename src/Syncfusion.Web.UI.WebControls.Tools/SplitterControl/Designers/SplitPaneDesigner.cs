using System.Web.UI.Design;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers
{
	/// <summary>
	/// This class is the designer class for the <see cref="SplitPane"/> class
	/// </summary>
    internal class SplitPaneDesigner : SplitContainerControlsDesigner
	{
	}
}
