/*
 * Declares write-only setters for a menu's settings, so a caller can configure a menu without
 * reading anything back: link target and direction, context-menu binding, expand and collapse
 * animation, scrolling, size and shadow, static levels, client script handlers, file paths and CSS
 * class names. It holds no state or logic; any order of calls is left to implementers.
 */
using System.Drawing;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;

using Syncfusion.Web.UI.WebControls.Tools.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	/// <summary>
	/// Setter counterpart of IMenuRenderingData. Each SetX here should match a GetX there, so
	/// adding a setting means touching both.
	/// </summary>
	internal interface IMenuSetup {
		void SetTarget(string sTarget);
		void SetRightToLeft(RightToLeft eValue);
		void SetContextMenu(ContextMenuType eValue);
		void SetContextControlID(string sValue);
		void SetExpandType(PanelSlideType eValue);
		/// <summary>
		/// Expand and collapse are set separately, one setter per direction for slide type, delay,
		/// duration and transition.
		/// </summary>
		void SetCollapseType(PanelSlideType eValue);
		void SetExpandDelay(int nValue);
		void SetCollapseDelay(int nValue);
		void SetExpandDuration(int nValue);
		void SetCollapseDuration(int nValue);
		void SetExpandTransition(TransitionFilter eValue);
		void SetCollapseTransition(TransitionFilter eValue);

		void SetCollapseCascaded(bool bValue);
		void SetExpandOnClick(bool bValue);
		void SetUseFrames(bool bValue);
		void SetScrollingEnabled(bool bValue);
		/// <summary>
		/// Each scroll direction has its own look string.
		/// </summary>
		void SetScrollDownLook(string sValue);
		void SetScrollUpLook(string sValue);
		void SetScrollLeftLook(string sValue);
		void SetScrollRightLook(string sValue);

		/// <summary>
		/// Sizes and indents take a web Unit, while the shadow color is a System.Drawing Color.
		/// </summary>
		void SetHeight(Unit uValue);
		void SetWidth(Unit uValue);
		void SetShadowColor(Color cValue);
		void SetShadowDirection(int nValue);
		void SetShadowStrength(int nValue);
		void SetStaticDisplayLevels(int nValue);
		void SetStaticSubMenuIndent(Unit uValue);
		/// <summary>
		/// The client script setters belong here, but their getters sit in IMenuGenericData, not in
		/// IMenuRenderingData.
		/// </summary>
		void SetClientSideOnItemSelect(string sValue);
		void SetClientSideOnItemMouseOver(string sValue);
		void SetClientSideOnItemMouseOut(string sValue);
		/// <summary>
		/// CSS, paths and class names are all passed as plain strings.
		/// </summary>
		void SetCustomCSS(string sValue);
		void SetScriptFilesPath(string sValue);
		void SetImageFilesPath(string sValue);
		void SetControlRootCSSClass(string sValue);
		void SetStaticPanelCSSClass(string sValue);
		void SetDynamicPanelCSSClass(string sValue);
		void SetSeparatorCSSClass(string sValue);
		void SetScrollItemCSSClass(string sValue);
		void SetScrollItemHoverCSSClass(string sValue);
		void SetShortcutIndent(Unit uValue);
		void SetEnableKeyboardNavigation(bool bValue);
	}
}
