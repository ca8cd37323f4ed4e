namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Provides the names of the client side event handlers.
	/// </summary>
	public interface IClientSideEvents
	{
		/// <summary>
		/// Gets or sets the client side handler called when an item is collapsed.
		/// </summary>
		string ClientSideOnItemCollapsed {get; set;}

		/// <summary>
		/// Gets or sets the client side handler called when an item is expanded.
		/// </summary>
		string ClientSideOnItemExpand {get; set;}

		/// <summary>
		/// Gets or sets the client side handler called when the mouse enters an item.
		/// </summary>
		string ClientSideOnMouseOver {get; set;}

		/// <summary>
		/// Gets or sets the client side handler called when the mouse leaves an item.
		/// </summary>
		string ClientSideOnMouseOut {get; set;}

		/// <summary>
		/// Gets or sets the client side handler called when an item is selected.
		/// </summary>
		string ClientSideOnSelect {get; set;}
	}
}
