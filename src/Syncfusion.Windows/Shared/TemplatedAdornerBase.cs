using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// An adorner that shows one templated control over its element; a subclass sets the template
	/// of <see cref="InnerControl"/> and arranges it.
	/// </summary>
	public class TemplatedAdornerBase : Adorner
	{
		private readonly Control mInnerControl = new Control();

		public TemplatedAdornerBase(UIElement adornedElement)
			: base(adornedElement)
		{
			AddVisualChild(mInnerControl);
		}

		/// <summary>
		/// Gets the control the adorner shows.
		/// </summary>
		protected Control InnerControl
		{
			get { return mInnerControl; }
		}

		protected override int VisualChildrenCount
		{
			get { return 1; }
		}

		protected override Visual GetVisualChild(int index)
		{
			return mInnerControl;
		}

		protected override Size MeasureOverride(Size constraint)
		{
			mInnerControl.Measure(constraint);
			return mInnerControl.DesiredSize;
		}
	}
}
