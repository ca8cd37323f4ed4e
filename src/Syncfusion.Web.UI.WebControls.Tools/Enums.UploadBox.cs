using System;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region UploadBox
		#region UploadBox Enumerations

        /// <summary>
        /// Defines a value specifying whether the progress would be internal
        /// (over the progress bar itself) or external.
        /// </summary>
        public enum DisplayProgressText
        {
            /// <summary>
            /// Indicates that the progress text will be displayed 
            /// within the progress bar control itself.
            /// Default value for this enumeration.
            /// </summary>
            InsideProgressBar,

            /// <summary>
            /// Indicates that the progress text will be displayed by using 
            /// another user control.
            /// </summary>
            ExternalControl,
            /// <summary>
            /// Indicates that the progress text will be displayed by using both
            /// internal and external progress bars
            /// </summary>
            Both
        }

        /// <summary>
        /// Define the text visibility of the progress.
        /// </summary>
        public enum TextVisible
        {
            /// <summary>
            /// Indicates that the progress text of the progress will be displayed.
            /// Default value for this enumeration.
            /// </summary>
            True,
            /// <summary>
            /// Indicates that the progress text of the progress will not be displayed.
            /// </summary>
            False
        }
        /// <summary>
        /// Define the progress style.
        /// </summary>
        public enum ProgressStyle
        {
            /// <summary>
            /// Indicates that progress bar will be indeterminent.
            /// Default value for this enumeration.
            /// </summary>
            RegularMode,
            /// <summary>
            /// Indicates that progress bar will be determinent.
            /// </summary>
            WaitingMode,
        }
        
        /// <summary>
        /// Defines a value specifying the text style for the progress.
        /// </summary>
        public enum TextStyle
        {
            /// <summary>
            /// Indicates that the progress text would be displayed 
            /// in values like Loading. (2/7) files Uploaded
            /// Default value for this enumeration.
            /// </summary> 
            [System.ComponentModel.Description("Show the text in value format")]
            Value,            
            ///<summary>
            ///Indicates the Progress shows the updated text in percentage format
            ///</summary>
            [System.ComponentModel.Description("Show the text in percentage format")]
            Percentage,
            /// <summary>
            /// Indicates that the progress text would be displayed with
            /// no text i.e. Empty string
            /// </summary> 
            [System.ComponentModel.Description("Display the Plain text")]
            None
        }

        #endregion
	#endregion UploadBox
}
