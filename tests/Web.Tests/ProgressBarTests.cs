/*
 * Checks the progress bar page as first rendered, in both its value mode and its waiting mode. It
 * then drives the bar by client callbacks, in which the server advances the value and answers with
 * the new markup and script. Callback builds the same form body a post back sends, adds the
 * callback ID and argument fields, and sends it with the test's browser so the session holds
 * across calls.
 */
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The progress bar: its value rendered in the look of its auto format, and asked for again by
	/// callback.
	/// </summary>
	[Collection( "Site" )]
	public class ProgressBarTests
	{
		private readonly Site m_site;

		public ProgressBarTests( Site site )
		{
			m_site = site;
		}

		/// <summary>
		/// Takes its fields from the first page on every call, so each callback posts the same view
		/// state; the value rising from call to call therefore cannot come from the posted form.
		/// </summary>
		private static Response Callback( Browser browser, string html, string id, string argument )
		{
			Dictionary<string, string> fields = Browser.Fields( html );
			fields["__CALLBACKID"] = id;
			fields["__CALLBACKPARAM"] = argument;
			StringBuilder body = new StringBuilder();
			foreach( KeyValuePair<string, string> field in fields )
				body.Append( body.Length > 0 ? "&" : "" ).Append( HttpUtility.UrlEncode( field.Key ) ).Append( '=' ).Append( HttpUtility.UrlEncode( field.Value ) );
			return browser.Send( "POST", "ProgressBar.aspx", Encoding.ASCII.GetBytes( body.ToString() ), "application/x-www-form-urlencoded" );
		}

		[Fact]
		public void RendersItsValueInTheLookOfItsAutoFormat()
		{
			Response page = m_site.Browser().Get( "ProgressBar.aspx" );
			// Steel Blue: the width snapped to steps of 10 pixels, 2 more for the border.
			Assert.Contains( "<div style=\"position:relative;height:24px;width:202px;border-bottom:1px solid #0475B6;\"><div id=\"Progress_Progress\" style=\"width:40%;height:22px;float:left;background-image:url(", page.Text );
			Assert.Matches( "<span id=\"Progress_Text\"[^>]*>40%</span>", page.Text );
			Assert.Contains( "__sfpbProgress.Frequency = 500; __sfpbProgress.ExternalTextId = \"Shown\"; __sfpbProgress.SetProgress(40, \"40%\");", page.Text );
			// Waiting mode: a running bar of its own width, with the waiting text.
			Assert.Contains( "<div id=\"Waiting_Progress\" style=\"width:25%;height:100%;float:left;\"></div>", page.Text );
			Assert.Matches( "<span id=\"Waiting_Text\"[^>]*> Waiting... </span>", page.Text );
			Assert.Contains( "__sfpbWaiting.StartWaiting(1, 25);", page.Text );
		}

		[Fact]
		public void CallbackAnswersTheNewValueUpToTheFull()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ProgressBar.aspx" );
			// Starting at 40, each call adds 20 until the bar is full: 60, 80, 100, then 100
			// again, so the last entry checks that the value stops at 100.
			int[] expected = { 60, 80, 100, 100 };
			foreach( int value in expected )
			{
				Response answer = Callback( browser, page.Text, "Progress", "progress" );
				// An answer is "0|", the length of the markup, "|", then the markup followed by
				// the script; for example "0|12|" is followed by 12 characters of markup, and the
				// rest is script.
				Match m = Regex.Match( answer.Text, "^0\\|(\\d+)\\|" );
				Assert.True( m.Success, answer.Text );
				string rest = answer.Text.Substring( m.Length );
				int length = int.Parse( m.Groups[1].Value );
				string text = rest.Substring( 0, length ), script = rest.Substring( length );
				Assert.Contains( "id=\"Progress_Progress\" style=\"width:" + value + "%;", text );
				Assert.Contains( ">" + value + "%</span>", text );
				Assert.Equal( "__sfpbProgress.Frequency = 500; __sfpbProgress.ExternalTextId = \"Shown\"; __sfpbProgress.SetProgress(" + value + ", \"" + value + "%\");\n", script );
			}
		}
	}
}
