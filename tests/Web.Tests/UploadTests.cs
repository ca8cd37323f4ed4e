using System.Collections.Generic;
using System.IO;
using System.Text;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The upload page: a file posted with the form (read by the upload module as it arrives)
	/// reaches the upload box, which checks it against its filters and moves it to its folder;
	/// the progress tells how the upload went; a box's own frame takes a file too.
	/// </summary>
	[Collection( "Site" )]
	public class UploadTests
	{
		private readonly Site m_site;

		public UploadTests( Site site )
		{
			m_site = site;
		}

		private string Uploaded( string name )
		{
			return Path.Combine( Path.Combine( Path.Combine( m_site.Root, "App_Data" ), "Uploads" ), name );
		}

		private static Dictionary<string, string> Send()
		{
			return new Dictionary<string, string> { { "sbtn_Box", "Upload" } };
		}

		[Fact]
		public void TheUploadBoxReceivesAFileAndTheProgressTellsHowItWent()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Upload.aspx" );
			Assert.Contains( "enctype=\"multipart/form-data\"", page.Text );
			Assert.Contains( "<input name=\"file_Box\" id=\"file_Box\" type=\"file\" class=\"UploadInputFile\" />", page.Text );

			byte[] content = Encoding.ASCII.GetBytes( new string( 'x', 3000 ) );
			Response back = browser.PostFile( "Upload.aspx?Upload_PostBack_ID=job1", page.Text, Send(), "file_Box", "notes.txt", content );
			Assert.Contains( "Received: notes.txt (3000 bytes)", back.Text );
			Assert.Contains( "class=\"UploadSpanCompleted\">Uploaded ", back.Text );
			Assert.Equal( content, File.ReadAllBytes( Uploaded( "notes.txt" ) ) );

			// The progress asks the page for the state of the uploads under the post's ID.
			Response state = browser.Get( "Upload.aspx?postBackID=job1&inited=true" );
			Assert.StartsWith( "Completed|100|UploadSpanCompleted|Uploaded ", state.Text );
			Assert.StartsWith( "Unknown|0|UploadSpanNormal|Uploading...", browser.Get( "Upload.aspx?postBackID=none&inited=true" ).Text );
		}

		[Fact]
		public void TheFiltersRefuseAFileByItsExtensionOrItsSize()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Upload.aspx" );

			Response exe = browser.PostFile( "Upload.aspx", page.Text, Send(), "file_Box", "setup.EXE", new byte[100] );
			Assert.Contains( "Refused: files of that type are not taken.", exe.Text );
			Assert.Contains( "class=\"UploadSpanRejected\">Some file(s) rejected by extension filter", exe.Text );
			Assert.False( File.Exists( Uploaded( "setup.EXE" ) ) );

			Response big = browser.PostFile( "Upload.aspx", page.Text, Send(), "file_Box", "big.txt", new byte[65 * 1024] );
			Assert.Contains( "Refused: the file is larger than 64 kB.", big.Text );
			Assert.False( File.Exists( Uploaded( "big.txt" ) ) );

			Response fits = browser.PostFile( "Upload.aspx", page.Text, Send(), "file_Box", "fits.txt", new byte[64 * 1024] );
			Assert.Contains( "Received: fits.txt (65536 bytes)", fits.Text );
		}

		[Fact]
		public void UploadWithNoFileChosenIsNoUpload()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Upload.aspx" );

			// A browser sends the file field with an empty file name and no data.
			Response back = browser.PostFile( "Upload.aspx?Upload_PostBack_ID=none1", page.Text, Send(), "file_Box", "", new byte[0] );
			Assert.Contains( "<input name=\"file_Box\" id=\"file_Box\" type=\"file\"", back.Text );
			Assert.DoesNotContain( "Received:", back.Text );
		}

		[Fact]
		public void AnUploadBoxTakesAFileInItsOwnFrame()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Upload.aspx" );
			Assert.Contains( "<iframe id=\"FrameBox_frame\"", page.Text );
			Assert.Contains( "onclick=\"_sfFrameBox.UploadFile()\"", page.Text );

			Response frame = browser.Get( "Upload.aspx?UploadBoxFrame=FrameBox" );
			Assert.Contains( "<input type=\"file\" name=\"file\" class=\"UploadInputFile\" />", frame.Text );
			Response sent = browser.PostFile( "Upload.aspx?UploadBoxFrame=FrameBox", frame.Text, new Dictionary<string, string>(), "file", "framed.txt", new byte[10] );
			Assert.Contains( "Uploaded: framed.txt", sent.Text );
			Assert.True( File.Exists( Uploaded( "framed.txt" ) ) );
		}
	}
}
