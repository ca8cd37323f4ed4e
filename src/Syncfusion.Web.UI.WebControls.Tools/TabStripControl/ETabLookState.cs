using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// specifies the Look state of sub elements of the item
	/// </summary>
	public enum ETabLookState
	{
		/// <summary>
		/// start of enumeration
		/// </summary>
		Min,
		/// <summary>
		/// use the default state
		/// </summary>
		Default = Min,
		/// <summary>
		/// mouse hover state
		/// </summary>
		Hover,
		/// <summary>
		/// active state of the item
		/// </summary>
		Active,
		/// <summary>
		/// pushed state of the item
		/// </summary>
		Pushed,
		/// <summary>
		/// end of enumeration
		/// </summary>
		Max
	}
}
