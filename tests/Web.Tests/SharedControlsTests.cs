using System.Collections.Generic;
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

			Response back = browser.PostBack( "ButtonAdv.aspx", page.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Button1" }, { "__EVENTARGUMENT", "0|Button1" } } );
			Assert.Contains( "Clicked", back.Text );
		}

		[Fact]
		public void ColorPickerShowsTheWebSafePaletteAndKeepsThePostedColor()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ColorPicker.aspx" );
			Assert.Equal( 216, Regex.Matches( page.Text, "class=\"PkrColorBox\" style=\"background-color:#[0-9A-F]{6};\"" ).Count );

			Response back = browser.PostBack( "ColorPicker.aspx", page.Text, new Dictionary<string, string> { { "Picker", "#FF0000^#FFFFFF" } } );
			Assert.Contains( "Selected: #FF0000", back.Text );
			Response again = browser.PostBack( "ColorPicker.aspx", back.Text, new Dictionary<string, string>() );
			Assert.Contains( "Selected: #FF0000", again.Text );
		}

		[Fact]
		public void GalleryViewRendersItsItems()
		{
			Response page = m_site.Browser().Get( "GalleryView.aspx" );
			foreach( string name in new[] { "Red", "Green", "Blue" } )
				Assert.Contains( ">" + name + "<", page.Text );
			Assert.Contains( "id=\"Gallery_Item_2\"", page.Text );
		}
	}
}
