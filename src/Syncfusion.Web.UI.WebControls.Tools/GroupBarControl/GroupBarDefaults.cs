#region Using directives

using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Transition = Syncfusion.Web.UI.TransitionFilter;

#endregion

#region Namespace

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	#region GroupBarDefaults

	/// <summary>
	/// This class encapsulates default values of the GroupBar properties.
	/// </summary>
	public class GroupBarDefaults : ControlDefaults
	{
		#region Constants

		/// <summary>
		/// Defines default GroupBarSlideType for expand item.
		/// </summary>
		public new const GroupBarSlideType ExpandSlide = GroupBarSlideType.None;

		/// <summary>
		/// Defines default GroupBarSlideType for collapse item.
		/// </summary>
		public new const GroupBarSlideType CollapseSlide = GroupBarSlideType.None;

		/// <summary>
		/// Defines default ExpandDuration.
		/// </summary>
		public new const int ExpandDuration = 0;

		/// <summary>
		/// Defines default CollapseDuration.
		/// </summary>
		public new const int CollapseDuration = 0;

		/// <summary>
		/// Defines default value for ExpandTransition.
		/// </summary>
		public new const Transition ExpandTransition = (Transition)(-1);

		/// <summary>
		/// Defines default value for CollapseTransition.
		/// </summary>
		public new const Transition CollapseTransition = (Transition)(-1);

		/// <summary>
		/// The default value for ClientSideOnItemCollapsed.
		/// </summary>
		public const string ClientSideOnItemCollapsed = "";

		/// <summary>
		/// The default value for ClientSideOnItemExpand.
		/// </summary>
		public const string ClientSideOnItemExpand = "";

		/// <summary>
		/// The default value for ClientSideOnSelect.
		/// </summary>
		public const string ClientSideOnSelect = "";

		/// <summary>
		/// The default value for ClientSideOnMouseOver.
		/// </summary>
		public const string ClientSideOnMouseOver = "";

		/// <summary>
		/// The default value for ClientSideOnMouseOut.
		/// </summary>
		public const string ClientSideOnMouseOut = "";

		/// <summary>
		/// The ScrollUpLook class name D.
		/// </summary>
		public const string ScrollUpLook = "";

		/// <summary>
		/// The ScrollDownLook class name D.
		/// </summary>
		public const string ScrollDownLook = "";

		/// <summary>
		/// The ScrollWidth.
		/// </summary>
		public static readonly Unit ScrollWidthUnit = Unit.Parse("");

		/// <summary>
		/// The ScrollWidth.
		/// </summary>
		public const string ScrollWidth = "";

		/// <summary>
		/// The ScrollHeight.
		/// </summary>
		public static readonly Unit ScrollHeightUnit = Unit.Parse("");

		/// <summary>
		/// The ScrollHeight.
		/// </summary>
		public const string ScrollHeight = "";

		/// <summary>
		/// The ScrollImageUp. 
		/// </summary>
		public const string ScrollImageUp = "scroll_up.gif";

		/// <summary>
		/// The ScrollImageDown.
		/// </summary>
		public const string ScrollImageDown = "scroll_down.gif";

		/// <summary>
		/// The default value for MultiPageID.
		/// </summary>
		public const string MultiPageID = "";

		/// <summary>
		/// The default value for TextPosition.
		/// </summary>
		public const GroupBarTextPosition TextPosition = GroupBarTextPosition.ImageLeftTextRight;

		/// <summary>
		/// OnMouseOverScroll Element.
		/// </summary>
		public const string EventHandler_OnMouseOverScrollEl = ".OnMouseOverScrollEl(this, event)";

		/// <summary>
		/// OnMouseOutScroll Element.
		/// </summary>
		public const string EventHandler_OnMouseOutScrollEl = ".OnMouseOutScrollEl(this, event)";

		/// <summary>
		/// The  root css class name.
		/// </summary>
		public const string ControlRootCSSClass = "groupBarRootCSSClass";

		/// <summary>
		/// The root panel css class name.
		/// </summary>
		public const string ControlRootPanelCSSClass = "ControlRootPanelCSSClass";

		/// <summary>
		/// The Scroll Item css class name.
		/// </summary>
		public const string ScrollItemCSSClass = "groupbarScroll";

		/// <summary>
		/// The Scroll Item hover css class name.
		/// </summary>
		public const string ScrollItemHoverCSSClass = "groupbarScroll_Hover";

		/// <summary>
		/// The ID of the GroupBar in whose expanded item this GroupBar item will be stored.
		/// </summary>
		public const string StoreExpParentID = "";

		/// <summary>
		/// The XmlPath.
		/// </summary>
		public const string XmlPath = "";

		/// <summary>
		/// AutoPostBackOnSelect.
		/// </summary>
		public new const bool AutoPostBackOnSelect = true;

		/// <summary>
		/// AutoPostBackOnRootSelect.
		/// </summary>
		public new const bool AutoPostBackOnRootSelect = false;

		/// <summary>
		/// AutoPostBackOnExpand.
		/// </summary>
		public new const bool AutoPostBackOnExpand = false;

		/// <summary>
		/// AutoPostBackOnCollapse.
		/// </summary>
		public new const bool AutoPostBackOnCollapse = false;

		/// <summary>
		/// The PostBackOccured.
		/// </summary>
		public new const bool PbkOccured = false;

		/// <summary>
		/// The ExpandSingleGroup.
		/// </summary>
		public const bool ExpandSingleGroup = true;

		/// <summary>
		/// The Scrolling.
		/// </summary>
		public const bool ScrollingEnabled = false;

		/// <summary>
		/// The TextWrap.
		/// </summary>
		public const bool TextWrap = true;

		/// <summary>
		/// The default value for ItemsSpacing.
		/// </summary>
		public const int DefItemsSpacing = 0;

		/// <summary>
		/// The index where items will be stored when this GroupBar is inside another GroupBar item.
		/// </summary>
		public const int StoreItemIdx = 0;

		/// <summary>
		/// The width of the groupbar.
		/// </summary>
		public new const string Width = "140px";

		/// <summary>
		/// The height of the groupbar.
		/// </summary>
		public new const string Height = "160px";

		#endregion
	}

	#endregion
}

#endregion
