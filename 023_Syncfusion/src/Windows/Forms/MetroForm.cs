using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// A form with the flat Metro frame: the Office 2007 frame drawing (<see cref="Office2007Form"/>)
	/// with square corners.
	/// </summary>
	public class MetroForm : Office2007Form
	{
		public MetroForm()
		{
			AllowRoundedCorners = false;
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
