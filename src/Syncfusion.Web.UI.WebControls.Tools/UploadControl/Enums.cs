using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.UploadControl{	
	/// <summary>
    /// These members are specifies the filtering criteria for the Upload control
	/// </summary>	
	
	public enum FilterType		
    {

		/// <summary>
        /// No filtering activity
		/// </summary>
		 None,

       /// <summary>
       /// Specifies the maximum file size for Uploading 
       /// </summary>
		 Size, 
		 /// <summary>
         /// Specifies the Filtering criteria based on file extensions 
         /// </summary>
		 Extension,    
      
    }


	/// <summary>
	/// Unknown is member 0, so an unset UploadStatus field reads as Unknown.
	/// </summary>
	public enum UploadStatus		
	{		
		Unknown,
			
		Rejected,
			
		Failed,
			
		Cancelled,
			
		Completed,
			
		/// <summary>
		/// Unlike the other members this marks an upload still in progress, not a final outcome.
		/// </summary>
		ReceivingDataNormal,

		ReceivingData
	}

     internal enum UploadProgressMode
    {
		 Inline,
		 DialogWindow,
		 BrowserWindow
	} 
    
    /// <summary>
    /// Progress details for the current upload; CountFiles and CurrentFileName describe the upload
    /// while it runs.
    /// </summary>
    internal interface IUploadAdditionalInfo
    {
        int CountFiles {get;}
        string CurrentFileName{get;}       
        /// <summary>
        /// Returns a non-generic Hashtable, so callers must cast its keys and values.
        /// </summary>
        Hashtable GetUploadedFiles();
    }
}
