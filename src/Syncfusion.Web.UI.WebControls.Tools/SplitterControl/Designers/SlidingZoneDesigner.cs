using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.SplitterControl.Designers
{
	/// <summary>
	/// This class is the designer class for the <see cref="SlidingZone"/> class
	/// </summary>
    internal class SlidingZoneDesigner : SplitContainerControlsDesigner
	{
	}
}
