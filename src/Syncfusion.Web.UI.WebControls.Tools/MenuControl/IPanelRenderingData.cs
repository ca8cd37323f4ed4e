/*
 * Read-only per-panel rendering settings: layout, size, arrow and check images, scroll button
 * images with hover variants, transitions and sub-panel offsets.
 */
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	public interface IPanelRenderingData {
		MenuPanelLayout GetLayout();
		/// <summary>
		/// Height and width each have an Own getter beside the plain one; the arrow and check image
		/// getters likewise pair with a Path property and an IsDefault flag.
		/// </summary>
		Unit GetHeightOwn();
		Unit GetHeight();
		Unit GetWidthOwn();
		Unit GetWidth();
		string GetImagePathRoot();
		string GetImageArrow();
		string ImageArrowPath { get; }
		string GetImageCheck();
		string ImageCheckPath { get; }
		string GetScrollUpImage();
		string GetScrollUpImageHover();
		string GetScrollDownImage();  
		string GetScrollDownImageHover();
		string GetScrollLeftImage();  
		string GetScrollLeftImageHover();
		string GetScrollRightImage();
		string GetScrollRightImageHover();
		TransitionFilter GetExpandTransition();
		TransitionFilter GetCollapseTransition();
		int GetSubPanelOffsetX();
		int GetSubPanelOffsetY();

		bool IsDefaultArrowImage { get; }
		bool IsDefaultCheckImage { get; }
	}
}
