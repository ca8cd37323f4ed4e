// Stand-in for the currency text box of the tools controls (not in these parts): it carries only the
// events that the MVVM command behaviours hook. Nothing raises them, since the control itself is not
// rebuilt.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Syncfusion.Windows.Tools.Controls
{
	/// <summary>
	/// The currency text box.
	/// </summary>
	public class CurrencyTextBox : TextBox
	{
		/// <summary>
		/// Occurs when CurrencyDecimalDigits changes.
		/// </summary>
		public event PropertyChangedCallback CurrencyDecimalDigitsChanged;

		/// <summary>
		/// Occurs when CurrencyDecimalSeparator changes.
		/// </summary>
		public event PropertyChangedCallback CurrencyDecimalSeparatorChanged;

		/// <summary>
		/// Occurs when CurrencySymbolPosition changes.
		/// </summary>
		public event PropertyChangedCallback CurrencySymbolPositionChanged;

		/// <summary>
		/// Occurs when MaxValue changes.
		/// </summary>
		public event PropertyChangedCallback MaxValueChanged;

		/// <summary>
		/// Occurs when MinValue changes.
		/// </summary>
		public event PropertyChangedCallback MinValueChanged;

		/// <summary>
		/// Occurs when Value changes.
		/// </summary>
		public event PropertyChangedCallback ValueChanged;
	}
}
