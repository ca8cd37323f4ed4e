namespace Syncfusion.Windows.Forms
{
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Provides data for the CaptionImage.ImageMouseUp event.
	/// </summary>
	public class ImageMouseUpEventArgs : MouseEventArgs
	{
		/// <summary>
		/// The owner is where every setter forwards its value. A null owner makes the setters throw
		/// while the getters keep working.
		/// </summary>
		CaptionImage		owner;
		System.Drawing.Image image;
		Color				foreColor;
		Size				size;
		Color				backColor;
		Point				location;
		/// <summary>
		/// Initializes a new instance of the Syncfusion.Windows.Forms.ImageMouseUpEventArgs class.
		/// </summary>
		public ImageMouseUpEventArgs(CaptionImage cImage, System.Drawing.Image iImage, 
								Color ibackColor, Point iLocation, Size iSize, Color iForeColor,
								MouseButtons button, int clicks, int x, int y, int delta) : 
			base (button, clicks, x, y, delta)
		{ 
			// The values are captured once when the event is raised. The getters return this
			// snapshot, not the owner's current state.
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
				// The local copy is written first and the owner second. If the owner rejects the
				// value, the getter still reports it.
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
				// Writes go straight to the element, so a handler can change its look on release.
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
