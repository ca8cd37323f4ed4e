/*
 * Builds the server-side HTML control tree for a menu and registers the CSS and script it needs.
 * PreRender registers style sheets, the client script set and built-in image paths. Render creates
 * a root block element that holds an inline script element and a container for floating panels. It
 * then builds the root panel as a table and recurses through every item, deciding for each
 * non-empty submenu whether it is nested inline as a static sub-panel or appended to the floating
 * container. A RenderingContext carries a stack of current controls that each builder pushes and
 * pops, the current static nesting level and the current item structure; derived classes fill in
 * item content through the abstract hooks. Custom attributes and handler strings built from the
 * script object name connect the markup to the client script.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.HTML;
using static Syncfusion.Web.UI.CSSManager;
using ECSSStyle = Syncfusion.Web.UI.CSSManager.CSSStyle;
using System.Drawing;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Declares functionalities for HTML rendering-specific operation.
	/// </summary>
	internal abstract class HTMLRendererBase : RendererBase
	{
		#region Constants

		/// <summary>
		/// Attribute names written on elements so the client script can follow the structure: root
		/// panel, host panel, submenu, parent item, item-container flag, item index and scroll
		/// direction.
		/// </summary>
		private const string c_sClientDOMAttribute_RootPanelID = "RootPanID";
		private const string c_sClientDOMAttribute_HostPanel = "HostPanel";
		private const string c_sClientDOMAttribute_SubMenu = "SubMenu";
		private const string c_sClientDOMAttribute_ParentItem = "ParentItem";
		private const string c_sClientDOMAttribute_IsItemContainer = "IsItemContainer";
		private const string c_sClientDOMAttribute_ItemIdx = "ItemIdx";
		private const string c_sClientDOMAttribute_IsScrollUp = "UpNotDown";

		/// <summary>
		/// Attribute names that carry per-item data to the client: the menu node ID, text, tooltip,
		/// disabled and checked flags and the navigate URL.
		/// </summary>
		private const string c_sClientDataAttribute_ClientID = "ClntID";
		private const string c_sClientDataAttribute_ClientText = "ClntText";
		private const string c_sClientDataAttribute_ClientTooltip = "ClntTooltip";
		private const string c_sClientDataAttribute_ClientIsDisabled = "ClntIsDisabled";
		private const string c_sClientDataAttribute_ClientIsChecked = "ClntIsChecked";
		private const string c_sClientDataAttribute_ClientNavigateURL = "ClntNaviURL";

		/// <summary>
		/// Attribute names for layout data: item class, a panel's own height, panel layout and
		/// sub-panel offsets.
		/// </summary>
		private const string c_sClientGUIAttribute_ItemClass = "ItemClass";
		private const string c_sClientGUIAttribute_PanelOwnHeight = "OwnHeight";
		private const string c_sClientGUIAttribute_Layout = "Layout";
		private const string c_sClientGUIAttribute_SubpanelOffsetX = "SubPanOffsetX";
		private const string c_sClientGUIAttribute_SubpanelOffsetY = "SubPanOffsetY";

		/// <summary>
		/// Attribute names for client event script configured on the menu or on an item; they are
		/// written only when the configured script is not empty.
		/// </summary>
		private const string c_sClientCEVAttribute_ClientOnItemMouseOver = "ClientOnItemMouseOver";
		private const string c_sClientCEVAttribute_ClientOnItemMouseOut = "ClientOnItemMouseOut";
		private const string c_sClientCEVAttribute_ClientOnItemSelect = "ClientOnItemSelect";

		/// <summary>
		/// Handler suffixes appended to ScriptManager.ScriptObjectName; with an object name "m1",
		/// the mouse-over attribute becomes "m1.OnMouseOver(this, event)".
		/// </summary>
		private const string c_sEventHandlerDefault_OnMouseOver = ".OnMouseOver(this, event)";
		private const string c_sEventHandlerDefault_OnMouseOut = ".OnMouseOut(this, event)";
		private const string c_sEventHandlerDefault_OnMouseMove = ".OnMouseMove(this, event)";
		private const string c_sEventHandlerDefault_OnMouseDown = ".OnMouseDown(this, event)";
		private const string c_sEventHandlerDefault_OnMouseUp = ".OnMouseUp(this, event)";
		private const string c_sEventHandlerDefault_OnClick = ".OnClick(this, event)";
		private const string c_sEventHandler_OnMouseOverScrollEl = ".OnMouseOverScrollEl(this, event)";
		private const string c_sEventHandler_OnMouseOutScrollEl = ".OnMouseOutScrollEl(this, event)";

		/// <summary>
		/// Resource file names and a prefix that is joined to an EMenuItemState name to form
		/// attribute names such as "ImgDefault" and "ImgHover" on scroll images.
		/// </summary>
		private const string c_sNonBrakingSpaceText = "&nbsp;";
		private const string c_sDefaultCSSBaseLink = "menu_base.css";
		private const string c_sDefaultCSSLink = "menu_default.css";
		private const string c_sDefaultScriptMenuLink = "menu.js";
		private const string c_sAttributePart_Image = "Img";

		#endregion


		#region Instance Variables

		/// <summary>
		/// Set once in the constructor; the script manager collects shortcut, mnemonic and image
		/// registrations while items are built and supplies the construction code for the inline
		/// script.
		/// </summary>
		private ClientIDManagerBase m_cimIDManager;
		private ClientScriptManager m_csmScriptManager;

		/// <summary>
		/// The three core elements are recreated by BuildCoreElements on each Render and are null
		/// before the first Render; GetRootElement and GetFloatingPanelsContainerElement return
		/// them.
		/// </summary>
		private HtmlControl m_hcRootElement;	
		private HtmlControl m_hcInlineScriptElement;
		private HtmlControl m_hcFloatingPanelsContainerElement;

		#endregion


		#region Abstract methods

		/// <summary>
		/// InitPanelItemStructure wraps an item's host element in the structure stored in
		/// rcContext.CurrentPanelItemStructure while that item is built; BuildScrollElement casts
		/// it to StandardPanelItemControlParts and writes to it, so implementations used with
		/// scrolling must return that type.
		/// </summary>
		protected abstract void BuildSingleRootPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering);
		protected abstract void BuildSingleSubPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering);
		protected abstract IPanelItemStructure InitPanelItemStructure(HtmlControl hcPanellItem);

		#endregion


		#region Construction

		/// <summary>
		/// The ID manager must be created first, because the script manager is keyed by the root
		/// element's ID taken from it in its true form, together with the host's server ID.
		/// </summary>
		public HTMLRendererBase(Menu mHost)
			: base(mHost)
		{
			string sID = mHost.ID;
			string sClientID = mHost.ClientID;
			string sUniqueClientID = mHost.UniqueID;
			
			m_cimIDManager = CreateClientIDManager(sID, sClientID, sUniqueClientID);
			m_csmScriptManager = new ClientScriptManager(m_cimIDManager.GetRootElementID(true), mHost.ID);
		}

		#endregion


		#region Public properties

		/// <summary>
		/// Gets the ID manager which has information about all the client elements of the control.
		/// </summary>
		protected ClientIDManagerBase IDManager
		{
			get
			{
				return m_cimIDManager;
			}
		}

		/// <summary>
		/// Gets the data manager which has serialized all the required data to drive the client GUI.
		/// </summary>
		protected ClientScriptManager ScriptManager
		{
			get
			{
				return m_csmScriptManager;
			}
		}
		/// <summary>
		/// Any context-menu type other than None makes the root panel render inside a sliding host
		/// and stops the host's position styles from being copied to the root element.
		/// </summary>
		protected bool IsContextMenu
		{
			get
			{
				return (EContextMenuType.None != MenuRenderingData.GetContextMenu());
			}
		}

		#endregion


		#region IRenderer implementation

		/// <summary>
		/// Registers CSS before scripts, then the built-in image paths, then flushes the
		/// registrations; the web resources must be a MenuWebResourceManager because the result of
		/// the as-cast is dereferenced.
		/// </summary>
		public override void PreRender(PreRenderingContext prcContext)
		{
			MenuWebResourceManager rmResourceManager = prcContext.WebResources as MenuWebResourceManager;

			BuildCSSLinkElements(prcContext);
			BuildScriptElements(prcContext);

			string[] asImages = Utils.GetBuiltinImagesPathArray();
			rmResourceManager.SetResourceImageData(asImages);
			rmResourceManager.FlushRegistrationData();
		}

		/// <summary>
		/// Builds the whole tree before filling the inline script, so every shortcut, mnemonic and
		/// image registration made while building items happens before ControlConstructionCode is
		/// read.
		/// </summary>
		public override void Render(RenderingContext rcContext)
		{
			IMenuRenderingData iMenuRenderingData = MenuRenderingData;

			MenuItemTree tTree = ItemHost.ItemTree as MenuItemTree;
			PanelBase pbRootPanel = tTree.RootNode as PanelBase;

			BuildCoreElements(rcContext, pbRootPanel);
			HtmlControl hcRootElement = GetRootElement();

			// BuildStaticPanel increments the level on entry, so starting from 0 gives the root
			// panel level 1, which SetupStaticPanel checks.
			rcContext.CurrentStaticLevel=0;
			rcContext.PushCurrentControl(hcRootElement);
			BuildStaticPanel(rcContext, pbRootPanel, true);
			rcContext.PopCurrentControl();


			// The root's children end up ordered as inline script, floating container, root panel
			// table (added by BuildStaticPanel) and this terminator last.
			HtmlControl hcMenuEnd = new HtmlInlineElement();
			hcMenuEnd.ID = IDManager.GetTerminatorID(false);
			hcRootElement.Controls.Add(hcMenuEnd);

			// At design time the inline script element stays empty, so no client construction code
			// is emitted.
			if (false == Utilities.IsDesignTime())
			{
				string sContextControlClientID = GetContextControlClientID();
				SetupInlineScriptElement(iMenuRenderingData, (HtmlScriptElement) m_hcInlineScriptElement, sContextControlClientID);
			}

			Control.Controls.Add(hcRootElement);
			hcRootElement.RenderControl(rcContext.Output);
	
			// At design time there are no client-side includes, so the styles are written as a
			// style element after the markup.
			if (Utilities.IsDesignTime())
			{
				RenderStylesToPage(rcContext);
			}
		}


		#endregion


		#region Protected methods

		/// <summary>
		/// Renders the default or custom css information to the Writer.
		/// This is only valid to call in design-time, because in run time the client gui is acquired from client side includes.
		/// </summary>
		/// <param name="rcContext">RenderingContext containing the neccesary information about the control's state.</param>
		protected void RenderStylesToPage(RenderingContext rcContext)
		{
			// With no custom CSS the default sheet is read from resources; otherwise the custom
			// list is split and each file is read from disk.
			string sStyles = string.Empty;
			if(GetUseDefaultCSS())
			{		
				sStyles = rcContext.WebResources.GetResourceBodyString(EResourceFileType.CSS, EResourceScope.RunTime, c_sDefaultCSSLink);
			}
			else
			{
				string[] asFileNames = Common.Utilities.SplitCustomCSSString(MenuRenderingData.GetCustomCSS());
				sStyles = GetCustomCSSStylesText(asFileNames);
			}

			// A style element is written only when some style text was found.
			if(false == Utilities.IsStringEmpty(sStyles))
			{
				HtmlStyleElement hseStyle = new HtmlStyleElement();
				hseStyle.InnerHtml = sStyles;

				hseStyle.RenderControl(rcContext.Output);
			}
		}
		/// <summary>
		/// Helper method that instantiates the given *.css urls in a string value.
		/// </summary>
		/// <param name="asFileNames">The url addresses of the design-time *.css files, which are included in the control RenderinData.</param>
		/// <returns>string containing all the design-time css styles.
		/// </returns>
		protected string GetCustomCSSStylesText(string[] asFileNames)
		{
			// Returns text only at design time, where each file is read relative to the
			// application path and its contents are concatenated in list order; files that fail to
			// read are skipped, and at run time the result is empty.
			string sStyles = string.Empty;

			MenuCore mnuCore = MenuRenderingData as MenuCore;
			Menu mMenu = mnuCore.HostControl as Menu;
		
			if (Utilities.IsDesignTime())
			{
				string sAppRelativePath = mMenu.GetApplicationPath();				
				foreach (string sCSSFileName in asFileNames)
				{
					
					SimpleWebFile swfCSS = new SimpleWebFile(sCSSFileName, sAppRelativePath);
					
					string sCSSFileContent = string.Empty;
					if( swfCSS.Read( ref sCSSFileContent ) )
					{
						sStyles += sCSSFileContent;
					}
				}
			}

			return sStyles;
		}

		/// <summary>
		/// Overridables the way of instantiating client id manager. Useful for diving logic on all client id manager implementation.
		/// </summary>
		protected virtual ClientIDManagerBase CreateClientIDManager(string sRootElID, string sRootElClientID, string sRootUniqueClientID)
		{
			// Called from the constructor of this class, so an override runs before any derived
			// constructor body and cannot rely on fields that body sets.
			return new ClientIDManagerBase(sRootElID, sRootElClientID, sRootUniqueClientID);
		}
		/// <summary>
		/// Helper method that that instantiates the three core elements of the control's GUI: 
		/// root element, inline script element and floating panel container element.
		/// </summary>
		/// <param name="rcContext">RenderingContext containing the neccesary information about the control's state.</param>
		/// <param name="pbRootPanel">PanelBase for the root panel of the control.</param>
		protected void BuildCoreElements(RenderingContext rcContext, PanelBase pbRootPanel)
		{
			// The script element is added as the root's first child and the floating container as
			// its second; the root panel is appended later by BuildStaticPanel.
			m_hcRootElement = new HtmlBlockElement();
			SetupRootElement(rcContext, m_hcRootElement, pbRootPanel);

			m_hcInlineScriptElement = new HtmlScriptElement(true);
			m_hcRootElement.Controls.Add(m_hcInlineScriptElement);

			m_hcFloatingPanelsContainerElement = new HtmlInlineElement();
			SetupFloatingPanelsContainerElement(rcContext, m_hcFloatingPanelsContainerElement);
			m_hcRootElement.Controls.Add(m_hcFloatingPanelsContainerElement);
		}
		/// <summary>
		/// Helper method, that instantiates and registers Html Link Elements in the page.
		/// </summary>
		/// <param name="prcContext">PreRenderingContext containing the neccesary information for renderer initialization.</param>
		protected virtual void BuildCSSLinkElements(PreRenderingContext prcContext)
		{
			// The base sheet is always inlined, the default sheet only when no custom CSS is set,
			// and each custom file becomes a link element.
			RenderCSSFromResource(prcContext, c_sDefaultCSSBaseLink);

			if (GetUseDefaultCSS())
			{
				RenderCSSFromResource(prcContext, c_sDefaultCSSLink);
			}

			string sCustomCSS = MenuRenderingData.GetCustomCSS();
			if(false == Utilities.IsStringEmpty(sCustomCSS))
			{
				string[] asCSSFileNames = Common.Utilities.SplitCustomCSSString(MenuRenderingData.GetCustomCSS());
                foreach (string sCSSFileName in asCSSFileNames)
                {
                    // Empty entries produced by the split are skipped.
                    if (!Utilities.IsStringEmpty(sCSSFileName))
                    {
                        HtmlLinkElement leLink = new HtmlLinkElement();
                        leLink.HRef = sCSSFileName;

                        RegisterPageCSS(prcContext, sCSSFileName, leLink);
                    }
                }
			}
		}

		protected void RenderCSSFromResource(PreRenderingContext prcContext, string sCSSFileName)
		{
			HtmlStyleElement hseCSS = new HtmlStyleElement();
			// The resource body is inlined in a style element instead of being linked.
			hseCSS.InnerHtml = prcContext.WebResources.GetResourceBodyString(EResourceFileType.CSS, EResourceScope.RunTime, sCSSFileName);
			RegisterPageCSS(prcContext, sCSSFileName, hseCSS);
		}
		protected void RegisterPageCSS(PreRenderingContext prcContext, string sCSSFileName, HtmlControl hcCtrl)
		{
			// Registration is keyed by resource path, so several menus on one page add each sheet
			// once and the first HTML registered for a path is the one kept.
			string sCSSFPath = prcContext.WebResources.GetResourcePath(EResourceFileType.CSS, EResourceScope.RunTime, sCSSFileName);
			IHTMLUniquePerPage iCSSs = prcContext.WebResources.PageCSSs;
			if(false == iCSSs.IsRegistered(sCSSFPath))
			{
				string sCSSHTML = Common.Utilities.GetControlHtml(hcCtrl);
				iCSSs.Register(sCSSFPath, sCSSHTML, EResourceScope.Content);
			}
		}
		protected virtual void BuildScriptElements(PreRenderingContext prcContext)
		{
			// The common script set is registered before the menu script.
			prcContext.WebResources.RegisterStandardCommonScriptSet();
			prcContext.WebResources.RegisterClientScriptResource(c_sDefaultScriptMenuLink, EResourceScope.RunTime);
		}
		protected virtual void BuildStaticPanel(RenderingContext rcContext, PanelBase pbRootPanel, bool bRoot)
		{
			// The level counts static nesting while this call runs: the root panel is 1 and a
			// static sub-panel inside it is 2; the decrement at the end restores the caller's
			// level.
			rcContext.CurrentStaticLevel++;

			HtmlTable	hcTable = new HtmlTableEx();
			ReadingOrder dRTL = ERightToLeft.Yes == MenuRenderingData.GetRightToLeft() ? ReadingOrder.rtl : ReadingOrder.ltr;
			hcTable.SetDir(dRTL);

			// The table becomes the current control because BuildPanelItems reads CurrentControl
			// as an HtmlTable.
			rcContext.PushCurrentControl(hcTable);
			BuildRootPanelItems(rcContext, pbRootPanel);
			rcContext.PopCurrentControl();

			// Only the root of a context menu at run time is wrapped in sliding elements and set
			// up as a hidden dynamic panel; static sub-panels pass bRoot false and are always
			// appended directly.
			if (IsContextMenu && (false == Utilities.IsDesignTime()) && (false != bRoot))
			{
				HtmlBlockElement hdSlidingHost;
				HtmlBlockElement hdSlidingChild;
				BuildSlidingElements(out hdSlidingHost, out hdSlidingChild);

				SetupDynamicPanel(rcContext, hcTable, pbRootPanel);

				hdSlidingChild.Controls.Add(hcTable);

				rcContext.CurrentControl.Controls.Add(hdSlidingHost);
			}
			else
			{
				SetupStaticPanel(rcContext, hcTable, pbRootPanel);
				rcContext.CurrentControl.Controls.Add(hcTable);
			}

			rcContext.CurrentStaticLevel--;
		}
		protected virtual void BuildStaticSubPanel(RenderingContext rcContext, PanelBase pbSubPanel)
		{
			// Lays out one row with an indent cell and a panel cell; an indent of Unit.Pixel(16)
			// gives the indent cell a width of "16px". The nested panel goes into the panel cell.
			HtmlTableEx hcTable = new HtmlTableEx();

			hcTable.SetClassName("menuStaticTable");

			HtmlTableRow trRow = new HtmlTableRow();
			hcTable.Rows.Add(trRow);

			HtmlTableCell tcIndentTD = new HtmlTableCell();
			tcIndentTD.SetClassName("menuStaticIndentTD");
			Unit uwStaticSubMenuIndent = MenuRenderingData.GetStaticSubMenuIndent();

			tcIndentTD.SetStyle(ECSSStyle.Width, uwStaticSubMenuIndent.ToString());

			HtmlTableCell tcPanelTD = new HtmlTableCell();
			tcPanelTD.SetClassName("menuStaticPanelTD");

			trRow.Cells.Add(tcIndentTD);
			trRow.Cells.Add(tcPanelTD);

			rcContext.PushCurrentControl(tcPanelTD);
			BuildStaticPanel(rcContext, pbSubPanel, false);
			rcContext.PopCurrentControl();

			// The caller has already popped the item's div, so CurrentControl is the parent item's
			// table cell and this table follows the item inside that cell.
			rcContext.CurrentControl.Controls.Add(hcTable);
		}
		protected virtual void BuildSubPanel(RenderingContext rcContext, PanelBase pbSubPanel)
		{
			HtmlBlockElement hdSlidingHost;
			HtmlBlockElement hdSlidingChild;
			// Every floating panel is appended to the one floating container, wherever its item
			// sits, so floating panels form a flat list rather than nesting in the tree.
			BuildSlidingElements(out hdSlidingHost, out hdSlidingChild);

			HtmlControl hcFloatingPanelsContainerElement = GetFloatingPanelsContainerElement();
			hcFloatingPanelsContainerElement.Controls.Add(hdSlidingHost);

			// With scrolling, the holder frame carries the panel ID and attributes, and its
			// children are the up-scroll host, an absolutely positioned panel frame holding the
			// items table, and the down-scroll host.
			if (MenuRenderingData.GetScrollingEnabled())
			{
				HtmlBlockElement hdHolderFrame = new HtmlBlockElement();
				SetupDynamicPanel(rcContext, hdHolderFrame, pbSubPanel);
				hdSlidingChild.Controls.Add(hdHolderFrame);

				HtmlBlockElement hdScrollUpElementHost = new HtmlBlockElement();
				hdHolderFrame.Controls.Add(hdScrollUpElementHost);

				rcContext.PushCurrentControl(hdScrollUpElementHost);
				BuildPanelScrollElement (rcContext, true, pbSubPanel);
				rcContext.PopCurrentControl();


				HtmlBlockElement hdPanelFrame = new HtmlBlockElement();
				ReadingOrder dRTL = ERightToLeft.Yes == MenuRenderingData.GetRightToLeft() ? ReadingOrder.rtl : ReadingOrder.ltr;
				hdPanelFrame.SetDir(dRTL);
		
				hdPanelFrame.SetStyle(ECSSStyle.Position, "absolute");

				hdHolderFrame.Controls.Add(hdPanelFrame);


				HtmlBlockElement hdScrollDnElementHost = new HtmlBlockElement();
				hdHolderFrame.Controls.Add(hdScrollDnElementHost);

				rcContext.PushCurrentControl(hdScrollDnElementHost);
				BuildPanelScrollElement (rcContext, false, pbSubPanel);
				rcContext.PopCurrentControl();

				HtmlTableEx hcTable = new HtmlTableEx();
				hdPanelFrame.Controls.Add(hcTable);
				// The items table is pushed at the end of either branch, so BuildPanelItems fills
				// the table both times and the single pop below balances this push.
				rcContext.PushCurrentControl(hcTable);
			}
			else
			{
				HtmlTableEx hcTable = new HtmlTableEx();
				SetupDynamicPanel(rcContext, hcTable, pbSubPanel);

				ReadingOrder dRTL = ERightToLeft.Yes == MenuRenderingData.GetRightToLeft() ? ReadingOrder.rtl : ReadingOrder.ltr;
				hcTable.SetDir(dRTL);

				hdSlidingChild.Controls.Add(hcTable);
				rcContext.PushCurrentControl(hcTable);
			}

			// CurrentStaticLevel is not changed inside a floating panel, so the submenus of its
			// items also become floating panels.
			BuildPanelItems(rcContext, pbSubPanel, false);

			rcContext.PopCurrentControl();

		}
		protected void BuildRootPanelItems(RenderingContext rcContext, PanelBase pbRootPanel)
		{
			BuildPanelItems(rcContext, pbRootPanel, true);
		}
		protected void BuildPanelItems(RenderingContext rcContext, PanelBase pbPanel, bool bRoot)
		{				
			// CurrentControl must be a table; a horizontal panel gets one row with a cell per
			// node, any other layout a row per node, so three nodes give 1×3 or 3×1 cells.
			HtmlTable hcTable = rcContext.CurrentControl as HtmlTable;
			EMenuPanelLayout mplLayout = pbPanel.Layout;
			bool bIsHorizontal = (EMenuPanelLayout.Horizontal == mplLayout);

			HtmlTableRow trRow = null;
			if(bIsHorizontal)
			{
				trRow = new HtmlTableRow();
				hcTable.Rows.Add(trRow);
			}

			foreach(MenuNode mnNode in pbPanel.Nodes)
			{
				if(false == bIsHorizontal)
				{
					trRow = new HtmlTableRow();
					hcTable.Rows.Add(trRow);
				}				
				
				HtmlTableCell hcNewCell = new HtmlTableCell();
				trRow.Controls.Add(hcNewCell);
				SetupSinglePanelItemContainer (rcContext, hcNewCell);
			
				rcContext.PushCurrentControl(hcNewCell);
				BuildSinglePanelItem(rcContext, mnNode, pbPanel, bRoot);
				rcContext.PopCurrentControl();
			}
		}
		protected void BuildSinglePanelItem(RenderingContext rcContext, MenuNode mnNode, PanelBase pbPanel, bool bRootItem)
		{
			// The item's div is added to the cell and pushed, so the setup methods and derived
			// builders below all work on it through CurrentControl.
			HtmlBlockElement hdNewBlockDiv = new HtmlBlockElement();
			rcContext.CurrentControl.Controls.Add(hdNewBlockDiv);
			rcContext.PushCurrentControl(hdNewBlockDiv);

			rcContext.CurrentPanelItemStructure = InitPanelItemStructure(hdNewBlockDiv);

			SetupSingleMenuNode(rcContext, mnNode);

			IPanelItemRenderingData iPanelItemRenderingData = mnNode as IPanelItemRenderingData;
			IPanelItemGenericData iPanelItemData = mnNode as IPanelItemGenericData;

			SetupCommonPanelItemAttributes(rcContext, iPanelItemData,iPanelItemRenderingData);

			BuildSingleSubPanelItem(rcContext, iPanelItemData, iPanelItemRenderingData);
			
			SetupSingleSubPanelItem(rcContext, iPanelItemData, iPanelItemRenderingData);

			SetupItemLookInternal(rcContext, iPanelItemData, iPanelItemRenderingData, pbPanel);
			
			// Cleared before any submenu is built, because the nested items set and clear the
			// structure themselves.
			rcContext.CurrentPanelItemStructure = null;

			// The static branch pops the div itself before building, so this flag stops a second
			// pop that would remove the enclosing cell.
			bool bPopCurrentControl = true;
			BuildSinglePanelItemSubPanel(rcContext, mnNode, ref bPopCurrentControl);
			if (bPopCurrentControl) 
			{
				rcContext.PopCurrentControl();
			}
		}
		
		protected void BuildSinglePanelItemSubPanel(RenderingContext rcContext, MenuNode mnNode, ref bool bPopCurrentControl)
		{
			const int MIN_STATIC_DISPLAY_LEVELS = 1;

			// Submenus with no items are not built, even though SetupSingleMenuNode still writes
			// the SubMenu attribute.
			if (mnNode.HasSubmenu)
			{
				PanelBase panelSubMenu = mnNode.SubMenu as PanelBase;
				if (false == panelSubMenu.IsEmpty)
				{
					int iStaticDisplayLevels = MenuRenderingData.GetStaticDisplayLevels ();
					
					// Static nesting needs more than one static display level and a current level
					// below it: with 2 levels, root items (level 1) get static sub-panels, and
					// their items (level 2) get floating ones; with 1 or fewer, every submenu
					// floats.
					if (MIN_STATIC_DISPLAY_LEVELS < iStaticDisplayLevels && rcContext.CurrentStaticLevel < iStaticDisplayLevels)
					{
						//this panel item will be directly attached to the content of the current panel
						//and not embedded in a floating panel.
						//The panel current control has to be removed to prevent generation of
						//an unneeded item in the current panel
						rcContext.PopCurrentControl();
						bPopCurrentControl = false;
						BuildStaticSubPanel(rcContext, panelSubMenu);
					}
					else
					{
						//this panel item will be embedded in a floating panel
						bool bIsProperContainment = (false == Utilities.IsDesignTime());
						if (bIsProperContainment)
						{
							BuildSubPanel(rcContext, panelSubMenu);
						}
					}
				}
			}
		}

		#region Helpers

		protected virtual void SetupRootElement (RenderingContext rcContext, HtmlControl hcElement, PanelBase pbRootPanel)
		{
			// The false form of an ID is assigned as the element's own ID, while the true form is
			// used wherever an attribute refers to another element, such as RootPanID.
			hcElement.ID = IDManager.GetRootElementID (false);
			string sMenuUniqueClientID = IDManager.GetMenuControlUniqueClientID();
			hcElement.SetName (sMenuUniqueClientID);

			string sClassName = MenuRenderingData.GetControlRootCSSClass ();
			hcElement.SetClassName (sClassName);

			string sRootPanelID = IDManager.GetPanelID (pbRootPanel.Index, true);
			hcElement.SetCustomAttribute (c_sClientDOMAttribute_RootPanelID, sRootPanelID);

			string sClientSideOnItemSelect = MenuGenericData.GetClientSideOnItemSelect ();
			if ("" != sClientSideOnItemSelect)
			{
				hcElement.SetCustomAttribute (c_sClientCEVAttribute_ClientOnItemSelect, sClientSideOnItemSelect);
			}

			string sClientSideOnItemMouseOver = MenuGenericData.GetClientSideOnItemMouseOver ();
			if ("" != sClientSideOnItemMouseOver)
			{
				hcElement.SetCustomAttribute (c_sClientCEVAttribute_ClientOnItemMouseOver, sClientSideOnItemMouseOver);
			}

			string sClientSideOnItemMouseOut = MenuGenericData.GetClientSideOnItemMouseOut ();
			if ("" != sClientSideOnItemMouseOut)
			{
				hcElement.SetCustomAttribute (c_sClientCEVAttribute_ClientOnItemMouseOut, sClientSideOnItemMouseOut);
			}

			MapRootElementStylesFromHostWebControl (Control, hcElement);
		}
		/// <summary>
		/// Position, top, left, visibility and z-index are copied from the host control's style
		/// only for a normal menu; a context menu copies none of them.
		/// </summary>
		protected virtual void MapRootElementStylesFromHostWebControl (WebControl wcControl, HtmlControl hcElement)
		{
			CssStyleCollection cscHostStyles = wcControl.Style;
			CssStyleCollection cscRenderingStyles = hcElement.Style;

			if (false == IsContextMenu)
			{
				CSSManager.CopyStylePosition (cscHostStyles, cscRenderingStyles);
				CSSManager.CopyStyleTop (cscHostStyles, cscRenderingStyles);
				CSSManager.CopyStyleLeft (cscHostStyles, cscRenderingStyles);
				CSSManager.CopyStyleVisibility (cscHostStyles, cscRenderingStyles);
				CSSManager.CopyStyleZIndex (cscHostStyles, cscRenderingStyles);
			}
		}

		protected virtual void SetupFloatingPanelsContainerElement(RenderingContext rcContext, HtmlControl hcElement)
		{
			m_hcFloatingPanelsContainerElement.ID = IDManager.GetFloatingPanelsContainerID (false);
		}
		protected void SetupInlineScriptElement(IMenuRenderingData iMenuRenderingData, HtmlScriptElement hcInlineScriptElement, string sContextControlClientID)
		{
			// Client-only mode follows a disabled view state; the context control ID is passed
			// only when it is not empty, and the construction code is read last.
			ScriptManager.IsClientOnly = GetIsClientSideOnly();
			ScriptManager.SetupRenderingData(iMenuRenderingData);
			if(false == Utilities.IsStringEmpty(sContextControlClientID))
			{
				ScriptManager.SetupContextControlClientID(sContextControlClientID);
			}
			
			hcInlineScriptElement.Code = ScriptManager.ControlConstructionCode;
		}

		protected virtual void SetupStaticPanel(RenderingContext rcContext, HtmlControl hcElement, PanelBase pbRootPanel)
		{
			SetupCommonPanelAttributes(rcContext, hcElement, pbRootPanel);

			// Only the outermost static panel, at level 1, gets the visibility style; nested
			// static panels do not.
			if ((1 == rcContext.CurrentStaticLevel))
			{
				hcElement.SetStyle(ECSSStyle.Visibility, Unit.Pixel(1).ToString());
			}
		}

		protected virtual void SetupDynamicPanel(RenderingContext rcContext, HtmlControl hcElement, PanelBase pbSubPanel)
		{
			SetupCommonPanelAttributes (rcContext, hcElement, pbSubPanel);

			// Dynamic panels get static positioning and the visibility style; the height comes
			// from the panel's own height, falling back to GetHeight, and when both are empty
			// neither the height style nor the OwnHeight attribute is written.
			hcElement.SetStyle(ECSSStyle.Position, "static");
			hcElement.SetStyle(ECSSStyle.Visibility, Unit.Pixel (1).ToString ());


			Unit uOwnHeight = pbSubPanel.GetHeightOwn ();

			if (uOwnHeight == Unit.Empty)
			{
				uOwnHeight = pbSubPanel.GetHeight();
			}

			if (uOwnHeight != Unit.Empty)
			{
				hcElement.SetStyle(ECSSStyle.Height, Common.Utilities.ConvertUnitToString(ref uOwnHeight));
				hcElement.SetCustomAttribute(c_sClientGUIAttribute_PanelOwnHeight, Common.Utilities.ConvertUnitToString(ref uOwnHeight));
			}
		}

		protected virtual void SetupSinglePanelItemContainer(RenderingContext rcContext, HtmlControl hcContainer)
		{
			hcContainer.SetCustomAttribute ("vAlign", "top");
		}
		protected virtual void SetupSingleMenuNode(RenderingContext rcContext, MenuNode mnNode)
		{			
			// CurrentControl is the item div just pushed by BuildSinglePanelItem; the host panel
			// ID is taken from the node's parent, which must therefore be set for every item.
			HtmlControl hcElement = rcContext.CurrentControl;
			
			MenuNode mnParentNode = mnNode.ParentNode;

			string sPanelItemID = IDManager.GetPanelItemID(mnNode.Index, false);
			hcElement.ID = sPanelItemID;

			
			hcElement.SetCustomAttribute (c_sClientDOMAttribute_ItemIdx, mnNode.Index);
			
			string sMenuNodeID = mnNode.ID;
			// ClntID is written only when the node has a non-empty ID, while ItemIdx is always
			// written.
			if ("" != sMenuNodeID)
			{
				hcElement.SetCustomAttribute (c_sClientDataAttribute_ClientID, sMenuNodeID);
			}
			
			string sHostPanelID = IDManager.GetPanelID(mnParentNode.Index, true);
			hcElement.SetCustomAttribute (c_sClientDOMAttribute_HostPanel, sHostPanelID);
			if (mnNode.HasSubmenu)
			{
				string sSubMenuID = IDManager.GetPanelID(mnNode.SubMenu.Index, true);
				hcElement.SetCustomAttribute (c_sClientDOMAttribute_SubMenu, sSubMenuID);
			}	
		}

		/// <summary>
		/// Empty hooks for derived classes; SetupSingleSubPanelItem runs after
		/// BuildSingleSubPanelItem for every item, root or not.
		/// </summary>
		protected virtual void SetupSingleRootPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
		}
		protected virtual void SetupSingleSubPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
		{
		}

		protected void SetupCommonPanelAttributes(RenderingContext rcContext, HtmlControl hcElement, PanelBase pbPanel)
		{
			string sPanelID = IDManager.GetPanelID (pbPanel.Index, false);
			hcElement.ID = sPanelID;

			
			// Only a panel that belongs to an item gets a ParentItem attribute; the root panel has
			// no parent node.
			MenuNode mnParentNode = pbPanel.ParentNode;
			if (null != mnParentNode)
			{
				string sParentItemID = IDManager.GetPanelItemID (mnParentNode.Index, true);
				hcElement.SetCustomAttribute (c_sClientDOMAttribute_ParentItem, sParentItemID);
			}


			// Boolean attributes are written as the string "True".
			hcElement.SetCustomAttribute (c_sClientDOMAttribute_IsItemContainer, true.ToString());
			hcElement.SetCustomAttribute (c_sClientGUIAttribute_Layout, pbPanel.Layout.ToString());
			hcElement.SetCustomAttribute (c_sClientGUIAttribute_SubpanelOffsetX, pbPanel.SubPanelOffsetX);
			hcElement.SetCustomAttribute (c_sClientGUIAttribute_SubpanelOffsetY, pbPanel.SubPanelOffsetY);
			
			AddStandardEventHandlers (hcElement);
		}
		
		protected virtual void SetupCommonPanelItemAttributes(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRenderingData)
		{
			// Writes item data for the client and registers the item's keyboard shortcut with the
			// script manager under the item's client ID.
			HtmlControl hcElement = rcContext.CurrentControl;

			if(string.Empty != iPanelItemData.GetClientOnItemSelect())
			{
				hcElement.SetCustomAttribute (c_sClientCEVAttribute_ClientOnItemSelect, iPanelItemData.GetClientOnItemSelect());
			}

			string sText = iPanelItemData.GetText();
			if(false == Utilities.IsStringEmpty(sText))
			{
				hcElement.SetCustomAttribute (c_sClientDataAttribute_ClientText, sText);
			}

			string sToolTip = iPanelItemData.GetToolTip();
			if(false == Utilities.IsStringEmpty(sToolTip))
			{
				hcElement.SetCustomAttribute (c_sClientDataAttribute_ClientTooltip, sToolTip);
				hcElement.SetTitle (sToolTip);
			}

			string sKeyboardShortcut = iPanelItemData.GetKeyboardShortcut();
			if(false == Utilities.IsStringEmpty(sKeyboardShortcut))
			{
				string sItemID = IDManager.GetPanelItemID(iPanelItemData.Index, true);
				ScriptManager.SetupItemShortcutRegistration(sKeyboardShortcut, sItemID);
			}
	
			// The navigate URL is placed on the element only in client-only mode.
			if (GetIsClientSideOnly())
			{
				string sNavigateUrl = iPanelItemData.GetNavigateUrl();
				if(false == Utilities.IsStringEmpty(sNavigateUrl))
				{
					hcElement.SetCustomAttribute (c_sClientDataAttribute_ClientNavigateURL, sNavigateUrl);
				}
			}

			if (iPanelItemData.GetChecked ())
			{
				hcElement.SetCustomAttribute (c_sClientDataAttribute_ClientIsChecked, true.ToString());
			}

			if (iPanelItemData.GetDisabled ())
			{
				hcElement.SetCustomAttribute (c_sClientDataAttribute_ClientIsDisabled, true.ToString());
			}
	
			EMenuItemClass iclClass = iPanelItemData.GetItemClass();
			// An Undefined item class writes no ItemClass attribute.
			if (EMenuItemClass.Undefined != iclClass)
			{
				hcElement.SetCustomAttribute (c_sClientGUIAttribute_ItemClass, iclClass.ToString());
			}

			// Separators are not registered for mnemonics; every other item registers its mnemonic
			// under its host panel's ID.
			if(EMenuItemClass.Separator != iPanelItemData.GetItemClass())
			{
				string sHostPanelID = IDManager.GetPanelID(iPanelItemData.HostPanel.Index, true);					

				char chMnemonic = iPanelItemData.GetMnemonic();		
				ScriptManager.SetupItemMnemonicRegistration(chMnemonic, sHostPanelID);
			}

			AddStandardEventHandlers (hcElement);
			
			// Items get a click handler in addition to the standard mouse handlers; panels only
			// get the standard ones.
			string sScriptObjectName = ScriptManager.ScriptObjectName;
			string sScriptOnClickHandler = sScriptObjectName + c_sEventHandlerDefault_OnClick;
			hcElement.SetOnClick (sScriptOnClickHandler);
		}

		protected virtual void SetupItemLookInternal(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRenderingData, PanelBase pbSubPanel)
		{
		}
		/// <summary>
		/// Scroll elements call this with null item data, so overrides must accept a null
		/// iPanelItemData.
		/// </summary>
		protected virtual void SetupItemLookAttributes(RenderingContext rcContext, PanelItemControlParts picpControlParts, IPanelItemGenericData iPanelItemData, PanelBase pbSubPanel, ItemLook ilLook)
		{
		}

		private void BuildPanelScrollElement(RenderingContext rcContext, bool bScrollUp, PanelBase pbSubPanel)
		{
			// The scroll host itself serves as the item structure's element, and the structure is
			// cleared once the element is complete.
			rcContext.CurrentPanelItemStructure = InitPanelItemStructure (rcContext.CurrentControl);

			SetupScrollingElementAttributes (rcContext.CurrentControl, bScrollUp, pbSubPanel);
			BuildScrollElement(rcContext, bScrollUp, pbSubPanel);
			SetupScrollItemLook(rcContext, bScrollUp, pbSubPanel);

			rcContext.CurrentPanelItemStructure = null;
		}
		private void SetupScrollingElementAttributes(HtmlControl hcElement, bool bScrollUp, PanelBase pbSubPanel)
		{
			// UpNotDown holds "True" or "False"; the element starts hidden, absolutely positioned
			// with z-index 1, and uses the scroll-specific mouse handlers instead of the standard
			// ones.
			hcElement.SetCustomAttribute (c_sClientDOMAttribute_IsScrollUp, bScrollUp.ToString());
			hcElement.SetStyleVisibilityOn (false);
			hcElement.SetStyle (ECSSStyle.Position, "absolute");
			hcElement.SetAlign (TextAlign.Left);
			hcElement.SetStyle(ECSSStyle.ZIndex, "1");

			string sScriptObjectName = ScriptManager.ScriptObjectName;

			string sScriptOnMouseOutHandler = sScriptObjectName + c_sEventHandler_OnMouseOutScrollEl;
			hcElement.SetOnMouseOut(sScriptOnMouseOutHandler);

			string sScriptOnMouseOverHandler = sScriptObjectName + c_sEventHandler_OnMouseOverScrollEl;
			hcElement.SetOnMouseOver(sScriptOnMouseOverHandler);
		}
		private void BuildScrollElement(RenderingContext rcContext, bool bScrollUp, PanelBase pbSubPanel)
		{
			HtmlControl hcElement = rcContext.CurrentControl;

			HtmlBlockElement hdContainer = new HtmlBlockElement ();
			HtmlImage hiImage = new HtmlImage ();

			// The element, image and container IDs are all derived from the panel index and the
			// scroll direction, so the up and down elements of one panel get distinct IDs.
			string sElementID = IDManager.GetPanelScrollElID(pbSubPanel.Index, false, bScrollUp);
			string sImageID = IDManager.GetPanelScrollElPartID_Image(pbSubPanel.Index, false, bScrollUp);
			string sContainerID = IDManager.GetPanelScrollElPartID_ImageContainer(pbSubPanel.Index, false, bScrollUp);

			hcElement.ID = sElementID;
			hiImage.ID = sImageID;
			hdContainer.ID = sContainerID;


			SetupScrollImageAttribute(rcContext, hiImage, bScrollUp, pbSubPanel);
			hdContainer.Controls.Add(hiImage);
			hcElement.Controls.Add(hdContainer);


			// The image, its container and the element are recorded so that SetupScrollItemLook
			// can style them.
			StandardPanelItemControlParts spicpParts = rcContext.CurrentPanelItemStructure as StandardPanelItemControlParts;
			spicpParts.hcImage = hiImage;
			spicpParts.hcImageContainer = hdContainer;
			spicpParts.hcItem = hcElement;
		}
		private void SetupScrollImageAttribute(RenderingContext rcContext, HtmlImage hiImage, bool bScrollUp, PanelBase pbPanel)
		{
			string sImagePathRoot = pbPanel.GetImagePathRoot();

			string sImagePath = bScrollUp ? pbPanel.GetScrollUpImage() : pbPanel.GetScrollDownImage();
			string sImagePathHover = bScrollUp ? pbPanel.GetScrollUpImageHover() : pbPanel.GetScrollDownImageHover();

			string sDefaultUpImage = "scroll_up.gif";
			string sDefaultDownImage = "scroll_down.gif";

			string sDefaultImage = bScrollUp ? sDefaultUpImage : sDefaultDownImage;
			
			if (false == Utilities.IsStringEmpty(sImagePath))
			{
				string sImagePathCleared = string.Empty;
				
				// A configured image equal to the built-in file name is resolved through web
				// resources and only sets Src; any other path is resolved by the panel and also
				// stored in ImgDefault, and when it resolves to empty the image is hidden.
				if (sImagePath == sDefaultImage)
				{
					sImagePathCleared = rcContext.WebResources.GetWebResourceUrl (EResourceFileType.Image, EResourceScope.RunTime, bScrollUp ? pbPanel.ScrollUpImage : pbPanel.ScrollDownImage);
					hiImage.Src = sImagePathCleared;
				}
				else
				{
					sImagePathCleared = pbPanel.GetScrollImagePath(bScrollUp, false);

					if (false == Utilities.IsStringEmpty (sImagePathCleared))
					{
						hiImage.Src = sImagePathCleared;
						
						string sAttributeName = c_sAttributePart_Image + EMenuItemState.Default.ToString();
						hiImage.SetCustomAttribute(sAttributeName, sImagePathCleared);
					}
					else
					{
						hiImage.SetStyleVisibilityOn( false );
					}
				}
					
				ScriptManager.SetupImageRegistration(sImagePathCleared);
			}

			if (false == Utilities.IsStringEmpty(sImagePathHover))
			{
				string sImagePathHoverCleared = string.Empty;
				
				// This branch is chosen by the normal image path, not the hover path, so a
				// built-in normal image also makes the hover URL come from web resources, and in
				// that case no ImgHover attribute is written.
				if (sImagePath == sDefaultImage)
				{
					sImagePathHoverCleared = rcContext.WebResources.GetWebResourceUrl (EResourceFileType.Image, EResourceScope.RunTime, bScrollUp ? pbPanel.ScrollUpImageHover : pbPanel.ScrollDownImageHover);
				}
				else
				{
					sImagePathHoverCleared = pbPanel.GetScrollImagePath(bScrollUp, true);
					
					if (false == Utilities.IsStringEmpty (sImagePathHoverCleared))
					{
						string sAttributeName = c_sAttributePart_Image + EMenuItemState.Hover.ToString();
						hiImage.SetCustomAttribute(sAttributeName, sImagePathHoverCleared);
					}
				}

				ScriptManager.SetupImageRegistration(sImagePathHoverCleared);
			}
		}
		private void SetupScrollItemLook(RenderingContext rcContext, bool bScrollUp, PanelBase pbSubPanel)
		{
			string sScrollLook =  bScrollUp ? MenuRenderingData.GetScrollUpLook() : MenuRenderingData.GetScrollDownLook();

			Common.IItemLookCollection iilc = ItemHost.GetService (typeof(Common.IItemLookCollection)) as Common.IItemLookCollection;

			// If no look matches the configured name, the default look alone is used.
			ItemLook ilScrollItemLook = iilc.Find (sScrollLook) as ItemLook;
			ItemLook ilData = GetCombinedScrollItemlook (ilScrollItemLook );
			if (null != ilData)
			{
				StandardPanelItemControlParts spicpParts = rcContext.CurrentPanelItemStructure as StandardPanelItemControlParts;
				SetupItemLookAttributes(rcContext, spicpParts, null, pbSubPanel, ilData);
			}
		}
		
		protected void AddStandardEventHandlers(HtmlControl hcControl)
		{
			// The five handlers are attached to both panels and items, each calling the script
			// object with the element and the event.
			string sScriptObjectName = ScriptManager.ScriptObjectName;

			string sScriptMouseOverHandler = sScriptObjectName + c_sEventHandlerDefault_OnMouseOver;
			hcControl.SetOnMouseOver (sScriptMouseOverHandler);
			
			string sScriptMouseOutHandler = sScriptObjectName + c_sEventHandlerDefault_OnMouseOut;
			hcControl.SetOnMouseOut (sScriptMouseOutHandler);
			
			string sScriptMouseMoveHandler = sScriptObjectName + c_sEventHandlerDefault_OnMouseMove;
			hcControl.SetOnMouseMove (sScriptMouseMoveHandler);
			
			string sScriptMouseDownHandler = sScriptObjectName + c_sEventHandlerDefault_OnMouseDown;
			hcControl.SetOnMouseDown (sScriptMouseDownHandler);

			string sScriptMouseUpHandler = sScriptObjectName + c_sEventHandlerDefault_OnMouseUp;
			hcControl.SetOnMouseUp (sScriptMouseUpHandler);
		}
		protected void RemoveStandardEventHandlers(HtmlControl hcControl)
		{
			// Clears only mouse-over, mouse-out and mouse-move; the mouse-down and mouse-up
			// handlers remain.
			hcControl.SetOnMouseOver (null);
			hcControl.SetOnMouseOut (null);
			hcControl.SetOnMouseMove (null);
		}

		protected HtmlControl GetRootElement()
		{
			return m_hcRootElement;
		}
		protected HtmlControl GetFloatingPanelsContainerElement()
		{
			return m_hcFloatingPanelsContainerElement;
		}

		#endregion

		#region Standard properties and settings exploration methods

		protected static string GetNonBrakingSpaceText()
		{
			return c_sNonBrakingSpaceText;
		}
		protected bool GetUseDefaultCSS()
		{
			// Default CSS is used exactly when no custom CSS string is set.
			return (Utilities.IsStringEmpty(MenuRenderingData.GetCustomCSS()));
		}
		protected bool GetIsClientSideOnly()
		{
			// The menu counts as client-side only when view state is disabled on the host control.
			bool bIsClientSideOnly = (false == Control.EnableViewState);
			return bIsClientSideOnly;
		}

		#endregion

		#region Sliding panel helpers

		private void BuildSlidingElements(out HtmlBlockElement hdSlidingHost, out HtmlBlockElement hdSlidingChild)
		{
			// The host starts hidden and carries the shadow filter; callers place the panel inside
			// the child element.
			hdSlidingHost = new HtmlBlockElement();

			hdSlidingHost.SetClassName("menuSlidingHost");
			hdSlidingHost.SetStyleVisibilityOn(false);
			SetupStaticFilterAttributes(hdSlidingHost);

			hdSlidingChild = new HtmlBlockElement();
			hdSlidingChild.SetClassName("menuSlidingChild");

			hdSlidingHost.Controls.Add(hdSlidingChild);
		}
		private void SetupStaticFilterAttributes(HtmlControl hcElement)
		{
			IMenuRenderingData iMenuRenderingData = MenuRenderingData;
	
			int iStrength = iMenuRenderingData.GetShadowStrength ();

			// A shadow filter is applied only when the strength is non-zero.
			if (0 != iStrength)
			{
				Color clrShadow = iMenuRenderingData.GetShadowColor ();
				int iDirection = iMenuRenderingData.GetShadowDirection ();
				
				CSSManager.SetStyleStaticFilter(hcElement, StaticFilter.Shadow, clrShadow, iDirection, iStrength);
			}
		}
		
		#endregion

		#region Common helpers

		protected TemplateControl GetTemplateControlForItem(IPanelItemGenericData iPanelItemData)
		{
			// Returns null when the item has no template ID, when the host offers no template
			// collection, or when the match is not a TemplateControl.
			TemplateControl tcItemTemplateControl = null;
			string sTemplateID = iPanelItemData.GetTemplateID();
			if(false == Utilities.IsStringEmpty(sTemplateID))
			{
				Common.ITemplateCollection ITemplateCollection = iPanelItemData.Host.GetService(typeof(Common.ITemplateCollection)) as Common.ITemplateCollection;
				if(null != ITemplateCollection)
				{
					tcItemTemplateControl = ITemplateCollection.Find(sTemplateID) as TemplateControl;
				}
			}

			return tcItemTemplateControl;
		}

		private string GetContextControlClientID()
		{
			// Resolves a server ID within the menu's naming container to its client ID; if the
			// control is not found the raw ID is returned, and an empty ID is returned as is.
			string sContextControlID = MenuRenderingData.GetContextControlID ();
			
			if (false == Utilities.IsStringEmpty (sContextControlID))
			{
				Control cNamingContainer = Control.NamingContainer;
				if (null != cNamingContainer)
				{
					Control cContextControl = cNamingContainer.FindControl (sContextControlID);

					if (null != cContextControl)
					{
						sContextControlID = cContextControl.ClientID;
					}
				}
			}

			return sContextControlID;
		}
		private ItemLook GetCombinedScrollItemlook(ItemLook ilScrollItemLook)
		{
			Common.IItemLookCollection iilc = ItemHost.GetService (typeof(Common.IItemLookCollection)) as Common.IItemLookCollection;

			// The merge targets the object returned by Clone, not DefaultItemLook itself, with the
			// scroll look's values merged over the defaults.
			ItemLook ilDefaultItemLook = (ItemLook)iilc.DefaultItemLook.Clone();
			if(null != ilScrollItemLook)
			{
				ilDefaultItemLook.MergeIn(ilScrollItemLook);
			}

			return ilDefaultItemLook;
		}
		#endregion

		#endregion
	}
}
