/*
 * Read-only access to the client-side handler strings for item select, mouse-over and mouse-out.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	internal interface IMenuGenericData {
		string GetClientSideOnItemSelect();
		string GetClientSideOnItemMouseOver();
		string GetClientSideOnItemMouseOut();
	}
}
