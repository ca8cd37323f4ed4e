using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The group bar of the hierarchy-control base (GroupBarControl.aspx): groups and their items
	/// in their looks, the scroll box of a group's panel, the hidden fields that carry the
	/// expanded groups and the selected item over a post back, a selection posted back, and a
	/// bar in an auto format.
	/// </summary>
	[Collection( "Site" )]
	public class GroupBarControlTests
	{
		private readonly Site m_site;

		public GroupBarControlTests( Site site )
		{
			m_site = site;
		}

		private static string ItemTag( string html, string id )
		{
			return Regex.Match( html, "<div id=\"" + id + "\"[^>]*>" ).Value;
		}

		private static string Hidden( string html, string id )
		{
			return Regex.Match( html, "<input type=\"hidden\" id=\"" + id + "\" name=\"" + id + "\" value=\"([^\"]*)\"" ).Groups[1].Value;
		}

		[Fact]
		public void GroupBarRendersItsGroupsAndItemsInTheirLooks()
		{
			Response page = m_site.Browser().Get( "GroupBarControl.aspx" );
			Assert.Equal( 200, page.Status );
			Assert.Contains( "<div id=\"Bar\" class=\"groupBarRootCSSClass\" style=\"width:180px;\">", page.Text );
			Assert.Contains( "window._sfBar = new SF_GroupBar()", page.Text );
			// The expanded group and a collapsed one with their right images, the collapsed
			// group's panel hidden, the disabled item without handlers, the shortcut underlined.
			Assert.Contains( "class=\"groupBarItemExp\"", ItemTag( page.Text, "Bar_Mail" ) );
			Assert.Contains( "<img src=\"images/up.gif\" id=\"Bar_Mail_IRCs\"", page.Text );
			Assert.Contains( "class=\"groupBarItemDef\"", ItemTag( page.Text, "Bar_Notes" ) );
			Assert.Contains( "style=\"margin-top:2px;\"", ItemTag( page.Text, "Bar_Notes" ) );
			Assert.Contains( "<img src=\"images/down.gif\" id=\"Bar_Notes_IRCs\"", page.Text );
			Assert.Contains( "style=\"display:none;", ItemTag( page.Text, "Bar_Notes_Pnl" ) );
			Assert.DoesNotContain( "display:none", ItemTag( page.Text, "Bar_Mail_Pnl" ) );
			Assert.Contains( "class=\"groupBarItemDisabled\"", ItemTag( page.Text, "Bar_Junk" ) );
			Assert.DoesNotContain( "onclick", ItemTag( page.Text, "Bar_Junk" ) );
			Assert.Contains( "<img src=\"images/inbox.gif\" id=\"Bar_Inbox_ILCs\"", page.Text );
			Assert.Contains( "<div id=\"Bar_Sent_TCnt\" class=\"groupBarTextCont\"><u>S</u>ent</div>", page.Text );
			Assert.Contains( "title=\"Things to try\"", ItemTag( page.Text, "Bar_Ideas" ) );
			// The scroll box: buttons around the items, their images embedded, the panel's own
			// height for the client.
			Assert.Contains( "{ID:\"Bar_Mail_Pnl\",Attributes:{Horizontal:\"False\",OwnHeight:\"60\",PanelScrollEl:\"Bar_Item1_Pan\",ScrollingEnabled:\"True\",FirstScrollEl:\"Bar_Item1_Up\",SecondScrollEl:\"Bar_Item1_Down\"}}", page.Text );
			Assert.Contains( "class=\"groupbarScroll\"", ItemTag( page.Text, "Bar_Item1_Up" ) );
			string upImage = Regex.Match( page.Text, "<div id=\"Bar_Item1_Up\"[^>]*><img src=\"([^\"]*)\"" ).Groups[1].Value;
			Response image = m_site.Browser().Get( upImage.Replace( "&amp;", "&" ).TrimStart( '/' ) );
			Assert.Equal( 200, image.Status );
			Assert.Equal( "image/gif", image.ContentType );
			// The hidden fields.
			Assert.Equal( "Mail", Hidden( page.Text, "Bar_Expanded" ) );
			Assert.Equal( "", Hidden( page.Text, "Bar_Selected" ) );
			Assert.Contains( "Expanded: Mail", page.Text );
		}

		[Fact]
		public void AClickOnAnItemSelectsItAndTheExpandedGroupsStay()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "GroupBarControl.aspx" );
			// The client expanded Notes instead of Mail, then a click on Inbox posted back.
			Response selected = browser.PostBack( "GroupBarControl.aspx", page.Text, new Dictionary<string, string>
			{
				{ "__EVENTTARGET", "Bar" }, { "__EVENTARGUMENT", "S:Inbox" }, { "Bar_Expanded", "Notes" }
			} );
			Assert.Equal( 200, selected.Status );
			Assert.Contains( "Selected: Inbox", selected.Text );
			Assert.Contains( "class=\"groupBarItemPushed\"", ItemTag( selected.Text, "Bar_Inbox" ) );
			Assert.Equal( "Inbox", Hidden( selected.Text, "Bar_Selected" ) );
			Assert.Contains( "Expanded: Notes", selected.Text );
			Assert.Equal( "Notes", Hidden( selected.Text, "Bar_Expanded" ) );
			Assert.Contains( "style=\"display:none;", ItemTag( selected.Text, "Bar_Mail_Pnl" ) );
			Assert.DoesNotContain( "display:none", ItemTag( selected.Text, "Bar_Notes_Pnl" ) );

			// A plain post back keeps both; the disabled item takes no selection.
			Response again = browser.PostBack( "GroupBarControl.aspx", selected.Text, new Dictionary<string, string>() );
			Assert.Equal( "Inbox", Hidden( again.Text, "Bar_Selected" ) );
			Assert.Contains( "Expanded: Notes", again.Text );
			Response disabled = browser.PostBack( "GroupBarControl.aspx", again.Text, new Dictionary<string, string>
			{
				{ "__EVENTTARGET", "Bar" }, { "__EVENTARGUMENT", "S:Junk" }
			} );
			Assert.DoesNotContain( "Selected: Junk", disabled.Text );
			Assert.Equal( "Inbox", Hidden( disabled.Text, "Bar_Selected" ) );
		}

		[Fact]
		public void GroupBarInAnAutoFormatTakesItsClassAndStyleSheet()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "GroupBarControl.aspx" );
			Assert.Contains( "<div id=\"Styled\" class=\"groupBarRootCSSClassBlueXP\"", page.Text );
			Assert.Contains( "class=\"groupBarTopItemExp\"", ItemTag( page.Text, "Styled_Tasks" ) );
			Assert.Contains( "PostBackOnSelect:\"False\"", page.Text );
			bool bluexp = false;
			foreach ( Match link in Regex.Matches( page.Text, "<link rel=\"stylesheet\" type=\"text/css\" href=\"([^\"]*)\"" ) )
			{
				Response css = browser.Get( link.Groups[1].Value.Replace( "&amp;", "&" ).TrimStart( '/' ) );
				Assert.Equal( 200, css.Status );
				bluexp |= css.Text.Contains( ".groupBarRootCSSClassBlueXP" );
			}
			Assert.True( bluexp );
		}
	}
}
