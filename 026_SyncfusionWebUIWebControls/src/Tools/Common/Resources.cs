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
		// The names the controls give their own (specific) scope.
		PluginScope = EmbeddedSpecific,
		Control = EmbeddedSpecific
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
		Script = Scripts,
		ScriptFile = Scripts,
		JavaScript = Scripts,
		Image = Images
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
