/*
 * Renders a date text box with a drop-down button beside it, followed by an absolutely positioned
 * calendar popup whose previous/next links and month and year lists call into the client script
 * object named by JScriptWrappedClass, always passing ClientID. Calendar appearance reaches the
 * browser as attributes on the inner text box: SetStyleAttributes writes merged style strings, and
 * Render adds the week start, day name format and year count. The style objects persist through
 * view state under fixed keys. The month and year lists are rebuilt whenever the value or culture
 * changes. In the designer with ShowDropDown on, the day grid is drawn on the server from those
 * same attributes, so RenderChildren must call SetStyleAttributes before DrawCalendarInDesignMode.
 */
using System;
using System.Text;
using System.Resources;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Globalization;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Syncfusion.Web.UI.WebControls.Tools;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents control that allows for editing date. Contain textbox for editing and calendar for choice.
	/// </summary>	
	[ToolboxData("<{0}:DropDownCalendarControl runat=server></{0}:DropDownCalendarControl>")]
	[ToolboxBitmap(typeof(DropDownCalendarControl),"ToolboxIcons.DropDownCalendarControl.bmp")]
	[DefaultProperty("Text")]
    public class DropDownCalendarControl : DateTimeTextBox
	{
		#region Constants

		/// <summary>
		/// Script include template whose {0} is filled with the resolved script folder in
		/// OnRegisterClientScriptBlocks.
		/// </summary>
		private const string c_sTemlateCalendarControlScript =
			"<script language=\"javascript\" src=\"{0}CalendarControl.js\"></script>";		
        
		// count days on calendar
		const int DEF_WEEK_DAY_COUNT = 7;
		/// <summary>
		/// Shared z-index, written both on the popup div and on the control's own style by
		/// CorrectControlStyle, so the popup layers above neighbouring content.
		/// </summary>
		const int c_nDefZIndex		= 999;

		/// <summary>
		/// Opens the one-row table that holds the text box cell and the button cell. {0} receives
		/// only the numeric part of Width and is written with a px suffix.
		/// </summary>
		const string DEF_TABLE_BEGIN = @"<table cellspacing=0 cellpading=0 width='{0}px' height=100%  style='margin:0; vertical-align: middle; '>
				<tr><td width=100%  style='border:0; margin:0; padding:0;'>";

		const string DEF_TABLE_END = @"</td></tr></table>";

		/// <summary>
		/// Placeholders: {0} client class, {1} ClientID, {2} cellpadding, {3} cellspacing, {4}
		/// calendar table style attributes, {5} display value (none or block), {6} z-index. Focus
		/// leaving the div goes to OnFocusOut.
		/// </summary>
		const string DEF_DIV_CALENDAR_BEGIN_FORMAT =
			"<div name='calendar' onfocusout='{0}.OnFocusOut( event, \"{1}\");' style='z-index:{6}; display:{5}; position: absolute; background: white; border:0;'>" +
				"<table cellpadding={2} cellspacing={3} {4}>";

		/// <summary>
		/// Starts the header row. {3} is the title style on the row, and {4} is the color attribute
		/// for the previous-month link; the month list is written after this.
		/// </summary>
		const string DEF_DIV_CALENDAR_HEADER_1_FORMAT = "<tr {3}><td>" +
			"<a {4} href=# onclick='{0}.OnPrevMonth( event,\"{1}\");' >{2}</a></td><td>";
		const string DEF_DIV_CALENDAR_HEADER_2 = "</td><td>";
		/// <summary>
		/// Closes the year cell and adds the next-month link, giving the header four cells, which
		/// matches colspan=4 in the end format.
		/// </summary>
		const string DEF_DIV_CALENDAR_HEADER_3_FORMAT = 
			"</td><td><a {3} href=# onclick='{0}.OnNextMonth(  event, \"{1}\");'>{2}</a></td></tr>";
        
		/// <summary>
		/// {0} is either the design-time day grid or an empty span.
		/// </summary>
		const string DEF_DIV_CALENDAR_END_FORMAT =
			"<tr><td colspan=4 style='padding:0'>{0}</td></tr></table></div>";

		/// <summary>
		/// Closes the text box cell and opens the button cell; {0} is m_buttonBorderStyle, which is
		/// empty unless changed.
		/// </summary>
		const string DEF_TD_BUTTON_FORMAT = "</td><td style='border:{0}; margin:0; padding:0;'>";
		const string DEF_BUTTON_URL = "btndown.gif";
		const string c_sButtonStyle = "width:15px; height:22px; padding:0px; ";
		/// <summary>
		/// Focus-out handler used on the year list, with the same signature as the div's handler.
		/// </summary>
		const string DEF_EVENT_COMBO_FOCUSOUT = "{0}.OnFocusOut( event, \"{1}\");";
		
		/// <summary>
		/// These defaults serve both as DefaultValue attributes for the designer and as view-state
		/// fallbacks, so changing one changes both.
		/// </summary>
		const int c_nDefaultValueCellSpacing					= 0;
		const int c_nDefaultValueCellPadding					= 4;
		const string c_strDefaultValuePrevMonthText				= "&lt;";
		const string c_strDefaultValueNextMonthText				= "&gt;";
		const DayNameFormat c_dnfDefaultValueDayNameFormat		= DayNameFormat.Short;
		const bool c_bDefaultValueShowHeader					= true;
		const DayOfWeek c_dowDefaultValueStartWeekDay			= DayOfWeek.Monday;
		const bool c_bDefaultValueShowDropDown					= false;
		const bool c_bDefaultAutoPostBack						= false;

		#endregion

		#region Properties

		[Category("LayoutCalendar"),
		DefaultValueAttribute(c_nDefaultValueCellSpacing),
		Browsable(true),
		Description("Indicates the calendar table cellspacing.")]
		public int CellSpacing 
		{
			get 
			{
				// Reads the stored value under this key, passing the constant as the default.
				return (int)GetViewState("CellSpacing", c_nDefaultValueCellSpacing);
			}
			set 
			{
				// Skips the SetViewState call when the value is unchanged; the other state-backed
				// properties below follow the same pattern.
				if (CellSpacing != value) 
				{
					SetViewState("CellSpacing", value, c_nDefaultValueCellSpacing);
				}
			}
		}

		/// <summary>
		/// Designer convention: ShouldSerializeX decides whether the property is persisted to
		/// markup, and ResetX restores it from the properties grid.
		/// </summary>
		private bool ShouldSerializeCellSpacing()
		{
			return ! CellSpacing.Equals( c_nDefaultValueCellSpacing );
		}

		private void ResetCellSpacing()
		{
			this.CellSpacing = c_nDefaultValueCellSpacing;
		}

		[Category("LayoutCalendar"),
		DefaultValueAttribute(c_nDefaultValueCellPadding),
		Browsable(true),
		Description("Indicates the calendar table cellpadding.")]
		public int CellPadding 
		{
			get 
			{
				return (int)GetViewState("CellPadding", c_nDefaultValueCellPadding);
			}
			set 
			{
				if (CellPadding != value) 
				{
					SetViewState("CellPadding", value, c_nDefaultValueCellPadding);
				}
			}
		}

		private bool ShouldSerializeCellPadding()
		{
			return ! CellPadding.Equals( c_nDefaultValueCellPadding );
		}

		private void ResetCellPadding()
		{
			this.CellPadding = c_nDefaultValueCellPadding;
		}

		[Category("Appearance"),
		DefaultValueAttribute(c_strDefaultValuePrevMonthText),
		Browsable(true),
		Description("Indicates Previous Month.")]
		public string PrevMonthText 
		{
			get 
			{
				return (string)GetViewState("PrevMonthText", c_strDefaultValuePrevMonthText);
			}
			set 
			{
				if (PrevMonthText != value) 
				{
					SetViewState("PrevMonthText", value, c_strDefaultValuePrevMonthText);
				}
			}
		}

		private bool ShouldSerializePrevMonthText()
		{
			// String comparison here is by value, so a text equal to the default is not persisted.
			return PrevMonthText != c_strDefaultValuePrevMonthText;
		}

		private void ResetPrevMonthText()
		{
			this.PrevMonthText = c_strDefaultValuePrevMonthText;
		}
		

		[Category("Appearance"),
		DefaultValueAttribute(c_strDefaultValueNextMonthText),
		Browsable(true),
		Description("Indicates Next Month.")]
		public string NextMonthText 
		{
			get 
			{
				return (string)GetViewState("NextMonthText", c_strDefaultValueNextMonthText);
			}
			set 
			{
				if (NextMonthText != value) 
				{
					SetViewState("NextMonthText", value, c_strDefaultValueNextMonthText);
				}
			}
		}

		private bool ShouldSerializeNextMonthText()
		{
			return NextMonthText != c_strDefaultValueNextMonthText;
		}

		private void ResetNextMonthText()
		{
			this.NextMonthText = c_strDefaultValueNextMonthText;
		}


		[DefaultValueAttribute(c_dnfDefaultValueDayNameFormat),
		Browsable(true),
		Category("Appearance"),
		Description("Indicates the Weekday's format for DropDownCalender Control.")]
		public DayNameFormat DayNameFormat 
		{
			get 
			{
				return (DayNameFormat)GetViewState("DayNameFormat", c_dnfDefaultValueDayNameFormat);
			}
			set 
			{
				if (this.DayNameFormat != value)
				{
					SetViewState("DayNameFormat", value, c_dnfDefaultValueDayNameFormat);
				}
			}
		}

		private bool ShouldSerializeDayNameFormat()
		{
			return ! DayNameFormat.Equals( c_dnfDefaultValueDayNameFormat );
		}

		private void ResetDayNameFormat()
		{
			this.DayNameFormat = c_dnfDefaultValueDayNameFormat;
		}

		[Category("Appearance"),
		DefaultValueAttribute(c_bDefaultValueShowHeader),
		Browsable(true),
		Description("Indicates if DayHeader is displayed.")]
		public bool ShowHeader 
		{
			get 
			{
				return (bool)GetViewState("ShowHeader", c_bDefaultValueShowHeader);
			}
			set 
			{
				if (ShowHeader != value) 
				{
					SetViewState("ShowHeader", value, c_bDefaultValueShowHeader);
				}
			}
		}

		private bool ShouldSerializeShowHeader()
		{
			return ! ShowHeader.Equals( c_bDefaultValueShowHeader );
		}

		private void ResetShowHeader()
		{
			this.ShowHeader = c_bDefaultValueShowHeader;
		}


		[DefaultValueAttribute( c_dowDefaultValueStartWeekDay ),
		Category("Appearance"),
		Browsable(true),
		Description("Specify the first weekday that should be displayed.")]
		public DayOfWeek StartWeekDay 
		{
			get 
			{
				// The enum is stored boxed and cast back on read.
				return (DayOfWeek)GetViewState("StartWeekDay", c_dowDefaultValueStartWeekDay);

			}
			set 
			{
				if (StartWeekDay != value) 
				{
					SetViewState("StartWeekDay", value, c_dowDefaultValueStartWeekDay);
				}
			}
		}

		private bool ShouldSerializeStartWeekDay()
		{
			return ! StartWeekDay.Equals( c_dowDefaultValueStartWeekDay );
		}

		private void ResetStartWeekDay()
		{
			this.StartWeekDay = c_dowDefaultValueStartWeekDay;
		}


		#endregion

		#region Private members
	    
		/// <summary>
		/// Calendar style objects exposed as inner properties; they are turned into style strings
		/// at render time.
		/// </summary>
		private TableItemStyle m_otherDayStyle		= new TableItemStyle();
		private TableItemStyle m_weekendDayStyle	= new TableItemStyle();
		private TableItemStyle m_todayDayStyle		= new TableItemStyle();
		private TableItemStyle m_selectedDayStyle	= new TableItemStyle();
		private TableItemStyle m_dayStyle			= new TableItemStyle();
		private TableItemStyle m_dayHeaderStyle		= new TableItemStyle();      
		private TableItemStyle m_titleStyle			= new TableItemStyle();      
		private TableStyle	   m_calendarStyle		= new TableStyle();
		
		/// <summary>
		/// Number of entries in the year list, centred on Value's year through StartYear.
		/// </summary>
		int			m_iCountYearInCombo			= 10;
		/// <summary>
		/// Border value inserted into the button cell's style; empty by default.
		/// </summary>
		string      m_buttonBorderStyle	        = string.Empty;
		           
		/// <summary>
		/// These lists are rendered directly through RenderControl inside RenderChildren's header
		/// row.
		/// </summary>
		DropDownList m_comboMonthes = new DropDownList();
		DropDownList m_comboYears	= new DropDownList();

		/// <summary>
		/// Besides showing the design-time calendar, this flag makes the Height setter ignore
		/// assignments.
		/// </summary>
		bool		m_bShowDropDown		= false;
		/// <summary>
		/// Lives only in this field, so this class does not carry it in view state.
		/// </summary>
		bool		m_bAutoPostBack		= false;

		#endregion

		#region .ctor
        /// <summary>
		/// .ctor
		/// </summary>	
		public DropDownCalendarControl()
		{
			// Turns off the base class spin buttons; the drop-down button rendered by RenderButton
			// takes the cell beside the text box instead.
			this.ShowSpinButtons = false;
			
			// initiaize images in design mode
			if( Utilities.IsDesignTime() )
			{
				InitializeCalendarDesignTimeImages();
			}
		}
		#endregion

		#region Method Overrides
		
		/// <summary>
		/// Render the calendar clientside script files
		/// </summary>
		protected override void OnRegisterClientScriptBlocks()
		{
			base.OnRegisterClientScriptBlocks();

			// Guards by key so several instances on one page emit the script include only once.
			if( !this.Page.IsClientScriptBlockRegistered( "CalendarControl" ) )
			{
				this.Page.RegisterClientScriptBlock( "CalendarControl", 
					string.Format( c_sTemlateCalendarControlScript, GetResolvedScriptFilesPath() ) );
			}
		}

		protected override void LoadViewState( object savedState )
		{
			// Base runs first so the ViewState dictionary is restored before the style entries are
			// read from it.
			base.LoadViewState( savedState );

			((IStateManager)m_calendarStyle).LoadViewState( ViewState["CalendarStyle"] );
			((IStateManager)m_titleStyle).LoadViewState( ViewState["TitleStyle"] );
			((IStateManager)m_dayStyle).LoadViewState( ViewState["DayStyle"] );
			((IStateManager)m_selectedDayStyle).LoadViewState( ViewState["SelectedDayStyle"] );
			((IStateManager)m_todayDayStyle).LoadViewState( ViewState["TodayDayStyle"] );
			((IStateManager)m_weekendDayStyle).LoadViewState( ViewState["WeekendDayStyle"] );
			((IStateManager)m_otherDayStyle).LoadViewState( ViewState["OtherDayStyle"] );
		}
		protected override object SaveViewState()
		{
			// The style states are stored into ViewState before base.SaveViewState runs, so they
			// are included in the state it returns; calling base first would leave them out.
			ViewState["CalendarStyle"] = ((IStateManager)m_calendarStyle).SaveViewState();
			ViewState["TitleStyle"] = ((IStateManager)m_titleStyle).SaveViewState();
			ViewState["DayStyle"] = ((IStateManager)m_dayStyle).SaveViewState();
			ViewState["SelectedDayStyle"] = ((IStateManager)m_selectedDayStyle).SaveViewState();
			ViewState["TodayDayStyle"] = ((IStateManager)m_todayDayStyle).SaveViewState();
			ViewState["WeekendDayStyle"] = ((IStateManager)m_weekendDayStyle).SaveViewState();
			ViewState["OtherDayStyle"] = ((IStateManager)m_otherDayStyle).SaveViewState();

			return base.SaveViewState();
		}

		protected override void OnInit( EventArgs e )
		{
			base.OnInit (e);

			// The returned reference is discarded; making the call has the page register its
			// postback script, which client code can use when AutoPostBack is on.
			this.Page.GetPostBackEventReference( this );
		}

		protected override void OnChangeValue(EventArgs e)
		{
			// The lists are rebuilt because StartYear moves with Value.Year. For example, a new
			// value in March gives month index 2, and with ten years the year index is always 5.
			base.OnChangeValue(e);
			RefreshMonthYearCombos();
            
			m_comboMonthes.SelectedIndex = Value.Month - 1;
			m_comboYears.SelectedIndex = Value.Year - StartYear;
		}

		protected override void OnCultureChanged(EventArgs e)
		{
			base.OnCultureChanged(e);
            
			// Month names come from the culture's DateTimeFormat, so the month list must be
			// refilled when the culture changes.
			RefreshMonthYearCombos();
		}

		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );
			// use style attribute for correct setting among tools in design mode
			CorrectControlStyle();

		}

		#endregion

		#region Properties

		/// <summary>
		/// Number of years available to select in Dropdown list
		/// </summary>
        protected int CountYearInCombo
		{
			get
			{
				return m_iCountYearInCombo;
			}
		}

		/// <summary>
		/// First year available to select in Dropdown.
		/// </summary>
        protected int StartYear
		{
			get
			{
				// Integer division: with 10 years, a value in year Y starts the list at Y-5. With
				// an odd count such as 9, it would start at Y-4.
				int startYear = this.Value.Year - CountYearInCombo/2;
				return startYear;
			}
		}
		#endregion
        
		#region Rendering events

		[Syncfusion.Documentation.DocumentationExclude]
        protected  void InitializeCalendarDesignTimeImages() 
		{
		}


		#endregion

		#region Events & Event handlers
		
		#region Override base events 

		[
		Category("Layout"),
		Description("The height of control."),
		Bindable(true),
		Browsable(true)
		]
		public override Unit Height 
		{
			get 
			{
				return base.Height;
			}
			set 
			{
				// While ShowDropDown is true, assignments are dropped and the previous height
				// remains.
				if( ! m_bShowDropDown )
				{
					base.Height = value;
				}
			}
		}
		#endregion

		#region New events

		[
		Bindable(true),
		Category("Behavior"),
		DefaultValueAttribute( c_bDefaultAutoPostBack ),
		Browsable(true),
		Description("When this property is set to true, postback is fired immediately when the user selects a new date in the dropdown calendar.")
		]

        public bool AutoPostBack
		{
			get
			{
				return m_bAutoPostBack;
			}
			set
			{
				m_bAutoPostBack = value; 
			}
		}
		#endregion
		#endregion
		#region Logic

		protected override Unit TableWidth
		{
			get
			{
				// Fixed at 100% so the base table fills the text box cell of the wrapper table.
				return new Unit("100%");
			}
		}
		#endregion

		#region Properties [ internal ]

		[
		Category("Behavior"),
		DefaultValueAttribute(false),
		Browsable(true),
		Description("Indicates if calendar is show drop-down in design time."),
        DesignOnly( true )
		]
		public bool ShowDropDown
		{
			get
			{
				return m_bShowDropDown;
			}
			set
			{
				// Plain field update; no view state or rendering side effect here.
				if( m_bShowDropDown != value )
				{
					m_bShowDropDown = value;
				}
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty),
		Category("Style"),
		Description("Indicates the style of the calender."),
		NotifyParentProperty(true),
		Browsable( true )]
		public TableStyle CalendarStyle
		{
			get { return m_calendarStyle; }
		}

		[
		Category("Style"),
		Description("Indicates titlestyle of the Calender Control."),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable( true )]
		public TableItemStyle TitleStyle
		{
			get { return m_titleStyle; }
		}

		[
		Category("Style"),
		Description("Indicates titlestyle of the Calender Control."),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable( true )]
		public TableItemStyle DayHeaderStyle
		{
			get { return m_dayHeaderStyle; }
		}

		[
		Category("Style"),
		Description("Indicates Daystyle of the Calender Control."),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable( true )]
		public TableItemStyle DayStyle
		{
			get { return m_dayStyle; }
		}

		[
		Category("Style"),
		Description("Indicates SelectedDayStyle of the Calender Control."),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable( true )]
		public TableItemStyle SelectedDayStyle
		{
			get { return m_selectedDayStyle; }
		}

		[
		Category("Style"),
		Description("Indicates CurrentDayStyle of the Calender Control."),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable( true )]
		public TableItemStyle TodayDayStyle
		{
			get { return m_todayDayStyle; }
		}

		[
		Category("Style"),
		Description("Indicates WeekendDayStyle of the Calender Control."),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable( true )]
		public TableItemStyle WeekendDayStyle
		{
			get { return m_weekendDayStyle; }
		}

		[
		Category("Style"),
		Description("Indicates OtherDayStyle of the Calender Control."),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable( true )]
		public TableItemStyle OtherDayStyle
		{
			get { return m_otherDayStyle; }
		}

		#endregion
		#region Private methods

		private void SetStyleAttributes( System.Web.UI.AttributeCollection attrs )
		{
			// Each style attribute is built from a user style plus a fallback style constructed
			// here; the NoRes and WithRes locals are those fallbacks or merged inputs.
			TableItemStyle dayHeaderWithRes		= new TableItemStyle();
			TableItemStyle daynoRes				= new TableItemStyle();
			TableItemStyle selectedDayNoRes		= new TableItemStyle();
			TableItemStyle selectedWeekNoRes	= new TableItemStyle();
			TableItemStyle todayDayNoRes		= new TableItemStyle();
			TableItemStyle weekendDayNoRes		= new TableItemStyle();
			TableItemStyle otherDayNoRes		= new TableItemStyle();
			TableItemStyle weekendDayHeaderWithRes		= new TableItemStyle();

            TableItemStyle weekHeaderWithRes    = new TableItemStyle();
            TableItemStyle headerWithRes        = new TableItemStyle();
            
			// CopyFrom takes every set value from SelectedDayStyle, then MergeWith only fills
			// properties still unset. If both styles set BackColor, the selected day's color wins.
			weekendDayHeaderWithRes.CopyFrom( this.SelectedDayStyle );
			weekendDayHeaderWithRes.MergeWith( this.WeekendDayStyle );
            
			// The weekend style takes precedence over DayHeaderStyle for weekend column headers.
			headerWithRes.CopyFrom( this.WeekendDayStyle);
			headerWithRes.MergeWith( this.DayHeaderStyle );
				
			dayHeaderWithRes.BackColor = Color.Gainsboro;
			daynoRes.HorizontalAlign   = HorizontalAlign.Center;
			daynoRes.ForeColor		   = Color.Black;
			
			selectedDayNoRes.HorizontalAlign   = HorizontalAlign.Center;
			selectedDayNoRes.Font.Bold = true;
			selectedDayNoRes.BackColor = Color.Gainsboro;
			selectedDayNoRes.ForeColor = Color.Black;

			selectedWeekNoRes.CopyFrom( weekendDayNoRes );
			selectedWeekNoRes.MergeWith( selectedDayNoRes );

			todayDayNoRes.Font.Bold	   = true;
			todayDayNoRes.HorizontalAlign   = HorizontalAlign.Center;
			todayDayNoRes.ForeColor    = Color.Black;
			todayDayNoRes.BorderColor = Color.Red;
			todayDayNoRes.BorderStyle = BorderStyle.Solid;
			todayDayNoRes.BorderWidth = Unit.Pixel(1);

			weekendDayNoRes.HorizontalAlign   = HorizontalAlign.Center;
			weekendDayNoRes.Font.Italic = true;
			weekendDayNoRes.ForeColor  = Color.Black;
			weekendDayNoRes.BackColor  = Color.LightGoldenrodYellow;

			// Weekend defaults win over the header default: BackColor is already
			// LightGoldenrodYellow, so Gainsboro is not merged in, while unset properties still
			// come from dayHeaderWithRes.
			weekHeaderWithRes.CopyFrom( weekendDayNoRes );
			weekHeaderWithRes.MergeWith( dayHeaderWithRes );

			otherDayNoRes.HorizontalAlign  = HorizontalAlign.Center;
			otherDayNoRes.ForeColor        = Color.Gray;
			
			// These keys are rendered on the inner text box, and DrawCalendarInDesignMode reads
			// them back by the same names.
			attrs["headerSt"]		= Utilities.TableItemStyleToString( this.DayHeaderStyle , dayHeaderWithRes ) ;
            attrs["weekHeaderSt"]   = Utilities.TableItemStyleToString(headerWithRes, weekHeaderWithRes);
			attrs["daySt"]			= Utilities.TableItemStyleToString( this.DayStyle, daynoRes ) ;
			attrs["selSt"]			= Utilities.TableItemStyleToString( this.SelectedDayStyle, selectedDayNoRes ) ;
			attrs["selWeekSt"]		= Utilities.TableItemStyleToString( weekendDayHeaderWithRes, selectedWeekNoRes ) ;
			attrs["todaySt"]		= Utilities.TableItemStyleToString( this.TodayDayStyle, todayDayNoRes ) ;
			attrs["weekendSt"]		= Utilities.TableItemStyleToString( this.WeekendDayStyle, weekendDayNoRes  ) ;
			attrs["otherSt"]		= Utilities.TableItemStyleToString( this.OtherDayStyle, otherDayNoRes  ) ;
			// Padding and spacing are also sent as plain numbers for the client side.
			attrs["cellPad"]		= CellPadding.ToString();
			attrs["cellSpac"]		= CellSpacing.ToString();
		}

		/// <summary>
		/// Writes the button markup by hand. Each handler passes ClientID so the shared client
		/// class can find this instance; mouse-out is routed to the mouse-up handler.
		/// </summary>
		void RenderButton(HtmlTextWriter writer)
		{
			// replace default button
			string sButton			= string.Format( @"<button style='{0}' ", c_sButtonStyle );
			writer.Write( sButton );

			writer.WriteAttribute("ondrag", "return false;");
			writer.WriteAttribute("onmousedown", 
				string.Format("return {0}.OnButtonMouseDown( event, '{1}' )", JScriptWrappedClass, this.ClientID ) );
			writer.WriteAttribute("onclick", 
				string.Format("return {0}.OnButtonClick( event, '{1}' )", JScriptWrappedClass, this.ClientID ) );
			writer.WriteAttribute("onmouseup", 
				string.Format("return {0}.OnButtonMouseUp( event, '{1}' )", JScriptWrappedClass, this.ClientID  ) );
			writer.WriteAttribute("ondblclick", 
				string.Format("return {0}.OnButtonDblClick( event, '{1}' )", JScriptWrappedClass, this.ClientID  ) );
			writer.WriteAttribute("onmouseout", 
				string.Format("return {0}.OnButtonMouseUp( event, '{1}' )", JScriptWrappedClass, this.ClientID  ) );
			// tabIndex -1 keeps the button out of the tab order, leaving keyboard focus on the
			// text box.
			writer.WriteAttribute("tabIndex", "-1");
			writer.WriteAttribute("hideFocus", "true");
			writer.Write( '>' );

			// insert image into button
			writer.WriteBeginTag("img");
			writer.WriteAttribute("src", GetResolvedImageFilesPath( DEF_BUTTON_URL ) );
			writer.WriteAttribute("ondrag", "return false;");
			writer.Write( '>' );
			writer.WriteEndTag("img");
			writer.Write("</button>");
		}

		private void RefreshMonthYearCombos()
		{
			// Month count comes from the culture's calendar. MonthNames has 13 slots, so a
			// 12-month calendar uses only the first 12.
			int MonthesInYear = DateTimeFormat.Calendar.GetMonthsInYear(Value.Year);
			m_comboMonthes.Items.Clear();
			for(int i=0; i<MonthesInYear; ++i)
				m_comboMonthes.Items.Add( new ListItem( this.DateTimeFormat.MonthNames[i] ) );

			m_comboYears.Items.Clear();
			// StartYear is re-evaluated on each pass but stays constant because Value does not
			// change inside the loop.
			for(int i=this.StartYear; i < this.StartYear + this.CountYearInCombo; i++)
				m_comboYears.Items.Add( new ListItem( i.ToString() ) );
			
			// Selection indexes are derived from Value; for example, month 7 selects index 6.
			m_comboMonthes.SelectedIndex = Value.Month - 1;
			m_comboYears.SelectedIndex = Value.Year - this.StartYear;
		}
		private string DrawCalendarInDesignMode()
		{
			// Only valid on a designer surface; RenderChildren checks the same conditions before
			// calling.
			if( Site == null || ! Site.DesignMode )
			{
				throw new InvalidOperationException( "Must be design mode for executing this method." );
			}

			// These strings are written by SetStyleAttributes, which RenderChildren calls before
			// this method.
			string sHeaderDayStyle			= m_textBox.Attributes["headerSt"];
			string sHoliDayHeaderStylee		= m_textBox.Attributes["weekHeaderSt"];
			string sDayStyle				= m_textBox.Attributes["daySt"];
			string sSelectedDayStyle		= m_textBox.Attributes["selSt"];
			string sSelectedWeekDayStyle	= m_textBox.Attributes["selWeekSt"];
			string sTodayDayStyle			= m_textBox.Attributes["todaySt"];
			string sHolidaysDayStyle		= m_textBox.Attributes["weekendSt"];
			string sOtherDayStyle			= m_textBox.Attributes["otherSt"];

			StringBuilder result = new StringBuilder("<span>"); 
            
			result.AppendFormat( @"<table width=100% style='border-collapse: collapse;' cellspacing={0} cellpadding={1}>" + "\n" +
				"<tr>", CellSpacing, CellPadding );
			
			// The first day that displayed
			DateTime date = new DateTime( Value.Year, Value.Month, 1 );
			// Walks back from the 1st to the configured week start. If the 1st is a Wednesday and
			// the week starts on Monday, it steps back two days.
			while( date.DayOfWeek != StartWeekDay )
			{
				date = date.AddDays(-1);
			}


			// draw days of week
			for( int index = 0; index < DEF_WEEK_DAY_COUNT; index++ )
			{
				string dayText					= GetWeekDayInDesignMode( date.DayOfWeek );
				// Saturday and Sunday are treated as the weekend regardless of culture.
				string weekHeaderStyle			= ( date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday ) ?
					sHoliDayHeaderStylee : sHeaderDayStyle;
				result.AppendFormat( @"<td {1}>{0}</td>", dayText, weekHeaderStyle );
				date = date.AddDays(1);
			}
			// rollback to first day
			date = date.AddDays( -DEF_WEEK_DAY_COUNT );

			// draw weeks
			do
			{
				result.Append( "\n<tr>" );
				
				// draw day
				for( int index = 0; index < DEF_WEEK_DAY_COUNT; index++ )
				{
					// Checks run in order and each later match overrides the earlier ones: the
					// selected date beats today, which beats other-month days, which beat weekend
					// days.
					string cellStyle = sDayStyle;
					if( date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday )
					{
						cellStyle = sHolidaysDayStyle;
					}
					if( date.Month != DateTime.Now.Month )
					{
						cellStyle = sOtherDayStyle;
					}
					if( date.Date == DateTime.Now.Date )
					{
						cellStyle = sTodayDayStyle;
					}
					if( date.Date == Value.Date )
					{
						if( date.DayOfWeek == DayOfWeek.Saturday || date.DayOfWeek == DayOfWeek.Sunday )
						{
							cellStyle = sSelectedWeekDayStyle;
						}else
							cellStyle = sSelectedDayStyle;
					}
					// Copies the cell's color onto the anchor so link text shows that color
					// instead of the default link color; no style attribute is added when none is
					// found.
					string sColor = Utilities.GetParamFromStyleString(cellStyle, "color" );
					sColor		  = ( sColor.Length > 0 ) ? string.Format( "style='{0}'", sColor) : "";

					result.AppendFormat( @"<td {1}><a {2}href=#>{0}</a></td>", date.Day, cellStyle, sColor );
					
					// next day
					date = date.AddDays( 1 );
				}
				result.Append( "\n</tr>" );

			}while( date.Month == Value.Month );

			result.Append("</tr>\n</table></span>");
			return result.ToString();	
		}

		private string GetWeekDayInDesignMode( DayOfWeek weekDay )
		{
			// draw weekday name 
			string sWeekDay		= AbbreviatedDayNames[(int)weekDay];
			switch( DayNameFormat )
			{
				case DayNameFormat.FirstLetter:
					sWeekDay		= sWeekDay.Substring( 0, 1 );
					break;
				case DayNameFormat.FirstTwoLetter:
					sWeekDay		= sWeekDay.Substring( 0, 2 );
					break;
			}
			return sWeekDay;
		}
		#endregion

		protected override void Render( HtmlTextWriter output )
		{
			// The attribute is written only when AutoPostBack is true, so it is absent otherwise.
			if( AutoPostBack )
			{
				m_textBox.Attributes["autoPostBack"] = Utilities.ToString( AutoPostBack );
			}
			// Enum values are sent as integers, for example Monday as 1.
			m_textBox.Attributes["startWeekDay"]	= ((int)StartWeekDay).ToString();
			m_textBox.Attributes["dayNameFormat"]	= ((int)this.DayNameFormat).ToString();
			m_textBox.Attributes["countYears"]		= CountYearInCombo.ToString();

			m_comboYears.Attributes["onfocusout"] = string.Format( DEF_EVENT_COMBO_FOCUSOUT, JScriptWrappedClass, this.ClientID );
			// Fixed IDs for the two lists rendered inside the popup header.
			m_comboMonthes.ID	= "monthes";
			m_comboYears.ID		= "years";
			m_comboMonthes.Attributes["onchange"] = 
				string.Format( "{0}.OnSelectMonth( event, \"{1}\");", JScriptWrappedClass, this.ClientID );
			m_comboYears.Attributes["onchange"] = 
				string.Format( "{0}.OnSelectYear( event, \"{1}\");", JScriptWrappedClass, this.ClientID );
			m_comboYears.Attributes["onfocusout"] = string.Format( DEF_EVENT_COMBO_FOCUSOUT, JScriptWrappedClass, this.ClientID );

			// Runs after all the attributes above are set, so they are in place when the markup is
			// written.
			base.Render( output );
		}

		protected override void RenderChildren(HtmlTextWriter writer)
		{
			// Must run first: both the design-time grid and the client side depend on these
			// attributes.
			SetStyleAttributes( m_textBox.Attributes );

			string sDisplayStyle	= "none";
			string sCalendarInDesign = "<span style='padding:0'/>";

			TableItemStyle defTiSt	= new TableItemStyle();
			defTiSt.BackColor = Color.Silver;
		
			// Title style falls back to a silver background when TitleStyle does not set one.
			string sTitleHeaderStyle	= Utilities.TableItemStyleToString( TitleStyle, defTiSt );

			TableStyle defCalendarStyle = new TableStyle();
			defCalendarStyle.BorderColor = Color.Gray;
			defCalendarStyle.BorderWidth = Unit.Pixel(2);
			defCalendarStyle.BorderStyle = BorderStyle.Solid;
			string sCalendarStyle		= Utilities.TableStyleToString( CalendarStyle, defCalendarStyle );
			
			// when design time turn Off the style change effect
			if( Site != null && Site.DesignMode && m_bShowDropDown )
			{
				sDisplayStyle = "block";
				sCalendarInDesign = DrawCalendarInDesignMode();
			}

			string sBeginTable = string.Format( DEF_TABLE_BEGIN, Width.Value.ToString() );
			writer.WriteLine( sBeginTable );

			// Draw baseclass
			base.RenderChildren( writer );

			writer.WriteLine( string.Format( DEF_TD_BUTTON_FORMAT, m_buttonBorderStyle ) );
            
			// DropDownCalendar button
			RenderButton(writer);

			writer.WriteLine( DEF_TABLE_END );


			#region connect window to section
			// At run time the popup is always emitted; at design time only when ShowDropDown is
			// set.
			if( ShowDropDown || ! Utilities.IsDesignTime( ) )
			{
				writer.WriteLine( string.Format( DEF_DIV_CALENDAR_BEGIN_FORMAT, 
					JScriptWrappedClass, this.ClientID, CellPadding.ToString(), CellSpacing.ToString(), sCalendarStyle, sDisplayStyle, c_nDefZIndex) );
				if( ShowHeader )
				{
					// Holds a color style for the previous and next links taken from
					// TitleStyle.ForeColor, or empty when that color is not set.
					string sBackgroundColor = 
						( TitleStyle.ForeColor.IsEmpty ) ? "" : 
						string.Format("style='color:{0}'", Utilities.ColorToWebString( TitleStyle.ForeColor ) );
					writer.Write( string.Format( DEF_DIV_CALENDAR_HEADER_1_FORMAT, JScriptWrappedClass, this.ClientID, 
						PrevMonthText, sTitleHeaderStyle, sBackgroundColor ) );
					// The month and year lists sit between the two navigation links, filling the
					// second and third header cells.
					m_comboMonthes.RenderControl( writer );
					writer.Write( DEF_DIV_CALENDAR_HEADER_2 );
					m_comboYears.RenderControl( writer );
					writer.Write( string.Format( DEF_DIV_CALENDAR_HEADER_3_FORMAT, JScriptWrappedClass, this.ClientID , 
						NextMonthText, sBackgroundColor ) );
				}
				writer.WriteLine( string.Format( DEF_DIV_CALENDAR_END_FORMAT, sCalendarInDesign ) );
			}
			#endregion
		}

		protected override TextBoxClientScriptManagerBase GetClientScriptManager()
		{
			// Supplies the client script manager for this control type, keyed by ClientObjectID.
			return new DropDownCalendarTextBoxClientScriptManager( this, ClientObjectID );
		}

		protected void CorrectControlStyle()
		{
			// Puts the shared z-index on the control's outer style.
			Style[ "z-index" ] = c_nDefZIndex.ToString();
		}
	}
}
