/*
 * Read-only, menu-wide rendering settings: text direction, context-menu binding, expand and
 * collapse animation, scrolling, size, shadow, static display levels, resource paths and CSS class
 * names. Every member is a getter, so a renderer reads the configuration through this contract
 * without being able to change it.
 */
using System.Drawing;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	internal interface IMenuRenderingData {
		string GetTarget();
		RightToLeft GetRightToLeft();
		ContextMenuType GetContextMenu();
		string GetContextControlID();
		PanelSlideType GetExpandType();
		PanelSlideType GetCollapseType();
		ScrollButtonPositionType GetScrollButtonPosition();
 
		/// <summary>
		/// Timing and transition values each come as an expand getter and a collapse getter,
		/// matching the expand and collapse slide types above.
		/// </summary>
		int GetExpandDelay();
		int GetCollapseDelay();
		int GetExpandDuration();
		int GetCollapseDuration();
		TransitionFilter GetExpandTransition();
		TransitionFilter GetCollapseTransition();

		bool GetCollapseCascaded();
		bool GetExpandOnClick();
		bool GetUseFrames();
		bool GetScrollingEnabled();

		Unit GetHeight();
		Unit GetWidth();
		string GetScrollDownLook();
		string GetScrollUpLook();
		string GetScrollLeftLook();
		string GetScrollRightLook();

		/// <summary>
		/// Shadow color, direction and strength are separate getters; this contract gives the two
		/// integers no unit or range.
		/// </summary>
		Color GetShadowColor();
		int GetShadowDirection();
		int GetShadowStrength();
		int GetStaticDisplayLevels();
		Unit GetStaticSubMenuIndent();
		string GetCustomCSS();
		string GetScriptFilesPath();
		string GetImageFilesPath();
		string GetControlRootCSSClass();
		string GetStaticPanelCSSClass();
		string GetDynamicPanelCSSClass(); 
		string GetSeparatorCSSClass(); 
		string GetScrollItemCSSClass();
		string GetScrollItemHoverCSSClass();
		Unit GetShortcutIndent();
		bool GetEnableKeyboardNavigation();
	}
}
