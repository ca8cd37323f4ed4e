using Syncfusion.Web.UI.WebControls.Tools.Common;
namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	///  enumeration of the tab item types
	/// </summary>
	public enum ETabItemType
	{
		/// <summary>
		/// simple tab item
		/// </summary>
		Simple,
		/// <summary>
		/// template tab item
		/// </summary>
		Template
	};
}
