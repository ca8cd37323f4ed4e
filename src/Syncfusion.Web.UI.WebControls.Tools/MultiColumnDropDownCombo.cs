using System;
using System.Drawing.Design;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.HTML;
using static Syncfusion.Web.UI.CSSManager;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Represents the MultiColumnDropDownCombo Server Control.
	/// </summary>
	[ToolboxData("<{0}:MultiColumnDropDownCombo runat=server Width=\"150px\"></{0}:MultiColumnDropDownCombo>"),
	 Designer(typeof(MultiColumnDropDownComboControl.MultiColumnDropDownComboGridDesigner)),
	 ParseChildren(true),
	 ToolboxBitmap(typeof(MultiColumnDropDownCombo), "ToolboxIcons.MultiColumnDropDownCombo.bmp")]
	public class MultiColumnDropDownCombo : Syncfusion.Web.UI.WebControls.Tools.GenericDropDown
	{

		#region Constents
		private const String	c_sEventHandlerDefault_OnMouseDown		= ".OnMouseDown(this, event)";
		private const String	c_sEventHandlerDefault_OnMouseUp		= ".OnMouseUp(this, event)";
		private const String	c_sEventHandlerDefault_OnClick			= ".OnClick(this, event)";
		private const String	c_sEventHandlerDefault_OnDblClick		= ".OnDblClick(this, event)";
		private const String	c_sEventHandlerDefault_OnMouseOver		= ".OnMouseOver(this, event)";
		private const String	c_sEventHandlerDefault_OnMouseOut		= ".OnMouseOut(this, event)";
		private const String	c_sEventHandlerDefault_OnChange			= ".OnChange(this, event)";

		private const String	c_sClientCEVAttribute_OnItemChanged					= "OnItemChanged";
		private const String	c_sClientDataAttribute_GridItemClientIndex			= "ClientIndex";
		private const String	c_sClientDataAttribute_GridItemClientText			= "ClientText";
		private const String	c_sClientDataAttribute_IsGridItem					= "IsGridItem";
		private const String	c_sClientDataAttribute_AutoPostBackOnItemChanged	= "PostBackOnItemChanged";

		/// <summary>
		/// These prefixes are joined with the style suffixes to name the data attributes the client
		/// reads for row hover and selection colours.
		/// </summary>
		private const String	c_sAttributePrefixHover		= "Hover";
		private const String	c_sAttributePrefixSelected	= "Sel";

		/// <summary>
		/// Max equals the number of suffixes and is not used as an index.
		/// </summary>
		private enum eStyleList:int { BackColor		= 0,
									  BorderColor	= 1, 
									  BorderStyle	= 2,
									  BorderWidth	= 3,
									  ForeColor		= 4,
									  Height		= 5,
									  Width			= 6,
									  Max			= 7, }
		
		#endregion

		#region Delegates

		/// <summary>
		/// Represents the method that handles the SelectedIndexChanged event.
		/// </summary>
		public delegate void MultiColumnItemSelectedEventHandler(object sender, MultiColumnDropDownComboEventArgs e);

		#endregion

		#region Member variables

		/// <summary>
		/// The order must match eStyleList, because the enum values index this array.
		/// </summary>
		private String[]		c_sRootAttributeSuffixes = {"BackColor", "BorderColor", "BorderStyle", "BorderWidth", "ForeColor", "Height", "Width"};

		private DataGrid		m_dgDataGrid = null;

		private TableItemStyle	m_tisItemHoverStyle = null;

		bool					m_bRequiresDataBinding = false;
		#endregion


		#region Constructors & Destructors

		/// <summary>
		/// MultiColumnDropDownCombo class constructor
		/// </summary>
		public MultiColumnDropDownCombo() : base()
		{
		}

		#endregion


		#region Properties

		
		/// <summary>
		/// Gets or sets the specific data member in a multimember data source to bind to a data listing control.
		/// </summary>
		[
		Browsable(true),
		Bindable(true),
		DefaultValue(""),
		CategoryEx(CategoryExAttribute.ECategory.Data),
		Description("Gets or sets the specific data member in a multimember data source to bind to a data listing control.")
		]
		public String DataMember		
		{
			get	
			{
				return DataGrid.DataMember;
			}
			set	
			{
				DataGrid.DataMember = value;
			}
		}		
		
		/// <summary>
		/// Gets or sets the active, populated rows of the DataGrid grid.
		/// </summary>
		[
		Browsable(false),
		CategoryEx(CategoryExAttribute.ECategory.GridSetting),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		public DataGridItemCollection	Items	
		{	
			get	
			{
				return DataGrid.Items;
			} 
		}

		/// <summary>
		/// Gets the collection of 
		/// <see cref="System.Web.UI.WebControls.DataGrid.Columns">DataGrid.Columns</see>
		/// 
		/// </summary>
		[
			Browsable(false),
			CategoryEx(CategoryExAttribute.ECategory.GridSetting),

			PersistenceMode(PersistenceMode.InnerProperty),
		]
		public DataGridColumnCollection Columns
		{
			get
			{
				return DataGrid.Columns;
			}
		}

		/// <summary>
		/// Gets or sets the member of the data source bound to when we setting up combo items.
		/// </summary>
		[
		Browsable(true),
		Bindable(true),
		DefaultValue(""),
		CategoryEx(CategoryExAttribute.ECategory.Format),
		Description("The format string to use when formatting on client side via the value retrieved from " + 
		"selected grid item text, for example: \"text1 {ID}, text2 {Name}.\".")
		]
		public System.String		DataTextFormatField	
		{	
			get	{	return (System.String)GetViewStateValue("DataTextFormatField", "");	}
			set	{	SetViewStateValue("DataTextFormatField", value, "");	}
		}
    
		/// <summary>
		/// Gets or sets a value indicating whether to postback the page, when selected index of grid item is changed.
		/// </summary>
		[
		CategoryEx(CategoryExAttribute.ECategory.Behavior),
		Browsable(true),
		Bindable(true),
		DefaultValue(false),
		Description("Indicates whether to postback the page, when selected index of grid item is changed."),
		]
		public Boolean	AutoPostBackOnSelectedIndexChanged
		{
			get { return (Boolean)GetViewStateValue("AutoPostBackOnSelectedIndexChanged", false);}
			set { SetViewStateValue("AutoPostBackOnSelectedIndexChanged", value, false);}
		}

		/// <summary>
		/// Gets or sets the client-side script that is executed when a grid item is selected and Text is changed.
		/// </summary>
		[
		Browsable(true),
		Bindable(true),
		DefaultValue(""),
		CategoryEx(CategoryExAttribute.ECategory.Action),
		Description("Client-side function will be called when grid item is selected and text will be changed.")
		]
		public String	ClientSideOnSelectedIndexChange		
		{	
			get	{	return (String)GetViewStateValue("ClientSideOnSelectedIndexChange", "");	}
			set	{	SetViewStateValue("ClientSideOnSelectedIndexChange", value, "");	}
		}


		/// <summary>
		/// Gets or sets the data source that populates the grid.
		/// </summary>
		public object	DataSource
		{
			get	{	return DataGrid.DataSource;	}
			set	{	DataGrid.DataSource = value;	}
		}

		/// <summary>
		/// Gets or sets the DataGrid object, that contains the multicolumn Items.
		/// </summary>
		[
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		]
		internal DataGrid			DataGrid		
		{
			get
			{
				// Created on first use, so properties set from markup can reach the grid before
				// OnInit adds it to the popup.
				if (null == m_dgDataGrid)
				{
					m_dgDataGrid = new DataGrid();
					// The ID is taken from this.ID when the grid is first created. Setting ID
					// later does not rename the grid.
					m_dgDataGrid.ID = this.ID + "_grid";
				}
				return m_dgDataGrid;
			}
			set { m_dgDataGrid = value; }
		}

		/// <summary>
		/// Gets or sets the CSS class name that is applied to the grid when it is rendered in the browser.
		/// </summary>
		[
		CategoryEx(CategoryExAttribute.ECategory.CSSSettings),
		Browsable(true),
		Bindable(true),
		DefaultValue(""),
		Description("Css class name to apply to the data grid."),
		]
		public String		GridCssClass
		{
			get	{	return	DataGrid.CssClass;	}
			set	{	DataGrid.CssClass = value;	}
		}
		

		/// <summary>
		/// Gets or sets the horizontal and vertical grid-line styles for the DataGrid control.
		/// </summary>
		[
		Browsable(true),
		Bindable(true),
		DefaultValue(GridLines.Both),
		CategoryEx(CategoryExAttribute.ECategory.GridSetting),
		Description("Settings for grid lines between cells.")
		]
		public GridLines GridLines
		{
			get	{	return	DataGrid.GridLines;	}
			set	{	DataGrid.GridLines = value;	}
		}


		/// <summary>
		/// Gets or sets the index of the selected item in the DataGrid control.
		/// </summary>		
		[
		Bindable(true),
		CategoryEx(CategoryExAttribute.ECategory.Misc),
		Browsable(true),
		DefaultValue(-1),
		Description("The index of the currently selected item.")
		]
		public Int32		SelectedIndex	
		{	
			get
			{
				// -1 is the stored default and means no row is selected.
				return (Int32)GetViewStateValue("SelectedIndex", -1);
			}
			set
			{
				// Setting from code also refreshes Text from the stored texts.
				SetSelectedIndex(value, true);
			}
			
		}

		/// <summary>
		/// Gets or sets a value indicating whether the column headers can be used to sort the grid.
		/// </summary>
		[
		Bindable(true),
		Browsable(true),
		DefaultValue(false),
		Description("Whether the column headers can be used to sort the associated datasource."),
		CategoryEx(CategoryExAttribute.ECategory.GridSetting),
		]
		public Boolean		AllowSorting	
		{	
			get	{	return	DataGrid.AllowSorting;}
			set	{	DataGrid.AllowSorting = value;}
		}


		/// <summary>
		/// Gets or sets a value indicating whether the columns are automatically generated and displayed in the grid.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(true),
		CategoryEx(CategoryExAttribute.ECategory.GridSetting),
		Bindable(true),
		Description("Whether the columns are generated automatically at runtime based on the associated datasource.")
		]
		public Boolean		AutoGenerateColumns		
		{	
			get	{	return	DataGrid.AutoGenerateColumns;	}
			set	{	DataGrid.AutoGenerateColumns = value;	}
		}


		/// <summary>
		/// Gets or sets a value indicating whether the footer for the DataGrid is displayed.
		/// </summary>
		[
		Browsable(true),
		DefaultValue(false),
		Bindable(true),
		CategoryEx(CategoryExAttribute.ECategory.GridSetting),
		Description("Whether to the show the control's footer."),
		]
		public Boolean		ShowFooter	
		{	
			get	{	return	DataGrid.ShowFooter;	}
			set	{	DataGrid.ShowFooter = value;	}
		}


		/// <summary>
		/// Gets or sets a value indicating whether the header for the DataGrid control are displayed.
		/// </summary>
		[
		Bindable(true),
		DefaultValue(true),
		Description("Whether to the show the control's header."),
		Browsable(true),
		CategoryEx(CategoryExAttribute.ECategory.GridSetting),
		]
		public Boolean		ShowHeader	
		{	
			get	{	return DataGrid.ShowHeader;	}
			set	{	DataGrid.ShowHeader = value;	}
		}


		/// <summary>
		/// Gets the styles of the header.
		/// </summary>
		[
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Bindable(true),
		Description("Style aplied to the header."),
		CategoryEx(CategoryExAttribute.ECategory.GridItemStyles),
		PersistenceMode(PersistenceMode.InnerProperty),
		]
		public TableItemStyle		HeaderStyle	
		{	
			get	{	return DataGrid.HeaderStyle;	}
		}

		/// <summary>
		/// Gets the style applied to alternating items.
		/// </summary>
		[
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Bindable(true),
		Description("Style aplied to alternating items."),
		CategoryEx(CategoryExAttribute.ECategory.GridItemStyles),
		PersistenceMode(PersistenceMode.InnerProperty),
		]
		public TableItemStyle		AlternatingItemStyle	
		{	
			get	{	return DataGrid.AlternatingItemStyle;	}
		}

		/// <summary>
		/// Gets the selected item style.
		/// </summary>
		[
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Bindable(true),
		Description("Style aplied to selected items."),
		CategoryEx(CategoryExAttribute.ECategory.GridItemStyles),
		PersistenceMode(PersistenceMode.InnerProperty),
		]
		public TableItemStyle		SelectedItemStyle	
		{	
			get	{	return	DataGrid.SelectedItemStyle;	}
		}

		/// <summary>
		/// Gets the style to apply to all grid items.
		/// </summary>
		[
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Bindable(true),
		Description("Style aplied to the items."),
		CategoryEx(CategoryExAttribute.ECategory.GridItemStyles),
		PersistenceMode(PersistenceMode.InnerProperty),
		]
		public TableItemStyle		ItemStyle	
		{	
			get	{	return DataGrid.ItemStyle;}
		}

		/// <summary>
		/// Gets the hover item style of the control.
		/// </summary>
		[
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Bindable(true),
		Description("Style aplied to the hover items."),
		CategoryEx(CategoryExAttribute.ECategory.GridItemStyles),
		PersistenceMode(PersistenceMode.InnerProperty),
		]
		public TableItemStyle		HoverItemStyle	
		{	
			get	
			{
				if (null == m_tisItemHoverStyle )
				{
					// The hover style is not part of the DataGrid. It lives here and is only sent
					// to the client as data attributes.
					m_tisItemHoverStyle		= new TableItemStyle();
				}
				return m_tisItemHoverStyle;
			}
		}

		/// <summary>
		/// Gets the style to apply to the footer.
		/// </summary>
		[
		Browsable(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Bindable(true),
		Description("Style applied to the footer."),
		CategoryEx(CategoryExAttribute.ECategory.GridItemStyles),
		PersistenceMode(PersistenceMode.InnerProperty),
		]
		public TableItemStyle		FooterStyle	
		{	
			get	{	return	DataGrid.FooterStyle;}
		}

		/// <summary>
		/// Gets/sets a ArrayList of client texts associated with each 
		/// item in this grid.
		/// </summary>
		internal ArrayList	ClientItemsText	
		{	
			get	
			{
				// Kept in view state so Text can be rebuilt from SelectedIndex on a postback
				// without binding again. When nothing is stored, a new empty list is returned each
				// time, so changes to that list are lost unless it is assigned back.
				Object oRetVal = ViewState["ClientItemsText"];
				if (null == oRetVal)
				{
					oRetVal = new ArrayList();
				}
				return (ArrayList)oRetVal;
			}
			set	{	ViewState["ClientItemsText"] = value;	}
		}

		/// <summary>
		/// Gets/sets a bool value indicating whether
		/// the DataBind() method must be called
		/// once again.
		/// </summary>
		protected bool		RequiresDataBinding	
		{	get	{	return m_bRequiresDataBinding;}
			set	{	m_bRequiresDataBinding = value;}
		}
		#endregion // Properties


		#region Overrides

		/// <summary>
		/// Gets/sets constant value to inidicate whether a drop-down combo control can be editable at design-time.
		/// </summary>
		[DefaultValue(false)
		]
		public override bool AllowTextEditing
		{
			get
			{
				// Uses its own view state key, so this control's default of false does not collide
				// with the base drop-down's key.
				return (bool)GetViewStateValue("MultiColumnComboAllowTextEditing", false);
			}
			set
			{
				SetViewStateValue("MultiColumnComboAllowTextEditing", value, false);
			}
		}


		
		/// <summary>
		/// Gets the collections of controls that contained within the PopupControls
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        PersistenceMode(PersistenceMode.InnerProperty),
		Browsable(false),
		]
		public override System.Web.UI.ControlCollection			PopupControls	
		{	
			get	{	return base.PopupControls;}
		}

		/// <summary>
		/// This binds the drop-down grid control to the object referenced by DataSource.
		/// </summary>
		public override void		DataBind()
		{
			// The texts must be built before the grid binds and before UpdateText reads them. They
			// are built from the same DataSource, so row i of the grid pairs with text i.
			BuildItemsClientText();
			DataGrid.DataBind();
			UpdateText();
			base.DataBind();
			// Cleared last, after every binding step has completed.
			RequiresDataBinding = false;		
		}

		/// <summary>
		/// Handles the Init event for MultiColumnDropDownCombo instances.
		/// </summary>
		/// <param name="e">Event arguments for the Init event.</param>
		protected override void		OnInit(System.EventArgs e)
		{
			base.OnInit(e);
			
			if (!Utilities.IsDesignTime())
			{
				// The grid is added at run time only, so the designer never shows a live child
				// grid. Adding it in Init lets it take part in view state and postback handling.
				PopupControl.Controls.Add(DataGrid);
			}
		}

		/// <summary>
		/// Handles the Load event for the MultiColumnDropDownCombo control and add an handler to build the current client scripts necessary.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void		OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Handlers are subscribed on every request, because event subscriptions are not kept
			// across postbacks.
			AddEventHanglerToDataGrid();
		}

		/// <summary>
		/// Handles the PreRender event for DropDownGrid and its inner DataGrid components.
		/// </summary>
		/// <param name="e">An EventArgs that contains the event data.</param>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

			
		}

		/// <summary>
		/// Overide render function
		/// </summary>
		/// <param name="writer">write</param>
		protected override void Render(HtmlTextWriter writer)
		{
			// Attributes are set at render time, after data binding, so they cover the rows bound
			// on this request.
			SetupRootAttribute();
			SetupCustomAttributeToGrid();

			base.Render (writer);
		}

		/// <summary>
		/// Helps to render its own child control
		/// we can override this method to render we need to rendrer.
		/// </summary>
		/// <param name="cRootCtrl">the RootControl of this control</param>
		protected override void RenderOwnChildControls(Control cRootCtrl)
		{
			// Render its hidden control
			base.RenderOwnChildControls (cRootCtrl);
			// Runs after the base child controls so the hidden field is rendered with them.
			BuildSelectedIndexHiddenData();
		}

		/// <summary>
		/// Handles the command of a DropDownGrid control.
		/// </summary>
		/// <param name="sEventName">event from the client.</param>
		/// <param name="sEventArgument">Argument of the event</param>
		protected override void HandleEvents(String sEventName, string sEventArgument)
		{
			// This is the client event sent when AutoPostBackOnSelectedIndexChanged is set. Other
			// event names go to the base drop-down.
			if ("itemchanged" == sEventName)
			{
				//Raise the onSelectedIndexChange event
				MultiColumnDropDownComboEventArgs  e = new MultiColumnDropDownComboEventArgs(this);
				OnMultiColumnSelectedIndexChanged(e);
			}
			else
			{
				base.HandleEvents (sEventName, sEventArgument);
			}
		}

		/// <summary>
		/// Returns the webresource manager for generic based dropdown control.
		/// </summary>
		/// <returns></returns>
		internal override Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl.GenericDropDownWebResourceManager	CreateWebResourceManager()

		{
			return new MultiColumnDropDownComboControl.MultiColumnDropDownComboWebResourceManager(this.Page);
		}

		/// <summary>
		/// Loads the data from hidden variable
		/// </summary>
		protected override void		LoadDataFromHidden()	
		{	
			base.LoadDataFromHidden();
			SetupSelectedIndexValue();
		}

		/// <summary>
		/// Create the clientside script manager for generic based drop downs.
		/// </summary>
		/// <returns></returns>
		internal override Syncfusion.Web.UI.WebControls.Tools.GenericDropDownControl.GenericDropDownClientScriptManager	
			CreateClientScriptManager()
		{
			MultiColumnDropDownComboControl.MultiColumnDropDownComboClientScriptManager oScriptManager = 
				new MultiColumnDropDownComboControl.MultiColumnDropDownComboClientScriptManager(this.ID, this.ClientID, ClientObjectID);
			return oScriptManager;
		}

		#endregion // Overrides
		


		#region Events and Event Handlers

		/// <summary>
		/// Occurs when Selected Index is changed
		/// </summary>
		[
		Category("MultiColumnDropDownCombo Events"),
		Bindable(true),
		Description("Triggered when mouse is clicked on MultiColumnDropDowncombo grid item to changed this control Text.")
		]
		public event MultiColumnItemSelectedEventHandler	SelectedIndexChanged	;




		private void OnMultiColumnSelectedIndexChanged(MultiColumnDropDownComboEventArgs e)
		{
			if (null != SelectedIndexChanged )
				SelectedIndexChanged(this, e); 
		}

		/// <summary>
		/// Event SortCommand. Occurs when comman of DataGrid part of UserControl is selected.
		/// </summary>
		[
		Bindable(true),
		Category("DataGrid Events"),
		Description("Fires when a Sort CommandEvent is delerated within the Popup's DataGrid.")
		]
		public event DataGridSortCommandEventHandler	SortCommand	;



		#endregion


		#region Private Methods

		
		/// <summary>
		/// Method to Subscribe to DataGrid Events
		/// </summary>
		private void AddEventHanglerToDataGrid()
		{

			// This internal handler is attached first, so it runs before any page handlers copied
			// below.
			DataGrid.SortCommand						+= new DataGridSortCommandEventHandler(DataGrid_BeforeSortCommand);
			

			// Page handlers attached to this control's SortCommand are copied onto the inner
			// grid's event. That makes the grid call them with the grid as the sender. Handlers
			// attached after OnLoad are not copied.
			if (null != SortCommand ) 
			{
				Delegate[]	applicatioHandlers	= SortCommand.GetInvocationList();
				
				for (int i = 0; i < applicatioHandlers.Length; ++i)
					DataGrid.SortCommand		+= applicatioHandlers[i] as DataGridSortCommandEventHandler;
			}
		}

		/// <summary>
		/// Handles the SortCommand event of the dataGrid control.
		/// </summary>
		/// <param name="source">The source of the event.</param>
		/// <param name="e">The DataGridSortCommandEventArgs instance containing the event data.</param>
		private void DataGrid_BeforeSortCommand(object source, DataGridSortCommandEventArgs e)
		{
			//Fix for the problem with the popup opening for AutoPostback=true drop drowns
			InitiallyPopupShown = true;

		}

		/// <summary>
		/// Setup the attributes of the root control
		/// </summary>
		private void SetupRootAttribute()
		{
			if (!Utilities.IsDesignTime())
			{
				if (!Utilities.IsStringEmpty(ClientSideOnSelectedIndexChange))
				{
					HtmlGenericControlEx.SetCustomAttribute(this, 
						c_sClientCEVAttribute_OnItemChanged, ClientSideOnSelectedIndexChange);
				}
				// The attribute is written only when the value is true. The client script treats a
				// missing attribute as no postback.
				if (AutoPostBackOnSelectedIndexChanged)
				{
					HtmlGenericControlEx.SetCustomAttribute(this, 
						c_sClientDataAttribute_AutoPostBackOnItemChanged, true.ToString());
				}
			}
		}

		/// <summary>
		/// Setup the data attribute with specific state
		/// </summary>
		/// <param name="dgGrid">the grid that we will set up the data state attribute to</param>
		/// <param name="tisItemStyle">we</param>
		/// <param name="sAttributePrefix">The attrbute we want to set </param>
		private void SetupStateAttribute(DataGrid dgGrid, TableItemStyle tisItemStyle, string sAttributePrefix)
		{
			string sState				= "";
      
			// Each style part that is set becomes a data attribute named from the prefix and the
			// suffix. For example, a hover BackColor of Red gives the attribute
			// HoverBackColor="Red". Parts left unset write nothing, so the client keeps the base
			// row style for them.
			if (!tisItemStyle.BackColor.IsEmpty)
			{
				sState = sAttributePrefix + c_sRootAttributeSuffixes[(int)eStyleList.BackColor];
				// The attributes are always written on the DataGrid property, not on dgGrid. The
				// two are the same object for every caller shown.
				HtmlGenericControlEx.SetCustomAttribute(DataGrid, 
					sState, ColorTranslator.ToHtml(tisItemStyle.BackColor));
			}
			if (!tisItemStyle.BorderColor.IsEmpty)
			{
				sState = sAttributePrefix + c_sRootAttributeSuffixes[(int)eStyleList.BorderColor];
				HtmlGenericControlEx.SetCustomAttribute(DataGrid, 
					sState, ColorTranslator.ToHtml(tisItemStyle.BorderColor));
			}
			if (BorderStyle.NotSet != tisItemStyle.BorderStyle)
			{
				sState = sAttributePrefix + c_sRootAttributeSuffixes[(int)eStyleList.BorderStyle];
				HtmlGenericControlEx.SetCustomAttribute(DataGrid, 
					sState, tisItemStyle.BorderStyle.ToString());
			}
			if (!tisItemStyle.BorderWidth.IsEmpty)
			{
				sState = sAttributePrefix + c_sRootAttributeSuffixes[(int)eStyleList.BorderWidth];
				HtmlGenericControlEx.SetCustomAttribute(DataGrid, 
					sState, tisItemStyle.BorderWidth.ToString());
			}
			if (!tisItemStyle.ForeColor.IsEmpty)
			{
				sState = sAttributePrefix + c_sRootAttributeSuffixes[(int)eStyleList.ForeColor];
				HtmlGenericControlEx.SetCustomAttribute(DataGrid, 
					sState, ColorTranslator.ToHtml(tisItemStyle.ForeColor));
			}
			if (!tisItemStyle.Height.IsEmpty)
			{
				sState = sAttributePrefix + c_sRootAttributeSuffixes[(int)eStyleList.Height];
				HtmlGenericControlEx.SetCustomAttribute(DataGrid, 
					sState, tisItemStyle.Height.ToString());
			}
			if (!tisItemStyle.Width.IsEmpty)
			{
				sState = sAttributePrefix + c_sRootAttributeSuffixes[(int)eStyleList.Width];
				HtmlGenericControlEx.SetCustomAttribute(DataGrid, 
					sState, tisItemStyle.Width.ToString());
			}
		}
		/// <summary>
		/// Setup child grid state attribute
		/// </summary>
		/// <param name="dgGrid">The grid that we will set up hover and seleted state DataAttribute to.</param>
		private void SetupGridItemStateDataAttributes(DataGrid dgGrid)
		{
			SetupStateAttribute(dgGrid, HoverItemStyle, c_sAttributePrefixHover);
			SetupStateAttribute(dgGrid, SelectedItemStyle, c_sAttributePrefixSelected);

		}

		/// <summary>
		/// Setup child grid custom attributes and add client side event
		/// </summary>
		private void SetupCustomAttributeToGrid()
		{
			DataGrid dgGrid = DataGrid;
			SetupGridItemStateDataAttributes(dgGrid);
			

			if(!Utilities.IsDesignTime() && (null != dgGrid) )
			{
				for (int i = 0; i < dgGrid.Items.Count; i++)
				{
					DataGridItem dgItem	= dgGrid.Items[i];
					SetupGridItemAttribute(dgItem, i);
				}
				// The popup always renders hidden. The client script is left to show it.
				HtmlGenericControlEx.SetStyle(this.PopupControl, CSSStyle.Eff_DISPLAY, "none");
			}				
		}

		/// <summary>
		/// Setup child grid item attributes and add client side event
		/// </summary>
		/// <param name="dgiItem">The datagrid item</param>
		/// <param name="nNumber">the number</param>
		private void SetupGridItemAttribute(DataGridItem dgiItem, 
										  						  int nNumber)
		{
			if (!Utilities.IsDesignTime())
			{
				// Short per-row IDs (I0, I1, ...) keep the client IDs of the rendered rows
				// predictable and small.
				dgiItem.ID			= String.Format("I{0}", nNumber);

				HtmlGenericControlEx.SetCustomAttribute(dgiItem, c_sClientDataAttribute_IsGridItem,	true.ToString());

				// The client reads this index back, and it ends up in the hidden "_selected" field
				// that SetupSelectedIndexValue parses on postback.
				HtmlGenericControlEx.SetCustomAttribute(dgiItem, c_sClientDataAttribute_GridItemClientIndex, 
					nNumber.ToString());

				// This relies on ClientItemsText having at least as many entries as the grid has
				// rows. It holds when both come from the same data source. If the grid rows are
				// rebuilt from view state while the text list is empty, this indexer throws.
				string sText = (string)(ClientItemsText[nNumber]);
				HtmlGenericControlEx.SetCustomAttribute(dgiItem, c_sClientDataAttribute_GridItemClientText, sText); 

				AddGridItemStandardEventHandlers(dgiItem);
			}

		}

		/// <summary>
		/// Adds the standard event handlers for datagrid items.
		/// </summary>
		/// <param name="cControl">The datagrid item.</param>
		protected void AddGridItemStandardEventHandlers(Control cControl)
		{
			// Each row calls handlers on the client-side object named by this base, passing the
			// element and the event.
			String sEventHandlerBase = ClientScriptManager.SafeEventHandlerBase;
			
			String sOnClick		 = sEventHandlerBase + c_sEventHandlerDefault_OnClick;
			HtmlGenericControlEx.SetOnClick(cControl, sOnClick);
			
			String sOnMouseOver  = sEventHandlerBase + c_sEventHandlerDefault_OnMouseOver;
			HtmlGenericControlEx.SetOnMouseOver(cControl, sOnMouseOver);
			
			String sOnMouseOut	 = sEventHandlerBase + c_sEventHandlerDefault_OnMouseOut;
			HtmlGenericControlEx.SetOnMouseOut(cControl, sOnMouseOut);
		}

		/// <summary>
		/// Builds the list of client texts for all the items of the 
		/// control.
		///  <seealso cref="SelectedIndex"/>
		/// </summary>
		private void BuildItemsClientText()
		{
			IEnumerable enDataSource		= GetResolvedDataSource(this.DataSource, this.DataMember);
			if (null != enDataSource)
			{
				ArrayList alItemsText		= new ArrayList() ;
				foreach (Object oFilterItem in enDataSource)
				{
					string sText			=  GetTextFieldValue(oFilterItem, DataTextFormatField);
					alItemsText.Add(sText);
				}
				ClientItemsText = alItemsText;
			}
		}

		/// <summary>
		/// Build a hidden to save index value
		/// </summary>
		private void BuildSelectedIndexHiddenData()
		{
			if (!Utilities.IsDesignTime())
			{
				// A new hidden field is added on every render. It carries the current
				// SelectedIndex back to the server, where LoadDataFromHidden reads it.
				HtmlInputHidden ihSelected	= new HtmlInputHidden();
				ihSelected.ID				= this.ID + "_selected";
				string sHiddenValue			= SelectedIndex.ToString();
				HtmlGenericControlEx.SetCustomAttribute(ihSelected, "value", sHiddenValue);

				this.Controls.Add(ihSelected);
			}
		}

		/// <summary>
		/// Setup the selected index value from the on clientside hidden
		/// </summary>
		private void SetupSelectedIndexValue()
		{
			NameValueCollection nvHidenValueCollection	= this.Context.Request.Form;
			// This uses UniqueID, while BuildSelectedIndexHiddenData names the field from ID. The
			// two match only when the control is not inside a naming container.
			String sSelectedIndex						= nvHidenValueCollection[this.UniqueID + "_selected"];
			// A missing or empty field leaves SelectedIndex unchanged. The fallback to "-1" inside
			// this branch is never reached. A non-numeric value makes int.Parse throw.
			if (!Utilities.IsStringEmpty(sSelectedIndex))
			{
				string sSelectedValue					= Utilities.IsStringEmpty(sSelectedIndex)? "-1" : sSelectedIndex;
				// Passing false stores the index without touching Text. Text is loaded from its
				// own posted value, so overwriting it here would discard what the client
				// displayed.
				SetSelectedIndex(int.Parse(sSelectedValue), false);
			}
		}

		/// <summary>
		/// Gets the IEnumerable Resolved Data Source depending on 
		/// the type of passed datasource 
		/// </summary>
		/// <param name="oDataSource">oDataSource</param>
		/// <param name="dataMember">dataMember</param>
		private IEnumerable			GetResolvedDataSource(Object oDataSource, string dataMember)
		{
			IEnumerable enResolvedDataSource				= null;
			if (null != oDataSource)
			{
				IListSource listSourceDataSource			= oDataSource as  IListSource;
				if (null != listSourceDataSource)
				{
					// For a source holding several lists (a DataSet, for example), the list holds
					// one entry whose properties are the member tables; otherwise the list is the
					// rows themselves.
					IList ilDataList								= listSourceDataSource.GetList();
					if (!listSourceDataSource.ContainsListCollection)
					{
						enResolvedDataSource						= ilDataList;
					}
					else if (null != ilDataList && ilDataList is ITypedList)
					{
						PropertyDescriptorCollection pdcCollection	= ((ITypedList)ilDataList).GetItemProperties(new PropertyDescriptor[0]);
						// An empty DataMember picks the first member list; a named one is matched
						// ignoring case. If no member matches, the code falls through to treating
						// the source itself as IEnumerable.
						PropertyDescriptor pdDescriptor				= Utilities.IsStringEmpty(dataMember)? pdcCollection[0] : pdcCollection.Find(dataMember, true);
						if  (null != pdDescriptor)
						{
							// Only the first entry of the outer list is read, because it carries
							// the member lists as property values. An empty outer list throws
							// here.
							Object oFirstDataSourceItem					=ilDataList[0];
							Object oValueItem							= pdDescriptor.GetValue(oFirstDataSourceItem);
							enResolvedDataSource						= oValueItem as IEnumerable;
						}
					}
				}

				// This also covers sources that are not IListSource, such as arrays or ArrayList,
				// which are used directly. A source that is neither resolves to null, and
				// BuildItemsClientText then keeps the old texts.
				if (null == enResolvedDataSource)
				{
					enResolvedDataSource						= oDataSource as IEnumerable;
				}
			}

			return enResolvedDataSource;
		}

		/// <summary>
		/// Gets the text data source item based on the datatextfield.
		/// </summary>
		/// <param name="oDataSourceItem">oDataSourceItem</param>
		/// <param name="sDataTextFieldFormat">sDataTextFieldFormat</param>
		/// <returns></returns>
		private string			GetTextFieldValue( Object oDataSourceItem, string sDataTextFieldFormat)
		{
			string sRetVal	= "";
			if (!Utilities.IsStringEmpty(sDataTextFieldFormat) )
			{
				// Placeholders are word characters inside braces. With "text1 {ID}, text2 {Name}."
				// and a row where ID=7 and Name="Ann", the result is "text1 7, text2 Ann.". Braces
				// around anything else, such as "{a b}", are copied as literal text.
				Regex regEx						= new Regex("{\\w+}");
				MatchCollection mcMatches		= regEx.Matches(sDataTextFieldFormat);
				// A format with no placeholders yields an empty string, not the format itself, so
				// the box text becomes empty for every row.
				if (mcMatches.Count > 0)
				{
					StringBuilder sbTextBuilder	= new StringBuilder();
					int nStartPos				= 0;
					foreach (Match mMatch in mcMatches)
					{
						// nStartPos is the index just past the previous match. The text between
						// matches is copied unchanged.
						string sBefore			= sDataTextFieldFormat.Substring(nStartPos, mMatch.Index - nStartPos);
						sbTextBuilder.Append(sBefore);
						string sValue			= mMatch.Value;
						if (!Utilities.IsStringEmpty(sValue))
						{
							// The closing brace is removed before the opening one so that the
							// first Remove does not shift the index used by the second.
							sValue				= sValue.Remove(sValue.Length-1, 1);
							sValue				= sValue.Remove(0, 1);
							// The empty format argument asks for the plain string form of the
							// field. A field name the row does not have makes this call throw, so
							// every placeholder must name a real field.
							string sColValue	= DataBinder.GetPropertyValue(oDataSourceItem, sValue, "");
							sbTextBuilder.Append(sColValue);
						}

						nStartPos				= mMatch.Index + mMatch.Length;
					}
					// Copies everything after the last placeholder, which may be empty.
					string sAfter				= sDataTextFieldFormat.Substring(nStartPos, sDataTextFieldFormat.Length - nStartPos);
					sbTextBuilder.Append(sAfter);

					sRetVal						= sbTextBuilder.ToString();
				}
			}
			return sRetVal;
		}
    
		/// <summary>
		/// Sets the index of the selected row in the DataGrid control.
		/// </summary>
		/// <param name="nValue">nValue</param>
		/// <param name="bRefleshText">bRefleshText</param>
		private void	SetSelectedIndex(int nValue, bool bRefleshText)
		{
			SetViewStateValue("SelectedIndex", nValue, -1);

			if (bRefleshText)
			{
				UpdateText();
			}
		}

		/// <summary>
		/// updates the text from the selected index 
		/// </summary>
		private void UpdateText()
		{			
			// -1 means no selection, and the Text is then left unchanged. An index beyond the
			// stored texts also leaves Text as it was instead of throwing.
			if (-1 < SelectedIndex )
			{
				ArrayList alClientText = ClientItemsText;
				if (SelectedIndex < alClientText.Count)
				{
					Text	= (string)alClientText[SelectedIndex];
				}
			}
		}
		#endregion

	}
}
