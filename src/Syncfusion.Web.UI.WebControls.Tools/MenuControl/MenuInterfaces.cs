namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The rendering side of a menu node (the kinds of items add their own data: the panel items'
	/// images, the standard items' looks).
	/// </summary>
	public interface IMenuItemRenderingData
	{
	}

	/// <summary>
	/// The setup of a standard panel (the panel of standard items): that of any panel.
	/// </summary>
	internal interface IStandardPanelSetup : IPanelSetup
	{
	}

	/// <summary>
	/// The rendering data of a standard panel: that of any panel.
	/// </summary>
	public interface IStandardPanelRenderingData : IPanelRenderingData
	{
	}
}
