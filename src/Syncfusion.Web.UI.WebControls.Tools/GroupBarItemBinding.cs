using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents the default values binding of a group bar item.
	/// </summary>
	internal interface IGroupBarItemDefaultBinding : ICommonItemDefaultBinding
	{
		/// <summary>
		/// Values a group bar item takes when no data field supplies them; see
		/// GroupBarItemBindingDefaults.
		/// </summary>
		GroupBarTextPosition TextPosition {get; set; }
		bool Expanded {get; set; }
		string ExpandImageUrl {get; set; }
		string CollapseImageUrl {get; set; }
	}


	/// <summary>
	/// Represents the data field binding of a group bar item.
	/// </summary>
	internal interface IGroupBarItemDataBinding : ICommonItemDataBinding
	{
		/// <summary>
		/// Names of data source fields for group bar item properties; an empty name means not
		/// bound.
		/// </summary>
		string KeyboardShortcutField{get; set;}
		string ExpandedField{get; set;}
		string ExpandImageUrlField{get; set;}
		string CollapseImageUrlField{get; set;}
	}
}
