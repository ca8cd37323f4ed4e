/*
 * Exposes what a group bar item's rendering queries: image flags and paths, expanded state, normal
 * and disabled combined looks, and a client-side string.
 */
#region Using Directives


#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// GroupBar spedific data query interface
	/// </summary>
	public interface IGroupItemRenderingData
	{
		#region Properties

		bool	HasImage {get;}
		bool	IsExpanded {get;}

		string	ImageFullPath  {get;}

		string	ImageHoverFullPath {get;}


		GroupBarItemLookBase CombinedLook {get;}


		string GetClientSide();


		string GetLookDisabled();

		GroupBarItemLookBase	CombinedLookDisabled {get; }

		#endregion
	}
	
}
