// Stand-in for the task bar of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. Nothing raises them, since the control itself is not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The task bar.
	/// </summary>
	public class TaskBar : ItemsControl
	{
		/// <summary>
		/// Occurs when GroupOrientation changes.
		/// </summary>
		public event PropertyChangedCallback GroupOrientationChanged;
	}
}
