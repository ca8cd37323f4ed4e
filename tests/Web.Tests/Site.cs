/*
 * Provides the shared fixture and the HTTP client the tests use. Site is created once per test
 * collection through SiteCollection. It copies the example site's pages and the built assemblies
 * into a fresh temporary folder and serves them with an Xsp server on a free loopback port until
 * Dispose stops it. Browser sends requests against that base URL with its own cookie container.
 * PostBack and PostFile rebuild a page's form from its rendered inputs through Fields before
 * sending it and returning a Response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The example site, copied with the built controls into a folder of its own and served on
	/// this machine for the tests of a run.
	/// </summary>
	public sealed class Site : IDisposable
	{
		private readonly Xsp.Server m_server;

		public string BaseUrl { get; private set; }
		public string Root { get; private set; }

		public Site()
		{
			string here = Path.GetDirectoryName( typeof( Site ).Assembly.Location );
			// The loop below walks up from the test assembly's folder; if no ancestor holds
			// All.sln, GetDirectoryName eventually yields null and Path.Combine throws, failing
			// the fixture.
			string repo = here;
			while( !File.Exists( Path.Combine( repo, "All.sln" ) ) ) repo = Path.GetDirectoryName( repo );
			string example = Path.Combine( Path.Combine( repo, "examples" ), "Web" );

			Root = Path.Combine( Path.GetTempPath(), "web-site-" + Guid.NewGuid().ToString( "N" ) );
			Directory.CreateDirectory( Path.Combine( Root, "bin" ) );
			// Only top-level files of examples/Web are copied, and only .aspx, .config, .xml and
			// .css ones; the extension test ignores case.
			foreach( string file in Directory.GetFiles( example ) )
			{
				string ext = Path.GetExtension( file ).ToLowerInvariant();
				if( ext == ".aspx" || ext == ".config" || ext == ".xml" || ext == ".css" )
					File.Copy( file, Path.Combine( Root, Path.GetFileName( file ) ) );
			}
			// These four assemblies must lie beside the test assembly; File.Copy throws if one is
			// missing.
			foreach( string name in new[] { "Web.dll", "Licensing.dll", "Core.dll", "System.Speech.dll" } )
				File.Copy( Path.Combine( here, name ), Path.Combine( Path.Combine( Root, "bin" ), name ) );

			// Binding port 0 lets the system pick a free loopback port; the listener is stopped so
			// Xsp can bind the same port.
			TcpListener probe = new TcpListener( IPAddress.Loopback, 0 );
			probe.Start();
			int port = ( (IPEndPoint)probe.LocalEndpoint ).Port;
			probe.Stop();
			m_server = Xsp.Server.Start( IPAddress.Loopback.ToString(), port, Root );
			BaseUrl = "http://" + IPAddress.Loopback + ":" + port + "/";
		}

		public void Dispose()
		{
			m_server.Stop();
		}

		/// <summary>
		/// A browser: it keeps its cookies (the session) between requests.
		/// </summary>
		public Browser Browser()
		{
			return new Browser( BaseUrl );
		}
	}

	[CollectionDefinition( "Site" )]
	public class SiteCollection : ICollectionFixture<Site>
	{
	}

	public sealed class Response
	{
		public int Status;
		public string ContentType;
		public byte[] Body;
		/// <summary>
		/// Decoded as UTF-8 on every read; Body keeps the raw bytes for binary responses such as
		/// images and audio.
		/// </summary>
		public string Text { get { return Encoding.UTF8.GetString( Body ); } }
	}

	public sealed class Browser
	{
		private readonly string m_base;
		/// <summary>
		/// One container per Browser, so cookies, and with them the session, carry across its
		/// requests but never between browsers.
		/// </summary>
		private readonly CookieContainer m_cookies = new CookieContainer();

		public Browser( string baseUrl )
		{
			m_base = baseUrl;
		}

		public Response Get( string path )
		{
			return Send( "GET", path, null, null );
		}

		/// <summary>
		/// Posts a page back: its form fields, as the page rendered them, with some changed.
		/// </summary>
		public Response PostBack( string path, string html, IDictionary<string, string> changes )
		{
			Dictionary<string, string> fields = Fields( html );
			// A change replaces a parsed field of the same name or adds a new one, such as
			// __EVENTTARGET or a clicked button's name.
			foreach( KeyValuePair<string, string> change in changes ) fields[change.Key] = change.Value;
			StringBuilder body = new StringBuilder();
			foreach( KeyValuePair<string, string> field in fields )
			{
				if( body.Length > 0 ) body.Append( '&' );
				body.Append( HttpUtility.UrlEncode( field.Key ) ).Append( '=' ).Append( HttpUtility.UrlEncode( field.Value ) );
			}
			return Send( "POST", path, Encoding.ASCII.GetBytes( body.ToString() ), "application/x-www-form-urlencoded" );
		}

		/// <summary>
		/// Posts a page back as a browser sends a form with a file: multipart, with the page's form
		/// fields (some changed) and the file.
		/// </summary>
		public Response PostFile( string path, string html, IDictionary<string, string> changes, string fileField, string fileName, byte[] content )
		{
			// With no html, the form holds only the given changes.
			Dictionary<string, string> fields = html == null ? new Dictionary<string, string>() : Fields( html );
			foreach( KeyValuePair<string, string> change in changes ) fields[change.Key] = change.Value;
			string boundary = "----form" + Guid.NewGuid().ToString( "N" );
			MemoryStream body = new MemoryStream();
			Action<string> write = delegate( string s ) { byte[] b = Encoding.UTF8.GetBytes( s ); body.Write( b, 0, b.Length ); };
			foreach( KeyValuePair<string, string> field in fields )
			{
				// The file field is skipped here and written last as the file part.
				if( field.Key == fileField ) continue;
				write( "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n" );
			}
			write( "--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName + "\"\r\n" +
				"Content-Type: application/octet-stream\r\n\r\n" );
			body.Write( content, 0, content.Length );
			write( "\r\n--" + boundary + "--\r\n" );
			return Send( "POST", path, body.ToArray(), "multipart/form-data; boundary=" + boundary );
		}

		public Response Send( string method, string path, byte[] body, string contentType )
		{
			// A path starting with http is taken as a full URL; otherwise leading slashes are
			// trimmed and it is appended to the base URL, which ends in a slash.
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create( path.StartsWith( "http" ) ? path : m_base + path.TrimStart( '/' ) );
			request.Method = method;
			request.CookieContainer = m_cookies;
			request.Timeout = 180000;
			request.UserAgent = "Mozilla/5.0 (X11; Linux) Firefox/115.0";
			if( body != null )
			{
				request.ContentType = contentType;
				request.ContentLength = body.Length;
				using( Stream s = request.GetRequestStream() ) s.Write( body, 0, body.Length );
			}
			HttpWebResponse response;
			// An error status such as 400 comes back as a Response carrying that status; a failure
			// with no response at all, such as a refused connection, propagates.
			try { response = (HttpWebResponse)request.GetResponse(); }
			catch( WebException e ) when( e.Response != null ) { response = (HttpWebResponse)e.Response; }
			using( response )
			using( MemoryStream ms = new MemoryStream() )
			{
				response.GetResponseStream().CopyTo( ms );
				return new Response { Status = (int)response.StatusCode, ContentType = response.ContentType, Body = ms.ToArray() };
			}
		}

		/// <summary>
		/// The named input fields of a page and their values (submit buttons left out).
		/// </summary>
		public static Dictionary<string, string> Fields( string html )
		{
			Dictionary<string, string> fields = new Dictionary<string, string>();
			foreach( Match m in Regex.Matches( html, "<input[^>]*>", RegexOptions.IgnoreCase ) )
			{
				string tag = m.Value;
				Match name = Regex.Match( tag, "name=\"([^\"]*)\"" );
				// Inputs without a double-quoted name, and submit or button inputs, are skipped,
				// so a post back presses no button unless the changes name one.
				if( !name.Success || Regex.IsMatch( tag, "type=\"(submit|button)\"", RegexOptions.IgnoreCase ) ) continue;
				Match value = Regex.Match( tag, "value=\"([^\"]*)\"" );
				// A missing value gives an empty string; names and values are HTML-decoded, and a
				// repeated name keeps its last value.
				fields[HttpUtility.HtmlDecode( name.Groups[1].Value )] = value.Success ? HttpUtility.HtmlDecode( value.Groups[1].Value ) : string.Empty;
			}
			return fields;
		}
	}
}
