/*
 * Holds the default values for the generic drop-down control: resource folder paths, script and
 * image file names, popup placement and timing, client event handler names, CSS class names and
 * popup sizes. Almost every member is const, so its value is copied into any code that reads it
 * when that code is compiled.
 */
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl
{
	/// <summary>
	/// Summary description for GenericDropDowndefaults.
	/// </summary>
	public class GenericDropDownDefaults
	{
		public const string ScriptFilesPath = 
			@"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts";
		public const string ImageFilesPath =
			@"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images";

		public const string ScriptGenericDropDownControlLink = "genericdropdown.js";
		public const string ScriptPopupControlContainerLink = "popupcont.js";
		public const string ButtonDownImageLink = "btndown.gif";

		public const PopupPositionHorizontal PositionHorizontal = PopupPositionHorizontal.Near;
		public const PopupPositionVertical PositionVertical = PopupPositionVertical.Bottom;
		public const int CloseTimeOut = 0;
		public const PopupAlignType Alignment = PopupAlignType.TopLeft;
		public const string OnTimeOut = "";
		public const string OnBeforePopup = "";
		public const string OnPopup = "";
		public const string OnCloseUp = "";
		public const bool InitiallyShown = false;
		public const string ClientObjectID = "";

		public const string Text = "";
		public const bool AllowTextEditing = true;
		public const string ButtonCssClass = "ddcButton";
		public const string TextBoxCssClass = "ddcText";
		public const string ContainerCssClass = "ddcContainer";
		public const string PopupCssClass = "ddcPopup";
		public const string ClientSideOnTextChanged = "";
		public const string ClientSideOnBeforePopupShow = "";
		public const string ClientSideOnPopupShown = "";
		public const string ClientSideOnMouseOver = "";
		public const string ClientSideOnMouseOut = "";
		public const string ClientSideOnClick = "";
		public const bool AutoPostBackOnTextChanged = false;
		public const HorizontalAlign PopupHorizontalAlign = HorizontalAlign.NotSet;
		/// <summary>
		/// These two are static fields rather than const because Unit is a struct. Parsing an empty
		/// string gives an empty Unit, so by default no popup height or width is set.
		/// </summary>
		public static Unit PopupHeight = Unit.Parse( "" );
		public static Unit PopupWidth = Unit.Parse( "" );
		public const string ButtonImageSrc = "";
		/// <summary>
		/// The hover classes default to the same names as the normal classes, so by default
		/// hovering switches to an identical class.
		/// </summary>
		public const string ButtonHoverCssClass = ButtonCssClass;
		public const string ControlRootCSSClass = "";
		public const string ContainerHoverCSSClass = ContainerCssClass;
		public const string TextBoxHoverCssClass = TextBoxCssClass;
		public const string PopupHeightString = "";
		public const string PopupWidthString = "";
	}
}
