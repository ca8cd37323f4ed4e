namespace Syncfusion.Windows.Forms
{
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Provides data for the MouseMove CaptionLabel event.
	/// </summary>	
	public class LabelMouseMoveEventArgs : MouseEventArgs
	{
		/// <summary>
		/// The label every setter writes through to. If it is null, any set throws a
		/// NullReferenceException and the getters still work.
		/// </summary>
		CaptionLabel owner;
		Color		 foreColor;		
		Size		 size;
		Color		 backColor;
		Font		 font;
		string		 text;
		Point		 location;
		/// <summary>
		/// Initializes a new instance of the Syncfusion.Windows.Forms.LabelMouseMoveEventArgs class.
		/// </summary>		
		public LabelMouseMoveEventArgs(CaptionLabel label, 
									   Color lBackColor, 
									   Font  lFont, 
									   string lText, 
									   Point lLocation, 
									   Size  lSize, 
									   Color lForeColoe,
									   MouseButtons button, int clicks, int x, int y, int delta) : 
			base (button, clicks, x, y, delta)
		{ 
			// These fields are copies of the label's state when the event is raised. Text and Font
			// are references, so replacing them on the owner elsewhere is not seen by the getters.
			backColor = lBackColor;
			font	  = lFont;
			text	  = lText;
			location  = lLocation; 
			size      = lSize;
			foreColor = lForeColoe;
			owner	  = label;
		}

		/// <summary>
		/// Gets / Sets a foreground color for the CaptionLabel.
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
				// The font reference is shared with the owner and is not copied. Disposing it
				// after assigning it here affects the label too.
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
				// A null text is stored and forwarded as given, so any handling of it is left to
				// the owner's Text setter.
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
				// The field is updated first and the owner second. An exception from the owner
				// leaves the getter reporting the new location.
				location = value;
				owner.Location = value;
			}
		}
	}
}
