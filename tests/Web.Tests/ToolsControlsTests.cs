using System;
using System.Collections.Generic;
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
			return Regex.Match( html, "Value: ([0-9.]+)" ).Groups[1].Value;
		}

		[Fact]
		public void RatingKeepsThePostedValue()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Rating.aspx" );
			Assert.Equal( "1", Value( page.Text ) );
			Assert.Equal( 5, Regex.Matches( page.Text, "class=\"star-list\"" ).Count );

			Response back = browser.PostBack( "Rating.aspx", page.Text, new Dictionary<string, string> { { "Rating1$HiddenField", "3" } } );
			Assert.Equal( "3", Value( back.Text ) );
			Assert.Equal( 3, Regex.Matches( back.Text, "class=\"stars selected\"" ).Count );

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
		public void RibbonRendersItsContainer()
		{
			Response page = m_site.Browser().Get( "Ribbon.aspx" );
			Assert.Contains( "id=\"Ribbon1_RibbonContainer\"", page.Text );
			Assert.Contains( "$create(Syncfusion.Web.UI.WebControls.Tools.Ribbon", page.Text );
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

			string code = HttpUtility.ParseQueryString( src.Substring( src.IndexOf( '?' ) + 1 ) )["code"];
			string challenge = Encryptor.Decrypt( code, "PASSWORD_PLACEHOLDER", Convert.FromBase64String( "PLACEHOLDER=" ) );
			Assert.False( string.IsNullOrEmpty( challenge ) );

			Response wrong = browser.PostBack( "Captcha.aspx", page.Text, new Dictionary<string, string> { { "Answer", challenge + "x" }, { "Check", "Check" } } );
			Assert.Contains( "Wrong answer", wrong.Text );
			Response right = browser.PostBack( "Captcha.aspx", page.Text, new Dictionary<string, string> { { "Answer", challenge.ToUpperInvariant() }, { "Check", "Check" } } );
			Assert.Contains( "Right answer", right.Text );
		}
	}
}
