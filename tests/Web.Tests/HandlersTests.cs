/*
 * Exercises the site's HTTP handlers through browsers from the shared Site fixture. The
 * auto-complete handler is asked with a search key and a control id, and its result cells are read
 * back. Generated images are fetched by the ids the page writes into img tags, and each must
 * answer exactly once. A page written at run time counts the image holders in application state.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The HTTP handlers: the auto-complete answers and the generated images.
	/// </summary>
	[Collection( "Site" )]
	public class HandlersTests
	{
		private readonly Site m_site;

		public HandlersTests( Site site )
		{
			m_site = site;
		}

		/// <summary>
		/// Collects the text of each cell whose id is Actr plus digits, in page order. An answer
		/// without such cells gives an empty array, which Assert.Empty then checks.
		/// </summary>
		private static string[] Matches( Response response )
		{
			MatchCollection cells = Regex.Matches( response.Text, "<td id=\"Actr\\d+TD\">([^<]*)</td>" );
			string[] values = new string[cells.Count];
			for( int i = 0; i < cells.Count; i++ ) values[i] = cells[i].Groups[1].Value;
			return values;
		}

		[Fact]
		public void AutoHandlerFileAnswersTheValuesThatStartWithTheKey()
		{
			Browser browser = m_site.Browser();
			browser.Get( "AutoComplete.aspx" );

			// The key Ap against the Fruit source gives the two cells Apple then Apricot, and the
			// answer's text ends with the ACID it was asked for.
			Response ap = browser.Get( "AutoHandlerFile.axd?SrchKey=Ap&ACID=Fruit" );
			Assert.Equal( new[] { "Apple", "Apricot" }, Matches( ap ) );
			Assert.EndsWith( "Fruit", ap.Text );

			Assert.Empty( Matches( browser.Get( "AutoHandlerFile.axd?SrchKey=Kiwi&ACID=Fruit" ) ) );
			// Filter characters in the key are taken as text, not as patterns.
			Assert.Empty( Matches( browser.Get( "AutoHandlerFile.axd?SrchKey=%25&ACID=Fruit" ) ) );
		}

		[Fact]
		public void EachGeneratedImageIsServedOnceFromWhereItWasKept()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ImageHandlers.aspx" );
			string cached = Regex.Match( page.Text, "src=\"(syncfusion_image_generate\\.axd\\?id=\\w+)\"" ).Groups[1].Value;
			string session = Regex.Match( page.Text, "src=\"(syncfusion_image_generate_session\\.axd\\?id=\\w+)\"" ).Groups[1].Value;

			// The session image is kept in the session of the page's visitor only.
			Assert.Equal( 404, m_site.Browser().Get( session ).Status );

			Response image = browser.Get( cached );
			Assert.Equal( 200, image.Status );
			Assert.Equal( "image/png", image.ContentType );
			// A second request for the same id answers 404, so the image is gone once it has been
			// served.
			Assert.Equal( 404, browser.Get( cached ).Status );

			// The other browser's 404 earlier did not use up this image: its own browser still
			// gets it once.
			Response sessionImage = browser.Get( session );
			Assert.Equal( 200, sessionImage.Status );
			Assert.Equal( 404, browser.Get( session ).Status );
		}

		[Fact]
		public void AJpegImageIsServedAsJpegByBothHandlers()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "ImageHandlers.aspx" );
			foreach( string handler in new[] { "syncfusion_image_generate", "syncfusion_image_generate_session" } )
			{
				// The pattern needs .axd straight after the handler name, so the plain handler's
				// search never matches the session handler's URLs.
				MatchCollection images = Regex.Matches( page.Text, "src=\"(" + handler + "\\.axd\\?id=\\w+)\"" );
				// The last of each handler's images is the JPEG one.
				Response image = browser.Get( images[images.Count - 1].Groups[1].Value );
				Assert.Equal( 200, image.Status );
				Assert.Equal( "image/jpeg", image.ContentType );
				// FF D8 is the start-of-image marker that opens a JPEG stream.
				Assert.Equal( new byte[] { 0xFF, 0xD8 }, new[] { image.Body[0], image.Body[1] } );
			}
		}

		[Fact]
		public void ImageHoldersReplacedOrClearedLeaveTheApplicationState()
		{
			// After each step the page writes how many holders the application state keeps.
			string steps = "";
			// For each holder type, the keys a, a, b leave two holders because the repeated key
			// keeps one entry (2). ClearImage of a leaves one (1) and ClearSavedImages none (0),
			// so the page writes 2 1 0 twice.
			foreach( string holder in new[] { "Syncfusion.Web.UI.WebControls.Shared.ImageHolder", "Syncfusion.Web.UI.WebControls.Tools.ImageHolder" } )
				steps += "foreach( string key in new[] { \"a\", \"a\", \"b\" } ) new " + holder + "( new Bitmap( 1, 1 ), Size.Empty, this, key ); Held();\n" +
					holder + ".ClearImage( \"a\" ); Held(); " + holder + ".ClearSavedImages(); Held();\n";
			// Held counts the application entries whose text ends in .ImageHolder. The page goes
			// into the site root and is fetched by a fresh browser.
			File.WriteAllText( Path.Combine( m_site.Root, "ImageHolders.aspx" ), "<%@ Page Language=\"C#\" %><%@ Import Namespace=\"System.Drawing\" %>\n" +
				"<script runat=\"server\">void Held() { int n = 0; foreach( string k in Application.AllKeys ) if( ( Application[k] + \"\" ).EndsWith( \".ImageHolder\" ) ) n++; Response.Write( n + \" \" ); }</script>\n" +
				"<% " + steps + "%>" );
			// Trim drops the space Held writes after the last count.
			Assert.Equal( "2 1 0 2 1 0", m_site.Browser().Get( "ImageHolders.aspx" ).Text.Trim() );
		}
	}
}
