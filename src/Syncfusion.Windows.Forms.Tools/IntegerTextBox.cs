using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A box for a whole number between <see cref="MinValue"/> and <see cref="MaxValue"/>, shown
	/// with group separators.
	/// </summary>
	public class IntegerTextBox : NumberTextBoxBase
	{
		private long integerValue;
		private long minValue = long.MinValue;
		private long maxValue = long.MaxValue;

		public IntegerTextBox()
		{
			ShowValue();
		}

		/// <summary>
		/// Gets or sets the value; it is kept within the limits.
		/// </summary>
		[DefaultValue( 0L )]
		public long IntegerValue
		{
			get { return integerValue; }
			set
			{
				integerValue = Math.Max( minValue, Math.Min( maxValue, value ) );
				ShowValue();
			}
		}

		/// <summary>
		/// Gets or sets the smallest value.
		/// </summary>
		public long MinValue
		{
			get { return minValue; }
			set
			{
				minValue = value;
				IntegerValue = integerValue;
			}
		}

		/// <summary>
		/// Gets or sets the largest value.
		/// </summary>
		public long MaxValue
		{
			get { return maxValue; }
			set
			{
				maxValue = value;
				IntegerValue = integerValue;
			}
		}

		protected override bool AllowsDecimals
		{
			get { return false; }
		}

		protected override bool AllowsNegative
		{
			get { return minValue < 0; }
		}

		protected override int ValueSign
		{
			get { return Math.Sign( integerValue ); }
		}

		protected override bool TakeText( string text )
		{
			long value;
			if ( !long.TryParse( text.Trim(), System.Globalization.NumberStyles.Number, Format, out value ) )
			{
				return false;
			}
			integerValue = Math.Max( minValue, Math.Min( maxValue, value ) );
			return true;
		}

		protected override string FormatValue()
		{
			return integerValue.ToString( "N0", Format );
		}

		protected override TextBoxExtVisualStyle CreateThemeStyle()
		{
			return new IntegerTextBoxVisualStyle( new IntegerTextBoxStyleInfoIdentity( this ) );
		}

		protected override void ApplyColors()
		{
			if ( IsVisualStyleEnabled )
			{
				IntegerTextBoxVisualStyle style = (IntegerTextBoxVisualStyle) ThemeStyle;
				NegativeColor = style.NegativeForeColor;
				ZeroColor = style.ZeroForeColor;
				ReadOnlyBackColor = style.ReadOnlyBackColor;
			}
			base.ApplyColors();
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new IntegerTextBoxAccessibility( this );
		}
	}
}
