/*
 * Drives MenuControl.aspx through browsers on the shared site and reads its markup with regular
 * expressions. Tag gives an element's opening tag, Data the script literal written for an item or
 * panel, ItemID an item's id from its text, and Served fetches linked scripts, styles and images.
 * Items are found by their generated ids, never by position, and a post back names the menu as
 * event target and the item's number as argument. The last test needs no site and round-trips a
 * menu through its XML.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml;
using Syncfusion.Web.UI.WebControls.Tools.MenuControl;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The menu of the hierarchy-control base (MenuControl.aspx): its root panel in place and its
	/// sub menus as hidden popups, items in their looks, a click posted back selecting the item,
	/// static levels, an auto format and a scrolled popup, a menu read from Menu.xml and one made
	/// from Sections.xml through a binding; and the menu's XML read and written back.
	/// </summary>
	[Collection( "Site" )]
	public class MenuControlTests
	{
		private readonly Site m_site;

		public MenuControlTests( Site site )
		{
			m_site = site;
		}

		/// <summary>
		/// Returns only the opening tag of the first td, div or table with exactly that id, with
		/// its class and style, or an empty string if there is none.
		/// </summary>
		private static string Tag( string html, string id )
		{
			return Regex.Match( html, "<(td|div|table) id=\"" + id + "\"[^>]*>" ).Value;
		}

		/// <summary>
		/// Matches the {ID:"...",Attributes:{...}} literal written for the id; the attributes end
		/// at the first closing brace, so nested objects are not expected, and a missing id gives
		/// an empty string.
		/// </summary>
		private static string Data( string html, string id )
		{
			return Regex.Match( html, "\\{ID:\"" + id + "\",Attributes:\\{[^}]*\\}\\}" ).Value;
		}

		/// <summary>
		/// The element ID of the item whose text container holds sText (Main_I12).
		/// </summary>
		private static string ItemID( string html, string sText )
		{
			return ItemID( html, sText, "Main" );
		}

		/// <summary>
		/// Matches the text container &lt;menu&gt;_I&lt;n&gt;_CT whose content is exactly sText up
		/// to the next tag; sText is escaped so markup such as &lt;u&gt;F&lt;/u&gt; is matched
		/// literally. A failed match returns an empty string, which the callers' NotEqual and
		/// StartsWith checks catch.
		/// </summary>
		private static string ItemID( string html, string sText, string menu )
		{
			return Regex.Match( html, "<div id=\"(" + menu + "_I\\d+)_CT\"[^>]*>" + Regex.Escape( sText ) + "<" ).Groups[1].Value;
		}

		private static string Index( string id )
		{
			// Keeps what follows the last "_I", so Main_I12 gives 12, the argument a post back
			// names the item by.
			return id.Substring( id.LastIndexOf( "_I" ) + 2 );
		}

		private Response Served( Browser browser, string url )
		{
			// Page links are HTML-encoded and rooted, such as /WebResource.axd?d=x&amp;t=y, so
			// &amp; is decoded and the slash dropped to give WebResource.axd?d=x&t=y, a relative
			// path like the page names passed to Get.
			return browser.Get( url.Replace( "&amp;", "&" ).TrimStart( '/' ) );
		}

		[Fact]
		public void MenuRendersItsRootPanelAndItsSubMenusAsPopups()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "MenuControl.aspx" );
			Assert.Equal( 200, page.Status );
			Assert.Contains( "<div id=\"Main\" class=\"menuRoot\">", page.Text );
			Assert.Contains( "window._sfMain = new SF_Menu()", page.Text );
			Assert.Contains( "class=\"menuStaticPanel\"", Tag( page.Text, "Main_P0" ) );
			// The top items in one row, their mnemonics underlined; File opens its popup.
			string file = ItemID( page.Text, "<u>F</u>ile" );
			string edit = ItemID( page.Text, "<u>E</u>dit" );
			Assert.NotEqual( "", file );
			// Newlines and tabs are removed because . does not match a newline; File's cell must
			// then come before Edit's, and Edit's must directly follow a closed cell.
			Assert.Matches( "<td id=\"" + file + "\"[^>]*>.*</td><td id=\"" + edit + "\"", page.Text.Replace( "\n", "" ).Replace( "\t", "" ) );
			// File's data names its sub menu's panel, whose tag and data are then checked: hidden,
			// absolutely placed and naming File as its parent.
			Match popup = Regex.Match( Data( page.Text, file ), "PanelID:\"(Main_P\\d+)\"" );
			Assert.True( popup.Success );
			string panel = Tag( page.Text, popup.Groups[1].Value );
			Assert.Contains( "class=\"menuDynamicPanel\"", panel );
			Assert.Contains( "display:none;position:absolute;", panel );
			Assert.Contains( "box-shadow:2px 2px 3px Black", panel );
			Assert.Contains( "ParentItemID:\"" + file + "\"", Data( page.Text, popup.Groups[1].Value ) );
			// The built-in arrow of an item with a sub menu, embedded.
			string arrow = Regex.Match( page.Text, "<img src=\"([^\"]*)\" id=\"" + file + "_A\"" ).Groups[1].Value;
			Response arrowImage = Served( browser, arrow );
			Assert.Equal( 200, arrowImage.Status );
			Assert.Equal( "image/gif", arrowImage.ContentType );

			// Items of the popups: image, shortcut, separator, disabled item, look, check mark, tool tip.
			string newItem = ItemID( page.Text, "<u>N</u>ew" );
			Assert.Contains( "<img src=\"images/new.gif\" id=\"" + newItem + "_I\"", page.Text );
			Assert.Contains( "<td nowrap=\"nowrap\" class=\"menuShortcut\" style=\"padding-left:8px;\">Ctrl+N</td>", page.Text );
			Assert.Contains( "Shortcut:\"Ctrl+N\"", Data( page.Text, newItem ) );
			Assert.Contains( "<td class=\"menuSeparator\"><div></div></td>", page.Text );
			string exit = ItemID( page.Text, "E<u>x</u>it" );
			Assert.Contains( "class=\"menuPanelItemDisabled\"", Tag( page.Text, exit ) );
			Assert.DoesNotContain( "onclick", Tag( page.Text, exit ) );
			Assert.Contains( "class=\"menuPanelItem boldItem\"", Tag( page.Text, ItemID( page.Text, "Cu<u>t</u>" ) ) );
			string wrap = ItemID( page.Text, "Word wrap" );
			string check = Regex.Match( page.Text, "<img src=\"([^\"]*)\" id=\"" + wrap + "_I\"" ).Groups[1].Value;
			Assert.StartsWith( "/WebResource.axd", check );
			Assert.Contains( "title=\"Pick a file\"", Tag( page.Text, ItemID( page.Text, "Browse..." ) ) );
			Assert.Contains( "NavigateUrl:\"Default.aspx\"", Data( page.Text, ItemID( page.Text, "Recent files" ) ) );

			// The script and the style sheet are served.
			string script = Regex.Match( page.Text, "<script type=\"text/javascript\" src=\"([^\"]*)\"></script>\\s*<div id=\"Main\"" ).Groups[1].Value;
			Assert.Contains( "function SF_Menu()", Served( browser, script ).Text );
			bool css = false;
			// The hover rule may be in any linked style sheet, so each one is fetched and the
			// results are ORed.
			foreach( Match link in Regex.Matches( page.Text, "<link rel=\"stylesheet\" type=\"text/css\" href=\"([^\"]*)\"" ) )
			{
				css |= Served( browser, link.Groups[1].Value ).Text.Contains( ".menuPanelItem_Hover" );
			}
			Assert.True( css );
			Assert.Contains( "Main selection: none", page.Text );
		}

		[Fact]
		public void AClickOnAnItemPostsItBackAndSelectsIt()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "MenuControl.aspx" );
			string cut = ItemID( page.Text, "Cu<u>t</u>" );
			// Main as event target with Cut's number as argument is what a click on Cut posts; the
			// page then reports the event and the selection, and Cut's cell gets the selected
			// class.
			Response selected = browser.PostBack( "MenuControl.aspx", page.Text, new Dictionary<string, string>
			{
				{ "__EVENTTARGET", "Main" }, { "__EVENTARGUMENT", Index( cut ) }
			} );
			Assert.Equal( 200, selected.Status );
			Assert.Contains( "Selected: Main Cut", selected.Text );
			Assert.Contains( "Main selection: Cut", selected.Text );
			Assert.Contains( "menuPanelItem_Selected", Tag( selected.Text, cut ) );

			// The selection stays over a plain post back; the disabled item takes no selection.
			Response again = browser.PostBack( "MenuControl.aspx", selected.Text, new Dictionary<string, string>() );
			Assert.Contains( "Main selection: Cut", again.Text );
			Assert.DoesNotContain( "Selected: Main", again.Text );
			string exit = ItemID( again.Text, "E<u>x</u>it" );
			// Each post back is built from the page the previous one returned, so the Cut
			// selection is carried into the click on Exit.
			Response disabled = browser.PostBack( "MenuControl.aspx", again.Text, new Dictionary<string, string>
			{
				{ "__EVENTTARGET", "Main" }, { "__EVENTARGUMENT", Index( exit ) }
			} );
			Assert.DoesNotContain( "Selected: Main", disabled.Text );
			Assert.Contains( "Main selection: Cut", disabled.Text );
		}

		[Fact]
		public void StaticLevelsAutoFormatAndScrolledPopups()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "MenuControl.aspx" );
			Assert.Contains( "<div id=\"Side\" class=\"menuRoot_BlueXP\">", page.Text );
			// The first sub level in place, indented, below its item.
			Assert.Matches( "<div style=\"padding-left:16px;\"><table id=\"Side_P\\d+\" cellspacing=\"0\" cellpadding=\"0\" class=\"menuStaticPanel\">", page.Text );
			// Colours' data names no PanelID, because its sub level is written in place rather
			// than as a popup.
			Assert.DoesNotContain( "PanelID", Data( page.Text, ItemID( page.Text, "Colours", "Side" ) ) );
			// Warm's sub menu a popup scrolled in a box 60px high between its scroll buttons.
			string warm = ItemID( page.Text, "Warm", "Side" );
			string popup = Regex.Match( Data( page.Text, warm ), "PanelID:\"(Side_P\\d+)\"" ).Groups[1].Value;
			Assert.NotEqual( "", popup );
			// The popup's content div is held at 60px with overflow hidden, and the popup's data
			// names its up and down scroll items by id.
			Assert.Contains( "<div id=\"" + popup + "_Content\" style=\"height:60px;overflow:hidden;\">", page.Text );
			Assert.Contains( "class=\"menuScrollItem\"", Tag( page.Text, popup + "_Up" ) );
			Assert.Contains( "ScrollUpID:\"" + popup + "_Up\"", Data( page.Text, popup ) );
			Assert.Contains( "ScrollDownID:\"" + popup + "_Down\"", Data( page.Text, popup ) );
			Assert.Contains( "ClientSideOnItemSelect:\"ShowItem\"", Data( page.Text, "Side" ) );
			Assert.Contains( "AutoPostBack:\"False\"", Data( page.Text, "Side" ) );
			bool blue = false;
			foreach( Match link in Regex.Matches( page.Text, "<link rel=\"stylesheet\" type=\"text/css\" href=\"([^\"]*)\"" ) )
			{
				blue |= Served( browser, link.Groups[1].Value ).Text.Contains( ".menuRoot_BlueXP .menuDynamicPanel" );
			}
			Assert.True( blue );
		}

		[Fact]
		public void MenusFromTheMenuXmlAndFromBoundData()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "MenuControl.aspx" );
			// Menu.xml: its settings, items, sub menus, separator and disabled item.
			Assert.Contains( "ExpandOnClick:\"True\"", Data( page.Text, "Xml" ) );
			string file = ItemID( page.Text, "File", "Xml" );
			Assert.StartsWith( "Xml_I", file );
			Assert.StartsWith( "Xml_I", ItemID( page.Text, "Recent files", "Xml" ) );
			Assert.Contains( "class=\"menuPanelItemDisabled\"", Tag( page.Text, ItemID( page.Text, "Exit", "Xml" ) ) );
			Assert.Contains( "title=\"Get help\"", Tag( page.Text, ItemID( page.Text, "Help", "Xml" ) ) );
			// Sections.xml through the binding: tool tips, a disabled page, a checked one and the
			// code as the shortcut.
			string home = ItemID( page.Text, "Home", "Bound" );
			Assert.StartsWith( "Bound_I", home );
			Assert.Contains( "title=\"Start page\"", Tag( page.Text, home ) );
			Assert.Contains( "class=\"menuPanelItemDisabled\"", Tag( page.Text, ItemID( page.Text, "Grids", "Bound" ) ) );
			string tools = ItemID( page.Text, "Tools", "Bound" );
			Assert.Contains( "Checked:\"True\"", Data( page.Text, tools ) );
			Assert.Contains( "Shortcut:\"P1\"", Data( page.Text, tools ) );
			Assert.Contains( "NavigateUrl:\"TabStrip.aspx\"", Data( page.Text, tools ) );

			// Both post backs start from the first page, so each click is judged on its own.
			Response selected = browser.PostBack( "MenuControl.aspx", page.Text, new Dictionary<string, string>
			{
				{ "__EVENTTARGET", "Bound" }, { "__EVENTARGUMENT", Index( home ) }
			} );
			Assert.Contains( "Selected: Bound Home", selected.Text );
			Response xml = browser.PostBack( "MenuControl.aspx", page.Text, new Dictionary<string, string>
			{
				{ "__EVENTTARGET", "Xml" }, { "__EVENTARGUMENT", Index( ItemID( page.Text, "Help", "Xml" ) ) }
			} );
			Assert.Contains( "Selected: Xml Help", xml.Text );
		}

		[Fact]
		public void TheMenuXmlIsReadAndWrittenBack()
		{
			XmlDocument source = new XmlDocument();
			source.LoadXml(
				"<Menu ExpandDelay=\"50\" StaticDisplayLevels=\"2\" Layout=\"Vertical\" ImageRoot=\"pics\">" +
				"<Item ID=\"A\" Text=\"&amp;Alpha\" Image=\"a.gif\" Look=\"Strong\" Layout=\"Horizontal\">" +
				"<Item ID=\"A1\" Text=\"One\" KeyboardShortcut=\"Ctrl+1\" Checked=\"True\" />" +
				"<Item Class=\"Separator\" />" +
				"<Item ID=\"A2\" Text=\"Two\" Disabled=\"True\" NavigateUrl=\"two.aspx\" />" +
				"</Item>" +
				"<Item ID=\"B\" Text=\"Beta\" ToolTip=\"Second\" />" +
				"<ItemLooks><ItemLook ID=\"Strong\"><StateDataDefault ItemCSSClass=\"strong\" /></ItemLook></ItemLooks>" +
				"</Menu>" );
			Menu menu = new Menu();
			menu.DataSource = source;
			AssertRead( menu );

			// Reading DataSource back gives an XmlDocument written from the menu's state, so a new
			// menu loaded from it must pass the same checks.
			XmlDocument written = (XmlDocument)menu.DataSource;
			Assert.Equal( "Menu", written.DocumentElement.Name );
			Menu copy = new Menu();
			copy.DataSource = written;
			AssertRead( copy );
		}

		/// <summary>
		/// Runs on the menu loaded from the source and on its copy, so both reading and writing the
		/// XML are covered.
		/// </summary>
		private static void AssertRead( Menu menu )
		{
			Assert.Equal( 50, menu.ExpandDelay );
			Assert.Equal( 2, menu.StaticDisplayLevels );
			Assert.Equal( Syncfusion.Web.UI.WebControls.Tools.MenuPanelLayout.Vertical, menu.Layout );
			Assert.Equal( "pics", menu.ImagePathRoot );
			Assert.Equal( 2, menu.Items.Count );
			MenuItem alpha = menu.GetItemByID( "A" );
			Assert.Equal( "&Alpha", alpha.Text );
			// The & before Alpha makes A the mnemonic while Text keeps the ampersand, and
			// ImageFullPath joins ImageRoot and the item's Image with a slash.
			Assert.Equal( 'A', alpha.Mnemonic );
			Assert.Equal( "pics/a.gif", alpha.ImageFullPath );
			Assert.Equal( Syncfusion.Web.UI.WebControls.Tools.MenuPanelLayout.Horizontal, alpha.PopupLayout );
			// The item's look sets only the default class; hover falls back to the built-in
			// menuPanelItem_Hover.
			Assert.Equal( "strong", alpha.CombinedLook.StateDataDefault.ItemCSSClass );
			Assert.Equal( "menuPanelItem_Hover", alpha.CombinedLook.StateDataHover.ItemCSSClass );
			Assert.Equal( 3, alpha.Items.Count );
			MenuItem one = menu.GetItemByID( "A1" );
			Assert.Same( alpha.Items, one.HostPanel );
			Assert.Equal( "Ctrl+1", one.KeyboardShortcut );
			Assert.True( one.Checked );
			Assert.Equal( MenuItemClass.Separator, alpha.Items[1].ItemClass );
			MenuItem two = menu.GetItemByID( "A2" );
			Assert.True( two.Disabled );
			Assert.Equal( "two.aspx", two.NavigateUrl );
			Assert.Equal( "menuPanelItemDisabled", two.CombinedLookDisabled.StateDataDefault.ItemCSSClass );
			Assert.Equal( "Second", menu.GetItemByID( "B" ).ToolTip );
			// With StaticDisplayLevels 2, Alpha's panel at level 1 is still static, while A1's sub
			// panel one level lower is dynamic.
			Assert.Equal( 1, alpha.Items.Level );
			Assert.True( alpha.Items.IsStatic );
			Assert.True( one.SubPanel.IsDynamic );
		}
	}
}
