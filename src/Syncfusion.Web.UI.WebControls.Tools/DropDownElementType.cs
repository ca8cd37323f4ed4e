/*
 * Chooses whether a dropdown element is a button or an image.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	public enum DropDownElementType
	{
		Button = 0,
		Image
	}
}
