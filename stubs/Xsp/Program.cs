// Stand-in for mono's xsp4 web server: Debian's build of xsp4 stops at start with mono 6.8 (its
// TLS code refers to Mono.Security types that mono no longer has). This host takes the same
// --address, --port, --root and --nonstop options, and serves an ASP.NET site over HTTP through
// System.Web's own hosting (an application domain per site, one worker request per call).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace Xsp
{
	/// <summary>
	/// Serves one ASP.NET site over plain HTTP, with no TLS, unlike xsp4. Main reads the options.
	/// Server.Start copies the Host assembly into the site's bin folder, has ApplicationHost create
	/// a Host in a new application domain, and starts an HttpListener. Each listener callback first
	/// asks for the next request, then reads the request body whole. It passes the request across
	/// the domain as strings and bytes to Host.Process. There a WorkerRequest gathers ASP.NET's
	/// status, headers and body until EndOfRequest. The serializable Reply comes back and is
	/// written out with its own Content-Length.
	/// </summary>
	public static class Program
	{
		public static int Main( string[] args )
		{
			string address = "127.0.0.1";
			int port = 8080;
			string root = ".";
			bool nonstop = false;
			for( int i = 0; i < args.Length; i++ )
			{
				switch( args[i] )
				{
					case "--address": address = args[++i]; break;
					case "--port": port = int.Parse( args[++i] ); break;
					case "--root": root = args[++i]; break;
					case "--nonstop": nonstop = true; break;
					// Only these four options are read. Any other argument, such as xsp4's --https
					// or --applications, prints the usage line and ends with exit code 2.
					default:
						Console.Error.WriteLine( "usage: xsp [--address ADDR] [--port PORT] [--root DIR] [--nonstop]" );
						return 2;
				}
			}
			Server server = Server.Start( address, port, root );
			Console.WriteLine( "Listening on address: " + address );
			Console.WriteLine( "Root directory: " + server.Root );
			Console.WriteLine( "Listening on port: " + port );
			if( !nonstop ) Console.WriteLine( "Hit Return to stop the server." );

			if( nonstop )
				System.Threading.Thread.Sleep( System.Threading.Timeout.Infinite );
			else
				Console.ReadLine();
			server.Stop();
			return 0;
		}
	}

	/// <summary>
	/// A running site: requests to the address and port go to ASP.NET in the site's domain.
	/// </summary>
	public class Server
	{
		private HttpListener m_listener;
		private Host m_host;

		public string Root { get; private set; }

		public static Server Start( string address, int port, string root )
		{
			Server server = new Server();
			server.Root = Path.GetFullPath( root );

			// The host type is loaded in the site's domain from the site's bin folder.
			string binCopy = Path.Combine( Path.Combine( server.Root, "bin" ), Path.GetFileName( typeof( Host ).Assembly.Location ) );
			if( !File.Exists( binCopy ) || File.GetLastWriteTimeUtc( binCopy ) < File.GetLastWriteTimeUtc( typeof( Host ).Assembly.Location ) )
			{
				Directory.CreateDirectory( Path.GetDirectoryName( binCopy ) );
				File.Copy( typeof( Host ).Assembly.Location, binCopy, true );
			}
			server.m_host = (Host)ApplicationHost.CreateApplicationHost( typeof( Host ), "/", server.Root );

			server.m_listener = new HttpListener();
			server.m_listener.Prefixes.Add( "http://" + address + ":" + port + "/" );
			server.m_listener.Start();
			server.m_listener.BeginGetContext( OnContext, new object[] { server.m_listener, server.m_host } );
			return server;
		}

		public void Stop()
		{
			m_listener.Stop();
			// The site's domain is unloaded here, while the process still runs: left to the process's
			// exit, mono may abort its timer thread mid-sort, and the exit then hangs.
			AppDomain.Unload( m_host.Domain );
		}

		private static void OnContext( IAsyncResult ar )
		{
			object[] state = (object[])ar.AsyncState;
			HttpListener listener = (HttpListener)state[0];
			Host host = (Host)state[1];
			HttpListenerContext context;
			try { context = listener.EndGetContext( ar ); }
			catch( Exception ) { return; }
			listener.BeginGetContext( OnContext, state );

			try
			{
				HttpListenerRequest request = context.Request;
				byte[] body;
				using( MemoryStream ms = new MemoryStream() )
				{
					request.InputStream.CopyTo( ms );
					body = ms.ToArray();
				}
				List<string> headers = new List<string>();
				foreach( string name in request.Headers.AllKeys )
				{
					headers.Add( name );
					headers.Add( request.Headers[name] );
				}
				Reply reply = host.Process( request.HttpMethod, request.RawUrl, "HTTP/" + request.ProtocolVersion,
					headers.ToArray(), body, request.RemoteEndPoint.Address.ToString(), request.RemoteEndPoint.Port,
					request.LocalEndPoint.Address.ToString(), request.LocalEndPoint.Port );

				HttpListenerResponse response = context.Response;
				response.StatusCode = reply.Status;
				response.StatusDescription = reply.StatusText ?? HttpWorkerRequest.GetStatusDescription( reply.Status );
				for( int i = 0; i + 1 < reply.Headers.Length; i += 2 )
				{
					string name = reply.Headers[i];
					if( string.Equals( name, "Content-Length", StringComparison.OrdinalIgnoreCase ) ||
						string.Equals( name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase ) )
						continue;
					response.AddHeader( name, reply.Headers[i + 1] );
				}
				response.ContentLength64 = reply.Body.Length;
				response.OutputStream.Write( reply.Body, 0, reply.Body.Length );
				response.OutputStream.Close();
			}
			catch( Exception e )
			{
				Console.Error.WriteLine( e );
				try { context.Response.StatusCode = 500; context.Response.Close(); } catch( Exception ) { }
			}
		}
	}

	/// <summary>
	/// The answer to one request, carried back from the site's domain.
	/// </summary>
	[Serializable]
	public class Reply
	{
		public int Status = 200;
		public string StatusText;
		public string[] Headers = new string[0];
		public byte[] Body = new byte[0];
	}

	/// <summary>
	/// Runs in the site's application domain and hands each request to ASP.NET.
	/// </summary>
	public class Host : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public AppDomain Domain
		{
			get { return AppDomain.CurrentDomain; }
		}

		public Reply Process( string verb, string rawUrl, string protocol, string[] headers, byte[] body,
			string remoteAddress, int remotePort, string localAddress, int localPort )
		{
			WorkerRequest wr = new WorkerRequest( verb, rawUrl, protocol, headers, body, remoteAddress, remotePort, localAddress, localPort );
			HttpRuntime.ProcessRequest( wr );
			wr.WaitForEnd();
			return wr.Reply;
		}
	}

	/// <summary>
	/// One request: what the client sent, and the status, headers and body ASP.NET writes back.
	/// </summary>
	public class WorkerRequest : SimpleWorkerRequest
	{
		private readonly string m_verb;
		private readonly string m_rawUrl;
		private readonly string m_path;
		private readonly string m_query;
		private readonly string m_protocol;
		private readonly Dictionary<string, string> m_headers = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
		private readonly byte[] m_body;
		private readonly string m_remoteAddress;
		private readonly int m_remotePort;
		private readonly string m_localAddress;
		private readonly int m_localPort;
		private readonly List<string> m_responseHeaders = new List<string>();
		private readonly MemoryStream m_responseBody = new MemoryStream();
		private readonly System.Threading.ManualResetEvent m_ended = new System.Threading.ManualResetEvent( false );
		private int m_status = 200;
		private string m_statusText;

		public WorkerRequest( string verb, string rawUrl, string protocol, string[] headers, byte[] body,
			string remoteAddress, int remotePort, string localAddress, int localPort )
			: base( PathOf( rawUrl ).TrimStart( '/' ), QueryOf( rawUrl ), TextWriter.Null )
		{
			m_verb = verb;
			m_rawUrl = rawUrl;
			m_path = PathOf( rawUrl );
			m_query = QueryOf( rawUrl );
			m_protocol = protocol;
			for( int i = 0; i + 1 < headers.Length; i += 2 ) m_headers[headers[i]] = headers[i + 1];
			m_body = body;
			m_remoteAddress = remoteAddress;
			m_remotePort = remotePort;
			m_localAddress = localAddress;
			m_localPort = localPort;
			SplitPath();
		}

		private string m_filePath;
		private string m_pathInfo = string.Empty;

		/// <summary>
		/// The file is the longest leading part of the path that names a file of the site (as in
		/// /Service.asmx/Method); the rest is the path info. A path naming no file stays whole.
		/// </summary>
		private void SplitPath()
		{
			m_filePath = m_path;
			int slash = m_path.IndexOf( '/', 1 );
			while( slash > 0 )
			{
				string prefix = m_path.Substring( 0, slash );
				if( File.Exists( Path.Combine( HttpRuntime.AppDomainAppPath, prefix.TrimStart( '/' ) ) ) )
				{
					m_filePath = prefix;
					m_pathInfo = m_path.Substring( slash );
					return;
				}
				slash = m_path.IndexOf( '/', slash + 1 );
			}
		}

		public override string GetFilePath() { return m_filePath; }
		public override string GetPathInfo() { return m_pathInfo; }
		public override string GetFilePathTranslated()
		{
			return Path.Combine( HttpRuntime.AppDomainAppPath, m_filePath.TrimStart( '/' ).Replace( '/', Path.DirectorySeparatorChar ) );
		}

		public Reply Reply
		{
			get
			{
				Reply reply = new Reply();
				reply.Status = m_status;
				reply.StatusText = m_statusText;
				reply.Headers = m_responseHeaders.ToArray();
				reply.Body = m_responseBody.ToArray();
				return reply;
			}
		}

		public void WaitForEnd()
		{
			m_ended.WaitOne( TimeSpan.FromMinutes( 5 ) );
		}

		private static string PathOf( string rawUrl )
		{
			int q = rawUrl.IndexOf( '?' );
			return HttpUtility.UrlDecode( q < 0 ? rawUrl : rawUrl.Substring( 0, q ) );
		}

		private static string QueryOf( string rawUrl )
		{
			int q = rawUrl.IndexOf( '?' );
			return q < 0 ? string.Empty : rawUrl.Substring( q + 1 );
		}

		public override string GetHttpVerbName() { return m_verb; }
		public override string GetHttpVersion() { return m_protocol; }
		public override string GetRawUrl() { return m_rawUrl; }
		public override string GetUriPath() { return m_path; }
		public override string GetQueryString() { return m_query; }
		public override byte[] GetQueryStringRawBytes() { return Encoding.UTF8.GetBytes( m_query ); }
		public override string GetRemoteAddress() { return m_remoteAddress; }
		public override int GetRemotePort() { return m_remotePort; }
		public override string GetLocalAddress() { return m_localAddress; }
		public override int GetLocalPort() { return m_localPort; }
		public override string GetServerName() { return m_localAddress; }

		public override string GetKnownRequestHeader( int index )
		{
			string value;
			return m_headers.TryGetValue( GetKnownRequestHeaderName( index ), out value ) ? value : null;
		}

		public override string GetUnknownRequestHeader( string name )
		{
			string value;
			return m_headers.TryGetValue( name, out value ) ? value : null;
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> result = new List<string[]>();
			foreach( KeyValuePair<string, string> header in m_headers )
			{
				if( GetKnownRequestHeaderIndex( header.Key ) < 0 )
					result.Add( new string[] { header.Key, header.Value } );
			}
			return result.ToArray();
		}

		public override byte[] GetPreloadedEntityBody() { return m_body; }
		public override int GetPreloadedEntityBodyLength() { return m_body.Length; }
		public override int GetTotalEntityBodyLength() { return m_body.Length; }
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }
		public override int ReadEntityBody( byte[] buffer, int size ) { return 0; }

		public override void SendStatus( int statusCode, string statusDescription )
		{
			m_status = statusCode;
			m_statusText = statusDescription;
		}

		public override void SendKnownResponseHeader( int index, string value )
		{
			m_responseHeaders.Add( GetKnownResponseHeaderName( index ) );
			m_responseHeaders.Add( value );
		}

		public override void SendUnknownResponseHeader( string name, string value )
		{
			m_responseHeaders.Add( name );
			m_responseHeaders.Add( value );
		}

		public override void SendResponseFromMemory( byte[] data, int length )
		{
			m_responseBody.Write( data, 0, length );
		}

		public override void SendResponseFromFile( string filename, long offset, long length )
		{
			using( FileStream fs = File.OpenRead( filename ) )
			{
				if( length < 0 ) length = fs.Length - offset;
				fs.Seek( offset, SeekOrigin.Begin );
				byte[] buffer = new byte[length];
				int read = fs.Read( buffer, 0, (int)length );
				m_responseBody.Write( buffer, 0, read );
			}
		}

		public override void FlushResponse( bool finalFlush ) { }

		public override void EndOfRequest()
		{
			m_ended.Set();
		}
	}
}
