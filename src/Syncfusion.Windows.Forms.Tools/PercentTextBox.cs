using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A box for a percentage: <see cref="PercentValue"/> is the number shown before the percent sign
	/// (12.5 for "12.50 %"), between <see cref="MinValue"/> and <see cref="MaxValue"/>, with
	/// <see cref="PercentDecimalDigits"/> decimals; the sign may be typed or left out.
	/// </summary>
	public class PercentTextBox : NumberTextBoxBase
	{
		private double percentValue;
		private double minValue = double.MinValue;
		private double maxValue = double.MaxValue;
		private int percentDecimalDigits = 2;

		public PercentTextBox()
		{
			ShowValue();
		}

		/// <summary>
		/// Gets or sets the value; it is kept within the limits.
		/// </summary>
		[DefaultValue( 0.0 )]
		public double PercentValue
		{
			get { return percentValue; }
			set
			{
				percentValue = Math.Max( minValue, Math.Min( maxValue, value ) );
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
				PercentValue = percentValue;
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
				PercentValue = percentValue;
			}
		}

		/// <summary>
		/// Gets or sets how many decimals are shown.
		/// </summary>
		[DefaultValue( 2 )]
		public int PercentDecimalDigits
		{
			get { return percentDecimalDigits; }
			set
			{
				percentDecimalDigits = Math.Max( 0, Math.Min( 15, value ) );
				ShowValue();
			}
		}

		protected override string Symbol
		{
			get { return Format.PercentSymbol; }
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
			get { return Math.Sign( percentValue ); }
		}

		protected override bool TakeText( string text )
		{
			double value;
			text = text.Replace( Format.PercentSymbol, string.Empty );
			if ( !double.TryParse( text.Trim(), System.Globalization.NumberStyles.Number, Format, out value ) )
			{
				return false;
			}
			percentValue = Math.Max( minValue, Math.Min( maxValue, value ) );
			return true;
		}

		protected override string FormatValue()
		{
			return percentValue.ToString( "N" + percentDecimalDigits, Format ) + " " + Format.PercentSymbol;
		}

		protected override TextBoxExtVisualStyle CreateThemeStyle()
		{
			return new PercentTextBoxVisualStyle( new PercentTextBoxStyleInfoIdentity( this ) );
		}

		protected override void ApplyColors()
		{
			if ( IsVisualStyleEnabled )
			{
				PercentTextBoxVisualStyle style = (PercentTextBoxVisualStyle) ThemeStyle;
				NegativeColor = style.NegativeForeColor;
				ZeroColor = style.ZeroForeColor;
				ReadOnlyBackColor = style.ReadOnlyBackColor;
			}
			base.ApplyColors();
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new PercentTextBoxAccessibility( this );
		}
	}
}
