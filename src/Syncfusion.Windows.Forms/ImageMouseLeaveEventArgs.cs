namespace Syncfusion.Windows.Forms
{
	using System.Windows.Forms;
	using System.Drawing;

	/// <summary>
	/// Provides data for the CaptionImage.ImageMouseLeave event.
	/// </summary>
	public class ImageMouseLeaveEventArgs : MouseEventArgs
	{		
		/// <summary>
		/// The owner is the element these arguments write back to. Every setter below forwards to
		/// it, so a null owner makes any setter throw a NullReferenceException while the getters
		/// still work.
		/// </summary>
		CaptionImage		owner;
		System.Drawing.Image image;
		Color				foreColor;
		Size				size;
		Color				backColor;
		Point				location;
		/// <summary>
		/// Initializes a new instance of the Syncfusion.Windows.Forms.ImageMouseLeaveEventArgs class.
		/// </summary>
		public ImageMouseLeaveEventArgs(CaptionImage cImage, System.Drawing.Image iImage, 
				Color ibackColor, Point iLocation, Size iSize, Color iForeColor,
				MouseButtons button, int clicks, int x, int y, int delta) : 
			base (button, clicks, x, y, delta)
		{ 
			// These fields are a snapshot taken when the event is raised. Changes made to the
			// owner by other code afterwards are not seen by the getters, and only this object's
			// setters keep the snapshot and the owner in step.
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
				// The field is stored before the owner is updated. If the owner's setter throws,
				// the getter has already changed, so the two can differ.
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
				// Each setter writes through to the owner, so a handler can restyle the element
				// while the leave event is handled.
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
