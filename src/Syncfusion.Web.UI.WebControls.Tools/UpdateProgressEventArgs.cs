namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Specifies a Update Progress Event
	/// </summary>
	public class UpdateProgressEventArgs 
	{
        #region Class Constructor
        /// <summary>
        /// Holds the text passed in from user code; starts empty so the getter returns an empty
        /// string, not null, until it is set.
        /// </summary>
        private string Update_Text = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdateProgressEventArgs"/> class.
        /// </summary>
        /// <param name="paramUpdateText">The string from user code.</param>
        public UpdateProgressEventArgs(string paramUpdateText)
		{
                // Stores the argument as given, so a null passed in here is returned as null by
                // UpdateText.
                UpdateText = paramUpdateText;
		}
        #endregion

        #region Property that returns the Progress Update Text
        /// <summary>
		/// Gets or Sets the Update Text
		/// </summary>
		public string UpdateText
		{
			get 
			{
				return Update_Text;
			}
			set 
			{
				Update_Text = value;
			}
		}
        #endregion
    }
}
