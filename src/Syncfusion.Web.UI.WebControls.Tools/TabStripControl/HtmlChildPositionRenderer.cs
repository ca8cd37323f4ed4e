using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Generic;

using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.HTML;
using static Syncfusion.Web.UI.CSSManager;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
    #region HtmlRenderBase
	/// <summary>
	/// Basic class of TabStrip child elements location, (TopPosition, RightPosition, BottomPosition, LeftPosition)
	/// </summary>
	/// <remarks>
	/// This class is abstract.
	/// </remarks>
    public abstract class HtmlChildPositionRenderBase : HtmlRenderBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
        protected HtmlChildPositionRenderBase()
		{
		}

		#region Public methods
		/// <summary>
		/// Main method of rendering. 
		/// </summary>
		/// <param name="ctrlParent">Parent of TabStrip.</param>
		/// <param name="iTab">Instance of <see cref="ITabStripRenderingData"/>.</param>
		public void Render(Control ctrlParent, ITabStripRenderingData iTab)
		{
			RenderTableElement(ctrlParent, iTab);
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Method that creates TabStrip table with two rows and two columns.
		/// </summary>
		/// <param name="ctrlParent">Parent of the table.</param>
		/// <param name="iTab">Instance of <see cref="ITabStripRenderingData"/>.</param>
		protected void RenderTableElement(Control ctrlParent, ITabStripRenderingData iTab)
		{
            HtmlTableEx htTable = new HtmlTableEx();

			ctrlParent.Controls.Add(htTable);

			TabStrip tbsStrip = iTab as TabStrip;
			
			string sTable = iTab.ControlRootTableCSSClass;

			if ( UseAutoFormat(iTab) )
			{
				TabStripAutoFormatSettingBase asStripAutoFormat = ((IAutoFormat)tbsStrip).GetCurrentAutoFormat() as TabStripAutoFormatSettingBase;
				sTable = asStripAutoFormat.ControlRootTableCSSClass;
			}

			HtmlGenericControlEx.SetClassName(htTable, sTable);

			if ( iTab.WidthRestrictionEnabled )
			{
                // The 1px width lets the table shrink to its content while width restriction is
                // on; any other explicit control width makes the table fill its container.
                HtmlGenericControlEx.SetStyle(htTable, CSSStyle.Width, Unit.Pixel(1).ToString());//1px only for compatibility with Border Box Model
			}
			else if (!tbsStrip.Width.IsEmpty)
			{
				HtmlGenericControlEx.SetStyle(htTable, CSSStyle.Width, "100%");

			}

			// Contents are rendered after the table is attached and styled; subclasses decide only
			// the order and placement of the levels.
			RenderContents(htTable, iTab);
		}

		/// <summary>
		/// Creates an inner element for the a parent element.
		/// </summary>
		/// <param name="htTable">Parentelement for the root element.</param>
		/// <param name="iTab">Instance of <see cref="ITabStripRenderingData"/>.</param>
        protected virtual void RenderContents(HtmlTable htTable, ITabStripRenderingData iTab)
		{
			// The base order puts the root level row above the sub-level rows, giving the bottom
			// position; the top renderer reverses this.
			RenderRootLevel(htTable, iTab);
			RenderSubLevel(htTable, iTab);
		}

		/// <summary>
		/// Returns the contain of parent, <see cref="HtmlTableRow"/> or <see cref="HtmlTableCell"/>.
		/// </summary>
		/// <param name="ctrlParent">Parent of contains.</param>
		/// <returns>Returns the <see cref="HtmlTableCell"/>.</returns>
		protected virtual HtmlControl GetLevelContainer(HtmlControl ctrlParent)
		{
            // The parent must be an HtmlTableEx; a plain HtmlTable or a row makes the cast yield
            // null, and the next Add then fails. Subclasses that pass a row override this method.
            HtmlTable htTable = ctrlParent as HtmlTableEx;
            
            HtmlTableRow htrRootRow = new HtmlTableRow();
			htTable.Rows.Add(htrRootRow);

			HtmlTableCell htcTabPanelCell = new HtmlTableCell();
			htrRootRow.Cells.Add(htcTabPanelCell);

			return htcTabPanelCell;
		}		

		#endregion

		#region Private methods
		#region Protected RenderLevel
		protected void RenderRootLevel(HtmlControl ctrlParent, ITabStripRenderingData iTab)
		{
			TabStrip tbsStrip = iTab as TabStrip;
			TabPanel tpPanel = tbsStrip.TabCore.ItemTree.RootPanel;

			HtmlControl htcContainer = GetLevelContainer(ctrlParent);

			HtmlRenderingFactory rfFactory = GetRenderingFactory(tbsStrip.TabCore);

			// The layout comes from GetInheritTabRootItemsLayout, so an auto format can replace
			// the configured layout for non-vertical strips.
			HtmlTabPanelRenderBase htTabPanel = rfFactory.GetItemLayout(GetInheritTabRootItemsLayout(tpPanel));
			htTabPanel.Render(htcContainer, tpPanel);
		}

		/// <summary>
		/// Renders the sub level items  divided on levels.
		/// </summary>
		/// <param name="ctrlParent">The parent element.</param>
		/// <param name="iTab">Instance of <see cref="ITabStripRenderingData"/>.</param>
		protected void RenderSubLevel(HtmlControl ctrlParent, ITabStripRenderingData iTab)
		{
			// The hashtable keys are depth indexes 0..n-1, each holding all items at that depth.
			Hashtable htLevels = GetLevelTree(iTab);

			TabStrip tbsStrip = iTab as TabStrip;
			
			// Runs Count-1 times: the deepest level is never given its own container, because each
			// container holds the sub-panels of the level above it. For example, a tree with
			// depths 0, 1 and 2 gives two containers, for the children of depth 0 and depth 1
			// items.
			for ( int nLevel = 0; nLevel < htLevels.Count - 1; nLevel++)
			{	
				// Level 0 uses the strip's RootItems rather than the collected list, so the root
				// set is taken from the strip itself.
				IList ilLevel = (nLevel == 0) ? tbsStrip.RootItems 
					: htLevels[nLevel] as IList;

                HtmlControl htcContainer = GetLevelContainer(ctrlParent);

				RenderLevel(htcContainer, ilLevel, iTab);
			}
		}

		/// <summary>
		/// Renders each level.
		/// </summary>
		/// <param name="ctrlParent">Partent of level container.</param>
		/// <param name="ilItems">Items of level.</param>
		/// <param name="iTab">Instance of <see cref="ITabStripRenderingData"/>.</param>
		protected void RenderLevel(HtmlControl ctrlParent, IList ilItems, ITabStripRenderingData iTab)
		{
			TabStrip tbsStrip = iTab as TabStrip;

			foreach (ITabStripItemRenderingData iStripItem in ilItems)
			{
				// A sub-panel is rendered for a selected item with children, or for every item
				// with children when running outside the designer without AutoPostBack, so the
				// client can switch tabs without a postback.
				bool bCheckTabs = iStripItem.HasSubNodes &&
					(iStripItem.Selected ||
					(!Shared.Utilities.IsDesignTime() && !tbsStrip.AutoPostBack));

				if ( bCheckTabs )
				{	
					TabStrip tbsStrip1 = iTab as TabStrip;
					TabCore tcCore = tbsStrip1.TabCore;
					HtmlRenderingFactory rfFactory = GetRenderingFactory(tcCore);
					HtmlTabPanelRenderBase htTabPanel = rfFactory.GetItemLayout(GetInheritTabRootItemsLayout(iStripItem.SubPanel));
					htTabPanel.Render(ctrlParent, iStripItem.SubPanel);
				}
			}
		}

		private Hashtable GetLevelTree(ITabStripRenderingData iTab)
		{
			Hashtable htRes = new Hashtable();

			int nLevel = 0;

			ProcessCreateLevelTree(htRes, nLevel, iTab.Items);

			return htRes;
		}

		private void ProcessCreateLevelTree(Hashtable htRes, int nLevel, IList iItems)
		{	
			// The same list is reused for all items at one depth, so siblings from different
			// parents share a level.
			ArrayList alLevelItems = htRes[nLevel] as ArrayList;

			if ( alLevelItems == null)
			{
				alLevelItems = new ArrayList();
				htRes[nLevel] = alLevelItems;
			}

			foreach (ITabStripItemRenderingData iRenderingItem in iItems)
			{
				alLevelItems.Add(iRenderingItem);

				if ( iRenderingItem.HasSubNodes )
				{
					// The depth is raised for the recursive call and restored afterwards, so later
					// siblings stay at the current depth.
					nLevel++;
                    ProcessCreateLevelTree(htRes, nLevel, iRenderingItem.Items);
					nLevel--;
				}
			}
		}

		private TabLayout GetInheritTabRootItemsLayout(TabPanel tpPanel)
		{
			// The root panel takes the strip's own layout; nested panels inherit the layout of
			// their child items.
			TabLayout tlLayout = tpPanel.IsRoot ? tpPanel.TabStrip.TabLayout : 
				tpPanel.GetInheritChildItemsLayout();

			// The auto format overrides the layout only when the chosen layout is not vertical; a
			// vertical layout is always kept.
			bool bValidateLayout = 
				(tlLayout != TabLayout.Vertical) && 
				UseAutoFormat(tpPanel.TabStrip);

			if ( bValidateLayout )
			{
				TabStrip tbsStrip = tpPanel.TabStrip;
				TabStripAutoFormatSettingBase asAutoFormat = 
					((IAutoFormat)tbsStrip).GetCurrentAutoFormat() as TabStripAutoFormatSettingBase;

				tlLayout = asAutoFormat.TabLayout;
			}

			return tlLayout;
		}
		#endregion
		#endregion
	}
    #endregion

    #region HtmlChildTopPositionRenderer
	/// <summary>
	/// Provides a Top Position innerelement of the root element.
	/// </summary>
    public class HtmlChildTopPositionRenderer : HtmlChildPositionRenderBase
	{
		#region Protected methods

		/// <summary>
		/// The rendering method.
		/// </summary>
		/// <param name="htTable">A parent element.</param>
		/// <param name="iTab">An instance of an interface that provides rendering data (properties).</param>
        protected override void RenderContents(HtmlTable htTable, ITabStripRenderingData iTab)
		{
			// The sub-levels are rendered first, so they appear above the root row.
			RenderSubLevel(htTable, iTab);
			RenderRootLevel(htTable, iTab);
		}

		#endregion
	}
    #endregion

	#region HtmlChildLeftPositionRenderer
	/// <summary>
	/// Provides a Left Position innerelement of the root element.
	/// </summary>
    public class HtmlChildLeftPositionRenderer : HtmlChildPositionRenderBase
	{
		#region Protected methods

		/// <summary>
		/// The rendering method.
		/// </summary>
		/// <param name="htTable">A parent element.</param>
		/// <param name="iTab">An instance of an interface that provides rendering data (properties).</param>
        protected override void RenderContents(HtmlTable htTable, ITabStripRenderingData iTab)
		{
            // Levels sit side by side as cells of a single row instead of stacked rows.
            HtmlTableRow htrRow = new HtmlTableRow();
            htTable.Rows.Add(htrRow);
			
			// The sub-level cells come before the root cell, so the sub-levels sit to the left.
			RenderSubLevel(htrRow, iTab);
			RenderRootLevel(htrRow, iTab);
		}
		/* ============================
		 * The Container of level can:
		 * 1) or <SubLevelCell>|<RootLevelCell>
		 * 2) or <RootLevelCell>|<SubLevelCell>
		 * ============================
		 */
        protected override HtmlControl GetLevelContainer(HtmlControl ctrlParent)
		{
			// The parent must be a table row here; RenderContents supplies one.
			HtmlTableRow htrLevelRow = ctrlParent as HtmlTableRow;

			HtmlTableCell htrTabPanelCell = new HtmlTableCell();
			htrLevelRow.Cells.Add(htrTabPanelCell);

			return htrTabPanelCell;
		}		
		#endregion
	}
    #endregion

    #region HtmlChildBottomPositionRenderer
	/// <summary>
	/// Provides a Bottom Position innerelement of the root element.
	/// </summary>
    public class HtmlChildBottomPositionRenderer : HtmlChildPositionRenderBase
    {
    }
    #endregion

    #region HtmlChildRigthPositionRenderer
	/// <summary>
	/// Provides a Right Position innerelement of the root element.
	/// </summary>
    public class HtmlChildRigthPositionRenderer : HtmlChildPositionRenderBase
	{
		#region Protected methods

        protected override void RenderContents(HtmlTable htTable, ITabStripRenderingData iTab)
		{
            HtmlTableRow htrRow = new HtmlTableRow();
            htTable.Rows.Add(htrRow);

			// The root cell comes first, so the sub-levels sit to the right of it.
			RenderRootLevel(htrRow, iTab);
			RenderSubLevel(htrRow, iTab);
		}

		/* ============================
		 * The Container of level can:
		 * 1) or <SubLevelCell>|<RootLevelCell>
		 * 2) or <RootLevelCell>|<SubLevelCell>
		 * ============================
		 */
        protected override HtmlControl GetLevelContainer(HtmlControl ctrlParent)
		{
			HtmlTableRow htrLevelRow = ctrlParent as HtmlTableRow;

			HtmlTableCell htrTabPanelCell = new HtmlTableCell();
			htrLevelRow.Cells.Add(htrTabPanelCell);

			return htrTabPanelCell;
		}		
		#endregion
	}
    #endregion
}
