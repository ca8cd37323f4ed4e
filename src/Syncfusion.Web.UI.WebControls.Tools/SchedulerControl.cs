namespace Syncfusion.Web.UI.WebControls.Tools
{
	using System;
	using System.Globalization;
	using System.ComponentModel.Design;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.IO;
	using System.Text;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using Syncfusion.Web.UI.WebControls.Tools.Common;
	using SchedulerPreRenderingContext = Syncfusion.Web.UI.WebControls.Tools.Scheduler.PreRenderingContext;
	
	/// <summary>
	/// Scheduler is a server control that can be used to display the appointments in terms of time 
	/// and resources using the Microsoft Windows based look and feel.
	/// </summary>

	[ 
	System.Drawing.ToolboxBitmapAttribute(typeof(AssemblyInfo), "ToolboxIcons.Scheduler.bmp"),
	DefaultProperty("StartDate"),
	ToolboxData("<{0}:SchedulerControl runat=server></{0}:SchedulerControl>"),
	Designer(typeof(SchedulerControlDesigner))
	]

	public class SchedulerControl : WebControl, IPostBackEventHandler
	{
		#region Constants

		/// <summary>
		/// Default value for the Custom Format parameter.
		/// </summary>
		private const string cstrDefaultValueCustomFormat = " ";

		#endregion

       #region File Constants
		/// <summary>
		/// Represents the image file names of the navigation buttons.
		/// </summary>
		private const string NEXTDAY = "NextDay.gif";		//Image Key for NextDayButton
		private const string PREVDAY = "PrevDay.gif";		//Image Key for PrevDayButton
		private const string PREVRESOURCE = "PrevResource.gif";	//Image Key for PrevResourceButton
		private const string NEXTRESOURCE = "NextResource.gif";	//Image Key for NextResourceButton
		#endregion

		#region Constants for resource write out

		internal const string SchedulerVirtualDir = "/Syncfusion_4_4_0_51/Resources/ToolsWeb/";

		internal const string ImagesDir = "Images/";
		internal const string ScriptsDir = "Scripts/";

		#endregion
		#region Private Fields

		private readonly char[] DEF_PATTERNS = { 'd', 'D', 'f', 'F', 'g', 'G', 'm', 
													 'M', 'r', 'R', 's','t', 'T', 'u', 'U','y','Y' };
		private string sHeaderFormatString;
		private ResourceCollection rcResources = new ResourceCollection();
		private AppointmentCollection acAppointments = new AppointmentCollection();
		private System.Globalization.CultureInfo cuCulture;

		private DateTime[] dtDateCollection;
		private ArrayList sVisibleEventsCollection;
		private ArrayList sVisibleAllDayEventsCollection;
		private ArrayList sVisibleResourceCollection;

		private int iVisibleDays;
		private int ivisibleResources;
		private int iColSpan;
		private SchedulerPreRenderingContext m_prcContext;
		private int iColCount; // for appointment listing
		private int iResourceIndex;
		private string sFirstResourceID;
		private string sClientScheduleClick;
		private string sClientAppointmentClick;
		private string sClientAllDayAppointmentClick;
		private TableScroller tableScroller;
		private DateTime dMaxDate;
		private DateTime dtStartDate;
		private TimeSpan tsDayStartHour;
		private TimeSpan tsDayEndHour;
		private TimeSpan tsStartWorkHour;
		private TimeSpan tsEndWorkHour;
		private TimeSpan tsFirstDisplayHour;
		private TimeInterval eTimeInterval;
		private ContentOverflow eEventOverflow;
		private Holidays hoHiddenDays;
		private TimeMode eTimeMode;
		private NavigatorPosition eDayNavigatorPosition;
		private NavigatorPosition eResourceNavigatorPosition;


		private Table outerTable;
		private bool bAllowCustomHeaderFormat;
		private bool bShowNavigator;
		private bool bShowScheduleCellTooltip;
		private bool bAllDayAppoinmentVisible;
		private bool bAllowAppointmentDrag;
		private Unit uDefaultResWidth;
		private string sAllDayHeaderText;
		private string sAllDayHeaderImage;

		private Style tisHeaderBarStyle;
		private Style tisResourceRowStyle;
		private Style tisAllDayAppointmentRowStyle;
		private Style tisEventHeaderStyle;
		private Style tisEventStyle;
		private TableItemStyle tisAppointmentRowStyle;
		private TableItemStyle tisTopLeftIndentCell;
		private bool bShowHeaderBar;
		private bool bPostBackOnAppointmentClick;
		private bool bResourceBarWrapText;
		private bool bEndIndicator;
		private string sHeaderFormat;
		private string sDateFormatStart;
		private string sDateFormatEnd;
		private string scellColor;
		private string sallDayColor;
		private string sInternalCellColor;
		private string sInternalCellHoverColor;
		private string scellHoverColor;
		private string sWorkcellColor;
		private string sWorkcellHoverColor;
		private ImageButtonControl imgbNextDayButton;
		private ImageButtonControl imgbPrevDayButton;
		private ImageButtonControl imgbNextResourceButton;
		private ImageButtonControl imgbPrevResourceButton;

		private GridLines gGridlines;
		private HorizontalAlign hAlign;
		private VerticalAlign vHeaderAlign;

		private readonly string EssentialSchedulerObjectScriptKey;
		private readonly string EssentialSchedulerScriptKey;
		private readonly string InitializeEssentialSchedulerObjectScriptKey;
		#endregion

		#region Constructor

		/// <summary>
		/// Checks the licence, as the scheduler of the Scheduler namespace does, then sets the
		/// defaults the properties fall back to.
		/// </summary>
		public SchedulerControl()
		{
			AppDomain current = AppDomain.CurrentDomain;
			try
			{
				current.AssemblyResolve += new ResolveEventHandler(Syncfusion.ToolsWebAssembly.AssemblyResolver);
				Syncfusion.Core.Licensing.LicensedWebComponent component = new Syncfusion.Core.Licensing.LicensedWebComponent(typeof(SchedulerControl));
			}
			finally
			{
				current.AssemblyResolve -= new ResolveEventHandler(Syncfusion.ToolsWebAssembly.AssemblyResolver);
			}

			sHeaderFormatString = string.Empty;
			cuCulture = new System.Globalization.CultureInfo(Utilities.ServerSideCulture.Name, true);
			sVisibleEventsCollection = new ArrayList();
			sVisibleAllDayEventsCollection = new ArrayList();
			sVisibleResourceCollection = new ArrayList();
			iVisibleDays = 1;
			ivisibleResources = -1;
			iColSpan = 1;
			sFirstResourceID = "";
			sClientScheduleClick = "";
			sClientAppointmentClick = "";
			sClientAllDayAppointmentClick = "";
			eEventOverflow = ContentOverflow.Scroll;
			dMaxDate = new DateTime(9997, 12, 31);
			dtStartDate = DateTime.Now;
			tsDayStartHour = TimeSpan.Zero;
			tsDayEndHour = new TimeSpan(23, 59, 59);
			tsStartWorkHour = new TimeSpan(7, 0, 0);
			tsEndWorkHour = new TimeSpan(20, 0, 0);
			tsFirstDisplayHour = new TimeSpan(7, 0, 0);
			eTimeInterval = TimeInterval.OneHr;
			hoHiddenDays = Holidays.None;
			eTimeMode = TimeMode.AmPm;
			bShowNavigator = true;
			bAllDayAppoinmentVisible = true;
			bAllowAppointmentDrag = true;
			uDefaultResWidth = Unit.Pixel(150);
			eDayNavigatorPosition = NavigatorPosition.HeaderLeft;
			bShowHeaderBar = true;
			bPostBackOnAppointmentClick = true;
			bResourceBarWrapText = true;
			bEndIndicator = true;
			sHeaderFormat = "M";
			sDateFormatStart = "{0:";
			sDateFormatEnd = "}";
			gGridlines = GridLines.Both;
			hAlign = HorizontalAlign.Center;
			vHeaderAlign = VerticalAlign.Bottom;
			scellColor = "#FFFFD5";
			sallDayColor = "#FFFFE5";
			scellHoverColor = "#FFF4BC";
			sWorkcellColor = "#FFFBD6";
			sWorkcellHoverColor = "#F6FEBC";
			imgbNextDayButton = new ImageButtonControl();
			imgbPrevDayButton = new ImageButtonControl();
			imgbNextResourceButton = new ImageButtonControl();
			imgbPrevResourceButton = new ImageButtonControl();
			EssentialSchedulerObjectScriptKey = "EssentialSchedulerObject";
			EssentialSchedulerScriptKey = "EssentialScheduler";
			InitializeEssentialSchedulerObjectScriptKey = "InitializeEssentialSchedulerObject";
		}

		#endregion

		#region SchedulerControl Public Properties

		/// <summary>
		/// Get or set user-specified client object ID.
		/// </summary>
		[BindableAttribute(true), 
		Category("Misc"),
		DefaultValue(""),
		Description("User-specified ID of client script object.")]
		public string ClientObjectID 
		{
			get 
			{
				object savedState = GetViewState("ClientObjectID", "");
				return (string)savedState;
			}

			set 
			{
				SetViewState("ClientObjectID", value, "");
			}
		}
		/// <summary>
		/// Specifies the virtual path of Java script files used by the grid.
		/// Specify String.Empty to make it use the embedded resources.
		/// </summary>
		[DefaultValue(@"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts/"),
		Description("Specifies the virtual path of Java script files used by the grid. "
		+ "Specify String.Empty to make it use the embedded resources.")
		]
		public string ScriptFilesPath
		{
			get
			{
				object savedState = this.ViewState["SchedulerScriptsPath"];
				return ( savedState == null ) ? @"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts/" : ((string) savedState).Trim();
			}
			set
			{
				this.ViewState["SchedulerScriptsPath"] = ( value != @"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts/" ) ? value : null;
			}
		}

		/// <summary>
		/// Specifies the root path of all images used by the grid control. 
		/// Specify String.Empty to make it use the embedded resources.
		/// </summary>
		[ 
		Description("Specifies the root path of all images used by the grid control.  "
		+ "Specify String.Empty to make it use the embedded resources."),
		DefaultValue(@"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images/")
		]
		public string ImageFilesPath
		{
			get
			{
				object savedState = this.ViewState["SchedulerImagesPath"];
				return ( savedState == null ) ? @"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images/" : ((string) savedState).Trim();
			}
			set
			{
				this.ViewState["SchedulerImagesPath"] = ( value != @"/Syncfusion_4_4_0_51/Resources/ToolsWeb/Images/" ) ? value : null;
			}
		}

		/// <summary>
		/// Accessor for the VisibleDays property
		/// Number of days visile in the scheduler
		/// Default value is 1
		/// </summary>
		[ 
		Description("Specifies the number of days to be displayed in a days view of Scheduler"),
		Category("Behavior"),
		DefaultValue(1)
		]
		public int VisibleDays
		{
			get
			{
				return (int)GetViewState("VisibleDays",iVisibleDays);
			}
			set
			{
				if(value < 1)
				{
					throw new ArgumentOutOfRangeException("VisibleDays", value, "Value cannot be lesser than 1");
				}
				SetViewState("VisibleDays",value,iVisibleDays);
			}
		}


		/// <summary>
		/// Accessor for the StartDate property
		/// The start date in the scheduler when the scheduler is displayed the first time
		/// </summary>
	
		[
		Category("Data"),
		Description("Specifies the default date in the Scheduler")
		]
		public DateTime StartDate
		{
			get
			{
				return (DateTime)GetViewState("StartDate",dtStartDate);
			}
			set
			{
				if(value > MaxDate || value < MinDate)
				{
					throw new ArgumentOutOfRangeException("StartDate", value, "Value cannot be less than MinDate and MaxDate");
				}				
				SetViewState("StartDate",value,dtStartDate);
			}
		}


		/// <summary>
		/// Gets or sets the First visible Resource's ResourceIndex which is to be displayed
		/// in the Resources from *index*
		/// Default value is 0
		/// </summary>
		[ 
		Description("Gets or sets the first visible Resource for a day in the Scheduler."),
		Category("Behavior"),
		DefaultValue(0)
		]
		public int ResourceIndex
		{
			get
			{
				return (int)GetViewState("ResourceIndex",iResourceIndex);
			}
			set
			{
				SetViewState("ResourceIndex",value,iResourceIndex);
			}
		}


		/// <summary>
		/// Get or set maximum date.
		/// </summary>
		[
		Category("Data"),
		Description("Specifies the maximum range of date to be used by Scheduler."),
		Bindable(true)
		]
		public DateTime MaxDate 
		{
			get 
			{
				return (DateTime)GetViewState("MaxDate", dMaxDate);
			}

			set 
			{
				if (MaxDate != value) 
				{
					DateTime savedState = value;

					if (savedState == Utilities.DateTimeEmpty) 
					{
						savedState = dMaxDate;
					}

					SetViewState("MaxDate", savedState, dMaxDate);
				}
			}
		}

		/// <summary>
		/// Get or set minimum date.
		/// </summary>
		[
		Description("Specifies the minimum range of date to be used by Scheduler."),
		Category("Data"),
		Bindable(true)
		]	
		public DateTime MinDate 
		{
			get 
			{
				return (DateTime)GetViewState("MinDate", Utilities.DateTimeMin);
			}

			set 
			{
				if (MinDate != value) 
				{
					DateTime savedState = value;

					if (savedState == Utilities.DateTimeEmpty) 
					{
						savedState = Utilities.DateTimeMin;
					}

					SetViewState("MinDate", savedState, Utilities.DateTimeMin);
				}
			}
		}

		
		/// <summary>
		/// To determine the days to be hidden in SchedulerBodyPanel
		/// </summary>
		[
		Category("Behavior"),
		DefaultValue(Holidays.None),
		Description("Determines days not to be displayed on a scheduler.")
		]
		public Holidays HiddenDays
		{
			get
			{
				return (Holidays)GetViewState("HiddenDays",hoHiddenDays);
			}
			set
			{
				SetViewState("HiddenDays",value,hoHiddenDays);
			}
		}

		/// <summary>
		/// Accessor for Header Bar Style
		/// This is an object of Style , where all the styles 
		/// can be set to be used for bordercolor,font and alignment
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Styles"),
		NotifyParentProperty(true),
		Browsable(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		]
		public Style HeaderBarStyle
		{
			get
			{    if(tisHeaderBarStyle == null)
				 {
					tisHeaderBarStyle = new Style();
					((IStateManager)tisHeaderBarStyle).TrackViewState();
				 }	
				return tisHeaderBarStyle;
			}
		}

		[
		DefaultValue(false)
		]
		public bool ResourceBarWrapText
		{
			get
			{
				return bResourceBarWrapText;
			}
			set
			{
				bResourceBarWrapText = value;
			}
		}
		/// <summary>
		/// Specifies whether or not an image is shown for the end of each appointment.
		/// </summary>

		[
		Description("Specifies whether or not a image is shown for the end of each appointment."),
		Category("View"),
		DefaultValue(true)
		]
		public bool EndIndicator 
		{
			get 
			{
				return bEndIndicator;
			}
			set 
			{
				bEndIndicator = value;
			}
		}
		
		/// <summary>
		/// To display the HeaderBar panel or not
		/// </summary>

		[
		Category("Behavior"),
		DefaultValue(true),
		Description("Specifies whether or not the built-in Headerbar with date and navigation button should be visible")
		]
		public bool ShowHeaderBar
		{
			get
			{
				return (bool)GetViewState("ShowHeaderBar",bShowHeaderBar);
			}
			set
			{
				SetViewState("ShowHeaderBar",value,bShowHeaderBar);
			}
		}

		/// <summary>
		/// Check whether th page is to postback or not when an appointment is clicked.
		/// </summary>
		[
		DefaultValue(true),
		Description("Lets you decide whether or not by clicking on the appointment the page should postback"),
		Category("Client")
		]
		public bool PostBackOnAppointmentClick
		{
			get
			{
				return (bool) GetViewState("PostBackOnAppointmentClick", bPostBackOnAppointmentClick);
			}
			set
			{
				SetViewState("PostBackOnAppointmentClick", value, bPostBackOnAppointmentClick);
			}
		}
		/// <summary>
		/// Accessor for the TopCell Indent Style
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Styles"),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("Gets or sets the styles for the topeft column of the scheduler, in this cell the navigation button for resources and also days are get displayed by default.")
		]
		public TableItemStyle TopLeftIndentCell
		{
			get
			{	if(tisTopLeftIndentCell == null)
				{
					tisTopLeftIndentCell = new TableItemStyle();
					((IStateManager)tisTopLeftIndentCell).TrackViewState();
				}
				return tisTopLeftIndentCell;
			}
		}

		/// <summary>
		/// Accessor for the ResourceRowStyle
		/// The style for the resource row
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Styles"),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("Gets or sets the style settings for the resources.")
		]
		public Style ResourceRowStyle
		{
			get
			{
				if(tisResourceRowStyle == null)
				{
					tisResourceRowStyle = new Style();
					((IStateManager)tisResourceRowStyle).TrackViewState();
				}
				return tisResourceRowStyle;
			}
		}

		/// <summary>
		/// Accessor for the EventHeaderStyle
		/// The style for the event in the Scheduler
		/// style to be used on handling both the HeaderTemplateColumn and Template column 
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Styles"),
		Browsable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public Style EventHeaderStyle
		{
			get
			{
				if(tisEventHeaderStyle == null)
				{
					tisEventHeaderStyle = new Style();
					((IStateManager)tisEventHeaderStyle).TrackViewState();
				}
				return tisEventHeaderStyle;
			}			
		}
		
		/// <summary>
		/// Accessor for AllDayEventRowStyle
		/// The style of All day title Row
		/// </summary>
		[
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable(true),
		Category("Styles"),
		Description("Gets or sets the styles for the all day appointment rows")
		] 
		public Style AllDayAppointmentRowStyle
		{
			get
			{	
				if(tisAllDayAppointmentRowStyle == null)
				{
					tisAllDayAppointmentRowStyle = new Style();
					((IStateManager)tisAllDayAppointmentRowStyle).TrackViewState();
				}
				return tisAllDayAppointmentRowStyle;
			}
		}
		
		
		/// <summary>
		/// Accessor for the EventRowStyle
		/// The style for event time (start of the rows) Row attributes
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerProperty),
		NotifyParentProperty(true),
		Browsable(true),
		Category("Styles"),
		Description("Gets or sets the styles for the row header where the time of the scheduler gets displayed.")
		] 
		public TableItemStyle AppointmentRowStyle
		{
			get
			{	if(tisAppointmentRowStyle == null)
				{
					tisAppointmentRowStyle = new TableItemStyle();
					((IStateManager)tisAppointmentRowStyle).TrackViewState();
				}
				return tisAppointmentRowStyle;
			}
		}
		
		/// <summary>
		/// Accessor for the TimeInterval
		/// Schedule cells Time interval
		/// Default value is OneHr 
		/// </summary>
		[
		Category("View"),
		DefaultValue(TimeInterval.OneHr),
		Description("Gets or sets the time interval for which the appointment rows is divided")
		]
		public TimeInterval TimeInterval
		{
			get
			{
				return (TimeInterval)GetViewState("TimeInterval",eTimeInterval);
			}
			set
			{
				SetViewState("TimeInterval",value,eTimeInterval);
			}
		}

		/// <summary>
		/// Accessor for the ScheduleCellColor
		/// Schedule cell's  color
		/// </summary>
		[Description("Gets or sets the color for the schedule cells"),
		Category("View"),
		Bindable(true)
		]
		public string ScheduleCellColor
		{
			get
			{
				return (string)GetViewState("ScheduleCellColor",scellColor);
			}
			set
			{
				SetViewState("ScheduleCellColor",value,scellColor);
			}
		}
		
		/// <summary>
		/// Accessor for the AllDayCellColor 
		/// AllDay Cell's color
		/// </summary>
		[Description("Gets or sets the color for the alldayrow's cells"),
		Category("View"),Bindable(true)]
		public string AllDayCellColor
		{
			get
			{
				return (string)GetViewState("AllDayCellColor",sallDayColor);
			}
			set
			{
				SetViewState("AllDayCellColor",value,sallDayColor);
			}
		}

		
		/// <summary>
		/// Accessor for Internal Cell Color
		/// </summary>
		internal string InternalCellColor
		{
			get
			{
				return sInternalCellColor;
			}
			set
			{
				sInternalCellColor = value;
			}
		}

		/// <summary>
		/// Accessor for Internal Hover Color
		/// </summary>
		internal string InternalHoverColor
		{
			get
			{
				return sInternalCellHoverColor;
			}
			set
			{
				sInternalCellHoverColor = value;
			}
		}

		/// <summary>
		/// Internal Column count
		/// </summary>
		internal int ColumnsCount
		{
			get
			{
				return iColCount;
			}
			set
			{
				iColCount = value;
			}
		}

		/// <summary>
		/// Accessor for the Schedule cell hover color
		/// Schedule cells hover color
		/// </summary>
		[
		Description("Gets or sets the color for the schedule cell when mouse is over the cell"),
		Category("View"),
		Bindable(true)
		]
		public string ScheduleHoverColor
		{
			get
			{
				return (string)GetViewState("ScheduleHoverColor",scellHoverColor);
			}
			set
			{
				SetViewState("ScheduleHoverColor",value,scellHoverColor);
			}
		}
	
		/// <summary>
		/// Accessor for the WorkCell color
		/// Work time (from start work to end work) color 
		/// This color may be specified for the hour cells
		/// </summary>
		[
		Description("Gets or sets the color for the work hour cells."),
		Category("View"),
		Bindable(true)
		]
		public string WorkCellColor
		{
			get
			{
				return (string)GetViewState("WorkCellColor",sWorkcellColor);
			}
			set
			{
				SetViewState("WorkCellColor",value,sWorkcellColor);
			}
		}

		/// <summary>
		/// Accessor for the WorkCell hover color
		/// Work time (from start work to end work) hover color  
		/// This color may be specified for the hour cells
		/// </summary>
		[
		Description("Gets or sets the color for the work hour cell when the mouse is over the cell."),
		Category("View"),
		Bindable(true)
		]
		public string WorkCellHoverColor
		{
			get
			{
				return (string)GetViewState("WorkCellHoverColor",sWorkcellHoverColor);
			}
			set
			{
				SetViewState("WorkCellHoverColor",value,sWorkcellHoverColor);
			}
		}

		/// <summary>
		/// Accessor for the DefaultResourceWidth
		/// Determines the Default width of the Resources
		/// Default value is 150px
		/// </summary>
		[
		Description("Gets/Sets the default width for each resources"),
		DefaultValue("150px")
		]
		public Unit DefaultResourceWidth
		{
			get
			{
				return (Unit)GetViewState("DefaultResourceWidth",uDefaultResWidth);
			}
			set
			{
				SetViewState("DefaultResourceWidth",value,uDefaultResWidth);
			}
		}
		
		/// <summary>
		/// Accessor for the OnClientScheduleClick event
		/// Enables the page not to postback when the schedule cells are clicked..
		/// and to implement a client script or alert
		/// </summary>
		[
		Description("Lets you provide the script that will be executed when a schedule cell is clicked."),
		Category("Client")]
		public string OnClientScheduleClick
		{
			get
			{
				return sClientScheduleClick;
			}
			set
			{
				if(value == null)
				{
					value = String.Empty;
				}
				sClientScheduleClick = value;
			}
		}
		
		/// <summary>
		/// Accessor for the OnClientAppointmentClick event
		/// Enables the page not to postback when clicking upon the Appointment 
		/// and to implement a client script or alert
		/// </summary>
		[
		Category("Client"),
		Description("Lets you provide the script that will be executed when a appointment is clicked.")
		]
		public string OnClientAppointmentClick
		{
			get
			{
				return sClientAppointmentClick;
			}
			set
			{
				if(value == null)
				{
					value = String.Empty;
				}
				sClientAppointmentClick = value;
			}
		}

		/// <summary>
		/// Accessor for the OnClientAllDayAppointmentClick event
		/// Enables the page not to postback when clicking upon the AllDayAppointment 
		/// and to implement a client script or alert
		/// </summary>
		[
		Description("Lets you provide the script that will be executed when a all day appointment is clicked."),
		Category("Client")
		]
		public string OnClientAllDayAppointmentClick
		{
			get
			{
				return sClientAllDayAppointmentClick;
			}
			set
			{
				if(value == null)
				{
					value = String.Empty;
				}
				sClientAllDayAppointmentClick = value;
			}
		}

		/// <summary>
		/// Whether or not to allow to provide the custom formats for header.
		/// </summary>
		[
		Category("HeaderStyle"),
		DefaultValue(false),
		Description("Specifies whether or not we should provide the custom formats for headers.")
		]
		public bool AllowCustomHeaderFormat
		{
			get
			{
				object savedState = GetViewState("AllowCustomHeaderFormat",bAllowCustomHeaderFormat);
				return (bool) savedState;
			}
			set
			{
				SetViewState("AllowCustomHeaderFormat",value,bAllowCustomHeaderFormat);
			}
		}
	
		/// <summary>
		/// To display the All day appointment row or not
		/// </summary>
		[
		Description("Gets or sets where a row  containing entire days appointments in the upper portion of a Scheduler to be displayed."),
		Category("Behavior"),
		DefaultValue(true)
		]
		public bool AllDayAppointmentVisible
		{
			get
			{
				return (bool)GetViewState("AllDayAppointmentVisible",bAllDayAppoinmentVisible);
			}
			set
			{
				SetViewState("AllDayAppointmentVisible",value,bAllDayAppoinmentVisible);
			}
		}

		/// <summary>
		/// Whether or not to allow appointments to drag.
		/// </summary>
		[
		Description("Gets or sets whether appointments in the scheduler is allowed to drag."),
		Category("Behavior"),
		DefaultValue(true)
		]
		public bool AllowAppointmentDrag
		{
			get
			{
				return (bool)GetViewState("AllowAppointmentDrag",bAllowAppointmentDrag);
			}
			set
			{
				SetViewState("AllowAppointmentDrag",value,bAllowAppointmentDrag);
			}
		}

		/// <summary>
		/// HeaderFormatString Accessor
		/// formatting options for day in top Schedule HeaderBar are represented 
		/// eg : dddd.MMM.yyyy
		///	if dd:day otherwise weekday has to be specified and then a seperator has to be given 
		///     MMM - month  - Use MM if two digits
		/// 	yyyy - year   - yy if two digits is desired
		/// </summary>
		[
		Category("HeaderStyle"),
		Localizable(true),
		DefaultValue("M"),
		Description("Specifies the display format of the day in the header of Scheduler")
		]
		public string HeaderFormat
		{
			get
			{
				return (string)GetViewState("HeaderFormat",sHeaderFormat);
			}
			set
			{
				if(!AllowCustomHeaderFormat)
				{
					for(int i=0;i<value.Length;i++)
					{
						if(!Utilities.Contains(value[i],DEF_PATTERNS))
						{
							throw new ArgumentException("Value must be equal one of next value \r\n\t\t\t{ 'd', 'D', 'f', 'F', 'g', 'G', 'm', 'M', \r\n\t\t\t'r', 'R', 's','t', 'T', 'u', 'U', 'y', 'Y'  }","HeaderFormat");
						}
					}
				}
				SetViewState("HeaderFormat",value,sHeaderFormat);
			}
		}

		/// <summary>
		/// Accessor for the HeaderFormatString
		/// formatting options for day in top Schedule HeaderBar 
		/// </summary>
		[
		Description("Gets the header format to the predefined date time formats"),
		Category("HeaderStyle")
		]
		public string HeaderFormatString
		{
			get
			{
				return sDateFormatStart.Trim() + HeaderFormat + sDateFormatEnd.Trim();
			}
		}

		/// <summary>
		/// Accessor for the ShowNavigator property
		/// Decides whether the navigator has to be displayed or not
		/// Default value is true
		/// </summary>
		[
		Description("Specifies whether there should be buttons to change the current page of a Scheduler."),
		Category("HeaderStyle"),
		DefaultValue(true)
		]
		public bool ShowNavigator
		{
			get
			{
				return (bool)GetViewState("ShowNavigator",bShowNavigator);
			}
			set
			{
				SetViewState("ShowNavigator",value,bShowNavigator);
			}
		}


		/// <summary>
		/// Accessor for the ShowScheduleCellTooltip property
		/// </summary>
		[
		Description("Specifies whether there should be buttons to change the current page of a Scheduler."),
		Category("View"),
		DefaultValue(false)
		]
		public bool ShowScheduleCellTooltip
		{
			get
			{
				return (bool)GetViewState("ShowScheduleCellTooltip",bShowScheduleCellTooltip);
			}
			set
			{
				SetViewState("ShowScheduleCellTooltip",value,bShowScheduleCellTooltip);
			}
		}

		/// <summary>
		///NextDayButton
		/// </summary>
		[
		Description("Specifies a way to display a next day button located on left upper part of a Scheduler."),
		Category("Styles"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public ImageButtonControl NextDayButton
		{
			get
			{
				return imgbNextDayButton;
			}
			set
			{
				imgbNextDayButton = value;
			}
		}
			
		/// <summary>
		///PrevDayButton 
		/// </summary>
		[
		Description("Specifies a way to display a previous day button located on right upper part of a Scheduler."),
		Category("Styles"),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public ImageButtonControl PrevDayButton
		{
			get
			{
				return imgbPrevDayButton;
			}
			set
			{
				imgbPrevDayButton = value;
			}
		}

		/// <summary>
		///NextResourceButton
		/// </summary>
		[
		Description("Specifies a way to display a next day button located on left upper part of a Scheduler."),
		Category("Styles"),
		Bindable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public ImageButtonControl NextResourceButton
		{
			get
			{
				return imgbNextResourceButton;
			}
			set
			{
				imgbNextResourceButton = value;
			}
		}
			
		/// <summary>
		///PrevResourceButton 
		/// </summary>
		[
		Description("Specifies a way to display a previous day button located on right upper part of a Scheduler."),
		Category("Styles"),
		Bindable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		public ImageButtonControl PrevResourceButton
		{
			get
			{
				return imgbPrevResourceButton;
			}
			set
			{
				imgbPrevResourceButton = value;
			}
		}

		/// <summary>
		/// Accessor for the Resources Property
		/// Collection of all Resources should be present in 'Resources' property
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Collection"),
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("Gets the collection of records displayed in the Scheduler")
		]
		public ResourceCollection Resources
		{
			get
			{
				return rcResources;
			}
		}

		/// <summary>
		/// Accessor for the Appointments Property
		/// Collection of all Appointments should be present in 'Appointments' property
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		Category("Collection"),
		PersistenceMode(PersistenceMode.InnerProperty),
		Description("Gets the collection of Appointments to be displayed for a resource in the Scheduler.")
		]
		public AppointmentCollection Appointments
		{
			get
			{
				return acAppointments;
			}
		}

		/// <summary>
		/// Accessor for the VisibleResources Property
		/// To determine the maximum number of resources displayed 
		/// Default value is -1 which means all the resources
		/// </summary>
		[ 
		Description("Gets or sets the number of resources to be dispalyed at the Scheduler for a single day"),
		Category("Behavior"),
		DefaultValue(-1),
		]
		public int VisibleResources
		{
			get
			{
				
				object savedValue = GetViewState("VisibleResources",ivisibleResources);
				return  (int)savedValue;				
			}
			set
			{
				if(value < -1)
				{
					throw new ArgumentOutOfRangeException("value");
				}
				SetViewState("VisibleResources",value,ivisibleResources);
			}
		}

		/// <summary>
		/// Accessor for the DayNavigatorPosition Property
		/// Property to determine the position of the Navigator
		/// Navigator has been chosen to be either in left column topcell or in third row header
		/// </summary>
		[
		Description("Gets or sets the position the navigator button to get displayed in the Scheduler."),
		Category("HeaderStyle"),
		DefaultValue(NavigatorPosition.HeaderLeft),
		Localizable(true)
		]
			
		public  NavigatorPosition DayNavigatorPosition
		{
			get
			{
				return (NavigatorPosition)GetViewState("DayNavigatorPosition",eDayNavigatorPosition);
			}
			set
			{
				SetViewState("DayNavigatorPosition",value,eDayNavigatorPosition);
			}
		}
		
		/// <summary>
		/// Accessor for the EventOverflow property
		/// to display the events scrollable or clipped....
		/// </summary>
		[
		Description("Determines whether the contents of a event for any appointments to be scrolled or to be clipped."),
		DefaultValue(ContentOverflow.Scroll)
		]
		public ContentOverflow EventOverflow
		{
			get
			{
				return (ContentOverflow)GetViewState("EventOverflow",eEventOverflow);
			}
			set
			{
				SetViewState("EventOverflow",value,eEventOverflow);
			}
		}

		/// <summary>
		/// Accessor for the TimeMode property
		/// </summary>
		[
		Description("Gets or sets a format to display time in the scheduler."),
		Category("View"),
		DefaultValue(TimeMode.AmPm),
		Localizable(true)
		]
		public TimeMode TimeMode
		{
			get
			{
				return (TimeMode)GetViewState("TimeMode",eTimeMode);
			}
			set
			{
				SetViewState("TimeMode",value,eTimeMode);
			}
		}

		/// <summary>
		/// Accessor for the DayStartHour property
		/// </summary>
		[
		Description("Gets or sets the first hour displayed on a scheduler"),
		Category("View"),
		DefaultValue(typeof(System.TimeSpan), "0:00")
		]
		public TimeSpan DayStartHour
		{
			get
			{
				return (TimeSpan)GetViewState("DayStartHour",tsDayStartHour);
			}
			set
			{
				SetViewState("DayStartHour",value,tsDayStartHour);
			}
		}

		/// <summary>
		/// Accessor for the DayEndHour property
		/// </summary>
		[
		Description("Gets or sets the end hour displayed on a scheduler"),
		Category("View"),
		DefaultValue(typeof(System.TimeSpan), "23:59:59")
		
		]
		public TimeSpan DayEndHour
		{
			get
			{
				return (TimeSpan)GetViewState("DayEndHour",tsDayEndHour);
			}
			set
			{
				SetViewState("DayEndHour",value,tsDayEndHour);
			}
		}

		/// <summary>
		/// Accessor for the StartWorkHour property
		/// </summary>
		[
		Description("Gets or sets the start work hour displayed on a scheduler"),
		Category("View"),
		DefaultValue(typeof(System.TimeSpan), "07:00")
		]
		public TimeSpan StartWorkHour
		{
			get
			{
				return (TimeSpan)GetViewState("StartWorkHour",tsStartWorkHour);
			}
			set
			{
				SetViewState("StartWorkHour",value,tsStartWorkHour);
			}
		}

		/// <summary>
		/// Accessor for the EndWorkHour property
		/// </summary>
		[
		Description("Gets or sets the end work hour displayed for the scheduler"),
		Category("View"),
		DefaultValue(typeof(System.TimeSpan), "20:00")
		]
		public TimeSpan EndWorkHour
		{
			get
			{
				return (TimeSpan)GetViewState("EndWorkHour",tsEndWorkHour);
			}
			set
			{
				SetViewState("EndWorkHour",value,tsEndWorkHour);
			}
		}		
		
		/// <summary>
		/// Accessor for the property GridLines
		/// </summary>
		[
		DefaultValue(GridLines.Both),
		Category("Appearance"),
		Description("Gets or sets a value that specifies whether the border between the cells of the table control is displayed."),
		Bindable(true)
		]
		public virtual GridLines GridLines
		{
			get
			{
				return gGridlines;
			}			
			set
			{
				gGridlines = value;
			}
		}


		/// <summary>
		/// Accessor for the property HorizontalAlign
		/// </summary>
		[
		DefaultValue(HorizontalAlign.Justify),
		Category("Appearance"),
		Description("Gets or sets a value that specifies whether the border between the cells of the table control is displayed."),
		Bindable(true)
		]
		public virtual HorizontalAlign HorizontalAlign
		{
			get
			{
				return (HorizontalAlign)GetViewState("HorizontalAlign",hAlign);
			}			
			set
			{
				SetViewState("HorizontalAlign",value,hAlign);
			}
		}

		/// <summary>
		/// Accessor for the property HeaderBarVerticalAlign
		/// </summary>
		[
		Category("HeaderStyle"),
		DefaultValue(VerticalAlign.Bottom),
		Description("Gets or sets a value that specifies whether the border between the cells of the table control is displayed.")
		]
		public virtual VerticalAlign HeaderBarVerticalAlign
		{
			get
			{
				return (VerticalAlign)GetViewState("HeaderBarVerticalAlign",vHeaderAlign);
			}			
			set
			{
				SetViewState("HeaderBarVerticalAlign",value,vHeaderAlign);
			}
		}
		#region Private Properties

		/// <summary>
		/// Indication on whether we have any resources
		/// </summary>
		private bool IsResourceRow
		{
			get
			{
				return (Resources.Count > 0);
			}
		}

		/// <summary>
		/// Accessor for ColSpan 
		/// </summary>
		private int ColSpan
		{
			get
			{
				return iColSpan;
			}
			set
			{
				iColSpan = value;
			}
		}
		#endregion 

		protected System.Globalization.DateTimeFormatInfo DateTimeFormat 
		{
			get 
			{
				return (Culture.DateTimeFormat);
			}
		}

		/// <summary>
		/// Gets the culture used by the grid.
		/// </summary>
		protected CultureInfo Culture 
		{
			get 
			{
				return cuCulture;
			}
		}

		/// <summary>
		/// Get culture specific day names. By default, culture invariant names are returned.
		/// </summary>
		[ 
		Browsable(false),
		Description("Gets culture specific day names. ")
		]
		public string[] DayNames	
		{
			get 
			{
				return DateTimeFormat.DayNames;
			}
		}

		/// <summary>
		/// Get culture specific abbreviated day names.  By default, culture invariant names are returned.
		/// </summary>

		[
		Description("Gets culture specific abbreviated day names. "),
		Browsable(false) 
		]
		public string[] AbbreviatedDayNames 
		{
			get 
			{
				return DateTimeFormat.AbbreviatedDayNames;
			}
		}
		
		/// <summary>
		/// Get listed month names.
		/// </summary>
		[
		Description("Gets culture specific month names. "),
		Browsable(false)
		]
		public string[] MonthNames 
		{
			get 
			{
				return DateTimeFormat.MonthNames;
			}
		}

		/// <summary>
		/// Get culture specific month names. By default, culture invariant names are returned.
		/// </summary>
		[
		Description("Gets culture specific abbreviated month names."),
		Browsable(false)
		]
		public string[] AbbreviatedMonthNames 
		{
			get 
			{
				return DateTimeFormat.AbbreviatedMonthNames;
			}

		}

		#endregion

		#region Internal WebGrid members
		/// <summary>
		/// Returns a flag indicating whether the grid is being rendered
		/// at DesignTime under any designer.
		/// </summary>
		internal bool DesignTime 
		{
			get 
			{
				return (Site != null && Site.DesignMode);
			}
		}

		internal string RenderID
		{
			get
			{
				return this.ClientID;
			}
		}
		#endregion

		#region  Public Methods overriden

		protected override void Render(HtmlTextWriter writer)
		{
			// standard WebControl method overload
			CreateControlHierarchy();

			RenderContents(writer);
		}

		protected override void RenderContents(HtmlTextWriter writer) 
		{
			base.RenderContents(writer);		
		}


		#endregion


		#region Control Rendering
		
		/// <summary>
		/// overriden method OnPreRender
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(System.EventArgs e)
		{						
			this.Page.GetPostBackEventReference(this,""); 

			// Register client-side script, if any.
			this.Page.RegisterClientScriptBlock(EssentialSchedulerObjectScriptKey, @"<script language=""javascript"" src="""
				+ GetResolvedScriptFilesPath()
				+ @"EssentialSchedulerObject.js"">"
				+ "\n<!--\n" + "// -->\n"
				+ "</script>");

			this.Page.RegisterClientScriptBlock(EssentialSchedulerScriptKey, @"<script language=""javascript"" src="""
				+ GetResolvedScriptFilesPath()
				+ @"EssentialSchedulerScript.js"">"
				+ "\n<!--\n" + "// -->\n"
				+ "</script>");

			this.Page.RegisterClientScriptBlock("dummy1", @"<script language=""javascript"" src="""
				+ GetResolvedScriptFilesPath()
				+ @"TableScroller.js"">"
				+ "\n<!--\n" + "// -->\n"
				+ "</script>");

			this.Page.RegisterClientScriptBlock("dummy2", @"<script language=""javascript"" src="""
				+ GetResolvedScriptFilesPath()
				+ @"TableScrollerEvents.js"">"
				+ "\n<!--\n" + "// -->\n"
				+ "</script>");
 		
			// Create WebResourceManager for this control instance.
			WebResourceManager wrmWebResourceManager = new SchedulerResourceManager( this.Page );
			wrmWebResourceManager.SetResourceOutputPath( EResourceFileType.JavaScript,  ScriptFilesPath );
			// Create PreRenderingContext

			m_prcContext = new SchedulerPreRenderingContext( this.Page, wrmWebResourceManager);

			// Build client script blocks and startup code blocks
			// needed by the control instance.
			this.BuildScriptElements( m_prcContext );

			// Flush all registration data to the page.
			wrmWebResourceManager.FlushRegistrationData();

			this.Page.RegisterStartupScript(InitializeEssentialSchedulerObjectScriptKey + RenderID, CreateStartupScript(true));
			base.OnPreRender(e);
		}
	

		/// <summary>
		/// Builds the elements to be included in the control HTML.
		/// </summary>
		/// <param name="prcContext"></param>
		private void BuildScriptElements( SchedulerPreRenderingContext prcContext ) 
		{
			// Register standard common client support set.
			prcContext.WebResources.RegisterStandardCommonScriptSet();
		}


		private void RenderStyles(HtmlTextWriter writer)
		{
		}

		
		/// <summary>
		/// Control's Primary Table 
		/// </summary>
		private void CreateControlOuterTable()
		{
			if(outerTable != null)
			{
				return;
			}
			outerTable = new Table();
			outerTable.CellPadding = 0;
			outerTable.CellSpacing = 0;
			outerTable.BorderWidth=BorderWidth;
			outerTable.BorderStyle = BorderStyle;
			outerTable.BorderColor =BorderColor;
			outerTable.ID = this.ClientID + "~MainTable";
			outerTable.GridLines = GridLines;
			if(!DesignTime)
			{
				outerTable.Style.Add("table-layout","fixed");
			}
			outerTable.HorizontalAlign = HorizontalAlign.Left;
			AddStyleAttributes(outerTable.Style,Style);
			this.Controls.Add(outerTable);
		}		
		
		/// <summary>
		/// Converts HH:MM TimeSpan into Hours double.
		/// </summary>
		/// <param name="hoursMinutes">TimeSpan to convert.</param>
		/// <returns>Hours double.</returns>
		private double ConvertHoursToDouble(TimeSpan hoursMinutes)
		{
			return hoursMinutes.TotalHours + hoursMinutes.Minutes/60d;
		}

		/// <summary>
		/// Gets appointment by its ID
		/// </summary>
		/// <param name="AppointmentID"></param>
		/// <returns>appointment</returns>
		public Appointment GetAppointmentByID(string AppointmentID)
		{
			int count = Appointments.Count;
			Appointment appoint = null;
			for(int i=0;i<count;i++)
			{
				if(Appointments[i].AppointmentId == AppointmentID)
				{
					appoint = Appointments[i];
					return appoint;
				}
			}
			return appoint;
		}
		

		/// <summary>
		/// Gets resource by its ID
		/// </summary>
		/// <param name="ResourceID"></param>
		/// <returns></returns>
		public Resource GetResourceByID(string ResourceID)
		{
			int count = Resources.Count;
			Resource res = null;
			for(int i=0;i<count;i++)
			{
				if(Resources[i].ID == ResourceID)
				{
					res = Resources[i];
					return res;
				}
			}
			return res;
		}

		/// <summary>
		/// Check if Resource exists
		/// </summary>
		public bool IsResourceExists(Resource res)
		{
			for (int i = 0; i < Resources.Count; i++)
			{
				if (Resources[i].ID == res.ID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Method that resets the user set style to default
		/// </summary>
		public void ResetStyles()
		{
			HeaderBarStyle.Reset();
			ResourceRowStyle.Reset();
			AppointmentRowStyle.Reset();
			AllDayAppointmentRowStyle.Reset();
			EventHeaderStyle.Reset();
			TopLeftIndentCell.Reset();
		}

		/// <summary>
		/// This method is used to store the dates displayed in an array
		/// </summary>
		private void PopulateDateCollection()
		{
			dtDateCollection = new DateTime[VisibleDays];
			DateTime date1 = StartDate;

			if (IsHiddenDay(date1))
			{
				date1 = IncrDate(date1, 1);
			}

			// Put the first date in the array.
			dtDateCollection[0] = date1;

			// Put the rest of the dates in the array.
			for (int iWeek = 1;iWeek<dtDateCollection.Length ; iWeek++)
			{
				dtDateCollection[iWeek] = IncrDate(date1, 1);
				date1 = dtDateCollection[iWeek];
			}
			int count = Resources.Count;

			// Create a dummy resource at design time as there are no resources specified.
			// By default a resource named GeneralResource is created; if resources are defined
			// this general resource is not created.
			if(DesignTime)
			{
				if (count == 0)
				{
					
					Resource resource = new Resource();
					resource.ID = "GeneralResource";
					Resources.Add(resource);
				}
			}
			
		}

		/// <summary>
		/// Method to determine whether the date ahould be hidden or not
		/// transforms for some particular days into False Dates, on these dates we should go further
		/// (by 1 day in current implementation )
		/// </summary>
		/// <param name="date1"></param>
		/// <returns></returns>
		private bool IsHiddenDay(DateTime date1)
		{
			CheckVisibleDayEventArgs e = new CheckVisibleDayEventArgs(date1, IsHoliday(date1, HiddenDays));
			OnCheckVisibleDay(e);
			return e.Hidden;
		}

		/// <summary>
		/// This function shifts a current date (date1) by incVal. 
		/// In fact it can be used like incVal will be determined how much days should be shifted 
		/// in addition to incVal. Actually when new date appears to be the day which should be hidden
		/// then we should shift handled (by IsHiddenDay) date further to the new date to determine
		/// whether its one is the day that shouldnt be displayed. 
		/// </summary>
		/// <param name="date1"></param>
		/// <param name="incVal"></param>
		/// <returns></returns>
		private DateTime IncrDate(DateTime date1, int incVal)
		{
			int count = 0;
			double sign = Math.Sign(incVal);
			int weekDays = Math.Abs(incVal);
			while (weekDays > 0)
			{
				date1 = date1.AddDays(sign);
				if (!IsHiddenDay(date1))
				{
					weekDays--;
				}
				else
				{
					if(++count > 9999)
					{
						throw new InvalidOperationException();
					}
				}
			}
			return date1;
		}

		/// <summary>
		/// This function checks resource for it visibility
		/// </summary>
		/// <param name="resourceID"></param>
		/// <returns></returns>
		private bool CheckValidResource(string resourceID)
		{
		
                for (int i = 0; i < Resources.Count; i++)
				{		
                    if(Resources[i].ID == resourceID)
                    {
                        return true;
                    }
                }

                return false;
		}

		/// <summary>
		/// Check for valid resource by its index.
		/// </summary>
		private bool CheckValidResource(int resourceIndex)
		{
			return Resources[resourceIndex].Visible;
		}

		/// <summary>
		/// Get the number of Resources visible
		/// Either the VisibleResources property * 
		/// </summary>
		/// <returns></returns>
		private int GetVisibleResourceCount()
		{
			int count = VisibleResources;
			//Because VisibleResources can be set to -1.
			if(count > Resources.Count || count == -1)
			{
				count = Resources.Count;
			}
			return count;
		}

		/// <summary>
		/// Event method for The NextResourceButton, if Resource property exists ResourceIndex and VisibleResources
		/// properties are changed listed relative to these.
		/// </summary>
		private void NextResourceCommand()
		{
			int iIndex = ResourceIndex;
			int savedIndex=iIndex;
			bool bResourceIndexChange = false;
			int iShownResource=1;
			int iVisibleResources = GetVisibleResourceCount();

                for (;iVisibleResources > 0 && ++iIndex < Resources.Count ;)
				{
					if (Resources[iIndex].Visible == true)
					{
						ResourceIndex = iIndex;
						bResourceIndexChange = true;
						iShownResource +=1;
					}
					iVisibleResources--;
				}
			if(iShownResource < iVisibleResources)
			{
					ResourceIndex =savedIndex ;
				}
			
			if (bResourceIndexChange == true)
			{
				OnResourceIndexChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Event method  for the PrevResourceButton,if Resources patameter exists its VisibleResources and
		///	ResourceIndex properties are changed being listed relative to this properties
		/// </summary>
		private void PrevResourceCommand()
		{

			int iIndex = ResourceIndex;
			bool bResourceIndexChange = false;
			int iVisibleResources = GetVisibleResourceCount();
            
				for(; iVisibleResources > 0 && --iIndex >=0;)
				{
					if (Resources[iIndex].Visible == true)
					{
						ResourceIndex = iIndex;
						iVisibleResources--;
						bResourceIndexChange = true;
					}
				}
			
			if (bResourceIndexChange == true)
			{
				OnResourceIndexChanged(EventArgs.Empty);
				
			}
		}

		/// <summary>
		/// Appointment click commond
		/// This fires an AppointmentClicked event and passes the
		/// whole Appointment object to the event
		/// </summary>
		/// <param name="eventArgument"></param>
		private void AppointmentClickedCommand(string eventArgument)
		{
            string appID;

			char [] splStr = {'|'};

			string [] arrCol = eventArgument.Split(splStr);


            appID = arrCol[1].ToString();

            Appointment appt = GetAppointmentByID(appID);

            AppointmentEventArgs args;
           
            args = new AppointmentEventArgs(appt);
                
            OnAppointmentClicked(args);
		}
		
		/// <summary>
		/// Appointment dragged commond
		/// This fires an AppointmentDragged event and passes the
		/// whole Appointment object to the event
		/// </summary>
        /// <param name="eventArgument"></param>
		private void AppointmentDraggedCommand(string eventArgument)
		{
			string schDetails,appDetails;
			ParseAppointmentEventArgument(eventArgument,out schDetails,out appDetails);
			
			string resID,date,time;
			ParseSchedulerDetails(schDetails,out resID,out date,out time);
			
			string AppointID;
			ParseAppointmentDetails(appDetails,out AppointID);

			char [] splStr = {'/'};

            string [] splchrsdate = date.Split(splStr);

            int year=0;
            int month=0;
            int day=0;

            if (splchrsdate.Length > 0 )
            {
                month = Convert.ToInt32(splchrsdate[0]);
                day = Convert.ToInt32(splchrsdate[1]);
                year = Convert.ToInt32(splchrsdate[2]);

            }

            DateTime dt = new DateTime(year,month,day);
		
            int hour=0;
            int minute=0;
            int second=0;
            splStr[0] = ':';

            string [] splchrstime = time.Split(splStr);

            if (time == "alldayEvent")
            {
                hour = this.DayStartHour.Hours ;
                minute = this.DayStartHour.Minutes;
                second = this.DayStartHour.Seconds;
            }
            else if (splchrstime.Length > 0)
            {
                hour = Convert.ToInt32(splchrstime[0]);
                minute = Convert.ToInt32(splchrstime[1]);
                second = Convert.ToInt32(splchrstime[2]);
            }

            TimeSpan ts = new TimeSpan(hour,minute,second);
            dt = new DateTime(year,month,day,hour,minute,second);
		
			Appointment appt = GetAppointmentByID(AppointID);
			TimeSpan apptSpan = appt.EndDate.Subtract(appt.StartDate);
			appt.StartDate = dt;	
			appt.EndDate = dt.Add(apptSpan);	
			DateTime enddate = appt.EndDate;
            appt.ResourceID  =resID;
			AppointmentDraggedEventArgs args;
            
            args = new AppointmentDraggedEventArgs(dt, resID, AppointID,enddate);
				
			OnAppointmentDragged(args);      
		}
		
		/// <summary>
		/// This method is used to store the valid all day appointment in the AppointmentCollection
		/// if they are initialized under the VisibleEventsCollection
		/// </summary>
		private void prepareAllDayAppointments( out AppointmentCollection[] list)
		{
			list = new AppointmentCollection[(VisibleDays * Resources.Count)];
			DateTime dtTemp = dtDateCollection[dtDateCollection.Length-1];
			Appointment appointment = new Appointment();
			DateTime startdate = appointment.StartDate.Date;
			DateTime enddate = appointment.EndDate.Date;
			if (appointment.AllDay)
			{
				if (enddate >= this.StartDate)
				{
					if (dtTemp >= startdate)
					{
						if (CheckValidResource(appointment.ResourceID) == true)
						{
                            for (int j = 0; j < dtDateCollection.Length; j++)
							{
								if (dtDateCollection[j] > enddate)
								{
									return;
								}

								if (dtDateCollection[j] >= startdate)
								{
									int resCount = Resources.Count;
									int i = j*resCount;
									AppointmentCollection apptCol = list[i];
									if (apptCol == null)
									{
										apptCol = new AppointmentCollection();
										list[i] = apptCol;
									}
									apptCol.Add(appointment);
								}
							}

						}

					}

				}

	
			}
		}

		/// <summary>
		/// CreateWebTableScroller for the SchedulerControl
		/// </summary>
		private void CreateWebTableScroller()
		{
			TableWithColGroups twcGroup = new TableWithColGroups( this );
			
			if(!DesignTime)
			{
				if(Width != Unit.Empty || Height != Unit.Empty)
				{
					tableScroller = new TableScroller(outerTable, DesignTime);
					if(!Height.IsEmpty)
					{
						tableScroller.ClientHeight = (int)Height.Value;
					}
					if(!Width.IsEmpty)
					{
						tableScroller.ClientWidth = (int)Width.Value;
					}
					tableScroller.FrozenCols = 0;
					int i = 1;
					if(AllDayAppointmentVisible)
					{
						i++;
					}
					if(ShowHeaderBar)
					{
						i++;
					}
					tableScroller.FrozenRows = i;
					tableScroller.ID = this.UniqueID + "~tablescroller~" ;
					tableScroller.EnsureChildControls();
					Controls.Add(tableScroller);
				}
			}
		}

		//Header rendeding methods

		/// <summary>
		/// This method reders the HeaderBar by going through each visible day and determining the 
		/// header to be as per the "Formatstring"  
		/// </summary>
		private void RenderHeader()
		{
			TableRow headerRow = new TableRow();
			headerRow.ID = this.ClientID + "~HeaderRow";
			outerTable.Rows.Add(headerRow);
			if(HeaderBarStyle.BackColor == Color.Empty && HeaderBarStyle.CssClass==String.Empty)
				HeaderBarStyle.BackColor = Color.FromName("ActiveCaption");
			headerRow.ApplyStyle(HeaderBarStyle);
			headerRow.VerticalAlign = HeaderBarVerticalAlign;
			
			if(ShowHeaderBar == false)
			{
				headerRow.Visible = false;
			}


			ColumnSpanCount();
			for (int iWk = 0; iWk < VisibleDays; iWk++)
			{
				// This string could be a day or weekday depending upon the formatstring hence distinguished using ndx
				String ndx = null;
				TableCell cell = new TableCell();
				cell.ColumnSpan = ColSpan;
				cell.HorizontalAlign = HorizontalAlign;
				cell.ID= this.ClientID + "~HeaderDateCell~" + iWk.ToString();
				
				string HeaColumnsCount = HeaderFormatString;
				
				string HeaderText = String.Format(HeaColumnsCount,dtDateCollection[iWk]);
				
				if(ShowNavigator && iWk == 0)
				
				{
					switch (  DayNavigatorPosition)
					{
						case NavigatorPosition.HeaderLeft:
						{
							ndx = "PrevSchedule";
							TableCell hCell = new TableCell();
							hCell.ID = this.ID + "~HeaderLeftCell";
							headerRow.Cells.Add(hCell);
							hCell.ApplyStyle(TopLeftIndentCell);
							PrevDayButton.Command = ndx; 
							PrevDayButton.WControl = this;
							hCell.Controls.Add(imgbPrevDayButton);

							ndx = "NextSchedule";
							NextDayButton.Command = ndx;
							NextDayButton.WControl = this;
							hCell.Controls.Add(imgbNextDayButton);
							break;
						}
						case NavigatorPosition.HeaderLeftRight:
						{
							TableCell hCell = new TableCell();
							hCell.ID = this.ClientID + "HeaderLeftCelldummy";
							headerRow.Cells.Add(hCell);
							hCell.ApplyStyle(TopLeftIndentCell);
							if(VisibleDays > 1)
							{
								Table t = new Table();
								TableRow tr = new TableRow();
								t.Rows.Add(tr);
								TableCell nextCell = new TableCell();
								tr.ApplyStyle(HeaderBarStyle);
								TableCell prevCell = new TableCell();
								cell.Controls.Add(t);
								tr.Cells.Add(prevCell);
								tr.Cells.Add(nextCell);
								Label l1 = new Label();
								nextCell.VerticalAlign = HeaderBarVerticalAlign;
								nextCell.HorizontalAlign = HorizontalAlign;
								l1.Text = HeaderText;
								l1.Font.CopyFrom(HeaderBarStyle.Font);
								l1.BackColor = HeaderBarStyle.BackColor;
								l1.ForeColor = HeaderBarStyle.ForeColor;
								ndx = "PrevSchedule";
								PrevDayButton.Command = ndx;
								PrevDayButton.WControl = this;
								prevCell.Controls.Add(PrevDayButton); 
								nextCell.Controls.Add(l1);
							}
							break;
						}
					}
				}
				else 
				{			
					if(iWk == 0)
					{
						TableCell hCell = new TableCell();
						hCell.ID = this.ClientID + "HeaderLeftCelldummy";
						headerRow.Cells.Add(hCell);
						hCell.ApplyStyle(TopLeftIndentCell);
					}
				}

				if (ShowNavigator == false || VisibleDays != 1 || DayNavigatorPosition != NavigatorPosition.HeaderLeftRight)
				{
					if ((iWk > 0) && (iWk < VisibleDays-1) && ShowNavigator== true && DayNavigatorPosition == NavigatorPosition.HeaderLeftRight )
					{ 
						Label d = new Label();
						d.Text = HeaderText;
						d.Font.CopyFrom(HeaderBarStyle.Font);
						d.BackColor = HeaderBarStyle.BackColor;	
						d.ForeColor = HeaderBarStyle.ForeColor;
						cell.Controls.Add(d);
					}
					else if(((iWk > 0) && (iWk < VisibleDays-1)) ||(ShowNavigator == false ) || (DayNavigatorPosition == NavigatorPosition.HeaderLeft))
					{ 
						Label d = new Label();
						d.Text = HeaderText;
						d.Font.CopyFrom(HeaderBarStyle.Font);
						d.BackColor = HeaderBarStyle.BackColor;
						d.ForeColor = HeaderBarStyle.ForeColor;
						cell.Controls.Add(d);
					}
				}
				headerRow.Cells.Add(cell);

				if(ShowNavigator == true && iWk == VisibleDays-1)
				{
					NavigatorPosition ndxpos = DayNavigatorPosition;
					switch (ndxpos)
					
					{
						case NavigatorPosition.HeaderLeftRight:
						{
							Table t = new Table();
							TableRow tr = new TableRow();
							tr.ApplyStyle(HeaderBarStyle);
							t.Rows.Add(tr);
							TableCell prevCell = new TableCell();
							cell.Controls.Add(t);
							if(VisibleDays == 1)
							{
								TableCell beforeDummyCell = new TableCell();
								tr.Cells.Add(beforeDummyCell);
								ndx = "PrevSchedule";
								PrevDayButton.Command = ndx;
								PrevDayButton.WControl = this;
								beforeDummyCell.Controls.Add(imgbPrevDayButton);
							}

							tr.Cells.Add(prevCell);
							prevCell.VerticalAlign = HeaderBarVerticalAlign;
							Label d = new Label();
							d.Text = HeaderText;
							d.Font.CopyFrom(HeaderBarStyle.Font);
							d.BackColor = HeaderBarStyle.BackColor;
							d.ForeColor = HeaderBarStyle.ForeColor;
							ndx = "NextSchedule";
							NextDayButton.Command = ndx;
							NextDayButton.WControl = this;
							prevCell.Controls.Add(d);
							TableCell nextMonthCell = new TableCell();
							tr.Cells.Add(nextMonthCell);
							nextMonthCell.Controls.Add(NextDayButton);
							break;
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// This method renders the first set of rows in the Scheme body , the resourcse row below the HeaderBar row
		/// it goes through all the visible resources and renders it's attributes
		/// </summary>
		private void RenderRecordHeaderRows()
		{
			bool bShowNavigatorButtons = false;
			int iVisibleCol = VisibleDays - 1;
            
            int arraySize = Resources.Count;
			int i =0;
			int k=0;
            int iCount = GetVisibleResourceCount();
		
			if (arraySize > iCount)
			{
				bShowNavigatorButtons = true;
			}


			TableRow row = new TableRow();
			outerTable.Rows.Add(row);

			row.ApplyStyle(ResourceRowStyle);
			

			//this is only a dummy thing we surely need colspan for this cell as it may have the navigator.
			if (bShowNavigatorButtons)
			{
				TableCell lcell = new TableCell();
				row.Cells.Add(lcell);
				lcell.ApplyStyle(TopLeftIndentCell);
				PrevResourceButton.Command = "PrevResource";
				PrevResourceButton.WControl = this;
				lcell.Controls.Add(PrevResourceButton);
				NextResourceButton.Command = "NextResource";
				NextResourceButton.WControl = this;
				lcell.Controls.Add(NextResourceButton);
			}
			else 
			{
                TableCell lcell = new TableCell();
                row.Cells.Add(lcell);
                lcell.ApplyStyle(TopLeftIndentCell);
			}

			bool bVisibleResourceCountIncr = false;

			for (k = 0;k<=iVisibleCol ; k++)
			{
				i = 0;
				iCount = ResourceIndex;
				int iVisiCount = GetVisibleResourceCount();
				for (; iCount < arraySize ;iCount++)
				{
					
					if (i < iVisiCount)
					{

                        bool bResourceExists = CheckValidResource(iCount);
                        if (bResourceExists)
                        {
                                      
							string ResName = Resources[iCount].Name;

                            if(!bVisibleResourceCountIncr)
                            {
                                sVisibleResourceCollection.Add(Resources[iCount] );
                            }

							ColumnsCount+=1;

                            TableCell cell = new TableCell();
                            row.Cells.Add(cell);
                            cell.HorizontalAlign = this.HorizontalAlign;
                            //Supress the extra row generated in Row says that "A control emitted invalid HTML to the Write method of the HTML text writer"
                            cell.Attributes.Add("overflow","hidden");

                            cell.ApplyStyle(ResourceRowStyle);
                            
                            if(Resources[iCount].Width == Unit.Empty)
                            {
                                cell.Width = DefaultResourceWidth;
                            }
                            else
                            {
                                cell.Width = Resources[iCount].Width;
                            }

                            cell.Text = HttpUtility.HtmlEncode(ResName);
                            i+=1; 

						}
                    }

				}
                bVisibleResourceCountIncr = true;
                i=0;
			}
		}		
		
		/// <summary>
		/// This method Calculates the Columnspan
		/// </summary>
		private void ColumnSpanCount()
		{
			int iTotalDays = VisibleDays;
			int iResCount = Resources.Count;
			int i = 0;
			int iCount = GetVisibleResourceCount();
			int k=0;
			i = ResourceIndex;
			for (; i < iResCount ; i++)
			{
				bool bResExist = CheckValidResource(i);

					if(k < iCount)
                    {
						if (bResExist)
							{
							k+=1;
						}
                    }
			}
			ColSpan = k;
		}
	

		/// <summary>
		/// Render Appointments
		/// </summary>
		private void RenderAppointmentRows()
		{
			int iTotalDays = VisibleDays;
			int iTotalVis = sVisibleResourceCollection.Count;
			int j = 0;
			int k=0;
			if(DesignTime)
			{
				j=0;
				GetVisibleResourceCount();
			}
			int visRes = GetVisibleResourceCount();
			for (; j < visRes ; j++)
			{
				bool bResExist = CheckValidResource(j);

				if(k < visRes)
				{
					if (bResExist)
					{
						for (int i=0;i<Appointments.Count;i++)
						{
							Appointment appointment = Appointments[i];
							string resID = appointment.ResourceID;
							
							for(int resCount=0;resCount<sVisibleResourceCollection.Count;resCount++)
							{
								Resource res = (Resource)sVisibleResourceCollection[resCount];
								if(resID == res.ID)
								{
									//Startdate Checking it may not have the appointments visibly.
									if (appointment.AllDay == false)
									{
										for (int resDays = 0; resDays < dtDateCollection.Length; resDays++)
										{
											DateTime validDate = dtDateCollection[resDays];
											//Endate check
											if (validDate.Date <= appointment.EndDate.Date)
											{
												if (validDate.Date >= appointment.StartDate.Date)
												{
													RenderEvent(appointment,validDate);
												}
											}
										}
									}
										//Special treatment for the appointments which are AllDayEvents
									else if (appointment.AllDay == true)
									{
										for (int resDays = 0; resDays < dtDateCollection.Length; resDays++)
										{
											DateTime validDate = dtDateCollection[resDays];
											//Endate check
											if (validDate.Date <= appointment.EndDate.Date)
											{
												if (validDate.Date >= appointment.StartDate.Date)
												{
													RenderAllDayEvent(appointment,validDate);
												}
											}
										}
									}
								}
							}
						}
						k+=1;
					}
				}
				
			}

		}		
		

		/// <summary>
		/// Render the Time Header
		/// </summary>
		private void RenderTimeHeader()
		{
			bool m_24Hour = true;
			switch (this.TimeMode)
			{
				case TimeMode.AmPm:
				{
					m_24Hour = true;
					break;
				}
				case TimeMode.Hours24:
				{
					m_24Hour = false;
					break;
				}
			}
			double  dtDayStartHr = DayStartHour.TotalHours;
			int iTimeInterval = Convert.ToInt32(this.TimeInterval);
			double dDayEndHr = DayEndHour.TotalHours - dtDayStartHr;
			int dDayHrs = Convert.ToInt32(Math.Round(dDayEndHr));
			
			TimeSpan hour = DayStartHour;
			if(AllDayAppointmentVisible)
			{
                
				TableRow allDayRow = new TableRow();
				outerTable.Rows.Add(allDayRow);
				allDayRow.ID= this.ClientID + "~AllDayAppointmentHeaderRow";
				allDayRow.ControlStyle.CopyFrom(AllDayAppointmentRowStyle);
				
				TableCell tCell = new TableCell();
				tCell.ID = this.ClientID + "~AllDayAppHeaderCell~";
				allDayRow.Cells.Add(tCell);
				HtmlImage img = new HtmlImage();	

				this.InternalCellColor = this.AllDayCellColor;

				this.RenderScheduleColumns(TimeSpan.MaxValue,allDayRow,-1);
			}
			for (int i = 0; i < 60/iTimeInterval * dDayHrs; i++)
			{
				// Store End
				if(hour >= DayStartHour && hour <= DayEndHour)
				{
					TableRow trAppt1 = new TableRow();

					outerTable.Rows.Add(trAppt1);

					trAppt1.ID = this.ClientID + "~EventRows~" + i.ToString() + "HR~" + hour + "~ROW";

					if(AppointmentRowStyle.BackColor == Color.Empty && AppointmentRowStyle.CssClass==String.Empty)			
						AppointmentRowStyle.BackColor = Color.FromName("Control"); 
					
					TableCell tcAppt = new TableCell();
                    tcAppt.ApplyStyle(AppointmentRowStyle);
                    tcAppt.Wrap = true;
					
					trAppt1.Cells.Add(tcAppt);

					if(hour.TotalMinutes >= this.StartWorkHour.TotalMinutes && hour.TotalMinutes <= this.EndWorkHour.TotalMinutes)
					{
						InternalCellColor = WorkCellColor;
						InternalHoverColor = WorkCellHoverColor;
					}
					else
					{
						InternalCellColor = ScheduleCellColor;
						InternalHoverColor = ScheduleHoverColor;
					}


					if(m_24Hour && hour.Hours >= 12)
					{
						TimeSpan pmHour = new TimeSpan(12,0,0);
						TimeSpan pmTimeSpan = hour - pmHour;
						DateTime dtHour = new DateTime (1999, 1, 1, pmTimeSpan.Hours, pmTimeSpan.Minutes , pmTimeSpan. Seconds);
						tcAppt.Text = string.Format ("{0:hh:mm}", dtHour) + " PM";
					}
					else
					{
						DateTime dtHour = new DateTime (1999, 1, 1, hour.Hours, hour.Minutes , hour. Seconds);
						if(m_24Hour)
						{
							tcAppt.Text = string.Format ("{0:hh:mm}", dtHour) + " AM";
						}
						else
						{
							tcAppt.Text = string.Format ("{0:HH:mm}", dtHour);
						}
					}

					trAppt1.Attributes.Add("onselectstart","return false;");
					trAppt1.Style.Add("-moz-user-select","none");

					RenderScheduleColumns(hour,trAppt1,i);
                
                    hour = hour.Add(TimeSpan.FromMinutes(iTimeInterval));


                }
			}
		}
		
		
		/// <summary>
		/// Generate schedule columns
		/// </summary>
		/// <param name="starthr"></param>
		/// <param name="timerRow"></param>
		private void RenderScheduleColumns(TimeSpan starthr,TableRow timerRow,int rowNo)
		{
			int iTotalDays = VisibleDays;
			
			TimeSpan dtSpan = starthr;

            string alldaycell ="";

            if (dtSpan == TimeSpan.MaxValue)
            {
                alldaycell = "alldayEvent";
            }
            else
            {
                alldaycell = dtSpan.ToString();
            }

            for (int i = 0; i < iTotalDays; i++)
            {
                for (int Columns = 0; Columns < this.ColSpan; Columns++)
                {
                    TableCell tcSchduler = new TableCell();
                    Resource aresource = (Resource) sVisibleResourceCollection[Columns];
                    timerRow.Cells.Add(tcSchduler);

                    String ndx = aresource.ID + "|" + alldaycell + "|" + dtDateCollection[i];

                    tcSchduler.ID = this.ClientID + "~Schedule~" + aresource.ID + "~" + dtDateCollection[i].Date.ToShortDateString()  + "~" +alldaycell;
							
                    tcSchduler.Attributes.Add("onclick", string.Format(OnClientScheduleClick,this.ClientID,ndx));
                    if (ShowScheduleCellTooltip)

                        tcSchduler.Attributes["onmouseover"] = "this.style.backgroundColor='" + InternalHoverColor + "';this.title='" + alldaycell + "';";
                    else
                        tcSchduler.Attributes.Add("onmouseover","this.style.backgroundColor='" + InternalHoverColor + "';");
                    tcSchduler.Attributes.Add("onmouseout","this.style.backgroundColor='" + InternalCellColor + "';");

                    tcSchduler.Style.Add("background-color", InternalCellColor);


                    tcSchduler.Style.Add("cursor" , "pointer");

                    tcSchduler.Style.Add("vertical-align", "top");


                    if(alldaycell == "alldayEvent")
                    {
                        InitializeAllDayEvents(dtDateCollection[i],tcSchduler,Columns);
                    }
                    InitializeEvents(dtSpan,dtDateCollection[i],tcSchduler,Columns);

                }


            }
		}

		/// <summary>
		/// Creates the Appointment panel to store the AllDay Appointment with the attributes set
		/// </summary>
		/// <param name="apptmt"></param>
		/// <param name="scheduleCell"></param>
		private void CreateAllDayAppointmentPanel(Appointment apptmt,Resource res,TableCell scheduleCell)
		{

			int width = (int) this.DefaultResourceWidth.Value - 8;

			Table t1 = new Table();
			Panel pan2 = new Panel();
			Panel pan3 = new Panel();


			//table-layout:fixed will force the row size to be specified 
			t1.Style.Add("table-layout","fixed");

            
            TableRow trIndc = new TableRow();
            TableCell tcIndc = new TableCell();
            trIndc.Cells.Add(tcIndc);
            trIndc.BackColor = apptmt.DragCellColor;
            trIndc.Height = 5;
            
            
            t1.Rows.Add(trIndc);

			TableRow tr = new TableRow();
			t1.Rows.Add(tr);

			TableCell tc = new TableCell();

			tc.Text = HttpUtility.HtmlEncode(apptmt.Text);

			tc.ApplyStyle(EventHeaderStyle);

			t1.Width = width;

			if (apptmt.AllDay != true)
			{
				pan2.ID = this.UniqueID + "~shedule~Div~" + apptmt.AppointmentId + "~AE";
			}
			else
			{
				pan2.ID = this.UniqueID + "~shedule~Div~" + apptmt.AppointmentId ;
			}
            if (apptmt.AllowDrag && this.AllowAppointmentDrag)
            {
                trIndc.Style.Add("cursor","move");
                trIndc.Attributes.Add("onmouseover","SCHE_AppOVER=true;SCHE_DragID='" + pan2.ID + "';");
                trIndc.Attributes.Add("onmouseout","SCHE_AppOVER=false;");
            }

			tr.Cells.Add(tc);
			
			pan2.HorizontalAlign = HorizontalAlign.Left;			
			if (PostBackOnAppointmentClick && apptmt.AllowEdit)
			{
				t1.Attributes.Add("onclick","OnAppointmentClick(event,\"" + this.ClientID  
					+ "\",\"AppClick|" + apptmt.AppointmentId  + "\" );");

				tc.Attributes.Add("onclick","OnAppointmentClick(event,\"" + this.ClientID  
					+ "\",\"AppClick|" + apptmt.AppointmentId + "\" );");

                pan2.Attributes.Add("onclick", "OnAppointmentClick(event,\"" + this.ClientID
                    + "\",\"AppClick|" + apptmt.AppointmentId + "\" );");

			}
			else
			{

				t1.Attributes.Add("onclick",string.Format(this.OnClientAllDayAppointmentClick, this.ClientID,apptmt.AppointmentId) );
				tc.Attributes.Add("onclick",string.Format(this.OnClientAllDayAppointmentClick, this.ClientID, apptmt.AppointmentId) );
				pan2.Attributes.Add("onclick",string.Format(this.OnClientAllDayAppointmentClick, this.ClientID, apptmt.AppointmentId) );
			}
			pan2.Height = AllDayAppointmentRowStyle.Height;
			pan2.Style.Add("position" , "fixed");
			pan2.Style.Add("overflow" , "auto");
			pan2.Style.Add("Width" , width + "px");
            
			pan2.Wrap =true;
			pan2.BorderStyle = apptmt.BorderStyle;
			pan2.BorderWidth = apptmt.BorderWidth;
			pan2.BorderColor = apptmt.BorderColor;
			pan2.BackColor = apptmt.BackColor;

			if(apptmt.ToolTip == AppointmentToolTip.Custom)
			{
				pan2.ToolTip = apptmt.CustomToolTip;
			}
			else if (apptmt.ToolTip == AppointmentToolTip.All)
			{
				pan2.ToolTip = "Start at" + apptmt.StartDate.TimeOfDay +"Event:" + apptmt.Text + ":"+ res.Name + "Ends at" +apptmt.EndDate;
			}
			else
			{
				pan2.ToolTip = GetAppointmentToolTip(apptmt);
			}
			pan2.Controls.Add(t1);
			scheduleCell.Controls.Add(pan2);
		}

		/// <summary>
		/// This method adds the attributes to th AllDay Cell as per the attributes associated with the AppointmentCollection added for 
		/// AllDay context
		/// </summary>
		/// <param name="date"></param>
		/// <param name="scheduleCell"></param>
		/// <param name="resIndex"></param>
		private void InitializeAllDayEvents(DateTime date, TableCell scheduleCell, int resIndex)
		{
			

			int count = sVisibleEventsCollection.Count;

			for (int i = 0;i<count ; i++)
			{
				Appointment appoint = (Appointment)sVisibleEventsCollection[i];
				string appID = appoint.AppointmentId;
				string appResID = appoint.ResourceID;
				Resource res = (Resource)sVisibleResourceCollection[resIndex];
				if (appoint.ResourceID == res.ID)
				{
					if(date.Date > appoint.StartDate.Date)
					{
						if (date.Date < appoint.EndDate.Date)
						{
							CreateAllDayAppointmentPanel(appoint,res,scheduleCell);
						}
					}
				}
			}

			int alldaycount = sVisibleAllDayEventsCollection.Count;

			for (int i = 0;i<alldaycount ; i++)
			{
				Appointment appoint = (Appointment)sVisibleAllDayEventsCollection[i];
				string appID = appoint.AppointmentId;
				string appResID = appoint.ResourceID;
				Resource res = (Resource)sVisibleResourceCollection[resIndex];
				if (appoint.ResourceID == res.ID)
				{
					if(date.Date >= appoint.StartDate.Date)
					{
						if (date.Date <= appoint.EndDate.Date)
						{
							CreateAllDayAppointmentPanel(appoint,res,scheduleCell);
						}
					}
				}
			}
		}

		/// <summary>
		/// Create the Appointment Panel to store the Appointment with the attributes set.
		/// </summary>
		/// <param name="appt"></param>
		/// <param name="scheduleCell"></param>
		private void CreateAppointmentPanel(Appointment appt,Resource res,DateTime date,TimeSpan startHr,TableCell scheduleCell)
		{
			int defaultheight = 10;
			int timeInterval = (int)this.TimeInterval;
			int noofsec = 60 / timeInterval;
			int width = (int) this.DefaultResourceWidth.Value - 5;

			if (res.Width != Unit.Empty)
				width =  (int)res.Width.Value;

			if (date.Date == appt.EndDate.Date)
			{
				TimeSpan span = appt.EndDate.TimeOfDay.Subtract(startHr);
				int slotMin = 60 - span.Minutes;
				int ndx = (int)AppointmentRowStyle.Height.Value;
				if ( slotMin != 0)
				{
					int slotsec = 60 / slotMin;
				}
				TimeSpan noofHour = appt.EndDate.TimeOfDay - startHr;
				double hrdbl = noofHour.TotalHours;
				defaultheight = (int)((noofsec * (hrdbl)) * ndx);
			}
			else
			{
				int ndx = (int)AppointmentRowStyle.Height.Value;
				TimeSpan noofHour = this.DayEndHour - startHr;
				double hrdbl = noofHour.TotalHours;
				defaultheight = (int)(noofsec * (hrdbl)) * ndx + ndx - 3;
			}

			Table t1 = new Table();
			Panel pan2 = new Panel();
			Panel pan3 = new Panel();

			t1.Style.Add("table-layout","fixed");
			t1.Width = width;
			t1.Attributes.Add("onClick","event.cancelBubble=true;return false;");
			
			TableRow trIndc = new TableRow();
			TableCell tcIndc = new TableCell();
			trIndc.Cells.Add(tcIndc);
            trIndc.BackColor = appt.DragCellColor;
			trIndc.Height =5;
			t1.Rows.Add(trIndc);

			TableRow tr = new TableRow();
			t1.Rows.Add(tr);

            TableCell tc = new TableCell();

            tc.Text = HttpUtility.HtmlEncode(appt.Text);

			tc.ApplyStyle(EventHeaderStyle);
			if((appt.StartDate.TimeOfDay == startHr) && (date.Date == appt.StartDate.Date))
			{
				pan2.ID = this.UniqueID + "~shedule~Div~" + appt.AppointmentId + "~EExt";
			}
			else
			{
				pan2.ID = this.UniqueID + "~shedule~Div~" + appt.AppointmentId;
			}
            if (appt.AllowDrag && this.AllowAppointmentDrag)
            {
                trIndc.Style.Add("cursor","move");
                trIndc.Attributes.Add("onmouseover","SCHE_AppOVER=true;SCHE_DragID='" + pan2.ID + "';");
                trIndc.Attributes.Add("onmouseout","SCHE_AppOVER=false;");
            }

			tr.Cells.Add(tc);
			pan2.HorizontalAlign = HorizontalAlign.Left;
			
			if (PostBackOnAppointmentClick && appt.AllowEdit)
			{
				pan2.Attributes.Add("onclick","OnAppointmentClick(event,\"" + this.ClientID 
                    +"\",\"AppClick|"+ appt.AppointmentId +"\" );");

				tc.Attributes.Add("onclick","OnAppointmentClick(event,\"" + this.ClientID 
					+"\",\"AppClick|"+ appt.AppointmentId +"\" );");
			}
			else
			{
				tc.Attributes.Add("onclick",string.Format(this.OnClientAppointmentClick, this.ClientID, appt.AppointmentId) );
				pan2.Attributes.Add("onclick",string.Format(this.OnClientAppointmentClick, this.ClientID, appt.AppointmentId) );
			}

			pan2.Style.Add("position" , "absolute");
			if(this.EventOverflow == ContentOverflow.Clipped)
			{
				pan2.Style.Add("overflow" ,"hidden");
			}
			else
			{
				pan2.Style.Add("overflow" ,"auto");
			}
			pan2.Wrap =true;

			pan2.Style.Add("Height" , defaultheight + "px");
			pan2.Style.Add("Width" , width + "px");
            
			pan2.BorderStyle = appt.BorderStyle;
			pan2.BorderWidth = appt.BorderWidth;
			pan2.BorderColor = appt.BorderColor;
			pan2.BackColor = appt.BackColor;

			if(appt.ToolTip == AppointmentToolTip.Custom)
			{
				pan2.ToolTip = appt.CustomToolTip;
			}
			else if (appt.ToolTip == AppointmentToolTip.All)
			{
				pan2.ToolTip = appt.StartDate.TimeOfDay + "|" + appt.Text + "|" + res.Name
					+ "|" +appt.EndDate;
			}
			else
			{
				pan2.ToolTip = GetAppointmentToolTip(appt);
			}
			
			pan2.Controls.Add(t1);

			scheduleCell.Controls.Add(pan2);
		}

		/// <summary>
		/// This method adds the attributes to the event depending upon the attributes
		/// associated with the AppointmentCollection
		/// </summary>
		/// <param name="startHr"></param>
		/// <param name="date"></param>
		/// <param name="scheduleCell"></param>
		/// <param name="resIndex"></param>
		private void InitializeEvents(TimeSpan startHr, DateTime date, TableCell scheduleCell, int resIndex)
		{
			int count = sVisibleEventsCollection.Count;
			for (int i = 0;i<count ; i++)
			{
				Appointment appoint = (Appointment)sVisibleEventsCollection[i];
				string appID = appoint.AppointmentId;
				string appResID = appoint.ResourceID;
				Resource res = (Resource)sVisibleResourceCollection[resIndex];
				
				if (appoint.ResourceID == res.ID)
				{
					if(appoint.StartDate.Date == date.Date)
					{
						if( appoint.EndDate.TimeOfDay == startHr && appoint.StartDate.Date == appoint.EndDate.Date)
						{
							continue;
						}

						if(appoint.StartDate.TimeOfDay == startHr)
						{
							if (date.Date == appoint.StartDate.Date)
							{
								CreateAppointmentPanel(appoint,res,date,startHr,scheduleCell);
							}
						}
						continue;
					}
				}
				if (appoint.ResourceID == res.ID)
				{
					if(date.Date == appoint.EndDate.Date && startHr == DayStartHour)
					{
						CreateAppointmentPanel(appoint,res,date,startHr,scheduleCell);
					}
				}
			}
		}		
		
		/// <summary>
		/// AddEventEndsImage adds an image to indicate the end of a particular event
		/// </summary>
		/// <param name="scheduleCell"></param>
		/// <param name="appt"></param>
		private void AddEventEndsImage(TableCell scheduleCell,Appointment appt)
		{
			System.Web.UI.WebControls.Image img = new System.Web.UI.WebControls.Image();
			img.ToolTip = appt.Text;
			scheduleCell.Controls.Add(img);

		}

		/// <summary>
		/// This method determines the All Day event to be added or not based on the appointments
		/// which are initialized under the sVisibleAllDayEventsCollection
		/// </summary>
		/// <param name="appointment"></param>
		/// <param name="validDate"></param>
		private void RenderAllDayEvent(Appointment appointment, DateTime validDate)
		{
			bool bEventAdded = false;
			Appointment appt = appointment;
			int count = sVisibleAllDayEventsCollection.Count;
			if ( count > 0)				
			{
				for (int i = 0; i < count;i++)
				{
					Appointment tmpappt = (Appointment) sVisibleAllDayEventsCollection[i];
					if (tmpappt.AppointmentId == appt.AppointmentId)
					{
						bEventAdded = true;
					}
				}
				if (bEventAdded == false)
				{
					sVisibleAllDayEventsCollection.Add(appt);
				}
			}
			else if (count == 0)
			{
                    sVisibleAllDayEventsCollection.Add(appt);
            }

		}

		/// <summary>
		/// This method determines the Event to be added or not based on the appointments
		/// which are initialized under the sVisibleEventsCollection
		/// </summary>
		/// <param name="appointment"></param>
		/// <param name="validDate"></param>
		private void RenderEvent(Appointment appointment, DateTime validDate)
		{

			bool bEventAdded = false;
			Appointment appt = appointment;
			int count = sVisibleEventsCollection.Count;
			if ( count > 0)				
			{
				for (int i = 0; i < count;i++)
				{
					Appointment tmpappt = (Appointment) sVisibleEventsCollection[i];
					if (tmpappt.AppointmentId == appt.AppointmentId)
					{
						bEventAdded = true;
					}
				}
				if (bEventAdded == false)
				{
					sVisibleEventsCollection.Add(appt);
				}
			}
			else if (count == 0)
			{
                sVisibleEventsCollection.Add(appt);
            }
		}		
		#endregion
		
		#region script resolution , controls , webresources and user defined images.
		/// <summary>
		/// resolves all the images and files needed to function.
		/// </summary>
		private void ResolveResourceFiles()
		{
			try 
			{
				if(!DesignTime)
				{
					if(ScriptFilesPath == String.Empty || !Directory.Exists(Page.MapPath(ScriptFilesPath)))
					{
						Utilities.CreateAllFilesInNamespace(
							"Syncfusion.Web.UI.WebControls.Tools.Scheduler.Resources.Scripts",
							typeof (SchedulerControl).Assembly,
							"Scripts");
					}
				}
				if(DesignTime || ImageFilesPath == String.Empty || !Directory.Exists(Page.MapPath(ImageFilesPath)))
				{
					Utilities.CreateAllFilesInNamespace(
						"Syncfusion.Web.UI.WebControls.Tools.Scheduler.Resources.Images",
						typeof (SchedulerControl).Assembly,
						"Images");
				}
			}
			catch (Exception ex) 
			{
				if(ex is UnauthorizedAccessException)
					throw new UnauthorizedAccessException("Exception occured while trying to write out Image and Script files from assembly resource to application path."
						+ "To fix this, either provide sufficient permissions to the application directory (give User 'Everyone', 'Write' permissions, for example)"
						+ "or make sure to install the Scheduler Control Image and Script files in their default path ("
						+ ScriptFilesPath
						+ ", for example)", ex);
			}
		}
		
		/// <summary>
		/// Resolves the path of the script files.
		/// </summary>
		/// <returns></returns>
		private string GetResolvedScriptFilesPath()
		{
			
			if(!DesignTime)
			{
				if(ScriptFilesPath != string.Empty )
				{
					string physicalPath = this.Page.MapPath(ScriptFilesPath);
					if(Directory.Exists(physicalPath))
						return ScriptFilesPath;
				}
				return Utilities.GetVirtualResourceWriteOutPath(typeof (SchedulerControl).Assembly) + ScriptsDir;
			}
			return Utilities.GetPhysicalResourceWriteOutPath(typeof (SchedulerControl).Assembly) + ScriptsDir;
		}

		/// <summary>
		/// The Resolution of the Images is by here...
		/// </summary>
		/// <param name="filename"></param>
		/// <returns></returns>
		protected string GetResolvedImageFilesPath(string filename)
		{
			string fileName = filename.Trim();
			if(!Utilities.IsDesignTime())
			{
				if(ImageFilesPath != string.Empty)
				{
					string physicalPath = this.Page.MapPath(ImageFilesPath);
					if(Directory.Exists(physicalPath))
						return ImageFilesPath + fileName;
				}
				return Utilities.GetVirtualResourceWriteOutPath(typeof (SchedulerControl).Assembly) + "Images\\" + fileName;
			}
			return Utilities.GetPhysicalResourceWriteOutPath(typeof (SchedulerControl).Assembly) + "Images\\" + fileName;
		}

		/// <summary>
		/// Gets actual client object ID to be used when
		/// emitting client-side script.
		/// </summary>
		/// <returns></returns>
		protected string GetActualClientObjectID()
		{
			string result = CoreUtilities.GetActualClientObjectID(this);
			return result;
		}		
		#endregion
		
		#region Client-side scripting support		
		/// <summary>
		/// Creates startup script.
		/// </summary>
		/// <param name="bAddScriptTags"></param>
		/// <returns></returns>
		private string CreateStartupScript(bool bAddScriptTags)
		{
			//create startup script for client , it links back to the Client object that is available 
			string clientObjectId = GetActualClientObjectID();
			
			// create object.
			string objectScript = string.Format("window.{0}", clientObjectId);
			StringBuilder stbStartupScript = new StringBuilder();
			if(bAddScriptTags)
			{
				stbStartupScript.Append("\n<script language=\"javascript\">\n"
				+ "<!--\n");				
			}
			stbStartupScript.Append(objectScript);
			stbStartupScript.Append(" = new EssentialSchedulerObject(\"" + RenderID + "\", \"" + UniqueID + "\");\n");
			stbStartupScript.Append(string.Format("__EssentialSchedulerCollection.Add({0});\n",objectScript));
			
			//Initialize properties
			CreatePropertyInitingStartupScript(stbStartupScript,clientObjectId);
			
			if(bAddScriptTags)
			{
				stbStartupScript.Append("\n// -->\n"
					+ "</script>\n");         		    
			}   		
			
			return stbStartupScript.ToString();
		}

		private void CreatePropertyInitingStartupScript(StringBuilder stb, string clientObjectId)
		{
		}		
		#endregion
		
		#region Designer Support / Designer Clearing
		
		/// <summary>
		/// This method ensures any existing control hierarchy is
		/// cleared so we readd the control hierarchy at design
		/// time to reflect property change and such.
		/// </summary>
		internal void PrepareForRepaintInDesigner()
		{
			ClearControlHierarchy();
		}
		
		/// <summary>
		/// Called to clear the hierarchy of any child controls.
		/// </summary>
		public void ClearControlHierarchy()
		{
			if (outerTable != null) 
			{
				Controls.Remove(outerTable);
				outerTable.Dispose();
				outerTable = null;
			}
		}
		#endregion
		
		#region Synchronization (LoadViewState and SaveViewState)

		protected override object SaveViewState()
		{
			// Save previous view state.
			object previousViewStateSave = base.SaveViewState();
			
			// Save the state of the object.
			object headerBarStyleSave = tisHeaderBarStyle != null? ((IStateManager)tisHeaderBarStyle).SaveViewState(): null;		
			object resourceRowStyleSave = tisResourceRowStyle != null? ((IStateManager)tisResourceRowStyle).SaveViewState(): null;
			object allDayAppointmentRowStyleSave = tisAllDayAppointmentRowStyle != null? ((IStateManager)tisAllDayAppointmentRowStyle).SaveViewState(): null;
			object appointmentRowStyleSave = tisAppointmentRowStyle != null? ((IStateManager)tisAppointmentRowStyle).SaveViewState(): null;

			object eventHeaderStyleSave = tisEventHeaderStyle != null? ((IStateManager)tisEventHeaderStyle).SaveViewState(): null;

			object topLeftIndentCellSave = tisTopLeftIndentCell != null?((IStateManager)tisTopLeftIndentCell).SaveViewState(): null;
			
			return new object[] 
			{
				previousViewStateSave,
				headerBarStyleSave,
				resourceRowStyleSave, 
				allDayAppointmentRowStyleSave,
				appointmentRowStyleSave,
				eventHeaderStyleSave,
				topLeftIndentCellSave
			};
		}

		protected override void LoadViewState(object savedState) 
		{
			if (savedState != null) 
			{
				// Load previous state.
				object[] savedStateArray = (object[]) savedState;
				if (savedStateArray[0] != null) 
				{
					base.LoadViewState(savedStateArray[0]);
				}

				// Now, load current state.
				if (savedStateArray[1] != null) 
				{
					((IStateManager)HeaderBarStyle).LoadViewState(savedStateArray[1]);
				}
				if (savedStateArray[2] != null) 
				{
					((IStateManager)ResourceRowStyle).LoadViewState(savedStateArray[2]);
				}
				if (savedStateArray[3] != null) 
				{
					((IStateManager)AllDayAppointmentRowStyle).LoadViewState(savedStateArray[3]);
				}
				if (savedStateArray[4] != null) 
				{
					((IStateManager)AppointmentRowStyle).LoadViewState(savedStateArray[4]);
				}
				if (savedStateArray[5] != null) 
				{
					((IStateManager)EventHeaderStyle).LoadViewState(savedStateArray[5]);
				}
				if (savedStateArray[6] != null) 
				{
					((IStateManager)TopLeftIndentCell).LoadViewState(savedStateArray[6]);
				}
			}
		}
		#endregion

		#region Helper methods

		/// <summary>
		/// View state accessor method that assists in value retrieval.
		/// </summary>
		public object GetViewState(string name, object defValue) 
		{
			object savedState = ViewState[name];
			if (savedState == null) 
			{
				return defValue;
			}
			else 
			{
				return savedState;
			}
		}

		/// <summary>
		/// View state mutator method that assists in value persistence.
		/// </summary>
		public void SetViewState(
			string name,
			object value,
			object defValue) 
		{
			// Only store if different from default value.
			ViewState[name] = (value != defValue) ? value : null;
		}

		/// <summary>
		/// View state accessor method that assists in value retrieval for
		/// string properties.
		/// </summary>
		protected string GetViewStateString(string name) 
		{
			return (string) GetViewState(name, string.Empty);
		}

		/// <summary>
		/// View state mutator method that assists in value persistence for
		/// string properties.
		/// </summary>
		protected void SetViewStateString(
			string name,
			object value) 
		{
			SetViewState(name, value, string.Empty);
		}

		protected internal static bool IsHoliday(DateTime date, Holidays holidays)
		{
			switch(holidays)
			{
				case Holidays.Sunday:
					return date.DayOfWeek == DayOfWeek.Sunday;
				case Holidays.Weekend:
					DayOfWeek dayOfWeek = date.DayOfWeek;
					return dayOfWeek == DayOfWeek.Saturday || dayOfWeek == DayOfWeek.Sunday;
				default:
					return false;
			}
		}


		/// <summary>
		/// add style attributes
		/// </summary>
		internal void AddStyleAttributes(CssStyleCollection collection,Hashtable attributes)
		{
			foreach (String att in attributes.Keys)

			{
				
				collection.Add(att, (string)attributes[att]);				
			} 

		}
		
		internal void AddStyleAttributes(CssStyleCollection dest,CssStyleCollection source)
		{
			foreach (String att in source.Keys)

			{
				
				dest.Add(att, source[att]);				
			} 

		}

		/// <summary>
		/// Get the AppointmentToolTip from the AppointmentStatus.
		/// </summary>
		/// <param name="appt"></param>
		/// <returns></returns>
		internal string GetAppointmentToolTip(Appointment appt)
		{
			switch(appt.ToolTip)
			{
				case AppointmentToolTip.Text:
					return appt.Text;
				case AppointmentToolTip.StartDate:
					return appt.StartDate.ToString();
				case AppointmentToolTip.EndDate:
					return appt.EndDate.ToString();
				case AppointmentToolTip.ResourceName:
					Resource res = GetResourceByID(appt.ResourceID);
					return res.Name;
				case AppointmentToolTip.StartandEndDate:
					return appt.StartDate.ToString() + "|" + appt.EndDate.ToString();
				default:
					return "Custom";
			}	
		}


		#endregion

		#region Scheduler Business Logic

		/// <summary>
		/// Set the default styles and the navigation button images.
		/// </summary>
		protected void CreateDefaultStyle()
		{
			if (AppointmentRowStyle.Height == Unit.Empty)
				AppointmentRowStyle.Height = 20;
			if (TopLeftIndentCell.Width == Unit.Empty)
				TopLeftIndentCell.Width = 80;
			if( AllDayAppointmentRowStyle.Height == Unit.Empty)
				AllDayAppointmentRowStyle.Height = 20;
			if (ResourceRowStyle.Height == Unit.Empty)
				ResourceRowStyle.Height = 20;
			if(AllDayAppointmentRowStyle.BackColor == Color.Empty)			
				AllDayAppointmentRowStyle.BackColor = Color.FromName("Control");
			if(TopLeftIndentCell.BackColor == Color.Empty)			
				TopLeftIndentCell.BackColor = Color.FromName("Control");

			//Resolve the rescource files for the images used.
			NextDayButton.ImgSrc = GetResolvedImageFilesPath(NEXTDAY);
			PrevDayButton.ImgSrc = GetResolvedImageFilesPath(PREVDAY);
			NextResourceButton.ImgSrc = GetResolvedImageFilesPath(NEXTRESOURCE);
			PrevResourceButton.ImgSrc = GetResolvedImageFilesPath(PREVRESOURCE);
		}		
		#endregion 
		
		#region RaisePostBackEvent Event.

		/// <summary>
		/// Raise RaisePostBackEvent
		/// </summary>
		public void RaisePostBackEvent(string eventArgument)
		{
			ProcessClientEvent(eventArgument);
		}		
		#endregion
		
		#region Parsing Client - HTTP Post Information 			 
		private void ParseAppointmentEventArgument(string eventArgument, out string schDetails, out string appDetails)
		{
			char [] listSeperator = {'|'};
			string [] arrargs = eventArgument.Split(listSeperator);
			if(arrargs.Length > 0)
			{
				schDetails = arrargs[1];
				appDetails = arrargs[2];
			}
			else
			{
				schDetails = null;
				appDetails = null;
			}
		}
	
		/// <summary>
		/// This function parses where is to be eventually rescheduled......
		/// given the clientside stored value of source cell
		/// </summary>
		/// <param name="schDetails"></param>
		/// <param name="resID"></param>
		/// <param name="date"></param>
		/// <param name="time"></param>
        private void ParseSchedulerDetails(string schDetails, out string resID, out string date , out string time)
		{
            // will lead to errors if cstdate conatains | in the name....
            schDetails = schDetails.Replace("##","|");

            char [] listSeperator = {'|'};
			string [] arrargs = schDetails.Split(listSeperator);
			if(arrargs.Length > 0)
			{
				resID = arrargs[0];
				date = arrargs[1];
				time = arrargs[2];

                time = time.Replace("_",":");
            }
			else
			{
				resID = null;
				date = null;
				time = null;
            }


		}
		
		private void ParseAppointmentDetails(string appDetails, out string AppID)
		{
			char [] listSeperator = {'|'};

			string [] arrargs = appDetails.Split(listSeperator);


			if(arrargs.Length > 0)
			{
				AppID = appDetails;
			}
			else
			{
				AppID = null;
			}
		}

		private void ProcessClientEvent(string eventArgument)
		{
			
			string eventValue="";

			char [] splStr = {'|'};

			string [] arrCol = eventArgument.Split(splStr);


            
					if (arrCol.Length > 0)
					{
						eventValue = arrCol[0];
					}


			switch (eventValue)
			{
				case "NextSchedule":
				{
					OnStartDateChanging(EventArgs.Empty);
					DateTime nextDate = IncrDate(StartDate, VisibleDays);


					if (nextDate > MaxDate)
					{
						StartDate = IncrDate(nextDate, -VisibleDays);
					}
					else
						StartDate = nextDate;
					OnStartDateChanged(EventArgs.Empty);
				
					break;
				}
				case "PrevSchedule":
				{
					OnStartDateChanging(EventArgs.Empty);
					DateTime nextDate = IncrDate(StartDate, -VisibleDays);
					if (nextDate < MinDate)
					{
						StartDate = MinDate;
					}
					else
						StartDate = nextDate;
					OnStartDateChanged(EventArgs.Empty);

					break;
				}
				case "NextResource":
				{
					OnResourceIndexChanging(EventArgs.Empty);
					NextResourceCommand();
					break;
				}
				case "PrevResource":
				{
					OnResourceIndexChanging(EventArgs.Empty);
					PrevResourceCommand();
					break;   
				}
                
                case "Dragged":
				{
					
                    AppointmentDraggedCommand(eventArgument);
					break;
				}
				case "AppClick":
				{
					AppointmentClickedCommand(eventArgument);
					break;
				}
			}
		}
		#endregion
 
	
		#region Page Client Startup and Control Hierarchy
		/// <summary>
		/// Create control hierarchy
		/// </summary>
		public void CreateControlHierarchy()
		{
			PopulateDateCollection();
			CreateControlOuterTable();
			CreateDefaultStyle();
			ResolveResourceFiles();
			RenderHeader();
			RenderRecordHeaderRows();
			if(!DesignTime)
			{
				UpdateControlWidth();
			}
			RenderAppointmentRows();
			RenderTimeHeader();
		}

		/// <summary>
		/// To update the default width of the control to occupy the
		/// Width as per the column width and overall width
		/// Update the width of the Outer table
		/// </summary>
		private void UpdateControlWidth()
		{
			int width = 0;
			for (int i = 0; i < sVisibleResourceCollection.Count; i++)
			{
				Resource res = (Resource) sVisibleResourceCollection[i];
				if(res.Width == Unit.Empty)
				{
					width = width + Convert.ToInt32(this.DefaultResourceWidth.Value);
				}
				else
				{
					width = width + Convert.ToInt32(res.Width.Value);
				}
			}
			int indentCell = Convert.ToInt32(this.TopLeftIndentCell.Width.Value);
			outerTable.Width = indentCell + (VisibleDays * width);
		}
		
		/// <summary>
		/// Recreate control hierarchy.
		/// </summary>
		private void RecreateControlHierarchy()
		{
			// Dump hierarchy.
			ClearControlHierarchy();

			// Recreate.
			CreateControlHierarchy();
		}
		#endregion
		
		#region Define the Events References and Handlers

		private static readonly Object EventCheckVisibleDay = new Object();
		private static readonly Object EventAppointmentClicked = new Object();
		private static readonly Object EventAppointmentDragged = new Object();
		private static readonly Object EventStartDateChanged = new Object(); 
		private static readonly Object EventStartDateChanging = new Object(); 
		private static readonly Object EventResourceIndexChanged = new Object(); 
		private static readonly Object EventResourceIndexChanging = new Object(); 



		/// <summary>
		/// Event is raised when the appointment is dragged.
		/// </summary>
		[ 
		Category("Appointments"),
		Description("Event is raised when a appointment is dragged")
		]
		public event AppointmentDraggedEventHandler AppointmentDragged 
		{
			add 
			{
				Events.AddHandler(EventAppointmentDragged, value);
			}
			remove 
			{
				Events.RemoveHandler(EventAppointmentDragged, value);
			}
		}

		/// <summary>
		/// Event is raised for each day that gets rendered in the scheduler.
		/// </summary>
		[ 
		Category("Scheduler"),
		Description("Event is raised when for each days gets rendered in the scheduler.")		
		]
		public event CheckVisibleDayEventHandler CheckVisibleDay
		{
			add 
			{
				Events.AddHandler(EventCheckVisibleDay, value);
			}
			remove 
			{
				Events.RemoveHandler(EventCheckVisibleDay, value);
			}
		}


		/// <summary>
		/// Event is raised when the appointment is clicked.
		/// </summary>
		[
		Category("Appointments"),
		Description("Event is raised when the Appointment is clicked")]
		public event AppointmentClickedEventHandler AppointmentClicked 
		{
			add 
			{
				Events.AddHandler(EventAppointmentClicked, value);
			}
			remove 
			{
				Events.RemoveHandler(EventAppointmentClicked, value);
			}
		}

		
		/// <summary>
		/// Event is raised when the StartDate in the scheduler has been changed.
		/// </summary>
		[
		Description("This event is raised right after the StartDate in the scheduler gets changed."),
		Category("Scheduler")]
		public event StartDateChangedEventHandler StartDateChanged
		{
			add 
			{
				Events.AddHandler(EventStartDateChanged, value);
			}
			remove 
			{
				Events.RemoveHandler(EventStartDateChanged, value);
			}
		}

		/// <summary>
		/// Event is raised when the StartDate in the scheduler is about to be changed.
		/// </summary>
		[
		Category("Scheduler"),
		Description("This event is raised before the StartDate gets changed.")]
		public event  StartDateChangedEventHandler StartDateChanging
		{
			add 
			{
				Events.AddHandler(EventStartDateChanging, value);
			}
			remove 
			{
				Events.RemoveHandler(EventStartDateChanging, value);
			}
		}

		
		/// <summary>
		/// Event is raised when the ResourceIndex in the Scheduler has been changed.
		/// </summary>
		[
		Description("Event is raised when we change the ResourceIndex , by navigating through the navigation button."),
		Category("Scheduler")]
		public event ResourceIndexChangedEventHandler ResourceIndexChanged
		{
			add 
			{
				Events.AddHandler(EventResourceIndexChanged, value);
			}
			remove 
			{
				Events.RemoveHandler(EventResourceIndexChanged, value);
			}
		}

		/// <summary>
		/// Event is raised when the ResourceIndex in the Scheduler is about to be changed.
		/// </summary>
		
		public event ResourceIndexChangingEventHandler ResourceIndexChanging
		{
			add 
			{
				Events.AddHandler(EventResourceIndexChanging, value);
			}
			remove 
			{
				Events.RemoveHandler(EventResourceIndexChanging, value);
			}
		}

		/// <summary>
		/// Raise AppointmentClicked
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnAppointmentClicked(AppointmentEventArgs e)
		{
			AppointmentClickedEventHandler handler = (AppointmentClickedEventHandler) Events[EventAppointmentClicked];
			if (handler != null) 
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Raise DraggedEvent
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnAppointmentDragged(AppointmentDraggedEventArgs e)
		{
			AppointmentDraggedEventHandler handler = (AppointmentDraggedEventHandler) Events[EventAppointmentDragged];
			if (handler != null) 
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Raise OnCheckVisibleDay
		/// </summary>
		/// <param name="e"></param>
		protected internal virtual void OnCheckVisibleDay(CheckVisibleDayEventArgs e)
		{
			CheckVisibleDayEventHandler handler = (CheckVisibleDayEventHandler) Events[EventCheckVisibleDay];
			if (handler != null) 
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Raise OnStartDateChanged
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnStartDateChanged(EventArgs e)
		{
			StartDateChangedEventHandler handler = (StartDateChangedEventHandler) Events[EventStartDateChanged];
			if (handler != null) 
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Raise OnStartDateChanging
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnStartDateChanging(EventArgs e)
		{
			StartDateChangedEventHandler handler = (StartDateChangedEventHandler) Events[EventStartDateChanging];
			if (handler != null) 
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// Raise OnResourceIndexChanged
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnResourceIndexChanged(EventArgs e)
		{
			ResourceIndexChangedEventHandler handler = (ResourceIndexChangedEventHandler) Events[EventResourceIndexChanged];
			if (handler != null) 
			{
				handler(this, e);
			}
		}
		
		/// <summary>
		/// Raise OnResourceIndexChanging
		/// </summary>
		/// <param name="e"></param>
		protected virtual void OnResourceIndexChanging(EventArgs e)
		{
			ResourceIndexChangingEventHandler handler = (ResourceIndexChangingEventHandler) Events[EventResourceIndexChanging];
			if (handler != null) 
			{
				handler(this, e);
			}
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// The AppointmentClicked Event will be raised when the user clicks on the Appointment in the scheduler.
		/// By Default the PostBackOnAppointmentClick property is set to true and hence after the
		/// control has been postback the event will be raised in server infromating the user with the
		/// AppointmentEventArgs object.
		/// </summary>
		public delegate void AppointmentClickedEventHandler(object sender, AppointmentEventArgs e);

		/// <summary>
		/// The AppointmentDragged Event is raised when an appointment has been dragged to 
		/// a cell.
		/// If the AllowAppointmentDrag property is set to true then this event will be raised,
		/// during postback. AppointmentDraggedEventArgs object is passed to the AppointmentDragged
		/// eventhandler to provide information about the dragged information of the appointment. 
		/// </summary>
		public delegate void AppointmentDraggedEventHandler(object sender, AppointmentDraggedEventArgs e);

		/// <summary>
		/// The CheckVisibleDay will be raised when the scheduler identifies each day to be rendered
		/// normally in the scheduler.
		/// </summary>
		public delegate void CheckVisibleDayEventHandler(object sender, CheckVisibleDayEventArgs e);

		/// <summary>
		/// The StartDateChanged Event is raised when the StartDate has been changed
		/// </summary>
		public delegate void StartDateChangedEventHandler(object sender, EventArgs e);

		/// <summary>
		/// The StartDateChanging Event is raised when the StartDate is about to be changed
		/// </summary>
		public delegate void StartDateChangingEventHandler(object sender, EventArgs e);

		/// <summary>
		/// The ResourceIndexChanged Event is raised when the ResourceIndex has been changed
		/// </summary>
		public delegate void ResourceIndexChangedEventHandler(object sender, EventArgs e);

		/// <summary>
		/// The ResourceIndexChanging Event is raised when the ResourceIndex is about to be changed
		/// </summary>
		public delegate void ResourceIndexChangingEventHandler(object sender, EventArgs e);
		#endregion
	}
}
