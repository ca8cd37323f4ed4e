namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents a control that provides the CSS class of its root element.
	/// </summary>
	internal interface IControlWithRootCssClass
	{
		/// <summary>
		/// Gets the CSS class of the root element of the control.
		/// </summary>
		/// <returns>The CSS class name.</returns>
		string GetControlRootCssClass();
	}
}
