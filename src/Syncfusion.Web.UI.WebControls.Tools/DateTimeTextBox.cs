/*
 * A server text box that edits one DateTime as a row of fixed-width sections (day, month, year,
 * hour, AM/PM and others) plus literal text, and a client script drives it in the browser. Value
 * and most settings live in view state. Setters that change the value, format or culture call the
 * On… handlers, which run UpdateFormatPattern (pick a pattern and reparse it with m_DTFParser) and
 * UpdateText (rebuild Text section by section). UpdateCulture picks a culture from CultureSource,
 * and MergeCulture carries over any separators or designators the user changed. Render writes
 * section layout, bounds and culture names as attributes for the script, and the edited date comes
 * back through a hidden field as seven space-separated numbers.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Globalization;
	using System.Text;

	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Syncfusion.Core.Licensing;
	/// <summary>
	/// DateTimeTextBox server control
	/// </summary>
	[ToolboxData("<{0}:DateTimeTextBox runat=server></{0}:DateTimeTextBox>")]
	[DefaultProperty("Text"),
	ToolboxBitmap(typeof(DateTimeTextBox),"ToolboxIcons.DateTimeTextBox.bmp")]
	public class DateTimeTextBox : BaseSpinTextBox, ICultureSupport, ICultureInfo
	{  
        // Constants

		private readonly char[] DEF_PATTERNS = new char[] {'d', 'D', 'f', 'F', 'g', 'G', 'm', 'M',
                      'r', 'R', 's', 't', 'T', 'u', 'U', 'y', 'Y'};

		/// <summary>
		/// Script tag template; {0} is replaced with the resolved script folder in
		/// OnRegisterClientScriptBlocks.
		/// </summary>
		private const string c_sTemlateDateTimeEditScript = @"<script language=""javascript"" src=""{0}DateTimeEdit.js""></script>";
		private const char   DEF_ZERO_CHAR		= '0';
		/// <summary>
		/// Serves three roles: the threshold for showing the PM designator (hour 12 and later), the
		/// offset for 12-hour display, and the hours added when PM text is parsed.
		/// </summary>
		private const int	 DEF_PM_HOURS		= 12;

		/// <summary>
		/// Pattern characters handed to GetAllDateTimePatterns for the Long, Short and Time
		/// formats.
		/// </summary>
		private const char   DEF_PATTERN_LONG	= 'D';
		private const char   DEF_PATTERN_SHORT	= 'd';
		private const char   DEF_PATTERN_TIME	= 't';

		/// <summary>
		/// Midnight of the day this instance was created. ShouldSerializeValue and ResetValue use
		/// it, while the view-state default of Value is DateTime.MinValue.
		/// </summary>
		private readonly DateTime	c_dtDefaultValueValue	= DateTime.Now.Date;

        private const bool   c_bDefaultIsNullValueEnabled = false;
        private const bool   c_bDefaultIsNullValue        = false;
        private const bool   c_bDefaultIsNullDate         = false;
        private const bool   c_bDefaultEnableNullKeys     = false;

        /// <summary>
        /// Default text shown while the date is null, in null-date mode.
        /// </summary>
        private const string c_sDefaultClientNullValue    = "No date is selected";

		private readonly Color			c_clrDefaultValueErrorForeColor	= Color.White;
		private readonly Color			c_clrDefaultValueErrorBackColor	= Color.Red;

		private const char				c_chDefaultValueSpaceSymbol	= ' ';
		/// <summary>
		/// A single space, matching the DefaultValue attribute of CustomFormat so
		/// ShouldSerializeCustomFormat can compare against it.
		/// </summary>
		private const string			c_strDefaultValueCustomFormat	= " ";
		private const CultureSourceType c_cstDefaultValueCultureSource = CultureSourceType.FromClient;

		private readonly DateTimeFormatType c_dtftDefaultValueFormat = DateTimeFormatType.Long;

		/// <summary>
		/// DateTime.MinValue is what Value returns before anything is stored.
		/// </summary>
		private static readonly DateTime c_dtDefaultDateTimeValue	= DateTime.MinValue;
		private static readonly DateTime c_dtDateTimeEmptyValue		= DateTime.MinValue;

		/// <summary>
		/// Defaults for MaxValue and MinValue, which are also the outer limits their setters
		/// accept.
		/// </summary>
		private static readonly DateTime c_dtDefaultMaxValue	= Utilities.DateTimeMax;
		private static readonly DateTime c_dtDafaultMinValue	= Utilities.DateTimeMin;

		// Private properties
		private DateTimeFormatParser m_DTFParser;
		/// <summary>
		/// Pattern chosen by UpdateFormatPattern, exposed read-only through FormatString.
		/// </summary>
		private string		 m_strFormatString = string.Empty;

		/// <summary>
		/// The culture used for all formatting. The separator and designator setters write straight
		/// into its DateTimeFormat, and MergeCulture replaces it.
		/// </summary>
		private CultureInfo  m_culture = new CultureInfo( Utilities.ServerSideCulture.Name, true );
		/// <summary>
		/// Lazily filled cache for ClientSideCulture. It stays null while no client culture is
		/// found.
		/// </summary>
		private CultureInfo	 m_clientSideCulture = null;

		/// <summary>
		/// Set when the matching property is assigned. MergeCulture copies only flagged values into
		/// a newly chosen culture, so user edits survive a culture switch.
		/// </summary>
		private bool		 m_bChangeDateSeparator;
		private bool		 m_bChangeTimeSeparator;
		private bool		 m_bChangeAMDesignator;
		private bool		 m_bChangePMDesignator;

		/// <summary>
		/// Formatted text of the current Value, ignoring IsNullDate. Render emits it as the Today
		/// attribute.
		/// </summary>
		private string Today
		{
			get { return GetNonNullTextFromValue(); }
		}

		// culture-specific properties' names
		protected enum ECultureProperties
		{
			AMDesignator,
			DateSeparator,
			PMDesignator,
			TimeSeparator,
		}

		/// <summary>
		/// Order must match ECultureProperties, because GetKey indexes this array with the enum's
		/// integer value.
		/// </summary>
		private static readonly string[] m_sCulturePropertNames = new string[] {   
																					"AMDesignator",
																					"DateSeparator", 
																					"PMDesignator", 
																					"TimeSeparator"
																				};

		private static readonly System.Collections.Hashtable m_htCultureProperties;

		protected override System.Collections.Hashtable UserOverrideCultureProperties
		{
			get { return m_htCultureProperties;}
		}

		/// <summary>
		/// Use this property for databind control value.	
		/// </summary>
		[
		Browsable( false ),
		Bindable( false ),
		Category( "Data" ),
		Description( "Use this property for databind control value." ),
		DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
		]
		public object DataBindValue
		{
			// Returns the boxed Value even when IsNullDate is set.
			get
			{
				return Value;
			}
			set
			{
                // Only string input can count as null: it must be empty or equal to NullString.
                // Other values go through ToString and DateTime.Parse, which uses the thread's
                // current culture.
                bool bIsNullValue = Utilities.IsStringEmpty( value as string ) || NullString == value as string;
                // In null-date mode, null input only sets IsNullDate and leaves the stored date
                // alone. A real date is stored first and then IsNullDate is cleared, so the text
                // ends up showing the date.
                if ( EnableNullDate )
                {
				    if ( !bIsNullValue )
				    {
                        Value = DateTime.Parse( value.ToString() );
                    }
                    IsNullDate = bIsNullValue;
                }
                else
                {
                    // Without null-date mode there is no way to represent an empty date, so null
                    // input throws.
                    if ( bIsNullValue )
                    {
                        throw new ArgumentNullException( "Value can't be null." );
                    }
                    Value = DateTime.Parse( value.ToString() );
                }
			}
		}

		/// <summary>
		/// The control value.For control databinding use <see cref="DataBindValue"/> property.
		/// </summary>
		[
		Category( "Data" ),
		Description( "The control value.For control databinding use DataBindValue property." ),
		Bindable( true ),
		]
		public DateTime Value
		{
			get 
			{
				// Returns DateTime.MinValue until a value has been stored.
				object dateTime = GetViewState( "Value", c_dtDefaultDateTimeValue );
				return (DateTime)dateTime;
			}
			set 
			{
				// Equal dates are skipped unless the control is in the null state. In that case
				// the assignment still runs and the text is rebuilt.
				if( Value.Equals( value ) && !IsNullDate)
					return;
                // The range check is skipped while IsNullDate is true.
                if ( !IsNullDate )
                {
				    if( value > MaxValue || value < MinValue ) 
					    throw new ArgumentOutOfRangeException( "DateTimeTextBox.Value", value, "Value can not be less than this.MinValue or greater than this.MaxValue." );
                }

				SetViewState( "Value", value, c_dtDefaultDateTimeValue );
				OnChangeValue( EventArgs.Empty );
				// OnValueChange, which also re-derives IsNullDate from Text, is raised only when
				// IsPreLoad() is true.
				if ( IsPreLoad() )
					OnValueChange( EventArgs.Empty );
			}

		}

		private bool ShouldSerializeValue()
		{
			// Compares with the date of creation, not with the view-state default, so the designer
			// persists any other date.
			return ( Value != c_dtDefaultValueValue );    
		}

		private void ResetValue()
		{
			Value = c_dtDefaultValueValue;
		}

        /// <summary>
        /// Setting this property to true enables NULL value date.
        /// </summary>
        [
        Category( "Behavior" ),
        Description( " Setting this property to true enables NULL value date." ),
        DefaultValue( c_bDefaultIsNullValueEnabled ),
        ]
        public bool EnableNullDate
        {
            get
            {
                return (bool)GetViewState( "EnableNullDate", c_bDefaultIsNullValueEnabled );
            }
            set
            {
                if ( value != EnableNullDate )
                {
                   // Only the flag is stored here. The IsNullDate getter already reports false
                   // whenever this is off.
                   SetViewState( "EnableNullDate", value, c_bDefaultIsNullValueEnabled );

                   if ( !value )
                   {
                       IsNullDate = false;
                   }

                   // Rebuilds Text, since the display may switch between NullString and the
                   // formatted date.
                   OnChangeValue(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Indicates if there is no date selected.
        /// </summary>
        [
        Category( "Behavior" ),
        Description( " Indicates if there is no date selected." ),
        DefaultValue( c_bDefaultIsNullDate ),
        ]
        public bool IsNullDate
        {
            get
            {
                bool res = false;
                // While null-date mode is off the stored flag is ignored, though not erased.
                // Turning the mode back on restores the last stored flag.
                if ( EnableNullDate )
                {
                    res = (bool)GetViewState( "IsNullDate", c_bDefaultIsNullDate );
                }
                return res;
            }
            set
            {
                // Ignored while EnableNullDate is false, and no-op when unchanged.
                if ( EnableNullDate && IsNullDate != value )
                {
                    SetViewState( "IsNullDate", value, c_bDefaultIsNullDate );
                    OnChangeValue(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Only stored on the server. Render emits it only when EnableNullDate is true, for the
        /// client script to act on.
        /// </summary>
        [
        Category( "Behavior" ),
        Description( "Backspace or Delete resets date to NULL" ),
        DefaultValue( c_bDefaultEnableNullKeys ),
        ]
        public bool EnableNullKeys
        {
            get
            {
                return (bool)GetViewState( "EnableNullKeys", c_bDefaultEnableNullKeys );
            }
            set
            {
                if ( value != EnableNullKeys )
                {
                    SetViewState( "EnableNullKeys", value, c_bDefaultEnableNullKeys );
                }
            }
        }

        /// <summary>
        /// Indicates the text visible when there is no date selected.
        /// </summary>
        [
        Category( "Behavior" ),
        Description( " Indicates the text visible when there is no date selected." ),
        DefaultValue( c_sDefaultClientNullValue ),
        ]
        public string NullString
        {
            get
            {
                return (string)GetViewState( "NullString", c_sDefaultClientNullValue );
            }
            set
            {
                if ( value != NullString )
                {
                    // Empty input is stored as string.Empty, so the default message does not come
                    // back.
                    string str = Utilities.IsStringEmpty( value ) ? string.Empty : value;
                    SetViewState( "NullString", str, c_sDefaultClientNullValue );
                    // Rebuilds Text so a null date shows the new string.
                    OnChangeValue(EventArgs.Empty);
                }
            }
        }

		/// <summary>
		/// The filler symbol for leveling the section of datetime value.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( "The filler symbol for leveling the section of datetime value." ),
		DefaultValue( c_chDefaultValueSpaceSymbol ),
		Bindable( true ),
		TypeConverter(typeof(Syncfusion.Web.UI.WebControls.Tools.CharTypeConverter)),
		]
		public char SpaceSymbol
		{
			get 
			{
				// Padding character for numeric and name sections. AddSymbol turns char 0 into a
				// space, and Render sends it as an empty attribute.
				object spaceSymbol = GetViewState( "SpaceSymbol", c_chDefaultValueSpaceSymbol );
				return (char)spaceSymbol;
			}
			set 
			{
				if( SpaceSymbol == value ) 
					return;

				SetViewState( "SpaceSymbol", value, c_chDefaultValueSpaceSymbol );
				OnChangeValue( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeSpaceSymbol()
		{
			return ( SpaceSymbol != c_chDefaultValueSpaceSymbol );    
		}

		private void ResetSpaceSymbol()
		{
			SpaceSymbol = c_chDefaultValueSpaceSymbol;
		}

		/// <summary>
		/// Gets / sets maximum range of value.
		/// </summary>
		[
		Category( "Behavior" ),
		Description( "Gets / sets maximum range of value." ),
		TypeConverter( typeof( DateTimeConverter ) ),
		Bindable( true ),
		]
		public DateTime MaxValue
		{
			get 
			{
				return (DateTime)GetViewState( "MaxValue", c_dtDefaultMaxValue );
			}
			set 
			{
				// Dates beyond Utilities.DateTimeMax are ignored silently, and
				// Utilities.DateTimeEmpty resets to the default. The current Value is not
				// rechecked against the new bound.
				if( MaxValue == value || Utilities.DateTimeMax < value )
					return;

				DateTime maxValue = value;
				if( maxValue == Utilities.DateTimeEmpty ) 
					maxValue = c_dtDefaultMaxValue;

				SetViewState( "MaxValue", maxValue, c_dtDefaultMaxValue );
			}
		}

		private bool ShouldSerializeMaxValue()
		{
			return ( MaxValue != c_dtDefaultMaxValue );    
		}

		private void ResetMaxValue()
		{
			MaxValue = c_dtDefaultMaxValue;
		}

		/// <summary>
		/// Gets / sets minimum range of value.
		/// </summary>
		[
		Category( "Behavior" ),
		Description( "Gets / sets minimum range of value."),
		TypeConverter( typeof( DateTimeConverter ) ),
		Bindable( true ),
		]
		public DateTime MinValue
		{
			get 
			{
				return (DateTime)GetViewState( "MinValue", c_dtDafaultMinValue );
			}
			set 
			{
				// Mirror of MaxValue: dates below Utilities.DateTimeMin are ignored, and
				// DateTimeEmpty maps back to the default minimum.
				if( MinValue == value || Utilities.DateTimeMin > value )
					return;

				DateTime minValue = value;
				if( minValue == Utilities.DateTimeEmpty ) 
					minValue = c_dtDafaultMinValue;

				SetViewState( "MinValue", minValue, c_dtDafaultMinValue );
			}
		}

		private bool ShouldSerializeMinValue()
		{
			return ( MinValue != c_dtDafaultMinValue );    
		}

		private void ResetMinValue()
		{
			MinValue = c_dtDafaultMinValue;
		}

		/// <summary>
		///  Error Fore color of the control.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( " Error Fore color of the control." ),
		Bindable( true ),
		]
		public Color ErrorForeColor
		{
			get 
			{				
				// Render emits the error colors only when they differ from these defaults.
				return (Color)GetViewState( "ErrorForeColor", c_clrDefaultValueErrorForeColor );
			}
			set 
			{
				SetViewState( "ErrorForeColor", value, c_clrDefaultValueErrorForeColor );
			}
		}

		private bool ShouldSerializeErrorForeColor()
		{
			return ( ErrorForeColor != c_clrDefaultValueErrorForeColor );    
		}

		private void ResetErrorForeColor()
		{
			ErrorForeColor = c_clrDefaultValueErrorForeColor;
		}

		/// <summary>
		/// ErrorBackColor of the control.
		/// </summary>
		[
		Category( "Appearance" ),
		Description( " ErrorBackColor of the control." ),
		Bindable( true ),
		]
		public Color ErrorBackColor
		{
			get 
			{				
				return (Color)GetViewState( "ErrorBackColor", c_clrDefaultValueErrorBackColor );
			}
			set 
			{
				SetViewState( "ErrorBackColor", value, c_clrDefaultValueErrorBackColor );
			}
		}

		private bool ShouldSerializeErrorBackColor()
		{
			return ( ErrorBackColor != c_clrDefaultValueErrorBackColor );    
		}

		private void ResetErrorBackColor()
		{
			ErrorBackColor = c_clrDefaultValueErrorBackColor;
		}

		/// <summary>
		/// Gets culture specific day names.
		/// </summary>
		[
		Browsable( false ),
		Description( "Gets culture specific day names. " ), 
		]
		public string[] DayNames
		{
			// The name arrays are read from the live culture, so they follow UpdateCulture and
			// MergeCulture.
			get { return DateTimeFormat.DayNames; }
		}

		/// <summary>
		/// Gets culture specific abbreviated day names.
		/// </summary>
		[
		Browsable( false ),
		Description( "Gets culture specific abbreviated day names. " ),
		]
		public string[] AbbreviatedDayNames
		{
			get { return DateTimeFormat.AbbreviatedDayNames; }
		}

		/// <summary>
		/// Gets culture specific month names.
		/// </summary>
		[
		Browsable( false ),
		Description( "Gets culture specific month names. " ),
		]
		public string[] MonthNames
		{
			get { return DateTimeFormat.MonthNames; }
		}

		/// <summary>
		/// Gets culture specific abbreviated month names.
		/// </summary>
		[
		Description( "Gets culture specific abbreviated month names." ),
		Browsable( false ),
		]
		public string[] AbbreviatedMonthNames
		{
			get { return DateTimeFormat.AbbreviatedMonthNames; }
		}

		/// <summary>
		/// Gets culture specific date separator.
		/// </summary>
		[
		Category( "Culture" ),
		Description( "Gets culture specific date separator."),
		Bindable( true ),
		]
		public string DateSeparator
		{
			get
			{
				return DateTimeFormat.DateSeparator;
			}
			set
			{
				// Writes into the current culture's format info and flags the change, so
				// MergeCulture reapplies it to any later culture. The handler then reparses the
				// pattern and rebuilds the text.
				if ( DateTimeFormat.DateSeparator != value )
				{
					DateTimeFormat.DateSeparator = value;
					m_bChangeDateSeparator = true;
					OnDateTimeFormatChanged( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializeDateSeparator()
		{
			// Compared with DefaultCultureInfo from the base class rather than with the active
			// culture.
			return DateSeparator != DefaultCultureInfo.DateTimeFormat.DateSeparator;
		}

		private void ResetDateSeparator()
		{
			DateSeparator = DefaultCultureInfo.DateTimeFormat.DateSeparator;
		}

		/// <summary>
		/// Gets culture specific time separator.
		/// </summary>
		[
		Category( "Culture" ),
		Description( "Gets culture specific time separator."),
		Bindable( true ),
		]
		public string TimeSeparator
		{
			get
			{
				return DateTimeFormat.TimeSeparator;
			}
			set
			{
				// Same flow as DateSeparator: edit the live format info, set the flag, then
				// reformat.
				if ( DateTimeFormat.TimeSeparator != value )
				{
					DateTimeFormat.TimeSeparator = value;
					m_bChangeTimeSeparator = true;
					OnDateTimeFormatChanged( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializeTimeSeparator()
		{
			return TimeSeparator != DefaultCultureInfo.DateTimeFormat.TimeSeparator;
		}

		private void ResetTimeSeparator()
		{
			TimeSeparator = DefaultCultureInfo.DateTimeFormat.TimeSeparator;
		}

		/// <summary>
		/// Gets culture specific AM designator.
		/// </summary>
		[
		Category( "Culture" ),
		Description( "Gets culture specific AM designator."),
		Bindable( true ),
		]
		public string AMDesignator
		{
			get
			{
				return DateTimeFormat.AMDesignator;
			}
			set
			{
				// Same flow as DateSeparator, for the AM text.
				if ( DateTimeFormat.AMDesignator != value )
				{
					DateTimeFormat.AMDesignator = value;
					m_bChangeAMDesignator = true;
					OnDateTimeFormatChanged( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializeAMDesignator()
		{
			return AMDesignator != DefaultCultureInfo.DateTimeFormat.AMDesignator;
		}

		private void ResetAMDesignator()
		{
			AMDesignator = DefaultCultureInfo.DateTimeFormat.AMDesignator;
		}

		/// <summary>
		/// Gets culture specific PM designator.
		/// </summary>
		[
		Category( "Culture" ),
		Description( "Gets culture specific PM designator."),
		Bindable( true ),
		]
		public string PMDesignator
		{
			get
			{
				return DateTimeFormat.PMDesignator;
			}
			set
			{
				// Same flow as DateSeparator, for the PM text.
				if ( DateTimeFormat.PMDesignator != value )
				{
					DateTimeFormat.PMDesignator = value;
					m_bChangePMDesignator = true;
					OnDateTimeFormatChanged( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializePMDesignator()
		{
			return PMDesignator != DefaultCultureInfo.DateTimeFormat.PMDesignator;
		}

		private void ResetPMDesignator()
		{
			PMDesignator = DefaultCultureInfo.DateTimeFormat.PMDesignator;
		}

		public string[] AMPMNames
		{
			get
			{
				// AM first, then PM. Render sends them in this order as secNamesAMPM.
				string[] ampmNames = new string[ 2 ];
				ampmNames[ 0 ] = AMDesignator;
				ampmNames[ 1 ] = PMDesignator;

				return ampmNames;
			}
		}

		/// <summary>
		/// Gets / sets custom format string.
		/// </summary>
		[
		Category( "Format" ),
		Description( "Gets / sets custom format string." ),
		Bindable( true ),
		DefaultValue( c_strDefaultValueCustomFormat ),
		]
		public string CustomFormat
		{
			get
			{
				return GetViewStateString( "CustomFormat" );
			}
			set
			{
				if ( CustomFormat != value )
				{
					// Validation is delegated to the parser's ValidateFormatString. An invalid
					// string throws and nothing is stored.
					if ( !ValidateCustomFormat( value ) )
					{
						throw new ArgumentException( "Invalid string assigned", "CustomFormat" );
					}

					SetViewStateString( "CustomFormat", value ); 
					// Used only when Format is not Long, Short, Time or CustomChar. See
					// UpdateFormatPattern.
					OnChangeDateTimeFormatType( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializeCustomFormat()
		{
			return CustomFormat != c_strDefaultValueCustomFormat;
		}

		private void ResetCustomFormat()
		{
			CustomFormat = c_strDefaultValueCustomFormat;
		}

		/// <summary>
		/// Gets / sets custom format char.
		/// </summary>
		[
		Category( "Format" ),
		Description( "Gets / sets custom format char." ),
		DefaultValue( DEF_PATTERN_LONG ),
		Bindable( true ),
		]
		public char CustomFormatChar
		{
			get
			{
				return (char)GetViewState( "CustomFormatChar", DEF_PATTERN_LONG );
			}
			set
			{
				if ( CustomFormatChar != value )
				{
					// Restricted to the standard single-letter patterns in DEF_PATTERNS. It is
					// used when Format is CustomChar.
					if ( !Utilities.Contains( value, DEF_PATTERNS ) )
					{
						throw new ArgumentException( "Value must be equal one of next value \r\n{ 'd', 'D', 'f', 'F', 'g', 'G', 'm', 'M', \r\n'r', 'R', 's','t', 'T', 'u', 'U', 'y', 'Y'  }", "CustomFormat" );
					}

					SetViewState( "CustomFormatChar", value, DEF_PATTERN_LONG ); 
					OnChangeDateTimeFormatType( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializeCustomFormatChar()
		{
			return CustomFormatChar != DEF_PATTERN_LONG;
		}

		private void ResetCustomFormatChar()
		{
			CustomFormatChar = DEF_PATTERN_LONG;
		}

		/// <summary>
		/// Gets / sets format type.
		/// </summary>
		[
		Category( "Format" ),
		Description( "Gets / sets format type." ),
		Bindable( true ),
		]
		public DateTimeFormatType Format
		{
			get 
			{
				object dtFormatType = GetViewState( "Format", c_dtftDefaultValueFormat );
				return (DateTimeFormatType)dtFormatType;
			}
			set 
			{
                // Decides which source UpdateFormatPattern reads: a fixed pattern letter,
                // CustomFormatChar, or CustomFormat verbatim.
                if( Format != value )
				{
				    SetViewState( "Format", value, c_dtftDefaultValueFormat );
				    OnChangeDateTimeFormatType( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializeFormat()
		{
			return ( Format != c_dtftDefaultValueFormat );    
		}

		private void ResetFormat()
		{
			Format = c_dtftDefaultValueFormat;
		}

		/// <summary>
		/// Gets format pattern string.
		/// </summary>
		[
		Category( "Format" ),
		Description( "Gets format pattern string." ),
		Bindable( true ),
		]
		public string FormatString
		{
			get
			{
				// Read-only here; UpdateFormatPattern is the only writer.
				return m_strFormatString;
			}
		}

		[
		Category( "Culture" ),
		Bindable( true ),
		DefaultValue( CultureSourceType.FromClient ),
		Description( "CultureSource property can be one of the following values: FromClient - culture is obtained from the data posted by browser; FromServer - culture is obtained from web-server hosting page; UserOverride - user defined culture." ),
		]
		public override CultureSourceType CultureSource
		{
			get
			{
				return (CultureSourceType) GetViewState("CultureSource", CultureSourceType.FromClient);
			}
			set
			{
				if ( CultureSource != value )
				{
					SetViewState("CultureSource", value, CultureSourceType.FromClient);
					// The culture is reselected only when CanUpdate allows it. Otherwise OnLoad
					// and OnInit pick it up.
					OnCultureSourceChanged( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializeCultureSource()
		{
			return ( CultureSource != CultureSourceType.FromClient );
		}	
	
		private void ResetCultureSource()
		{
			CultureSource = CultureSourceType.FromClient;
		}

		[
		Category( "Culture" ),
		Bindable( true ),
		Description( "Base culture used in control formatting routines. Effective culture is formed via combining UserOverrideCulture with specific culture properties like NegativeSign, DecimalSign etc." ),
		]
		public CultureInfo UserOverrideCulture
		{
			get
			{				
				// Only the culture name is kept in view state, and each read builds a fresh
				// CultureInfo. The setter likewise compares and stores names only.
				string strInternalCulture = GetViewState( "UserOverrideCulture", Utilities.ServerSideCulture.Name ) as string;

				return new CultureInfo( strInternalCulture );
			}
			set
			{
				if ( UserOverrideCulture.Name != value.Name )
				{
					SetViewState( "UserOverrideCulture", value.Name, Utilities.ServerSideCulture.Name );
					OnUserOverrideCultureChanged( EventArgs.Empty );
				}
			}
		}

		private bool ShouldSerializeUserOverrideCulture()
		{
			return ( UserOverrideCulture.Name != Utilities.ServerSideCulture.Name );    
		}	
	
		private void ResetUserOverrideCulture()
		{
			// Only the name of this culture is stored, so its override flag has no lasting effect.
			UserOverrideCulture = new CultureInfo( Utilities.ServerSideCulture.Name, true );
		}

		// Protected properties
		protected CultureInfo ClientSideCulture
		{
			get
			{
				// The lookup runs until it succeeds. A null result falls back to the server
				// culture without being cached, so the next read tries again.
				if ( m_clientSideCulture == null )
					m_clientSideCulture = Utilities.GetClientSideCulture( this.Page );
				if ( m_clientSideCulture != null)
					return m_clientSideCulture;				
				return Utilities.ServerSideCulture;								
			}
		}

		protected CultureInfo Culture
		{
			get
			{
				return m_culture;
			}
		}

		protected DateTimeFormatInfo DateTimeFormat
		{
			get
			{
				// The live DateTimeFormatInfo of m_culture. Names, separators, designators and
				// patterns are all read through it.
				return Culture.DateTimeFormat;
			}
		}

	    public DateTimeTextBox()
		{

            // The AssemblyResolve handler is attached only while the licensed component is
            // constructed. The finally block detaches it even if construction throws.
            try
            {
                System.AppDomain.CurrentDomain.AssemblyResolve +=new ResolveEventHandler( SharedWebAssembly.AssemblyResolver);
                LicensedWebComponent licensedComponent = new LicensedWebComponent( typeof( DateTimeTextBox ) );                  
            }
            finally
            {
                System.AppDomain.CurrentDomain.AssemblyResolve -=new ResolveEventHandler( SharedWebAssembly.AssemblyResolver);
            }

			// Created last, with this control as its owner. Every path through
			// UpdateFormatPattern, RefreshDTFParserData and the text builders depends on it.
			m_DTFParser = new DateTimeFormatParser( this );				
		}

		// Events
		protected virtual void OnChangeValue( EventArgs e )
		{
			// Each handler does its work only when CanUpdate allows it.
			if ( CanUpdate() )
			{
				UpdateText();
			}
		}

		protected virtual void OnCultureSourceChanged( EventArgs e )
		{
			if ( CanUpdate() )
			{
				UpdateCulture();
			}
		}

		protected virtual void OnUserOverrideCultureChanged( EventArgs e )
		{
			if ( CanUpdate() )
			{
				UpdateCulture();
			}
		}

		protected virtual void OnCultureChanged( EventArgs e )
		{
			if ( CanUpdate() )
			{
				// The pattern is reparsed before the text is built, because the text is assembled
				// from the parser's sections.
				UpdateFormatPattern();
				UpdateText();
			}
		}

		protected virtual void OnDateTimeFormatChanged( EventArgs e )
		{
			if ( CanUpdate() )
			{
				UpdateFormatPattern();
				UpdateText();
			}
		}

		protected virtual void OnChangeDateTimeFormatType( EventArgs e )
		{
			// Unlike the other handlers, this reparses unconditionally, so FormatString and the
			// sections stay current even when the text is not rebuilt.
			UpdateFormatPattern();
			if ( CanUpdate() )
			{
				UpdateText();
			}
		}

		// Non-public and overriden methods
		protected override void OnPreLoad( EventArgs e )
		{
			base.OnPreLoad( e );

			// The hidden field holds the seven-number form written by GetHiddenElementValue. A
			// non-empty post goes through the Value setter, so an out-of-range date throws there.
			string value = Context.Request.Form[ ClientID + "_hidden" ];
			if ( !Utilities.IsStringEmpty( value ) )
			{
				Value = GetDateFromString ( value );
			}
			// Pattern first, then text: UpdateText needs the parsed sections.
			UpdateFormatPattern();
			UpdateText();
		}

		protected override void OnLoad( EventArgs e )
		{
			// The culture is refreshed before base.OnLoad, and the format and text are rebuilt
			// afterwards from that culture.
			UpdateCulture();
			base.OnLoad( e );

			UpdateFormatPattern();
			UpdateText();
		}

		protected override void OnRegisterClientScriptBlocks( )
		{
			base.OnRegisterClientScriptBlocks();

			// Registered under one key, so every instance on a page shares a single script tag.
			if ( !Page.IsClientScriptBlockRegistered( "DateTimeEdit" ) )
			{
				Page.RegisterClientScriptBlock( "DateTimeEdit", string.Format( c_sTemlateDateTimeEditScript, GetResolvedScriptFilesPath() ) ); 
			}			
		}

		protected override void LoadViewState( object savedState )
		{
			base.LoadViewState( savedState );

			// Only in UserOverride mode are custom separators and designators kept in view state.
			// Restoring them through the property setters sets the change flags and reformats the
			// text.
			if ( IsUserOverrideCulture() )
			{
				// load culture-specific properties
				DateTimeFormatInfo defCulture = DefaultCultureInfo.DateTimeFormat;

				string sKey;

				sKey = GetKey( ECultureProperties.DateSeparator );
				DateSeparator = (string)GetViewState( sKey, defCulture.DateSeparator );

				sKey = GetKey( ECultureProperties.TimeSeparator );
				TimeSeparator = (string)GetViewState( sKey, defCulture.TimeSeparator );

				sKey = GetKey( ECultureProperties.AMDesignator );
				AMDesignator = (string)GetViewState( sKey, defCulture.AMDesignator );

				sKey = GetKey( ECultureProperties.PMDesignator );
				PMDesignator = (string)GetViewState( sKey, defCulture.PMDesignator );
			}
		}

		protected override object SaveViewState()
		{
			// Stored before base.SaveViewState so they are part of the saved state, under the keys
			// LoadViewState reads.
			if ( IsUserOverrideCulture() )
			{
				// save culture-specific properties
				DateTimeFormatInfo defCulture = DefaultCultureInfo.DateTimeFormat;

				string sKey;

				sKey = GetKey( ECultureProperties.DateSeparator );
				SetViewState( sKey, DateSeparator, defCulture.DateSeparator );

				sKey = GetKey( ECultureProperties.TimeSeparator );
				SetViewState( sKey, TimeSeparator, defCulture.TimeSeparator );

				sKey = GetKey( ECultureProperties.AMDesignator );
				SetViewState( sKey, AMDesignator, defCulture.AMDesignator );

				sKey = GetKey( ECultureProperties.PMDesignator );
				SetViewState( sKey, PMDesignator, defCulture.PMDesignator );
			}

			return base.SaveViewState();
		}

		protected override void OnInit( EventArgs e )
		{
			base.OnInit( e );
			// Selects the culture at Init so properties read before Load already see it.
			UpdateCulture();
		}

		protected override void Render( HtmlTextWriter output )
		{
			// Attributes read by the client script on the inner text box. Minimum and maximum go
			// in the seven-number form from GetDateString.
			m_textBox.Attributes["regExp"] = RegExp;
			m_textBox.Attributes["minVal"] = GetDateString( MinValue );
			m_textBox.Attributes["maxVal"] = GetDateString( MaxValue );			
			m_textBox.Attributes["Today"] = Today;
            
            // The null-date attributes are emitted only when the mode is on, and booleans go
            // through GetClientBoolNumValue.
            if ( EnableNullDate )
            {
			    m_textBox.Attributes["EnableNullDate"]  = Utilities.GetClientBoolNumValue( EnableNullDate );
			    m_textBox.Attributes["EnableNullKeys"]  = Utilities.GetClientBoolNumValue( EnableNullKeys );
			    m_textBox.Attributes["IsNullDate"]      = Utilities.GetClientBoolNumValue( IsNullDate );
			    m_textBox.Attributes["NullString"]      = NullString;
            }

			// Per-section layout, bounds and values; see SetSectionAttributes.
			SetSectionAttributes( m_textBox.Attributes );

			m_textBox.Attributes["secNamesD"] =  GetNamesString( DayNames );
			m_textBox.Attributes["secNamesAD"] = GetNamesString( AbbreviatedDayNames );
			m_textBox.Attributes["secNamesM"] =  GetNamesString( MonthNames );
			m_textBox.Attributes["secNamesAM"] = GetNamesString( AbbreviatedMonthNames );
			m_textBox.Attributes["secNamesAMPM"] = GetNamesString( AMPMNames );

			// Colors are sent only when they differ from the defaults or are set.
			if ( c_clrDefaultValueErrorForeColor != ErrorForeColor )
			{
				m_textBox.Attributes["errorForeColor"] = Utilities.ColorToWebString( ErrorForeColor ); 
			}

			if ( c_clrDefaultValueErrorBackColor != ErrorBackColor )
			{
				m_textBox.Attributes["errorBackColor"] = Utilities.ColorToWebString( ErrorBackColor ); 
			}

			if (Color.Empty != ForeColor)
				m_textBox.Attributes["normalForeColor"] = Utilities.ColorToWebString( ForeColor ); 
			if (Color.Empty != BackColor)
				m_textBox.Attributes["normalBackColor"] = Utilities.ColorToWebString( BackColor ); 
			
			m_textBox.Attributes["format"] = Format.ToString();

			string spaceSymbol = ( SpaceSymbol == 0 ? string.Empty : SpaceSymbol.ToString() );
			m_textBox.Attributes["spaceSym"] = spaceSymbol;

			// Tooltip built from a localized format, with the bounds in DateTime.ToString() form
			// under the thread's culture.
			m_textBox.Attributes["title"] = string.Format(Localization.SR.GetString("DateTimeRangeInfo"), MinValue.ToString(), MaxValue.ToString());

			m_textBox.Attributes["defText"] = Text;

			m_textBox.Attributes["onblur"] = string.Format( "return {0}.OnBlurEventHandler( event, this );", JScriptWrappedClass );

			// The client starts editing at the first section.
			m_textBox.Attributes["currentSection"] = "0";

			base.Render( output );
		}

		protected override string GetHiddenElementValue()
		{
			// Same seven-number encoding that OnPreLoad decodes with GetDateFromString.
			return GetDateString( Value );
		}

		protected override void OnValueChange( EventArgs e )
		{
			// Re-derives the null flag before the base raises the change.
			UpdateValue();
			base.OnValueChange( e );
		}

		protected override void UpdateValue()
		{
            if ( EnableNullDate )
            {
                // A date counts as null exactly when the displayed text equals NullString.
                IsNullDate = ( Text == NullString );
            }
		}

		protected override TextBoxClientScriptManagerBase GetClientScriptManager()
		{
			return new DateTimeTextBoxClientScriptManager( this, ClientObjectID );
		}

		// Private methods

		private DateTime GetValueFromText()
		{
			// On the first request the date is rebuilt from Text, starting at the end of
			// MinValue-based accumulation and walking editable sections from last to first. On
			// postback it is decoded from the hidden field.
			if ( !Page.IsPostBack )
			{
				DateTime value  = c_dtDefaultDateTimeValue;

				SectionInfo[] sections = m_DTFParser.Sections;
				for ( int i = sections.Length - 1; i >= 0; i-- )
				{
					SectionInfo sec = sections[ i ];
					if ( !sec.Pattern.IsReadOnly )
					{
						SetValueBySection( ref value, sec );
					}
				}

				return value;
			}

			string sVal = Context.Request.Form[ UniqueID + "_hidden" ];
			return  GetDateFromString( sVal );
		}

		private string GetTextFromValue()
		{
			string sValue = string.Empty;
            if ( IsNullDate )
            {
                // In the null state the text is only NullString, with no sections.
                sValue = NullString;
            }
            else
            {
			    sValue = GetNonNullTextFromValue();
            }
			return sValue;
		}

		/// <summary>
		/// get text from value
		/// </summary>
		/// <returns>text</returns>
		private string GetNonNullTextFromValue()
		{
			string sValue = string.Empty;

			StringBuilder textBuilder = new StringBuilder();

			// update format patterns
			RefreshDTFParserData();

			// update the text
			SectionInfo[] sections = m_DTFParser.AllSections;

			// Literal sections are copied verbatim. Value sections are formatted per type by
			// GetSectionFromValue.
			for ( int i = 0, iCount = sections.Length; i < iCount; i++ )
			{
				SectionInfo sec = sections[ i ];
				if ( sec.IsTextSection )
				{
					textBuilder.Append( sec.Text );
				}
				else
				{
					textBuilder.Append( GetSectionFromValue( sec ) );
				}
			}

			sValue = textBuilder.ToString();

			return sValue;
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionDayFromValue( SectionInfo sec )
		{
			PatternInfo pattern = sec.Pattern;

			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
					// Numbers are padded on the left to the section length. For example, day 5 in
					// a length-2 NumericWithZero section becomes "05".
					return AddSymbol( Value.Day, sec.Length, SpaceSymbol, true );
				case SectionDisplayType.NumericWithZero:
					return AddSymbol( Value.Day, sec.Length, DEF_ZERO_CHAR, true );
				case SectionDisplayType.Name:
					// DayOfWeek is 0 for Sunday, which is how DayNames is indexed. Names are
					// padded on the right.
					string strDayName = DayNames[ (int)Value.DayOfWeek ];
					return AddSymbol( strDayName, sec.Length, SpaceSymbol, false );
				case SectionDisplayType.Abbreviature:
					string strDayNameAbbreviature = AbbreviatedDayNames[ (int)Value.DayOfWeek ];
					return AddSymbol( strDayNameAbbreviature, sec.Length, SpaceSymbol, false );
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionMonthFromValue( SectionInfo sec )
		{
			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
					return AddSymbol( Value.Month, sec.Length, SpaceSymbol, true );
				case SectionDisplayType.NumericWithZero:
					return AddSymbol( Value.Month, sec.Length, DEF_ZERO_CHAR, true );
				case SectionDisplayType.Name:
					// Month is 1-based and the names array is 0-based, hence the minus one.
					string strMonthName = MonthNames[ Value.Month - 1 ];
					return AddSymbol( strMonthName, sec.Length, SpaceSymbol, false );
				case SectionDisplayType.Abbreviature:
					string strMonthNameAbbreviature = AbbreviatedMonthNames[ Value.Month - 1];
					return AddSymbol( strMonthNameAbbreviature, sec.Length, SpaceSymbol, false );
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionYearFromValue( SectionInfo sec )
		{
			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
					return AddSymbol( Value.Year, sec.Length, SpaceSymbol, true );
				case SectionDisplayType.NumericWithZero:
					return AddSymbol( Value.Year, sec.Length, DEF_ZERO_CHAR, true );
				default:
					// Only numeric display types are valid for a year. Any other type throws.
					throw new ArgumentException( "Unknown section type" );
			}
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionHourFromValue( SectionInfo sec )
		{
			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
					return AddSymbol( Value.Hour, sec.Length, SpaceSymbol, true );
				case SectionDisplayType.NumericWithZero:
					return AddSymbol( Value.Hour, sec.Length, DEF_ZERO_CHAR, true );
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionHour12FromValue( SectionInfo sec )
		{
			// Maps 13 to 23 onto 1 to 11 and 0 onto 12. Hour 12 is shown unchanged.
			int hour = Value.Hour;
			if ( hour > DEF_PM_HOURS )
			{
				hour -= DEF_PM_HOURS;
			}
			else if ( hour == 0 )
			{
				hour = DEF_PM_HOURS;
			}

			// For example, 15:00 in a length-2 NumericWithZero section shows "03".
			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
					return AddSymbol( hour, sec.Length, SpaceSymbol, true );
				case SectionDisplayType.NumericWithZero:
					return AddSymbol( hour, sec.Length, DEF_ZERO_CHAR, true );
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionMinuteFromValue( SectionInfo sec )
		{
			// Display types other than the two numeric ones give an empty section.
			string sValue = string.Empty;
			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
					sValue = AddSymbol( Value.Minute, sec.Length, SpaceSymbol, true );
					break;
				case SectionDisplayType.NumericWithZero:
					sValue = AddSymbol( Value.Minute, sec.Length, DEF_ZERO_CHAR, true );
					break;
			}

			return sValue;
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionSecondFromValue( SectionInfo sec )
		{
			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
					return AddSymbol( Value.Second, sec.Length, SpaceSymbol, true );
				case SectionDisplayType.NumericWithZero:
					return AddSymbol( Value.Second, sec.Length, DEF_ZERO_CHAR, true );
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionMillisecondFromValue( SectionInfo sec )
		{
			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
					return AddSymbol( Value.Millisecond, sec.Length, SpaceSymbol, true );
				case SectionDisplayType.NumericWithZero:
					return AddSymbol( Value.Millisecond, sec.Length, DEF_ZERO_CHAR, true );
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec">section</param>
		/// <returns>text</returns>
		private string GetSectionAMPMFromValue( SectionInfo sec )
		{
			int hour = Value.Hour;
			// Hours 12 to 23 use PMDesignator and 0 to 11 use AMDesignator, padded on the right to
			// the section width.
			string strAddSym = ( hour >= DEF_PM_HOURS ? PMDesignator : AMDesignator );
			return AddSymbol( strAddSym, sec.Length, SpaceSymbol, false );
		}

		/// <summary>
		/// get section text from value
		/// </summary>
		/// <param name="sec"></param>
		/// <returns>text</returns>
		private string GetSectionFromValue( SectionInfo sec )
		{
			if ( sec == null )
			{
				throw new ArgumentNullException( "sec" );
			}

			PatternInfo pattern = sec.Pattern;
			// Dispatch by section type. Unknown types render as empty text.
			switch ( pattern.Type )
			{
				case SectionType.Day:
					return GetSectionDayFromValue( sec );
				case SectionType.Month:
					return GetSectionMonthFromValue( sec );
				case SectionType.Year:
					return GetSectionYearFromValue( sec );
				case SectionType.Hour:
					return GetSectionHourFromValue( sec );
				case SectionType.Hour_12:
					return GetSectionHour12FromValue( sec );
				case SectionType.Minute:
					return GetSectionMinuteFromValue( sec );
				case SectionType.Second:
					return GetSectionSecondFromValue( sec );
				case SectionType.Millisecond:
					return GetSectionMillisecondFromValue( sec );
				case SectionType.AMPM:
					return GetSectionAMPMFromValue( sec );
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// set value by section text
		/// </summary>
		/// <param name="dtValue">value</param>
		/// <param name="sec">section</param>
		/// <param name="strVal">section text</param>
		private void SetValueBySectionDay( ref DateTime dtValue, SectionInfo sec, string strVal )
		{
			double dVal = 0;

			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
				case SectionDisplayType.NumericWithZero:
					// A failed parse leaves dVal at 0, which the check below treats as "no
					// change".
					double.TryParse( strVal, NumberStyles.Integer, Culture, out dVal );
					break;
				case SectionDisplayType.Name:
					// GetNumberByName returns a 1-based index, or 0 when nothing matches.
					dVal = GetNumberByName( strVal, DayNames );
					break;
				case SectionDisplayType.Abbreviature:
					dVal = GetNumberByName( strVal, AbbreviatedDayNames );
					break;
			}
			// The date starts on day 1, so day N adds N-1 days. For example, "15" adds 14, and 0
			// or 1 add nothing.
			if ( 1 < dVal )
			{
				dtValue = dtValue.AddDays( (int)dVal - 1 );
			}
		}

		/// <summary>
		/// set value by section text
		/// </summary>
		/// <param name="dtValue">value</param>
		/// <param name="sec">section</param>
		/// <param name="strVal">section text</param>
		private void SetValueBySectionMonth( ref DateTime dtValue, SectionInfo sec, string strVal )
		{
			double dVal = 0;

			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
				case SectionDisplayType.NumericWithZero:
					double.TryParse( strVal, NumberStyles.Integer, Culture, out dVal );
					break;
				case SectionDisplayType.Name:
					dVal = GetNumberByName( strVal, MonthNames );
					break;
				case SectionDisplayType.Abbreviature:
					dVal = GetNumberByName( strVal, AbbreviatedMonthNames );
					break;
			}
			if ( 1 < dVal )
			{
				// The date starts in January, so month 3 adds 2 months.
				dtValue = dtValue.AddMonths( (int)dVal - 1 );
			}
		}

		/// <summary>
		/// set value by section text
		/// </summary>
		/// <param name="dtValue">value</param>
		/// <param name="sec">section</param>
		/// <param name="strVal">section text</param>
		private void SetValueBySectionYear( ref DateTime dtValue, SectionInfo sec, string strVal )
		{
			double dVal = 0;

			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
				case SectionDisplayType.NumericWithZero:
					double.TryParse( strVal, NumberStyles.Integer, Culture, out dVal );
					break;
			}
			if ( 1 < dVal )
			{
				// The date starts in year 1, so "2024" adds 2023 years.
				dtValue = dtValue.AddYears( (int)dVal - 1 );
			}
		}

		/// <summary>
		/// set value by section text
		/// </summary>
		/// <param name="dtValue">value</param>
		/// <param name="sec">section</param>
		/// <param name="strVal">section text</param>
		private void SetValueBySectionHour( ref DateTime dtValue, SectionInfo sec, string strVal )
		{
			double dVal = 0;

			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
				case SectionDisplayType.NumericWithZero:
					double.TryParse( strVal, NumberStyles.Integer, Culture, out dVal );
					break;
			}
			if ( 1 < dVal )
			{
				// Hours start at 0, so the parsed hour is added as is, without the minus one used
				// for dates.
				dtValue = dtValue.AddHours( dVal );
			}
		}

		/// <summary>
		/// set value by section text
		/// </summary>
		/// <param name="dtValue">value</param>
		/// <param name="sec">section</param>
		/// <param name="strVal">section text</param>
		private void SetValueBySectionMinute( ref DateTime dtValue, SectionInfo sec, string strVal )
		{
			double dVal = 0;

			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
				case SectionDisplayType.NumericWithZero:
					double.TryParse( strVal, NumberStyles.Integer, Culture, out dVal );
					break;
			}
			if ( 1 < dVal )
			{
				dtValue = dtValue.AddMinutes( (int)dVal );
			}
		}

		/// <summary>
		/// set value by section text
		/// </summary>
		/// <param name="dtValue">value</param>
		/// <param name="sec">section</param>
		/// <param name="strVal">section text</param>
		private void SetValueBySectionSecond( ref DateTime dtValue, SectionInfo sec, string strVal )
		{
			double dVal = 0;

			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
				case SectionDisplayType.NumericWithZero:
					double.TryParse( strVal, NumberStyles.Integer, Culture, out dVal );
					break;
			}
			// Seconds and milliseconds also start at 0 and are added directly.
			if ( 1 <= dVal )
			{
				dtValue = dtValue.AddSeconds( (int)dVal );
			}
		}

		/// <summary>
		/// set value by section text
		/// </summary>
		/// <param name="dtValue">value</param>
		/// <param name="sec">section</param>
		/// <param name="strVal">section text</param>
		private void SetValueBySectionMillisecond( ref DateTime dtValue, SectionInfo sec, string strVal )
		{
			double dVal = 0;

			PatternInfo pattern = sec.Pattern;
			switch ( pattern.DisplayType )
			{
				case SectionDisplayType.Numeric:
				case SectionDisplayType.NumericWithZero:
					double.TryParse( strVal, NumberStyles.Integer, Culture, out dVal );
					break;
			}
			if ( 1 <= dVal )
			{
				dtValue = dtValue.AddMilliseconds( (int)dVal );
			}
		}

		/// <summary>
		/// set value by section text
		/// </summary>
		/// <param name="dtValue">value</param>
		/// <param name="sec">section</param>
		/// <param name="strVal">section text</param>
		private void SetSectionAMPMFromValue( ref DateTime dtValue, SectionInfo sec, string strVal )
		{
			// Only an exact match with PMDesignator adds 12 hours. Any other text adds nothing.
			int iAdd = ( strVal == PMDesignator ? DEF_PM_HOURS : 0 );
			dtValue =  dtValue.AddHours( iAdd );
		}

		private void SetValueBySection( ref DateTime dtValue, SectionInfo sec )
		{
			// The raw section text is cut from Text at the section's position and length, so Text
			// must cover every editable section.
			string sVal = Text.Substring( sec.Position, sec.Length );
			int minSectVal = GetSectionMinValue( sec );
			PatternInfo pattern = sec.Pattern;
			switch ( pattern.Type )
			{
				case SectionType.Day:
					// Starting from DateTime.MinValue, whose day, month and year are 1 and whose
					// time parts are 0, these offsets come to zero.
					dtValue = dtValue.AddDays( -c_dtDefaultDateTimeValue.Day + minSectVal );
					// A short section borrows leading digits from the current Value; see
					// GetPartOfDate.
					sVal = GetPartOfDate( Value.Day.ToString(), sVal, sec );
					SetValueBySectionDay( ref dtValue, sec, sVal );
					break;
				case SectionType.Month:
					dtValue = dtValue.AddMonths( -c_dtDefaultDateTimeValue.Month + minSectVal );
					sVal = GetPartOfDate( Value.Month.ToString(), sVal, sec );
					SetValueBySectionMonth( ref dtValue, sec, sVal );
					break;
				case SectionType.Year:
					dtValue = dtValue.AddYears( -c_dtDefaultDateTimeValue.Year + minSectVal );
					sVal = GetPartOfDate( Value.Year.ToString(), sVal, sec );
					SetValueBySectionYear( ref dtValue, sec, sVal );
					break;
				case SectionType.Hour:
				case SectionType.Hour_12:
					dtValue = dtValue.AddHours( -c_dtDefaultDateTimeValue.Hour );
					sVal = GetPartOfDate( Value.Hour.ToString(), sVal, sec );
					SetValueBySectionHour( ref dtValue, sec, sVal );
					break;
				case SectionType.AMPM:
					// The AM/PM text is passed through unchanged, because the hour string is no
					// longer than the designator section in the usual case.
					sVal = GetPartOfDate( Value.Hour.ToString(), sVal, sec );
					SetSectionAMPMFromValue( ref dtValue, sec, sVal );
					break;
				case SectionType.Minute:
					dtValue = dtValue.AddMinutes( -c_dtDefaultDateTimeValue.Minute );
					sVal = GetPartOfDate( Value.Minute.ToString(), sVal, sec );
					SetValueBySectionMinute( ref dtValue, sec, sVal );
					break;
				case SectionType.Second:
					dtValue = dtValue.AddSeconds( -c_dtDefaultDateTimeValue.Second );
					sVal = GetPartOfDate( Value.Second.ToString(), sVal, sec );
					SetValueBySectionSecond( ref dtValue, sec, sVal );
					break;
				case SectionType.Millisecond:
					dtValue = dtValue.AddMilliseconds( -c_dtDefaultDateTimeValue.Millisecond );
					sVal = GetPartOfDate( Value.Millisecond.ToString(), sVal, sec );
					SetValueBySectionMillisecond( ref dtValue, sec, sVal );
					break;						
			}
		}
		
		protected string GetPartOfDate( string sValue, string sSuffix, SectionInfo sec )
		{
			string sResult = sSuffix;

			// Prefixes the missing leading digits. For example, value "2024", a length-2 section
			// and suffix "25" give "20" + "25" = "2025". A value no longer than the section
			// returns the suffix alone.
			if ( sValue.Length > sec.Length )
			{
				sResult = sValue.Substring( 0, sValue.Length - sec.Length ) + sSuffix;

			}
			return sResult;
		}

		protected bool IsUserOverrideCulture()
		{
			// Decides whether LoadViewState and SaveViewState handle the per-property culture
			// overrides.
			bool bRes = ( CultureSourceType.UserOverride == CultureSource  );
			return bRes;
		}	

		protected string GetKey( ECultureProperties eKey )
		{
			string sRes = m_sCulturePropertNames[ (int)eKey ];
			return sRes;
		}

		protected override void UpdateText()
		{
			// Rebuilds the visible text from Value, or uses NullString in the null state.
			Text = GetTextFromValue();
		}

		private void UpdateFormatPattern()
		{
			char patternChar = DEF_PATTERN_LONG;
			switch ( Format )
			{
				case DateTimeFormatType.Long:
					patternChar = DEF_PATTERN_LONG;
					break;
				case DateTimeFormatType.Short:
					patternChar = DEF_PATTERN_SHORT;
					break;
				case DateTimeFormatType.Time:
					patternChar = DEF_PATTERN_TIME;
					break;
				case DateTimeFormatType.CustomChar:
					patternChar = CustomFormatChar;
					break;
				default:
					// Any other Format uses CustomFormat verbatim and returns early after
					// reparsing.
					m_strFormatString = CustomFormat;
					RefreshDTFParserData();
					return;
			}

			// Takes the culture's first pattern for the letter, so it must run after every culture
			// change to stay consistent.
			string[] patterns = DateTimeFormat.GetAllDateTimePatterns( patternChar );
			m_strFormatString = patterns[ 0 ];

			RefreshDTFParserData();
		}

		private void UpdateCulture()
		{
			// Each source is rebuilt by name with user overrides enabled, then merged.
			CultureInfo culture = null;
			switch ( CultureSource )
			{
				case CultureSourceType.FromClient:
					culture = new CultureInfo( ClientSideCulture.Name, true );
					break;
				case CultureSourceType.FromServer:
					culture = new CultureInfo( Utilities.ServerSideCulture.Name, true );
					break;
				case CultureSourceType.UserOverride:
					culture = new CultureInfo( UserOverrideCulture.Name, true );
					break;
			}			

			MergeCulture( culture );
		}

		private void MergeCulture( CultureInfo culture )
		{
			// In design mode after load, the flags are cleared and the culture is kept as it is.
			if( IsLoaded() && Site != null && Site.DesignMode )
			{
				m_bChangeAMDesignator = false;
				m_bChangeDateSeparator = false;
				m_bChangePMDesignator = false;
				m_bChangeTimeSeparator = false;
				return;
			}

			// Reads such as AMDesignator still come from the old m_culture here. That is why the
			// copy happens before m_culture is replaced.
			DateTimeFormatInfo dateTimeFormat = culture.DateTimeFormat;
			if ( m_bChangeAMDesignator ) 
			{
				dateTimeFormat.AMDesignator = AMDesignator;
			}

			if ( m_bChangeDateSeparator ) 
			{
				dateTimeFormat.DateSeparator = DateSeparator;
			}

			if ( m_bChangePMDesignator ) 
			{
				dateTimeFormat.PMDesignator = PMDesignator;
			}

			if ( m_bChangeTimeSeparator ) 
			{
				dateTimeFormat.TimeSeparator = TimeSeparator;
			}

			m_culture = culture;
			// Reparses and rebuilds the text under the new culture when CanUpdate allows it.
			OnCultureChanged( EventArgs.Empty );
		}

		private bool ValidateCustomFormat( string formatPattern )
		{
			return m_DTFParser.ValidateFormatString( formatPattern );
		}

		private string GetRegExp() 
		{
           return string.Empty;
		}

		private void RefreshDTFParserData()
		{
			// Longest names are handed over before Parse, so name sections get a width that fits
			// every name.
			m_DTFParser.DayMaxLength = Utilities.GetMaxLength( DayNames );
			m_DTFParser.ShortDayMaxLength = Utilities.GetMaxLength( AbbreviatedDayNames );
			m_DTFParser.MonthMaxLength = Utilities.GetMaxLength( MonthNames );
			m_DTFParser.ShortMonthMaxLength = Utilities.GetMaxLength( AbbreviatedMonthNames );

			m_DTFParser.Parse();
		}

		private void SetSectionAttributes( System.Web.UI.AttributeCollection attributes )
		{
			// Each list gets one space-separated entry per section, all in the same order, which
			// the client splits by index.
			SectionInfo[] sections = m_DTFParser.Sections;
			StringBuilder starts = new StringBuilder();
			StringBuilder lengths = new StringBuilder();
			StringBuilder mins = new StringBuilder();
			StringBuilder maxs = new StringBuilder();
			StringBuilder values = new StringBuilder();
			StringBuilder types = new StringBuilder();
			StringBuilder displTypes = new StringBuilder();
			StringBuilder readOnlys = new StringBuilder();
            DateTime curMonth = DateTime.MaxValue;
		    int daysInCurMonth = 31;

			// fill arrays - sections infomation
			for ( int i = 0, iCount = m_DTFParser.Sections.Length; i < iCount; i++ )
			{
				SectionInfo info = sections[ i ];

				string max = info.Pattern.MaxValue.ToString();
				string min = GetSectionMinValue( info ).ToString();
				string val = GetSectionValue( info );
				int iType = (int)info.Pattern.Type;
				int iDisplType = (int)info.Pattern.DisplayType;
				
                int iReadOnly = ( info.Pattern.IsReadOnly ? 1 : 0 );

				starts.Append( " " );
				starts.Append( info.Position.ToString() );

				lengths.Append( " " );
				lengths.Append( info.Length.ToString() );

				// A section maximum of -1 marks the day as month-dependent, and it is replaced
				// with the length of Value's month. February 2024, for example, gives 29. Other -1
				// values are sent unchanged.
				if ( max == "-1" )
				{
					if ( info.Pattern.Type == SectionType.Day )
					{
                        daysInCurMonth = DateTime.DaysInMonth(Value.Year, Value.Month);
						max = daysInCurMonth.ToString();
					}
				}

				maxs.Append( " " );
				maxs.Append( max );

				mins.Append( " " );
				mins.Append( min );

				values.Append( " " );
				values.Append( val );

				types.Append( " " );
				types.Append( iType.ToString() );

				displTypes.Append( " " );
				displTypes.Append( iDisplType.ToString() );

				readOnlys.Append( " " );
				readOnlys.Append( iReadOnly );
			}


			attributes["countSec"] = m_DTFParser.Sections.Length.ToString();
			// Remove(0, 1) drops the leading space. This assumes at least one section, since
			// Remove on an empty builder throws.
			attributes["secStarts"] = starts.Remove( 0, 1 ).ToString();
			attributes["secLengths"] = lengths.Remove( 0, 1 ).ToString();
			attributes["secMaxs"] = maxs.Remove( 0, 1 ).ToString();
			attributes["secMins"] = mins.Remove( 0, 1 ).ToString();
			attributes["secTypes"] = types.Remove( 0, 1 ).ToString();
			attributes["secDisplayTypes"] = displTypes.Remove( 0, 1 ).ToString();
			attributes["secValues"] = values.Remove( 0, 1 ).ToString();
			attributes["secReadOnly"] = readOnlys.Remove( 0, 1 ).ToString();
			// The two designators are joined with a single space.
			attributes["secAMPM"] = string.Format( "{0} {1}", AMDesignator, PMDesignator );

			curMonth = curMonth.AddDays( daysInCurMonth - curMonth.Day );

			// The absolute limits from Utilities, as opposed to the minVal and maxVal attributes
			// taken from MinValue and MaxValue.
			attributes["minDate"] = GetDateString(Utilities.DateTimeMin);
			attributes["maxDate"] = GetDateString( Utilities.DateTimeMax );
		}

		private int GetSectionMinValue( SectionInfo section )
		{
			// Year, month, day and AM/PM start at 1, and the time parts start at 0.
			PatternInfo pattern = section.Pattern;
			switch ( pattern.Type )
			{
                case SectionType.Year:
                case SectionType.Month:
                case SectionType.Day:
				case SectionType.AMPM:
					return 1;
				default:
					return 0;
			}
		}

		private string GetSectionValue( SectionInfo section )
		{
			DateTime val = Value;
			SectionDisplayType pef = section.Pattern.DisplayType;
			switch ( section.Pattern.Type )
			{
				case SectionType.Day:
					// Name sections report the day of week as 1 to 7, with Sunday as 1, instead of
					// the day of month.
					if ( pef == SectionDisplayType.Abbreviature || pef == SectionDisplayType.Name )
                        return ( (int) val.DayOfWeek + 1 ).ToString( DateTimeFormat );
					return val.Day.ToString( DateTimeFormat );
				case SectionType.Month:
					return val.Month.ToString( DateTimeFormat );
				case SectionType.Year:
					return val.Year.ToString( DateTimeFormat );
				case SectionType.Hour:
					return val.Hour.ToString( DateTimeFormat );
				case SectionType.Minute:
					return val.Minute.ToString( DateTimeFormat );
				case SectionType.Second:
					return val.Second.ToString( DateTimeFormat );
				case SectionType.Millisecond:
					return val.Millisecond.ToString( DateTimeFormat );
				// Hour_12 and AMPM sections fall through here and report an empty value.
				default:
					return string.Empty;
			}
		}

		private string GetNamesString( string[] names )
		{
			// Names are joined with single spaces after Utilities.LightUnescape. The trim removes
			// trailing spaces, such as those left by the empty thirteenth entry in .NET month name
			// arrays.
			StringBuilder namesStrSb = new StringBuilder();

			for ( int i = 0, iCount = names.Length; i < iCount; i++ )
			{
				namesStrSb.Append( " " );
				namesStrSb.Append( Utilities.LightUnescape( names[ i ] ) );
			}

			string namesStr = namesStrSb.Remove( 0, 1 ).ToString();
			return namesStr.TrimEnd(" ".ToCharArray()) ;
		}

		private string AddSymbol( int val, int length, char sym, bool isLeft )
		{
			return AddSymbol( val.ToString(), length, sym, isLeft );
		}

		private string AddSymbol( string val, int length, char sym, bool isLeft )
		{
			// A positive difference pads: on the left for numbers, on the right for names. A
			// negative difference truncates: numbers keep their rightmost digits and names keep
			// their first characters.
			int iDif = length - val.Length;

			// Char 0 counts as a space.
			sym = ( sym == 0 ? ' ' : sym );

			if ( iDif > 0 )
			{
				if ( isLeft )
					val = new string( sym, iDif ) + val;
				else
					val += new string( sym, iDif );
			}
			else if ( iDif < 0 )
			{
				if ( isLeft )
				{
					// For example, "2005" with length 2 gives "05", then "5", which is padded
					// again to "05" with '0' or " 5" with a space.
					val = val.Substring( -iDif, length );
					val = RemoveLeadingZero( val );
					// This recursion always ends: the stripped string is no longer than length, so
					// the next call only pads or returns.
					val = AddSymbol( val, length, sym, isLeft );
				}
				else
				{
					val = val.Substring( 0, length );
				}
			}

			return val;
		}

		private string RemoveLeadingZero( string val )
		{
			int iLength = val.Length;
			int i = 0;
			// An all-zero string becomes empty, and the caller then pads it back to full width.
			while ( i < iLength && val[ i ] == DEF_ZERO_CHAR )
				i++;

			return val.Remove( 0, i );
		}

		private int GetNumberByName( string val, string[] names )
		{
			int iCount = names.Length;

			for ( int i = 0; i < iCount; i ++ )
			{
				string name = names[ i ];
				// Prefix match, first hit wins, 1-based. val must be at least as long as every
				// name; section widths come from the longest names.
				if ( name == val.Substring( 0, name.Length ) )
				{
					return( i + 1 );
				}
			}

			// 0 means no match, and the SetValueBySection methods treat it as no change.
			return 0;
		}

		private string GetDateString( DateTime date )
		{
			// Layout is "year month day hour minute second millisecond" without zero padding. For
			// example, 2024-03-05 14:07:09.250 becomes "2024 3 5 14 7 9 250".
			StringBuilder dateStr = new StringBuilder();

			dateStr.Append( date.Year.ToString() );
			dateStr.Append( " " );
			dateStr.Append( date.Month.ToString() );
			dateStr.Append( " " );
			dateStr.Append( date.Day.ToString() );
			dateStr.Append( " " );
			dateStr.Append( date.Hour.ToString() );
			dateStr.Append( " " );
			dateStr.Append( date.Minute.ToString() );
			dateStr.Append( " " );
			dateStr.Append( date.Second.ToString() );
			dateStr.Append( " " );
			dateStr.Append( date.Millisecond.ToString() );


			return dateStr.ToString();
		}

		private DateTime GetDateFromString( string sVal )
		{
			// Expects the seven parts written by GetDateString. Missing parts or non-numeric text
			// make indexing or int.Parse throw.
			string[] dateParts = sVal.Split( ' ' );
			DateTime date = DateTime.MinValue;

			// The date starts at MinValue, day 1 in January. Each part adds its difference, so
			// year 2024 adds 2023 years. Setting the month before the day, from day 1, keeps
			// AddMonths from clamping a day such as 31.
			date = date.AddYears( int.Parse( dateParts[ 0 ] ) - date.Year );
			date = date.AddMonths( int.Parse( dateParts[ 1 ] ) - date.Month );
			date = date.AddDays( int.Parse( dateParts[ 2 ] ) - date.Day );
			date = date.AddHours( int.Parse( dateParts[ 3 ] ) - date.Hour );
			date = date.AddMinutes( int.Parse( dateParts[ 4 ] ) - date.Minute );
			date = date.AddSeconds( int.Parse( dateParts[ 5 ] ) - date.Second );
			date = date.AddMilliseconds( int.Parse( dateParts[ 6 ] ) - date.Millisecond );

			return date;
		}
	}
}
