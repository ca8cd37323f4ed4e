namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// The style manager (of the Web.UI namespace) under the shared controls' namespace.
	/// </summary>
	public class CSSManager : Syncfusion.Web.UI.CSSManager
	{
	}
}
