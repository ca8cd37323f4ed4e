using System;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	
	public enum EResourceScope
	{
		/// <summary>
		/// Content lies outside the Min to Max range, which covers only the embedded scopes.
		/// </summary>
		Content		= -1,
		Min			= 0,
		EmbeddedCommon = Min,
		EmbeddedSpecific = 1,
		Max = 2,
		EmbeddedGeneric = EmbeddedCommon,
		GlobalSettings = EmbeddedSpecific,
		Tools = EmbeddedSpecific,
		// Markup registered as it is.
		Inline = Content,
		// The names the controls give their own (specific) scope.
		PluginScope = EmbeddedSpecific,
		Control = EmbeddedSpecific,
		Client = EmbeddedSpecific,
		Local = EmbeddedSpecific,
		ToolBar = EmbeddedSpecific,
		// The old menu's names for its own scope.
		Syncfusion = EmbeddedSpecific,
		RunTime = EmbeddedSpecific,
		Menu = EmbeddedSpecific,
		// Markup registered as it is, not an embedded file.
		createUnique = Content,
		// The snap panel's name for its own scope.
		Custom = EmbeddedSpecific
	}
	public enum EResourceFileType
	{
		Min = 0,
		CSS	= Min,
		Scripts,
		Images,
		HTML,
		Max,
		// The names the controls give the same file types.
		EmbeddedScript = Scripts,
		EmbeddedCSS = CSS,
		EmbeddedImages = Images,
		Style = CSS,
		// The multi-column combo's scripts: the file type after the generic drop-down's own.
		MultiColumnDropDownComboScripts = 7,
		Script = Scripts,
		ScriptFile = Scripts,
		JavaScript = Scripts,
		Javascript = Scripts,
		Image = Images,
		Gif = Images,
		Css = CSS
	}

	/// <summary>
	/// Values are single bits so several scripts can be combined in one mask; Debug uses a high bit
	/// to keep it apart from the script bits.
	/// </summary>
	[ Flags ]
		public enum EResourceScript
	{
		Utils	= 1 << 0,
		BrowserBase = 1 << 1,
		BrowserSpec = 1 << 2,
		DragDropManager = 1 << 3,
		// The snap panel's name for the drag and drop script it docks with.
		Oven = DragDropManager,
		Debug	= 1 << 30
	}

	public enum EResourceHtml
	{
		Blank	= 0,
		Max
	}

	public interface IHTMLUniquePerPage : System.Collections.IEnumerable
	{
		bool IsRegistered(string sKey);
		/// <summary>
		/// The key identifies the HTML block, so it can be checked with IsRegistered to keep it
		/// unique on a page.
		/// </summary>
		void Register(string sKey, string sHTML, EResourceScope eResourceScope);
	}
}
