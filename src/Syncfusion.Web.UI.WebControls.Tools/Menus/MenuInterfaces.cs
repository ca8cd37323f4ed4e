using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// The rendering data of a menu node; the panel item data add to it.
	/// </summary>
	public interface IMenuItemRenderingData
	{
	}

	/// <summary>
	/// The setup of a standard panel: that of any panel.
	/// </summary>
	internal interface IStandardPanelSetup : IPanelSetup
	{
	}

	/// <summary>
	/// The rendering data of a standard panel: those of any panel.
	/// </summary>
	public interface IStandardPanelRenderingData : IPanelRenderingData
	{
	}
}
