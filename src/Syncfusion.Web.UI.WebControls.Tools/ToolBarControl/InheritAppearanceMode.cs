namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	/// <summary>
	/// The text a toolbar item shows once its appearance mode is inherited: None for an image
	/// only item.
	/// </summary>
	public enum InheritAppearanceMode
	{
		None,
		TextOnly,
		ImageAndText
	}
}
