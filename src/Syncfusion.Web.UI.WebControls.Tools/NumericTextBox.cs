using System;
using System.Globalization;
using System.Collections;

using System.Web.UI;
using System.Web.UI.WebControls;

using System.Drawing;
using System.ComponentModel;
using System.Design;

using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools
{


	#region NumericTextBox
	/// <summary>
	/// This component is specifically dedicated to process a numeric value using masked edit functionality.
	/// </summary>
    [DefaultProperty("Text"), 
    ToolboxData("<{0}:NumericTextBox runat=server></{0}:NumericTextBox>"),
    ToolboxBitmap( typeof( NumericTextBox ), "ToolboxIcons.NumericTextBox.bmp" )]
	public class NumericTextBox : BaseNumericTextBox
	{
	
		#region The specific properties for NumericTextBox

        /// <summary>
        /// Overrides <see cref="BaseNumericTextBox.SpecialSymbol"/> property.
        /// Always returns null since the <see cref="NumericTextBox"/> has no concept of SpecialSymbol.
        /// </summary>
        /// <value></value>
        [Description("Does not support special symbols")]
		[Browsable(false)]
		public override string SpecialSymbol
		{
			// Always null; this box has no special symbol.
			get{return null;}
			
		}
        /// <summary>
        /// Gets or sets the character(s) to use to separate integral and fractional numbers.
        /// </summary>
        /// <value></value>
        /// <remarks>
        /// This object uses this value, instead of 
        /// <see cref="NumberFormatInfo.NumberDecimalSeparator"/>,
        /// until this value is null or empty string and this object uses 
        /// the NumberDecimalSeparator value until this property is not set.
        /// </remarks>
        /// <defaultValue>The DefaultCultureInfo.NumberFormat.NumberDecimalSeparator</defaultValue>
        /// <exception cref="ArgumentException">
        /// The specified value contains numeric symbol (0 - 9).
        /// </exception>
		[Description(" The character to be inserted at the specified decimal separator position."), 
		Category("Culture"),
		Bindable(true)]
		public override string DecimalSeparator
		{
			set
			{
				// In pre-init the value is stored even when it equals the current one, so the
				// change flag still gets set.
				if ( NumberFormat.NumberDecimalSeparator != value || IsPreInit() )
				{
					// Rejects separators that contain digits, which could not be told apart from
					// the number itself.
					if ( !Utilities.IsNotNumeric( value ) )
						throw new ArgumentException("DecimalSeparator cannot contain numeric symbol.");

					NumberFormat.NumberDecimalSeparator = value;
					
					// The flag makes MergeCulture carry this value into any culture merged later.
					m_bChangeDecimalSeparator = true;
					OnNumberFormatChanged( EventArgs.Empty );
				}
			}
			
			get{return NumberFormat.NumberDecimalSeparator;}
		}

		/// <summary>
		/// This method tells to Designer should it serialize a decimal separator character or not.
		/// </summary>
		/// <returns>
		/// True if decimal separator character differs from <see cref="DefaultCultureInfo.NumberFormat.NumberDecimalSeparator"/> value
		/// and designer should serialize the decimal separator character.
		/// </returns>
		private bool ShouldSerializeDecimalSeparator() 
		{
			return ( DecimalSeparator != DefaultCultureInfo.NumberFormat.NumberDecimalSeparator );
		}

		/// <summary>
		/// This method clears custom separator setting and reset it to 
		/// <see cref="DefaultCultureInfo.NumberFormat.NumberDecimalSeparator"/> value.
		/// </summary>
		private void ResetDecimalSeparator() 
		{
			DecimalSeparator = DefaultCultureInfo.NumberFormat.NumberDecimalSeparator;
		}

        /// <summary>
        /// Gets or sets the number of decimal places to use in numeric values.
        /// </summary>
        /// <value></value>
        /// <remarks>
        /// This object uses this value, instead of 
        /// <see cref="NumberFormatInfo.NumberDecimalDigits"/>,
        /// until this value is -1, and this object uses 
        /// the NumberDecimalDigits value until this property is not set.
        /// </remarks>
        /// <defaultValue>The DefaultCultureInfo.NumberFormat.NumberDecimalDigits value</defaultValue>
		[Bindable(true),
		TypeConverter(typeof(IntTypeConverter)),
		Description("The Numeric value to use when a decimal digit position is specified."),
		Category("Culture")]
		public override int DecimalDigits
		{
			set
			{
				// No range check is made here; NumberFormatInfo rejects values it does not accept.
				if ( NumberFormat.NumberDecimalDigits != value || IsPreInit() )
				{
					NumberFormat.NumberDecimalDigits = value;
					
					m_bChangeDecimalDigits = true;
					OnNumberFormatChanged( EventArgs.Empty );
				}
			}
			
			get{return NumberFormat.NumberDecimalDigits;}
		}

		/// <summary>
		/// This method tells to Designer should it serialize a decimal length or not.
		/// </summary>
		/// <returns>
		/// True if decimal length differs from <see cref="DefaultCultureInfo.NumberFormat.NumberDecimalDigits"/> value
		/// and designer should serialize the decimal length value.
		/// </returns>
		private bool ShouldSerializeDecimalDigits() 
		{
			return !(DecimalDigits == DefaultCultureInfo.NumberFormat.NumberDecimalDigits);
		}

		/// <summary>
		/// This method clears custom decimal length setting and reset it to 
		/// <see cref="DefaultCultureInfo.NumberFormat.NumberDecimalDigits"/> value.
		/// </summary>
		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		private void ResetDecimalDigits() 
		{
			DecimalDigits = DefaultCultureInfo.NumberFormat.NumberDecimalDigits;
		}

        /// <summary>
        /// Gets or sets the character(s) to use to separate groups.
        /// </summary>
        /// <value></value>
        /// <remarks>
        /// This object uses this value, instead of 
        /// <see cref="NumberFormatInfo.NumberGroupSeparator"/>,
        /// until this value is <see langword="null"/> or <see cref="String.Empty"/>,
        /// and this object uses the NumberGroupSeparator value until this property is not set.
        /// </remarks>
        /// <defaultValue>The DefaultCultureInfo.NumberFormat.NumberGroupSeparator</defaultValue>
        /// <exception cref="ArgumentException">
        /// The specific value contains numeric symbol (0 - 9).
        /// </exception>
		[Description("The character to use when a Group separator position is specified."),
		TypeConverter(typeof(StringTypeConverter)),
		Bindable(true),
		Category("Culture"),
		DefaultValue("")]
		public override string GroupSeparator
		{
			set
			{
				// Same pre-init and change-flag rule as for DecimalSeparator.
				if ( NumberFormat.NumberGroupSeparator != value || IsPreInit() )
				{
					if ( !Utilities.IsNotNumeric( value ) )
						throw new ArgumentException("GroupSeparator cannot contain numeric symbol.");

					NumberFormat.NumberGroupSeparator = value;
					
					m_bChangeGroupSeparator = true;
					OnNumberFormatChanged( EventArgs.Empty );
				}
			}
			
			get{return NumberFormat.NumberGroupSeparator;}
		}

		/// <summary>
		/// This method tells to Designer should it serialize a group separator or not.
		/// </summary>
		/// <returns>
		/// True if group separator symbol differs from <see cref="DefaultCultureInfo.NumberFormat.NumberGroupSeparator"/> value
		/// and designer should serialize the group separator value.
		/// </returns>
		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		private bool ShouldSerializeGroupSeparator() 
		{
			return ( GroupSeparator != DefaultCultureInfo.NumberFormat.NumberGroupSeparator );
		}

		/// <summary>
		/// This method clears custom group separator setting and reset it to 
		/// <see cref="DefaultCultureInfo.NumberFormat.NumberGroupSeparator"/> value.
		/// </summary>
		[Syncfusion.Documentation.DocumentationExcludeAttribute]
		private void ResetGroupSeparator()
		{
			GroupSeparator = DefaultCultureInfo.NumberFormat.NumberGroupSeparator;
		}

        /// <summary>
        /// Gets or sets the number of digits in each group to the left of the 
        /// decimal of numeric values.
        /// </summary>
        /// <value></value>
        /// <remarks>
        /// This object uses this value, instead of 
        /// <see cref="NumberFormatInfo.NumberGroupSizes"/>,
        /// until this value is <see langword="null"/>,
        /// and this object uses the NumberGroupSeparator value until this property is not set.
        /// </remarks>
        /// <defaultValue>The DefaultCultureInfo.NumberFormat.NumberGroupSizes value</defaultValue>
		[TypeConverter(typeof(IntArrayConverter)),
		Category("Culture"),
		Bindable(true),
		Description("The integer to use when a GroupSize is specified.")]
		public override int[] GroupSizes
		{
			set
			{
				// The arrays are compared by reference, so assigning an array with equal contents
				// but a different instance still counts as a change.
				if ( NumberFormat.NumberGroupSizes != value || IsPreInit() )
				{
					NumberFormat.NumberGroupSizes	= value;
					
					m_bChangeGroupSizes = true;
					OnNumberFormatChanged( EventArgs.Empty );
				}
			}
			
			get{return NumberFormat.NumberGroupSizes;}
		}

		/// <summary>
		/// This method tells to Designer should it serialize a group sizes or not.
		/// </summary>
		/// <returns>
		/// True if group size differs from <see cref="DefaultCultureInfo.NumberFormat.NumberGroupSizes"/> value
		/// and designer should serialize the group size value.
		/// </returns>
		private bool ShouldSerializeGroupSizes()
		{
			return (!Utilities.CompareArrays( GroupSizes, DefaultCultureInfo.NumberFormat.NumberGroupSizes ) );
		}

		/// <summary>
		/// This method clears custom GroupSize setting and reset it to 
		/// <see cref="DefaultCultureInfo.NumberFormat.NumberGroupSizes"/> value.
		/// </summary>
		private void ResetGroupSizes()
		{
			GroupSizes = DefaultCultureInfo.NumberFormat.NumberGroupSizes;
		}

        /// <summary>
        /// Gets or sets the number representing the appearance of negative 
        /// numeric values within parentheses. 
        /// </summary>
        /// <value></value>
        /// <remarks>
        /// This object uses this value, instead of 
        /// <see cref="NumberFormatInfo.NumberNegativePattern"/>,
        /// until this value is -1,
        /// and this object uses the NumberNegativePattern value until this property is not set.
        /// </remarks>
		[Description(" The NegativePattern to use when a Negative pattern is specified. "),
		Bindable(true),
		Category("Culture")]
		public int NegativePattern  
		{
			set
			{
				// The value is used as an index into DEF_NEGATIVE_PATTERNS by GetPatternFormat, so
				// it must be between 0 and 4.
				if ( NumberFormat.NumberNegativePattern != value || IsPreInit() )
				{
					NumberFormat.NumberNegativePattern = value;

					m_bChangeNegativePattern = true;
					OnNumberFormatChanged( EventArgs.Empty );
				}
			}
			
			get{return NumberFormat.NumberNegativePattern;}
		}

		/// <summary>
		/// This method tells to Designer should it serialize a numeric negative pattern value or not.
		/// </summary>
		/// <returns>
		/// True if numeric negative pattern value differs from <see cref="DefaultCultureInfo.NumberFormat.NumberNegativePattern"/> value
		/// and designer should serialize the negative pattern value.
		/// </returns>
		private bool ShouldSerializeNegativePattern()
		{
			return !( NegativePattern == DefaultCultureInfo.NumberFormat.NumberNegativePattern );
		}

		/// <summary>
		/// This method clears custom negative pattern and reset it to 
		/// <see cref="DefaultCultureInfo.NumberFormat.NumberNegativePattern"/> value.
		/// </summary>
		private void ResetNegativePattern() 
		{
			NegativePattern = DefaultCultureInfo.NumberFormat.NumberNegativePattern;
		}

		#endregion
		#region Variables and Constructors
		/// <summary>
		/// The index matches NegativePattern; {0} is the number and {1} the negative sign. Example:
		/// pattern 1 formats as "-n".
		/// </summary>
		private readonly string[] DEF_NEGATIVE_PATTERNS = new string[]
			{
				// Standard Format										
				"({0})", "{1}{0}", "{1} {0}", "{0}{1}", "{0} {1}"		
			};

		/// <summary>
		/// Filled by the constructor, one entry per pattern, at the same index as
		/// DEF_NEGATIVE_PATTERNS.
		/// </summary>
		private readonly SubstrPos[] DEF_NEGATIVE_PATTERN_NUM_POSITIONS = null;

		/// <summary>
		/// This constructor does:
		///		<list type="">
		///		<item>Fills the negative pattern number positions collection from the default negative patterns.</item>
		///	</list>
		/// </summary>
		public NumericTextBox() : base() 
		{
			int iCount = DEF_NEGATIVE_PATTERNS.Length;
			DEF_NEGATIVE_PATTERN_NUM_POSITIONS = new SubstrPos[iCount];

			for( int i = 0; i < iCount; i++ ) 
			{
				DEF_NEGATIVE_PATTERN_NUM_POSITIONS[i] = new SubstrPos( DEF_NEGATIVE_PATTERNS[i] );
			}
		}
		#endregion

		
		#region Overrride patterns methods

		/// <summary>
		/// Overrides <see cref="BaseNumericTextBox.GetPatterns(bool)"/> method.
		/// Only negative patterns.
		/// </summary>
		/// <param name="bNegative">True is negative, false is positive.</param>
		/// <returns>
		/// Returns the string masks for <i>negative</i> patterns;
		/// or <see langword="null"/> (<c>Nothing</c> in Visual Basic), if there is no available pattern for this edit box.</returns>
		public override string[] GetPatterns( bool bNegative )
		{
			// Only negative patterns exist for this box.
			if ( !bNegative ) return null;

			ArrayList lstNegAvailablePatterns = new ArrayList();
			string[] arrAvailablePatterns	= DEF_NEGATIVE_PATTERNS;
			
			for( int i = 0, count = arrAvailablePatterns.Length; i < count; i++ )
			{
				string curPattern = arrAvailablePatterns[i];

				// negetive sign
				if ( curPattern.IndexOf( "{1}") > -1 )
				{
					lstNegAvailablePatterns.Add( string.Format( arrAvailablePatterns[i], "n", "-" ) );
				}
				else
				{
					lstNegAvailablePatterns.Add( string.Format( arrAvailablePatterns[i], "n" ) );
				}

			}
			
			string[] negPatterns = new string[lstNegAvailablePatterns.Count];
				lstNegAvailablePatterns.CopyTo( negPatterns );
			return negPatterns;
		}
		
		#endregion
		
		
		#region protected methods

		protected override void Render(HtmlTextWriter output)
		{
			// set attribute for Decimal Separator
			m_textBox.Attributes["decSep"] = DecimalSeparator;
			// set attribute for Decimal Digits
			m_textBox.Attributes["decDigits"] = DecimalDigits.ToString(CultureInfo.InvariantCulture);
			// set attribute for Group Separator
			m_textBox.Attributes["grpSep"] = GroupSeparator;
			// set attribute for Group Size
			m_textBox.Attributes["grpSize"] = IntArrayConverter.IntArrayToString(GroupSizes);
			

			base.Render(output);
		}

		/// <summary>
		/// Overrides <see cref="BaseNumericTextBox.GetClientScriptManager()"/> to get <see cref="NumericTextBoxClientScriptManager"/>.
		/// </summary>
		/// <returns></returns>
		protected override TextBoxClientScriptManagerBase GetClientScriptManager()
		{
			return new NumericTextBoxClientScriptManager( this, ClientObjectID );
		}
		
		
		protected override string GetPatternFormat(bool isNegative)
		{
			if ( isNegative )
				return DEF_NEGATIVE_PATTERNS[NegativePattern];

			return null;
		}
		protected override SubstrPos GetPatternNumPosition(bool isNegative)
		{
			if ( isNegative )
				return DEF_NEGATIVE_PATTERN_NUM_POSITIONS[NegativePattern];

			return null;
		}
		protected override bool MergeCulture(CultureInfo culture)
		{
			// The base class can refuse the merge; if it does, nothing here changes.
			if ( !base.MergeCulture( culture ) ) return false;

			NumberFormatInfo nfi = culture.NumberFormat;
			
			// Only properties that were set explicitly override the incoming culture, so the
			// others keep that culture's values.
			if ( m_bChangeDecimalSeparator )
				nfi.NumberDecimalSeparator = DecimalSeparator;
			
			if ( m_bChangeDecimalDigits )
				nfi.NumberDecimalDigits = DecimalDigits;
			
			if ( m_bChangeGroupSeparator )
				nfi.NumberGroupSeparator = GroupSeparator;

			if ( m_bChangeGroupSizes )
				nfi.NumberGroupSizes = GroupSizes;
			
			if ( m_bChangeNegativePattern )
				nfi.NumberNegativePattern = NegativePattern;

			if ( m_bChangeNegativeSign )
				nfi.NegativeSign = NegativeSign;

			// The merged culture is stored before listeners are notified.
			m_culture = culture;
			OnCultureChanged( EventArgs.Empty );
			return true;
		}

		#endregion
	}
	#endregion

}
