using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Syncfusion.Windows.Shared
{
	/// <summary>
	/// A text box whose text follows a mask: each '0' of <see cref="Mask"/> is a digit shown as '_'
	/// until typed, every other character is shown as it is. A typed digit fills the place at
	/// <see cref="MaskIndex"/>, and the caret moves on to the next digit place.
	/// </summary>
	public class MaskedTextBox : TextBox
	{
		private const char DigitPlace = '0';
		private const char PromptChar = '_';

		/// <summary>
		/// Gets or sets the mask; setting it shows the mask with its digit places empty.
		/// </summary>
		public string Mask
		{
			get { return (string)GetValue(MaskProperty); }
			set { SetValue(MaskProperty, value); }
		}

		public static readonly DependencyProperty MaskProperty =
			DependencyProperty.Register("Mask", typeof(string), typeof(MaskedTextBox), new FrameworkPropertyMetadata(string.Empty, OnMaskChanged));

		/// <summary>
		/// Gets or sets the place of the mask the next typed digit fills.
		/// </summary>
		public int MaskIndex { get; set; }

		/// <summary>
		/// Puts the caret, and the next typed digit, on the first digit place from the index on.
		/// </summary>
		public void MoveCaret(int index)
		{
			string mask = Mask ?? string.Empty;
			while(index < mask.Length && DigitPlace != mask[index])
				index++;
			MaskIndex = index;
			CaretIndex = index < Text.Length ? index : Text.Length;
		}

		private static void OnMaskChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			MaskedTextBox textBox = (MaskedTextBox)d;
			string mask = (string)e.NewValue ?? string.Empty;
			textBox.Text = mask.Replace(DigitPlace, PromptChar);
			textBox.MoveCaret(0);
		}

		/// <summary>
		/// A digit fills the current place; any other typed text is refused.
		/// </summary>
		protected override void OnPreviewTextInput(TextCompositionEventArgs e)
		{
			e.Handled = true;
			string mask = Mask ?? string.Empty;
			if(1 == e.Text.Length && char.IsDigit(e.Text[0]) && MaskIndex < mask.Length && MaskIndex < Text.Length)
			{
				int index = MaskIndex;
				Text = Text.Remove(index, 1).Insert(index, e.Text);
				MoveCaret(index + 1);
			}
		}

		/// <summary>
		/// Backspace empties the digit place before the caret and moves back onto it.
		/// </summary>
		protected override void OnPreviewKeyDown(KeyEventArgs e)
		{
			if(Key.Back == e.Key)
			{
				e.Handled = true;
				string mask = Mask ?? string.Empty;
				int index = (CaretIndex < mask.Length ? CaretIndex : mask.Length) - 1;
				while(0 <= index && DigitPlace != mask[index])
					index--;
				if(0 <= index && index < Text.Length)
				{
					Text = Text.Remove(index, 1).Insert(index, PromptChar.ToString());
					MaskIndex = index;
					CaretIndex = index;
				}
				return;
			}
			base.OnPreviewKeyDown(e);
		}
	}
}
