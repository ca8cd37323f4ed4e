/*
 * Gives page code access to the files of the current upload through one lazily created shared
 * instance. Files are looked up in UploadContext.Current by control ID, falling back to the
 * context's ControlID when the ID is empty. The parameterless MoveToUploadFolder reads the folder
 * and filters stored on the context, checks them with GetIsAllowFileUploading, and only then moves
 * the file. A rejection is recorded as a flag on the context, so later checks fail without
 * inspecting the file again.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared;
using System.IO;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	internal class UploadEnabler
	{
		/// <summary>
		/// Created on first access to Current and then shared by every caller.
		/// </summary>
		private static UploadEnabler m_ueUploadEnabler = null;

		public static UploadEnabler Current
		{
			get
			{
				if ( m_ueUploadEnabler == null )
					m_ueUploadEnabler = new UploadEnabler();
				return m_ueUploadEnabler;
			}
		}

		public UploadFile GetFile( string sUploadID )
		{
			// An empty ID falls back to the control whose file was created most recently in the
			// current context.
			if ( Utilities.IsStringEmpty( sUploadID ) && UploadContext.Current != null ) 
			{
				sUploadID = UploadContext.Current.ControlID;
			}
			UploadFile file = null;
			// At design time no lookup happens and null is returned.
			if ( !Utilities.IsDesignTime() )
			{
				if ( UploadContext.Current != null )
				{
					file = UploadContext.Current.GetUploadedFile( sUploadID );
				}
			}
			return file;
		}

		public bool IsUploaded
		{
			get
			{
				// Passing null makes GetFile use the context's ControlID.
				return GetIsUploaded( null );
			}
		}

		public bool GetIsUploaded( string sUploadID )
		{
			UploadFile file = GetFile( sUploadID );
			return file != null && file.IsUploaded;
		}

		public string GetFileName( string sUploadID )
		{
			string sFileName = "";
			// Stays empty when the file is missing or not uploaded.
			if ( GetIsUploaded( sUploadID ) )
			{
				UploadFile file = GetFile( sUploadID );
				sFileName = file.FileName;
			}
			return sFileName;
		}

		public bool MoveToUploadFolder( bool bCanOverride )
		{
			// Requires UploadContext.Current to be non-null; the values are those set on the
			// context, for example by UploadFilter.GetFilterInfo.
			string sUploadFolder = UploadContext.Current.CurrentUploadFolder;
			string sExtensionsDeny = UploadContext.Current.CurrentFileExtensionsDeny;
			string sExtensionsAllow = UploadContext.Current.CurrentFileExtensionsAllow;
			long   nSizeFilter = UploadContext.Current.CurrentFileBytesAllowed;

			bool bResult = false;
			if ( GetIsAllowFileUploading( sExtensionsDeny, sExtensionsAllow, 
				nSizeFilter, null ) )
			{
				bResult = MoveToUploadFolder( bCanOverride, sUploadFolder, null );
			}
			return bResult;
		}


		public bool MoveToUploadFolder( bool bCanOverride, string sUploadFolder, string sUploadID )
		{
			bool bResult = false;
			UploadFile file = GetFile( sUploadID );
			// A folder starting with "~" is app-relative and mapped to a physical path, so
			// "~/uploads" resolves under the site root; other values are used as given.
			string sFolder = sUploadFolder.StartsWith( "~", StringComparison.Ordinal )
				? System.Web.Hosting.HostingEnvironment.MapPath( sUploadFolder ) : sUploadFolder;
			string sPath = Path.Combine( sFolder , GetFileName( sUploadID ) );
			// Without override, an existing target makes the method return false and leaves the
			// temp file where it is.
			if( bCanOverride || !File.Exists( sPath ) )
			{
				file.MoveTo( sPath, true );
				bResult = true;
			}
			return bResult;
		}

		public bool GetIsAllowFileUploading( string sExtensionsDeny, string sExtensionsAllow,
			long nSizeFilter, string sUploadID )
		{
			bool bResult = true;
			UploadContext context = UploadContext.Current;
			if ( context != null ) 
			{
				// retrieve file, name, extension, size
				UploadFile file = GetFile( sUploadID );

				// A rejection already recorded on the context wins without examining this file.
				if ( context.RejectedByExtensionFilter || context.RejectedBySizeFilter )
				{
					bResult = false;
				}
				else if ( nSizeFilter != 0 && file.Length > nSizeFilter )
				{
					// A size filter of 0 means no limit; with 10240 bytes allowed, a 20000-byte
					// file sets the size flag.
					context.RejectedBySizeFilter = true;
					bResult = false;
				}
				else if ( IsFileExtensionDenied( sExtensionsDeny, sExtensionsAllow, sUploadID ) )
				{
					// The flag stays on the context, so every later call for this context returns
					// false.
					context.RejectedByExtensionFilter = true;
					bResult = false;
				}
			}
			return bResult;
		}

		/// <summary>
		/// Returns true when an allow list is given and lacks the extension, or when the deny list
		/// contains it. The extension is the lowercased text after the last dot, so "Report.PDF"
		/// gives "pdf", and a name without a dot yields the whole name. Both lists are split
		/// unconditionally and their entries are not trimmed, so "pdf; doc" does not match "doc".
		/// </summary>
		private bool IsFileExtensionDenied( string sExtensionsDeny, string sExtensionsAllow, string sUploadID )
		{
			bool bAllow = false;
			bool bIsDenied = false;

			string sFileName = GetFileName( sUploadID );
			string[] arrExtensionsDeny = sExtensionsDeny.Split( ';' );
			string[] arrExtensionsAllow = sExtensionsAllow.Split( ';' );
			string sExtension = sFileName.Substring( sFileName.LastIndexOf('.') + 1 ).ToLowerInvariant();

			if ( !Utilities.IsStringEmpty( sExtensionsAllow ) )
			{
				foreach( string extension in arrExtensionsAllow )
				{
					if ( extension.ToLowerInvariant() == sExtension )
					{
						bAllow = true;
						break;
					}
				}
			}
			else
				bAllow = true;


			foreach( string extension in arrExtensionsDeny )
			{
				if ( extension.ToLowerInvariant() == sExtension )
				{
					bIsDenied = true;
					break;
				}
			}


			if ( !bAllow )
				bIsDenied = true;
			return bIsDenied;
		}
	}
}
