// Stand-in for the colour picker palette of the tools controls (not in these parts): it carries only
// the events that the MVVM command behaviours hook. Nothing raises them, since the control itself is
// not rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The colour picker palette.
	/// </summary>
	public class ColorPickerPalette : Control
	{
		/// <summary>
		/// Occurs when the drop-down of the palette has opened.
		/// </summary>
		public event RoutedEventHandler DropDownOpened;

		/// <summary>
		/// Occurs when PopupHeight changes.
		/// </summary>
		public event PropertyChangedCallback PopupHeightChanged;
	}
}
