using System;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Design;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region [TableScroller]

	/// <summary>
	/// Hosts <see cref="Table"/> objects and enables scrolling of its contents
	/// </summary>
	[ToolboxItem(false)]
	[Documentation.DocumentationExclude]
	public class TableScroller : WebControl
	{
		# region Class - local variables
        private System.Web.UI.WebControls.Panel				leftCellDiv = null;
		
		//controls that we use for rendering
		private Table		outerTable;
		private Table		containedTable;
		private VertScrollDiv       vertScroll;
		private HorzScrollDiv       horzScroll;
        private System.Web.UI.WebControls.Unit			clientHeight = System.Web.UI.WebControls.Unit.Empty;
		private System.Web.UI.WebControls.Unit			clientWidth = System.Web.UI.WebControls.Unit.Empty;
		private int             frozenRows = 0;
		private int             frozenCols = 0;
		private bool			freezeRowsAndCols = true;

		private bool			designtime = false;

		private int             m_nIndexOfRowToNavigate = -1;
		private bool			m_bShouldRestoreScrollPosition = true;

		internal const string	ToolsVirtualDir = "/Syncfusion_4_4_0_51/Resources/SharedWeb/";
		internal const string	ScriptsDir = "Scripts/";
		#endregion

		#region [TableScroller constructor]
		/// <summary>
		/// Initializes a new instance of the <see cref="TableScroller"/> class at design-time
		/// </summary>
		public TableScroller(Table containedTable) : this(containedTable, false)
		{
		}
		#endregion

		#region [TableScroller constructor]
		/// <summary>
		/// Initializes a new instance of the <see cref="TableScroller"/> class at design-time
		/// </summary>
		public TableScroller(Table containedTable, bool designtime) : base(HtmlTextWriterTag.Div)
		{
			// With view state disabled, values kept in ViewState (ClientObjectID, ScriptFilesPath)
			// last only for the current request. They must be set again on every postback.
			this.EnableViewState = false;
			this.containedTable = containedTable;
			this.designtime = designtime;
		}
		#endregion

		#region [C.O.R. properties]

        private const string	c_sDefaultClientObjectID = "";

		/// <summary>
		/// Specifies/retrieves ID of object that will hold client code for this control
		/// </summary>
		[Description("User-specified ID of client script object.")]
		[DefaultValue(c_sDefaultClientObjectID)]
		[Bindable(true)]
		[Category("Misc")]
		public string ClientObjectID
		{
			get
			{
				object oValue = GetViewState("ClientObjectID", c_sDefaultClientObjectID);
				return (string)oValue;
			}
			set
			{
				SetViewState("ClientObjectID", value, c_sDefaultClientObjectID);
				// The script manager captures ClientObjectID when it is built, so the cached
				// instance is dropped here and rebuilt on next use with the new name.
				m_csmClientScriptManager = null;
			}
		}
		#endregion

		#region [ClientScriptManager property]
		private TableScrollerClientScriptManager m_csmClientScriptManager = null;

		private TableScrollerClientScriptManager ClientScriptManager
		{
			get
			{
				if(m_csmClientScriptManager == null)
				{
					// Built once and cached. The table ID, RenderID, FrozenCols and FrozenRows are
					// captured at this moment. Changing FrozenCols or FrozenRows afterwards does
					// not alter the script unless ClientObjectID is also set, which clears the
					// cache.
					m_csmClientScriptManager = new TableScrollerClientScriptManager(	containedTable.ID,
						RenderID, FrozenCols, FrozenRows, ClientObjectID);
				}
				return m_csmClientScriptManager;
			}
		}

		#endregion

		#region [RenderID property]
		internal string		RenderID
		{
			get { return this.ClientID; }
		}
		#endregion

		#region [ClientHeight]
        [DefaultValue(-1)]
        public System.Web.UI.WebControls.Unit			ClientHeight
		{
			get {return clientHeight;}
			set {clientHeight = value; }
		}
		#endregion

		#region [ClientWidth]
        [DefaultValue(-1)]
        public System.Web.UI.WebControls.Unit			ClientWidth
		{
			get {return clientWidth;}
			set {clientWidth = value; }
		}
		#endregion

		#region [FrozenCols]
		[DefaultValue(0)]
		public int				FrozenCols
		{
			get {return frozenCols;}
			set {frozenCols = value; }
		}
		#endregion

		#region [FrozenRows]
		[DefaultValue(0)]
		public int				FrozenRows
		{
			get {return frozenRows;}
			set {frozenRows = value; }
		}
		#endregion

		#region [AllowFrozenRowsAndCols]
		[DefaultValue(true)]
		public bool				AllowFrozenRowsAndCols
		{
			get {return this.freezeRowsAndCols;}
			set {this.freezeRowsAndCols = value;}
		}
		#endregion

		#region [AnythingFrozen property]
		private bool AnythingFrozen
		{
			get { return ( (FrozenRows > 0) || (FrozenCols > 0) ); }
		}
		#endregion

		#region [ShouldRestoreScrollPosition]
		/// <summary>
		/// Retrieves and sets flag, indicating whether component should remember scroll position upon the postbacks
		/// </summary>
		public bool		ShouldRestoreScrollPosition
		{
			get {return m_bShouldRestoreScrollPosition;}
			set {m_bShouldRestoreScrollPosition = value;}
		}
		#endregion

		#region [ScriptFilesPath]
		/// <summary>
		/// Relative (to your application root folder) path to folder with files containing client script logic
		/// (*.js), and other possible attachments (such as images, css rules, etc).
		/// </summary>
		/// <remarks>
		/// The folder's contents will not files be auto-copied anywhere.<br/>
		/// Please copy yourself the <b>entire contents</b> of <tt>[SF_DIRECTORY]\
		/// Resources\SharedWeb\Scripts\</tt> to your web application folder.
		/// </remarks>
		public string			ScriptFilesPath
		{
			get
			{
				object oValue = this.ViewState["ScriptsPath"];
				if(oValue == null)
					return ToolsVirtualDir + ScriptsDir;
				else
					return oValue.ToString().Trim();
			}
			set
			{
				// The default is stored as null so the getter falls back to it. An explicit empty
				// string is kept as is, and the path resolution then treats it as "use the
				// assembly write-out folder".
				this.ViewState["ScriptsPath"] = (value == (ToolsVirtualDir+ScriptsDir)) ? null : value;
			}
		}
		#endregion

		#region [GetResolvedScriptFilesPath method]
		/// <summary>
		/// Determines the actual folder containing script files.
		/// </summary>
		/// <returns>Server-relative path to files with script logic, without a terminating "/".</returns>
		protected string GetResolvedScriptFilesPath()
		{
			if(Utilities.IsDesignTime())
				return Utilities.GetPhysicalResourceWriteOutPath(typeof(TableScroller).Assembly) + ScriptsDir;
			
			// An empty path, or a path whose physical folder does not exist, falls through to the
			// assembly's virtual write-out folder. ResolveResourceFiles uses the same test, so the
			// two must stay in step.
			if(ScriptFilesPath != string.Empty)
			{
				string sPhysPath = this.Page.MapPath(ScriptFilesPath);
				if(Directory.Exists(sPhysPath))
					return ScriptFilesPath;
			}
			return Utilities.GetVirtualResourceWriteOutPath(typeof(TableScroller).Assembly) + ScriptsDir;
		}
		#endregion

		#region ResolveResourceFiles() method
		/// <summary>
		/// Writes out all resource files from our assembly, to where they're supposed to be
		/// </summary>
		/// <exception cref="System.UnauthorizedAccessException">There's not enough permissions to write out files</exception>
		[Documentation.DocumentationExclude]
		protected virtual void		ResolveResourceFiles()
		{
			try
			{
				if(!Utilities.IsDesignTime())
				{
					// Embedded scripts are written out only when the configured folder cannot be
					// used, matching the fallback in GetResolvedScriptFilesPath.
					if(ScriptFilesPath == string.Empty || !Directory.Exists(this.Page.MapPath(ScriptFilesPath)))
					{
						Utilities.CreateAllFilesInNamespace(	"Syncfusion.Web.UI.WebControls.Tools.Controls.Scripts",
							typeof(TableScroller).Assembly, "Scripts");
					}
				}
			}
			catch(Exception exc)
			{
				// Only UnauthorizedAccessException is rethrown, wrapped with guidance. Any other
				// exception ends the method without effect.
				if(exc is UnauthorizedAccessException)
				{
					throw new UnauthorizedAccessException(
						"Exception occured while trying to write out Image and Script files from assembly resource " +
						"to application path." +
						"To fix this, either provide sufficient permissions to the application directory " +
						"(give User 'Everyone', 'Write' permissions, for example)" +
						"or make sure to install the " + this.GetType().Name +
						" Script files in their default path (" + ScriptFilesPath + ", for example)",
						exc
						);
				}
			}
		}
		#endregion

		#region [NavigateToRow method]
		/// <summary>
		/// Scrolls to specified row, so that it appears in the end of view area (bottom).
		/// </summary>
		/// <param name="nRowIndex">Index of row to scroll into view</param>
		/// <exception cref="IndexOutOfRangeException">Row index is beyond the row count.</exception>
		public void			NavigateToRow(int nRowIndex)
		{
			// An index equal to Rows.Count passes this check. Negative values are stored too, but
			// no ScrollToRow call is emitted for them.
			if(nRowIndex > containedTable.Rows.Count)
				throw new IndexOutOfRangeException("Index of row is greater than number of rows");
			m_nIndexOfRowToNavigate = nRowIndex;
		}
		#endregion

		#region [EnsureChildControls method]
		public void EnsureChildControls()
		{
			base.EnsureChildControls();

			if (vertScroll != null)
				vertScroll.EnsureChildControls();
			if (horzScroll != null)
				horzScroll.EnsureChildControls();
		}
		#endregion

		#region [GetViewState method]
		protected object		GetViewState(string name, object defValue)
		{
			object oValue = this.ViewState[name];
			if(oValue == null)
				return defValue;
			else
				return oValue;
		}
		#endregion

		#region [SetViewState method]
		protected void		SetViewState(string name, object oValue, object defValue)
		{
			// A null value leaves the existing entry untouched. A value equal to the default
			// removes the entry, so the getter returns the default.
			if(oValue != null)
			{
				bool bEqualsToDefValue = oValue.Equals(defValue);
				this.ViewState[name] = (bEqualsToDefValue) ? null : oValue;
			}
		}
		#endregion

		#region [CreateChildControls method]
        protected override void		CreateChildControls()
		{
			//make sure any hierarchical controls are built first
			base.CreateChildControls();
			
			// Frozen layout is a 2x2 grid: the table panel sits top-left, a vertical scroll div
			// top-right, a horizontal scroll div bottom-left. The bottom-right cell is left out.
			if(AnythingFrozen && (designtime == false))	//not yet implemented for design-time
			{
				Width = ClientWidth;

				//
				//outer table
				outerTable = new Table();
				outerTable.CellPadding = 0;
				outerTable.CellSpacing = 0;
				if(ClientWidth != System.Web.UI.WebControls.Unit.Empty)
				{
					outerTable.Width = System.Web.UI.WebControls.Unit.Percentage(100);
					// Fixed layout makes the 100% width hold to the control's ClientWidth instead
					// of growing with the table's content.
					outerTable.Style["table-layout"] = "fixed";
				}
				outerTable.Style.Add(HtmlTextWriterStyle.Overflow, "hidden");
				this.Controls.Add(outerTable);

				//
				//outer rows
                System.Web.UI.WebControls.TableRow outerTopRow = new System.Web.UI.WebControls.TableRow();
				outerTable.Rows.Add(outerTopRow);
                System.Web.UI.WebControls.TableRow outerBottomRow = new System.Web.UI.WebControls.TableRow();
				outerTable.Rows.Add(outerBottomRow);

				//
				//upper left cell
                System.Web.UI.WebControls.TableCell upperLeftCell = new System.Web.UI.WebControls.TableCell();
				upperLeftCell.VerticalAlign = System.Web.UI.WebControls.VerticalAlign.Top;
				upperLeftCell.Style.Add(HtmlTextWriterStyle.Overflow, "hidden");
				outerTopRow.Cells.Add(upperLeftCell);

				//
				//left panel with hosted table
				Panel tablePanel = this.GetContainedTablePanel("hidden");
				if(ClientWidth != System.Web.UI.WebControls.Unit.Empty)
					tablePanel.Width = System.Web.UI.WebControls.Unit.Percentage(100);
				upperLeftCell.Controls.Add(tablePanel);

				//
				//upper right cell and vertical scrollbar
                System.Web.UI.WebControls.TableCell upperRightCell = new System.Web.UI.WebControls.TableCell();
				// A fixed 19px column holds the vertical scroll div beside the table panel.
				upperRightCell.Width = System.Web.UI.WebControls.Unit.Pixel(19);
				outerTopRow.Cells.Add(upperRightCell);

				vertScroll = new VertScrollDiv();
				upperRightCell.Controls.Add(vertScroll);
				// An Empty ClientHeight leaves the scroll div unsized, and the table panel then
				// gets no height either.
				if (ClientHeight != System.Web.UI.WebControls.Unit.Empty)
					vertScroll.ClientSize = ClientHeight;

				//
				//lower left cell and horizontal scrollbar 
				System.Web.UI.WebControls.TableCell lowerLeftCell = new System.Web.UI.WebControls.TableCell();
				outerBottomRow.Cells.Add(lowerLeftCell);
				
				horzScroll = new HorzScrollDiv();
				horzScroll.Width = System.Web.UI.WebControls.Unit.Percentage(100);
				lowerLeftCell.Controls.Add(horzScroll);

				//
				//initialize height and width of left cell
				if(ClientHeight != System.Web.UI.WebControls.Unit.Empty)
					tablePanel.Height = ClientHeight;
			}
			else
			{
				//
				//simpler case - unvarying client area; 
                System.Web.UI.WebControls.Panel tablePanel = this.GetContainedTablePanel("auto");
				this.Controls.Add(tablePanel);
				if(ClientWidth != System.Web.UI.WebControls.Unit.Empty)
					tablePanel.Width = ClientWidth;
				if(ClientHeight != System.Web.UI.WebControls.Unit.Empty)
					tablePanel.Height = ClientHeight;
			}

			//
			//scroll position state info
			HtmlInputHidden hidVertPos = new HtmlInputHidden();
			// These IDs are derived from RenderID, and CreatePureStartupScriptForRestorePosition
			// reads the posted values by the same names. For example, ClientID "Grid1" gives
			// "Grid1VerticalPosition". Both sides must change together.
			hidVertPos.ID = RenderID + "VerticalPosition";
			hidVertPos.Value = string.Empty;
			this.Controls.Add(hidVertPos);

            HtmlInputHidden hidHorzPos = new HtmlInputHidden();
			hidHorzPos.ID = RenderID + "HorizontalPosition";
			hidHorzPos.Value = string.Empty;
			this.Controls.Add(hidHorzPos);
		}


		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
            // Scripts are registered in PreRender so they reach the page before rendering starts.
            RegisterScripts();
		}

        public void RegisterScripts()
		{
			string	sStartupScript = this.CreateStartupScript();

			TableScrollerWebResourceManager wrmResourceManager = new TableScrollerWebResourceManager(this.Page);
			m_prcContext = new PreRenderingContext(this.Page, wrmResourceManager);
			this.BuildScriptElements(m_prcContext, sStartupScript);

			// Registrations are only queued on the manager until this flush, so it must come after
			// BuildScriptElements.
			wrmResourceManager.FlushRegistrationData();
		}
		#endregion

		#region [CreateStartupScript]
		private string		CreateStartupScript()
		{
			string sStartupScript = this.CreatePureStartupScript();

			if(!AnythingFrozen)
			{
				bool bResizeWidth = false;
				bool bResizeHeight = false;
				if(ClientWidth == System.Web.UI.WebControls.Unit.Empty)
				{
					// Auto-sizing applies only when exactly one dimension is set. For example,
					// ClientHeight 200px with ClientWidth Empty sets bResizeWidth. With both set
					// or both Empty, no adjusting script is added.
					if(ClientHeight.Value > 0)
						bResizeWidth = true;
				}
				if(ClientHeight == System.Web.UI.WebControls.Unit.Empty)
				{
					if(ClientWidth.Value > 0)
						bResizeHeight = true;
				}

				if(bResizeWidth || bResizeHeight)
					sStartupScript += this.CreatePureStartupScriptForAutoScrollingPanel(bResizeWidth);
			}
			if(ShouldRestoreScrollPosition == true)
				sStartupScript += this.CreatePureStartupScriptForRestorePosition();

			return sStartupScript;
		}
		#endregion

		#region [BuildScriptElements method]
		private void	BuildScriptElements(	PreRenderingContext prcContext,
			string sStartupScript)
		{
			prcContext.WebResources.RegisterStandardCommonScriptSet();
			prcContext.WebResources.SetResourceOutputPath(EResourceFileType.Scripts, this.ScriptFilesPath);
			prcContext.WebResources.RegisterClientScriptResource("TableScroller.js", EResourceScope.EmbeddedSpecific);
			// The events script is needed only for the frozen layout, where the scroll divs drive
			// the table panel.
			if(AnythingFrozen == true)
				prcContext.WebResources.RegisterClientScriptResource("TableScrollerEvents.js", EResourceScope.EmbeddedSpecific);

			m_prcContext.WebResources.RegisterStartupScript(this, this.UniqueID, sStartupScript);
		}
		#endregion

		#region [GetContainedTablePanel method]
        private System.Web.UI.WebControls.Panel	GetContainedTablePanel(string overflowStyle)
		{
			// The panel is created once. Its overflow style and contained table come from the
			// first call, and later calls return the same panel whatever style they pass.
			if (leftCellDiv == null)
			{
				leftCellDiv = new Panel();
				leftCellDiv.Style.Add(HtmlTextWriterStyle.Overflow, overflowStyle);
				leftCellDiv.Controls.Add(containedTable);
			}
			return leftCellDiv;
		}
		#endregion

		#region [CreatePureStartupScriptForAutoScrollingPanel method]
		private string		CreatePureStartupScriptForAutoScrollingPanel(bool resizeWidth)
		{
			string sStartupScript = 
				string.Format(	"{0}.AdjustAutoSizingTableContainingPanel(\"{1}\", {2});\n",
				ClientScriptManager.ScriptObjectName, RenderID, (resizeWidth) ? "true" : "false");
			return sStartupScript;
		}
		#endregion

		#region [CreatePureStartupScriptForRestorePosition method]
		private string		CreatePureStartupScriptForRestorePosition()
		{
			// Read the scroll bar position posted back in the hidden fields, so it can be restored
			int intScroll_x = 0;
			// A missing or empty field gives 0, as on a first request. A non-numeric posted value
			// makes Int32.Parse throw.
			object objPosX = this.Page.Request.Params[RenderID + "VerticalPosition"];
			if (objPosX != null && objPosX.ToString() != string.Empty)
				intScroll_x = Int32.Parse((string) objPosX);

			int intScroll_y = 0;
			object objPosY = this.Page.Request.Params[RenderID + "HorizontalPosition"];
			if (objPosY != null && objPosY.ToString() != string.Empty)
				intScroll_y = Int32.Parse((string) objPosY);

			string sStartupScript = 
				string.Format(	"{0}.RestoreScrollPosition({1}, {2});\n",
				ClientScriptManager.ScriptObjectName,
                               intScroll_x, intScroll_y);

			// ScrollToRow is emitted after RestoreScrollPosition, so a requested row overrides the
			// restored position. It is emitted only when ShouldRestoreScrollPosition is true.
			if (m_nIndexOfRowToNavigate >= 0)
			{
				sStartupScript += 
					string.Format(	"{0}.ScrollToRow({1});\n",
					m_csmClientScriptManager.ScriptObjectName, m_nIndexOfRowToNavigate);
			}

			return sStartupScript;
		}
		#endregion

		#region [CreatePureStartupScript method]
		private PreRenderingContext m_prcContext = null;

		private string			CreatePureStartupScript()
		{
			string	sStartupScript = ClientScriptManager.ControlConstructionCode;
			// The field is set by the ClientScriptManager access on the line before, and this
			// order must be kept.
			sStartupScript += "__TableScrollerCollection.Add(" + m_csmClientScriptManager.ScriptObjectName + ");\n";

			return sStartupScript;
		}
		#endregion
	}
	#endregion

	#region ScrollDiv
	/// <summary>
	/// Simplifies creation of scrollable <see cref="DIV"/> area for HTML purposes.
	/// </summary>
	[ToolboxItem(false)]
	[Documentation.DocumentationExclude]
	public class ScrollDiv : WebControl
	{
		// declare our child controls

        private System.Web.UI.WebControls.Image imageControl;
        private System.Web.UI.WebControls.Unit visibleSize;

		/// <summary>
		/// base constructor
		/// </summary>
		public ScrollDiv() : base(HtmlTextWriterTag.Div)
		{
			this.EnableViewState = false;

			this.Style.Add(HtmlTextWriterStyle.Overflow, "auto");

			// A zero-size, borderless image is added as the only child of the scroll div.
			imageControl = new System.Web.UI.WebControls.Image();
			imageControl.BorderWidth = 0;
			imageControl.Width = 0;
			imageControl.Height = 0;
		}

        public System.Web.UI.WebControls.Image Image
		{
			get { return imageControl; }
		}

		// OnPreRender override
		protected override void OnPreRender( EventArgs e ) 
		{
		}

		public void EnsureChildControls()
		{
			base.EnsureChildControls();
		}

		protected override void CreateChildControls()
		{
			base.CreateChildControls();

			// Add the image control
			this.Controls.Add(imageControl); 
			}

		/// <summary>
		/// Gets/sets largest visible (unscrolled) area dimension
		/// </summary>
        public System.Web.UI.WebControls.Unit ClientSize
		{
			get {return visibleSize; }
			// Setting the size applies it at once through the override. VertScrollDiv maps it to
			// Height, HorzScrollDiv to Width.
			set {visibleSize = value; OnClientSizeChanged(); }
		}

		/// <summary>
		/// Implements custom procedure, to perform when <see cref="ClientSize"/> property gets updated.
		/// </summary>
		protected virtual void OnClientSizeChanged()
		{
		}
	}
	#endregion

	/// <summary>
	/// Simplified visualization of vertical scroll for <see cref="TableScroller"/> control
	/// </summary>
	[ToolboxItem(false)]
	[Documentation.DocumentationExclude]
	public class	VertScrollDiv : ScrollDiv
	{
		/// <summary>
		/// Implements custom procedure, to perform when <see cref="ScrollDiv.ClientSize"/> property gets updated.
		/// </summary>
		protected override void OnClientSizeChanged()
		{
			this.Height = ClientSize;
		}
	}

	/// <summary>
	/// Simplified visualization of horizontal scroll for <see cref="TableScroller"/> control
	/// </summary>
	[ToolboxItem(false)]
	[Documentation.DocumentationExclude]
	public class	HorzScrollDiv : ScrollDiv
	{
		/// <summary>
		/// Implements custom procedure, to perform when <see cref="ScrollDiv.ClientSize"/> property gets updated.
		/// </summary>
		protected override void OnClientSizeChanged()
		{
			this.Width = ClientSize;
		}
	}

	#region [Utils class]
	/// <summary>
	/// Useful C# utility functions.
	/// </summary>
	[ToolboxItem(false)]
	[Documentation.DocumentationExclude]
	public class	Utils
	{
		/// <summary>
		/// Returns the same string with all colon characters removed
		/// </summary>
		/// <param name="str">Source string</param>
		/// <returns>String without colons, or null if the source string is null</returns>
		internal static string StripColon(string str)
		{
			// A null input is returned as null. An input without colons is returned unchanged.
			string each_str = str;
			if (each_str != null)
				each_str = each_str.Replace(":", "");
			return each_str;
		}
	}
	#endregion
	
	#region [TableScrollerClientScriptManager class]
	/// <summary>
	/// Manages client code control constructor script
	/// </summary>
	public class TableScrollerClientScriptManager
	{
		#region Class - local members
		/// <summary>
		/// For example, table ID "Grid1" gives "_sf_ts_Grid1" before RemoveServiceSymbols is
		/// applied.
		/// </summary>
		private const string c_sScriptObjectNameTemplate = "_sf_ts_{0}";
		/// <summary>
		/// For example: window._sf_ts_Grid1 = new SF_TableScrollerObject("Grid1", 1, 2); where 1 is
		/// the frozen column count and 2 is the frozen row count.
		/// </summary>
		private const string c_sControlConstructTemplate = "window.{0} = new SF_{1}(\"{2}\", {3}, {4});\n";
		private const string c_sControlName = "TableScrollerObject";

		private string m_sScriptObj = null;
		private string m_sHostedTableID = null;
		private string m_sClientID = null;
		private int m_nFrozenCols = 0;
		private int m_nFrozenRows = 0;
		#endregion
		#region [C.O.R]
		/// <summary>
		/// Initializes instance of the <see cref="TableScrollerClientScriptManager"/> class
		/// </summary>
		public TableScrollerClientScriptManager(string sHostedTableID,
			                                    string sClientID,
			                                    int nFrozenCols,
			                                    int nFrozenRows,
			                                    string sScriptObjID)
		{
			m_sHostedTableID = sHostedTableID;
			m_sClientID = sClientID;
			m_nFrozenCols = nFrozenCols;
			m_nFrozenRows = nFrozenRows;

			// An explicit script object ID is used verbatim. Only the generated name passes
			// through RemoveServiceSymbols.
			if(Utilities.IsStringEmpty(sScriptObjID))
				m_sScriptObj = BuildScriptObjectName(sHostedTableID);
			else
				m_sScriptObj = sScriptObjID;
		}
		#endregion
		#region [ControlConstructionCode property]
		/// <summary>
		/// Retrieves the client code, which contains control instantiation code
		/// </summary>
		public string			ControlConstructionCode
		{
			get
			{
				return BuildControlConstructionCode();
			}
		}
		#endregion
		#region [ScriptObjectName property]
		/// <summary>
		/// Reads the name of the script object, which the control client code will be bound to.
		/// </summary>
		public string			ScriptObjectName
		{
			get
			{
				return m_sScriptObj;
			}
		}
		#endregion
		#region [ControlName property]
		/// <summary>
		/// Gets the name of the client-side control type, which will be used to instantiate the control
		/// </summary>
		protected	string			ControlName
		{
			get
			{
				return c_sControlName;
			}
		}
		#endregion

		#region [BuildControlConstructionCode method]
		/// <summary>
		/// Does the actual job of building control constructor script
		/// </summary>
		/// <returns>Returns instantiation code</returns>
		private string			BuildControlConstructionCode()
		{
			string sCode = string.Empty;
			sCode += string.Format(		c_sControlConstructTemplate,
										 ScriptObjectName, ControlName,
										m_sClientID, m_nFrozenCols, m_nFrozenRows);
			return sCode;
		}
		#endregion
		#region [BuildScriptObjectName method]
		/// <summary>
		/// Does the actual job of building a script object name
		/// </summary>
		/// <param name="sHostingTableID">Hosted table ID, against what will the script object name be rendered</param>
		/// <returns>Constructed script object name</returns>
		private static string		BuildScriptObjectName(string sHostingTableID)
		{
			string sScriptObjectName = string.Format(c_sScriptObjectNameTemplate, sHostingTableID);
			string sXmlCompatibleScriptObjectName = Syncfusion.Web.UI.WebControls.Tools.Common.Utilities.RemoveServiceSymbols(sScriptObjectName);
			return sXmlCompatibleScriptObjectName;
		}
		#endregion
	}
	#endregion
	#region [TableScrollerWebResourceManager class]
	/// <summary>
	/// Specializes standard <see cref="WebResourceManager"/> class by adding some custom logic for our component
	/// </summary>
	public class TableScrollerWebResourceManager : WebResourceManager
	{
		#region Class-specific protected member declarations

		internal const string c_sDefaultScriptResourceRoot = "Syncfusion.Web.UI.WebControls.Tools.Controls.Scripts";
		#endregion
		#region C.O.R
		public TableScrollerWebResourceManager(System.Web.UI.Page page) : base(page)
		{
			// Set Default resource properties
			SetResourceAssemblyType(	EResourceScope.EmbeddedSpecific,
										this.GetType());
			SetResourceRoot(	EResourceFileType.Scripts,
								EResourceScope.EmbeddedSpecific,
								c_sDefaultScriptResourceRoot);
		}
		#endregion
	}
	#endregion
	// The rendering contexts of the table scroller are those of Tools.Common (RenderingContextBase,
	// PreRenderingContext): the same classes, joined.
}
