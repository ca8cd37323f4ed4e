#region Using Directives

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Provides the CSS class of an html page element that represents a BasicPanelItem.
	/// </summary>
	internal interface IBasicPanelItemRenderingData : IPanelItemRenderingData, IMenuItemRenderingData
	{
		/// <summary>
		/// CSS class assigned to the html element of the panel item.
		/// </summary>
		string CSSClass
		{
			get;
		}

	}

	/// <summary>
	/// Provides special queries to tell some additional CSS classes that must be assigned to an 
	/// html page element that represents a BasicPanelItem.
	/// </summary>
	public interface IBasicPanelRenderingData : IPanelRenderingData
	{
		#region Properties

		/// <summary>
		/// Gets the CSS class of the panel.
		/// </summary>
		string CSSClass
		{
			get;
		}
		#endregion


	}
}
