/*
 * Represents one uploaded file: its client name, its content type, and a temp file in the system
 * temp directory named by a new GUID. Data is written through CreateStream and read back through
 * OpenRead, and MoveTo relocates the temp file to its destination. Dispose deletes the file only
 * while it still sits at its original temp path. Methods touching the file system assert full
 * trust.
 */
using System;
using System.IO;
using System.Security;
using System.Security.Permissions;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	/// <summary>
	/// This class represents a file that has been uploaded to the server.
	/// The file can be requested at a later time when the server finishes handling the requests.
	/// </summary>
	public class UploadFile
	{

		private string m_sFileName = "";
		private string m_sFileFullName = "";

		private System.IO.FileInfo m_fiTempFile;
		private string m_sTempFileName;
		private string m_sContentType;

		[PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
		private void Initialize( string sFileName, string sContentType )
		{
			// initialize the filename
			m_sFileFullName = sFileName;
			// Keeps only the last path segment, while FileFullName keeps the whole posted value.
			m_sFileName = Path.GetFileName( sFileName );

			m_sContentType = sContentType;

			// start the stream that will be used to store the data
			DirectoryInfo diTempDir = new DirectoryInfo( Path.GetTempPath() );
			if ( !diTempDir.Exists )
				diTempDir.Create();

			// create an initial file in the temporary directory
			string tempName =  System.Guid.NewGuid().ToString("N");
			// The "N" format gives 32 hex digits without hyphens, so each upload gets its own temp
			// name.
			m_sTempFileName = Path.Combine(diTempDir.FullName, tempName );

			// The file is not created here; it first appears when CreateStream is called.
			m_fiTempFile = new FileInfo( m_sTempFileName );
		}

		public UploadFile( string sFileName, string sContentType )
		{
			Initialize( sFileName, sContentType );
		}
		[PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
		public virtual void Dispose()
		{
			// After MoveTo the FileInfo points at the destination, so this comparison keeps
			// Dispose from deleting a file that was moved out.
			if ( m_fiTempFile.Exists && m_fiTempFile.FullName == new FileInfo(m_sTempFileName).FullName )
				m_fiTempFile.Delete();
		}

		public bool IsUploaded
		{
			// A file counts as uploaded if it has data or, even when empty, a client file name.
			get{ return m_fiTempFile != null 
					 && ( m_fiTempFile.Length > 0 || m_sFileName.Length > 0 ); }
		}
		public long Length
		{
			get { return m_fiTempFile == null ? 0 : m_fiTempFile.Length; }
		}
		public FileInfo File
		{
			get { return m_fiTempFile; }
		}

		public string FileName{ get{ return m_sFileName; } }
		public string FileFullName{ get{ return m_sFileFullName; } }
		public string Type{ get{ return m_sContentType; } }

		/// <summary>
		/// Creates a stream to be passed to UploadFile with the contents
		/// posted to the server.
		/// </summary>
		/// <returns></returns>
		[PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
		public virtual Stream CreateStream()
		{
			// FileInfo.Create truncates any existing content, so each call restarts the data.
			return m_fiTempFile.Create();
		}

		[PermissionSet(SecurityAction.Assert, Name = "FullTrust")]
		public Stream OpenRead()
		{
			return m_fiTempFile == null ? null : m_fiTempFile.OpenRead();
		}

		public void MoveTo( string sFilePath, bool bCanOverride )
		{
			// Callers must hold write permission for the target before unrestricted permissions
			// are asserted for the work below.
			new FileIOPermission( FileIOPermissionAccess.Write, Path.GetFullPath( sFilePath ) ).Demand();
			new PermissionSet( PermissionState.Unrestricted ).Assert();
			string sDir = Path.GetDirectoryName(Path.GetFullPath( sFilePath ));
			if ( !Directory.Exists(sDir) )
				Directory.CreateDirectory(sDir);

			// remove the file if it exists
			if ( bCanOverride && System.IO.File.Exists( sFilePath ) )
				System.IO.File.Delete( sFilePath );

			// FileInfo.MoveTo updates this instance to the new path, which Dispose relies on.
			m_fiTempFile.MoveTo( sFilePath );
		}
	}
}
