using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The toolbar of the hierarchy-control base (ToolBarControl.aspx): the items it renders in
	/// their modes, looks and templates, and a click posted back (a toggle button stays pushed,
	/// a disabled item takes no click).
	/// </summary>
	[Collection( "Site" )]
	public class ToolBarControlTests
	{
		private readonly Site m_site;

		public ToolBarControlTests( Site site )
		{
			m_site = site;
		}

		private static string ItemTag( string html, string id )
		{
			return Regex.Match( html, "<div id=\"Bar_" + id + "\"[^>]*>" ).Value;
		}

		private static Response Click( Browser browser, string html, string id )
		{
			return browser.PostBack( "ToolBarControl.aspx", html,
				new Dictionary<string, string> { { "__EVENTTARGET", "Bar" }, { "__EVENTARGUMENT", id } } );
		}

		[Fact]
		public void ToolBarRendersItsItemsAndAClickPushesAToggleButton()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ToolBarControl.aspx" );
			Assert.Contains( "<div id=\"Bar\" class=\"toolbarRoot\">", page.Text );
			Assert.Contains( "<td class=\"toolbarCaption\">Edit</td>", page.Text );
			Assert.Contains( "window._sfBar = new SF_ToolBarControl()", page.Text );
			// Image and text, the image's hover image as client data; the shortcut's key
			// underlined; a look's width; the drop-down arrow; the template; the disabled look.
			Assert.Contains( "class=\"toolbarItem\"", ItemTag( page.Text, "Cut" ) );
			Assert.Contains( "title=\"Cut the selection\"", ItemTag( page.Text, "Cut" ) );
			Assert.Contains( "<img src=\"images/cut.gif\" id=\"Bar_Cut_I\" class=\"toolbarImage\"", page.Text );
			Assert.Contains( "{ID:\"Bar_Cut_I\",Attributes:{ImgHover:\"images/cut_hover.gif\",ImgDefault:\"images/cut.gif\"", page.Text );
			Assert.Contains( "<div id=\"Bar_Bold_T\" class=\"toolbarContainerText\"><u>B</u>old</div>", page.Text );
			Assert.Contains( "style=\"width:90px;\"", ItemTag( page.Text, "Colour" ) );
			Assert.Matches( "<img src=\"0.0.0.0/images/down.gif\" onclick=\"_sfBar.OnDropDown\\(this, event\\)\"", page.Text );
			Assert.Contains( "ClientOnItemDropDown:\"ShowColours\"", page.Text );
			Assert.Matches( "<div id=\"Bar_Search\"[^>]*><input type=\"text\" name=\"Query\" value=\"find\" /></div>", page.Text );
			Assert.Contains( "class=\"toolbarItemDisabled\"", ItemTag( page.Text, "Print" ) );
			Assert.DoesNotContain( "onclick", ItemTag( page.Text, "Print" ) );
			Assert.Contains( "Bold pushed: False", page.Text );
			Assert.Equal( 200, browser.Get( "0.0.0.0/images/down.gif" ).Status );

			Response pushed = Click( browser, page.Text, "Bold" );
			Assert.Contains( "Clicked: Bold", pushed.Text );
			Assert.Contains( "Bold pushed: True", pushed.Text );
			Assert.Contains( "class=\"toolbarItemPushed\"", ItemTag( pushed.Text, "Bold" ) );
			// Another item's click leaves the toggle pushed; the disabled item takes none; a second
			// click on the toggle lets it go.
			Response other = Click( browser, pushed.Text, "Cut" );
			Assert.Contains( "Clicked: Cut", other.Text );
			Assert.Contains( "Bold pushed: True", other.Text );
			Response disabled = Click( browser, other.Text, "Print" );
			Assert.DoesNotContain( "Clicked: Print", disabled.Text );
			Response released = Click( browser, disabled.Text, "Bold" );
			Assert.Contains( "Bold pushed: False", released.Text );
			Assert.Contains( "class=\"toolbarItem\"", ItemTag( released.Text, "Bold" ) );
		}
	}
}
