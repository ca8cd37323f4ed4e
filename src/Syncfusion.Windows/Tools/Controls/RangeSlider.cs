// Stand-in for the range slider of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. Nothing raises them, since the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The range slider.
	/// </summary>
	public class RangeSlider : Control
	{
		/// <summary>
		/// Occurs when Range changes.
		/// </summary>
		public event PropertyChangedCallback RangeChanged;

		/// <summary>
		/// Occurs when Value changes.
		/// </summary>
		public event PropertyChangedCallback ValueChanged;
	}
}
