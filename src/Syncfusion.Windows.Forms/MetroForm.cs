using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// A form with the flat Metro frame: the Office 2007 frame drawing (<see cref="Office2007Form"/>)
	/// with square corners.
	/// </summary>
	public class MetroForm : Office2007Form
	{
		private Color captionBarColor = Color.Empty;
		private Color captionButtonColor = Color.Empty;
		private Color captionButtonHoverColor = Color.Empty;
		private Color borderColor = Color.Empty;

		public MetroForm()
		{
			AllowRoundedCorners = false;
		}

		/// <summary>
		/// Gets or sets the colour of the caption bar.
		/// </summary>
		public Color CaptionBarColor
		{
			get { return captionBarColor; }
			set { captionBarColor = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets the colour of the caption buttons.
		/// </summary>
		public Color CaptionButtonColor
		{
			get { return captionButtonColor; }
			set { captionButtonColor = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets the colour of a caption button under the mouse.
		/// </summary>
		public Color CaptionButtonHoverColor
		{
			get { return captionButtonHoverColor; }
			set { captionButtonHoverColor = value; Invalidate(); }
		}

		/// <summary>
		/// Gets or sets the colour of the form's border.
		/// </summary>
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new MetroFormAccessibility( this );
		}
	}

	/// <summary>
	/// A form with the Office 2010 frame.
	/// </summary>
	public class Office2010Form : Office2007Form
	{
		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new Office2010FormAccessibility( this );
		}
	}
}
