/*
 * Command event arguments that carry the chosen MenuItem as the command argument, with Item
 * casting it back.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuCommandEventArgs.
	/// </summary>
	public class MenuCommandEventArgs : System.Web.UI.WebControls.CommandEventArgs
	{
		public MenuCommandEventArgs (string sCommandName, MenuItem miItem) : base (sCommandName, miItem)
		{
		}


		public MenuItem Item
		{
			get
			{
				return (MenuItem)CommandArgument;
			}
		}
	}
}
