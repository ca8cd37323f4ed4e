namespace Syncfusion.Windows.Forms
{
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Provides data for the CaptionImage.ImageMouseDown event.
	/// </summary>
	public class ImageMouseDownEventArgs : MouseEventArgs
	{
		/// <summary>
		/// The owner receives every setter's value, and a null owner causes a
		/// NullReferenceException on any set.
		/// </summary>
		CaptionImage		owner;
		System.Drawing.Image image;
		Color				foreColor;
		Size				size;
		Color				backColor;
		Point				location;
		/// <summary>
		/// Initializes a new instance of the Syncfusion.Windows.Forms.ImageMouseDownEventArgs class.
		/// </summary>
		public ImageMouseDownEventArgs(CaptionImage cImage, System.Drawing.Image iImage, 
										Color ibackColor, Point iLocation, Size iSize, Color iForeColor,
										MouseButtons button, int clicks, int x, int y, int delta) : 
			base (button, clicks, x, y, delta)
		{ 
			// These fields hold a snapshot taken for this press. Later changes made elsewhere to
			// the owner are not reflected in the getters.
			backColor = ibackColor;
			location = iLocation; 
			size = iSize;
			foreColor = iForeColor;
			owner = cImage;
			image = iImage;
		}

		/// <summary>
		/// Gets / Sets a System.Drawing.Image for the CaptionImage.
		/// 
		/// </summary>
		public System.Drawing.Image Image
		{
			get{return image;}
			set
			{
				// The field changes before the owner does. An exception from the owner's setter
				// leaves the two holding different values.
				image = value;
				owner.Image = value;
			}
		}
		
		/// <summary>
		/// Gets / Sets a foreground color of the CaptionImage.
		/// 
		/// </summary>
		public Color ForeColor
		{
			get
			{return foreColor;}
			set
			{
				foreColor = value;
				// Setting a value restyles the element itself, so a handler can show the pressed
				// state on it.
				owner.ForeColor = value;
			}
		}
	
		/// <summary>
		/// Gets / Sets a size of the CaptionImage.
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
		/// Gets / Sets a background color of the CaptionImage.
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
		/// Gets / Sets a location of the CaptionImage.
		/// 
		/// </summary>
		public Point Location
		{
			get{return location;}
			set
			{
				location = value;
				owner.Location = value;
			}
		}
	}
}
