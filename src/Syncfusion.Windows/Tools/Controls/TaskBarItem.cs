// Stand-in for the task bar item of the tools controls (not in these parts): it carries only the
// events that the MVVM command behaviours hook. Nothing raises them, since the control itself is not
// rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The task bar item.
	/// </summary>
	public class TaskBarItem : HeaderedItemsControl
	{
		/// <summary>
		/// Occurs when ArrowStyle changes.
		/// </summary>
		public event PropertyChangedCallback ArrowStyleChanged;

		/// <summary>
		/// Occurs when HeaderHeight changes.
		/// </summary>
		public event PropertyChangedCallback HeaderHeightChanged;

		/// <summary>
		/// Occurs when IsExpanded changes.
		/// </summary>
		public event PropertyChangedCallback IsExpandedChanged;
	}
}
