/*
 * Declares the group bar's type and item-type enums, and the read-only data a group item exposes
 * when it is rendered.
 */
using System.Drawing.Design;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils
{
	public enum GroupBarType
    {
		StdGroupBar
	}

	public enum GroupItemType
    {
		Panel,
		GroupItem
	}

	/// <summary>
	/// Extends the menu panel-item view with image paths, an expanded flag and client-side script.
	/// Each look comes both as a name string and as a GroupBarItemLook object, in normal and
	/// disabled form.
	/// </summary>
	public interface IGroupItemRenderingData
        : Syncfusion.Web.UI.WebControls.Tools.Menus.IPanelItemRenderingData
    {
		bool HasImage {get;}
		bool IsExpanded {get;}
		string GetImagePath();
        string ImageFullPath { get;}
		string GetImageHoverPath();
        string ImageHoverFullPath { get;}
		string GetLook();
		Styles.GroupBarItemLook CombinedLook { get;}
		string GetClientSide();	
		string GetLookDisabled();
		Styles.GroupBarItemLook CombinedLookDisabled {get;}
	}
}
