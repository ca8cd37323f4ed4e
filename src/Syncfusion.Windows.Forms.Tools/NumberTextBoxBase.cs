using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// What the number boxes (<see cref="DoubleTextBox"/>, <see cref="IntegerTextBox"/>,
	/// <see cref="PercentTextBox"/>) share: only digits, one decimal separator, a leading minus
	/// and group separators can be typed; on validation the text is parsed in the current culture,
	/// brought within the limits and shown formatted, and text that is no number gives the last
	/// value back; the text takes the colour of the value's sign.
	/// </summary>
	public abstract class NumberTextBoxBase : TextBoxExt
	{
		private Color negativeColor = Color.Red;
		private Color zeroColor = SystemColors.WindowText;
		private Color positiveColor = SystemColors.WindowText;
		private Color readOnlyBackColor = SystemColors.Control;

		protected NumberTextBoxBase()
		{
			TextAlign = HorizontalAlignment.Right;
		}

		/// <summary>
		/// Gets the number format of the current culture.
		/// </summary>
		protected static NumberFormatInfo Format
		{
			get { return CultureInfo.CurrentCulture.NumberFormat; }
		}

		/// <summary>
		/// Gets whether the value may have decimals.
		/// </summary>
		protected abstract bool AllowsDecimals { get; }

		/// <summary>
		/// Gets whether the limits let the value be negative.
		/// </summary>
		protected abstract bool AllowsNegative { get; }

		/// <summary>
		/// Gets a symbol that may be typed beside the number (the percent sign), or null.
		/// </summary>
		protected virtual string Symbol
		{
			get { return null; }
		}

		/// <summary>
		/// Gets the sign of the value: -1, 0 or 1.
		/// </summary>
		protected abstract int ValueSign { get; }

		/// <summary>
		/// Takes the number in the text (within the limits) as the value; false when the text is no
		/// number.
		/// </summary>
		protected abstract bool TakeText( string text );

		/// <summary>
		/// Gets the value formatted for display.
		/// </summary>
		protected abstract string FormatValue();

		/// <summary>
		/// Gets or sets the colour of the text while the value is negative.
		/// </summary>
		public Color NegativeColor
		{
			get { return negativeColor; }
			set
			{
				negativeColor = value;
				ApplySignColor();
			}
		}

		/// <summary>
		/// Gets or sets the colour of the text while the value is zero.
		/// </summary>
		public Color ZeroColor
		{
			get { return zeroColor; }
			set
			{
				zeroColor = value;
				ApplySignColor();
			}
		}

		/// <summary>
		/// Gets or sets the colour of the text while the value is positive.
		/// </summary>
		public Color PositiveColor
		{
			get { return positiveColor; }
			set
			{
				positiveColor = value;
				ApplySignColor();
			}
		}

		/// <summary>
		/// Gets or sets the back colour while the box is read-only.
		/// </summary>
		public Color ReadOnlyBackColor
		{
			get { return readOnlyBackColor; }
			set
			{
				readOnlyBackColor = value;
				if ( ReadOnly )
				{
					BackColor = value;
				}
			}
		}

		/// <summary>
		/// Shows the value formatted and in the colour of its sign.
		/// </summary>
		protected void ShowValue()
		{
			Text = FormatValue();
			ApplySignColor();
		}

		private void ApplySignColor()
		{
			int sign = ValueSign;
			ForeColor = sign < 0 ? negativeColor : sign == 0 ? zeroColor : positiveColor;
		}

		protected override void ApplyColors()
		{
			base.ApplyColors();
			if ( IsVisualStyleEnabled )
			{
				positiveColor = Enabled ? ThemeStyle.ForeColor : ThemeStyle.DisabledForeColor;
			}
			if ( ReadOnly )
			{
				BackColor = readOnlyBackColor;
			}
			ApplySignColor();
		}

		protected override void OnReadOnlyChanged( EventArgs e )
		{
			base.OnReadOnlyChanged( e );
			ApplyColors();
		}

		/// <summary>
		/// Lets through control keys, digits, a decimal separator where decimals are allowed and
		/// none is there yet, a minus at the start where negative values are allowed, group separators and
		/// the box's symbol.
		/// </summary>
		protected override void OnKeyPress( KeyPressEventArgs e )
		{
			base.OnKeyPress( e );
			if ( e.Handled || char.IsControl( e.KeyChar ) || char.IsDigit( e.KeyChar ) )
			{
				return;
			}
			string key = e.KeyChar.ToString();
			string rest = Text.Remove( SelectionStart, SelectionLength );
			if ( key == Format.NumberDecimalSeparator )
			{
				e.Handled = !AllowsDecimals || rest.Contains( key );
			}
			else if ( key == Format.NegativeSign )
			{
				e.Handled = !AllowsNegative || SelectionStart != 0 || rest.Contains( key );
			}
			else
			{
				e.Handled = key != Format.NumberGroupSeparator && key != Symbol;
			}
		}

		/// <summary>
		/// Takes the typed number, or gives the last value back, and shows it formatted.
		/// </summary>
		protected override void OnValidating( CancelEventArgs e )
		{
			base.OnValidating( e );
			if ( !e.Cancel )
			{
				TakeText( Text );
				ShowValue();
			}
		}
	}
}
