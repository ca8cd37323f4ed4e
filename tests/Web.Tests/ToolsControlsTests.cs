/*
 * Covers the tools controls' sample pages on the shared Site: rating, popup, ribbon, captcha,
 * waiting popup, rich text editor, drop-downs, drag and drop, multi page and rotator. Most tests
 * fetch a page, assert on its markup and startup script, then post the form back with the fields
 * the control's script would set and check what the server renders. The captcha tests read the
 * code from the image URL and decrypt it with Encryptor to learn the expected answer. One test
 * writes its own page into the shared site's folder, where it stays for later requests in the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using Syncfusion.Web.UI.WebControls.Tools.CaptchaControl;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The tools controls' pages: the markup each control renders, and what a post back does.
	/// </summary>
	[Collection( "Site" )]
	public class ToolsControlsTests
	{
		private readonly Site m_site;

		public ToolsControlsTests( Site site )
		{
			m_site = site;
		}

		private static string Value( string html )
		{
			// Reads the number after Value: in the page's label; with no match it returns an empty
			// string.
			return Regex.Match( html, "Value: ([0-9.]+)" ).Groups[1].Value;
		}

		[Fact]
		public void RatingKeepsThePostedValue()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Rating.aspx" );
			Assert.Equal( "1", Value( page.Text ) );
			Assert.Equal( 5, Regex.Matches( page.Text, "class=\"star-list\"" ).Count );

			// Rating1$HiddenField is the field the stars fill; posting 3 selects the first three
			// stars.
			Response back = browser.PostBack( "Rating.aspx", page.Text, new Dictionary<string, string> { { "Rating1$HiddenField", "3" } } );
			Assert.Equal( "3", Value( back.Text ) );
			Assert.Equal( 3, Regex.Matches( back.Text, "class=\"stars selected\"" ).Count );

			// No changes: the hidden field re-sent from the previous response carries 3 over.
			Response again = browser.PostBack( "Rating.aspx", back.Text, new Dictionary<string, string>() );
			Assert.Equal( "3", Value( again.Text ) );
		}

		[Fact]
		public void PopupRendersHiddenWithItsClientObject()
		{
			Response page = m_site.Browser().Get( "Popup.aspx" );
			Assert.Matches( "<span id=\"Popup1\"[^>]*style=\"visibility:hidden;position:absolute;\"", page.Text );
			Assert.Contains( "The popup's content.", page.Text );
			Assert.Contains( "new SF_PopupCont(\"Popup1\",\"Opener\")", page.Text );
		}

		[Fact]
		public void RibbonShowsItsTabsAndPostsItsItemsBack()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Ribbon.aspx" );
			Assert.Contains( "<td class=\"tabText\">Insert</td>", page.Text );
			Assert.Matches( "<ul style=\"display:block;\" class=\"groupContainer\"[^>]*><li class=\"groupContent\"><div class=\"groupContentItems\"><div class=\"contentItems\"><input type=\"submit\" name=\"Ribbon1\\$Paste\"", page.Text );
			Assert.Contains( "<li name=\"Ribbon1_ASI_3\" class=\"appSubItems\">", page.Text );
			// The client class the startup script makes is defined by a script the page links.
			string sClass = Regex.Match( page.Text, "var Ribbon1 = new (\\w+)\\(\"Ribbon1\"" ).Groups[1].Value;
			// The client class name is taken from the page instead of being fixed; an empty name
			// means the startup script was not found.
			Assert.NotEqual( "", sClass );
			bool bDefined = false;
			// Every linked script is fetched, its src HTML-decoded first, and |= keeps bDefined
			// true once any of them defines the function.
			foreach( Match m in Regex.Matches( page.Text, "<script src=\"([^\"]+)\"" ) )
				bDefined |= browser.Get( HttpUtility.HtmlDecode( m.Groups[1].Value ) ).Text.Contains( "function " + sClass + "(" );
			Assert.True( bDefined );

			// A menu item posts its number back (Web page, under Save as); the shown tab stays in
			// the ribbon's hidden field.
			Response menu = browser.PostBack( "Ribbon.aspx", page.Text, new Dictionary<string, string> {
				{ "__EVENTTARGET", "Ribbon1" }, { "__EVENTARGUMENT", "3" }, { "Ribbon1$ViewState", "1" } } );
			// Event argument 3 picks the menu item, and Ribbon1$ViewState carries the tab shown,
			// which must come back unchanged in the hidden field.
			Assert.Contains( "Menu item: Web page", menu.Text );
			Assert.Contains( "<input name=\"Ribbon1$ViewState\" id=\"Ribbon1_ViewState\" type=\"hidden\" value=\"1\" />", menu.Text );
			// An empty event argument with the ribbon as target asks for help.
			Response help = browser.PostBack( "Ribbon.aspx", menu.Text, new Dictionary<string, string> { { "__EVENTTARGET", "Ribbon1" }, { "__EVENTARGUMENT", "" } } );
			Assert.Contains( "Help asked for", help.Text );
			// The ribbon's buttons are submit inputs, which Fields leaves out, so this button is
			// pressed by adding its name and value.
			Response button = browser.PostBack( "Ribbon.aspx", help.Text, new Dictionary<string, string> { { "Ribbon1$Chart", "Chart" } } );
			Assert.Contains( "Clicked: Chart", button.Text );
		}

		[Fact]
		public void CaptchaServesItsImageAndChecksTheAnswer()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Captcha.aspx" );
			string src = HttpUtility.HtmlDecode( Regex.Match( page.Text, "src=\"(Captcha\\.axd\\?[^\"]+)\"" ).Groups[1].Value );
			Response image = browser.Get( src );
			Assert.Equal( 200, image.Status );
			Assert.Equal( "image/gif", image.ContentType );

			// The code query parameter of the image URL holds the encrypted challenge.
			string code = HttpUtility.ParseQueryString( src.Substring( src.IndexOf( '?' ) + 1 ) )["code"];
			// Decrypting with this password and salt must yield a non-empty challenge, so they
			// have to match what the image URL was made with.
			string challenge = Encryptor.Decrypt( code, "PASSWORD_PLACEHOLDER", Convert.FromBase64String( "PLACEHOLDER=" ) );
			Assert.False( string.IsNullOrEmpty( challenge ) );

			// One extra character makes the answer wrong.
			Response wrong = browser.PostBack( "Captcha.aspx", page.Text, new Dictionary<string, string> { { "Answer", challenge + "x" }, { "Check", "Check" } } );
			Assert.Contains( "Wrong answer", wrong.Text );
			// The upper-cased challenge still counts as right, so the check ignores letter case.
			Response right = browser.PostBack( "Captcha.aspx", page.Text, new Dictionary<string, string> { { "Answer", challenge.ToUpperInvariant() }, { "Check", "Check" } } );
			Assert.Contains( "Right answer", right.Text );
		}

		[Fact]
		public void ASolvedCaptchaIsNotPassedAgain()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Captcha.aspx" );
			string src = HttpUtility.HtmlDecode( Regex.Match( page.Text, "src=\"(Captcha\\.axd\\?[^\"]+)\"" ).Groups[1].Value );
			string code = HttpUtility.ParseQueryString( src.Substring( src.IndexOf( '?' ) + 1 ) )["code"];
			string challenge = Encryptor.Decrypt( code, "PASSWORD_PLACEHOLDER", Convert.FromBase64String( "PLACEHOLDER=" ) );

			Dictionary<string, string> answer = new Dictionary<string, string> { { "Answer", challenge }, { "Check", "Check" } };
			Assert.Contains( "Right answer", browser.PostBack( "Captcha.aspx", page.Text, answer ).Text );
			// The same answer posted again from the same page is refused: once solved, the code is
			// not accepted a second time.
			Assert.Contains( "Wrong answer", browser.PostBack( "Captcha.aspx", page.Text, answer ).Text );
		}

		[Fact]
		public void CaptchaAudioAnswersTheSpokenCodeAsWave()
		{
			Browser browser = m_site.Browser();
			string src = HttpUtility.HtmlDecode( Regex.Match( browser.Get( "Captcha.aspx" ).Text, "src=\"(Captcha\\.axd\\?[^\"]+)\"" ).Groups[1].Value );
			// audio=true asks the handler for the spoken code; the response must be a WAVE file
			// (RIFF header, then the WAVE and fmt tags) over 10000 bytes.
			Response wave = browser.Get( src + "&audio=true&af=False" );
			Assert.Equal( "audio/wav", wave.ContentType );
			Assert.StartsWith( "RIFF", wave.Text );
			Assert.Contains( "WAVEfmt ", wave.Text );
			Assert.True( wave.Body.Length > 10000 );
		}

		[Fact]
		public void ACaptchaImageOfAHugeSizeIsRefused()
		{
			Browser browser = m_site.Browser();
			string src = HttpUtility.HtmlDecode( Regex.Match( browser.Get( "Captcha.aspx" ).Text, "src=\"(Captcha\\.axd\\?[^\"]+)\"" ).Groups[1].Value );
			// The page's image URL is expected to carry w=150 and h=50, and raising both to 4000
			// must give 400; with other sizes in the URL, Replace would change nothing.
			Assert.Equal( 400, browser.Get( src.Replace( "&w=150&h=50&", "&w=4000&h=4000&" ) ).Status );
		}

		[Fact]
		public void TheCaptchaCodeDiffersEachTimeAndIsRefusedWhenAltered()
		{
			byte[] salt = Convert.FromBase64String( "PLACEHOLDER=" );
			// Two encryptions of the same text with the same password and salt must differ, yet
			// each decrypts back to the text.
			string code = Encryptor.Encrypt( "abc123", "PASSWORD_PLACEHOLDER", salt );
			Assert.NotEqual( code, Encryptor.Encrypt( "abc123", "PASSWORD_PLACEHOLDER", salt ) );
			Assert.Equal( "abc123", Encryptor.Decrypt( code, "PASSWORD_PLACEHOLDER", salt ) );

			byte[] altered = Convert.FromBase64String( code );
			// Flipping the lowest bit of the first byte alters the ciphertext; Decrypt then
			// returns text starting with a stack-trace heading, not the plain text.
			altered[0] ^= 1;
			Assert.StartsWith( "<b>Stack Trace:</b>", Encryptor.Decrypt( Convert.ToBase64String( altered ), "PASSWORD_PLACEHOLDER", salt ) );
		}

		[Fact]
		public void WaitingPopupRendersHiddenWithTheOverlayAndItsClientObject()
		{
			Response page = m_site.Browser().Get( "WaitingPopup.aspx" );
			Assert.Matches( "<div id=\"Wait1\"[^>]*InitShown=\"False\" style=\"visibility:hidden;position:absolute;z-index:999;\"", page.Text );
			// The overlay sits one layer below the popup, z-index 998 against 999, and is hidden
			// too.
			Assert.Matches( "<div id=\"Wait1_Disable\" style=\"position:absolute;visibility:hidden;z-index:998;", page.Text );
			Assert.Contains( "window._sfWait1 = new SF_WaitingPopup(\"Wait1\")", page.Text );
			// The element to grey out is named by its server ID and handed to the script by its client ID.
			Assert.Contains( "_sfWait1.SetDisableOnShowElID (\"Work\");", page.Text );
			// Each setter call is checked as its own string, so their order in the script is not
			// tested.
			Assert.Contains( "_sfWait1.SetAlign(7);", page.Text );
			Assert.Contains( "_sfWait1.SetCloseTimeOut(3000);", page.Text );
			Assert.Contains( "_sfWait1.Create();", page.Text );
		}

		[Fact]
		public void RichTextEditorKeepsThePostedHtmlAndItsValidatorRefusesNone()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "RichTextEditor.aspx" );
			Assert.Contains( "<div id=\"Editor_Editor\" class=\"rteRoot_area\" contenteditable=\"true\">", page.Text );
			Assert.Contains( "<p>Some <b>bold</b> text.</p>", page.Text );
			// The toolbars shown, with their buttons; the standard toolbar is turned off.
			Assert.Contains( "<button type=\"button\" class=\"rteRoot_button\" data-command=\"Bold\" title=\"Bold\">Bold</button>", page.Text );
			Assert.Contains( "data-toolbar=\"Edit\"", page.Text );
			Assert.DoesNotContain( "data-toolbar=\"Standard\"", page.Text );

			// An empty editor field makes the required validator fail, so the handler reports that
			// nothing was saved.
			Response empty = browser.PostBack( "RichTextEditor.aspx", page.Text, new Dictionary<string, string> { { "Editor", "" }, { "Send", "Save" } } );
			Assert.Contains( "Nothing saved.", empty.Text );
			Assert.Contains( "The text is required.", empty.Text );

			// The editor's script posts the area's HTML escaped.
			Response saved = browser.PostBack( "RichTextEditor.aspx", page.Text,
				new Dictionary<string, string> { { "Editor", HttpUtility.HtmlEncode( "<i>new</i>" ) }, { "Send", "Save" } } );
			// The posted text is HTML-encoded as the script sends it; the page shows it encoded in
			// the saved message and decoded in the editor area.
			Assert.Contains( "Saved: &lt;i&gt;new&lt;/i&gt;", saved.Text );
			Assert.Contains( "<i>new</i>", saved.Text );
		}

		[Fact]
		public void GenericDropDownRendersItsPopupAndTakesTheChangedText()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "GenericDropDown.aspx" );
			Assert.Matches( "<span id=\"Drop_popup\" class=\"ddcPopup\"[^>]*style=\"visibility:hidden;position:absolute;\"><p>The popup's content", page.Text );
			Assert.Contains( "<input name=\"Drop_value\" id=\"Drop_value\" type=\"hidden\" value=\"Apple\" />", page.Text );
			Assert.Contains( "window._sfDrop = new SF_DropDownCtrl(_sfDrop_Definition)", page.Text );
			// The script posts a change back at once.
			Assert.Contains( "<span id=\"Drop\" AutoPostBackOnTextChanged=\"True\"", page.Text );

			// The script posts the new text in the value field, and the old text with the event.
			Response changed = browser.PostBack( "GenericDropDown.aspx", page.Text, new Dictionary<string, string> {
				{ "Drop_value", "Banana" }, { "__EVENTTARGET", "Drop" }, { "__EVENTARGUMENT", "textchange|Apple" } } );
			// Drop_value carries the new text, and the argument textchange|Apple names the event
			// and the old text.
			Assert.Contains( "Text changed from 'Apple' to 'Banana'", changed.Text );
			// No changes: the event target re-sent is the one the page rendered, so no text change
			// is raised, yet the text box still shows Banana.
			Response kept = browser.PostBack( "GenericDropDown.aspx", changed.Text, new Dictionary<string, string>() );
			Assert.Contains( "id=\"Drop_text\" type=\"text\" name=\"\" value=\"Banana\"", kept.Text );
			Assert.DoesNotContain( "Text changed", kept.Text );
		}

		[Fact]
		public void DragDropManagerRaisesTheDrop()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "DragDrop.aspx" );
			Assert.Contains( "_sfManager.RegisterDragEl(\"Box1\");", page.Text );

			// The script posts the dropped element and its offsets.
			Response back = browser.PostBack( "DragDrop.aspx", page.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Manager" }, { "__EVENTARGUMENT", "Box1 100 40" } } );
			// The argument is the element id and its two offsets separated by spaces; the element
			// then renders at those left and top pixels.
			Assert.Contains( "Dropped Box1 at 100, 40", back.Text );
			Assert.Contains( "cursor:move;left:100px;top:40px;", back.Text );
		}

		[Fact]
		public void MultiPageShowsOnePageAndTakesThePostedIndex()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "MultiPage.aspx" );
			Assert.Contains( "<div id=\"Pages_First\" pageview=\"true\">", page.Text );
			Assert.Contains( "<div id=\"Pages_Second\" pageview=\"true\" style=\"display:none;\">", page.Text );
			Assert.Contains( "window._sfPages = new SF_MultiPage(\"Pages\", \"Pages_selected\");", page.Text );

			// Pages_selected is zero-based: 1 selects the second page, which the label reports as
			// page 2.
			Response second = browser.PostBack( "MultiPage.aspx", page.Text, new Dictionary<string, string> { { "Pages_selected", "1" } } );
			Assert.Contains( "Now showing page 2", second.Text );
			Assert.Contains( "<div id=\"Pages_First\" pageview=\"true\" style=\"display:none;\">", second.Text );
			// An index past the pages is not taken.
			Response wrong = browser.PostBack( "MultiPage.aspx", second.Text, new Dictionary<string, string> { { "Pages_selected", "5" } } );
			Assert.DoesNotContain( "Now showing", wrong.Text );
			// The hidden field still holds 1 after the refused 5.
			Assert.Contains( "value=\"1\"", Regex.Match( wrong.Text, "<input type=\"hidden\" id=\"Pages_selected\"[^>]*>" ).Value );
		}

		[Fact]
		public void RotatorShowsItsItemsThroughTheSlideTemplateAndKeepsThemOverAPostBack()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Rotator.aspx" );
			Assert.Contains( "<td align=\"center\" class=\"slide\" id=\"News_Slide2\"><b>Third news</b></td>", page.Text );
			Assert.Matches( "<div align=\"center\" class=\"\" id=\"Show_Slide1\" style=\"visibility:hidden;\">\\s*<i>Slide two</i>", page.Text );
			Assert.Contains( "window._sfNews = new SF_Rotator(\"News\", \"ContentScroll\", \"Up\", 2000, 3);", page.Text );

			// Bound once: the slides are made again from the view state.
			Response back = browser.PostBack( "Rotator.aspx", page.Text, new Dictionary<string, string>() );
			// Both rotators are checked: News by its first slide and Show by its first template
			// text.
			Assert.Contains( "id=\"News_Slide0\"><b>First news</b></td>", back.Text );
			Assert.Contains( "<i>Slide one</i>", back.Text );
		}

		[Fact]
		public void MultiColumnComboShowsItsRowsAndTakesThePickedRow()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "MultiColumnDropDownCombo.aspx" );
			Assert.Matches( "<tr id=\"Combo_grid_I1\" IsGridItem=\"True\" ClientIndex=\"1\" ClientText=\"Banana \\(Yellow\\)\"", page.Text );
			Assert.Contains( "<td>Plum</td><td>Purple</td>", page.Text );
			Assert.Contains( "window._sfCombo = new SF_MultiColumnDropDown(_sfCombo_Definition)", page.Text );

			// The script posts the row's index and text with the item-changed event.
			Response picked = browser.PostBack( "MultiColumnDropDownCombo.aspx", page.Text, new Dictionary<string, string> {
				{ "Combo_selected", "1" }, { "Combo_value", "Banana (Yellow)" }, { "__EVENTTARGET", "Combo" }, { "__EVENTARGUMENT", "itemchanged" } } );
			Assert.Contains( "Picked row 1: Banana (Yellow)", picked.Text );
			Assert.Contains( "<td>Banana</td><td>Yellow</td>", picked.Text );
		}

		[Fact]
		public void ACaptchaWithoutASizeDrawsTheDefaultOneAndIsPreRenderedOnPostBack()
		{
			// Writes a page with a Captcha that sets no width or height into the shared site's
			// folder, where the running server serves it; the file stays for the rest of the run.
			File.WriteAllText( Path.Combine( m_site.Root, "CaptchaDefaultSize.aspx" ),
				"<%@ Page Language=\"C#\" %>\n" +
				"<script runat=\"server\">protected void Captcha_PreRender(object sender, EventArgs e) { Shown.Text = \"Pre-rendered\"; }</script>\n" +
				"<html><head runat=\"server\"><title>Captcha</title></head><body><form id=\"form1\" runat=\"server\">\n" +
				"<asp:ScriptManager ID=\"ScriptManager1\" runat=\"server\" />\n" +
				"<captcha:Captcha ID=\"Captcha1\" runat=\"server\" OnPreRender=\"Captcha_PreRender\" />\n" +
				"<asp:Label ID=\"Shown\" runat=\"server\" EnableViewState=\"false\" />\n" +
				"</form></body></html>\n" );
			Browser browser = m_site.Browser();
			Response page = browser.Get( "CaptchaDefaultSize.aspx" );
			string src = HttpUtility.HtmlDecode( Regex.Match( page.Text, "src=\"(Captcha\\.axd\\?[^\"]+)\"" ).Groups[1].Value );
			// With no size set, the image URL carries w=40 and h=40, and the handler must serve
			// that image.
			Assert.Contains( "&w=40&h=40&", src );
			Assert.Equal( 200, browser.Get( src ).Status );

			Response back = browser.PostBack( "CaptchaDefaultSize.aspx", page.Text, new Dictionary<string, string>() );
			// In the raw page the ampersands are HTML-encoded; the label, with view state off,
			// shows Pre-rendered only if the captcha's PreRender handler ran on this post back.
			Assert.Contains( "&amp;w=40&amp;h=40&amp;", back.Text );
			Assert.Contains( "Pre-rendered", back.Text );
		}

		[Fact]
		public void RatingClearedByTheServerShowsNoStarsAndAnEmptyText()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Rating.aspx" );
			Response rated = browser.PostBack( "Rating.aspx", page.Text, new Dictionary<string, string> { { "Rating1$HiddenField", "3" } } );
			Assert.Contains( "<span id=\"Rating1_RatingText\" class=\"ratingtextcontainer\">Good</span>", rated.Text );

			// The button's handler sets the value the page posted back to 0.
			Response cleared = browser.PostBack( "Rating.aspx", rated.Text, new Dictionary<string, string> { { "Clear", "Clear" } } );
			// Clear is a submit button, which Fields leaves out, so the post above presses it by
			// adding its name; the page must still answer 200.
			Assert.Equal( 200, cleared.Status );
			Assert.Equal( "0", Value( cleared.Text ) );
			Assert.Equal( 0, Regex.Matches( cleared.Text, "class=\"stars selected\"" ).Count );
			// With value 0 the rating text span renders empty, where 3 gave Good.
			Assert.Contains( "<span id=\"Rating1_RatingText\" class=\"ratingtextcontainer\"></span>", cleared.Text );
		}

		[Fact]
		public void TwoRibbonsGetTheirClientObjectsAndTheMenuItsClasses()
		{
			Response page = m_site.Browser().Get( "Ribbon.aspx" );
			// Each ribbon gets its own variable named after its ID, both of the class QuasaTra.
			Assert.Contains( "var Ribbon1 = new QuasaTra(\"Ribbon1\"", page.Text );
			Assert.Contains( "var Ribbon2 = new QuasaTra(\"Ribbon2\"", page.Text );
			Assert.Matches( "<li id=\"Ribbon1_ApplicationText\"[^>]* class=\"appMenuContainer\"><div class=\"menuContainerText\">File</div>", page.Text );
		}
	}
}
