/*
 * Supplies the spell-check dialog's localized texts for a given SpellCheckControl. The base
 * provider is built with the control's culture at construction, and Serialize hands the fixed key
 * list plus the control's current culture to the base serializer.
 */
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Localization;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <exclude/>
	[SuppressMessage("Microsoft.MSInternal", "CA903:InternalNamespaceShouldNotContainPublicTypes")]
	internal class SpellCheckLocalizationProvider : LocalizationProvider
	{
		/// <summary>
		/// Keys of the dialog texts sent to the client; a new dialog text must have its key listed
		/// here to be serialized.
		/// </summary>
		internal static readonly string[] DialogStrings = new string[]
		{
            "Cancel",
			"Close",
			"CompleteConfirmMessage",
			"CompleteInfoMessage",
			"Delete",
			"DeleteAll",
            "Ignore",
            "IgnoreAll",
			"Loading",
            "Done",
            "NotInDictionary",
            "NoSpellingSuggestions",
			"NoWordsForChecking",
            "RepeatedWord",
            "Replace",
            "ReplaceAll",
            "ReplaceWith",
			"Suggestions"
		};

		internal const string Title = "Title";

		private SpellCheckControl m_SpellCheck;

		public SpellCheckLocalizationProvider(SpellCheckControl ctrlSpellCheck)
			: base(typeof(SpellCheckControl), "SpellCheck", ctrlSpellCheck.Culture)
		{
			m_SpellCheck = ctrlSpellCheck;
		}

		public string Serialize()
		{
			// Culture is read again at call time, so a culture changed after construction is used
			// here but not in the base constructor.
			string strResult = base.Serialize(DialogStrings, m_SpellCheck.Culture);

			return strResult;
		}
	}
}
