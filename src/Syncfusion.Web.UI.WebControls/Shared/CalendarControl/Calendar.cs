/*
 * Renders one or more months as nested tables and keeps the picked day and the first shown month
 * in two hidden inputs, whose IDs come from the client ID manager. Pre-render registers the
 * control for post data and emits a startup script that gives the client object those input IDs
 * and the client-side handler names. The script, the inputs and the links carry days as yyyy-MM-dd
 * and months as yyyy-MM in the invariant culture. On a post back, LoadPostData parses both inputs,
 * updates SelectedDate and VisibleMonth and records what changed; RaisePostDataChangedEvent then
 * raises the events. Settings live in view state through GetValue and SetValue, which drop values
 * equal to their defaults.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.CalendarControl;
using Syncfusion.Web.UI.WebControls.Shared.CalendarControl.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	public delegate void DateChangedEventHandler( object sender, DateChangedEventArgs e );
	public delegate void RenderDayEventHandler( object sender, RenderDayEventArgs e );

	/// <summary>
	/// A calendar of one or more months. A day is picked in the browser: its script writes the
	/// day into a hidden field of the form (and sends the form when asked to); the navigator and
	/// the month and year lists send the form with the month to show.
	/// </summary>
	[
	ToolboxData( "<{0}:Calendar runat=server></{0}:Calendar>" ),
	Designer( typeof( CalendarAutoFormatDesigner ) ),
	DefaultProperty( "SelectedDate" ),
	DefaultEvent( "SelectedDateChanged" )
	]
	public class Calendar : WebControl, IAutoFormat, ICalendarAdditional, IPostBackDataHandler
	{
		#region Constants
		/// <summary>
		/// Format of the picked-day hidden input and the data-date attribute of each day link;
		/// LoadPostData parses exactly this format, so the client script must write it unchanged.
		/// </summary>
		private const string c_sDateFormat = "yyyy-MM-dd";
		/// <summary>
		/// Format of the shown-month hidden input and the data-month attribute of the navigator
		/// links; a parsed value is always the first day of that month.
		/// </summary>
		private const string c_sMonthFormat = "yyyy-MM";
		/// <summary>
		/// Pixel width of one day column, used only by GetDefaultWidth.
		/// </summary>
		private const int c_nDayWidth = 28;
		/// <summary>
		/// Pixel height of one week row, used only by GetDefaultHeight.
		/// </summary>
		private const int c_nRowHeight = 22;
		#endregion

		#region Fields
		/// <summary>
		/// Static keys for the control's Events list; one key per event, shared by all instances.
		/// </summary>
		private static readonly object s_evSelectedDateChanged = new object();
		private static readonly object s_evVisibleMonthChanged = new object();
		private static readonly object s_evRenderDay = new object();

		private CalendarAutoFormatImpl m_afImpl;
		private CalendarWebResourceManager m_wrmResources;
		private CalendarClientIDManager m_idManager;
		private TableItemStyle m_tisTitle, m_tisDayHeader, m_tisDay, m_tisSelectedDay, m_tisTodayDay, m_tisWeekendDay, m_tisOtherDay;
		private TableStyle m_tsMonth;
		/// <summary>
		/// The day that was picked before this post back; LoadPostData sets it and
		/// RaisePostDataChangedEvent passes it to the event arguments.
		/// </summary>
		private DateTime m_dtPreviousDate;
		/// <summary>
		/// Set by LoadPostData and read by RaisePostDataChangedEvent in the same request; the field
		/// is not kept in view state.
		/// </summary>
		private bool m_bDateChanged;
		private bool m_bMonthChanged;
		#endregion

		#region Constructor
		public Calendar() : base( HtmlTextWriterTag.Div )
		{
		}
		#endregion

		#region View state helpers
		private object GetValue( string sKey, object oDefault )
		{
			// A missing key yields the default, so a value removed by SetValue reads back as its
			// default.
			return ViewState[sKey] ?? oDefault;
		}

		private void SetValue( string sKey, object oValue, object oDefault )
		{
			// Storing null or a value equal to the default removes the key instead. This keeps
			// view state small, and a later change of the default applies to every control left at
			// it.
			if( oValue == null || oValue.Equals( oDefault ) )
				ViewState.Remove( sKey );
			else
				ViewState[sKey] = oValue;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The day picked; DateTime.MinValue when none is.
		/// </summary>
		[Category( "Behavior" ), Bindable( true ), DefaultValue( typeof( DateTime ), CalendarDefaults.SelectedDateString ), Description( "The day picked." )]
		public DateTime SelectedDate
		{
			// The setter keeps only the date part, so a picked day never carries a time;
			// comparisons with the grid's days in BuildDay rely on this.
			get { return (DateTime)GetValue( "SelectedDate", CalendarDefaults.SelectedDate ); }
			set { SetValue( "SelectedDate", value.Date, CalendarDefaults.SelectedDate ); }
		}

		/// <summary>
		/// The (first) month shown: the month of the day picked, until another is shown.
		/// </summary>
		[Category( "Behavior" ), Bindable( true ), Description( "The first month shown." )]
		public DateTime VisibleMonth
		{
			get
			{
				// A month that was set explicitly wins; otherwise the month follows SelectedDate,
				// so picking a day on the server also shows its month.
				object oValue = ViewState["VisibleMonth"];
				if( oValue != null )
					return (DateTime)oValue;
				DateTime dtMonth = ( SelectedDate != CalendarDefaults.SelectedDate ) ? SelectedDate : CalendarDefaults.VisibleMonth;
				return new DateTime( dtMonth.Year, dtMonth.Month, 1 );
			}
			// Any day is normalised to the first of its month; for example, the 17th of a month is
			// stored as the 1st, matching what LoadPostData parses.
			set { ViewState["VisibleMonth"] = new DateTime( value.Year, value.Month, 1 ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.FirstDayOfWeek ), Description( "The first day of each week." )]
		public DayOfWeek FirstDayOfWeek
		{
			get { return (DayOfWeek)GetValue( "FirstDayOfWeek", CalendarDefaults.FirstDayOfWeek ); }
			set { SetValue( "FirstDayOfWeek", value, CalendarDefaults.FirstDayOfWeek ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.TitleFormatDefault ), Description( "Whether the title shows the month and year, or the month." )]
		public TitleFormat TitleFormat
		{
			get { return (TitleFormat)GetValue( "TitleFormat", CalendarDefaults.TitleFormatDefault ); }
			set { SetValue( "TitleFormat", value, CalendarDefaults.TitleFormatDefault ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.ShowNavigator ), Description( "Whether the previous and next month links are shown." )]
		public bool ShowNavigator
		{
			get { return (bool)GetValue( "ShowNavigator", CalendarDefaults.ShowNavigator ); }
			set { SetValue( "ShowNavigator", value, CalendarDefaults.ShowNavigator ); }
		}

		[Category( "Appearance" ), Description( "The culture of the month and day names." )]
		public string Culture
		{
			get { return (string)GetValue( "Culture", CalendarDefaults.Culture ); }
			set { SetValue( "Culture", value, CalendarDefaults.Culture ); }
		}

		[Category( "Behavior" ), DefaultValue( CalendarDefaults.AutoPostBackOnSelectedDateChanged ), Description( "Whether picking a day sends the form." )]
		public bool AutoPostBackOnSelectedDateChanged
		{
			get { return (bool)GetValue( "AutoPostBackOnSelectedDateChanged", CalendarDefaults.AutoPostBackOnSelectedDateChanged ); }
			set { SetValue( "AutoPostBackOnSelectedDateChanged", value, CalendarDefaults.AutoPostBackOnSelectedDateChanged ); }
		}

		[Category( "Behavior" ), DefaultValue( CalendarDefaults.ClientObjectId ), Description( "User-specified ID of the client script object." )]
		public string ClientObjectId
		{
			get { return (string)GetValue( "ClientObjectId", CalendarDefaults.ClientObjectId ); }
			set { SetValue( "ClientObjectId", value, CalendarDefaults.ClientObjectId ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.PreviousMonthImageURL ), Description( "Image of the previous month link; empty uses the auto format's." )]
		public string PreviousMonthImageURL
		{
			get { return (string)GetValue( "PreviousMonthImageURL", CalendarDefaults.PreviousMonthImageURL ); }
			set { SetValue( "PreviousMonthImageURL", value, CalendarDefaults.PreviousMonthImageURL ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.NextMonthImageURL ), Description( "Image of the next month link; empty uses the auto format's." )]
		public string NextMonthImageURL
		{
			get { return (string)GetValue( "NextMonthImageURL", CalendarDefaults.NextMonthImageURL ); }
			set { SetValue( "NextMonthImageURL", value, CalendarDefaults.NextMonthImageURL ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.CustomCSS ), Description( "Style sheets of the site used in place of the default one, separated by ';'." )]
		public string CustomCSS
		{
			get { return (string)GetValue( "CustomCSS", CalendarDefaults.CustomCSS ); }
			set { SetValue( "CustomCSS", value, CalendarDefaults.CustomCSS ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.AutoFormat ), TypeConverter( typeof( AutoFormatAsStringConverter ) ), Description( "The predefined look of the calendar." )]
		public string AutoFormat
		{
			get { return (string)GetValue( "AutoFormat", CalendarDefaults.AutoFormat ); }
			set { SetValue( "AutoFormat", value, CalendarDefaults.AutoFormat ); }
		}

		/// <summary>
		/// The resources of the calendar.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public WebResourceManager WebResourceManager
		{
			get
			{
				if( m_wrmResources == null )
					m_wrmResources = new CalendarWebResourceManager( this );
				return m_wrmResources;
			}
		}

		internal CalendarAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				if( m_afImpl == null )
					m_afImpl = new CalendarAutoFormatImpl( this );
				return m_afImpl;
			}
		}

		private CalendarClientIDManager IDManager
		{
			get
			{
				// The manager captures the control's ID, ClientID and UniqueID as they are at
				// first use; the hidden-input and list IDs used for rendering and posted data all
				// come from it.
				if( m_idManager == null )
					m_idManager = new CalendarClientIDManager( ID, ClientID, UniqueID, string.Empty );
				return m_idManager;
			}
		}

		private CultureInfo CultureInfo
		{
			get
			{
				// An empty Culture uses the thread's current culture. A name that CultureInfo
				// rejects throws an ArgumentException (culture-not-found errors derive from it)
				// and also falls back to the current culture.
				try { return Utilities.IsStringEmpty( Culture ) ? CultureInfo.CurrentCulture : CultureInfo.GetCultureInfo( Culture ); }
				catch( ArgumentException ) { return CultureInfo.CurrentCulture; }
			}
		}
		#endregion

		#region ICalendarAdditional
		[Category( "Appearance" ), DefaultValue( CalendarDefaults.ShowDropDowns ), Description( "Whether month and year lists are shown in the title." )]
		public bool ShowDropDowns
		{
			get { return (bool)GetValue( "ShowDropDowns", CalendarDefaults.ShowDropDowns ); }
			set { SetValue( "ShowDropDowns", value, CalendarDefaults.ShowDropDowns ); }
		}

		[Category( "Behavior" ), DefaultValue( CalendarDefaults.InitOnPageLoad ), Description( "Whether the client object is created as the page loads." )]
		public bool InitOnPageLoad
		{
			get { return (bool)GetValue( "InitOnPageLoad", CalendarDefaults.InitOnPageLoad ); }
			set { SetValue( "InitOnPageLoad", value, CalendarDefaults.InitOnPageLoad ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.DropDownYearsCount ), Description( "The number of years in the year list." )]
		public int DropDownYearsCount
		{
			get { return (int)GetValue( "DropDownYearsCount", CalendarDefaults.DropDownYearsCount ); }
			// Values below 1 are raised to 1, so the year list always has at least one entry.
			set { SetValue( "DropDownYearsCount", Math.Max( 1, value ), CalendarDefaults.DropDownYearsCount ); }
		}

		[Category( "Layout" ), DefaultValue( CalendarDefaults.VerticalMonthsCount ), Description( "The number of rows of months." )]
		public int VerticalMonthsCount
		{
			get { return (int)GetValue( "VerticalMonthsCount", CalendarDefaults.VerticalMonthsCount ); }
			// Values below 1 are raised to 1; the render loop and GetDefaultHeight multiply by
			// this count.
			set { SetValue( "VerticalMonthsCount", Math.Max( 1, value ), CalendarDefaults.VerticalMonthsCount ); }
		}

		[Category( "Layout" ), DefaultValue( CalendarDefaults.HorizontalMonthsCount ), Description( "The number of months in a row." )]
		public int HorizontalMonthsCount
		{
			get { return (int)GetValue( "HorizontalMonthsCount", CalendarDefaults.HorizontalMonthsCount ); }
			// Values below 1 are raised to 1; the render loop and GetDefaultWidth multiply by this
			// count.
			set { SetValue( "HorizontalMonthsCount", Math.Max( 1, value ), CalendarDefaults.HorizontalMonthsCount ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.ShowDaysInPreviousMonth ), Description( "Whether the days of the month before fill the first week." )]
		public bool ShowDaysInPreviousMonth
		{
			get { return (bool)GetValue( "ShowDaysInPreviousMonth", CalendarDefaults.ShowDaysInPreviousMonth ); }
			set { SetValue( "ShowDaysInPreviousMonth", value, CalendarDefaults.ShowDaysInPreviousMonth ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.ShowDaysInNextMonth ), Description( "Whether the days of the month after fill the last weeks." )]
		public bool ShowDaysInNextMonth
		{
			get { return (bool)GetValue( "ShowDaysInNextMonth", CalendarDefaults.ShowDaysInNextMonth ); }
			set { SetValue( "ShowDaysInNextMonth", value, CalendarDefaults.ShowDaysInNextMonth ); }
		}

		[Category( "Action" ), DefaultValue( CalendarDefaults.ClientSideOnBeforeNoteDrag )]
		public string ClientSideOnBeforeNoteDrag
		{
			get { return (string)GetValue( "ClientSideOnBeforeNoteDrag", CalendarDefaults.ClientSideOnBeforeNoteDrag ); }
			set { SetValue( "ClientSideOnBeforeNoteDrag", value, CalendarDefaults.ClientSideOnBeforeNoteDrag ); }
		}

		[Category( "Action" ), DefaultValue( CalendarDefaults.ClientSideOnDoDragNote )]
		public string ClientSideOnDoDragNote
		{
			get { return (string)GetValue( "ClientSideOnDoDragNote", CalendarDefaults.ClientSideOnDoDragNote ); }
			set { SetValue( "ClientSideOnDoDragNote", value, CalendarDefaults.ClientSideOnDoDragNote ); }
		}

		[Category( "Action" ), DefaultValue( CalendarDefaults.ClientSideOnAfterNoteDrag )]
		public string ClientSideOnAfterNoteDrag
		{
			get { return (string)GetValue( "ClientSideOnAfterNoteDrag", CalendarDefaults.ClientSideOnAfterNoteDrag ); }
			set { SetValue( "ClientSideOnAfterNoteDrag", value, CalendarDefaults.ClientSideOnAfterNoteDrag ); }
		}

		[Category( "Behavior" ), DefaultValue( CalendarDefaults.MaxSelectedDays ), Description( "The number of days that can be picked together." )]
		public int MaxSelectedDays
		{
			get { return (int)GetValue( "MaxSelectedDays", CalendarDefaults.MaxSelectedDays ); }
			set { SetValue( "MaxSelectedDays", value, CalendarDefaults.MaxSelectedDays ); }
		}

		[Category( "Action" ), DefaultValue( CalendarDefaults.ClientSideOnItemBeforeSelect ), Description( "Client-side function called before a day is picked; false keeps it from being picked." )]
		public string ClientSideOnItemBeforeSelect
		{
			get { return (string)GetValue( "ClientSideOnItemBeforeSelect", CalendarDefaults.ClientSideOnItemBeforeSelect ); }
			set { SetValue( "ClientSideOnItemBeforeSelect", value, CalendarDefaults.ClientSideOnItemBeforeSelect ); }
		}

		[Category( "Action" ), DefaultValue( CalendarDefaults.ClientSideOnItemDoSelect ), Description( "Client-side function called as a day is picked." )]
		public string ClientSideOnItemDoSelect
		{
			get { return (string)GetValue( "ClientSideOnItemDoSelect", CalendarDefaults.ClientSideOnItemDoSelect ); }
			set { SetValue( "ClientSideOnItemDoSelect", value, CalendarDefaults.ClientSideOnItemDoSelect ); }
		}

		[Category( "Action" ), DefaultValue( CalendarDefaults.ClientSideOnItemAfterSelect ), Description( "Client-side function called after a day is picked." )]
		public string ClientSideOnItemAfterSelect
		{
			get { return (string)GetValue( "ClientSideOnItemAfterSelect", CalendarDefaults.ClientSideOnItemAfterSelect ); }
			set { SetValue( "ClientSideOnItemAfterSelect", value, CalendarDefaults.ClientSideOnItemAfterSelect ); }
		}

		[Category( "Action" ), DefaultValue( CalendarDefaults.ClientSideOnBeforeVisibleMonthChanged ), Description( "Client-side function called before another month is shown; false keeps the month." )]
		public string ClientSideOnBeforeVisibleMonthChanged
		{
			get { return (string)GetValue( "ClientSideOnBeforeVisibleMonthChanged", CalendarDefaults.ClientSideOnBeforeVisibleMonthChanged ); }
			set { SetValue( "ClientSideOnBeforeVisibleMonthChanged", value, CalendarDefaults.ClientSideOnBeforeVisibleMonthChanged ); }
		}

		[Category( "Appearance" ), DefaultValue( CalendarDefaults.ShowHeader ), Description( "Whether the names of the days are shown." )]
		public bool ShowHeader
		{
			get { return (bool)GetValue( "ShowHeader", CalendarDefaults.ShowHeader ); }
			set { SetValue( "ShowHeader", value, CalendarDefaults.ShowHeader ); }
		}

		[Category( "Appearance" ), DefaultValue( true ), Description( "Whether the calendar is shown when the page loads." )]
		public bool InitiallyShown
		{
			get { return (bool)GetValue( "InitiallyShown", true ); }
			// The default is the literal true, which is both the value SetValue compares against
			// and the value GetValue returns.
			set { SetValue( "InitiallyShown", value, true ); }
		}

		[Category( "Style" ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TableItemStyle TitleStyle { get { return m_tisTitle ?? ( m_tisTitle = new TableItemStyle() ); } }

		[Category( "Style" ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TableItemStyle DayHeaderStyle { get { return m_tisDayHeader ?? ( m_tisDayHeader = new TableItemStyle() ); } }

		[Category( "Style" ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TableItemStyle DayStyle { get { return m_tisDay ?? ( m_tisDay = new TableItemStyle() ); } }

		[Category( "Style" ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TableItemStyle SelectedDayStyle { get { return m_tisSelectedDay ?? ( m_tisSelectedDay = new TableItemStyle() ); } }

		[Category( "Style" ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TableItemStyle TodayDayStyle { get { return m_tisTodayDay ?? ( m_tisTodayDay = new TableItemStyle() ); } }

		[Category( "Style" ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TableItemStyle WeekendDayStyle { get { return m_tisWeekendDay ?? ( m_tisWeekendDay = new TableItemStyle() ); } }

		[Category( "Style" ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TableItemStyle OtherDayStyle { get { return m_tisOtherDay ?? ( m_tisOtherDay = new TableItemStyle() ); } }

		[Category( "Style" ), PersistenceMode( PersistenceMode.InnerProperty ), DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
		public TableStyle MonthStyle { get { return m_tsMonth ?? ( m_tsMonth = new TableStyle() ); } }
		#endregion

		#region Events
		/// <summary>
		/// Raised on a post back that picked another day.
		/// </summary>
		public event DateChangedEventHandler SelectedDateChanged
		{
			// Handlers are kept in the control's Events list under the static key rather than in a
			// delegate field.
			add { Events.AddHandler( s_evSelectedDateChanged, value ); }
			remove { Events.RemoveHandler( s_evSelectedDateChanged, value ); }
		}

		/// <summary>
		/// Raised on a post back that shows another month.
		/// </summary>
		public event EventHandler VisibleMonthChanged
		{
			add { Events.AddHandler( s_evVisibleMonthChanged, value ); }
			remove { Events.RemoveHandler( s_evVisibleMonthChanged, value ); }
		}

		/// <summary>
		/// Raised for each day's cell as it is rendered.
		/// </summary>
		public event RenderDayEventHandler RenderDay
		{
			add { Events.AddHandler( s_evRenderDay, value ); }
			remove { Events.RemoveHandler( s_evRenderDay, value ); }
		}

		protected virtual void OnSelectedDateChanged( DateChangedEventArgs e )
		{
			DateChangedEventHandler handler = (DateChangedEventHandler)Events[s_evSelectedDateChanged];
			// Raising with no handler is a no-op; subclasses can override this method to act
			// before or instead of the handlers.
			if( handler != null ) handler( this, e );
		}

		protected virtual void OnVisibleMonthChanged( EventArgs e )
		{
			EventHandler handler = (EventHandler)Events[s_evVisibleMonthChanged];
			if( handler != null ) handler( this, e );
		}

		protected virtual void OnRenderDay( RenderDayEventArgs e )
		{
			RenderDayEventHandler handler = (RenderDayEventHandler)Events[s_evRenderDay];
			if( handler != null ) handler( this, e );
		}
		#endregion

		#region Sizes
		/// <summary>
		/// The width the calendar takes when none is set: seven days a month.
		/// </summary>
		public int GetDefaultWidth()
		{
			// Width grows only with the months per row; for example, 2 months across give 2 * 7 *
			// 28 = 392 pixels.
			return HorizontalMonthsCount * 7 * c_nDayWidth;
		}

		/// <summary>
		/// The height the calendar takes when none is set: the title, the day names and six weeks
		/// a month.
		/// </summary>
		public int GetDefaultHeight()
		{
			CalendarAutoFormatSettingBase setting = OwnAutoFormatImpl.GetCurrentAutoFormat();
			// One month's height is the title height, plus the day-name row when ShowHeader is
			// set, plus six week rows of 22 pixels (132 in total); BuildMonth always renders six
			// weeks.
			int nMonth = setting.GetHeaderPartHeight( false ) + ( ShowHeader ? setting.GetHeaderPartHeight( true ) : 0 ) + 6 * c_nRowHeight;
			return VerticalMonthsCount * nMonth;
		}
		#endregion

		#region Post back
		bool IPostBackDataHandler.LoadPostData( string postDataKey, NameValueCollection postCollection )
		{
			// Both values are read by the IDs the ID manager gives to the hidden inputs, not by
			// postDataKey; this is why OnPreRender registers the control for post data.
			string sSelected = postCollection[IDManager.GetHiddenElID( true )];
			string sMonth = postCollection[IDManager.GetHiddenDataElID( true )];
			DateTime dtValue;
			// The month is accepted only if it parses as yyyy-MM and differs from the month shown;
			// a missing or malformed value leaves VisibleMonth unchanged.
			if( sMonth != null && DateTime.TryParseExact( sMonth, c_sMonthFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue ) &&
				dtValue != VisibleMonth )
			{
				VisibleMonth = dtValue;
				m_bMonthChanged = true;
			}
			if( sSelected != null )
			{
				// An input that fails to parse, including the empty value rendered when no day is
				// picked, means no day is picked; so clearing the input on the client clears
				// SelectedDate.
				if( !DateTime.TryParseExact( sSelected, c_sDateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue ) )
					dtValue = CalendarDefaults.SelectedDate;
				if( dtValue != SelectedDate )
				{
					// The old day is remembered before the setter replaces it, so the event can
					// report both days.
					m_dtPreviousDate = SelectedDate;
					SelectedDate = dtValue;
					m_bDateChanged = true;
				}
			}
			// Returning true makes the page call RaisePostDataChangedEvent later in the life
			// cycle, after all controls have loaded their data.
			return m_bDateChanged || m_bMonthChanged;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			// The month event is raised before the date event, so date handlers see the new
			// VisibleMonth already in place.
			if( m_bMonthChanged )
				OnVisibleMonthChanged( EventArgs.Empty );
			if( m_bDateChanged )
				OnSelectedDateChanged( new DateChangedEventArgs( SelectedDate, m_dtPreviousDate ) );
		}
		#endregion

		#region Rendering
		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );
			if( Page == null )
				return;
			// Registration is needed on every request because no form field is named after
			// UniqueID; without it, LoadPostData would not be called and picks made on the client
			// would be lost.
			Page.RegisterRequiresPostBack( this );
			WebResourceManager.RegisterClientScriptResource( CalendarDefaults.DefaultScriptLink, EResourceScope.EmbeddedSpecific );
			WebResourceManager.FlushRegistrationData();

			CalendarClientScriptManager scriptManager = new CalendarClientScriptManager( this, ClientObjectId );
			// The attribute object is built with the invariant culture. The client-side handler
			// names are placed inside double quotes as they are given, and autoPostBack is written
			// as a script boolean.
			string sAttributes = string.Format( CultureInfo.InvariantCulture,
				"{{ id: \"{0}\", selectedId: \"{1}\", monthId: \"{2}\", autoPostBack: {3}, onBeforeSelect: \"{4}\", onDoSelect: \"{5}\", onAfterSelect: \"{6}\", onBeforeMonthChange: \"{7}\" }}",
				ClientID, IDManager.GetHiddenElID( true ), IDManager.GetHiddenDataElID( true ),
				AutoPostBackOnSelectedDateChanged ? "true" : "false", ClientSideOnItemBeforeSelect, ClientSideOnItemDoSelect,
				ClientSideOnItemAfterSelect, ClientSideOnBeforeVisibleMonthChanged );
			// InitOnPageLoad is passed through to decide whether the attributes are applied as the
			// page loads.
			string sScript = scriptManager.ControlConstructionCode + scriptManager.BuildControlSetAttributesCode( sAttributes, InitOnPageLoad );
			// Keyed by ClientID, so each calendar adds its script once per request even if
			// OnPreRender runs more than once.
			Page.ClientScript.RegisterStartupScript( typeof( Calendar ), ClientID, sScript, true );
		}

		protected override void AddAttributesToRender( HtmlTextWriter writer )
		{
			string sCssClass = CssClass;
			// An explicit CssClass wins over the auto format's root class.
			writer.AddAttribute( HtmlTextWriterAttribute.Class, Utilities.IsStringEmpty( sCssClass ) ?
				OwnAutoFormatImpl.GetCurrentAutoFormat().ControlRootCSSClassName : sCssClass );
			// CssClass is emptied so the base does not write a second class attribute, and is
			// restored so the property and its view state keep their value.
			CssClass = string.Empty;
			base.AddAttributesToRender( writer );
			CssClass = sCssClass;
			// A calendar that is hidden at first is still fully rendered, with display set to
			// none; the designer always shows it.
			if( !InitiallyShown && !Utilities.IsDesignTime() )
				writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
		}

		protected override void RenderContents( HtmlTextWriter writer )
		{
			CalendarAutoFormatSettingBase setting = OwnAutoFormatImpl.GetCurrentAutoFormat();
			Table tblRoot = new Table();
			tblRoot.ID = IDManager.GetRootTableID( true );
			tblRoot.CssClass = CalendarDefaults.ControlRootTableClassName;
			tblRoot.CellPadding = 0;
			tblRoot.CellSpacing = 0;
			// The root table fills the div only when the control has a set width; otherwise the
			// table sizes itself from its months.
			if( !Width.IsEmpty )
				tblRoot.Width = Unit.Percentage( 100 );
			SetRootBorders( tblRoot, setting );

			DateTime dtMonth = VisibleMonth;
			// Months fill the grid row by row, each one month after the last; for example, with 3
			// across and 2 down, starting at January, the first row shows January to March and the
			// second April to June.
			for( int nRow = 0; nRow < VerticalMonthsCount; nRow++ )
			{
				TableRow trMonths = new TableRow();
				tblRoot.Rows.Add( trMonths );
				for( int nColumn = 0; nColumn < HorizontalMonthsCount; nColumn++ )
				{
					TableCell tdMonth = new TableCell();
					tdMonth.VerticalAlign = VerticalAlign.Top;
					trMonths.Cells.Add( tdMonth );
					// Only the top-left month gets the previous link, the month and year lists,
					// and days of the month before it; only the bottom-right month gets the next
					// link and days of the month after it.
					bool bFirst = nRow == 0 && nColumn == 0;
					bool bLast = nRow == VerticalMonthsCount - 1 && nColumn == HorizontalMonthsCount - 1;
					tdMonth.Controls.Add( BuildMonth( dtMonth, setting, bFirst, bLast ) );
					dtMonth = dtMonth.AddMonths( 1 );
				}
			}
			tblRoot.RenderControl( writer );

			// The hidden inputs are rendered with the values LoadPostData expects: an empty string
			// when no day is picked, otherwise yyyy-MM-dd, and the first shown month as yyyy-MM.
			RenderHiddenField( writer, IDManager.GetHiddenElID( true ),
				SelectedDate == CalendarDefaults.SelectedDate ? "" : SelectedDate.ToString( c_sDateFormat, CultureInfo.InvariantCulture ) );
			RenderHiddenField( writer, IDManager.GetHiddenDataElID( true ), VisibleMonth.ToString( c_sMonthFormat, CultureInfo.InvariantCulture ) );

			// The default sheet is passed only when CustomCSS is empty; when CustomCSS is set, the
			// renderer gets null as the default and uses the custom sheets instead.
			string sDefaultCSS = Utilities.IsStringEmpty( CustomCSS ) ? CalendarDefaults.DefaultCSSLink : null;
			CommonRendererBase.RenderControlBuiltinStyle( this, writer, WebResourceManager, CustomCSS, sDefaultCSS, CalendarDefaults.BaseCSSLink );
		}

		private static void RenderHiddenField( HtmlTextWriter writer, string sID, string sValue )
		{
			writer.AddAttribute( HtmlTextWriterAttribute.Type, "hidden" );
			writer.AddAttribute( HtmlTextWriterAttribute.Id, sID );
			// Name and id are the same, so the posted field's key equals the ID that LoadPostData
			// looks up.
			writer.AddAttribute( HtmlTextWriterAttribute.Name, sID );
			writer.AddAttribute( HtmlTextWriterAttribute.Value, sValue );
			writer.RenderBeginTag( HtmlTextWriterTag.Input );
			writer.RenderEndTag();
		}

		private static void SetRootBorders( Table tblRoot, CalendarAutoFormatSettingBase setting )
		{
			// Each root border is removed only when the auto format asks for it; other borders are
			// left to the style sheets.
			if( setting.HideLeftRootTableBorder ) tblRoot.Style["border-left"] = "none";
			if( setting.HideRightRootTableBorder ) tblRoot.Style["border-right"] = "none";
			if( setting.HideTopRootTableBorder ) tblRoot.Style["border-top"] = "none";
			if( setting.HideBottomRootTableBorder ) tblRoot.Style["border-bottom"] = "none";
		}

		/// <summary>
		/// One month: its title (with the navigator on the first and last months), the names of
		/// the days, and six weeks.
		/// </summary>
		private Table BuildMonth( DateTime dtMonth, CalendarAutoFormatSettingBase setting, bool bFirst, bool bLast )
		{
			CultureInfo ci = CultureInfo;
			Table tblMonth = new Table();
			tblMonth.CssClass = CalendarDefaults.ControlMonthTableClassName;
			tblMonth.CellPadding = CalendarDefaults.CellPadding;
			tblMonth.CellSpacing = CalendarDefaults.CellSpacing;
			tblMonth.Width = Unit.Percentage( 100 );
			tblMonth.MergeStyle( MonthStyle );

			TableRow trTitle = BuildTitle( dtMonth, setting, bFirst, bLast );
			// The title row is built once and placed either above the day names or below the
			// weeks, depending on the auto format's month position.
			if( setting.MonthPosition != EMonthCaptionPosition.Bottom )
				tblMonth.Rows.Add( trTitle );

			if( ShowHeader )
			{
				TableRow trHeader = new TableRow();
				trHeader.Height = Unit.Pixel( setting.GetHeaderPartHeight( true ) );
				for( int i = 0; i < 7; i++ )
				{
					// Day names start at FirstDayOfWeek and wrap around; with Monday first, i = 6
					// gives (1 + 6) % 7 = 0, which is Sunday.
					DayOfWeek dow = (DayOfWeek)( ( (int)FirstDayOfWeek + i ) % 7 );
					TableHeaderCell thDay = new TableHeaderCell();
					thDay.CssClass = IsWeekend( dow ) ? CalendarDefaults.ControlHolidayOfWeekHeaderCellClassName : CalendarDefaults.ControlDayOfWeekHeaderCellClassName;
					thDay.Text = ci.DateTimeFormat.GetShortestDayName( dow );
					thDay.MergeStyle( DayHeaderStyle );
					trHeader.Cells.Add( thDay );
				}
				tblMonth.Rows.Add( trHeader );
			}

			// This counts the days between the start of the week and the 1st of the month. For
			// example, if the 1st is a Wednesday (3) and Monday (1) starts the week, (3 - 1 + 7) %
			// 7 = 2, so the grid starts on the Monday two days before.
			int nOffset = ( (int)dtMonth.DayOfWeek - (int)FirstDayOfWeek + 7 ) % 7;
			DateTime dtDay = dtMonth.AddDays( -nOffset );
			// Six weeks of seven days (42 cells) always cover a month, since the offset is at most
			// 6 and a month has at most 31 days. The layout therefore keeps the same height
			// whatever the month.
			for( int nWeek = 0; nWeek < 6; nWeek++ )
			{
				TableRow trWeek = new TableRow();
				for( int i = 0; i < 7; i++, dtDay = dtDay.AddDays( 1 ) )
					trWeek.Cells.Add( BuildDay( dtDay, dtMonth, bFirst, bLast ) );
				tblMonth.Rows.Add( trWeek );
			}

			if( setting.MonthPosition == EMonthCaptionPosition.Bottom )
				tblMonth.Rows.Add( trTitle );
			return tblMonth;
		}

		private TableRow BuildTitle( DateTime dtMonth, CalendarAutoFormatSettingBase setting, bool bFirst, bool bLast )
		{
			CultureInfo ci = CultureInfo;
			TableRow trTitle = new TableRow();
			trTitle.CssClass = CalendarDefaults.ControlHeaderTableClassName;
			trTitle.Height = Unit.Pixel( setting.GetHeaderPartHeight( false ) );

			TableCell tdPrevious = new TableCell();
			tdPrevious.CssClass = CalendarDefaults.ControlPreviousMonthCellClassName;
			// The previous link shifts the first shown month back by one.
			if( ShowNavigator && bFirst )
				tdPrevious.Controls.Add( BuildNavigator( dtMonth.AddMonths( -1 ), PreviousMonthImageURL, setting.GetPreviousMonthImage(), "<" ) );
			trTitle.Cells.Add( tdPrevious );

			TableCell tdTitle = new TableCell();
			tdTitle.CssClass = CalendarDefaults.ControlTitleClassName;
			tdTitle.ColumnSpan = 5;
			tdTitle.HorizontalAlign = HorizontalAlign.Center;
			tdTitle.MergeStyle( TitleStyle );
			// The month and year lists replace the title text only in the first month; the other
			// months show plain titles.
			if( ShowDropDowns && bFirst )
				BuildDropDowns( tdTitle, dtMonth, ci );
			else
				tdTitle.Text = dtMonth.ToString( TitleFormat == TitleFormat.Month ? "MMMM" : ci.DateTimeFormat.YearMonthPattern, ci );
			trTitle.Cells.Add( tdTitle );

			TableCell tdNext = new TableCell();
			tdNext.CssClass = CalendarDefaults.ControlNextMonthCellClassName;
			tdNext.HorizontalAlign = HorizontalAlign.Right;
			if( ShowNavigator && bLast )
			{
				// The next link shifts the first shown month forward by one, not past the last
				// month shown; for example, with January to March shown, it leads to February.
				DateTime dtNext = VisibleMonth.AddMonths( 1 );
				tdNext.Controls.Add( BuildNavigator( dtNext, NextMonthImageURL, setting.GetNextMonthImageURL(), ">" ) );
			}
			trTitle.Cells.Add( tdNext );
			return trTitle;
		}

		/// <summary>
		/// A link showing another month: it writes the month into the month field and sends the
		/// form.
		/// </summary>
		private Control BuildNavigator( DateTime dtMonth, string sImageUrl, string sDefaultImageUrl, string sText )
		{
			HyperLink hlMonth = new HyperLink();
			hlMonth.NavigateUrl = "#";
			// The client script reads the target month from this attribute in yyyy-MM, the same
			// format as the month input that LoadPostData parses.
			hlMonth.Attributes["data-month"] = dtMonth.ToString( c_sMonthFormat, CultureInfo.InvariantCulture );
			hlMonth.ToolTip = dtMonth.ToString( "MMMM yyyy", CultureInfo );
			// An explicit image URL is resolved for the client; without one, the auto format's
			// image is used. If that is empty too, the link shows the given text ("<" or ">").
			string sImage = Utilities.IsStringEmpty( sImageUrl ) ? sDefaultImageUrl : ResolveClientUrl( sImageUrl );
			if( Utilities.IsStringEmpty( sImage ) )
				hlMonth.Text = sText;
			else
				hlMonth.ImageUrl = sImage;
			return hlMonth;
		}

		private void BuildDropDowns( TableCell tdTitle, DateTime dtMonth, CultureInfo ci )
		{
			DropDownList ddlMonths = new DropDownList();
			ddlMonths.ID = IDManager.GetMonthsDropDownID( true );
			ddlMonths.CssClass = CalendarDefaults.ControlDropDownsClassName;
			for( int i = 1; i <= CalendarDefaults.DropDownMonthsCount; i++ )
			{
				// Item text is the culture's month name and the value is the month number as
				// invariant digits, starting at 1.
				ListItem item = new ListItem( ci.DateTimeFormat.GetMonthName( i ), i.ToString( CultureInfo.InvariantCulture ) );
				item.Selected = i == dtMonth.Month;
				ddlMonths.Items.Add( item );
			}
			DropDownList ddlYears = new DropDownList();
			ddlYears.ID = IDManager.GetYearsDropDownID( true );
			ddlYears.CssClass = CalendarDefaults.ControlDropDownsClassName;
			// The year list is centred on the month's year. For a year Y and a count of 10, it
			// runs from Y - 5 to Y + 4 with Y selected; a count of 1 lists only Y.
			int nFirstYear = dtMonth.Year - DropDownYearsCount / 2;
			for( int i = 0; i < DropDownYearsCount; i++ )
			{
				ListItem item = new ListItem( ( nFirstYear + i ).ToString( CultureInfo.InvariantCulture ) );
				item.Selected = nFirstYear + i == dtMonth.Year;
				ddlYears.Items.Add( item );
			}
			tdTitle.Controls.Add( ddlMonths );
			tdTitle.Controls.Add( ddlYears );
		}

		/// <summary>
		/// A day's cell: its look (day of the month, of the week end, of the month before or
		/// after, picked, today) and a link the script picks the day with.
		/// </summary>
		private TableCell BuildDay( DateTime dtDay, DateTime dtMonth, bool bFirst, bool bLast )
		{
			TableCell tdDay = new TableCell();
			// The day is placed relative to the month shown: before its 1st it belongs to the
			// previous month, and on or after the next month's 1st it belongs to the next month.
			EMonths eMonth = dtDay < dtMonth ? EMonths.Previous : ( dtDay >= dtMonth.AddMonths( 1 ) ? EMonths.Next : EMonths.Current );
			bool bShown = eMonth == EMonths.Current ||
				( eMonth == EMonths.Previous && ShowDaysInPreviousMonth && bFirst ) ||
				( eMonth == EMonths.Next && ShowDaysInNextMonth && bLast );
			// Days of neighbouring months are shown only at the grid's outer edges, and only when
			// the matching Show setting is on. Elsewhere the cell stays empty, so no day appears
			// in two adjoining months.
			if( !bShown )
				return tdDay;

			string sClass = eMonth == EMonths.Previous ? CalendarDefaults.ControlDayOfPreviousMonthCellClassName :
				eMonth == EMonths.Next ? CalendarDefaults.ControlDayOfNextMonthCellClassName :
				IsWeekend( dtDay.DayOfWeek ) ? CalendarDefaults.ControlHolidayOfWeekCellClassName : CalendarDefaults.ControlDayOfWeekCellClassName;
			// The base style is merged, which fills only what is not set yet; days of other months
			// take OtherDayStyle even at week ends.
			tdDay.MergeStyle( eMonth != EMonths.Current ? OtherDayStyle : IsWeekend( dtDay.DayOfWeek ) ? WeekendDayStyle : DayStyle );
			if( dtDay == SelectedDate )
			{
				// A picked day keeps its base class and gains a second class made of that base
				// class plus the selected-look suffix.
				sClass += " " + sClass + CalendarDefaults.ItemLooksClassSuffix[(int)ELookState.Selected];
				// ApplyStyle overwrites what is already set, so SelectedDayStyle wins over the
				// base day style.
				tdDay.ApplyStyle( SelectedDayStyle );
			}
			// Today is compared with the server's local date; its border is set first, and
			// TodayDayStyle is applied after the selected style, so it overrides both where they
			// conflict.
			if( dtDay == DateTime.Today )
			{
				tdDay.BorderColor = CalendarDefaults.NowIndicatorDayBorderColor;
				tdDay.BorderStyle = BorderStyle.Solid;
				tdDay.BorderWidth = Unit.Pixel( 1 );
				tdDay.ApplyStyle( TodayDayStyle );
			}
			tdDay.CssClass = sClass;
			tdDay.HorizontalAlign = HorizontalAlign.Center;

			HyperLink hlDay = new HyperLink();
			hlDay.NavigateUrl = "#";
			hlDay.CssClass = CalendarDefaults.ControlDayTextElementClassName + " " + CalendarDefaults.ControlDayOfWeekCellContentConntrolsClassName[(int)eMonth];
			// The day link carries its day as yyyy-MM-dd; the client script uses it to fill the
			// picked-day input, which LoadPostData parses with the same format.
			hlDay.Attributes["data-date"] = dtDay.ToString( c_sDateFormat, CultureInfo.InvariantCulture );
			hlDay.Text = dtDay.Day.ToString( CultureInfo.InvariantCulture );
			tdDay.Controls.Add( hlDay );
			// The event is raised after the link has been added, so handlers can change the cell,
			// its style and its content; cells left empty above are not passed to it.
			OnRenderDay( new RenderDayEventArgs( tdDay, dtDay ) );
			return tdDay;
		}

		private static bool IsWeekend( DayOfWeek dow )
		{
			// Saturday and Sunday are treated as the week end whatever the culture.
			return dow == DayOfWeek.Saturday || dow == DayOfWeek.Sunday;
		}
		#endregion

		#region IAutoFormat
		[Browsable( false )]
		public string[] AutoFormats
		{
			// The names and CSS links come from static members of CalendarAutoFormatImpl, so they
			// do not depend on this instance.
			get { return CalendarAutoFormatImpl.AutoFormatNames; }
		}

		public string GetAutoFormatCSSLink( string sAutoFormat )
		{
			return CalendarAutoFormatImpl.GetAutoFormatCSSLink( sAutoFormat );
		}

		[Browsable( false )]
		public bool HasItems
		{
			get { return true; }
		}

		public CommonAutoFormatBase GetCurrentAutoFormat()
		{
			return OwnAutoFormatImpl.GetCurrentAutoFormat();
		}
		#endregion
	}
}
