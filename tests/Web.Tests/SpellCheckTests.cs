/*
 * Sends spell-check requests both straight to the handler URL and to the SpellCheck page as a
 * callback, and checks the JSON list of flagged words and suggestions that comes back. Post writes
 * any set of fields as a URL-encoded form body, which lets the tests send handler commands without
 * a rendered page. The last test checks that the rich text editor page wires its spell-check
 * button to the same handler.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The spell check: misspelt words flagged with suggestions, by the spell check handler and
	/// by the control's callback, under the settings sent.
	/// </summary>
	[Collection( "Site" )]
	public class SpellCheckTests
	{
		private const string c_sHandler = "Syncfusion.Web.UI.WebControls.Tools.SpellCheckerHandler.axd";

		private readonly Site m_site;

		public SpellCheckTests( Site site )
		{
			m_site = site;
		}

		/// <summary>
		/// Sends exactly the fields given, without merging any page's fields, so a handler request
		/// holds only its command fields.
		/// </summary>
		private static Response Post( Browser browser, string path, IDictionary<string, string> fields )
		{
			StringBuilder body = new StringBuilder();
			foreach( KeyValuePair<string, string> field in fields )
				body.Append( body.Length > 0 ? "&" : "" ).Append( HttpUtility.UrlEncode( field.Key ) ).Append( '=' ).Append( HttpUtility.UrlEncode( field.Value ) );
			return browser.Send( "POST", path, Encoding.UTF8.GetBytes( body.ToString() ), "application/x-www-form-urlencoded" );
		}

		[Fact]
		public void HandlerFlagsMisspeltWordsWithSuggestions()
		{
			Response answer = Post( m_site.Browser(), c_sHandler, new Dictionary<string, string> {
				{ "CommandName", "SpellCheck" }, { "CommandArgument", "Ther is a mispelt word, and NASAQ." }, { "Configuration", "" } } );
			Assert.Equal( 200, answer.Status );
			Assert.StartsWith( "[{\"Word\":\"Ther\",\"Suggestions\":[", answer.Text );
			Assert.Contains( "{\"Word\":\"mispelt\",\"Suggestions\":[\"misspelt\"]}", answer.Text );
			// The correctly spelt "word" in the text must not be listed.
			Assert.DoesNotContain( "\"word\"", answer.Text );
			// Words in capitals are skipped by default, and checked when the settings say so.
			Assert.DoesNotContain( "NASAQ", answer.Text );
			Response strict = Post( m_site.Browser(), c_sHandler, new Dictionary<string, string> {
				{ "CommandName", "SpellCheck" }, { "CommandArgument", "Ther is a mispelt word, and NASAQ." },
				{ "Configuration", "{\"IgnoreUpperCaseWords\":false}" } } );
			Assert.Contains( "\"Word\":\"NASAQ\"", strict.Text );

			// A LoadDictionary command with no other fields is answered with the plain text
			// "None".
			Response load = Post( m_site.Browser(), c_sHandler, new Dictionary<string, string> { { "CommandName", "LoadDictionary" } } );
			Assert.Equal( "None", load.Text );
		}

		[Fact]
		public void ControlChecksByCallback()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "SpellCheck.aspx" );
			Assert.Contains( "<div class=\"spellCheckDialog\" id=\"Spell1\" style=\"display:none;\">", page.Text );
			Assert.Contains( "window._sfSpell1 = new SF_SpellCheck(\"Spell1\", \"Text1\", \"" + c_sHandler + "\"", page.Text );
			Assert.Contains( "NotInDictionary:\"Not in dictionary:\"", page.Text );

			Dictionary<string, string> fields = Browser.Fields( page.Text );
			// The callback answer is "0|" followed by the same kind of JSON list the handler
			// gives.
			fields["__CALLBACKID"] = "Spell1";
			fields["__CALLBACKPARAM"] = "A wrod in thsi text.";
			Response answer = Post( browser, "SpellCheck.aspx", fields );
			Assert.StartsWith( "0|[{\"Word\":\"wrod\",\"Suggestions\":[", answer.Text );
			Assert.Contains( "{\"Word\":\"thsi\",\"Suggestions\":[\"this\"]}", answer.Text );
		}

		[Fact]
		public void RichTextEditorOffersTheSpellCheck()
		{
			Response page = m_site.Browser().Get( "RichTextEditor.aspx" );
			Assert.Contains( "data-command=\"SpellCheck\" title=\"SpellCheck\">SpellCheck</button>", page.Text );
			Assert.Contains( "SF_RichTextEditor.Attach(\"Editor\", \"" + c_sHandler + "\");", page.Text );
		}
	}
}
