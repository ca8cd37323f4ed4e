/*
 * Adds the item image and hover image plus normal and disabled looks, each as a raw getter and a
 * combined or full-path property.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	public interface IStandardPanelItemRenderingData : IPanelItemRenderingData {
		bool HasImage { get; }
		string GetImagePath();
		string ImageFullPath { get; }
		string GetImageHoverPath();
		string ImageHoverFullPath { get; }
		string GetLook();
		MenuItemLookBase CombinedLook { get; }
		string GetLookDisabled();
		MenuItemLookBase CombinedLookDisabled { get; }
	}
}
