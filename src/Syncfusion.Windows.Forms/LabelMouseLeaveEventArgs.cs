namespace Syncfusion.Windows.Forms
{
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Provides data for the CaptionLabel.LabelMouseLeave event.
	/// </summary>
	public class LabelMouseLeaveEventArgs : MouseEventArgs
	{
		/// <summary>
		/// The owner receives every value set below, and a null owner causes a
		/// NullReferenceException on any set.
		/// </summary>
		CaptionLabel		owner;
		Color				foreColor;
		Size				size;
		Color				backColor;
		Font				font;
		string				text;
		Point				location;
		/// <summary>
		/// Initializes a new instance of the Syncfusion.Windows.Forms.LabelMouseLeaveEventArgs class.
		/// </summary>
		public LabelMouseLeaveEventArgs(CaptionLabel label, 
										Color lBackColor, 
										Font  lFont, 
										string lText, 
										Point lLocation, 
										Size  lSize, 
										Color lForeColoe,
										MouseButtons button, int clicks, int x, int y, int delta) : 
				base (button, clicks, x, y, delta)
		{ 
			// These fields are a snapshot of the label taken when the leave event is raised. The
			// getters never read back from the owner.
			backColor = lBackColor;
			font	  = lFont;
			text	  = lText;
			location  = lLocation; 
			size      = lSize;
			foreColor = lForeColoe;
			owner	  = label;
		}

		/// <summary>
		/// Gets / Sets a foreground color of the CaptionLabel.
		/// 
		/// </summary>
		public Color ForeColor
		{
			get
			{return foreColor;}
			set
			{
				foreColor = value;
				owner.ForeColor = value;
			}
		}
	
		/// <summary>
		/// Gets / Sets a size of the CaptionLabel.
		/// 
		/// </summary>
		public Size Size
		{
			get
			{return size;}
			set
			{
				size = value;
				owner.Size = value;
			}
		}
	
		/// <summary>
		/// Gets / Sets a background color of the CaptionLabel.
		/// 
		/// </summary>
		public Color BackColor
		{
			get
			{return backColor;}
			set
			{
				backColor = value;
				owner.BackColor = value;
			}
		}

		/// <summary>
		/// Gets / Sets the font of the CaptionLabel.
		/// 
		/// </summary>
		public Font Font
		{
			get
			{return font;}
			set
			{
				// The same Font instance is handed to the owner. Disposing it afterwards also
				// affects the label.
				font = value;
				owner.Font = value;
			}
		}
	

		/// <summary>
		/// Gets / Sets the text of the CaptionLabel.
		/// 
		/// </summary>
		public string Text
		{
			get
			{return text;}
			set
			{
				// The text is forwarded unchanged, null included. Whatever the owner does with it,
				// the getter still returns the value stored here.
				text = value;
				owner.Text = value;
			}
		}

		/// <summary>
		/// Gets / Sets the location of the CaptionLabel.
		/// 
		/// </summary>
		public Point Location
		{
			get{return location;}
			set
			{
				// The local field changes before the owner, so an exception from the owner leaves
				// this object out of step with the label.
				location = value;
				owner.Location = value;
			}
		}
	}
}
