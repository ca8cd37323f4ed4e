namespace Syncfusion.Windows.Forms
{
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Provides data for the CaptionImage.ImageMouseMove event.
	/// </summary>
	public class ImageMouseMoveEventArgs : MouseEventArgs
	{
		/// <summary>
		/// The owner is the target of every write-through below. If it is null, the setters throw
		/// and the getters still work.
		/// </summary>
		CaptionImage		owner;
		System.Drawing.Image image;
		Color				foreColor;
		Size				size;
		Color				backColor;
		Point				location;
		/// <summary>
		/// Initializes a new instance of the Syncfusion.Windows.Forms.ImageMouseMoveEventArgs class.
		/// </summary>
		public ImageMouseMoveEventArgs(CaptionImage cImage, System.Drawing.Image iImage, 
				Color ibackColor, Point iLocation, Size iSize, Color iForeColor,
				MouseButtons button, int clicks, int x, int y, int delta) : 
				base (button, clicks, x, y, delta) 
		{ 
			// These fields are a snapshot of the element taken for this one move event. The
			// getters never read the owner again.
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
				// The field is updated before the owner, so an exception from the owner leaves
				// this object and the element out of step.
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
				// The value is forwarded to the owner, so the change lasts after the handler
				// returns and is not undone by the next move event.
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
