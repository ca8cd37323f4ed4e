namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The HTML elements a renderer builds for one item of a panel; each renderer's parts class
	/// names its own, and the rendering context hands the current one on while the item renders.
	/// </summary>
	internal interface IPanelItemStructure
	{
	}
}
