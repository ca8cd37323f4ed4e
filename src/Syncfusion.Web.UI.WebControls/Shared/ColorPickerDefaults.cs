/*
 * Compile-time constants that other color picker code reads as defaults. Because they are const,
 * code in other assemblies gets these values copied in at build time and does not see later
 * changes until it is rebuilt.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	#region ColorPickerDefaults

	/// <summary>
	/// This class has properties and methods used to  initialize and maintain default values for all of the 
	///	settings and properties on the ColorPicker.
	/// </summary>
	public class ColorPickerDefaults
	{

		/// <summary>
		/// Stylesheet for the default AutoFormat; the themed stylesheets are listed in
		/// ColorPickerAutoFormatImpl.
		/// </summary>
		public const string		DefaultCSSLink							 = "Colpkr_Default.css";
		public const string		ClientObjectId							 = "";
		/// <summary>
		/// These namespace strings equal the default script and image resource roots in
		/// ColorPickerWebResourceManager.
		/// </summary>
		public const string		ScriptFilesPath							 = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Scripts";
		public const string		ImageFilesPath							 = "Syncfusion.Web.UI.WebControls.Shared.ColorPicker.Images";
		public const bool		InitiallyShown							 = false;
		/// <summary>
		/// By default the picker is a popup opened by a picker button and is hidden at start, since
		/// InitiallyShown is false.
		/// </summary>
		public const PickerDisplayMode			DisplayMode				 = PickerDisplayMode.PopupWithPickerButton;
		public const PresetPalette		    Preset_Palette				 = PresetPalette.WebSafe;
        public const bool ShowHeader                                     = true;
        public const bool ShowFooter                                     = true;
        /// <summary>
        /// Header text that matches the default WebSafe preset palette.
        /// </summary>
        public const string HeaderText                                   = "Web Safe Palette";
		public const string		ScriptColorPickerControlLink			 = "ColorPickerScript_Base.js";
		public const string		ScriptJQueryControlLink					 = "jquery.js";
		public const string		CloseButtonImageLink					 = "close.png";
		public const string		CloseButtonHoverImageLink				 = "close_hover.png";
		public const string		PickerButtonImageLink					 = "pickerbutton.png";
		public const string		PickerButtonHoverImageLink				 = "pickerbutton_hover.png";
		public const string		PickerButtonDownImageLink				 = "pickerbutton_down.png";
		public const string		PickerButtonImageSrc					 = "";
		public const string		PickerButtonHoverImageSrc				 = "";
		public const string		PickerButtonDownImageSrc				 = "";
		public const string		CloseButtonImageSrc						 = "";
		public const string		CloseButtonHoverImageSrc				 = "";
		public const short		ColorBoxSize							 = 10;
		/// <summary>
		/// Twelve rows by 18 columns gives 216 boxes, the size of the web-safe palette with six
		/// levels per RGB channel (6×6×6).
		/// </summary>
		public const short		PickerRows								 = 12;
		public const short		PickerColumns							 = 18;
		public const string		ParentControlID							 = "";
        public const string ClientSideOnColorClick                       = "";
        public const string ClientSideOnColorHover                       = "";
        public const string ClientSideOnColorOut                         = "";
        public const string ClientSideOnBeforePopup                      = "";
        public const string ClientSideOnAfterPopup                       = "";
        public const string ClientSideOnBeforeCloseup                    = "";
        public const string ClientSideOnAfterCloseup                     = "";
		public const bool Autopostback 							         = false;
		public const bool Enabled								         = true;
		/// <summary>
		/// All three colors start as white, written as the six-digit hex string "#FFFFFF".
		/// </summary>
		public const string		SelectedColor							 = "#FFFFFF";
		public const string		PreviousColor							 = "#FFFFFF";
		public const string		SetColor								 = "#FFFFFF";

        /// <summary>
        /// "None" is the entry that GetAutoFormats puts first, and it is not in
        /// ColorPickerAutoFormatImpl's name list. There it yields an empty stylesheet link and maps
        /// to the Office2007Blue enum value.
        /// </summary>
        public const string AutoFormat                                   = "None";
        /// <summary>
        /// Root class for the unthemed look; the theme settings classes override the root class
        /// with their own Colpkr* names.
        /// </summary>
        public const string ControlRootCSSClass                          = "ColpkrDefault";

        public const string CustomCSS                                    = "";

        /// <summary>
        /// These values equal the part class constants in ColorPickerAutoFormatSettingBase.
        /// </summary>
        public const string CssBase                                      = "PkrBase";
        public const string CssHeader                                    = "PkrHeader";
        public const string CssHeaderText                                = "PkrHeaderText";
        public const string CssBody                                      = "PkrBody";
        public const string CssColorBox                                  = "PkrColorBox";
        public const string CssFooter                                    = "PkrFooter";
        public const string CssFooterText                                = "PkrFooterText";
	}

	#endregion
}
