/*
 * Fetches each example page, then every URL in its src and href attributes, and collects those
 * that do not answer 200, so one failing assertion lists them all. The same browser fetches the
 * page and its resources, so the resource requests carry the page's session cookie.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The scripts, style sheets and images each page links are all served.
	/// </summary>
	[Collection( "Site" )]
	public class ResourcesTests
	{
		private readonly Site m_site;

		public ResourcesTests( Site site )
		{
			m_site = site;
		}

		[Theory]
		[InlineData( "ButtonAdv.aspx" )]
		[InlineData( "ColorPicker.aspx" )]
		[InlineData( "GalleryView.aspx" )]
		[InlineData( "Popup.aspx" )]
		[InlineData( "Rating.aspx" )]
		[InlineData( "Captcha.aspx" )]
		[InlineData( "Ribbon.aspx" )]
		[InlineData( "AutoComplete.aspx" )]
		[InlineData( "WaitingPopup.aspx" )]
		[InlineData( "RichTextEditor.aspx" )]
		[InlineData( "Upload.aspx" )]
		[InlineData( "Calendar.aspx" )]
		[InlineData( "GenericDropDown.aspx" )]
		[InlineData( "Layout.aspx" )]
		[InlineData( "MultiPage.aspx" )]
		[InlineData( "Rotator.aspx" )]
		[InlineData( "Window.aspx" )]
		[InlineData( "MultiColumnDropDownCombo.aspx" )]
		[InlineData( "Callback.aspx" )]
		[InlineData( "SharedPopups.aspx" )]
		[InlineData( "ProgressBar.aspx" )]
		[InlineData( "Splitter.aspx" )]
		[InlineData( "SpellCheck.aspx" )]
		[InlineData( "MultiSelectionDropDown.aspx" )]
		[InlineData( "Snap.aspx" )]
		[InlineData( "Slider.aspx" )]
		[InlineData( "DragDrop.aspx" )]
		public void EveryLinkedResourceIsServed( string pageName )
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( pageName );
			Assert.Equal( 200, page.Status );
			List<string> missing = new List<string>();
			// The pattern needs the closing quote right after characters that are not '#', so a
			// URL with a '#' anywhere gives no match and is not fetched.
			foreach( Match m in Regex.Matches( page.Text, "(?:src|href)=\"([^\"#]+)\"" ) )
			{
				// Attribute values are HTML-encoded, so an "&amp;" in a query string is decoded
				// before the request.
				string url = HttpUtility.HtmlDecode( m.Groups[1].Value );
				// Links to other pages, script links, and the search-key and captcha handler URLs
				// are skipped.
				if( url.EndsWith( ".aspx" ) || url.StartsWith( "javascript:" ) || url.Contains( ".axd?SrchKey" ) || url.StartsWith( "Captcha.axd" ) ) continue;
				if( browser.Get( url ).Status != 200 ) missing.Add( url );
			}
			Assert.Empty( missing );
		}
	}
}
