/*
 * Declares the rendering view of a tab item: the panel-item view plus image presence and paths,
 * and look names with their TabItemLook objects for normal and disabled states.
 */
using System.Drawing.Design;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;


namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils
{
	public interface ITabItemRenderingData : IPanelItemRenderingData
	{
		bool HasImage {get;}
		string GetImagePath();
        string ImageFullPath { get;}
		string GetImageHoverPath();
        string ImageHoverFullPath { get;}
		string GetLook();
		TabItemLook CombinedLook {get;}
		string GetLookDisabled();
		TabItemLook CombinedLookDisabled {get;}
	}
}
