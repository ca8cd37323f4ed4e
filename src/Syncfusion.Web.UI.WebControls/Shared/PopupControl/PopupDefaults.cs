/*
 * Holds the compile-time defaults for popup settings: resource paths, script file names, position,
 * offsets, disabled-state look, timeouts and client event handler names. PopupControlContainer
 * passes some of them as the default argument to GetViewStateValue and uses the position constants
 * in DefaultValue attributes.
 */
using System;
using System.Drawing;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
	public class PopupDefaults
	{
		// client-side script files
		public const string		ScriptFilesPath = "/Syncfusion_6_3_0_2/Resources/SharedWeb/Scripts";
		public const string		ImageFilesPath = "/Syncfusion_6_3_0_2/Resources/SharedWeb/Images";

		/// <summary>
		/// This is the same file name that the container's resource manager registers as an
		/// embedded script resource.
		/// </summary>
		public const string		ScriptPopupControlContainerLink = "popupcont.js";
		public const string		ScriptWaitingPopupLink = "waitpopup.js";

		// Popup disable image
		public const string		DisableEffectImageLink = "disable.png";

		// Popup position
		public const PopupPositionHorizontal	PositionHorizontal = PopupPositionHorizontal.Near;
		/// <summary>
		/// The container's getters and SetupCommonPopupAttributes compare against the literals Near
		/// and Bottom, so changing these two constants alone does not change the runtime default.
		/// </summary>
		public const PopupPositionVertical		PositionVertical = PopupPositionVertical.Bottom;

		// ClientsideCancelButtonClientClick
		public const string		CancelButtonText = "Cancel";

		//Offset
		public const int		OffsetX = 0;
		public const int		OffsetY = 0;

		// Disabled popup 
		public const string		DisableOnShowElementID = "";
		/// <summary>
		/// This static initializer can read DisabledBackgroundColorStr even though it is declared
		/// below, because constants are substituted at compile time rather than set in declaration
		/// order.
		/// </summary>
		public static readonly System.Drawing.Color	    DisabledBackgroundColor = HtmlColorConverter.GetColor( DisabledBackgroundColorStr );
		public static readonly Color	    DisabledBackgroundColor_Default = Color.Silver;
		public const string	            DisabledBackgroundColorStr = "";
		public const int		        Transparency = 70;

		// close time out
		public const int		        CloseTimeOut = 0;

		public const PopupAlignType		Alignment = PopupAlignType.TopLeft;
		public const PopupPositionType	PositionParent = PopupPositionType.Element;

		// action script name
		public const string				OnTimeOut = "";
		public const string				OnBeforePopup = "";
		public const string				OnPopup = "";
		public const string				OnCloseUp = "";

		// parent control id
		public const string				ParentControlID = "";

		// OnCancelButton events
		public const string				OnCancelButtonClick = "";

		// initially shown
		public const bool				InitiallyShown = false;

		// wait type settings
		public const int				TimeSpan = 0;

		// ClientObjectId
		public const string				ClientObjectId = "";
	}
}
