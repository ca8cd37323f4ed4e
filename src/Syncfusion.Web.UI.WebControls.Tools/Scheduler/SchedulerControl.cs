/*
 * Builds a day-by-resource schedule as a server Table. It is rebuilt on each Render through
 * CreateControlHierarchy and after each callback through RecreateControlHierarchy. The build runs
 * in a fixed order: the shown dates (hidden days skipped through CheckVisibleDay), the outer
 * table, default styles, the date header row, and the resource header row, which fills the list of
 * shown resources. Then come the table width, a pass that collects the timed and all-day
 * appointments touching the shown dates, and one row per time slot whose cells draw those
 * appointments. Postbacks and callbacks both reach ProcessClientEvent, which splits the argument
 * at '|' and runs date or resource navigation, a drag or a click, raising the matching events.
 * Most settings live in view state through GetViewState and SetViewState, while the client
 * scripts, GridLines, EndIndicator and ResourceBarWrapText live only in fields.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Reflection;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Text;
using System.Collections;
using System.Globalization;
using Syncfusion.Licensing;
using System.Web.UI.HtmlControls;

using Syncfusion.Web;
using Syncfusion.Core;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Scheduler
{
	/// <summary>
	/// Represents the SchedulerControl class.
	/// </summary>
	[DefaultProperty("StartDate"), Designer(typeof(SchedulerControlDesigner)), ToolboxBitmap(typeof(AssemblyInfo), "ToolboxIcons.Scheduler.bmp")]
	[ToolboxData("<{0}:SchedulerControl runat=server></{0}:SchedulerControl>")]
	public class SchedulerControl: CallbackWebControl, IPostBackEventHandler  
	{
		#region Event handler Delegates

		#region Appointment Clicked Event Handler 
		
		/// <summary>
		///  Appointment Clicked Event Handler
		/// </summary>
		public delegate void AppointmentClickedEventHandler(object sender, AppointmentEventArgs e);
		

		#endregion
		
		#region AppointmentDragged event handler delegate
		
		/// <summary>
		/// Declares the delegate for  Appointment Dragged Event Handler.
		/// </summary>
		public delegate void AppointmentDraggedEventHandler( object sender, AppointmentDraggedEventArgs e);
		
		#endregion
		
		#region CheckVisibleDay Handler Delegate

		/// <summary>
		/// Declares the delegate for CheckVisibleDay Event Handler.
		/// </summary>
		public delegate void CheckVisibleDayEventHandler(object sender, CheckVisibleDayEventArgs e);

		#endregion
		
		#region ResourceIndexChanged Event Handler Delegate
	
		/// <summary>
		/// Declares the delegate for ResourceIndexChanged Event Handler.
		/// </summary>
		public delegate void ResourceIndexChangedEventHandler(object sender,System.EventArgs e);
		#endregion

		
		#region ResourceIndexChangingEventHandler Delegate
		/// <summary>
		/// Declares the delegate for ResourceIndexChanging Event Handler.
		/// </summary>
		public delegate void ResourceIndexChangingEventHandler(object sender,System.EventArgs e);

		#endregion
		
		#region StartDateChanged Event Handler Delegate
		/// <summary>
		/// Declares the delegate for StartDateChanged Event handler.
		/// </summary>
		public delegate void StartDateChangedEventHandler(object sender,System.EventArgs e);

		#endregion

		#region StartDateChangingEventHandler Delegate
		/// <summary>
		/// Declares the delegate for StartDateChanging Event Handler.
		/// </summary>
		public delegate void StartDateChangingEventHandler(object sender,System.EventArgs e);
		#endregion
		
		#endregion
		
		#region Constants

		private const string cstrDefaultValueCustomFormat =" ";
		/// <summary>
		/// Image file names; CreateDefaultStyle turns each into an embedded web resource URL for
		/// the navigation buttons.
		/// </summary>
		private const string NEXTDAY ="NextDay.gif";
		private const string PREVDAY ="PrevDay.gif";
		private const string PREVRESOURCE ="PrevResource.gif";
		private const string NEXTRESOURCE ="NextResource.gif";
		/// <summary>
		/// Default base of ScriptFilesPath and ImageFilesPath, joined with ScriptsDir or ImagesDir.
		/// </summary>
		internal const string SchedulerVirtualDir = "/Syncfusion/Resources/ToolsWeb/";
		internal const string ImagesDir = "Images/";
		internal const string ScriptsDir = "Scripts/";
		#endregion

		#region Variables

		/// <summary>
		/// Filled by PopulateDateCollection with VisibleDays shown dates, hidden days skipped. The
		/// header, the appointment pass and the schedule cells all index it, so it must be filled
		/// first.
		/// </summary>
		private DateTime[] dtDateCollection;
		private PreRenderingContext m_prcContext;
		private string sHeaderFormatString = string.Empty;
		/// <summary>
		/// Created with the control and returned by Resources and Appointments; SaveViewState does
		/// not include them.
		/// </summary>
		private ResourceCollection rcResources = new ResourceCollection();
		private AppointmentCollection acAppointments = new AppointmentCollection();
		/// <summary>
		/// Characters allowed in HeaderFormat while custom formats are off. Each character is
		/// checked on its own, so "D" passes and "dd MMM" fails on its space.
		/// </summary>
		private readonly char[] DEF_PATTERNS = {'d', 'D', 'f', 'F', 'g', 'G', 'm', 'M', 'r', 'R', 's','t', 'T', 'u', 'U', 'y', 'Y'};
		/// <summary>
		/// Built from the server-side culture's name with user overrides; DateTimeFormat and the
		/// day and month name properties read it.
		/// </summary>
		private System.Globalization.CultureInfo cuCulture =new CultureInfo(Utilities.ServerSideCulture.Name,true);
		/// <summary>
		/// Timed appointments that touch a shown date. RenderEvent fills it during
		/// RenderAppointmentRows, and InitializeEvents and InitializeAllDayEvents read it.
		/// </summary>
		private System.Collections.ArrayList sVisibleEventsCollection = new ArrayList();
		/// <summary>
		/// All-day appointments that touch a shown date, filled by RenderAllDayEvent and read by
		/// InitializeAllDayEvents.
		/// </summary>
		private System.Collections.ArrayList sVisibleAllDayEventsCollection = new ArrayList();
		/// <summary>
		/// Resources shown for one day, in column order, filled on the first day of
		/// RenderRecordHeaderRows; every later step indexes columns into it.
		/// </summary>
		private System.Collections.ArrayList sVisibleResourceCollection = new ArrayList();
		/// <summary>
		/// Defaults returned while view state holds no value: one day, and -1, which means all
		/// resources.
		/// </summary>
		private int iVisibleDays =1;
		private int ivisibleResources=-1;
		/// <summary>
		/// Number of resource columns under each date. ColumnSpanCount sets it, and it is used as
		/// the date cell's span and as the per-day column loop bound.
		/// </summary>
		private int iColSpan =1;
		/// <summary>
		/// Counts the resource header cells of all days as RenderRecordHeaderRows adds them.
		/// </summary>
		private int iColCount=0;
	
		private int iResourceIndex=0;
		private string sFirstResourceID="";
		private string sClientScheduleClick ="";
		private string sClientAppointmentClick ="";
		private string sClientAllDayAppointmentClick ="";
		private bool bAllowCustomHeaderFormat =false;
		private bool bShowScheduleCellTooltip=false;
		private TableScroller tableScroller;
		private ContentOverflow eEventOverflow = ContentOverflow.Scroll;
		/// <summary>
		/// Default MaxDate, also put back when MaxDate is set to Utilities.DateTimeEmpty.
		/// </summary>
		private DateTime dMaxDate = new DateTime(9997, 12, 31);
		/// <summary>
		/// Taken when the control is constructed, so until a StartDate is stored the default is the
		/// time of the current request.
		/// </summary>
		private DateTime dtStartDate = System.DateTime.Now;
		private System.TimeSpan tsDayStartHour =System.TimeSpan.Zero;
		/// <summary>
		/// Defaults of the shown day and of the work hours; work-hour rows get the work cell
		/// colours.
		/// </summary>
		private System.TimeSpan tsDayEndHour = new System.TimeSpan(23, 59, 59);
		private System.TimeSpan tsStartWorkHour = new System.TimeSpan(7, 0, 0);
		private System.TimeSpan tsEndWorkHour = new System.TimeSpan(20, 0, 0);
		private System.TimeSpan tsFirstDisplayHour = new System.TimeSpan(7, 0, 0);
		/// <summary>
		/// Default row length; its integer value is used as minutes per row in RenderTimeHeader and
		/// CreateAppointmentPanel.
		/// </summary>
		private TimeInterval eTimeInterval = TimeInterval.OneHr;
		private Holidays hoHiddenDays = Holidays.None;
		private TimeMode eTimeMode = TimeMode.AmPm;
		private bool bShowNavigator = true;
		private bool bAllDayAppoinmentVisible = true;
		private bool bAllowAppointmentDrag = true;
		/// <summary>
		/// Created by CreateControlOuterTable, and removed and set to null by
		/// ClearControlHierarchy.
		/// </summary>
		private System.Web.UI.WebControls.Table outerTable;
		/// <summary>
		/// Width of a resource column when the resource gives none.
		/// </summary>
		private System.Web.UI.WebControls.Unit uDefaultResWidth =System.Web.UI.WebControls.Unit.Pixel(150);
		private NavigatorPosition eDayNavigatorPosition = NavigatorPosition.HeaderLeft;
		private NavigatorPosition eResourceNavigatorPosition =NavigatorPosition.None;
		private bool bShowHeaderBar = true;
		private bool bPostBackOnAppointmentClick = true;
		private bool bResourceBarWrapText = true;
		private bool bEndIndicator =true;
		private string sAllDayHeaderText;
		private string sAllDayHeaderImage;
		/// <summary>
		/// HeaderFormat default; sDateFormatStart and sDateFormatEnd wrap it into a composite
		/// format such as "{0:M}".
		/// </summary>
		private string sHeaderFormat = "M";
		private string sDateFormatStart ="{0:";
		private string sDateFormatEnd ="}";
		private System.Web.UI.WebControls.GridLines gGridlines = GridLines.Both;
		private System.Web.UI.WebControls.HorizontalAlign hAlign = HorizontalAlign.Center;
		private System.Web.UI.WebControls.VerticalAlign vHeaderAlign = VerticalAlign.Bottom;
		private string scellColor ="#FFFFD5";
		private string sallDayColor ="#FFFFE5";
		private string scellHoverColor ="#FFF4BC";
		private string sWorkcellColor ="#FFFBD6";
		private string sWorkcellHoverColor ="#F6FEBC";
		/// <summary>
		/// Created on first read by their properties with view state tracking already on, so later
		/// changes are saved by SaveViewState.
		/// </summary>
		private Style tisHeaderBarStyle;
		private Style tisResourceRowStyle;
		private Style tisAllDayAppointmentRowStyle;
		private Style tisEventHeaderStyle;
		private Style tisEventStyle;
		private TableItemStyle tisAppointmentRowStyle;
		private TableItemStyle tisTopLeftIndentCell;
		/// <summary>
		/// Created with the control. CreateDefaultStyle sets their images, and the header and
		/// resource rows set Command and WControl before adding them.
		/// </summary>
		ImageButtonControl imgbNextDayButton = new ImageButtonControl();
		ImageButtonControl imgbPrevDayButton =new ImageButtonControl();
		ImageButtonControl imgbNextResourceButton = new ImageButtonControl();
		ImageButtonControl imgbPrevResourceButton = new ImageButtonControl();
		/// <summary>
		/// Written per row in RenderTimeHeader just before RenderScheduleColumns copies them into
		/// each cell's colour and mouse handlers, so that order must hold.
		/// </summary>
		private string sInternalCellColor;
		private string sInternalCellHoverColor;
		#endregion

		#region Events
	
		/// <summary>
		/// Keys of the handlers in Events; only their identity matters.
		/// </summary>
		private static readonly object EventCheckVisibleDay = new object();
		private static readonly object EventAppointmentClicked = new object();
		private static readonly object EventAppointmentDragged = new object();
		private static readonly object EventStartDateChanged = new object();
		private static readonly object EventStartDateChanging = new object();
		private static readonly object EventResourceIndexChanged = new object();
		private static readonly object EventResourceIndexChanging = new object();
		


		#endregion //Events

		#region Contructor

		/// <summary>
		/// Initiliazes SchedulerControl class.
		/// </summary>
		public SchedulerControl():  base ("__swc") 
		{
			
			// The resolver is attached only while the LicensedWebComponent for this type is built.
			// The finally block detaches it, even when that construction throws.
			AppDomain current =AppDomain.CurrentDomain;
			try
			{
				current.AssemblyResolve += new ResolveEventHandler(Syncfusion.ToolsWebAssembly.AssemblyResolver);
				Syncfusion.Core.Licensing.LicensedWebComponent component =new Syncfusion.Core.Licensing.LicensedWebComponent(typeof(SchedulerControl));
			}
			finally
			{
				current.AssemblyResolve -= new ResolveEventHandler( Syncfusion.ToolsWebAssembly.AssemblyResolver);
			}
		}

		#endregion

		#region  Public Methods
		
		/// <summary>
		/// IPostBackEventHandler.RaisePostBackEvent member
		/// </summary>
		/// <param name="eventArgument">Which event has to be processed</param>
		public void RaisePostBackEvent(string eventArgument)
		{
			// Postbacks go through the same command dispatcher as callbacks.
			this.ProcessClientEvent(eventArgument);
		}

		#endregion

		#region Properties

		/// <summary>
		///  Gets or sets the resource path for client side scripts.
		/// </summary>
		[Description("Specifies the virtual path of Java script files used by the grid. Specify String.Empty to make it use the embedded resources.")]
		[DefaultValue("/Syncfusion/Resources/ToolsWeb/Scripts/")]
		public string ScriptFilesPath
		{
			get
			{
				// An unset value gives SchedulerVirtualDir + ScriptsDir; a stored path is trimmed
				// on read.
				object fobj = ViewState["SchedulerScriptsPath"];
				if (fobj == null)
					return SchedulerVirtualDir + ScriptsDir;

				return ((string)fobj).Trim();
			}
			set
			{
				// Setting the default path stores null, which the getter reads like a missing
				// value and answers with the default.
				ViewState["SchedulerScriptsPath"] = (value == SchedulerVirtualDir + ScriptsDir ? null : value);
				
			}
		}

		/// <summary>
		/// Gets or sets the resource path for images used by control
		/// </summary>
		[Description("Specifies the root path of all images used by the grid control.  Specify String.Empty to make it use the embedded resources.")]
		[DefaultValue("/Syncfusion/Resources/ToolsWeb/Images/")]
		public string ImageFilesPath
		{
			get
			{
				object fobj = ViewState["SchedulerImagesPath"];
				if (fobj == null)
					return SchedulerVirtualDir + ImagesDir ;

				return ((string)fobj).Trim();
			}
			set
			{
				// Same handling as ScriptFilesPath: setting the default path stores null.
				ViewState["SchedulerImagesPath"] = (value == SchedulerVirtualDir + ImagesDir ? null : value);
				
			}
		}

		/// <summary>
		/// Gets or sets the number of days displayed in the Scheduler.
		/// </summary>
		[DefaultValue(1),Category("Behavior"),Description("Specifies the number of days to be displayed in a days view of Scheduler")]
		public int VisibleDays
		{
			get
			{
				return ((int)GetViewState("VisibleDays", iVisibleDays));
			}
			set
			{
				// Zero or less throws; there is no upper bound.
				if (value < 1) 
				{
					throw new ArgumentOutOfRangeException("VisibleDays", value, "Value cannot be lesser than 1");
				}
				SetViewState("VisibleDays", value, iVisibleDays);
			}
		}

		/// <summary>
		/// Gets or sets the first date displayed in the Scheduler.
		/// </summary>
		[Description("Specifies the default date in the Scheduler"),Category("Data")]
		public DateTime StartDate
		{
			get
			{
				return ((DateTime)GetViewState("StartDate", dtStartDate));
				
			}
			set
			{
				// Checked against the current MinDate and MaxDate, so widen the range before
				// setting a StartDate outside it.
				if ((value > MaxDate) || (value < MinDate))
				{
					throw new ArgumentOutOfRangeException("StartDate", value, "Value cannot be less than MinDate and MaxDate");
				}
				SetViewState("StartDate", value, dtStartDate);
				
			}
		}

		/// <summary>
		/// Gets or sets the first visible Resource for a day in the Scheduler.
		/// </summary>
		[Category("Behavior"),DefaultValue(0),Description("Gets or sets the first visible Resource for a day in the Scheduler.")]
		public int ResourceIndex
		{
			get
			{
				
				// Not validated; the resource loops start at this index.
				return ((int)(GetViewState("ResourceIndex", iResourceIndex)));
				
				
			}
			set
			{
				
				SetViewState("ResourceIndex", value, iResourceIndex);
			}
		}

		/// <summary>
		/// Gets or sets the maximum range of date to be used by Scheduler.
		/// </summary>
		[Bindable(true), Category("Data"), Description("Specifies the maximum range of date to be used by Scheduler.")]
		public DateTime MaxDate
		{
			get             { return (DateTime)GetViewState("MaxDate", dMaxDate); }
			set 
			{
				// Only a different value is processed, so assigning the current value does
				// nothing.
				if (MaxDate != value) 
				{
					DateTime currentValue = value;
					// An empty date is replaced by the default maximum before it is stored.
					if (currentValue == Utilities.DateTimeEmpty) {
						value = dMaxDate;
					}

					SetViewState("MaxDate", value, dMaxDate );
					
				}			
			}
		}

		/// <summary>
		/// Gets or sets the minimum range of date to be used by Scheduler.
		/// </summary>
		[Bindable(true), Category("Data"), Description("Specifies the minimum range of date to be used by Scheduler.")]
		public DateTime MinDate
		{
			get             { return (DateTime)GetViewState("MinDate", Utilities.DateTimeMin ); }
			set
			{
				if (MinDate != value) 
				{
					DateTime currentValue = value;
					// An empty date is replaced by Utilities.DateTimeMin before it is stored.
					if (currentValue == Utilities.DateTimeEmpty) 
					{
						value = Utilities.DateTimeMin;
					}

					SetViewState("MinDate", value, Utilities.DateTimeMin );
					
				}			
			}
		}

		/// <summary>
		/// Gets or sets the days not be displayed on a scheduler.
		/// </summary>
		[Description("Determines days not to be displayed on a scheduler."), DefaultValue(Holidays.None), Category("Behavior")]
		public Holidays HiddenDays
		{
			// Passed to IsHoliday for each day that IsHiddenDay tests.
			get { return (Holidays) GetViewState("HiddenDays", hoHiddenDays); }
			set {  SetViewState("HiddenDays", value, hoHiddenDays );}
		}
		
		/// <summary>
		/// Gets the style of the header bar that shows the dates and the navigation buttons.
		/// </summary>
		[Category("Styles"),Browsable(true),NotifyParentProperty(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Content),PersistenceMode(PersistenceMode.InnerProperty)]
		public Style HeaderBarStyle
		{
			get
			{
				if(this.tisHeaderBarStyle==null)
				{
					// Tracking starts at creation, so settings made later, including the defaults
					// added while rendering, are saved.
					this.tisHeaderBarStyle=new Style();
					((IStateManager)this.tisHeaderBarStyle).TrackViewState();
				}
				return this.tisHeaderBarStyle;
			}
		}
		

		/// <summary>
		/// Gets or sets whether to wrap text in resource bar
		/// </summary>
		[DefaultValue(false)]
		public bool ResourceBarWrapText
		{
			get 
			{ 
				// Kept only in a field, not in view state.
				return this.bResourceBarWrapText; 
			}
			set 
			{ 
				this.bResourceBarWrapText = value;
				
			}
		}

		/// <summary>
		/// Gets or sets whether or not a image is shown for the end of each appointment.
		/// </summary>
		[Category("View"),DefaultValue(true),Description("Specifies whether or not a image is shown for the end of each appointment.")]
		public bool EndIndicator
		{
			get
			{
				return this.bEndIndicator;
			}
			set
			{
				this.bEndIndicator=value;
			}
		}

		/// <summary>
		/// Gets or sets whether or not the built-in Headerbar with date and navigation button should be visible
		/// </summary>
		[Category("Behavior"),DefaultValue(true), Description("Specifies whether or not the built-in Headerbar with date and navigation button should be visible")]
		public bool ShowHeaderBar
		{
			get { return (bool) GetViewState("ShowHeaderBar", bShowHeaderBar); }
			set {  SetViewState("ShowHeaderBar", value, bShowHeaderBar ); }
		}

		/// <summary>
		/// Gets or sets by clicking on appointment the page should postback or not for the appointment in an scheduler.
		/// </summary>		
		[Category("Client"),DefaultValue(true),Description("Lets you decide whether or not by clicking on the appointment the page should postback")]
		public bool PostBackOnAppointmentClick
		{
			get
			{
				 // Chooses, per panel, between posting back "AppClick|id" and running
				 // OnClientAppointmentClick; appointments with AllowEdit off always use the client
				 // script.
				 return (bool)this.GetViewState("PostBackOnAppointmentClick",  this.bPostBackOnAppointmentClick);
			}
			set
			{
				this.SetViewState("PostBackOnAppointmentClick",value,this.bPostBackOnAppointmentClick);
				
			}
		}
		
		/// <summary>
		/// Gets or sets the styles for the topeft column of the scheduler, in this cell the navigation button for resources and also days are get displayed by default.
		/// </summary>
		[Browsable(true), Category("Styles"),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),PersistenceMode(PersistenceMode.InnerProperty),NotifyParentProperty(true),Description("Gets or sets the styles for the topeft column of the scheduler, in this cell the navigation button for resources and also days are get displayed by default.")]
		public TableItemStyle TopLeftIndentCell
		{
			get
			{
				if(tisTopLeftIndentCell==null)
				{
					this.tisTopLeftIndentCell=new TableItemStyle();
					((IStateManager)this.tisTopLeftIndentCell).TrackViewState();
				}
				return tisTopLeftIndentCell;
			}
		}


		/// <summary>
		/// Gets or sets the styles for the row which holds the resources in the scheduler
		/// </summary>
		[Browsable(true), Category("Styles"),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),PersistenceMode(PersistenceMode.InnerProperty),NotifyParentProperty(true),Description("Gets or sets the style settings for the resources.")]
		public Style ResourceRowStyle
		{
			get
			{
				if(this.tisResourceRowStyle==null)
				{
					this.tisResourceRowStyle=new Style();
					((IStateManager)this.tisResourceRowStyle).TrackViewState();
				}
				return tisResourceRowStyle;
			}
		}

		/// <summary>
		/// Gets or sets the styles for the appointment in th scheduler
		/// </summary>
		[Browsable(true), Category("Styles"),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),PersistenceMode(PersistenceMode.InnerProperty),NotifyParentProperty(true)]
		public Style EventHeaderStyle
		{
			get
			{
				if(this.tisEventHeaderStyle==null)
				{
					this.tisEventHeaderStyle=new Style();
					((IStateManager)this.tisEventHeaderStyle).TrackViewState();
					
				}

				return tisEventHeaderStyle;
				
			}
		}
		

		/// <summary>
		/// Gets or sets the styles for the all day appointment row 
		/// </summary>
		[Browsable(true), Category("Styles"),PersistenceMode(PersistenceMode.InnerProperty),NotifyParentProperty(true),Description("Gets or sets the styles for the all day appointment rows")]
		public Style AllDayAppointmentRowStyle
		{

			get
			{
				if(this.tisAllDayAppointmentRowStyle==null)
				{
					this.tisAllDayAppointmentRowStyle=new Style();
					((IStateManager)this.tisAllDayAppointmentRowStyle).TrackViewState();
				}
				return tisAllDayAppointmentRowStyle;
			}
		}

		
		/// <summary>
		/// Gets or sets the styles for the appointment rows
		/// </summary>
		[Browsable(true), Category("Styles"),DesignerSerializationVisibility(DesignerSerializationVisibility.Content),PersistenceMode(PersistenceMode.InnerProperty),NotifyParentProperty(true),Description("Gets or sets the styles for the row header where the time of the scheduler gets displayed.")]
		public TableItemStyle AppointmentRowStyle
		{
			get
			{
				if(this.tisAppointmentRowStyle==null)
				{
					this.tisAppointmentRowStyle=new TableItemStyle();
					((IStateManager)this.tisAppointmentRowStyle).TrackViewState();
				}
				
				return tisAppointmentRowStyle;
				
			}
		}

		/// <summary>
		/// Gets or sets the color for the schedule cells
		/// </summary>
		[Bindable(true), Category("View"),Description("Gets or sets the color for the schedule cells")]
		public string ScheduleCellColor
		{
			// Colour of the non-work rows; RenderTimeHeader picks one cell and hover colour pair
			// per row, and the all-day row uses AllDayCellColor.
			get { return (string) GetViewState("ScheduleCellColor", scellColor); }
			set {  SetViewState("ScheduleCellColor", value, scellColor); }
		}

		/// <summary>
		/// Gets or sets the color for the alldayrow's cells
		/// </summary>
		[Bindable(true), Category("View"),Description("Gets or sets the color for the alldayrow's cells")]
		public string AllDayCellColor
		{
			get { return (string) GetViewState("AllDayCellColor", sallDayColor); }
			set {  SetViewState("AllDayCellColor", value, sallDayColor); }
		}
		
		internal string InternalCellColor
		{
			get{return this.sInternalCellColor;}
			set{this.sInternalCellColor=value;}
		}

		internal string InternalHoverColor
		{
			get{return this.sInternalCellHoverColor;}
			set{this.sInternalCellHoverColor=value;}

		}

		internal int ColumnsCount
		{
			get{return this.iColCount;}
			set{this.iColCount=value;}
		}

		/// <summary>
		/// Gets or sets the hover color for the schedule cell
		/// </summary>
		[Bindable(true), Category("View"),Description("Gets or sets the color for the schedule cell when mouse is over the cell")]
		public string ScheduleHoverColor
		{
			get { return (string) GetViewState("ScheduleHoverColor", scellHoverColor); }
			set {  SetViewState("ScheduleHoverColor", value, scellHoverColor); }
		}

		/// <summary>
		/// Gets or sets the color for the work cell
		/// </summary>
		[Bindable(true), Category("View"),Description("Gets or sets the color for the work hour cells.")]
		public string WorkCellColor
		{
			get { return (string) GetViewState("WorkCellColor", sWorkcellColor); }
			set {  SetViewState("WorkCellColor", value, sWorkcellColor); }
		}
		
		/// <summary>
		/// Gets or sets the color for the work cell when the mouse is over the cell
		/// </summary>
		[Bindable(true), Category("View"),Description("Gets or sets the color for the work hour cell when the mouse is over the cell.")]
		public string WorkCellHoverColor
		{
			get { return (string) GetViewState("WorkCellHoverColor", sWorkcellHoverColor); }
			set {  SetViewState("WorkCellHoverColor", value, sWorkcellHoverColor); }
		}

		/// <summary>
		/// Gets or sets the default width for the resource header cells.
		/// </summary>
		[DefaultValue("150px"), Description("Gets/Sets the default width for each resources")]
		public Unit DefaultResourceWidth
		{
			// Used for header cell widths, appointment panel widths and the table width whenever a
			// resource has no width of its own.
			get { return (Unit) GetViewState("DefaultResourceWidth", uDefaultResWidth); }
			set {  SetViewState("DefaultResourceWidth", value, uDefaultResWidth); }
		}

		/// <summary>
		/// Gets or sets the script to be executed when a cell in a schedule is clicked.
		/// </summary>
		[Category("Client"),Description("Lets you provide the script that will be executed when a schedule cell is clicked.")]
		
		public string OnClientScheduleClick
		{
			get
			{
				return sClientScheduleClick;
			}
			set
			{
				// Null becomes empty. The script is a composite format in which {0} is the
				// ClientID and {1} the cell argument "resourceId|time|date", so literal braces in
				// the script must be doubled.
				if(value==null)
					value = String.Empty;              
				sClientScheduleClick=value;
				
			}
		}
		/// <summary>
		/// Gets or sets the script to be executed when an appointment is clicked.
		/// </summary>
		[Category("Client"),Description("Lets you provide the script that will be executed when a appointment is clicked.")]
		public string OnClientAppointmentClick
		{
			get
			{
				return sClientAppointmentClick;
			}
			set
			{
				// Used as a format when clicks do not post back: {0} is the ClientID and {1} the
				// appointment id.
				if(value==null)
					value = String.Empty;              
				sClientAppointmentClick=value;
			}
		}

		/// <summary>
		/// Gets or sets the script to be executed when a all day appoint in a cell is clicked.
		/// </summary>
		[Category("Client"),Description("Lets you provide the script that will be executed when a all day appointment is clicked.")]
		public string OnClientAllDayAppointmentClick
		{
			get
			{
				return sClientAllDayAppointmentClick;
			}
			set
			{
				// Same format as OnClientAppointmentClick, used for the panels in the all-day row.
				if(value==null)
					value = String.Empty;              
				sClientAllDayAppointmentClick=value;
			}
		}

		/// <summary>
		/// Gets or sets whether or not to allow a custom header format
		/// </summary>
		[DefaultValue(false), Category("HeaderStyle"), Description("Specifies whether or not we should provide the custom formats for headers.")]
		public bool AllowCustomHeaderFormat
		{
			get { return (bool) GetViewState("AllowCustomHeaderFormat", bAllowCustomHeaderFormat); }
			set { SetViewState("AllowCustomHeaderFormat", value, bAllowCustomHeaderFormat); }
		}
		
		/// <summary>
		/// Gets or sets whether or not a invidiual all day rows to be displayed in the scheduler control.
		/// </summary>
		[Category("Behavior"),Description("Gets or sets where a row  containing entire days appointments in the upper portion of a Scheduler to be displayed."),DefaultValue(true)]
		public bool AllDayAppointmentVisible
		{ 
			// When false, RenderTimeHeader builds no all-day row, so neither all-day appointments
			// nor timed ones spanning whole shown days are drawn.
			get { return (bool) GetViewState("AllDayAppointmentVisible", bAllDayAppoinmentVisible); }
			set 
			 { 
			  SetViewState("AllDayAppointmentVisible", value, bAllDayAppoinmentVisible); 
			 }
		}

		/// <summary>
		///  Gets or sets whether to allow appointments to be draggable.
		/// </summary>
		[DefaultValue(true), Category("Behavior"),Description("Gets or sets whether appointments in the scheduler is allowed to drag.")]
		public bool AllowAppointmentDrag
		{
			get
			{
				// Panels get a drag handle only when both this and the appointment's AllowDrag are
				// true.
				return (bool) GetViewState("AllowAppointmentDrag", bAllowAppointmentDrag);
			}
			set
			{
				this.SetViewState("AllowAppointmentDrag", value, bAllowAppointmentDrag);
				
			}
		}

		/// <summary>
		/// Specifies the display format of the day in the header of Scheduler
		/// </summary>
		[DefaultValue("M"), Category("HeaderStyle"), Localizable(true), Description("Specifies the display format of the day in the header of Scheduler" )]
		public string HeaderFormat
		{
			get { return (string) GetViewState("HeaderFormat", sHeaderFormat); }
			set
			{
				// The flag is read at assignment time, so AllowCustomHeaderFormat must be set
				// before a custom HeaderFormat.
				if (!AllowCustomHeaderFormat)
				{	
					int longD = value.Length;
					for(int i = 0;i < longD;i++)
					{
						if (!Utilities.Contains(value[i], DEF_PATTERNS))
						{
							throw new System.ArgumentException("Value must be equal one of next value \r\n\t\t\t{ 'd', 'D', 'f', 'F', 'g', 'G', 'm', 'M', \r\n\t\t\t'r', 'R', 's','t', 'T', 'u', 'U', 'y', 'Y'  }","HeaderFormat");
							
						}
					}
				}

				SetViewState("HeaderFormat", value , sHeaderFormat);
				
			}
		}
		
		/// <summary>
		///  Gets the header format to the predefined date time formats
		/// </summary>
		[Description("Gets the header format to the predefined date time formats"), Category("HeaderStyle")]
		public string HeaderFormatString
		{
			get
			{
				// "M" gives "{0:M}", which RenderHeader formats with each shown date.
				return sDateFormatStart.Trim() + HeaderFormat + sDateFormatEnd.Trim();
			}
		}
		/// <summary>
		///  Gets or sets whether or not to display navigator to the user to the next day.
		///  Displays a dotted navigator to the next day, if its true and previous day button if its false.
		/// </summary>
		[Category("HeaderStyle"),Description("Specifies whether there should be buttons to change the current page of a Scheduler."),DefaultValue(true)]
		public bool ShowNavigator
		{
			// Read by RenderHeader for the day buttons; the resource buttons depend only on the
			// resource count.
			get { return (bool)GetViewState("ShowNavigator", bShowNavigator); }
			set { SetViewState("ShowNavigator", value, bShowNavigator); }
		}

		/// <summary>
		///  Gets or sets whether or not to display appointments in the scheduler, and to display the scheduler tooltip in the scheduler.
		/// </summary>
		[Category("View"),Description("Specifies whether there should be buttons to change the current page of a Scheduler."),DefaultValue(false)]
		public bool ShowScheduleCellTooltip
		{
			// Adds the slot's time text as each cell's title on hover.
			get { return (bool)GetViewState("ShowScheduleCellTooltip", bShowScheduleCellTooltip); }
			set { SetViewState("ShowScheduleCellTooltip", value, bShowScheduleCellTooltip); }
		}
		
		/// <summary>
		/// Gets or sets next day button
		/// </summary>
		[Category("Styles"), NotifyParentProperty(true), Description("Specifies a way to display a next day button located on left upper part of a Scheduler."), PersistenceMode(PersistenceMode.InnerProperty)]
		public ImageButtonControl NextDayButton
		{
			get { return imgbNextDayButton; }
			set { imgbNextDayButton = value; }
		}

		/// <summary>
		/// Gets or sets previous day button
		/// </summary>
		[Category("Styles"), NotifyParentProperty(true), Description("Specifies a way to display a previous day button located on right upper part of a Scheduler."), PersistenceMode(PersistenceMode.InnerProperty)]
		public ImageButtonControl PrevDayButton
		{
			get { return imgbPrevDayButton ; }
			set { imgbPrevDayButton = value; }
		}
		
		/// <summary>
		///  Gets or sets next resoure button
		/// </summary>
		[Category("Styles"), NotifyParentProperty(true), Description("Specifies a way to display a next day button located on left upper part of a Scheduler."), Bindable(true), PersistenceMode(PersistenceMode.InnerProperty)]
		public ImageButtonControl NextResourceButton
		{
			get { return imgbNextResourceButton; }
			set { imgbNextResourceButton = value ; }
		}

		/// <summary>
		/// Gets or sets previous resource button
		/// </summary>
		[Category("Styles"), NotifyParentProperty(true), Description("Specifies a way to display a previous day button located on right upper part of a Scheduler."), Bindable(true), PersistenceMode(PersistenceMode.InnerProperty)]
		public ImageButtonControl PrevResourceButton
		{
			get { return imgbPrevResourceButton ; }
			set { imgbPrevResourceButton = value; }
		}

		/// <summary>
		/// Gets the collection of resources to be displayed in the scheduler
		/// </summary>
		[Category("Collection"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), PersistenceMode(PersistenceMode.InnerProperty), Description("Gets the collection of records displayed in the Scheduler")]
		public ResourceCollection Resources
		{
			get { return rcResources; }
		}

		/// <summary>
		/// Gets the collection of appointments to be displayed
		/// </summary>
		[Category("Collection"), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), PersistenceMode(PersistenceMode.InnerProperty), Description("Gets the collection of Appointments to be displayed for a resource in the Scheduler.")]
		public AppointmentCollection Appointments
		{
			get { return acAppointments;}
		}

		/// <summary>
		/// Gets or sets the count of the visible resources.
		/// </summary>
		[Category("Behavior"), DefaultValue(-1), Description("Gets or sets the number of resources to be dispalyed at the Scheduler for a single day")]
		public int VisibleResources
		{
			get { return (int) GetViewState("VisibleResources", ivisibleResources); }
			set 
			{ 
				if (value < -1) 
				{
					throw new ArgumentOutOfRangeException("value");
				}
				SetViewState("VisibleResources", value, ivisibleResources); 
			}
		}

		/// <summary>
		/// Gets or sets the Date Navigator position
		/// </summary>
		[Category("HeaderStyle"), Localizable(true), DefaultValue(NavigatorPosition.HeaderLeft), Description("Gets or sets the position the navigator button to get displayed in the Scheduler.")]
		public NavigatorPosition DayNavigatorPosition
		{
			// HeaderLeft and HeaderLeftRight place the day buttons; any other position shows none.
			get { return (NavigatorPosition) GetViewState("DayNavigatorPosition", eDayNavigatorPosition); }
			set { SetViewState("DayNavigatorPosition", value, eDayNavigatorPosition); }
		}

		/// <summary>
		/// Gets or sets whether to scroll or to clip the contents of event
		/// </summary>
		[DefaultValue(ContentOverflow.Scroll), Description("Determines whether the contents of a event for any appointments to be scrolled or to be clipped.")]
		public ContentOverflow EventOverflow
		{
			get { return (ContentOverflow) GetViewState("EventOverflow", eEventOverflow); }
			set { SetViewState("EventOverflow", value, eEventOverflow); }
		}

		/// <summary>
		/// Specifies the time mode to be used by Scheduler
		/// </summary>
		[Localizable(true), Category("View"), DefaultValue(TimeMode.AmPm), Description("Gets or sets a format to display time in the scheduler.")]
		public TimeMode TimeMode
		{
			// AmPm gives 12-hour labels with AM or PM and Hours24 gives HH:mm; any other value
			// keeps 12-hour labels.
			get { return (TimeMode) GetViewState("TimeMode", eTimeMode); }
			set { SetViewState("TimeMode", value, eTimeMode); }
		}

		/// <summary>
		/// Gets or sets a start hour to be used by Scheduler
		/// </summary>
		[Category("View"), DefaultValue(typeof(TimeSpan), "0:00"), Description("Gets or sets the first hour displayed on a scheduler")]
		public TimeSpan DayStartHour
		{
			// Together with DayEndHour, sets how many rows RenderTimeHeader builds and the row in
			// which a timed appointment continues on its end date.
			get { return (System.TimeSpan) GetViewState("DayStartHour", tsDayStartHour); }
			set { SetViewState("DayStartHour", value, tsDayStartHour); }
		}

		/// <summary>
		/// Gets or sets a end hour to be used by Scheduler
		/// </summary>
		[Category("View"), DefaultValue(typeof(TimeSpan), "23:59:59"), Description("Gets or sets the end hour displayed on a scheduler")]
		public TimeSpan DayEndHour
		{
			get { return (TimeSpan) GetViewState("DayEndHour", tsDayEndHour); }
			set { SetViewState("DayEndHour", value, tsDayEndHour); }
		}

		/// <summary>
		/// Gets or sets a start work hour to be used by Scheduler
		/// </summary>
		[Category("View"), DefaultValue(typeof(TimeSpan), "07:00"), Description("Gets or sets the start work hour displayed on a scheduler")]
		public TimeSpan StartWorkHour
		{
			// Rows from StartWorkHour to EndWorkHour, both included, get WorkCellColor.
			get { return (TimeSpan) GetViewState("StartWorkHour", tsStartWorkHour); }
			set { SetViewState("StartWorkHour", value, tsStartWorkHour); }
		}

		/// <summary>
		/// Gets or sets a end work hour to be used by Scheduler
		/// </summary>
		[Category("View"), DefaultValue(typeof(TimeSpan), "20:00"), Description("Gets or sets the end work hour displayed for the scheduler")]
		public TimeSpan EndWorkHour
		{
			get { return (TimeSpan) GetViewState("EndWorkHour", tsEndWorkHour); }
			set { SetViewState("EndWorkHour", value, tsEndWorkHour); }
		}

		/// <summary>
		///  Gets or sets the time interval
		/// </summary>
		[Category("View"), DefaultValue(TimeInterval.OneHr), Description("Gets or sets the time interval for which the appointment rows is divided")]
		public TimeInterval TimeInterval
		{
			get { return (TimeInterval) GetViewState("TimeInterval", eTimeInterval); }
			set { SetViewState("TimeInterval", value, eTimeInterval); }
		}

		/// <summary>
		/// Gets or sets whether to display gridlines or not
		/// </summary>
		[DefaultValue(GridLines.Both), Bindable(true), Category("Appearance"), Description("Gets or sets a value that specifies whether the border between the cells of the table control is displayed.")]
		public virtual System.Web.UI.WebControls.GridLines GridLines
		{ 
			// Kept only in a field; CreateControlOuterTable copies it to the table.
			get { return gGridlines; }
			set { gGridlines=value; }
		}
		
		/// <summary>
		/// Gets or sets the horzontal alignment
		/// </summary>
		[Bindable(true), Category("Appearance"), DefaultValue(System.Web.UI.WebControls.HorizontalAlign.Justify), Description("Gets or sets a value that specifies whether the border between the cells of the table control is displayed.")]
		public virtual System.Web.UI.WebControls.HorizontalAlign HorizontalAlign
		{
			// Applied to the date cells and the resource header cells.
			get { return (System.Web.UI.WebControls.HorizontalAlign) GetViewState("HorizontalAlign", hAlign); }
			set
			{
				SetViewState("HorizontalAlign", value, hAlign);
			}
		}

		/// <summary>
		/// Gets or sets the vertical alignment
		/// </summary>
		[DefaultValue(System.Web.UI.WebControls.VerticalAlign.Bottom), Category("HeaderStyle"), Description("Gets or sets a value that specifies whether the border between the cells of the table control is displayed.")]
		public virtual System.Web.UI.WebControls.VerticalAlign HeaderBarVerticalAlign
		{
			// Applied to the header row and to the cells of the left-right navigator.
			get { return (System.Web.UI.WebControls.VerticalAlign) GetViewState("HeaderBarVerticalAlign", vHeaderAlign); }
			set
			{
				SetViewState("HeaderBarVerticalAlign", value, vHeaderAlign);
			}
		}

		private bool IsResourceRow
		{
			get { return this.Resources.Count > 0; } 
		}

		private int ColSpan 
		{
			get { return iColSpan; } 
			set { iColSpan = value; } 
		}

		/// <summary>
		/// Gets the Date Time Format of the selected language.
		/// </summary>
		protected DateTimeFormatInfo DateTimeFormat
		{			
			// Comes from cuCulture, not from the thread's culture.
			get { return Culture.DateTimeFormat; }
		}

		/// <summary>
		/// Gets the culture.
		/// </summary>
		protected CultureInfo Culture
		{			
			get { return this.cuCulture; }
		}

		/// <summary>
		/// Gets culture specific day names. 
		/// </summary>
		[Description("Gets culture specific day names. "), Browsable(false)]
		public string[] DayNames 
		{ 
			get { return DateTimeFormat.DayNames; } 
		}

		/// <summary>
		/// Gets culture specific abbreviated day names. 
		/// </summary>
		[Description("Gets culture specific abbreviated day names. "), Browsable(false)]
		public string[] AbbreviatedDayNames
		{ 
			get { return DateTimeFormat.AbbreviatedDayNames; } 
		}

		/// <summary>
		/// Gets culture specific month names. 
		/// </summary>
		[Description("Gets culture specific month names. "), Browsable(false)]
		public string[] MonthNames
		{ 
			get { return DateTimeFormat.MonthNames; } 
		}

		/// <summary>
		/// Gets culture specific abbreviated month names.
		/// </summary>
		[Description("Gets culture specific abbreviated month names."), Browsable(false)]
		public string[] AbbreviatedMonthNames
		{ 
			get { return DateTimeFormat.AbbreviatedMonthNames; } 
		}

		#endregion //Properties
			
		#region  Private Variables
		
		internal bool DesignTime
		{
			// True only when the control is sited in a design-mode container.
			get { return this.Site != null && this.Site.DesignMode; }
		}

		internal string RenderID
		{
			// Same as ClientID; used in the start-up script key.
			get { return this.ClientID; }
		}


		#endregion
		
		#region Control Overrides

		/// <summary>
		/// Overridden. <see cref="Control.Render"/>       
		/// </summary>
		/// <param name="writer"><see cref="HtmlTextWriter"/> that represents the output stream to render HTML content on the client.</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// The table is built right before rendering, after postback events have changed
			// StartDate or ResourceIndex.
			this.CreateControlHierarchy();
			base.Render(writer);
		}
		
		/// <summary>
		/// Overridden. <see cref="WebControl.RenderContents"/>.
		/// </summary>
		/// <param name="writer">The <see cref="HtmlTextWriter"/> that represents the output stream to render HTML content on the client.</param>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			base.RenderContents(writer);
		}


		/// <summary>
		/// Registers the client script resources of the scheduler with the page.
		/// </summary>
		/// <param name="page">The page to register the scripts with.</param>
		public static void RegisterResourceFiles(System.Web.UI.Page page)
		{
			System.Web.UI.ClientScriptManager cs = page.ClientScript;

			// Registered by type and resource name, so repeated calls emit each script once.
			cs.RegisterClientScriptResource(typeof(SchedulerControl), "Syncfusion.Web.UI.WebControls.Tools.Scheduler.Resources.Scripts.EssentialSchedulerObject.js");
            cs.RegisterClientScriptResource(typeof(SchedulerControl), "Syncfusion.Web.UI.WebControls.Tools.Scheduler.Resources.Scripts.EssentialSchedulerScript.js");
		}


		/// <summary>
		///  Method that catches OnPreRender event of SchedulerControl
		/// </summary>
		/// <param name="e"><see cref="EventArgs"/></param>
		protected override void OnPreRender(EventArgs e)
		{
			// Asking for the postback reference makes the page include its postback script.
			String scriptRef = this.Page.ClientScript.GetPostBackEventReference(this, "");
			RegisterResourceFiles(this.Page);
			// The key includes the ClientID so that each scheduler gets its own block;
			// CreateStartupScript already adds the script tags.
			this.Page.ClientScript.RegisterStartupScript(typeof(SchedulerControl), InitializeEssentialSchedulerObjectScriptKey + RenderID, this.CreateStartupScript());

			base.OnPreRender(e);
		}
		
		private void BuildScriptElements(PreRenderingContext prcContext)
		{
			prcContext.WebResources.RegisterStandardCommonScriptSet();

		}
		
		private void RenderStyles(HtmlTextWriter writer)
		{
		}
		#endregion

		#region  Public Methods

		internal void PrepareForRepaintInDesigner()
		{
			// Clears the table so that the next render in the designer builds a fresh one.
			ClearControlHierarchy();
		}

		/// <summary>
		/// Method to clear control hierarchy
		/// </summary>
		public void ClearControlHierarchy()
		{
			// Without this, CreateControlOuterTable would return early and new rows would be added
			// to the old table.
			if (this.outerTable != null)
			{
				this.Controls.Remove(this.outerTable);
				this.outerTable.Dispose();
				this.outerTable = null;
			}
		}

		#endregion

		#region Public and Protected Shared Interfaces
		
		#region ViewState handling methods
		
		/// <summary>
		/// Overridden. <see cref="Control.SaveViewState"/>       
		/// </summary>
		/// <returns>Returns an object that represents the current view state of the control.</returns>
		protected override object SaveViewState() 
		{
			object baseState = base.SaveViewState();
			object hbstate = this.tisHeaderBarStyle != null ? ((IStateManager) this.tisHeaderBarStyle).SaveViewState() : null;
			object rrstate = this.tisResourceRowStyle != null ? ((IStateManager) this.tisResourceRowStyle).SaveViewState() : null;
			object adrstate = this.tisAllDayAppointmentRowStyle != null ? ((IStateManager) this.tisAllDayAppointmentRowStyle).SaveViewState() : null;
			object apprstate = this.tisAppointmentRowStyle != null ? ((IStateManager) this.tisAppointmentRowStyle).SaveViewState() : null;
			object eventstate = (this.tisEventHeaderStyle != null ? ((IStateManager) this.tisEventHeaderStyle).SaveViewState() : null);
			object tlstate = this.tisTopLeftIndentCell != null ? ((IStateManager) this.tisTopLeftIndentCell).SaveViewState() : null;
			// Slot order is base, header bar, resource row, all-day row, appointment row, event
			// header, top-left cell. LoadViewState reads the same indexes, and a style that was
			// never created saves null.
			return new object[] {baseState, hbstate, rrstate, adrstate, apprstate, eventstate, tlstate};
		}
		
		/// <summary>
		/// Overridden. <see cref="Control.LoadViewState"/>       
		/// </summary>
		/// <param name="savedState"> An object that represents the control state to restore.</param>
		protected override void LoadViewState(object savedState) 
		{
			if (savedState != null) 
			{
				object[] state = (object[]) savedState;
				if (state[0] != null) 
				{
					base.LoadViewState(state[0]);
				}
				// Going through the properties creates a style before loading into it, so saved
				// state is restored even if the style has not been read yet.
				if (state[1] != null) 
				{
					((IStateManager) this.HeaderBarStyle).LoadViewState(state[1]);
					
				}
				if (state[2] != null) 
				{
					((IStateManager) this.ResourceRowStyle).LoadViewState(state[2]);
				}
				if (state[3] != null) 
				{
					((IStateManager) this.AllDayAppointmentRowStyle).LoadViewState(state[3]);
				}
				if (state[4] != null) 
				{
					((IStateManager) this.AppointmentRowStyle).LoadViewState(state[4]);
				}
				if (state[5] != null) 
				{
					((IStateManager) this.EventHeaderStyle).LoadViewState(state[5]);
				}
				if (state[6] != null) 
				{
					((IStateManager) this.TopLeftIndentCell).LoadViewState(state[6]);
				}
				
			}
		}

		/// <summary>
		/// Gets a value from the view state, or the given default when the value is not set.
		/// </summary>
		/// <param name="name">Key of the value.</param>
		/// <param name="defValue">Value returned when nothing is stored.</param>
		/// <returns>The stored value or the default.</returns>
		public object GetViewState(string name, object defValue)
		{
			// A missing key and a stored null both give the default.
			object obj = ViewState[name];
			if (obj == null)
				return defValue;
			return obj;
		}

		/// <summary>
		/// Stores a value in the view state, or clears it when it is the default.
		/// </summary>
		/// <param name="name">Key of the value.</param>
		/// <param name="value">Value to store.</param>
		/// <param name="defValue">Default value of the key.</param>
		public void SetViewState(string name, object value, object defValue)
		{
			// A stored null reads back through GetViewState as the default.
			ViewState[name] = (value != defValue) ? value : null;
		}

		/// <summary>
		/// Gets a string from the view state, or an empty string when it is not set.
		/// </summary>
		/// <param name="name">Key of the value.</param>
		/// <returns>The stored string.</returns>
		protected string GetViewStateString(string name)
		{
			return (string)GetViewState(name, string.Empty);
		}

		/// <summary>
		/// Stores a string in the view state.
		/// </summary>
		/// <param name="name">Key of the value.</param>
		/// <param name="value">Value to store.</param>
		protected void SetViewStateString(string name, object value)
		{
			SetViewState(name, value, string.Empty);
		}

		#endregion //ViewState handling methods
		
		#region Clearing and resetting styles
		/// <summary>
		/// Resets all the styles.
		/// </summary>
		public void ResetStyles()
		{
			// Reset clears the set values; the next build puts back the defaults that
			// RenderHeader, RenderTimeHeader and CreateDefaultStyle add when a value is empty.
			HeaderBarStyle.Reset();
			ResourceRowStyle.Reset();
			AppointmentRowStyle.Reset();
			AllDayAppointmentRowStyle.Reset();
			EventHeaderStyle.Reset();
			TopLeftIndentCell.Reset();
		}
		#endregion

		/// <summary>
		/// Gets the appointment based on its appointment ID
		/// </summary>
		public Appointment GetAppointmentByID(string AppointmentID)
		{
			// Linear search that returns the first appointment with an equal id, or null when none
			// matches.
			int index=Appointments.Count;
			Appointment eventAppointment=null;
			for(int count=0;count<index;count++)
			{
				if ((Appointments[count].AppointmentId)==AppointmentID)
				{
					eventAppointment = Appointments[count];
					return eventAppointment;
				}
			}
			return eventAppointment;
		}

		/// <summary>
		/// Gets the resource by its resource ID
		/// </summary>
		public Resource GetResourceByID(string ResourceID)
		{
			// Same search by resource ID; null when none matches.
			int index=Resources.Count;
			Resource eventResource=null;
			for(int count=0;count<index;count++)
			{
				if ((Resources[count].ID)==ResourceID)
				{
					eventResource = Resources[count];
					return eventResource;
				}
			}
			return eventResource;
		}

		/// <summary>
		/// Checks for the resource's existence.
		/// </summary>
		/// <param name="res">Resource that has to be checked for its existence.</param>
		/// <returns>True if the resource exists, False otherwise.</returns>
		public bool IsResourceExists(Resource res)
		{
			// Compares by ID, so a different object with the same ID counts as present.
			int cnt = Resources.Count;
			for(int i = 0  ; i < cnt ; i++)
				if ((Resources[i].ID) == res.ID)
					return true;
			return false;
		}
		#endregion


		#region  Private Methods

		private void PopulateDateCollection()
		{

			dtDateCollection = new DateTime[VisibleDays];
			DateTime temp = this.StartDate;
			// A hidden StartDate is replaced by the next shown day: with weekends hidden, a
			// Saturday start and 3 days give Monday, Tuesday and Wednesday.
			if(IsHiddenDay(temp))
			{
				temp = IncrDate(temp, +1);
			}
			dtDateCollection[0] = temp;
			int i;
			for(i = 1;i < dtDateCollection.Length;i++)
			{	
				// Each further date is the next shown day after the one before.
				dtDateCollection[i] = IncrDate(temp, +1);  
				temp = dtDateCollection[i];
			}
			int rescount = Resources.Count;
			// At design time a placeholder resource is added so that the grid has one column to
			// draw.
			if (DesignTime && rescount == 0)
			{
				Resource dummyRes = new Resource();
				dummyRes.ID = "GeneralResource";
				Resources.Add(dummyRes);
				
			}
		}

		private bool IsHiddenDay(DateTime date1)
		{
			
			// IsHoliday gives the starting value, and CheckVisibleDay handlers may change it. The
			// event is raised for every day tested, including each step of IncrDate.
			CheckVisibleDayEventArgs  e = new CheckVisibleDayEventArgs(date1,IsHoliday(date1, HiddenDays));
			OnCheckVisibleDay(e);
			return e.Hidden;
		}

		private DateTime IncrDate(DateTime date1, int incVal)
		{
			// Walks one day at a time in the direction of incVal and counts only shown days.
			// Friday plus 2 with weekends hidden passes Saturday and Sunday and returns Tuesday;
			// zero returns the date unchanged.
			int nStepCount = 0;
			double stepValue = System.Math.Sign(incVal);
			int tempIncVal = System.Math.Abs(incVal);
			while(tempIncVal > 0)
			{
				date1 = date1.AddDays(stepValue);
				if (!IsHiddenDay(date1))
				{
					tempIncVal -= 1;
				}
				else if((++nStepCount) > 9999)
				{
					// Reached after 10000 hidden days in one call, so a handler that hides every
					// day cannot make the walk run forever.
					throw new System.InvalidOperationException();
				}
			}
			return date1;
		}

		/// <summary>
		/// Checks that the entered resource exists.
		/// </summary>
		private bool CheckValidResource(string resourceID)
		{
			// Linear search by ID over all resources.
			for(int i = 0; i < Resources.Count; i++)
			{
				if (Resources[i].ID == resourceID)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Check that the entered resource is valid.
		/// </summary>
		private bool CheckValidResource(int resourceIndex)
		{
			// Throws for an index outside Resources.
			return Resources[resourceIndex].Visible;
		}

		// Get the number of resources that will be displayed
		private int GetVisibleResourceCount()
		{
			int visRes = VisibleResources;
			// 3 resources with VisibleResources 5 or -1 give 3.
			if (visRes > Resources.Count || visRes == -1)
				visRes = Resources.Count;
			return visRes;
		}

		private void NextResourceCommand()
		{
			// Walks forward from ResourceIndex with a budget of GetVisibleResourceCount steps,
			// moving ResourceIndex to each visible resource it passes. With 4 visible resources,
			// index 0 and a budget of 2, it ends at 2.
			int i=ResourceIndex;
			int currIndex = i ;
			bool valid = false;
			int cVisCount=1;
			int visibleResCount = GetVisibleResourceCount();
			while((visibleResCount > 0) && (++i) < Resources.Count )
			{
				if (Resources[i].Visible)
				{
					ResourceIndex=i;
					valid = true;
					cVisCount++;
				}
				visibleResCount--;
			}
			// The old index is restored when the counted resources fall below the remaining
			// budget.
			if (cVisCount < visibleResCount)
				ResourceIndex = currIndex;
			// ResourceIndexChanged is raised only when the index moved.
			if(valid)
				OnResourceIndexChanged(System.EventArgs.Empty);
		}
		
		private void PrevResourceCommand()
		{
			// Walks back from ResourceIndex, moving to each visible resource and spending budget
			// on it until the budget is spent or index 0 is passed; index 3 with a budget of 2
			// ends at 1.
			int i=ResourceIndex;
			bool valid = false;
			int vRes = GetVisibleResourceCount();
			while((vRes > 0) && (--i) >= 0 )
			{
				if (Resources[i].Visible)
				{
					ResourceIndex=i;
					vRes--;
					valid = true;
				}
			}
			if(valid)
				OnResourceIndexChanged(System.EventArgs.Empty);
		}

		private void AppointmentClickedCommand(string eventArgument)
		{
			char[] separator1 = {'|'};
			String[] processArg = eventArgument.Split(separator1);
			// The argument is "AppClick|id"; an unknown id puts a null appointment into the event
			// arguments.
			String AppointmentID = processArg[1].ToString();

			Appointment apptmt = GetAppointmentByID(AppointmentID);
			AppointmentEventArgs appArgs = new AppointmentEventArgs(apptmt);
			OnAppointmentClicked(appArgs);
			
		}

		private void AppointmentDraggedCommand(string eventArgument)
		{
			string schdetails , appdetails;
			// The argument is "Dragged|resourceId##M/D/Y##H_M_S|appointmentId", with "alldayEvent"
			// in place of the time for the all-day row; the helpers split it into resource, date,
			// time and id.
			ParseAppointmentEventArgument(eventArgument, out schdetails, out appdetails);
			string resID, date1, time1;
			ParseSchedulerDetails(schdetails, out resID, out date1, out time1);
			string appointmentId;
			ParseAppointmentDetails(appdetails, out appointmentId);
			// Get date details
			char[] dateSeparator = {'/'};
			string[] arrDate = date1.Split(dateSeparator);
			int year = 0, month = 0, day = 0;
			if(arrDate.Length > 0)
			{
				// Month, day and year, in that order.
				month = Convert.ToInt32(arrDate[0]);
				day = Convert.ToInt32(arrDate[1]);
				year = Convert.ToInt32(arrDate[2]);
			}
			DateTime date = new DateTime(year, month, day);
			// Get time details
			int Hour = 0,Minute = 0, Second = 0;
			char[] timeSeparator = {':'};
			string[] arrTime = time1.Split(timeSeparator);
			// A drop on the all-day row takes the time of DayStartHour.
			if (time1 == "alldayEvent") 
			{
				Hour = DayStartHour.Hours;
				Minute = DayStartHour.Minutes;
				Second = DayStartHour.Seconds;
			}
			else if(arrTime.Length > 0)
			{
				Hour = Convert.ToInt32(arrTime[0]);
				Minute = Convert.ToInt32(arrTime[1]);
				Second = Convert.ToInt32(arrTime[2]);
			}
			TimeSpan time = new TimeSpan(Hour, Minute, Second);
			date = new DateTime(year, month, day, Hour, Minute, Second);
			Appointment apptmt = GetAppointmentByID(appointmentId);
			// The duration is kept, so a 90-minute appointment dropped at 09:00 now ends at 10:30,
			// and it moves to the resource it was dropped on.
			TimeSpan apptDuration = apptmt.EndDate.Subtract(apptmt.StartDate);
			apptmt.StartDate = date;
			apptmt.EndDate = date.Add(apptDuration);
			DateTime EndDate = apptmt.EndDate;
			apptmt.ResourceID = resID;
			// The event gets the new start, resource, id and end after the appointment object has
			// already been changed.
			AppointmentDraggedEventArgs appArgs = new AppointmentDraggedEventArgs(date, resID, appointmentId, EndDate);
			OnAppointmentDragged(appArgs);
		}

		private void prepareAllDayAppointments(out AppointmentCollection[] list)
		{

			list = new AppointmentCollection[VisibleDays * Resources.Count];  
			DateTime lastDate = dtDateCollection[dtDateCollection.Length - 1];
			Appointment app = new Appointment();
			DateTime fromDate = app.StartDate.Date;
			DateTime toDate  =  app.EndDate.Date;
			if(app.AllDay && (toDate >= StartDate)  && (lastDate >= fromDate) && CheckValidResource(app.ResourceID))
			{
				for(int days = 0;days < dtDateCollection.Length;days++)
				{
					if(dtDateCollection[days] > toDate)
						return;
					if(dtDateCollection[days] >= fromDate)
					{
						int RowsEquals = (Resources.Count) * days;
						list[RowsEquals].Add(app);
					}
				}
			}
		}		

		private void CreateWebTableScroller()
		{

			TableWithColGroups TableWithColGroups1 = new TableWithColGroups(this);
			if (!DesignTime)
			{
				if( this.Width != System.Web.UI.WebControls.Unit.Empty || this.Height !=  System.Web.UI.WebControls.Unit.Empty)
				{
					tableScroller= new TableScroller(this.outerTable, DesignTime);
        
					if ( !this.Height.IsEmpty )
						tableScroller.ClientHeight = (int)this.Height.Value;

					if ( !this.Width.IsEmpty )
						tableScroller.ClientWidth = (int)this.Width.Value;
						
					tableScroller.FrozenCols = 0;
					int cntRows = 1;
					if (this.AllDayAppointmentVisible)
						cntRows++;
					if (this.ShowHeaderBar)
						cntRows++;
					tableScroller.FrozenRows = cntRows;
						
					tableScroller.ID = this.UniqueID + "~tablescroller~";
					tableScroller.EnsureChildControls();
					this.Controls.Add(tableScroller); 
				}
			} 
		}

		private void RenderHeader()
		{
			TableRow row = new TableRow();
			// Row id ClientID~HeaderRow; the date cells follow the pattern
			// ClientID~HeaderDateCell~n.
			row.ID = this.ClientID + "~HeaderRow";
			outerTable.Rows.Add( row );
			
			// With neither a back colour nor a class, the system ActiveCaption colour is written
			// into HeaderBarStyle itself, so it stays and is saved.
			if(HeaderBarStyle.BackColor == Color.Empty && HeaderBarStyle.CssClass == string.Empty)
				HeaderBarStyle.BackColor = Color.FromName("ActiveCaption");
			row.ApplyStyle(HeaderBarStyle);
			row.VerticalAlign = this.HeaderBarVerticalAlign;

			// A hidden header bar is still built but is not rendered.
			if(!ShowHeaderBar)
				row.Visible = false;
			// ColSpan is computed first so that each date cell spans that day's resource columns.
			ColumnSpanCount();
			//Date
			for (int daycolumn = 0; daycolumn < VisibleDays; daycolumn++)
			{

				string dayString = null;
				TableCell dateCell = new TableCell();
				dateCell.ColumnSpan = ColSpan;
				dateCell.HorizontalAlign = HorizontalAlign;
				dateCell.ID = this.ClientID + "~HeaderDateCell~" +  daycolumn.ToString();
				string customFormat  = HeaderFormatString;
				// "{0:M}" gives the month-day pattern; no provider is passed, so the thread's
				// current culture does the formatting.
				string countText = string.Format(customFormat, dtDateCollection[daycolumn]);

				//If you want to set the navigator in the first cell (Left side) then it occurs here:
				if (ShowNavigator && daycolumn == 0)
					switch(DayNavigatorPosition)
				{
					// Left navigator: one leading cell holds the previous and next buttons, whose
					// commands match the PrevSchedule and NextSchedule cases of
					// ProcessClientEvent.
					case NavigatorPosition.HeaderLeft:
						dayString = "PrevSchedule";
						TableCell headerLeftCell = new TableCell();
						headerLeftCell.ID = ID+"~HeaderLeftCell";
						row.Cells.Add(headerLeftCell);
						headerLeftCell.ApplyStyle(TopLeftIndentCell);
						PrevDayButton.Command = dayString;
						PrevDayButton.WControl = this;
						headerLeftCell.Controls.Add(this.imgbPrevDayButton);
						dayString = "NextSchedule";
						NextDayButton.Command = dayString;
						NextDayButton.WControl = this;
						headerLeftCell.Controls.Add(this.imgbNextDayButton);
						break;
					// Left-right navigator: the leading cell stays empty, and with more than one
					// day the first date cell gets an inner table with the previous button left of
					// its label.
					case NavigatorPosition.HeaderLeftRight:
						//New inner table to create navigator buttons
						TableCell LrCell = new TableCell();
						LrCell.ID = this.ClientID + "HeaderLeftCelldummy";
						row.Cells.Add(LrCell);
						LrCell.ApplyStyle(TopLeftIndentCell);
						// With one day this branch leaves the date cell empty; the last-column
						// code below fills it.
						if(VisibleDays>1)
						{   
							Table innerTable = new Table();
							TableRow innerRow = new TableRow();
							innerTable.Rows.Add(innerRow);
							TableCell innerLeftCell = new TableCell();
							innerRow.ApplyStyle(HeaderBarStyle);
							TableCell innerRightCell = new TableCell();
							dateCell.Controls.Add(innerTable);
							innerRow.Cells.Add(innerLeftCell);
							innerRow.Cells.Add(innerRightCell);

							Label dayLabel= new Label();
							innerRightCell.VerticalAlign =this. HeaderBarVerticalAlign;
							innerRightCell.HorizontalAlign = this.HorizontalAlign;          
							dayLabel.Text = countText;
							dayLabel.Font.CopyFrom(HeaderBarStyle.Font);
							dayLabel.BackColor = HeaderBarStyle.BackColor;
							dayLabel.ForeColor = HeaderBarStyle.ForeColor;
							dayString = "PrevSchedule";
							PrevDayButton.Command = dayString;
							PrevDayButton.WControl = this;
							innerLeftCell.Controls.Add(this.PrevDayButton);
							innerRightCell.Controls.Add(dayLabel);
						}
						break;

					default:
						break;
				}

				//Insert an empty dummy cell at the head column
				else if(daycolumn == 0 )
				{
					// Without a navigator, an empty leading cell keeps the date cells above the
					// resource columns; a navigator with any other position adds no leading cell.
					TableCell dummyCell = new TableCell();
					dummyCell.ID = this.ClientID + "HeaderLeftCelldummy";
					row.Cells.Add(dummyCell);
					dummyCell.ApplyStyle(TopLeftIndentCell);
				}
				// With the left-right navigator, the first and last date labels sit in inner
				// tables beside the buttons, and a single day is handled entirely below; every
				// other date gets a plain label here.
				if (!(ShowNavigator && VisibleDays == 1 && DayNavigatorPosition == NavigatorPosition.HeaderLeftRight))
				{
					if (daycolumn > 0 && daycolumn < (VisibleDays - 1)  && ShowNavigator && DayNavigatorPosition == NavigatorPosition.HeaderLeftRight)
					{
						Label dayLabel= new Label();
						dayLabel.Text = countText;
						dayLabel.Font.CopyFrom(HeaderBarStyle.Font);
						dayLabel.BackColor = HeaderBarStyle.BackColor;
						dayLabel.ForeColor = HeaderBarStyle.ForeColor;

						dateCell.Controls.Add(dayLabel);
					}
					else if ((daycolumn > 0 && daycolumn < (VisibleDays - 1))  || (!(ShowNavigator) || DayNavigatorPosition != NavigatorPosition.HeaderLeftRight))
					{
						Label dayLabel= new Label();
						dayLabel.Text = countText;
						dayLabel.Font.CopyFrom(HeaderBarStyle.Font);
						dayLabel.BackColor = HeaderBarStyle.BackColor;
						dayLabel.ForeColor = HeaderBarStyle.ForeColor;
						dateCell.Controls.Add(dayLabel);
					}
				}
				
				row.Cells.Add(dateCell);
				
				// Last date with the left-right navigator: an inner table of [label][next], or
				// [previous][label][next] when only one day is shown.
				if(ShowNavigator && daycolumn == (VisibleDays - 1))
				{
					if (DayNavigatorPosition == NavigatorPosition.HeaderLeftRight)
					{
						Table innerTable = new Table();
						TableRow innerRow = new TableRow();
						innerRow.ApplyStyle(HeaderBarStyle);
						innerTable.Rows.Add(innerRow);

						TableCell innerLeftCell = new TableCell();
						dateCell.Controls.Add(innerTable);
						if (VisibleDays  == 1)
						{
							TableCell innerLeftCell1 = new TableCell();
							innerRow.Cells.Add(innerLeftCell1);
							dayString = "PrevSchedule";
							PrevDayButton.Command = dayString;
							PrevDayButton.WControl = this;
							innerLeftCell1.Controls.Add(this.imgbPrevDayButton);
						}
						innerRow.Cells.Add(innerLeftCell);

						innerLeftCell.VerticalAlign = this.HeaderBarVerticalAlign;
						Label dayLabel= new  Label();
						dayLabel.Text = countText;
						dayLabel.Font.CopyFrom(HeaderBarStyle.Font);
						dayLabel.BackColor = HeaderBarStyle.BackColor;
						dayLabel.ForeColor = HeaderBarStyle.ForeColor;
						dayString = "NextSchedule";
						NextDayButton.Command = dayString;
						NextDayButton.WControl = this;
						innerLeftCell.Controls.Add(dayLabel);
						TableCell innerRightCell = new TableCell();
						innerRow.Cells.Add(innerRightCell);
						innerRightCell.Controls.Add(NextDayButton);
					}
				}
			}
		}

		//This method is to get and render the resources i.e the record header..
		private void RenderRecordHeaderRows()
		{
			bool hasNavigator = false;
			int lastRow = this.VisibleDays-1;
			int resCount  = Resources.Count;
			
			int ResIndex = 0;
			int cont = 0;
			int visResCount = GetVisibleResourceCount();

			// The resource navigator appears only when more resources exist than are shown.
			if( resCount > visResCount)
				hasNavigator = true;

			TableRow row = new TableRow( );
			this.outerTable.Rows.Add(row);
			row.ApplyStyle(ResourceRowStyle);

			if (hasNavigator)
			{
				TableCell navigatorCell = new TableCell();
				row.Cells.Add(navigatorCell);
				navigatorCell.ApplyStyle(TopLeftIndentCell);

				PrevResourceButton.Command = "PrevResource";
				PrevResourceButton.WControl = this;
				navigatorCell.Controls.Add(this.PrevResourceButton);
				NextResourceButton.Command = "NextResource";
				NextResourceButton.WControl = this;
				navigatorCell.Controls.Add(this.NextResourceButton);

			}
			else
			{
				TableCell cell=new TableCell();
				row.Cells.Add(cell);
				cell.ApplyStyle(TopLeftIndentCell);
			}
			
			bool first=false;
			for (int day = 0; day <= lastRow; day++)
			{
				int visibleCount=0;
				// Each day walks again from ResourceIndex and takes visible resources until the
				// visible count is reached. With 5 resources, index 1, 2 to show and resource 2
				// hidden, each day shows resources 1 and 3.
				ResIndex = this.ResourceIndex;
				resCount = Resources.Count;
				int visRes = GetVisibleResourceCount();
				for(int resource = ResIndex; resource < resCount; resource++)
				{
					bool valid = CheckValidResource(resource);
					if (visibleCount < visRes)
					{    

						if(valid)
						{
							string resName = Resources[resource].Name;
							// Only the first day adds to sVisibleResourceCollection, so it holds
							// one day's columns and every day repeats them.
							if (!first)
							{
								sVisibleResourceCollection.Add(Resources[resource]);
							}
							// Counts cells over all days, so on a new control 3 days of 2 columns
							// bring it to 6.
							ColumnsCount += 1;
							TableCell resCell = new TableCell();
							row.Cells.Add(resCell);
							resCell.HorizontalAlign = this.HorizontalAlign;
							resCell.Attributes.Add("overflow", "hidden");
							resCell.ApplyStyle(ResourceRowStyle); 
							// A resource without its own width takes DefaultResourceWidth.
							Unit resWidth = Resources[resource].Width;
							if(resWidth == Unit.Empty)
							{
								resCell.Width = this.DefaultResourceWidth;
							}
							else
							{
								resCell.Width = resWidth;
							}
							resCell.Text = resName;
							visibleCount++;
						}
					}
				}
				first = true;
				ResIndex = 0;
			}
		}

		// Counts the visible resources shown for a single day
		private void ColumnSpanCount()
		{
			int resCount = Resources.Count;
			int visRes = GetVisibleResourceCount();
			int visibleCount = 0;
			// The same walk as the resource header, so ColSpan equals the number of columns each
			// day shows, 2 in the case above; RenderScheduleColumns relies on this when it indexes
			// sVisibleResourceCollection.
			for(int resource = ResourceIndex; resource < resCount; resource++)
			{
				bool valid = CheckValidResource(resource);
				if (visibleCount < visRes)
				{
					if(valid)
						visibleCount++;
				}
			}
			ColSpan = visibleCount;
		}

		private void RenderAppointmentRows()
		{
			
            int val1 = VisibleDays;
            int cntRes = sVisibleResourceCollection.Count;
			int resLoop = 0, resCtr = 0;
			
			// Get the number of resources that will be displayed
			if (DesignTime)
			{
				resLoop = 0;
				GetVisibleResourceCount();
			}

			// Collects each appointment whose resource is a shown column and whose date range
			// covers a shown date: timed ones into sVisibleEventsCollection and all-day ones into
			// sVisibleAllDayEventsCollection. Repeated passes add an id only once.
			for(int vRes = GetVisibleResourceCount(); resLoop < vRes; resLoop++)
			{
				bool valid = this.CheckValidResource(resLoop);
				if (resCtr < vRes)
				{
					if(valid)
					{	// Render Appointments 
						for(int app = 0; app < Appointments.Count; app++)
						{
							Appointment appt = Appointments[app];
							string apptresId = appt.ResourceID;
							for(int count = 0;count < this.sVisibleResourceCollection.Count;count++)
							{
								Resource resource1 = (Resource)sVisibleResourceCollection [count];
								if (apptresId == resource1.ID)
								{
									if(!appt.AllDay)
									{
										int cntDates = dtDateCollection.Length;
										for(int day = 0; day < cntDates; day++ )
										{
											DateTime currDate = dtDateCollection[day].Date;
											// Compares dates only, so an appointment from 14:00 on
											// one day to 10:00 two days later is listed when any
											// of those three days is shown.
											if(currDate <= appt.EndDate.Date)
											{
												if(currDate >= appt.StartDate.Date)
												{
													RenderEvent(appt, currDate);
												}
											}
										}
									}
									else if(appt.AllDay)
									{
										//Render AllDayAppointments
										int cntDates = dtDateCollection.Length;
										for(int day = 0; day < cntDates; day++ )
										{
											DateTime currDate = dtDateCollection[day].Date;
											if(currDate <= appt.EndDate.Date)
											{
												if(currDate >= appt.StartDate.Date)
												{
													RenderAllDayEvent(appt, currDate);
												}
											}
										}
									}
								}
							}
						}
						resCtr++;
					}  // Render Appointments
				}  // If Resource is Valid
			}// For Each Resource in Pop.
			
		}

		private void RenderTimeHeader()
		{
			bool twelveHours = true; 
			switch(this.TimeMode)
			{
				case TimeMode.AmPm : twelveHours = true ; break;
				case TimeMode.Hours24: twelveHours = false; break;

			}

			// Whole rows: a start of 0:00 and an end of 23:59:59 give 23.99 hours, rounded to 24.
			double timeHoffset = DayStartHour.TotalHours;
			//Time Intervals row
			int timeInterval = Convert.ToInt32(this.TimeInterval);
			double timeSpan = DayEndHour.TotalHours - timeHoffset;
			int totalRows = Convert.ToInt32(System.Math.Round(timeSpan));
			TimeSpan startHour = DayStartHour;
			
			// The all-day row has an empty header cell and cells marked by TimeSpan.MaxValue and
			// row -1, which RenderScheduleColumns turns into the "alldayEvent" time.
			if( this.AllDayAppointmentVisible )
			{
				TableRow timerRow = new TableRow();
				this.outerTable.Rows.Add( timerRow );
				timerRow.ID = this.ClientID  + "~AllDayAppointmentHeaderRow";
				
				timerRow.ControlStyle.CopyFrom( this.AllDayAppointmentRowStyle );
				// Time Row Header Cell or Hours cell 
				TableCell timeCell = new TableCell();
				timeCell.ID = this.ClientID  + "~AllDayAppHeaderCell~" ;
				timerRow.Cells.Add( timeCell );
				InternalCellColor = this.AllDayCellColor;
				RenderScheduleColumns(TimeSpan.MaxValue, timerRow, -1); //MaxValue and -1 mark the all day row
			}
			// Rows per hour times hours, so an interval value of 30 gives 2 × 24 = 48 rows.
			for(int row = 0; row < (60/timeInterval)*totalRows; row++)
			{

				// A row starting after DayEndHour is skipped, and since startHour advances only
				// inside this block, every later iteration is skipped as well.
				if ((startHour >= DayStartHour) && (startHour <= DayEndHour))
				{
					TableRow timerRow = new TableRow();
					this.outerTable.Rows.Add( timerRow );
					// The row id carries the row number and the slot's start time.
					timerRow.ID = this.ClientID  + "~EventRows~" + row.ToString() + "HR~" + startHour + "~ROW";
					// The system Control colour is written once into AppointmentRowStyle when it
					// has neither a colour nor a class.
					if(AppointmentRowStyle.BackColor == Color.Empty && AppointmentRowStyle.CssClass == string.Empty)
						AppointmentRowStyle.BackColor = Color.FromName("Control");
					// Time Row Header Cell or Hours cell 
					TableCell timerRowCell = new TableCell();
					timerRowCell.ApplyStyle(AppointmentRowStyle);
					timerRowCell.Wrap = true;
					timerRow.Cells.Add(timerRowCell);

					// Both ends count as work hours, so with the defaults the 07:00 and 20:00 rows
					// use the work colours.
					if ((startHour >= StartWorkHour) && (startHour <= EndWorkHour))
					{
						InternalCellColor = WorkCellColor;
						InternalHoverColor = WorkCellHoverColor;
					}
					else
					{
						InternalCellColor = ScheduleCellColor;
						InternalHoverColor = ScheduleHoverColor;
					}


					// 12-hour labels: 13:30 becomes 01:30 PM, 12:00 becomes 12:00 PM and 00:00
					// becomes 12:00 AM; the fixed date only carries the time into the format.
					if (twelveHours && startHour.Hours >= 12)
					{
						TimeSpan startHr = new TimeSpan(12,0,0);
						TimeSpan newTime = startHour - startHr;
						DateTime stime = new DateTime(1999, 1, 1, newTime.Hours, newTime.Minutes, newTime.Seconds);
						timerRowCell.Text = String.Format("{0:hh:mm}",stime) + " PM";
					}
					else
					{
						DateTime stime = new DateTime(1999,1,1,startHour.Hours,startHour.Minutes,startHour.Seconds);
						if (twelveHours)
							timerRowCell.Text = String.Format("{0:hh:mm}",stime) + " AM";
						else
							timerRowCell.Text = String.Format("{0:HH:mm}",stime);
					}
					// Keeps the row's text from being selected, through onselectstart and the
					// vendor-prefixed user-select style.
					timerRow.Attributes.Add("onselectstart", "return false;");
					timerRow.Style.Add("-moz-user-select", "none");


					//  This function will complete the m X n matrix with valid cells
					this.RenderScheduleColumns(startHour, timerRow, row);
					startHour = startHour.Add(new TimeSpan(0, timeInterval, 0));
				}
			}
		}

		private void RenderScheduleColumns(TimeSpan starthr, TableRow timerRow, int rowNo)
		{
			int cntDates = this.VisibleDays;
			TimeSpan startHour = starthr;
			// Time part of the cell ids and arguments: the slot's TimeSpan text, or "alldayEvent"
			// for the all-day row.
			string crntTime = "";
			if (startHour == TimeSpan.MaxValue)
			{
				crntTime = "alldayEvent";
			}
			else
			{
				crntTime = startHour.ToString();
			}
            // One cell per shown date and resource column. ctrVisRes indexes
            // sVisibleResourceCollection, so ColSpan must not exceed its count.
            for(int day = 0; day < cntDates; day++) 
			{
				for(int ctrVisRes = 0; ctrVisRes < this.ColSpan; ctrVisRes++)
				{	
					TableCell dayCell = new TableCell();
					Resource res = (Resource)this.sVisibleResourceCollection[ctrVisRes];	
					timerRow.Cells.Add( dayCell );
					// Argument {1} of OnClientScheduleClick, such as "R1|09:00:00|" followed by
					// the date's default string.
					string appUrl = res.ID + "|" + crntTime + "|" + dtDateCollection[day];
                    // Cell id ClientID~Schedule~resource~short date~time, with the short date in
                    // the current culture.
                    dayCell.ID = this.ClientID + "~Schedule~" + res.ID + "~" + dtDateCollection[day].Date.ToShortDateString() + "~" + crntTime;
					dayCell.Attributes.Add("onclick", string.Format(OnClientScheduleClick, this.ClientID, appUrl));

					if (this.ShowScheduleCellTooltip)
						dayCell.Attributes.Add("onmouseover", "this.style.backgroundColor='" + InternalHoverColor + "';this.title='"+crntTime+"';");
					else
						dayCell.Attributes.Add("onmouseover", "this.style.backgroundColor='" + InternalHoverColor + "';");
					// Mouse-out restores the row's cell colour, so both colours are fixed into the
					// markup when the cell is built.
					dayCell.Attributes.Add("onmouseout", "this.style.backgroundColor='" + InternalCellColor + "';");
					//css
					dayCell.Style.Add("background-color", InternalCellColor);
					dayCell.Style.Add("cursor","pointer");
					dayCell.Style.Add("vertical-align","top");

					// The all-day row draws its panels here first; InitializeEvents still runs for
					// it afterwards.
					if(crntTime == "alldayEvent")
						InitializeAllDayEvents(dtDateCollection[day],dayCell,ctrVisRes);
					this.InitializeEvents(startHour,dtDateCollection[day],dayCell,ctrVisRes);
				}
			}
		}

		private void CreateAllDayAppointmentPanel(Appointment apptmt, Resource res, TableCell scheduleCell)
		{
			// These panels are 8 px narrower than the default column width, whatever the
			// resource's own width.
			int width = (int)this.DefaultResourceWidth.Value - 8;
			Table eventTable = new Table();
			Panel divElement = new Panel();
			Panel divMiddle = new Panel();
			eventTable.Style.Add("table-layout", "fixed");
			#region AppDrag
			// A 5 px strip above the text is the drag handle; when both the appointment and the
			// control allow dragging, hovering it records the panel id in SCHE_DragID.
			TableRow dragRow = new TableRow();
			TableCell dragCell = new TableCell();
			dragRow.Cells.Add(dragCell);
			dragRow.BackColor = apptmt.DragCellColor;
			dragRow.Height = 5;
			eventTable.Rows.Add(dragRow);
			#endregion AppDrag
			//Add the appointment's text
			TableRow eventRow = new TableRow();
			eventTable.Rows.Add(eventRow);
			TableCell eventCell = new TableCell();
			eventCell.Text = apptmt.Text;
			eventTable.Width = width;
			eventCell.ApplyStyle(this.EventHeaderStyle);

			// Timed appointments drawn in the all-day row get the "~AE" suffix; all-day ones keep
			// the bare id.
			if (!apptmt.AllDay)
			{
				divElement.ID = this.UniqueID + "~shedule~Div~"+apptmt.AppointmentId.ToString() +"~AE";
			}
			else
			{
				divElement.ID = this.UniqueID + "~shedule~Div~"+apptmt.AppointmentId.ToString();
			}
			if (apptmt.AllowDrag && AllowAppointmentDrag)
			{
				dragRow.Style.Add("cursor","move");
				dragRow.Attributes.Add("onmouseover", "SCHE_AppOVER=true;SCHE_DragID='" + divElement.ID + "';");
				dragRow.Attributes.Add("onmouseout", "SCHE_AppOVER=false;");
			}
			eventRow.Cells.Add(eventCell);
			divElement.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
			//Eventchild's clicked event.
			if (PostBackOnAppointmentClick && apptmt.AllowEdit)
			{
				// With postback on and the appointment editable, a click sends "AppClick|id", the
				// argument that AppointmentClickedCommand handles.
				eventTable.Attributes.Add("onclick" ,"OnAppointmentClick(event,\"" + this.ClientID + "\",\"AppClick|" + apptmt.AppointmentId + "\" );");
				divElement.Attributes.Add("onclick" ,"OnAppointmentClick(event,\"" + this.ClientID + "\",\"AppClick|" + apptmt.AppointmentId + "\" );");
				eventCell.Attributes.Add("onclick" ,"OnAppointmentClick(event,\"" + this.ClientID + "\",\"AppClick|" + apptmt.AppointmentId + "\" );");
			}
			else
			{
				// Otherwise OnClientAllDayAppointmentClick is formatted with the ClientID and the
				// appointment id.
				eventTable.Attributes.Add("onclick", string.Format(OnClientAllDayAppointmentClick, this.ClientID, apptmt.AppointmentId));
				eventCell.Attributes.Add("onclick", string.Format(OnClientAllDayAppointmentClick, this.ClientID, apptmt.AppointmentId));
				divElement.Attributes.Add("onclick", string.Format(OnClientAllDayAppointmentClick, this.ClientID, apptmt.AppointmentId));
			}
			// The panel takes the all-day row height, fixed position with auto overflow, and the
			// column width minus 8 px.
			divElement.Height = AllDayAppointmentRowStyle.Height;
			divElement.Style.Add("position","fixed");
            divElement.Style.Add("overflow","auto");
			divElement.Style.Add("Width",width + "px");
			divElement.Wrap = true;
			#region MissingProperties

			divElement.BorderStyle = apptmt.BorderStyle;
			divElement.BorderWidth = apptmt.BorderWidth;
			divElement.BorderColor = apptmt.BorderColor;
			divElement.BackColor = apptmt.BackColor;
			#endregion MissingProperties
			#region ToolTip

			// Custom and All are built here; every other tooltip mode comes from
			// GetAppointmentToolTip.
			if (apptmt.ToolTip == AppointmentToolTip.Custom)
				divElement.ToolTip = apptmt.CustomToolTip;
			else if (apptmt.ToolTip == AppointmentToolTip.All)
				divElement.ToolTip = "Start at" + apptmt.StartDate.TimeOfDay + "Event:" + apptmt.Text + ":" + res.Name + "Ends at" + apptmt.EndDate;
			else
				divElement.ToolTip = GetAppointmentToolTip(apptmt);

			#endregion ToolTip

			// adding the eventtable to the div.
			divElement.Controls.Add(eventTable);
			scheduleCell.Controls.Add(divElement);
		}

		private void InitializeAllDayEvents(DateTime date, TableCell scheduleCell, int resIndex)
		{

			// Timed appointments that start before this date and end after it have no row of their
			// own that day, so they are drawn in its all-day cell; one from 10:00 on day 1 to
			// 09:00 on day 3 shows on day 2.
			int cnt1 = sVisibleEventsCollection.Count;
			for(int day = 0 ; day < cnt1; day++)
			{
				Appointment appt = (Appointment) this.sVisibleEventsCollection[day];
				String appId = appt.AppointmentId;
				String apptresId = appt.ResourceID;
				Resource res = (Resource) this.sVisibleResourceCollection[resIndex];
				if (appt.ResourceID == res.ID)
				{
					if (date.Date > appt.StartDate.Date)
					{
						if (date.Date < appt.EndDate.Date)
						{
							this.CreateAllDayAppointmentPanel(appt, res, scheduleCell);
							continue;
						}
					}
				}
			}			
			// All-day appointments are drawn on every date from their start to their end, both
			// included.
			int cnt2 = this.sVisibleAllDayEventsCollection.Count;

			for(int day = 0 ; day < cnt2; day++)
			{
				Appointment appt = (Appointment) this.sVisibleAllDayEventsCollection[day];
				String appId = appt.AppointmentId;
				String apptresId = appt.ResourceID;
				Resource res = (Resource) this.sVisibleResourceCollection[resIndex];
				if (appt.ResourceID == res.ID)
				{
					if (date.Date >= appt.StartDate.Date)
					{
						if (date.Date <= appt.EndDate.Date)
						{
							this.CreateAllDayAppointmentPanel(appt, res, scheduleCell);
							continue;
						}
					}
				}
			}			
		}

		private void CreateAppointmentPanel(Appointment appt, Resource res, DateTime date, TimeSpan startHr, TableCell scheduleCell)
		{
			int height = 10;
			int timeOffset = (int)this.TimeInterval;
			// Rows per hour, taken from the interval's integer value.
			int eventHeight = 60 / timeOffset;

			
			// A resource's own width replaces the default width minus 5.
			int width = (int)this.DefaultResourceWidth.Value - 5;
			if(res.Width != System.Web.UI.WebControls.Unit.Empty)
				width = (int)res.Width.Value;
			#region setEndHeight
			// On the end date the height covers the hours from this row to the end time: 2 rows
			// per hour, a row height of 20 and 09:00 to 10:30 give 2 × 1.5 × 20 + 2 × 1.5 = 63 px.
			if(date.Date == appt.EndDate.Date)
			{
				DateTime endTime = appt.EndDate;
				TimeSpan tsDiv = endTime.TimeOfDay.Subtract(startHr);
				int remainder = (60 - tsDiv.Minutes);
				// AppointmentRowStyle.Height is 20 unless set, since CreateDefaultStyle fills it
				// first.
				int apHeight = (int)AppointmentRowStyle.Height.Value;
				int dividerEvent = 0;
				if(remainder != 0)
				dividerEvent = 60/remainder;
				DateTime et1 = appt.EndDate;
				TimeSpan t1 = et1.TimeOfDay - startHr;
				double t3 = t1.TotalHours;
				height = (int)(eventHeight * t3 * apHeight) + (int)(eventHeight * t3);
			}
			#endregion setEndHeight 
			else
			{
				int apHeight = (int)AppointmentRowStyle.Height.Value;

				// Otherwise the panel reaches down to DayEndHour, less 3 px: from 22:00 to
				// 23:59:59 with the numbers above, 79 + 3 - 3 = 79 px.
				TimeSpan t1 = DayEndHour - startHr;
				double t2 = t1.TotalHours;
				height = (int) (eventHeight * t2 * apHeight) + (int)(eventHeight * t2) -3;
			}
			Table eventTable = new Table();
			Panel divElement = new Panel();
			Panel divMiddle = new Panel();
			eventTable.Style.Add("table-layout", "fixed");
			eventTable.Width = width;
			// Stops clicks on the panel table from reaching the schedule cell's own click handler.
			eventTable.Attributes.Add("onClick", "event.cancelBubble=true;return false;");
			#region AppDrag
			TableRow dragRow = new TableRow();
			TableCell dragCell = new TableCell();
			dragRow.Cells.Add(dragCell);
			dragRow.BackColor = appt.DragCellColor;
			dragRow.Height = 5;
			eventTable.Rows.Add(dragRow);
			#endregion AppDrag
			//Add the appointment's text
			TableRow eventRow = new TableRow();
			eventTable.Rows.Add(eventRow);
			TableCell eventCell = new TableCell();
			eventCell.Text = appt.Text;
			eventCell.ApplyStyle(this.EventHeaderStyle);

			// The panel drawn at its start slot on its start date gets the "~EExt" suffix; the one
			// continuing on the end date gets the bare id.
			if (appt.StartDate.TimeOfDay == startHr && date.Date == appt.StartDate.Date)
			{
				divElement.ID = this.UniqueID + "~shedule~Div~"+appt.AppointmentId.ToString() + "~EExt";
			}
			else 
			{
				divElement.ID = this.UniqueID + "~shedule~Div~"+appt.AppointmentId.ToString();
			}
			if (appt.AllowDrag && AllowAppointmentDrag)
			{
				dragRow.Style.Add("cursor","move");
				dragRow.Attributes.Add("onmouseover", "SCHE_AppOVER=true;SCHE_DragID='" + divElement.ID + "';");
				dragRow.Attributes.Add("onmouseout", "SCHE_AppOVER=false;");
			}
			eventRow.Cells.Add(eventCell);
			divElement.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
			//Eventchild's clicked event.
			if (PostBackOnAppointmentClick && appt.AllowEdit)
			{
				divElement.Attributes.Add("onclick" ,"OnAppointmentClick(event,\"" + this.ClientID + "\",\"AppClick|" + appt.AppointmentId + "\" );");
				eventCell.Attributes.Add("onclick" ,"OnAppointmentClick(event,\"" + this.ClientID + "\",\"AppClick|" + appt.AppointmentId + "\" );");
			}
			else
			{

				eventCell.Attributes.Add("onclick", string.Format(OnClientAppointmentClick, this.ClientID, appt.AppointmentId));
				divElement.Attributes.Add("onclick", string.Format(OnClientAppointmentClick, this.ClientID, appt.AppointmentId));
			}
			// Absolute position lets the panel stretch over the rows below its cell.
			divElement.Style.Add("position","absolute");
			// Clipped hides overflowing text; every other value scrolls it.
			if (this.EventOverflow == ContentOverflow.Clipped)
				divElement.Style.Add("overflow","hidden");
            else
                divElement.Style.Add("overflow","auto");
			divElement.Wrap = true;
			divElement.Style.Add("Height",height + "px");
			divElement.Style.Add("Width",width + "px");
			divElement.BorderStyle = appt.BorderStyle;
			divElement.BorderWidth = appt.BorderWidth;
			divElement.BorderColor = appt.BorderColor;
			divElement.BackColor = appt.BackColor;
			if (appt.ToolTip == AppointmentToolTip.Custom)
				divElement.ToolTip = appt.CustomToolTip;
			else if (appt.ToolTip == AppointmentToolTip.All)
                divElement.ToolTip = appt.StartDate.TimeOfDay + "|" + appt.Text + "|" + res.Name + "|" + appt.EndDate;
			else
				divElement.ToolTip = GetAppointmentToolTip(appt);

			// adding the eventtable to the div.
			divElement.Controls.Add(eventTable);
			scheduleCell.Controls.Add(divElement);
		}

		
		private void InitializeEvents(TimeSpan startHr, DateTime date, TableCell scheduleCell, int resIndex)
		{
			
			// For each listed timed appointment of this cell's resource: on its start date it is
			// drawn only in the row whose start equals its start time, and on a later end date in
			// the DayStartHour row. The days in between are drawn in the all-day row.
			int cnt = this.sVisibleEventsCollection.Count;
			for(int day = 0 ; day < cnt; day++)
			{
				Appointment appt = (Appointment) this.sVisibleEventsCollection[day];
				String appId = appt.AppointmentId;
				String apptresId = appt.ResourceID;
				Resource res = (Resource) this.sVisibleResourceCollection[resIndex];
				if (appt.ResourceID == res.ID)
				{
					if (appt.StartDate.Date == date.Date)
					{
					
						// On its own day an appointment is skipped at its end row, so a
						// zero-length one is skipped entirely.
						if (appt.EndDate.TimeOfDay == startHr)
							if(appt.StartDate.Date == appt.EndDate.Date)
								continue;

						// The start time must equal a row start exactly: with 30-minute rows, one
						// starting at 09:15 matches no row.
						if (appt.StartDate.TimeOfDay == startHr)
						{

							if ((date.Date == appt.StartDate.Date))
							{
								this.CreateAppointmentPanel(appt, res, date,  startHr, scheduleCell);
								continue;
							}
						}
						// Any other row of the start date draws nothing and skips the end-date
						// check.
						continue;
					}
				}
				// Initialize End Of Event
				if (appt.ResourceID == res.ID)
				{
					// The continuation on the end date starts in the first row of the day.
					if ((date.Date == appt.EndDate.Date) && startHr == DayStartHour)
					{
						this.CreateAppointmentPanel(appt, res, date, startHr, scheduleCell);
						continue;
					}
				}
			}
			
		}

		private void AddEventEndsImage(TableCell scheduleCell, Appointment appt)
		{
			System.Web.UI.WebControls.Image eventRight = new System.Web.UI.WebControls.Image();
			eventRight.ToolTip = appt.Text;
			scheduleCell.Controls.Add(eventRight);
		}

		private void RenderAllDayEvent(Appointment appointment, DateTime validDate)
		{
			int count;
			bool present=false;
			Appointment app=appointment;
			// Adds the appointment unless one with the same id is already listed.
			count=sVisibleAllDayEventsCollection.Count;
			if(count>0)
			{
				for(int apts=0;apts<count;apts++)
				{
					Appointment apt = (Appointment) this.sVisibleAllDayEventsCollection[apts];
					if(apt.AppointmentId==app.AppointmentId)
					{
						present=true;
					}
				}

				if (present==false)
				{
					sVisibleAllDayEventsCollection.Add(app);
				}
			}
			else if (count==0)
			{
				sVisibleAllDayEventsCollection.Add(app);
			}
		}
		private void RenderEvent(Appointment appointment, DateTime validDate)
		{
			int count;
			bool present=false;
			Appointment app=appointment;
			// Same rule for timed appointments.
			count=sVisibleEventsCollection.Count;
			if(count>0)
			{
				for(int apts=0;apts<count;apts++)
				{
					Appointment apt = (Appointment) this.sVisibleEventsCollection[apts];
					if(apt.AppointmentId==app.AppointmentId)
					{
						present=true;
					}
				}

				if (present==false)
				{
					sVisibleEventsCollection.Add(app);
				}
			}
			else if (count==0)
			{
				sVisibleEventsCollection.Add(app);
			}
		}

		private void ResolveResourceFiles()
		{

		}
		
		private string GetResolvedScriptFilesPath()
		{
			if (!DesignTime)
			{
				if (ScriptFilesPath != string.Empty)
				{
					string fullPath = this.Page.MapPath(ScriptFilesPath);
					if (System.IO.Directory.Exists( fullPath ))
					{
						return ScriptFilesPath;
					}
				}
				return Utilities.GetVirtualResourceWriteOutPath(typeof(SchedulerControl).Assembly) + ScriptsDir;
			}
			return Utilities.GetPhysicalResourceWriteOutPath(typeof(SchedulerControl).Assembly)+ScriptsDir;
		}

		/// <summary>
		/// Method to Get Resolved Images path at runtime
		/// </summary>
		protected string GetResolvedImageFilesPath(string filename)
		{
			// Turns a file name, spaces trimmed, into an embedded image resource URL of this
			// assembly under the Scheduler images namespace.
			return this.Page.ClientScript.GetWebResourceUrl(typeof(SchedulerControl),"Syncfusion.Web.UI.WebControls.Tools.Scheduler.Resources.Images."+filename.Trim());
		}

		private string CreateStartupScript()
		{
			StringBuilder stb = new StringBuilder();
			// Wraps the script in its own script tag and an HTML comment.
			stb.Append("\n<script language=\"javascript\">\n<!--\n");
			CreatePropertyInitingStartupScript(stb, "__essentialScheduler");
			stb.Append( "\n// -->\n</script>\n" );

			return stb.ToString();
		}

		private void CreatePropertyInitingStartupScript( StringBuilder  stb , string clientObjectId)
		{
			// Sets the global __EssentialSchedulerCollection to the callback enabler's collection
			// object id.
			stb.Append("__EssentialSchedulerCollection = " + CallbackControlEnabler.ControlCollectionObjectId + ";");
        }
		#endregion //Private Methods	
		
		#region Private Variables
		private readonly string InitializeEssentialSchedulerObjectScriptKey = "InitializeEssentialSchedulerObject";
		#endregion

		#region Render Helper Methods

	

		internal protected static bool IsHoliday(DateTime date, Holidays holidays) 
		{
			// Only Sunday and Weekend hide days here; other values hide none unless a
			// CheckVisibleDay handler does.
			switch (holidays) {
				case Holidays.Sunday:        return (date.DayOfWeek == DayOfWeek.Sunday);
				case Holidays.Weekend:        
					DayOfWeek dow = date.DayOfWeek;
					return (dow == DayOfWeek.Saturday || dow == DayOfWeek.Sunday);
				default:        
					return false;
			}
		}
		

		/// <summary>
		/// Copies every key of the table as a CSS property; each value must be a string.
		/// </summary>
		internal void AddStyleAttributes(System.Web.UI.CssStyleCollection collection, Hashtable attributes)
		{
			foreach (string key in attributes.Keys)
			{
				collection.Add(key, (string)attributes[key]);
			}
		}

		internal void AddStyleAttributes(System.Web.UI.CssStyleCollection dest, System.Web.UI.CssStyleCollection source)
		{
			foreach (string key in source.Keys )
			{
				dest.Add(key, source[key]);
			}
		}
		
		internal string GetAppointmentToolTip(Appointment appt)
		{
			// ResourceName looks the resource up by the appointment's ResourceID; any mode not
			// listed returns the text "Custom".
			switch(appt.ToolTip)
			{
				case AppointmentToolTip.Text:
					return appt.Text;
				case AppointmentToolTip.StartDate:
					return appt.StartDate.ToString();
				case AppointmentToolTip.EndDate:
					return appt.EndDate.ToString();
				case AppointmentToolTip.ResourceName:
					Resource res = this.GetResourceByID( appt.ResourceID );
					return res.Name;
				case AppointmentToolTip.StartandEndDate:
					return appt.StartDate.ToString() + "|" + appt.EndDate.ToString();
				default:
					return "Custom";
			}
		}

		protected void CreateDefaultStyle()
		{
			// Defaults are filled in only where a value is empty, and they are written into the
			// tracked styles, so they become part of the saved state.
			if(this.AppointmentRowStyle.Height == Unit.Empty)
				this.AppointmentRowStyle.Height = 20;
			if(this.TopLeftIndentCell.Width == Unit.Empty)
				this.TopLeftIndentCell.Width = 80;
			if(this.AllDayAppointmentRowStyle.Height == Unit.Empty)
				this.AllDayAppointmentRowStyle.Height = 20;
			if(this.ResourceRowStyle.Height == Unit.Empty)
				this.ResourceRowStyle.Height = 20;
			if(this.AllDayAppointmentRowStyle.BackColor == Color.Empty)
				this.AllDayAppointmentRowStyle.BackColor = Color.FromName("Control");
			if(this.TopLeftIndentCell.BackColor == Color.Empty)
				this.TopLeftIndentCell.BackColor = Color.FromName("Control");

			// Button images are set on every build from embedded resources, replacing any earlier
			// image.
			this.NextDayButton.ImgSrc = this.GetResolvedImageFilesPath(NEXTDAY);
			this.PrevDayButton.ImgSrc = this.GetResolvedImageFilesPath(PREVDAY);
			this.NextResourceButton.ImgSrc = this.GetResolvedImageFilesPath(NEXTRESOURCE);
			this.PrevResourceButton.ImgSrc = this.GetResolvedImageFilesPath(PREVRESOURCE);
		}

		#endregion	
		
		#region Process Remote Events
		private void ParseAppointmentEventArgument(string eventArgument, out string schDetails, out string appDetails)
		{
			char[] appSeparator = {'|'};
			// "command|details|id" gives the details in part 1 and the id in part 2.
			string[] processArg = eventArgument.Split(appSeparator);
			if(processArg.Length > 0)
			{
				schDetails = processArg[1];
				appDetails = processArg[2];
			}
			else
			{
				schDetails = null;
				appDetails = null;
			}
		}
		private void ParseSchedulerDetails(string schDetails, out string resID, out string date1, out string time1)
		{
			// "##" stands in for '|' inside the details, so "R1##M/D/Y##09_30_00" gives resource
			// R1, the date text and "09:30:00".
			schDetails = schDetails.Replace("##", "|");
			char[] schSeparator = {'|'};
			string[] processArg = schDetails.Split(schSeparator);
			if(processArg.Length > 0)
			{
				resID = processArg[0];
				date1 = processArg[1];
				time1 = processArg[2];
				time1 = time1.Replace("_", ":");
			}
			else
			{
				resID = null;
				date1 = null;
				time1 = null;
			}
		}
		private void ParseAppointmentDetails(string appDetails, out string AppID)
		{
			char[] appSeparator = {'|'};
			string[] processArg = appDetails.Split(appSeparator);
			if(processArg.Length > 0)
			{
				// The whole text is taken as the id.
				AppID = appDetails;
			}
			else
				AppID = null;

		}
		
		private void ProcessClientEvent(string eventArgument)
		{
			string Command = "";
			char[] arrayOfCommands = { '|' };
			// The command is the text before the first '|'; unknown commands do nothing.
			String[] ProcessArg = eventArgument.Split( arrayOfCommands );
			if(ProcessArg.Length > 0 )
			{
				Command = ProcessArg[0];
			}
			switch( Command ) 
			{

				case "NextSchedule":
					// Raises StartDateChanging and moves forward VisibleDays shown days: 3 days
					// from day 10 with none hidden gives day 13. When that passes MaxDate it steps
					// back VisibleDays from there, and StartDateChanged is raised either way.
					this.OnStartDateChanging(System.EventArgs.Empty);
					DateTime tempStartDate = IncrDate(this.StartDate, +VisibleDays);
					if(tempStartDate > MaxDate)
					{
						this.StartDate = IncrDate(tempStartDate, -VisibleDays);
					}
					else
					{
						this.StartDate = tempStartDate;
					}
					this.OnStartDateChanged(System.EventArgs.Empty);
					break;

				case "PrevSchedule":
					// Moves back VisibleDays shown days, stopping at MinDate.
					this.OnStartDateChanging(System.EventArgs.Empty);
					DateTime newDate = IncrDate(this.StartDate, -VisibleDays);
					if(newDate <  MinDate)
					{
						this.StartDate = MinDate;
					}
					else
					{
						this.StartDate = newDate;
					}
					this.OnStartDateChanged(System.EventArgs.Empty);
					break;

				case "NextResource":
					// ResourceIndexChanging is raised even if the command then moves nothing;
					// Changed comes only after a move.
					this.OnResourceIndexChanging(System.EventArgs.Empty);
					NextResourceCommand();
					break;

				case "PrevResource":
					this.OnResourceIndexChanging(System.EventArgs.Empty);
					PrevResourceCommand();
					break;

				case "Dragged" :
					AppointmentDraggedCommand(eventArgument);
					break;

				case "AppClick" :
					AppointmentClickedCommand(eventArgument);
					break;
			}
			return;
		}


	
		#endregion

		#region Create Control
		/// <summary>
		/// Method to create control hierarchy
		/// </summary>
		public void CreateControlHierarchy()
		{
			// Order matters: the dates come first. RenderRecordHeaderRows fills the shown
			// resources used by UpdateControlWidth, RenderAppointmentRows and the schedule cells,
			// and RenderAppointmentRows fills the appointment lists that RenderTimeHeader's cells
			// read.
			PopulateDateCollection();
			CreateControlOuterTable();
			CreateDefaultStyle();
			ResolveResourceFiles();
			//Render the Scheduler Headers...	
			RenderHeader();
			//Render the Record headers...
			RenderRecordHeaderRows();
			if (!DesignTime)
				this.UpdateControlWidth();
			//Render Appointments.
			RenderAppointmentRows();
			//Render the TimeIntervals...
			RenderTimeHeader();
		}

		private void CreateControlOuterTable()
		{
			// An existing table is kept; RecreateControlHierarchy clears it first so that a
			// rebuild starts empty.
			if (this.outerTable != null)
			{
				return;
			}

			this.outerTable = new System.Web.UI.WebControls.Table();
			this.outerTable.CellPadding = 0;
			this.outerTable.CellSpacing = 0;
			// The control's border and inline style are copied to the table.
			this.outerTable.BorderWidth = this.BorderWidth;
			this.outerTable.BorderStyle = this.BorderStyle;
			this.outerTable.BorderColor = this.BorderColor;
			this.outerTable.ID = this.ClientID+"~MainTable";
			this.outerTable.GridLines  = GridLines;
			// Fixed layout outside the designer makes the column widths from the header cells
			// hold.
			if (!DesignTime)
				this.outerTable.Style.Add("table-layout", "fixed");
			this.outerTable.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
			this.AddStyleAttributes(outerTable.Style, this.Style);
			
			
			this.Controls.Add(this.outerTable);
		}

		private double ConvertHoursToDouble(TimeSpan hoursMinutes)
		{
			return hoursMinutes.TotalHours + ((double)hoursMinutes.Minutes / 60);
		}

		private void UpdateControlWidth()
		{
			// The table width is the top-left cell width plus the number of days times the sum of
			// the column widths: 80 px, two default 150 px columns and 3 days give 80 + 3 × 300 =
			// 980.
			int totalScheduleCellWidth = 0;
			for(int i = 0; i < sVisibleResourceCollection.Count; i++)
			{
				Resource res = (Resource)sVisibleResourceCollection[i];
				if(res.Width == System.Web.UI.WebControls.Unit.Empty)
					totalScheduleCellWidth += Convert.ToInt32(this.DefaultResourceWidth.Value);
				else
					totalScheduleCellWidth += Convert.ToInt32(res.Width.Value);
			}
			int topCellWidth = Convert.ToInt32(this.TopLeftIndentCell.Width.Value);
			outerTable.Width = topCellWidth + (this.VisibleDays * totalScheduleCellWidth);
		}

		private void RecreateControlHierarchy()
		{
			// Clearing first makes CreateControlOuterTable build a new table.
			this.ClearControlHierarchy();
			this.CreateControlHierarchy();
		}

		#endregion

		#region CallBack Support

		/// <summary>
		///  Overidden. Gets the name of the client instance create by Javascript.
		/// </summary>
		protected override string GetClientInstanceTypeName()
		{
			return "EssentialSchedulerObject";
		}

		/// <summary>
		/// Overidden. Returns the client pre-rendering Script block of control which can be
		/// processed when callback happened before Attachment to the Page.
		/// </summary>
		protected override string GetClientObjectPropertySettingScript()
		{
			// No property script is sent to the client object.
			System.Text.StringBuilder stb = new System.Text.StringBuilder();
			return stb.ToString();
		}

		/// <summary>
		///  Overidden. Processes control functionality for the client certain commands.
		/// </summary>
		protected override void RaiseCallbackEvent(string eventArgument)
		{
			// The command runs before the base handling, so the state has already changed when the
			// base runs.
			this.ProcessClientEvent(eventArgument);
			base.RaiseCallbackEvent ( eventArgument );
		}

		///<summary>
		/// Method to get startup script after call back  
		///</summary>		
		protected override string GetCallbackResultScript()
		{
			return base.GetCallbackResultScript();
		}

		/// <summary>
		///  Overidden. Get the Script block which will process/run at any event
		/// occured in the control
		/// </summary>
		protected override string GetCallbackResult()
		{
			// The hierarchy is rebuilt with the new state before the base builds the result.
			RecreateControlHierarchy();
			return base.GetCallbackResult();
		}

		#endregion //CallBack Support


		#region Event Handler Registration
		/// <summary>
		/// Event is raised when a Appointment is dragged.
		/// </summary>
		[Description("Event is raised when a appointment is dragged"), Category("Appointments")]
		public  event AppointmentDraggedEventHandler AppointmentDragged
		{
			add{this.Events.AddHandler(EventAppointmentDragged,value);}
			remove{this.Events.RemoveHandler(EventAppointmentDragged,value);}
		}

		/// <summary>
		/// Event is raised when the CheckVisibleDay of Scheduler is called.
		/// </summary>
		[Description("Event is raised when for each days gets rendered in the scheduler."), Category("Scheduler")]
		public  event CheckVisibleDayEventHandler CheckVisibleDay
		{
			add{this.Events.AddHandler(EventCheckVisibleDay,value);}
			remove{this.Events.RemoveHandler(EventCheckVisibleDay,value);}
		}
		
		/// <summary>
		/// Event is raised when a Appointment is Clicked.
		/// </summary>
		[Description("Event is raised when the Appointment is clicked"),Category("Appointments")]
		public  event AppointmentClickedEventHandler AppointmentClicked
		{
			add{this.Events.AddHandler(EventAppointmentClicked,value);}
			remove{this.Events.RemoveHandler(EventAppointmentClicked,value);}
		}

		/// <summary>
		/// Event is raised when the StartDate of the Schedule changes.
		/// </summary>
		[Description("This event is raised right after the StartDate in the scheduler gets changed."),Category("Scheduler")]
		public  event StartDateChangedEventHandler StartDateChanged
		{
			add{this.Events.AddHandler(EventStartDateChanged,value);}
			remove{this.Events.RemoveHandler(EventStartDateChanged,value);}
		}

		/// <summary>
		/// Event is raised just before the start date of the Schedule changes.
		/// </summary>
		[Category("Scheduler"), Description("This event is raised before the StartDate gets changed.")]
		public  event StartDateChangedEventHandler StartDateChanging
		{
			// StartDateChanging uses the StartDateChangedEventHandler type under its own key.
			add{this.Events.AddHandler(EventStartDateChanging,value);}
			remove{this.Events.RemoveHandler(EventStartDateChanging,value);}
		}

		/// <summary>
		/// Event is raised when a ResourceIndex is changed.
		/// </summary>
		[Description("Event is raised when we change the ResourceIndex , by navigating through the navigation button."), Category("Scheduler")]
		public  event ResourceIndexChangedEventHandler ResourceIndexChanged
		{
			add{this.Events.AddHandler(EventResourceIndexChanged,value);}
			remove{this.Events.RemoveHandler(EventResourceIndexChanged,value);}
		}

		
		/// <summary>
		/// Event is raised just before the ResourceIndex is changed.
		/// </summary>
		public  event ResourceIndexChangingEventHandler ResourceIndexChanging
		{
			add{this.Events.AddHandler(EventResourceIndexChanging,value);}
			remove{this.Events.RemoveHandler(EventResourceIndexChanging,value);}
		}

	
		
		#endregion

		#region Trigger Events
		
		/// <summary>
		/// Raises the AppointmentClicked  event.
		/// </summary>
		/// <param name="e">The <see cref="AppointmentEventArgs"/> passed </param>
		protected internal virtual void OnAppointmentClicked(AppointmentEventArgs e)
		{
			// Handlers are looked up in Events by key; with none attached, nothing is raised.
			AppointmentClickedEventHandler appointmentClickedHandler=(AppointmentClickedEventHandler)Events[EventAppointmentClicked];
			if ( appointmentClickedHandler != null )
			{
				appointmentClickedHandler(this,e);		
			}
		}

		/// <summary>
		/// Raises the AppointmentDragged event
		/// </summary>
		/// <param name="e">The <see cref="AppointmentDraggedEventArgs"/> passed from the method OnAppointmentDragged in Scheduler</param>
		protected internal virtual void OnAppointmentDragged(AppointmentDraggedEventArgs e) 
		{
			AppointmentDraggedEventHandler eventHandler = (AppointmentDraggedEventHandler) Events[EventAppointmentDragged]; 
			if (eventHandler != null) 
				eventHandler(this, e);
		}

		/// <summary>
		///  Raises the CheckVisibleDay event.
		/// </summary>
		/// <param name="e">The <see cref="CheckVisibleDayEventArgs"/> passed</param>
		protected internal virtual void OnCheckVisibleDay(CheckVisibleDayEventArgs e)
		{
			 // Raised for every day that IsHiddenDay tests, so a handler runs many times per build
			 // and per navigation, and it can set Hidden.
			 CheckVisibleDayEventHandler eventHandler =  (CheckVisibleDayEventHandler) Events[EventCheckVisibleDay]; 
			if (eventHandler != null) 
				eventHandler(this, e);
		}
		
		/// <summary>
		/// Raises the StartDateChanged event
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> passed from the method OnStartDateChanged in Scheduler</param>
		protected virtual void OnStartDateChanged( System.EventArgs e)
		{
			StartDateChangedEventHandler eventHandler = (StartDateChangedEventHandler)Events[EventStartDateChanged];
			if (eventHandler != null) 
				eventHandler(this, e);
		}

		/// <summary>
		///  Raises the StartDateChanging event.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> passed</param>
		protected virtual void OnStartDateChanging( System.EventArgs e)
		{
			StartDateChangedEventHandler eventHandler =   (StartDateChangedEventHandler) Events[EventStartDateChanging];
			if (eventHandler != null) 
				eventHandler(this, e);
		}

		/// <summary>
		///  Raises the ResourceIndexChanged event.
		/// </summary>
		/// <param name="e">The <see cref="System.EventArgs"/> passed</param>
		protected virtual void OnResourceIndexChanged(System.EventArgs e)
		{
			ResourceIndexChangedEventHandler eventHandler =   (ResourceIndexChangedEventHandler) Events[EventResourceIndexChanged];
			if (eventHandler != null) 
				eventHandler(this, e);
		}

		/// <summary>
		///  Raises the ResourceIndexChanging event.
		/// <param name="e">The <see cref="System.EventArgs"/> passed</param>
		/// </summary>
		protected virtual void OnResourceIndexChanging( System.EventArgs e)
		{
			ResourceIndexChangingEventHandler eventHandler =   (ResourceIndexChangingEventHandler) Events[EventResourceIndexChanging];
			if (eventHandler != null) 
				eventHandler(this, e);
		}

		#endregion

	}
}
