using System;
using System.IO;
using System.Text;
using System.Web;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	/// <summary>
	/// Reads the body of a multipart request once, as it comes from the client: each file is
	/// written to a temporary file of the upload context (through the extension and size filters
	/// the form carries), and the rest of the form is kept as the body the page sees, with the
	/// files' parts left empty.
	/// </summary>
	internal class UploadRequestParser
	{
		#region Constants
		private const int c_nChunkSize = 64 * 1024;
		private const string c_sMultipart = "multipart/form-data";
		private static readonly byte[] c_abHeaderEnd = Encoding.ASCII.GetBytes("\r\n\r\n");
		#endregion

		#region Fields
		private HttpWorkerRequest m_httpWorkerRequest;
		private UploadContext m_httpContext;
		private bool m_bParsed = false;
		private byte[] m_abBufferEntityBody = new byte[0];

		private byte[] m_abBoundary;
		private MemoryStream m_msBody;
		private Stream m_stFile;
		private UploadFile m_ufFile;
		private bool m_bFileDenied;
		#endregion

		#region Constructor
		public UploadRequestParser(HttpWorkerRequest worker, UploadContext context)
		{
			m_httpWorkerRequest = worker;
			m_httpContext = context;
		}
		#endregion

		#region Public
		/// <summary>
		/// The body the page is given: the whole request body, less the files' contents.
		/// </summary>
		public byte[] BufferEntityBody
		{
			get { return m_abBufferEntityBody; }
		}

		/// <summary>
		/// Reads and splits the request body, the first time only.
		/// </summary>
		public void ParseMultipart()
		{
			lock (this)
			{
				if (m_bParsed)
					return;
				m_bParsed = true;

				UploadConfig config = UploadConfig.Current;
				string sContentType = m_httpWorkerRequest.GetKnownRequestHeader(HttpWorkerRequest.HeaderContentType) ?? "";
				long nLength = 0;
				long.TryParse(m_httpWorkerRequest.GetKnownRequestHeader(HttpWorkerRequest.HeaderContentLength), out nLength);
				m_httpContext.TotalBytes = nLength;
				m_httpContext.RegisterPostBack(GetQueryParam(config.PostBackIDQueryParam));

				m_msBody = new MemoryStream();
				try
				{
					if (nLength > config.MaxRequestLength)
					{
						m_httpContext.Status = UploadStatus.Rejected;
						m_httpContext.Error = new UploadException(413, "The request is longer than " + config.MaxRequestLength + " bytes.");
						return;
					}
					m_abBoundary = GetBoundary(sContentType);
					if (m_abBoundary == null)
					{
						// Not a form with files: the body passes as it came.
						foreach (byte[] abChunk in ReadBody(nLength))
							m_msBody.Write(abChunk, 0, abChunk.Length);
					}
					else
					{
						ParseParts(nLength);
					}
					m_httpContext.Status = UploadStatus.Completed;
				}
				catch (Exception ex)
				{
					m_httpContext.Status = UploadStatus.Failed;
					m_httpContext.Error = ex;
					CloseFile();
				}
				finally
				{
					m_httpContext.TimeFinish = DateTime.Now;
					m_abBufferEntityBody = m_msBody.ToArray();
					m_msBody = null;
				}
			}
		}

		/// <summary>
		/// Copies to the buffer the part of the body not given already; the whole body is given
		/// at once (as preloaded), so nothing is left for this.
		/// </summary>
		public int GetBodySize(byte[] buffer, int size)
		{
			return 0;
		}
		#endregion

		#region Reading
		private string GetQueryParam(string sName)
		{
			string sQuery = m_httpWorkerRequest.GetQueryString();
			return Utilities.IsStringEmpty(sQuery) ? null : HttpUtility.ParseQueryString(sQuery)[sName];
		}

		private static byte[] GetBoundary(string sContentType)
		{
			if (!sContentType.StartsWith(c_sMultipart, StringComparison.OrdinalIgnoreCase))
				return null;
			int nPos = sContentType.IndexOf("boundary=", StringComparison.OrdinalIgnoreCase);
			if (nPos < 0)
				return null;
			string sBoundary = sContentType.Substring(nPos + "boundary=".Length);
			int nEnd = sBoundary.IndexOf(';');
			if (nEnd >= 0)
				sBoundary = sBoundary.Substring(0, nEnd);
			sBoundary = sBoundary.Trim().Trim('"');
			return Encoding.ASCII.GetBytes("\r\n--" + sBoundary);
		}

		/// <summary>
		/// The body as it arrives: the preloaded part, then what is read from the client.
		/// </summary>
		private System.Collections.Generic.IEnumerable<byte[]> ReadBody(long nLength)
		{
			long nRead = 0;
			byte[] abPreloaded = m_httpWorkerRequest.GetPreloadedEntityBody();
			if (abPreloaded != null && abPreloaded.Length > 0)
			{
				nRead += abPreloaded.Length;
				m_httpContext.ReadBytes = nRead;
				yield return abPreloaded;
			}
			if (m_httpWorkerRequest.IsEntireEntityBodyIsPreloaded())
				yield break;
			byte[] abBuffer = new byte[c_nChunkSize];
			while (nRead < nLength)
			{
				if (m_httpContext.Status == UploadStatus.Cancelled)
					throw new UploadException("The upload was cancelled.");
				int nCount = m_httpWorkerRequest.ReadEntityBody(abBuffer, (int)Math.Min(abBuffer.Length, nLength - nRead));
				if (nCount <= 0)
					break;
				nRead += nCount;
				m_httpContext.ReadBytes = nRead;
				byte[] abChunk = new byte[nCount];
				Buffer.BlockCopy(abBuffer, 0, abChunk, 0, nCount);
				yield return abChunk;
			}
		}
		#endregion

		#region Parts
		/// <summary>
		/// Splits the body at the boundary. A part's headers are kept in the body; a file's data
		/// goes to its temporary file, and any other part's data stays in the body. Data near the
		/// end of the buffer is held back until it is sure not to begin a boundary.
		/// </summary>
		private void ParseParts(long nLength)
		{
			// The first boundary has no line break before it: one is put in front, and taken off
			// the kept body again.
			byte[] abPending = new byte[] { 13, 10 };
			bool bInHeaders = false;
			bool bDone = false;
			foreach (byte[] abChunk in ReadBody(nLength))
			{
				abPending = Concat(abPending, abChunk);
				int nPos = 0;
				while (!bDone)
				{
					if (bInHeaders)
					{
						int nEnd = IndexOf(abPending, c_abHeaderEnd, nPos);
						if (nEnd < 0)
							break;
						string sHeaders = Encoding.UTF8.GetString(abPending, nPos, nEnd - nPos);
						m_msBody.Write(abPending, nPos, nEnd + c_abHeaderEnd.Length - nPos);
						nPos = nEnd + c_abHeaderEnd.Length;
						BeginPart(sHeaders);
						bInHeaders = false;
					}
					else
					{
						int nBoundary = IndexOf(abPending, m_abBoundary, nPos);
						if (nBoundary < 0)
						{
							// Keep back what could be the start of the boundary.
							int nSafe = Math.Max(nPos, abPending.Length - m_abBoundary.Length);
							WriteData(abPending, nPos, nSafe - nPos);
							nPos = nSafe;
							break;
						}
						WriteData(abPending, nPos, nBoundary - nPos);
						EndPart();
						// The boundary line ends with CRLF, or with "--" after the last part.
						int nAfter = nBoundary + m_abBoundary.Length;
						if (abPending.Length < nAfter + 2)
						{
							nPos = nBoundary;
							break;
						}
						bool bLast = abPending[nAfter] == '-' && abPending[nAfter + 1] == '-';
						m_msBody.Write(abPending, nBoundary, nAfter + 2 - nBoundary);
						nPos = nAfter + 2;
						if (bLast)
						{
							m_msBody.Write(abPending, nPos, abPending.Length - nPos);
							nPos = abPending.Length;
							bDone = true;
						}
						else
						{
							bInHeaders = true;
						}
					}
				}
				abPending = Tail(abPending, nPos);
			}
			if (bDone && abPending.Length > 0)
				m_msBody.Write(abPending, 0, abPending.Length);
			CloseFile();

			// Drops the line break put in front of the first boundary.
			byte[] abBody = m_msBody.ToArray();
			m_msBody = new MemoryStream();
			if (abBody.Length >= 2)
				m_msBody.Write(abBody, 2, abBody.Length - 2);
		}

		private void BeginPart(string sHeaders)
		{
			string sName = GetHeaderParam(sHeaders, "name");
			string sFileName = GetHeaderParam(sHeaders, "filename");
			if (Utilities.IsStringEmpty(sFileName))
			{
				// A part with no file name (no file chosen) is no file. The filters travel in the
				// names of the form's hidden fields.
				if (sName != null)
					UploadFilter.GetFilterInfo(sName, ref m_httpContext);
				return;
			}
			string sContentType = "application/octet-stream";
			foreach (string sLine in sHeaders.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
			{
				if (sLine.StartsWith("Content-Type:", StringComparison.OrdinalIgnoreCase))
					sContentType = sLine.Substring("Content-Type:".Length).Trim();
			}
			m_httpContext.Status = UploadStatus.ReceivingDataNormal;
			m_ufFile = m_httpContext.CreateFile(sName, sFileName, sContentType);
			m_bFileDenied = false;
			m_stFile = m_ufFile.CreateStream();
		}

		/// <summary>
		/// A file's data goes to its file until a filter denies it; other data stays in the body.
		/// </summary>
		private void WriteData(byte[] abData, int nOffset, int nCount)
		{
			if (nCount <= 0)
				return;
			if (m_ufFile == null)
			{
				m_msBody.Write(abData, nOffset, nCount);
				return;
			}
			if (m_stFile == null || m_bFileDenied)
				return;
			m_httpContext.CurrentFileBytesRead += nCount;
			FilterType ftFilter = FilterType.None;
			if (UploadFilter.IsCurrentFileDenied(m_httpContext, ref ftFilter))
			{
				m_bFileDenied = true;
				if (ftFilter == FilterType.Size)
					m_httpContext.RejectedBySizeFilter = true;
				else
					m_httpContext.RejectedByExtensionFilter = true;
				// A denied file keeps its name but none of its data.
				m_stFile.SetLength(0);
				CloseFile();
				return;
			}
			m_stFile.Write(abData, nOffset, nCount);
		}

		private void EndPart()
		{
			CloseFile();
			m_ufFile = null;
		}

		private void CloseFile()
		{
			if (m_stFile != null)
			{
				m_stFile.Close();
				m_stFile = null;
				if (m_ufFile != null)
					m_ufFile.File.Refresh();
			}
		}

		private static string GetHeaderParam(string sHeaders, string sParam)
		{
			string sKey = sParam + "=\"";
			int nPos = 0;
			while ((nPos = sHeaders.IndexOf(sKey, nPos, StringComparison.OrdinalIgnoreCase)) >= 0)
			{
				// "name" must not be read from the end of "filename".
				if (nPos == 0 || sHeaders[nPos - 1] == ' ' || sHeaders[nPos - 1] == ';')
				{
					int nStart = nPos + sKey.Length;
					int nEnd = sHeaders.IndexOf('"', nStart);
					return nEnd < 0 ? null : sHeaders.Substring(nStart, nEnd - nStart);
				}
				nPos += sKey.Length;
			}
			return null;
		}
		#endregion

		#region Byte helpers
		private static int IndexOf(byte[] abData, byte[] abPattern, int nStart)
		{
			for (int i = nStart; i <= abData.Length - abPattern.Length; i++)
			{
				int j = 0;
				while (j < abPattern.Length && abData[i + j] == abPattern[j])
					j++;
				if (j == abPattern.Length)
					return i;
			}
			return -1;
		}

		private static byte[] Concat(byte[] abFirst, byte[] abSecond)
		{
			byte[] abResult = new byte[abFirst.Length + abSecond.Length];
			Buffer.BlockCopy(abFirst, 0, abResult, 0, abFirst.Length);
			Buffer.BlockCopy(abSecond, 0, abResult, abFirst.Length, abSecond.Length);
			return abResult;
		}

		private static byte[] Tail(byte[] abData, int nFrom)
		{
			byte[] abResult = new byte[abData.Length - nFrom];
			Buffer.BlockCopy(abData, nFrom, abResult, 0, abResult.Length);
			return abResult;
		}
		#endregion
	}
}
