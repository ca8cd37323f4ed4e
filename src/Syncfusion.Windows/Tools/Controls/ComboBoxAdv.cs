// Stand-in for the combo box of the tools controls (not in these parts): it carries only the events
// that the MVVM command behaviours hook. DropDownOpened, DropDownClosed and SelectionChanged are WPF's
// own, raised by its ComboBox.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The combo box.
	/// </summary>
	public class ComboBoxAdv : ComboBox
	{
	}
}
