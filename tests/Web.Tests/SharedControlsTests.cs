/*
 * Drives the shared controls' sample pages through a Browser bound to the shared Site. Each test
 * fetches a page and asserts on its markup and startup scripts. It then posts the form back with
 * the fields the control's client script would set (__EVENTTARGET, __EVENTARGUMENT or the
 * control's own field) and asserts on what the server wrote. The localization test is the
 * exception: it builds and serves a second site of its own in a temporary folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The shared controls' pages: the markup each control renders, and what a post back does.
	/// </summary>
	[Collection( "Site" )]
	public class SharedControlsTests
	{
		private readonly Site m_site;

		public SharedControlsTests( Site site )
		{
			m_site = site;
		}

		[Fact]
		public void ButtonAdvRendersAndItsClickComesBack()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ButtonAdv.aspx" );
			Assert.Contains( "<div id=\"Button1\" class=\"btnRoot\">", page.Text );
			Assert.Contains( "$create(Syncfusion.Web.UI.WebControls.Shared.ButtonAdv", page.Text );
			Assert.DoesNotContain( "Clicked", page.Text );

			// A server click is simulated by naming the button as the event target, with the
			// argument in the form the control's script posts.
			Response back = browser.PostBack( "ButtonAdv.aspx", page.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Button1" }, { "__EVENTARGUMENT", "0|Button1" } } );
			Assert.Contains( "Clicked", back.Text );
		}

		[Fact]
		public void ColorPickerPostsTheClickedColorAndKeepsIt()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ColorPicker.aspx" );
			// The count is halved with integer division, so the page must carry 432 or 433
			// matching cells for 216 to hold.
			Assert.Equal( 216, Regex.Matches( page.Text, "<td height=\"10\" width=\"10\" class=\"PkrColorBox\" style=\"background-color:#[0-9A-F]{6};\"></td>" ).Count / 2 );
			Assert.Contains( "<div id=\"PopupPicker_PickerPopup\" class=\"PkrBase\" style=\"z-index:1499;visibility:hidden;display:none;float:left;\">", page.Text );
			Assert.Contains( "\"Autopostback\":true", page.Text );

			// A click posts the colour and the one before in the picker's field and as its argument.
			Response back = browser.PostBack( "ColorPicker.aspx", page.Text, new Dictionary<string, string> {
				{ "Picker", "#FF0000^#FFFFFF" }, { "__EVENTTARGET", "Picker" }, { "__EVENTARGUMENT", "#FF0000^#FFFFFF" } } );
			Assert.Contains( "Clicked: #FF0000", back.Text );
			Assert.Contains( "Selected: #FF0000, #FFFFFF", back.Text );
			// Posted from the page the first post back returned, so Picker's field carries its
			// kept value; only PopupPicker's field changes, its new colour first.
			Response again = browser.PostBack( "ColorPicker.aspx", back.Text, new Dictionary<string, string> { { "PopupPicker", "#00FF00^#FFFFFF" } } );
			Assert.Contains( "Selected: #FF0000, #00FF00", again.Text );
			// This post sets no event target for Picker, so no click is raised; only the selected
			// values change.
			Assert.DoesNotContain( "Clicked: ", again.Text );
		}

		[Fact]
		public void GalleryViewPostsTheClickedItem()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "GalleryView.aspx" );
			foreach( string name in new[] { "Red", "Green", "Blue" } )
				Assert.Contains( ">" + name + "<", page.Text );
			// Item ids count from zero, as the click with index 1 answering Green shows.
			Assert.Contains( "id=\"Gallery_Item_2\"", page.Text );

			// The script posts an item's index and kind.
			Response back = browser.PostBack( "GalleryView.aspx", page.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Gallery" }, { "__EVENTARGUMENT", "1|Item" } } );
			Assert.Contains( "Clicked: Green", back.Text );
		}

		[Fact]
		public void SliderTakesThePostedValue()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Slider.aspx" );
			Assert.Contains( "<div class=\"horizontalHandle\" style=\"left:30%;\"></div>", page.Text );

			// The script writes the clicked value in the slider's field and posts back.
			Response back = browser.PostBack( "Slider.aspx", page.Text, new Dictionary<string, string> { { "Slider1", "70" }, { "__EVENTTARGET", "Slider1" } } );
			// Both the value label and the changed-event text show the posted 70, and the handle's
			// left offset follows it as a percentage: 30% before, 70% after.
			Assert.Contains( "Value: 70</span> <span id=\"Changed\">Changed to 70</span>", back.Text );
			Assert.Contains( "<div class=\"horizontalHandle\" style=\"left:70%;\"></div>", back.Text );
		}

		[Fact]
		public void LayoutPanelAndTableRenderTheirPartsAndClientComponents()
		{
			Response page = m_site.Browser().Get( "Layout.aspx" );
			Assert.Contains( "<table cellspacing=\"0\" cellpadding=\"0\" class=\"LayoutPanel_Default LayoutPanelBase\" id=\"Panel1\"", page.Text );
			Assert.Contains( "<div id=\"Panel1_text\" class=\"HeaderText\">A panel</div>", page.Text );
			Assert.Matches( "<div id=\"Panel1_content\" class=\"ContentElement\"[^>]*>\\s*<p>The panel's content.</p>", page.Text );
			Assert.Equal( 2, Regex.Matches( page.Text, "class=\"LayoutTableCell_Default LayoutTableCellBase\"" ).Count );
			Assert.Contains( "$create(Syncfusion.Web.UI.LayoutPanel, {\"name\":\"Panel1\",\"originalHeight\":\"120px\",\"originalWidth\":\"300px\"", page.Text );
			Assert.Contains( "$create(Syncfusion.Web.UI.LayoutTable, {\"name\":\"Table1\",\"originalWidth\":\"400px\"", page.Text );
		}

		[Fact]
		public void WindowRendersItsPartsAndKeepsWhetherItIsShown()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Window.aspx" );
			Assert.Contains( "<div class=\"Wnd\" id=\"Wnd\" style=\"height:150px;width:300px;position:absolute;\">", page.Text );
			Assert.Contains( "<span id=\"Wnd_title\" class=\"WndTitle\">A window</span>", page.Text );
			Assert.Contains( "<input type=\"text\" name=\"Wnd$Note\" id=\"Wnd_Note\" />", page.Text );
			Assert.Contains( "<div id=\"Wnd_status\" class=\"WndStatus\">Ready</div>", page.Text );
			// The themed window: its look's class, a frame for its source, and its parts narrowed
			// by the widths its look takes off.
			Assert.Contains( "<div class=\"Wnd WndVista\" id=\"Themed\" style=\"height:300px;width:400px;position:absolute;display:none;\">", page.Text );
			Assert.Contains( "<span id=\"Themed_title\" class=\"WndTitle\" style=\"width:383px;\">Help</span>", page.Text );
			Assert.Contains( "<div id=\"Themed_content\" class=\"WndContent\" style=\"width:365px;overflow:auto;\"><iframe id=\"Themed_frame\"", page.Text );
			Assert.Contains( "window._sfWnd = new SF_Window(\"Wnd\", false, \"CenterScreen\", 0, 0);", page.Text );

			// Closed in the browser: its state field says so, and it stays closed.
			Response closed = browser.PostBack( "Window.aspx", page.Text, new Dictionary<string, string> { { "Wnd$state", "0" }, { "Wnd$Note", "kept" } } );
			Assert.Contains( "The window is closed.", closed.Text );
			// Wnd$state 0 means closed, so the outer div gains display:none; the text field
			// Wnd$Note renders the value posted with it.
			Assert.Contains( "<div class=\"Wnd\" id=\"Wnd\" style=\"height:150px;width:300px;position:absolute;display:none;\">", closed.Text );
			Assert.Contains( "<input type=\"text\" value=\"kept\" name=\"Wnd$Note\" id=\"Wnd_Note\" />", closed.Text );
		}

		[Fact]
		public void LocalizationLookupWithoutACultureTakesTheSitesGlobalResources()
		{
			// A site of its own, whose App_GlobalResources holds the right-to-left string of the
			// class key "Texts"; its page asks for that string without a culture.
			string root = Path.Combine( Path.GetTempPath(), "web-texts-" + Guid.NewGuid().ToString( "N" ) );
			// The new site gets its own App_GlobalResources and bin folders, and the bin is filled
			// from the shared site's bin, so the same control assemblies load.
			Directory.CreateDirectory( Path.Combine( root, "App_GlobalResources" ) );
			Directory.CreateDirectory( Path.Combine( root, "bin" ) );
			foreach( string file in Directory.GetFiles( Path.Combine( m_site.Root, "bin" ) ) )
				File.Copy( file, Path.Combine( Path.Combine( root, "bin" ), Path.GetFileName( file ) ) );
			// A minimal resx holding one string, RightToLeft, under the class key Texts.
			File.WriteAllText( Path.Combine( Path.Combine( root, "App_GlobalResources" ), "Texts.resx" ),
				"<root><resheader name=\"resmimetype\"><value>text/microsoft-resx</value></resheader>" +
				"<resheader name=\"reader\"><value>System.Resources.ResXResourceReader, System.Windows.Forms</value></resheader>" +
				"<resheader name=\"writer\"><value>System.Resources.ResXResourceWriter, System.Windows.Forms</value></resheader>" +
				"<data name=\"RightToLeft\"><value>From the site</value></data></root>" );
			// The page calls GetRightToLeftString with a ResourceManager for the base name Texts
			// over the System.Web assembly, so the test passes only if the lookup takes the site's
			// global resource.
			File.WriteAllText( Path.Combine( root, "Texts.aspx" ), "<%@ Page Language=\"C#\" %><%= Syncfusion.Web.UI.WebControls.Shared.Localization.LocalizationProvider" +
				".GetRightToLeftString( new System.Resources.ResourceManager( \"Texts\", typeof( System.Web.UI.Page ).Assembly ) ) %>" );
			// Port 0 makes the system assign a free loopback port; the listener is stopped at once
			// so the server can bind that port itself.
			TcpListener probe = new TcpListener( IPAddress.Loopback, 0 );
			probe.Start();
			int port = ( (IPEndPoint)probe.LocalEndpoint ).Port;
			probe.Stop();
			Xsp.Server server = Xsp.Server.Start( IPAddress.Loopback.ToString(), port, root );
			try
			{
				// A Browser made directly on this server's URL, since m_site.Browser() would
				// target the shared site; the whole response body must be the string alone.
				Assert.Equal( "From the site", new Browser( "http://" + IPAddress.Loopback + ":" + port + "/" ).Get( "Texts.aspx" ).Text );
			}
			finally
			{
				// Stopped in finally, so a failed assertion does not leave the extra server
				// running.
				server.Stop();
			}
		}
	}
}
