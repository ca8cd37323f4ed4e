namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Event args for TitleChanging and TextChanging event.
	/// </summary>
	/// <Exclude/>
	public delegate void TitleTextEventHandler(object source,TitleTextEventArgs args);

	/// <summary>
	/// Event args for TitleClick,Activate and Deactivate event.
	/// </summary>
	/// <Exclude/>
	public delegate void TitleTxtEventHandler(object source,string name);

	/// <summary>
	/// Event data for title and text changes. It does not derive from EventArgs, so it cannot be
	/// used with EventHandler&lt;T&gt;.
	/// </summary>
	public class TitleTextEventArgs
	{
		/// <summary>
		/// Gets or sets a value indicating whether invoking from icon click.
		/// </summary>
		/// <value>
		/// Set to true when invoking from the icon click and clicking on Captionbar; and set to false when invoking from Resized event.
		/// </value>
		public bool IsInvokingFromIconClick = true;

		private char keyChar;

		/// <summary>
		/// Retrieves or sets the KeyChar.
		/// </summary>
		public char KeyChar
		{
			get
			{
				return keyChar;
			}
			set
			{
				keyChar = value;
			}
		}

		private System.Drawing.Point location;

		/// <summary>
		/// Retrieves or sets the location.
		/// </summary>
		public System.Drawing.Point Location
		{
			get
			{
				return location;
			}
			set
			{
				location = value;
			}
		}

		/// <summary>
		/// Defaults to Size.Empty until set.
		/// </summary>
		System.Drawing.Size formSize = System.Drawing.Size.Empty;

		/// <summary>
		/// Retrieves or sets the size of the form.
		/// </summary>
		public System.Drawing.Size FormSize
		{
			get
			{
				return this.formSize;
			}
			set
			{
				this.formSize = value;
			}
		}

		private System.Windows.Forms.Control control;
		/// <summary>
		/// Retrieves or sets the control.
		/// </summary>
		public System.Windows.Forms.Control Control
		{
			get
			{
				return control;
			}
			set
			{
				control = value;
			}
		}

		/// <summary>
		/// Defaults to an empty string; the constructor can set it to null.
		/// </summary>
		string name =string.Empty;

		/// <summary>
		/// Retrieves the control name.
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name=value;
			}
		}

		/// <summary>
		/// Initializes a new instance of the TitleTextEventArgs class.
		/// </summary>
		/// <param name="pName">Name for this event.</param>
		/// <param name="pControl">Control which should raise this event.</param>
		/// <param name="pt">Location</param>
		/// <param name="pSize">Size of the form.</param>
		/// <param name="pKeyChar">Key to be pressed with.</param>
		/// <param name="isFromClick">Whether invoking from IconClick (or) from Resize event</param>
		public TitleTextEventArgs(string pName,System.Windows.Forms.Control pControl,System.Drawing.Point pt,System.Drawing.Size pSize,char pKeyChar,bool isFromClick)
		{
			this.name=pName;
			this.control=pControl;
			this.location=pt;
			this.formSize = pSize;
			this.keyChar = pKeyChar;
			this.IsInvokingFromIconClick = isFromClick;
		}
	}
}
