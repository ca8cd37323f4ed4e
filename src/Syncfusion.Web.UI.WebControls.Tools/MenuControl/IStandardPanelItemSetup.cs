/*
 * Adds setters for the item image, hover image, look and disabled look.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	internal interface IStandardPanelItemSetup : IPanelItemSetup {
		//>>> Set Methods
		void SetImagePath(string sValue);
		void SetImageHoverPath(string sValue);
		void SetLook(string sValue);
		void SetLookDisabled(string sValue);
	}
}
