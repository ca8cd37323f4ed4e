namespace Syncfusion.Windows.Forms
{
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Provides data for the CaptionImage.ImageMouseEnter event.
	/// </summary>
	public class ImageMouseEnterEventArgs : MouseEventArgs
	{
		/// <summary>
		/// The owner receives every setter's value, and a null owner makes the setters throw while
		/// the getters still return the snapshot.
		/// </summary>
		CaptionImage		owner;
		System.Drawing.Image image;
		Color				foreColor;
		Size				size;
		Color				backColor;
		Point				location;
		/// <summary>
		/// Initializes a new instance of the Syncfusion.Windows.Forms.ImageMouseEnterEventArgs class.
		/// </summary>
		public ImageMouseEnterEventArgs(CaptionImage cImage, System.Drawing.Image iImage, 
						Color ibackColor, Point iLocation, Size iSize, Color iForeColor,
						MouseButtons button, int clicks, int x, int y, int delta) : 
			base (button, clicks, x, y, delta)
		{ 
			// The captured values are copies of the element's state when the event is raised.
			// Later changes made directly on the owner do not show in the getters.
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
				// The local field is set first and the owner second. A throwing owner setter
				// therefore leaves this object reporting a value the element never took.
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
				// Setting a value here restyles the element itself, which is how a handler can
				// highlight it on enter.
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
