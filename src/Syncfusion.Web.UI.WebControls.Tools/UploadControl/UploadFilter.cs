/*
 * Parses filter settings that arrive encoded in posted field names and checks the file being
 * received against them. GetFilterInfo finds a known suffix in a field name and stores the text
 * after it on the UploadContext. IsCurrentFileDenied then tests the context's current file name
 * and byte count, reporting through ftFilter which filter rejected the file.
 */
using System;
using System.Security;
using System.Web;

using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl
{
	/// <summary>
	/// Extracts the upload filter information and checks the current file against it.
	/// </summary>
	public class UploadFilter
	{
		/// <summary>
		/// Extension lists may be separated by semicolons or commas.
		/// </summary>
		private static readonly char[] c_achExtensionListSeparators = new char[] {';',','};

		internal const string IDSuffix_ExtentionDenyFilter = "extdeny_filter";
		internal const string IDSuffix_ExtentionAllowFilter = "extallow_filter";
		internal const string IDSuffix_SizeFilter = "size_filter";
		internal const string IDSuffix_UploadFolder = "uploadfolder";
		
		/// <summary>
		/// Extracts posted filter information from a posted field name
		/// </summary>
		/// <param name="sName">posted field name</param>
		/// <param name="httpContext">current upload context</param>
		public static void GetFilterInfo( string sName, ref UploadContext httpContext )
		{
			// Suffixes are tested in this order and the first match wins; the text after the
			// suffix is the value, so "ctl1extdeny_filterexe;bat" gives "exe;bat".
			int iSuffixPos = sName.IndexOf( IDSuffix_ExtentionDenyFilter );
			if ( iSuffixPos != -1 )
			{
				httpContext.CurrentFileExtensionsDeny = sName.Substring( iSuffixPos + IDSuffix_ExtentionDenyFilter.Length );
				// Clearing the file name also resets CurrentFileBytesRead, so a new deny filter
				// starts a fresh file.
				httpContext.CurrentFileName = string.Empty;
				return;
			}

			iSuffixPos = sName.IndexOf( IDSuffix_ExtentionAllowFilter );
			if ( iSuffixPos != -1 )
			{
				httpContext.CurrentFileExtensionsAllow = sName.Substring( iSuffixPos + IDSuffix_ExtentionAllowFilter.Length );
				return;
			}

			iSuffixPos = sName.IndexOf( IDSuffix_SizeFilter );
			if ( iSuffixPos != -1 )
			{
				string sSize = sName.Substring( iSuffixPos + IDSuffix_SizeFilter.Length );
				// The value is in kilobytes: "100" gives 100 * 1024 = 102400 bytes, and an empty
				// value gives 0, meaning no limit; non-numeric text makes Int64.Parse throw.
				httpContext.CurrentFileBytesAllowed = Utilities.IsStringEmpty( sSize ) ? 0 : Int64.Parse(sSize) * 1024;
				return;
			}

			iSuffixPos = sName.IndexOf( IDSuffix_UploadFolder );
			if ( iSuffixPos != -1 )
			{
				// The folder is URL-decoded, so "%7E%2Fuploads" becomes "~/uploads".
				httpContext.CurrentUploadFolder = HttpUtility.UrlDecode(sName.Substring( iSuffixPos + IDSuffix_UploadFolder.Length ));
				return;
			}
		}

		/// <summary>
		/// Checks if the file being uploaded is denied.
		/// </summary>
		/// <param name="httpContext">current upload context</param>
		/// <param name="ftFilter">filter type</param>
		/// <returns>true if the file is denied</returns>
		public static bool IsCurrentFileDenied( UploadContext httpContext, ref FilterType ftFilter )
		{
			// filter file names
			string sCurrentFileName = httpContext.CurrentFileName.ToLowerInvariant();

			// Extensions filter
			string sExtDenyFilter = httpContext.CurrentFileExtensionsDeny;
			if ( !Utilities.IsStringEmpty( sExtDenyFilter ) )
			{
				sExtDenyFilter = sExtDenyFilter.ToLowerInvariant();
				string[] ach = SplitExtensionListString( sExtDenyFilter );
				foreach ( string sExt in ach )
				{
					// Matching is on the end of the name, so "archive.tar.gz" is caught by "gz" as
					// well as by "tar.gz"; empty entries from doubled separators are skipped.
					if ( !Utilities.IsStringEmpty( sExt ) && sCurrentFileName.EndsWith( "." + sExt ) )
					{
						ftFilter = FilterType.Extension;
						return true;
					}
				}
			}

			string sExtAllowFilter = httpContext.CurrentFileExtensionsAllow;
			if ( !Utilities.IsStringEmpty( sExtAllowFilter ) )
			{
				sExtAllowFilter = sExtAllowFilter.ToLowerInvariant();
				string[] ach = SplitExtensionListString( sExtAllowFilter );
				foreach ( string sExt in ach )
				{
					if ( !Utilities.IsStringEmpty( sExt ) && sCurrentFileName.EndsWith( "." + sExt ) )
					{
						return false;
					}
				}

				// With an allow list and no match, a named file is denied, while a file without a
				// name goes on to the size check.
				if ( !Utilities.IsStringEmpty( sCurrentFileName ) )
				{
					ftFilter = FilterType.Extension;
					return true;
				}
			}

			// Size filter
			if ( httpContext.CurrentFileBytesAllowed != 0 && httpContext.CurrentFileBytesRead > httpContext.CurrentFileBytesAllowed )
			{
				// A limit of 0 means unlimited; otherwise the file is denied once bytes read
				// exceed it, as 102401 exceeds 102400.
				ftFilter = FilterType.Size;
				return true;
			}


			// a file without a name or without filters is not denied
			if ( Utilities.IsStringEmpty( httpContext.CurrentFileName ) ||
				 Utilities.IsStringEmpty( httpContext.CurrentFileExtensionsAllow ) ||
				 Utilities.IsStringEmpty( httpContext.CurrentFileExtensionsDeny ) )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Protected so derived filters can reuse the same splitting.
		/// </summary>
		protected static string[] SplitExtensionListString( string sList )
		{
			return Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.SplitString( sList, c_achExtensionListSeparators );
		}
	}
}
