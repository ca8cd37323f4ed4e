using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// A text drawn in a form's caption, at its location and size, in its font and colours; the
	/// caption's mouse events hand it over so that a handler can change it.
	/// </summary>
	public class CaptionLabel
	{
		public CaptionLabel()
		{
			Text = string.Empty;
			ForeColor = SystemColors.ControlText;
			BackColor = Color.Transparent;
			Font = SystemFonts.CaptionFont;
		}

		public string Text { get; set; }

		public Font Font { get; set; }

		public Color ForeColor { get; set; }

		public Color BackColor { get; set; }

		public Point Location { get; set; }

		public Size Size { get; set; }
	}

	/// <summary>
	/// An image drawn in a form's caption, at its location and size, on its back colour; the
	/// caption's mouse events hand it over so that a handler can change it.
	/// </summary>
	public class CaptionImage
	{
		public CaptionImage()
		{
			ForeColor = SystemColors.ControlText;
			BackColor = Color.Transparent;
		}

		public Image Image { get; set; }

		public Color ForeColor { get; set; }

		public Color BackColor { get; set; }

		public Point Location { get; set; }

		public Size Size { get; set; }
	}
}
