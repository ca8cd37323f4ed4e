using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents the default values binding of a toolbar item.
	/// </summary>
	internal interface IToolBarItemDefaultBinding : ICommonItemDefaultBinding
	{
		/// <summary>
		/// Values applied to toolbar items built from a data source when no data field supplies
		/// them.
		/// </summary>
		ToolBarButtonType ButtonType {get; set; }
		AppearanceMode AppearanceMode {get; set; }
		TextPosition TextPosition {get; set; }
		bool Pushed {get; set; }
		bool ShowEllipsis {get; set; }
		bool TextWrap {get; set; }
	}


	/// <summary>
	/// Represents the data field binding of a toolbar item.
	/// </summary>
	internal interface IToolBarItemDataBinding : ICommonItemDataBinding
	{
		/// <summary>
		/// Names of data source fields to read for each toolbar item property; an empty name means
		/// the property is not bound.
		/// </summary>
		string ButtonTypeField{get; set;}
		string AppearanceModeField{get; set;}
		string TextPositionField{get; set;}
		string PushedField{get; set;}
		string ShowEllipsisField{get; set;}
		string TextWrapField{get; set;}
	}
}
