using System;
using System.Diagnostics;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    /// <summary>
    /// Min shares 0 with Previous and Max is one past Next, so Min to Max minus one walks all three
    /// months.
    /// </summary>
    internal enum EMonths
	{
		Min = 0,
		Previous = 0,
		Current = 1,
		Next = 2,
		Max = 3
	}

	/// <summary>
	/// Min and Max bound the look states in the same way, with Max one past NoteSelected.
	/// </summary>
	internal enum ELookState
	{
		Min = 0,
		Default = 0,
		Hover = 1,
		Selected = 2,
		Noted = 3,
		NoteSelected = 4,
		Max = 5
	}

	/// <summary>
	/// Top is 0, Bottom is 7 and None is -1; these are explicit values rather than a sequence.
	/// </summary>
	internal enum EMonthCaptionPosition
	{
		None = -1,
		Top = 0,
		Bottom = 7
	}

    public enum NavigationMode
    {
        Default = 0,
        Windows7 = 1
    }
}

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
	/// <summary>
	/// The values are single bits so scripts can be combined, for example Utils | JQuery gives
	/// 0x101.
	/// </summary>
	[Flags]
	public enum EResourceScript
	{
		Utils =           0x001,
		BrowserBase =     0x002,
		BrowserSpec =     0x004,
		MoveManager =     0x008,
		DragDropManager = 0x010,
		ResizeManager =   0x020,
		SelectManager =   0x040,
		PanningManager =  0x080,
		JQuery =          0x100,
		EventManager =    0x200,
		ControlBase =     0x400,
		SfCommon =        0x800,
		CorePackage =     0x1000,
		Cultures =        0x2000,
		Tools_CaptchaControl = 0x4000,
		// The name the multi-page gives the controls' shared script helpers.
		ClientGridActionsScript = ControlBase,
		/// <summary>
		/// Debug sits far above the script bits so it can be combined with any of them.
		/// </summary>
		Debug = 0x40000000
	}

    public enum EResourceHtml
    {
        Blank = 0,
        Max   = 1,
    }

	public enum EResourceScope
	{
		/// <summary>
		/// Content is -1, so it lies outside the Min to Max range of the embedded scopes.
		/// </summary>
		Content			= -1,
		Min				= 0,
		EmbeddedCommon	= Min,
		EmbeddedSpecific = 1,
		Max				= 2,
		// The names the later controls give the library's own (common) scope.
		Embedded		= EmbeddedCommon,
		Syncfusion		= EmbeddedCommon,
		General			= EmbeddedCommon,
		Global			= EmbeddedCommon,
		Local			= EmbeddedCommon,
		Component		= EmbeddedCommon,
		System			= EmbeddedCommon,
		RegisterStartupScript = EmbeddedCommon,
		Common			= EmbeddedCommon,
		Host			= EmbeddedSpecific,
		// The splitter's names for its own scope.
		Tools			= EmbeddedSpecific,
		Private			= EmbeddedSpecific,
		// The tab strip's scroll renderers' and the group bar's names for the control's own scope.
		Control			= EmbeddedSpecific,
		GlobalGloss		= EmbeddedSpecific,
		// The newer menu's name for its own scope.
		Table			= EmbeddedSpecific
	}

    /// <summary>
    /// Max is one past HTML, so Min to Max minus one covers all four file types.
    /// </summary>
    public enum EResourceFileType
    {
		Min		= 0,
		CSS		= Min,
		Scripts	= 1,
		Images	= 2,
		HTML	= 3,
		Max		= 4,
		// The names the later controls give the same file types.
		Css		= CSS,
		Styles	= CSS,
		Script	= Scripts,
		Image	= Images,
		ImageData = Images,
		StyleSheet = CSS
    }

    //**********************************************************

    public interface IHTMLUniquePerPage : IEnumerable
    {
		/// <summary>
		/// IsRegistered lets callers check a key first, because Register adds HTML that is meant to
		/// be unique per page.
		/// </summary>
		bool IsRegistered(string sKey);
		void Register(string sKey, string sHTML, EResourceScope eResourceScope);
    }

    //**********************************************************

    public interface ICommonControlBase : IScriptProviderService, IAjaxResourceProvider
	{
        string ClientObjectId { get; set; }

	}
}
