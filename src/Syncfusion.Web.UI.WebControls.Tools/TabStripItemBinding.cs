using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

using Styles	   = Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles;
namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents a class for enums binding
	/// </summary>
	internal interface ITabStripItemDefaultBinding : ICommonItemDefaultBinding
	{
		/// <summary>
		/// Values a tab item takes when no data field supplies them; see
		/// TabStripItemBindingDefaults.
		/// </summary>
		TabLayout ChildLayout {get; set; }
		TabImageAndTextPosition  ImageAndTextPosition {get; set; }
		TabTextAlign TextAlign {get; set; }
		TabTextLayout TextLayout {get; set; }

	}


	/// <summary>
	/// Represents a class for bool field binding
	/// </summary>
	internal interface ITabStripItemDataBinding : ICommonItemDataBinding
	{
		/// <summary>
		/// Names of data source fields for tab item properties; an empty name means not bound.
		/// </summary>
		string ChildLayoutField{get; set;}
		string ImageAndTextPositionField{get; set;}
		string TextAlignField{get; set;}
		string TextLayoutField{get; set;}
		string SelectedField{get; set;}

	}

}
