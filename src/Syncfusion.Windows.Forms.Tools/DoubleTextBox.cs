using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A box for a number with decimals between <see cref="MinValue"/> and <see cref="MaxValue"/>,
	/// shown with <see cref="NumberDecimalDigits"/> decimals.
	/// </summary>
	public class DoubleTextBox : NumberTextBoxBase
	{
		private double doubleValue;
		private double minValue = double.MinValue;
		private double maxValue = double.MaxValue;
		private int numberDecimalDigits = 2;

		public DoubleTextBox()
		{
			ShowValue();
		}

		/// <summary>
		/// Gets or sets the value; it is kept within the limits.
		/// </summary>
		[DefaultValue( 0.0 )]
		public double DoubleValue
		{
			get { return doubleValue; }
			set
			{
				doubleValue = Math.Max( minValue, Math.Min( maxValue, value ) );
				ShowValue();
			}
		}

		/// <summary>
		/// Gets or sets the smallest value.
		/// </summary>
		public double MinValue
		{
			get { return minValue; }
			set
			{
				minValue = value;
				DoubleValue = doubleValue;
			}
		}

		/// <summary>
		/// Gets or sets the largest value.
		/// </summary>
		public double MaxValue
		{
			get { return maxValue; }
			set
			{
				maxValue = value;
				DoubleValue = doubleValue;
			}
		}

		/// <summary>
		/// Gets or sets how many decimals are shown.
		/// </summary>
		[DefaultValue( 2 )]
		public int NumberDecimalDigits
		{
			get { return numberDecimalDigits; }
			set
			{
				numberDecimalDigits = Math.Max( 0, Math.Min( 15, value ) );
				ShowValue();
			}
		}

		protected override bool AllowsDecimals
		{
			get { return true; }
		}

		protected override bool AllowsNegative
		{
			get { return minValue < 0; }
		}

		protected override int ValueSign
		{
			get { return Math.Sign( doubleValue ); }
		}

		protected override bool TakeText( string text )
		{
			double value;
			if ( !double.TryParse( text.Trim(), System.Globalization.NumberStyles.Number, Format, out value ) )
			{
				return false;
			}
			doubleValue = Math.Max( minValue, Math.Min( maxValue, value ) );
			return true;
		}

		protected override string FormatValue()
		{
			return doubleValue.ToString( "N" + numberDecimalDigits, Format );
		}

		protected override TextBoxExtVisualStyle CreateThemeStyle()
		{
			return new DoubleTextBoxVisualStyle( new DoubleTextBoxStyleInfoIdentity( this ) );
		}

		protected override void ApplyColors()
		{
			if ( IsVisualStyleEnabled )
			{
				DoubleTextBoxVisualStyle style = (DoubleTextBoxVisualStyle) ThemeStyle;
				NegativeColor = style.NegativeForeColor;
				ZeroColor = style.ZeroForeColor;
				ReadOnlyBackColor = style.ReadOnlyBackColor;
			}
			base.ApplyColors();
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new DoubleTextBoxAccessibility( this );
		}
	}
}
