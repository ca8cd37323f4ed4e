using System;
using System.Windows;
using System.Windows.Media;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// Helpers over the visual tree.
	/// </summary>
	public static class VisualUtils
	{
		/// <summary>
		/// Answers the nearest visual ancestor of the element that is of the type, or null.
		/// </summary>
		public static DependencyObject FindAncestor(Visual element, Type type)
		{
			DependencyObject parent = null != element ? VisualTreeHelper.GetParent(element) : null;
			while(null != parent && !type.IsInstanceOfType(parent))
				parent = VisualTreeHelper.GetParent(parent);
			return parent;
		}
	}
}
