/*
 * Wraps the host's HttpWorkerRequest so that ASP.NET reads a request body that UploadRequestParser
 * has first parsed into its own buffer, while other request queries go to the wrapped worker. Each
 * body-related override calls ParseMultipart before answering. Content-Length is rewritten to the
 * buffer's length, and the runtime is told the whole body is preloaded. ProcessRequest hands the
 * wrapper to HttpRuntime, and WaitForEndOfRequest blocks until EndOfRequest sets a flag they share
 * under one lock. While Error is set, the response-sending overrides drop their output.
 */
using System;
using System.Web;
using System.Threading;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
    /// <summary>
    /// This class used to parse the HttpWorkerRequest.
    /// </summary>
    internal class UploadWorkerRequest : HttpWorkerRequest
	{
		/// <summary>
		/// The parser reads from the original worker and writes its results into m_httpContext.
		/// Both are created in the constructor and kept for the wrapper's lifetime.
		/// </summary>
		private UploadRequestParser m_httpRequestParser = null;
		private UploadContext m_httpContext = null;

        private HttpWorkerRequest m_httpWorkerRequest = null;
        private HttpContext m_httpCurrentContext = null;

	    /// <summary>
	    /// Lock object guarding m_bIsEndOfRequest. EndOfRequest and WaitForEndOfRequest both take
	    /// it, so the flag cannot change between a waiter's check and its call to Monitor.Wait.
	    /// </summary>
	    private object m_objSync = new object();
		/// <summary>
		/// Set from outside through Error. While it is non-null, the Send and Flush overrides write
		/// nothing to the wrapped worker.
		/// </summary>
		private Exception m_exError = null;
        private bool m_bIsEndOfRequest;

		public UploadWorkerRequest(HttpWorkerRequest worker) : base()
		{
			m_httpWorkerRequest = worker;

			// Captured once, at construction. CurrentContext returns this value, not whatever
			// HttpContext.Current is when the property is read.
			m_httpCurrentContext = HttpContext.Current;
			m_httpContext = new UploadContext();
			m_httpRequestParser = new UploadRequestParser(m_httpWorkerRequest, m_httpContext);
		}

		#region Public

		/// <summary>
		/// The original worker, which receives every call that is forwarded.
		/// </summary>
		public HttpWorkerRequest Worker
		{
			get { return m_httpWorkerRequest; }
		}

		public HttpContext CurrentContext
		{
			get { return m_httpCurrentContext; }
		}

		public UploadContext Context
		{
			get { return m_httpContext; }
		}

		public Exception Error
		{
			get { return m_exError; }
			set { m_exError = value; }
		}

		#endregion

		#region Overriden

		public override string MachineConfigPath
		{
			get { return m_httpWorkerRequest.MachineConfigPath; }
		}

		public override string MachineInstallDirectory
		{
			get { return m_httpWorkerRequest.MachineInstallDirectory; }
		}

		public override string GetKnownRequestHeader(int index)
		{
			m_httpRequestParser.ParseMultipart();

			// Only Content-Length is replaced, so the runtime expects exactly the bytes held in
			// BufferEntityBody. A 10-byte buffer reports "10" whatever the client sent. All other
			// known headers come from the wrapped worker.
			if(index == HeaderContentLength)
				return m_httpRequestParser.BufferEntityBody.Length.ToString();

			return m_httpWorkerRequest.GetKnownRequestHeader(index);
		}

		public override void EndOfRequest()
		{
			lock(m_objSync)
			{
                // The flag is set under the lock before PulseAll, so a waiter that has not yet
                // reached Monitor.Wait sees the flag and never blocks.
                m_bIsEndOfRequest = true;
				Monitor.PulseAll(m_objSync);
			}
		}

		public override byte[] GetPreloadedEntityBody()
		{
			m_httpRequestParser.ParseMultipart();

			return m_httpRequestParser.BufferEntityBody;
		}

		public override int ReadEntityBody(byte[] buffer, int size)
		{
			m_httpRequestParser.ParseMultipart();

			// The count returned is whatever the parser's GetBodySize reports for this buffer and
			// size. The wrapped worker's ReadEntityBody is never called here.
			int _pBytesRead = m_httpRequestParser.GetBodySize(buffer, size);

			return _pBytesRead;
		}

		/// <summary>
		/// Returning true tells the runtime the body from GetPreloadedEntityBody is complete.
		/// ParseMultipart still runs first, so the buffer exists by the time it is asked for.
		/// </summary>
		public override bool IsEntireEntityBodyIsPreloaded()
		{
			m_httpRequestParser.ParseMultipart();

			return true;
		}

		public override void CloseConnection() {}

		public override void SetEndOfSendNotification(HttpWorkerRequest.EndOfSendNotification callback, Object extraData)
		{
		}

		//Added methods for .NET 4
		public override string GetAppPoolID()
		{
			return base.GetAppPoolID();
		}

		public override long GetConnectionID()
		{
			return base.GetConnectionID();
		}

		public override long GetUrlContextID()
		{
			return base.GetUrlContextID();
		}

		public override IntPtr GetVirtualPathToken()
		{
			return base.GetVirtualPathToken();
		}
		//End methods added for .NET 4

		public override long GetBytesRead()
		{
			// Reports the wrapped worker's count, not the size of the parser's buffer.
			return m_httpWorkerRequest.GetBytesRead();
		}

		public override string GetAppPath()
		{
			return m_httpWorkerRequest.GetAppPath();
		}

		public override string GetAppPathTranslated()
		{
			return m_httpWorkerRequest.GetAppPathTranslated();
		}

		public override byte[] GetClientCertificate()
		{
			return m_httpWorkerRequest.GetClientCertificate();
		}

		public override byte[] GetClientCertificateBinaryIssuer()
		{
			return m_httpWorkerRequest.GetClientCertificateBinaryIssuer();
		}

		public override int GetClientCertificateEncoding()
		{
			return m_httpWorkerRequest.GetClientCertificateEncoding();
		}

		public override byte[] GetClientCertificatePublicKey()
		{
			return m_httpWorkerRequest.GetClientCertificatePublicKey();
		}

		public override DateTime GetClientCertificateValidFrom()
		{
			return m_httpWorkerRequest.GetClientCertificateValidFrom();
		}

		public override DateTime GetClientCertificateValidUntil()
		{
			return m_httpWorkerRequest.GetClientCertificateValidUntil();
		}

		public override string GetFilePath()
		{
			return m_httpWorkerRequest.GetFilePath();
		}

		public override string GetFilePathTranslated()
		{
			return m_httpWorkerRequest.GetFilePathTranslated();
		}

		public override string GetHttpVerbName()
		{
			return m_httpWorkerRequest.GetHttpVerbName();
		}

		public override string GetHttpVersion()
		{
			return m_httpWorkerRequest.GetHttpVersion();
		}

		public override string GetLocalAddress()
		{
			return m_httpWorkerRequest.GetLocalAddress();
		}

		public override int GetLocalPort()
		{
			return m_httpWorkerRequest.GetLocalPort();
		}

		public override string GetPathInfo()
		{
			return m_httpWorkerRequest.GetPathInfo();
		}

		public override string GetProtocol()
		{
			return m_httpWorkerRequest.GetProtocol();
		}

		public override string GetQueryString()
		{
			return m_httpWorkerRequest.GetQueryString();
		}

		public override byte[] GetQueryStringRawBytes()
		{
			return m_httpWorkerRequest.GetQueryStringRawBytes();
		}

		public override string GetRawUrl()
		{
			return m_httpWorkerRequest.GetRawUrl();
		}

		public override string GetRemoteAddress()
		{
			return m_httpWorkerRequest.GetRemoteAddress();
		}

		public override string GetRemoteName()
		{
			return m_httpWorkerRequest.GetRemoteName();
		}

		public override int GetRemotePort()
		{
			return m_httpWorkerRequest.GetRemotePort();
		}

		public override int GetRequestReason()
		{
			return m_httpWorkerRequest.GetRequestReason();
		}

		public override string GetServerName()
		{
			return m_httpWorkerRequest.GetServerName();
		}

		public override string GetServerVariable(string name)
		{
			return m_httpWorkerRequest.GetServerVariable(name);
		}

		public override string GetUnknownRequestHeader(string name)
		{
			return m_httpWorkerRequest.GetUnknownRequestHeader(name);
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			return m_httpWorkerRequest.GetUnknownRequestHeaders();
		}

		public override string GetUriPath()
		{
			return m_httpWorkerRequest.GetUriPath();
		}

		public override IntPtr GetUserToken()
		{
			return m_httpWorkerRequest.GetUserToken();
		}

		public override bool HeadersSent()
		{
			return m_httpWorkerRequest.HeadersSent();
		}

		public override bool IsClientConnected()
		{
			return m_httpWorkerRequest.IsClientConnected();
		}

		public override bool IsSecure()
		{
			return m_httpWorkerRequest.IsSecure();
		}

		public override string MapPath(string virtualPath)
		{
			return m_httpWorkerRequest.MapPath(virtualPath);
		}

		public override void FlushResponse(bool finalFlush)
		{
			// This guard is repeated in each Send override below. It stops response bytes, headers
			// and status from reaching the wrapped worker once Error holds an exception.
			if(m_exError == null)
				m_httpWorkerRequest.FlushResponse(false);
		}

		public override void SendCalculatedContentLength(int contentLength)
		{
			if(m_exError == null)
				m_httpWorkerRequest.SendCalculatedContentLength(contentLength);
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			if(m_exError == null)
				m_httpWorkerRequest.SendKnownResponseHeader(index, value);
		}

		public override void SendResponseFromFile(IntPtr handle, long offset, long length)
		{
			if(m_exError == null)
				m_httpWorkerRequest.SendResponseFromFile(handle, offset, length);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			if(m_exError == null)
				m_httpWorkerRequest.SendResponseFromFile(filename, offset, length);
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			if(m_exError == null)
				m_httpWorkerRequest.SendResponseFromMemory(data, length);
		}

		public override void SendResponseFromMemory(IntPtr data, int length)
		{
			if(m_exError == null)
				m_httpWorkerRequest.SendResponseFromMemory(data, length);
		}

		public override void SendStatus(int statusCode, string statusDescription)
		{
			if(m_exError == null)
				m_httpWorkerRequest.SendStatus(statusCode, statusDescription);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			if(m_exError == null)
				m_httpWorkerRequest.SendUnknownResponseHeader(name, value);
		}

		#endregion

		#region Inner Calls

		public void ProcessRequest()
		{
			// Runs the ASP.NET pipeline against this wrapper, so the page sees the parsed body.
			// Pair it with WaitForEndOfRequest when the caller must block until processing
			// finishes.
			HttpRuntime.ProcessRequest(this);
		}

		public void WaitForEndOfRequest()
		{
			lock(m_objSync)
			{
				// Looping on the flag means a wake-up that happens before EndOfRequest has run
				// goes back to waiting. If the flag is already set, the method returns at once.
				// There is no timeout, so the call blocks until EndOfRequest runs.
				while(false == m_bIsEndOfRequest)
				{
					Monitor.Wait(m_objSync);
				}
			}
		}
		#endregion
  }
}
