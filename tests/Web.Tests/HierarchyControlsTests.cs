/*
 * Requests the hierarchy-control pages through the shared Site fixture and checks their markup
 * with regular expressions. Small helpers pull out an element's opening tag, class or hidden-field
 * value. The stateful tests chain post backs, feeding each response's text into the next PostBack.
 * They set __EVENTTARGET and __EVENTARGUMENT to act like a click, or set the hidden fields
 * directly to act like changes made on the client. The last test loads a converter type by name
 * through reflection and calls it without any type-descriptor context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The pages of the hierarchy controls (toolbar, tab strip, tree view, menu, group bar): the
	/// items each renders, and the state it keeps over a post back.
	/// </summary>
	[Collection( "Site" )]
	public class HierarchyControlsTests
	{
		private readonly Site m_site;

		public HierarchyControlsTests( Site site )
		{
			m_site = site;
		}

		/// <summary>
		/// Returns the first opening div tag with the given id, or an empty string when there is
		/// none, so checks on handlers and classes see only that one element.
		/// </summary>
		private static string ItemTag( string html, string id )
		{
			return Regex.Match( html, "<div id=\"" + id + "\"[^>]*>" ).Value;
		}

		[Fact]
		public void ToolBarRendersItsItemsAndAToggleButtonStaysPushed()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ToolBar.aspx" );
			Assert.Contains( "<div id=\"ToolBar1\" class=\"toolbarRoot\"", page.Text );
			Assert.Contains( "var _sfToolBar1 = new SF_ToolBar(_sfToolBar1_Definition);", page.Text );
			// Each of the four items must be registered with the client object by its id.
			foreach( string id in new[] { "NewItem", "BoldItem", "SaveItem", "PrintItem" } )
				Assert.Contains( "_sfToolBar1.RegisterItem(\"" + id + "\");", page.Text );
			// The shortcut's letter is underlined and registered; the disabled item takes the
			// disabled look and no click handler.
			Assert.Contains( "<u>S</u>ave", page.Text );
			// The Alt+S shortcut is tied to the item id SaveItem, not to its text.
			Assert.Contains( "_sfToolBar1.RegisterShortcut(\"Alt+S\",\"SaveItem\");", page.Text );
			Assert.Contains( "class=\"toolbarItemDisabled\"", ItemTag( page.Text, "PrintItem" ) );
			Assert.DoesNotContain( "onclick", ItemTag( page.Text, "PrintItem" ) );
			Assert.Contains( "Bold pushed: False", page.Text );

			// Posting the toolbar's id as event target and an item id as argument acts like a
			// click on that item.
			Response pushed = browser.PostBack( "ToolBar.aspx", page.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "ToolBar1" }, { "__EVENTARGUMENT", "BoldItem" } } );
			Assert.Contains( "Clicked: Bold", pushed.Text );
			Assert.Contains( "Bold pushed: True", pushed.Text );
			// The pushed state shows in both the page's own text and the item's class.
			Assert.Contains( "class=\"toolbarItemPushed\"", ItemTag( pushed.Text, "BoldItem" ) );

			// Another item's click leaves the toggle pushed; a second click on it lets it go.
			Response other = browser.PostBack( "ToolBar.aspx", pushed.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "ToolBar1" }, { "__EVENTARGUMENT", "NewItem" } } );
			Assert.Contains( "Clicked: New", other.Text );
			Assert.Contains( "Bold pushed: True", other.Text );
			// The third post back builds on the second response's text, so the pushed state has
			// come through two round trips before this click releases it.
			Response released = browser.PostBack( "ToolBar.aspx", other.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "ToolBar1" }, { "__EVENTARGUMENT", "BoldItem" } } );
			Assert.Contains( "Bold pushed: False", released.Text );
			// Released, the item falls back to the plain toolbarItem class, not the disabled or
			// pushed one.
			Assert.Contains( "class=\"toolbarItem\"", ItemTag( released.Text, "BoldItem" ) );
		}

		/// <summary>
		/// Takes the class of the tab whose div id is Tabs_ plus the item id. An absent tab gives
		/// an empty string.
		/// </summary>
		private static string TabClass( string html, string id )
		{
			return Regex.Match( html, "<div id=\"Tabs_" + id + "\" class=\"([^\"]*)\"" ).Groups[1].Value;
		}

		[Fact]
		public void TabStripShowsTheSubTabsOfTheSelectedTabAndKeepsTheSelection()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "TabStrip.aspx" );
			Assert.Contains( "<div id=\"Tabs\" class=\"tabRoot\">", page.Text );
			Assert.Equal( "tabItemPushed", TabClass( page.Text, "Home" ) );
			Assert.Equal( "tabItemDef", TabClass( page.Text, "Products" ) );
			Assert.Equal( "tabItemDisabled", TabClass( page.Text, "Archive" ) );
			Assert.Contains( "S<u>u</u>pport", page.Text );
			// With AutoPostBack only the selected tab's sub tabs are rendered.
			Assert.DoesNotContain( "id=\"Tabs_Tools\"", page.Text );
			Assert.Contains( "window._sfTabs = new SF_TabStrip()", page.Text );
			Assert.Contains( "{ID:\"Tabs_Products\",Attributes:{", page.Text );
			// The hidden field named after the strip carries the selection as a comma-separated
			// list, top tab first, here Home,Tools.
			Assert.Contains( "name=\"Tabs\" value=\"Home,Tools\"", page.Text );

			Response clicked = browser.PostBack( "TabStrip.aspx", page.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Tabs" }, { "__EVENTARGUMENT", "Products" } } );
			Assert.Contains( "Clicked: Products", clicked.Text );
			// Clicking Products selects Tools as its sub tab without a second click.
			Assert.Contains( "Selected: Products / Tools", clicked.Text );
			Assert.Equal( "tabItemDef", TabClass( clicked.Text, "Home" ) );
			Assert.Equal( "tabItemPushed", TabClass( clicked.Text, "Tools" ) );
			// The selected tab's sub tabs render in their own table with the tabSubPanel class.
			Assert.Matches( "<table id=\"Tabs_Item[0-9]+\"[^>]*class=\"tabSubPanel\">", clicked.Text );

			// The tabs the client selected come back in the hidden field, without a click.
			Response back = browser.PostBack( "TabStrip.aspx", clicked.Text,
				new Dictionary<string, string> { { "Tabs", "Products,Grids" }, { "Send", "Post back" } } );
			Assert.Contains( "Selected: Products / Grids", back.Text );
			Assert.Equal( "tabItemDef", TabClass( back.Text, "Tools" ) );
			Assert.Equal( "tabItemPushed", TabClass( back.Text, "Grids" ) );

			// A disabled tab does not take a click.
			Response disabled = browser.PostBack( "TabStrip.aspx", back.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Tabs" }, { "__EVENTARGUMENT", "Archive" } } );
			Assert.Contains( "Selected: Products / Grids", disabled.Text );
			Assert.Equal( "tabItemDisabled", TabClass( disabled.Text, "Archive" ) );
		}

		[Fact]
		public void ScrolledTabStripPutsItsTabsInABoxBetweenScrollButtons()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "TabStrip.aspx" );
			// The box of the root panel, its two buttons (hidden until the client finds the tabs
			// go past the box; ScrollingType Click scrolls while the mouse is down) and the
			// moving panel holding the tabs' table.
			Assert.Matches( "<div id=\"Scrolled_Item0__Box\" style=\"position:relative;overflow:hidden;\"><div id=\"Scrolled_Item0__Up\"[^>]*visibility:hidden;"
				+ "[^>]*onmousedown=\"_sfScrolled.OnMouseDownScrollEl\\(this, event\\)\" onmouseup=\"_sfScrolled.OnMouseUpScrollEl\\(this, event\\)\">", page.Text );
			// The tabs' table sits in an absolutely placed panel inside the box, which the client
			// moves to scroll.
			Assert.Contains( "<div id=\"Scrolled_Item0__Pan\" style=\"position:absolute;top:0;\"><table id=\"Scrolled_Item0\"", page.Text );
			Assert.Matches( "<div id=\"Scrolled_Item0__Down\"[^>]*>", page.Text );
			// The box's client attributes tie it to its two buttons and the moving panel, with the
			// box's own width of 150px.
			Assert.Contains( "{ID:\"Scrolled_Item0__Box\",Attributes:{OwnWidth:\"150px\",RightScrollEl:\"Scrolled_Item0__Down\",LeftScrollEl:\"Scrolled_Item0__Up\",PanelScrollEl:\"Scrolled_Item0__Pan\"}}", page.Text );
			Assert.Contains( "{ID:\"Scrolled_Item0\",Attributes:{ScrollBoxID:\"Scrolled_Item0__Box\"}}", page.Text );
			Assert.Equal( "tabItemPushed", Regex.Match( page.Text, "<div id=\"Scrolled_Monday\" class=\"([^\"]*)\"" ).Groups[1].Value );
			// The strip without scrolling has no box; the scroll images are served and loaded
			// beforehand.
			Assert.DoesNotContain( "Tabs_Item0__Box", page.Text );
			string image = Regex.Match( page.Text, "<img src=\"([^\"]*)\" id=\"Scrolled_Item0__ImgUp\"" ).Groups[1].Value;
			// The src is HTML-encoded in the page, so it is decoded before being requested.
			Assert.Equal( "image/gif", browser.Get( System.Web.HttpUtility.HtmlDecode( image ) ).ContentType );
			// The preload script uses the same decoded URL as the image tag.
			Assert.Contains( "(new Image()).src = \"" + System.Web.HttpUtility.HtmlDecode( image ) + "\";", page.Text );
		}

		/// <summary>
		/// Takes the class of node table Tree_I plus the node's index. In TreeView.aspx, 0 is
		/// Documents, 2 Reports, 5 Pictures and 6 a disabled node.
		/// </summary>
		private static string NodeClass( string html, int index )
		{
			return Regex.Match( html, "<table id=\"Tree_I" + index + "\"[^>]*class=\"([^\"]*)\"" ).Groups[1].Value;
		}

		/// <summary>
		/// Reads the value of the first element whose name attribute is followed directly by a
		/// value attribute, whatever its tag.
		/// </summary>
		private static string Hidden( string html, string name )
		{
			return Regex.Match( html, "name=\"" + name + "\" value=\"([^\"]*)\"" ).Groups[1].Value;
		}

		[Fact]
		public void TreeViewRendersItsNodesAndKeepsWhatTheClientChanged()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "TreeView.aspx" );
			Assert.Contains( "<div id=\"Tree\" class=\"tvView\">", page.Text );
			// Documents (0) is expanded; the children of Reports (2) are hidden.
			Assert.Equal( "tvItemExpanded", NodeClass( page.Text, 0 ) );
			Assert.Contains( "<div id=\"Tree_R0_C\">", page.Text );
			Assert.Contains( "<div id=\"Tree_R2_C\" style=\"display:none;\">", page.Text );
			Assert.Matches( "<input name=\"Tree_I4_B\"[^>]*checked=\"checked\"", page.Text );
			Assert.Equal( "tvItemDisabled", NodeClass( page.Text, 6 ) );
			// The expanded and checked nodes travel as comma-separated index lists in hidden
			// fields.
			Assert.Equal( "0", Hidden( page.Text, "Tree_ExpandedNodes" ) );
			Assert.Equal( "4", Hidden( page.Text, "Tree_CheckedNodes" ) );
			Assert.Contains( "window._sfTree = new SF_TreeView()", page.Text );
			Assert.Contains( "Selected: none", page.Text );

			// The client expanded Reports and moved the check from 2024 to 2023, then a click on
			// Pictures (5) posted back.
			Response back = browser.PostBack( "TreeView.aspx", page.Text, new Dictionary<string, string> {
				{ "__EVENTTARGET", "Tree" }, { "__EVENTARGUMENT", "S:5" },
				{ "Tree_ExpandedNodes", "0,2" }, { "Tree_CheckedNodes", "3" } } );
			Assert.Contains( "Clicked: Pictures", back.Text );
			Assert.Contains( "Selected: Pictures", back.Text );
			Assert.Equal( "tvItemActive", NodeClass( back.Text, 5 ) );
			// Reports' children are now rendered without display:none, because the server took the
			// posted expanded list.
			Assert.Contains( "<div id=\"Tree_R2_C\">", back.Text );
			Assert.Matches( "<input name=\"Tree_I3_B\"[^>]*checked=\"checked\"", back.Text );
			Assert.DoesNotMatch( "<input name=\"Tree_I4_B\"[^>]*checked=\"checked\"", back.Text );
			// The selection is written back into its own hidden field for the next round trip.
			Assert.Equal( "5", Hidden( back.Text, "Tree_SelectedNode" ) );

			// A disabled node is not selected.
			Response disabled = browser.PostBack( "TreeView.aspx", back.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Tree" }, { "__EVENTARGUMENT", "S:6" } } );
			Assert.Contains( "Selected: Pictures", disabled.Text );
			Assert.Equal( "tvItemDisabled", NodeClass( disabled.Text, 6 ) );
		}

		[Fact]
		public void TreeViewInAnAutoFormatTakesItsClassStyleSheetAndImages()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "TreeView.aspx" );
			// Cuts the page from the Formatted tree's div to the first script end after it, so the
			// checks below see only that tree.
			string tree = page.Text.Substring( page.Text.IndexOf( "<div id=\"Formatted\"" ) );
			tree = tree.Substring( 0, tree.IndexOf( "</script>" ) );
			// The Events format: its root class, its 11px line images, and its node images (a
			// node's own image takes the place of the format's).
			Assert.StartsWith( "<div id=\"Formatted\" class=\"tvView_Events\">", tree );
			Assert.Contains( "id=\"Formatted_R0_E\" style=\"width:11px;height:11px;\"", tree );
			// No 20px image size is left in the slice, so every line image took the format's 11px
			// size.
			Assert.DoesNotContain( "width:20px", tree );
			Assert.Contains( "<img src=\"images/friday.gif\" id=\"Formatted_I2_I\"", tree );
			Assert.Matches( "<img src=\"/WebResource.axd[^\"]*\" id=\"Formatted_I1_I\"", tree );
			// Nodes 0 and 1 take different images from the format's set.
			Assert.NotEqual( Regex.Match( tree, "<img src=\"([^\"]*)\" id=\"Formatted_I0_I\"" ).Groups[1].Value,
				Regex.Match( tree, "<img src=\"([^\"]*)\" id=\"Formatted_I1_I\"" ).Groups[1].Value );
			// Every image of the format's set is served, and its style sheet is linked.
			foreach( Match m in Regex.Matches( tree, "(/WebResource.axd[^\"]*)\"" ) )
			{
				Response image = browser.Get( System.Web.HttpUtility.HtmlDecode( m.Groups[1].Value ) );
				Assert.Equal( 200, image.Status );
				Assert.Equal( "image/gif", image.ContentType );
			}
			bool linked = false;
			// The format's style sheet counts as linked when any linked sheet's text holds the
			// .tvView_Events class.
			foreach( Match m in Regex.Matches( page.Text, "<link rel=\"stylesheet\" type=\"text/css\" href=\"([^\"]*)\"" ) )
				linked |= browser.Get( System.Web.HttpUtility.HtmlDecode( m.Groups[1].Value ) ).Text.Contains( ".tvView_Events" );
			Assert.True( linked );
		}

		[Fact]
		public void ToolBarsInImageAndTextModeShowAnItemWithAnImageAndNoText()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ToolBar.aspx" );
			Assert.Contains( "_sfToolBar1.RegisterItem(\"CutItem\");", page.Text );
			// The image-only item keeps its text as the title tool tip.
			Assert.Contains( "title=\"Cut\"", ItemTag( page.Text, "CutItem" ) );

			Response bar = browser.Get( "ToolBarControl.aspx" );
			Assert.Contains( "title=\"Copy the selection\"", Regex.Match( bar.Text, "<div id=\"Bar_Copy\"[^>]*>" ).Value );
			// On the second page, item Copy shows cut.gif as its image and its tool tip text as
			// the title.
			Assert.Contains( "<img src=\"images/cut.gif\" id=\"Bar_Copy_I\"", bar.Text );
		}

		[Fact]
		public void ALookIDWithoutAContextIsNotTakenForALook()
		{
			// The converter is found by name in the assembly of IItemLook and created with its
			// non-public constructor allowed.
			Type type = typeof( IItemLook ).Assembly.GetType( "Syncfusion.Web.UI.WebControls.Tools.Common.Designers.ItemLookTypeConverter" );
			TypeConverter converter = (TypeConverter)Activator.CreateInstance( type, true );
			// ConvertFromString passes no type-descriptor context, and the converter must then
			// refuse Strong with NotSupportedException instead of taking it for a look id.
			Assert.Throws<NotSupportedException>( () => converter.ConvertFromString( "Strong" ) );
		}
	}
}
