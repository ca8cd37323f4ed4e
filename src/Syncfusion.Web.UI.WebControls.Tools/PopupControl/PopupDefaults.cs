using System.Drawing;
using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.PopupControl
{
	/// <summary>
	/// Contains default values of 
	/// <see cref="PopupBase"/> Control
	/// properties.
	/// </summary>
	public class PopupDefaults
	{
		/// <summary>
		/// Scripts present base folder path.
		/// </summary>
		public const		string		ScriptFilesPath					= "/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts";
		/// <summary>
		/// Image resource files base folder path.
		/// </summary>
		public const		string		ImageFilesPath					= "/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images";

		/// <summary>
		/// PopupControlContainer Script file.
		/// </summary>
		public const		string		ScriptPopupControlContainerLink	= "popupcont.js";

		/// <summary>
		/// Waiting popup Scrip file.
		/// </summary>
		public const		string		ScriptWaitingPopupLink			= "waitpopup.js";

		/// <summary>
		/// Background color image file.
		/// </summary>
		public const		string		DisableEffectImageLink			= "disable.png";

		/// <summary>
		/// The default value of PositionHorizontal property.
		/// </summary>
		public const PopupPositionHorizontal PositionHorizontal		= PopupPositionHorizontal.Near;

		/// <summary>
		/// The default value of PositionVertical property.
		/// </summary>
		public const PopupPositionVertical PositionVertical			= PopupPositionVertical.Bottom;

		/// <summary>
		/// The default value of OffsetX property.
		/// </summary>
		public const int OffsetX									= 0;

		/// <summary>
		/// The default value of OffsetY property.
		/// </summary>
		public const int OffsetY									= 0;


		/// <summary>
		/// The default value of DisableOnShowElementID property.
		/// </summary>
		public const string DisableOnShowElementID					= "";

		/// <summary>
		/// The default value of DisabledBackgroundColor property.
		/// </summary>
		public static readonly Color	 DisabledBackgroundColor	= HtmlColorConverter.GetColor(DisabledBackgroundColorStr);

		/// <summary>
		/// The default value of DisabledBackgroundColor property as string.
		/// </summary>
		public const string				DisabledBackgroundColorStr	= "silver";

		/// <summary>
		/// The default value of CloseTimeOut property.
		/// </summary>
		public const int				CloseTimeOut				= 0;

		/// <summary>
		///  The default value of Alignment property.
		/// </summary>
		public const PopupAlignType		Alignment					= PopupAlignType.TopLeft;


		/// <summary>
		/// DefaultPositionParent property - default is Element.
		/// </summary>
		public const PopupPositionType	PositionParent				= PopupPositionType.Element;
		

		/// <summary>
		/// The default value of OnTimeOut Property.
		/// </summary>
		public const string OnTimeOut								= "";
		
		/// <summary>
		/// The default value of OnBeforePopup property.
		/// </summary>
		public const string OnBeforePopup							= "";

		/// <summary>
		/// The default value of OnPopup property.
		/// </summary>
		public const string OnPopup									= "";

		/// <summary>
		/// The default value of OnCloseUp property.
		/// </summary>
		public const string OnCloseUp								= "";

		/// <summary>
		/// The default value of ParentControlID property.
		/// </summary>
		public const string ParentControlID							= "";

		/// <summary>
		/// The default value of InitiallyShown property.
		/// </summary>
		public const bool InitiallyShown							= false;
	}
}
