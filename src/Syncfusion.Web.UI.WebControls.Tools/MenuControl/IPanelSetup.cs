/*
 * Write side of IPanelRenderingData, with one setter for each of its Get methods. The
 * ImageArrowPath and ImageCheckPath properties and the IsDefaultArrowImage and IsDefaultCheckImage
 * flags have no setter here, so only the implementing class determines them.
 */
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	internal interface IPanelSetup {

		//>>> Set Methods
		void SetLayout(MenuPanelLayout eValue);
		void SetHeightOwn(Unit uValue);
		void SetHeight(Unit uValue);   
		void SetWidthOwn(Unit uValue);  
		void SetWidth(Unit uValue);
		void SetImagePathRoot(string sValue);
		void SetImageArrow(string sValue);
		void SetImageCheck(string sValue);
		void SetScrollUpImage(string sValue);
		void SetScrollUpImageHover(string sValue);
		void SetScrollDownImage(string sValue);
		void SetScrollDownImageHover(string sValue);
		void SetScrollLeftImage(string sValue);
		void SetScrollLeftImageHover(string sValue);
		void SetScrollRightImage(string sValue);
		void SetScrollRightImageHover(string sValue);

		void SetExpandTransition(TransitionFilter eValue);
		void SetCollapseTransition(TransitionFilter eValue);
		void SetSubPanelOffsetX(int nValue);
		void SetSubPanelOffsetY(int nValue);
	}
}
