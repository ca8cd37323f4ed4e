/*
 * Tracks the state of one upload request: the files received so far, keyed by control ID, the name
 * and byte count of the file being read, and the deny, allow and size filters and target folder
 * that apply to it. RegisterPostBack publishes the context in application state under the key
 * prefix plus its postback ID. Later progress requests find it through GetContextFromPostBack,
 * which resolves a comma-separated ID list via FindByID. Current reaches the context through the
 * worker request exposed by UploadModule. Per-file fields are guarded by locking the instance,
 * while the file table is a synchronized Hashtable whose enumeration locks its SyncRoot.
 */
using System;
using System.Collections;
using System.Web;

using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	public class UploadContext : UploadContextBase, IUploadAdditionalInfo
	{
		/// <summary>
		/// Prefix for application-state keys; with a postback ID "abc" the key becomes
		/// "UploadControl_abc".
		/// </summary>
		public const string c_sControlKey = "UploadControl_";

		/// <summary>
		/// Current upload request UploadContext object
		/// </summary>
		public static UploadContext Current
		{
			get
			{
				// Only a worker of type UploadWorkerRequest carries a context; any other worker,
				// or none, yields null.
				UploadWorkerRequest wr = UploadModule.Worker as UploadWorkerRequest;
				if ( wr != null ) 
				{
					return wr.Context;
				}
				return null;
			}
		}

		private string m_sControlUniqueID = "";

		private string m_sCurrentUploadFolder = "";

		// for other information beyond the files
		private string m_sPostBackID;
		public string PostBackID
		{
			get 
			{
				lock ( this )
				{
					return m_sPostBackID;
				}
			}
		}

		/// <summary>
		/// Single operations on the synchronized table are thread safe, but enumeration still needs
		/// SyncRoot locked, as CountFiles and DeleteUploadedFiles do.
		/// </summary>
		private Hashtable m_hashUploadedFiles = Hashtable.Synchronized( new Hashtable() );
		public string ControlID
		{
			get{ return m_sControlUniqueID; }
			set{ m_sControlUniqueID = value; }		
		}

		/// <summary>
		/// Returns the number of files sent to the server.
		/// </summary>
		public int CountFiles
		{
			get
			{
				int iIter = 0;
				// Counts only files whose IsUploaded is true, so entries created without data or
				// name are excluded.
				lock( m_hashUploadedFiles.SyncRoot )
				{
					foreach( UploadFile file in m_hashUploadedFiles.Values )
						if ( file.IsUploaded )
							iIter++;
				}
				return iIter;
			}
		}

		private string m_sCurrentFileName = string.Empty;
		public string CurrentFileName
		{
			get
			{
				lock ( this )
				{
					return m_sCurrentFileName;
				}
			}
			set
			{
				lock ( this )
				{
					m_sCurrentFileName = value;
					// A new current file name resets the byte counter under the same lock, so
					// readers never see the new name paired with the previous file's count.
					m_nCurrentFileBytesRead = 0;
				}			
			}
		}

		private long m_nCurrentFileBytesRead;

		private string m_sCurrentFileExtensionsDeny;

		private string m_sCurrentFileExtensionsAllow;

		private long m_nCurrentFileBytesAllowed;
		public long CurrentFileBytesAllowed
		{
			get
			{
				lock ( this ) 
				{
					return m_nCurrentFileBytesAllowed;
				}
			}
			set
			{
				lock ( this )
				{
					m_nCurrentFileBytesAllowed = value;
				}
			}
		}
		public string CurrentFileExtensionsDeny
		{
			get{ return m_sCurrentFileExtensionsDeny; }
			set{ m_sCurrentFileExtensionsDeny = value; }
		}

		public string CurrentFileExtensionsAllow
		{
			get{ return m_sCurrentFileExtensionsAllow; }
			set{ m_sCurrentFileExtensionsAllow = value; }
		}

		public long CurrentFileBytesRead
		{
			get
			{
				lock ( this )
				{
					return m_nCurrentFileBytesRead;
				}
			}
			set
			{
				lock ( this )
				{
					m_nCurrentFileBytesRead = value;
				}
			}
		}

		public string CurrentUploadFolder
		{
			get { return m_sCurrentUploadFolder; }
			set { m_sCurrentUploadFolder = value; }
		}

		/// <summary>
		/// Returns null for an empty ID string, otherwise a list, possibly empty, of registered
		/// contexts. For "a, b" the IDs are trimmed to "a" and "b", and IDs with no stored context
		/// are skipped. Requires HttpContext.Current to be non-null.
		/// </summary>
		private static UploadContextList FindByID( string sPostBackID )
		{
			UploadContextList list = null;
			if ( !Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty( sPostBackID ) )
			{
				list = new UploadContextList();
				
				string[] ids = sPostBackID.Split(',');
				string sCurId;
				UploadContext context;
				foreach( string s in ids )
				{
					sCurId = s.Trim();
					context = HttpContext.Current.Application[c_sControlKey + sCurId] as UploadContext;
					if ( context != null ) list.Add( context );
				}
				
				
			}
			return list;
		}

		public Hashtable GetUploadedFiles()
		{
			return m_hashUploadedFiles;
		}

		public UploadFile GetUploadedFile( string sControlID )
		{
			// Returns null when no file was created for that control ID.
			return m_hashUploadedFiles[sControlID] as UploadFile;
		}

		public void RegisterPostBack( string sPostBackID )
		{
			lock ( this )
			{
				m_sPostBackID = sPostBackID;
			}
			// Outside a request the ID is still recorded, but the context is not published, so
			// FindByID cannot locate it.
			if (HttpContext.Current != null)
			{
                HttpContext.Current.Application[c_sControlKey + PostBackID] = this;
            }
		}

		public static void SetCanceledStatus( UploadContextList arrContexts )
		{
			if ( arrContexts != null )
			{
				for( int iIter = 0; iIter < arrContexts.Count; iIter++ )
				{
					UploadContextBase context = arrContexts[iIter];
					// Only contexts still receiving data become Cancelled; contexts in any other
					// status keep it.
					if ( context.Status == UploadStatus.ReceivingData || context.Status == UploadStatus.ReceivingDataNormal )
						context.Status = UploadStatus.Cancelled;
				}
			}
		}

		internal static UploadContextList GetContextFromPostBack( UploadProgress.QueryStringCollection collQueryStrings )
		{
			string sIDs = collQueryStrings["postBackID"];
			UploadContextList contextList = FindByID( sIDs );
			// Emptiness is taken before the cancel step, and cancelling only changes statuses, so
			// the fallback below depends solely on the lookup result.
			bool bIsEmpty = (contextList == null || contextList.Count == 0);

			// if the context are cancelled
			if ( collQueryStrings["cancelled"] == "true" )
			{
				// Set the cancelled status for all received context
				SetCanceledStatus( contextList );
			}
			// if the request is the tick request
			if ( bIsEmpty && !Syncfusion.Web.UI.WebControls.Shared.Utilities.IsBooleanValueTrue( collQueryStrings["inited"] ) ) 
			{
				// get the last tick id
				string smlastPostBackID = collQueryStrings["lastPostBackID"];

				// if there is a last id
				if ( smlastPostBackID != null && smlastPostBackID.Length > 0 )
				{
					// When postBackID matched nothing and the request is not marked inited, the
					// lookup falls back to lastPostBackID and keeps only contexts that still hold
					// uploaded files.
					contextList = FindByID( smlastPostBackID );
					if ( contextList != null )
					{
						// Iterates backward so removing an item does not shift the indices still
						// to be visited.
						for( int i = contextList.Count - 1; i >= 0; i-- )
						{
							// get the context
							UploadContext context = contextList[i];

							// if the context has no more files, remove it
							if ( context.CountFiles == 0 ) 
							{ 
								contextList.Remove( context ); 
							}
						}
					}
				}
			}
			
			// Null when the ID strings that were looked up are empty or absent.
			return contextList;
		}

		/// <summary>
		/// Replaces any earlier entry for the same control ID, makes this control the current one,
		/// and resets the byte counter through CurrentFileName.
		/// </summary>
		public UploadFile CreateFile( string sControlID, string sFileName, string sContentType )
		{
			UploadFile file = new UploadFile( sFileName, sContentType );
			m_hashUploadedFiles[sControlID] = file;
			ControlID = sControlID;

			CurrentFileName = sFileName;

			return file;
		}

		public void DeleteUploadedFiles()
		{
			lock( m_hashUploadedFiles.SyncRoot )
			{
				// Dispose removes each temporary file, but the entries stay in the table.
				foreach( UploadFile file in m_hashUploadedFiles.Values )
					file.Dispose();
			}
		}
	}//end of the UploadContext

	/// <summary>
	/// Typed wrapper over CollectionBase; the indexer casts each item back to UploadContext and
	/// offers no setter.
	/// </summary>
	public class UploadContextList : System.Collections.CollectionBase
	{
		public int Add( UploadContext context )
		{
			return List.Add( context );
		}
		public int IndexOf( UploadContext context )
		{
			return List.IndexOf( context );
		}
		public void Insert( int nIdx, UploadContext context )
		{
			List.Insert( nIdx, context );
		}
		public void Remove( UploadContext context )
		{
			List.Remove( context );
		}
		public bool Contains( UploadContext context )
		{
			return List.Contains( context );
		}
		public UploadContext this[int nIdx]
		{
			get { return (UploadContext)List[nIdx]; }
		}
	}
}
