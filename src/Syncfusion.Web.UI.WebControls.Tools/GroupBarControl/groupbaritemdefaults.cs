namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl
{
	/// <summary>
	/// Class that encapsulates the default values for a grouo bar item.
	/// </summary>
	internal class GroupBarItemDefaults : Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemDefaults
	{
		#region Defaults

		/// <summary>Item's TextPosition default value.</summary>
		public const GroupBarTextPosition TextPosition = GroupBarTextPosition.Inherit;

		/// <summary>Item control panel CSS class.</summary>
		public const string ControlPanelCSSClass = "ControlSubPanelCSSClass";

		/// <summary>Item page control PageViewID.</summary>
		public const string PageViewID = "";

		/// <summary>Item's Expanded state default value.</summary>
		public const bool Expanded = false;

		/// <summary>Item's null ClientSideOnItemCollapsed event.</summary>
		public const string ClientSideOnItemCollapsed = "";

		/// <summary>Item's null ClientSideOnItemExpand event.</summary>
		public const string ClientSideOnItemExpand = "";

		/// <summary>Item's null ClientSideOnClick event.</summary>
		public const string ClientSideOnClick = "";

		/// <summary>Item's null ClientSideOnMouseOver event.</summary>
		public const string ClientSideOnMouseOver = "";

		/// <summary>Item's null ClientOnMouseOut event.</summary>
		public const string ClientOnMouseOut = "";

		/// <summary>Item's KeyboardShortcut default setting.</summary>
		public const string KeyboardShortcut = "";

		/// <summary>Item's sClientID default setting.</summary>
		public const string ClientID = "";

		/// <summary>Item's Selected property default value.</summary>
		public const bool Selected = false;

		#endregion
	}
}
