/*
 * Renders a TabStrip's item tree as nested HTML tables inside one div: a row or column of root
 * tabs plus, for each root tab that has a submenu, a table of its sub-items. Render picks a
 * vertical or horizontal layout, and both first call BuildRootItemContainer. That method builds
 * each root tab through BuildItems and AddRow, and pushes each submenu table onto the
 * RenderingContext while raising CurrentStaticLevel. The layout builder then pops those tables
 * back off, one per level, and places them before or after the root tabs according to orientation.
 * The fields tabCount, rootElementsLook and childElementsLook are written and read across these
 * calls, so the order in which the helpers run decides which look and which id number each element
 * gets. Client behavior is wired through onclick and mouse attributes that call a script object
 * named by TSClientScriptId.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Designers
{
	using System;
	using System.Web.UI.HtmlControls;
	using System.Web.UI.WebControls;
	using System.Web.UI;
	using System.Drawing;
	using Syncfusion.Web.UI;
	using Syncfusion.Web.UI.HTML;
	using Syncfusion.Web.UI.WebControls.Tools.Menus;
	using Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils;
	using Syncfusion.Web.UI.WebControls.Tools.TabControl.Styles;
	using Orientation = Syncfusion.Web.UI.WebControls.Tools.Menus.Orientation;
    /// <summary>
    /// Class used to render the Tabstrip with default Style Configuration
    /// </summary>
    internal class TabStripRenderer : HTMLRendererBase
	{
		/// <summary>
		/// The TabStrip being rendered; every orientation, CSS class, spacing and separator setting
		/// is read from it, and its ClientID prefixes every generated id.
		/// </summary>
		private TabStrip tStrip;
		/// <summary>
		/// Rendernig Tabstrip
		/// </summary>
		/// <param name="tb"></param>
		public TabStripRenderer(TabStrip tb) : base(tb)
		{
			this.tStrip = tb;
		}
		/// <summary>
		/// Does nothing; all output is built during Render.
		/// </summary>
		public override void  PreRender(Syncfusion.Web.UI.WebControls.Tools.Common.PreRenderingContext prcContext)
		{}

        /// <summary>
        /// Name of the client-side object whose OnClick, OnMouseOver and OnMouseOut methods the
        /// generated event attributes call. For example, ClientID "TS1" gives "_sfTS1" and the
        /// handler "_sfTS1.OnClick(event,this)".
        /// </summary>
        public string TSClientScriptId
        {
            get { return "_sf" + this.tStrip.ClientID; }
        }


		/// <summary>
		/// Position of the root tab being built. BuildItems and AddRow put it into element ids, and
		/// AddTopGroupImage uses it to pick the end image. BuildRootItemContainer increments it
		/// once per root tab, and Render does not reset it.
		/// </summary>
		private int tabCount=0;
		/// <summary>
		/// Look of the most recently processed sub-item. BuildChildItemContainer sets it, and it is
		/// read there and in AddRow for level 2 cells; it keeps its previous value when an item has
		/// no ITabItemRenderingData.
		/// </summary>
		private TabItemLook childElementsLook;
		/// <summary>
		/// Look of the most recently processed item. BuildRootItemContainer sets it per root tab,
		/// but AddRightImage and AddLeftImage overwrite it with the look of whatever item they are
		/// given, sub-items included, so each reader sees the look of the last writer.
		/// </summary>
		private TabItemLook rootElementsLook;
        /// <summary>
        /// Setting the Count for the Tab
        /// </summary>
        public int TabCount
        {
            get
            {
                return this.tabCount;
            }
            set
            {
                this.tabCount = value;
            }
        }
        /// <summary>
        /// Overridden Render Method for Rendering Tabstrip
        /// </summary>
        /// <param name="rcContext">rcContext</param>
        public override void Render(RenderingContext rcContext)
        {
            // The root node is the panel whose Nodes are the top-level tabs.
            TabItemsTree tree = (TabItemsTree)this.ItemHost.ItemTree;
            PanelBase rootNode = (PanelBase)tree.RootNode;

            HtmlBlockElement tabDiv = new HtmlBlockElement();
            tabDiv.ID = tStrip.ClientID;
            // Reset before building: BuildRootItemContainer raises this once per submenu table it
            // pushes, and the layout builders use it as the count of tables to pop.
            rcContext.CurrentStaticLevel = 0;

            // Only the two vertical orientations use the column layout; every other value goes
            // through the horizontal builder.
            if (tStrip.Orientation == Syncfusion.Web.UI.WebControls.Tools.Menus.Orientation.VerticalLeftToRight ||
                tStrip.Orientation == Syncfusion.Web.UI.WebControls.Tools.Menus.Orientation.VerticalRightToLeft)
            {
                // The vertical builder returns its own container, which replaces the div created
                // above; the width and class below are applied to that replacement.
                tabDiv = BuildVerticalTab(rcContext, rootNode);
            }
            else
            {
                HtmlTable tabTable = BuildHorizontalTab(rcContext, rootNode);
                tabDiv.Controls.Add(tabTable);
            }


            tabDiv.Style.Add("width", tStrip.Width.ToString());
            tabDiv.Attributes.Add("class", tStrip.TopGroupCSS);

            tabDiv.RenderControl(rcContext.Output);
        }

        /// <summary>
        /// Building Vertical TabStrip
        /// </summary>
        /// <param name="rcContext">rcContext</param>
        /// <param name="pb">pb</param>
        private HtmlBlockElement BuildVerticalTab(RenderingContext rcContext, PanelBase pb)
        {

            HtmlBlockElement tabVerticalContainer = new HtmlBlockElement();
            HtmlGenericControlEx.SetCustomAttribute(tabVerticalContainer, "id", tStrip.ClientID + "_RootDiv");
            // ----------------- ROOT
            HtmlBlockElement rootContainer = null;
            // Must run before the loop below, because it fills the context's control stack with
            // the submenu tables and sets CurrentStaticLevel.
            rootContainer = BuildRootItemContainer(rcContext, pb);

            HtmlTable root = new HtmlTable();
            root.CellPadding = 0;
            root.CellSpacing = 0;
            MenuNode node = pb;
            HtmlGenericControlEx.SetCustomAttribute(root, "Index", node.Index);

            HtmlTableRow tr = new HtmlTableRow();

			HtmlTableCell tcMainMenu = new HtmlTableCell();

			tcMainMenu.Attributes.Add("valign","top");
			tcMainMenu.Controls.Add(rootContainer);

			// In left-to-right layout the root tab column is the first cell, so the submenu
			// columns follow on its right; right-to-left adds it last instead, further down.
			if (tStrip.Orientation == Syncfusion.Web.UI.WebControls.Tools.Menus.Orientation.VerticalLeftToRight)
			{
				tr.Cells.Add(tcMainMenu);
			}

            HtmlTableRow droplineRow = new HtmlTableRow();

            if (!Syncfusion.Web.UI.Utilities.IsDesignTime()) 
            {
                // Runs once per submenu table pushed by BuildRootItemContainer, reading the
                // current control and then popping it. The counter numbers the cells _R{n} from
                // CurrentStaticLevel-1 down to 0, so two root tabs with submenus give level 2 and
                // the cells _R1 then _R0. At design time no submenu cells are added.
                for (int internalCounter = rcContext.CurrentStaticLevel - 1; internalCounter >= 0; internalCounter--)
                {
                    HtmlTableCell tcCurrentSubMenu = new HtmlTableCell();
                    tcCurrentSubMenu.Attributes.Add("valign","top");
                    tcCurrentSubMenu.Controls.Add(rcContext.CurrentControl);
                    HtmlGenericControlEx.SetCustomAttribute(tcCurrentSubMenu,
                        "id",tStrip.ClientID + "_R" + internalCounter.ToString());
                    tr.Cells.Add(tcCurrentSubMenu);
                    rcContext.PopCurrentControl();
                }
            }

			if (tStrip.Orientation == Syncfusion.Web.UI.WebControls.Tools.Menus.Orientation.VerticalRightToLeft)
			{
				tr.Cells.Add(tcMainMenu);
			}

			root.Rows.Add(tr);
            
            tabVerticalContainer.Controls.Add(root);
            return tabVerticalContainer;
        }

        /// <summary>
        /// Building Horizontal TabStrip
        /// </summary>
        /// <param name="rcContext">rcContext</param>
        /// <param name="pb">pb</param>
        private HtmlTable BuildHorizontalTab(RenderingContext rcContext, PanelBase pb)
        {
            HtmlBlockElement rootContainer = null;
            // As in the vertical case, this must run first because it pushes the submenu tables
            // that the loop below consumes.
            rootContainer = BuildRootItemContainer(rcContext, pb);


            HtmlTable root = new HtmlTable();
            root.CellPadding = 0;
            root.CellSpacing = 0;
            root.Attributes.Add("width", "100%");
            HtmlTableRow tr = new HtmlTableRow();
            HtmlTableCell tc = new HtmlTableCell();
            tc.Attributes.Add("class", tStrip.TopLevel1GroupCSS);
            tc.Controls.Add(rootContainer);
            tr.Cells.Add(tc);
            // Top-to-bottom adds the tab row first so submenu rows appear beneath it;
            // bottom-to-top adds it after them, at the end.
            if (tStrip.Orientation == Orientation.HorizontalTopToBottom)
            {
                root.Rows.Add(tr);
            }

            HtmlTableRow droplineRow = new HtmlTableRow();
            if (!Syncfusion.Web.UI.Utilities.IsDesignTime())
            {    
                // Each pushed submenu table becomes its own full-width row with the Level2GroupCSS
                // class and the id {ClientID}_R{n}, n counting down from CurrentStaticLevel-1;
                // rows are added in the order the tables are popped.
                for (int internalCounter = rcContext.CurrentStaticLevel - 1; internalCounter >= 0; internalCounter--)
                {
                    HtmlTableCell tcCurrentSubMenu = new HtmlTableCell();
                    tcCurrentSubMenu.Controls.Add(rcContext.CurrentControl);
                    droplineRow = new HtmlTableRow();
                    droplineRow.Attributes.Add("width", "100%");
                    droplineRow.Attributes.Add("class", tStrip.Level2GroupCSS);
                    HtmlGenericControlEx.SetCustomAttribute(droplineRow,
                        "id", tStrip.ClientID + "_R" + internalCounter.ToString());
                    droplineRow.Cells.Add(tcCurrentSubMenu);
                    root.Rows.Add(droplineRow);
                    rcContext.PopCurrentControl();
                }
            }
            if (tStrip.Orientation == Orientation.HorizontalBottomToTop)
            {
                root.Rows.Add(tr);
            }
			
            return root;
        }
        /// <summary>
        /// Chooses the disabled look when the item reports GetDisabled and the normal combined look
        /// otherwise; the callers store the result in rootElementsLook or childElementsLook.
        /// </summary>
        private TabItemLook SetupLookAttributes(ITabItemRenderingData lookData, IPanelItemGenericData pl)
        {
            //Disabled Tabstripitem with look. If no look assigned, normal is used
            TabItemLook ilLook = (pl.GetDisabled()) ?
                lookData.CombinedLookDisabled : lookData.CombinedLook;

            return ilLook;
        }

        /// <summary>
        /// Builds the table of root tabs. In horizontal orientations every tab, separator and
        /// spacer is a cell in one row, and that row is added after the loop; in vertical
        /// orientations each becomes its own row at once. Example with separators on, spacing above
        /// zero and horizontal tabs A and B: start image, A, normal image, spacer, B, end image,
        /// spacer.
        /// </summary>
        private HtmlBlockElement BuildRootItemContainer(RenderingContext rcContext, PanelBase pb)
        {
            //Building the root node
            HtmlBlockElement container = new HtmlBlockElement();
            HtmlGenericControlEx.SetCustomAttribute(container, "id", tStrip.ClientID + "_RootDiv");
            container.Attributes.Add("width", "100%");

            HtmlTableCell childContainer = null;
            HtmlTable childSubContainer = null;
            HtmlTable root = SetTableAttributes();

            MenuNode node = pb;
            HtmlGenericControlEx.SetCustomAttribute(root, "Index", node.Index);

            HtmlTableRow tr = new HtmlTableRow();

            //Add the top group start image when separators are shown
            if (tStrip.TopGroupShowSeparators)
            {
                if (tStrip.Orientation == Orientation.HorizontalBottomToTop || tStrip.Orientation == Orientation.HorizontalTopToBottom)
                {
                    // The start image uses index -1, which AddTopGroupImage maps to the start
                    // graphic.
                    tr.Cells.Add(AddTopGroupImage(-1, -1));
                }
                else
                {
                    tr = new HtmlTableRow();
                    tr.Cells.Add(AddTopGroupImage(-1, -1));
                    root.Rows.Add(tr);
                }
            }

            foreach (MenuNode currentMenuItem in pb.Nodes)
            {
                //Get the look data
                IPanelItemGenericData pLevel1 = currentMenuItem as IPanelItemGenericData;
                ITabItemRenderingData loadTabLook = pLevel1 as ITabItemRenderingData;
                
                if (loadTabLook != null)
                {
                    // Only items that carry rendering data update the look. Otherwise the look
                    // from the previous tab is reused, and on the first tab it stays unset.
                    rootElementsLook = SetupLookAttributes(loadTabLook, pLevel1);
                }

                // Level "1" makes BuildItems take the cell ids from TabCount. BuildItems also
                // calls AddRightImage or AddLeftImage, which set rootElementsLook to this item's
                // look again.
                childContainer = BuildItems(rcContext, pLevel1, "1");
                if (tStrip.Orientation == Orientation.HorizontalBottomToTop || tStrip.Orientation == Orientation.HorizontalTopToBottom)
                {
                    tr.Cells.Add(childContainer);
                    //Add top group image
                    if (tStrip.TopGroupShowSeparators)
                    {
                        // TabCount still holds this tab's position because the increment comes at
                        // the end of the loop. The tab at position Count-1 therefore gets the end
                        // image, and the others get the normal one.
                        tr.Cells.Add(AddTopGroupImage(TabCount, pb.Nodes.Count));
                    }
                    //Add top group tab spcing
                    if (tStrip.TopGroupTabSpacing > 0)
                    {
                        tr.Cells.Add(AddEmptyCell());
                    }
                }
                else
                {
                    tr = new HtmlTableRow();
                    tr.Cells.Add(childContainer);
                    root.Rows.Add(tr);

                    //Add top group image
                    if (tStrip.TopGroupShowSeparators)
                    {
                        tr = new HtmlTableRow();
                        tr.Cells.Add(AddTopGroupImage(TabCount, pb.Nodes.Count));
                        root.Rows.Add(tr);
                    }
                    //Add top group tab spcing
                    if (tStrip.TopGroupTabSpacing > 0)
                    {
                        tr = new HtmlTableRow();
                        tr.Cells.Add(AddEmptyCell());
                        root.Rows.Add(tr);
                    }
                }

                // The item cell gets its normal class plus MMCss, SelCss and DefaultCss custom
                // attributes, which hold the hover, selected and default classes for the client
                // script. Enabled items also get mouse over and out handlers that call the script
                // object.
                if (rootElementsLook.ItemCSSClass != null)
                {
                    childContainer.Attributes.Add("class", rootElementsLook.ItemCSSClass);
                    HtmlGenericControlEx.SetCustomAttribute(childContainer, "MMCss", rootElementsLook.ItemHoverCSSClass);
                    HtmlGenericControlEx.SetCustomAttribute(childContainer, "SelCss", rootElementsLook.ItemSelectedCSSClass);
                    HtmlGenericControlEx.SetCustomAttribute(childContainer, "DefaultCss", rootElementsLook.ItemCSSClass);
                    if (!pLevel1.GetDisabled())
                    {
                        childContainer.Attributes.Add("onmouseover", String.Format("{0}.OnMouseOver(event,this)", this.TSClientScriptId));
                        childContainer.Attributes.Add("onmouseout", String.Format("{0}.OnMouseOut(event,this)", this.TSClientScriptId));
                    }
                }

                // This comes after the look-based CSS above, because building the submenu lets
                // AddRightImage and AddLeftImage overwrite rootElementsLook with sub-item looks.
                if (currentMenuItem.HasSubmenu)
                {
                    //Build the sub container
                    PanelBase subMenu = (PanelBase)currentMenuItem.SubMenu;
                    childSubContainer = BuildChildItemContainer(rcContext, subMenu);
                    // Each pushed table raises CurrentStaticLevel by one, so the level equals the
                    // number of root tabs with submenus; the layout builders pop exactly that
                    // many.
                    rcContext.CurrentStaticLevel += 1;
                    rcContext.PushCurrentControl(childSubContainer);
                }
                //This goes in the last
                TabCount += 1;
            }

            // Horizontal layouts collected every cell in one row, which is added only now;
            // vertical layouts already added their rows.
            if (tStrip.Orientation == Orientation.HorizontalBottomToTop || tStrip.Orientation == Orientation.HorizontalTopToBottom)
            {
                root.Rows.Add(tr);
            }

            container.Controls.Add(root);
            return container;
        }

        /// <summary>
        /// Maps TopGroupAlign onto the table: Right, Center and Left set the align attribute, while
        /// Justify stretches the table to full width instead; any other value sets neither. Height
        /// is 100% in every case.
        /// </summary>
        private HtmlTable SetTableAttributes()
        {
            HtmlTable rootTable = new HtmlTable();
            if (tStrip.TopGroupAlign == Alignments.Right)
            {
                rootTable.Align = "Right";
            }
            else if (tStrip.TopGroupAlign == Alignments.Center)
            {
                rootTable.Align = "Center";
            }
            else if (tStrip.TopGroupAlign == Alignments.Left)
            {
                rootTable.Align = "Left";
            }
            else if (tStrip.TopGroupAlign == Alignments.Justify)
            {
                rootTable.Attributes.Add("width", "100%");
            }
            rootTable.Attributes.Add("height", "100%");
            rootTable.CellSpacing = 0;
            rootTable.CellPadding = 0;
            return rootTable;
        }

        private HtmlTableCell AddEmptyCell()
        {
            HtmlTableCell emptyCell = new HtmlTableCell();
            // The spacer uses TopGroupTabSpacing for both width and height, so it separates tabs
            // in horizontal and vertical layouts alike.
            emptyCell.Width = tStrip.TopGroupTabSpacing.ToString();
            emptyCell.Height = tStrip.TopGroupTabSpacing.ToString();
            return emptyCell;
        }

        /// <summary>
        /// Picks the separator graphic from TopGroupSeparatorImagesFolderUrl: index -1 gives
        /// nrm_start.gif, totalTabs-1 gives nrm_end.gif, and anything else gives nrm_nrm.gif. With
        /// three tabs the calls are -1, 0, 1 and 2, giving start, normal, normal and end.
        /// </summary>
        private HtmlTableCell AddTopGroupImage(int tabIndex, int totalTabs)
        {
            HtmlTableCell imageCell = new HtmlTableCell();
            imageCell.Attributes.Add("valign", "top");
            HtmlBlockElement imgWrap = new HtmlBlockElement();
            HtmlImage imageSep = new HtmlImage();

            // The id joins ClientID and the index directly, e.g. "img_TS1-1" for the start image
            // and "img_TS12" for index 2.
            imageSep.ID = "img_" + tStrip.ClientID + tabIndex.ToString();
            if (tabIndex == -1) //set the first image
            {
                imageSep.Src = tStrip.TopGroupSeparatorImagesFolderUrl + "nrm_start.gif";
            }
            else if (tabIndex == totalTabs - 1) //this is the last image
            {
                imageSep.Src = tStrip.TopGroupSeparatorImagesFolderUrl + "nrm_end.gif";
            }
            else //normal image
            {
                imageSep.Src = tStrip.TopGroupSeparatorImagesFolderUrl + "nrm_nrm.gif";
            }

            imageSep.Border = 0;
            imgWrap.Controls.Add(imageSep);
            imageCell.Controls.Add(imgWrap);
            return imageCell;
        }
        
        /// <summary>
        /// Builds the table of one root tab's sub-items: one cell per item in a single row for
        /// horizontal layouts, or one row per item for vertical ones. The caller pushes the
        /// returned table onto the context; it is not placed here.
        /// </summary>
        private HtmlTable BuildChildItemContainer(RenderingContext rcContext, PanelBase pb)
        {
            HtmlTableCell childContainer = null;
            HtmlTable childSubContainer = new HtmlTable();

            childSubContainer.Attributes.Add("height", "100%");

            childSubContainer.CellPadding = 0;
            childSubContainer.CellSpacing = 0;
            
            MenuNode node = pb;
            HtmlGenericControlEx.SetCustomAttribute(childSubContainer, "Index", node.Index);
            HtmlTableRow tr = new HtmlTableRow();
            MenuNode parent = pb.ParentNode;
            if (null != parent)
                IDManager.GetPanelItemID(parent.Index, true);


            foreach (MenuNode currentItem in pb.Nodes)
            {
                IPanelItemGenericData pLevel2 = currentItem as IPanelItemGenericData;
                ITabItemRenderingData loadChildLook = pLevel2 as ITabItemRenderingData;

                if (loadChildLook != null)
                {
                    // Same rule as for root tabs: items without rendering data keep the previous
                    // sub-item look.
                    childElementsLook = SetupLookAttributes(loadChildLook, pLevel2);
                }

                childContainer = BuildItems(rcContext, pLevel2, "2");
                // The look's class is applied unless it is null or "TopItem", in which case the
                // cell gets no class from the look.
                if (childElementsLook.ItemCSSClass != null && childElementsLook.ItemCSSClass != "TopItem")
                {
                    childContainer.Attributes.Add("class", childElementsLook.ItemCSSClass);
                }
                if (tStrip.Orientation == Orientation.HorizontalBottomToTop || tStrip.Orientation == Orientation.HorizontalTopToBottom)
                {
                    tr.Cells.Add(childContainer);
                }
                else
                {
                    tr = new HtmlTableRow();
                    tr.Cells.Add(childContainer);
                    childSubContainer.Rows.Add(tr);
                }
            }

            // Horizontal layouts add their single row only after all cells are in it.
            if (tStrip.Orientation == Orientation.HorizontalBottomToTop || tStrip.Orientation == Orientation.HorizontalTopToBottom)
            {
                childSubContainer.Rows.Add(tr);
            }

            return childSubContainer;
        }
        /// <summary>
        /// Wraps one item in a cell holding a one-row table whose cells end up as [item image or
        /// left image][text][right image]. Left and right images are left out for the three
        /// vertical tab orientations, but an item's own image is still inserted. Level "1" marks a
        /// root tab, and any other value marks a sub-item.
        /// </summary>
        private HtmlTableCell BuildItems(RenderingContext rcContext, IPanelItemGenericData pl, string level)
        {
            HtmlTableCell outputNode = new HtmlTableCell();
            HtmlTable outputElement = new HtmlTable();

            outputElement.Attributes.Add("border", "0");
            outputElement.Attributes.Add("cellpadding", "0");
            outputElement.Attributes.Add("cellspacing", "0");

            MenuNode node = pl as MenuNode;
            HtmlGenericControlEx.SetCustomAttribute(outputElement, "Index", node.Index);

            // Disabled items get no onclick, so their clicks never reach the client script.
            if (!pl.GetDisabled())
            {
                outputElement.Attributes.Add("onclick", String.Format("{0}.OnClick(event,this)",this.TSClientScriptId));
            }

            // Root tabs are numbered by TabCount: {ClientID}_P{n} for the table and
            // roottd_{ClientID}_P{n} for the cell. Sub-items use their node Index instead, as
            // {ClientID}_I{index}.
            if (level == "1")
            {
                HtmlGenericControlEx.SetCustomAttribute(outputElement,
                    "id",
                    tStrip.ClientID + "_P" + this.TabCount);
                outputNode.Attributes.Add("id", "roottd_" + tStrip.ClientID + "_P" + this.TabCount);
            }
            else
            {
                outputElement.Attributes.Add("id",
                    tStrip.ClientID + "_I" + node.Index);
            }

            outputElement.Style.Add("cursor", "hand");
            outputElement.Style.Add("width", "100%");
            outputElement.Attributes.Add("height", "100%");
            // The push is undone at once, so the context's stack of submenu tables, which the
            // layout builders pop later, is left as it was.
            rcContext.PushCurrentControl(outputElement);
            rcContext.PopCurrentControl();


            #region Rendering the tabs
            // AddRow reads rootElementsLook for padding before AddRightImage below resets it to
            // this item's look.
            HtmlTableRow tr = AddRow(pl, level);

            TabStripItem tsItem = pl as TabStripItem;

			//Insert Right Image
			if (tStrip.TabOrientation != TabOrientation.VerticalBottomToTop &&
				tStrip.TabOrientation != TabOrientation.VerticalColumn &&
				tStrip.TabOrientation != TabOrientation.VerticalTopToBottom )
			{
				HtmlTableCell oRight = AddRightImage(tsItem);
				if ( oRight != null)
					 tr.Cells.Add(oRight);
			}

			//Insert Image
			if (tsItem.HasImage)
			{
				HtmlTableCell tc = new HtmlTableCell();
				HtmlImage img = new HtmlImage();
				img.Src = tsItem.ImageFullPath;
				tc.Controls.Add(img);
				// Inserted at position 0 so the item image comes before the text; when an item has
				// its own image, the left image is not added.
				tr.Cells.Insert(0,tc);				
			}
			//Insert Left Image
			else if ( tStrip.TabOrientation != TabOrientation.VerticalBottomToTop &&
				tStrip.TabOrientation != TabOrientation.VerticalColumn &&
				tStrip.TabOrientation != TabOrientation.VerticalTopToBottom)
			{
				HtmlTableCell oLeft = AddLeftImage(tsItem);
				if ( oLeft != null )
					 tr.Cells.Insert(0,oLeft);
			}

            outputElement.Rows.Add(tr);
            #endregion

            outputNode.Controls.Add(outputElement);
            return outputNode;
        }

		/// <summary>
		/// Writes the four text padding styles from the Value of the look's matching TextPadding
		/// properties.
		/// </summary>
		private void ApplyTextPaddingStyles(TabItemLook ilook, HtmlTableCell tableCell)
		{
			if ( ilook.TextPaddingTop.ToString() != null)
				tableCell.Style.Add("padding-top",ilook.TextPaddingTop.Value.ToString());

			if ( ilook.TextPaddingLeft.ToString() != null)
				tableCell.Style.Add("padding-left",ilook.TextPaddingLeft.Value.ToString());

			if ( ilook.TextPaddingBottom.ToString() != null)
				tableCell.Style.Add("padding-bottom",ilook.TextPaddingBottom.Value.ToString());

			if ( ilook.TextPaddingRight.ToString() != null)
				tableCell.Style.Add("padding-right",ilook.TextPaddingRight.Value.ToString());
	
		}

        /// <summary>
        /// Builds the text row: a single cell holding the item text, padding taken from
        /// rootElementsLook, orientation styling, and an id and class that depend on the level.
        /// </summary>
        private HtmlTableRow AddRow(IPanelItemGenericData pl, string level)
        {
            string attachEventHandler = String.Empty;
            //Add <tr>
            HtmlTableRow outputRow = new HtmlTableRow();
            //Add <td>
            HtmlTableCell outputCell = new HtmlTableCell();
            outputCell.Align = "Center";

            PanelBase parent = pl.ParentNode as PanelBase;
            MenuNode node = pl as MenuNode;
            if (parent.Nodes != null)
                parent.Nodes.IndexOf(node);

            //Adding alignments for the items
            ApplyTextPaddingStyles(rootElementsLook, outputCell);

            // VerticalTopToBottom uses the tb-rl writing mode so the text runs downward.
            // VerticalBottomToTop adds the IE BasicImage filter with rotation=2, a 180 degree
            // turn, so the same vertical text reads upward.
            if (tStrip.TabOrientation == TabOrientation.VerticalTopToBottom)
            {
                outputCell.Style.Add("writing-mode", "tb-rl");
            }
            else if (tStrip.TabOrientation == TabOrientation.VerticalBottomToTop)
            {
                outputCell.Style.Add("filter", "progid:DXImageTransform.Microsoft.BasicImage(rotation=2)");
                outputCell.Style.Add("writing-mode", "tb-rl");
            }


            // VerticalColumn stacks the characters instead, one per line, aligned to the top.
            if (tStrip.TabOrientation == TabOrientation.VerticalColumn)
            {
                outputCell.Attributes.Add("valign", "top");
                outputCell.InnerHtml = SplitCharacters(pl.GetText());
            }
            else
            {
                outputCell.Attributes.Add("valign", "middle");
                outputCell.InnerHtml = pl.GetText();
            }

            outputCell.NoWrap = true;


            // Root text cells get td_{ClientID}_P{TabCount} and the root look's text class.
            // Sub-item cells get td_{ClientID}_I{TabCount}, where TabCount still holds the parent
            // root tab's position while its submenu is built.
            if (level == "1")
            {
                outputCell.Attributes.Add("align", "left");
                outputCell.Attributes.Add("id", "td_" + tStrip.ClientID + "_P" + this.TabCount);
                outputCell.Attributes.Add("class", rootElementsLook.TextCellCSSClass);
            }
            else
            {
                outputCell.Attributes.Add("id", "td_" + tStrip.ClientID + "_I" + this.TabCount);
                // A sub-item's text class is applied only when it is set and is not "TextCell".
                if (childElementsLook.TextCellCSSClass != null)
                    if (childElementsLook.TextCellCSSClass != "TextCell")
                    {
                        outputCell.Attributes.Add("class", childElementsLook.TextCellCSSClass);
                    }

            }

            outputRow.Cells.Add(outputCell);
            return outputRow;
        }
        /// <summary>
        /// Resets rootElementsLook from the given item when the item carries rendering data.
        /// Returns a cell with the right image, or null when RightImageUrl is null or empty, in
        /// which case the caller adds no cell.
        /// </summary>
        private HtmlTableCell AddRightImage(TabStripItem tabItem)
        {
            IPanelItemGenericData ipl = tabItem as IPanelItemGenericData;

            ITabItemRenderingData loadChildLook = ipl as ITabItemRenderingData;
            if (loadChildLook != null)
            {
                rootElementsLook = SetupLookAttributes(loadChildLook, ipl);
            }

            HtmlTableCell outputTDImage = null;

            if (rootElementsLook.RightImageUrl != null && rootElementsLook.RightImageUrl != "")
            {
                outputTDImage = new HtmlTableCell();
                outputTDImage.Attributes.Add("class", rootElementsLook.RightImageCSS);
                HtmlImage outputImage = new HtmlImage();

                // A zero width or height adds no size style, leaving that dimension unset on the
                // image.
                if (rootElementsLook.RightImageWidth.Value != 0)
                {
                    outputImage.Style.Add("width", rootElementsLook.RightImageWidth.Value.ToString());
                }
                if (rootElementsLook.RightImageHeight.Value != 0)
                {
                    outputImage.Style.Add("height", rootElementsLook.RightImageHeight.Value.ToString());
                }
                outputImage.Attributes.Add("src", rootElementsLook.RightImageUrl);
                outputTDImage.Controls.Add(outputImage);
            }

            return outputTDImage;
        }
        /// <summary>
        /// Mirror of AddRightImage for the left image, including the reset of rootElementsLook and
        /// the null result when LeftImageUrl is null or empty.
        /// </summary>
        private HtmlTableCell AddLeftImage(TabStripItem tabItem)
        {
            IPanelItemGenericData ipl = tabItem as IPanelItemGenericData;

            ITabItemRenderingData loadChildLook = ipl as ITabItemRenderingData;
            if (loadChildLook != null)
            {
                rootElementsLook = SetupLookAttributes(loadChildLook, ipl);
            }

            HtmlTableCell outputTDImage = null;

            if (rootElementsLook.LeftImageUrl != null && rootElementsLook.LeftImageUrl != "")
            {
                outputTDImage = new HtmlTableCell();
                outputTDImage.Attributes.Add("class", rootElementsLook.LeftImageCSS);
                HtmlImage outputImage = new HtmlImage();

                if (rootElementsLook.LeftImageWidth.Value != 0)
                {
                    outputImage.Style.Add("width", rootElementsLook.LeftImageWidth.Value.ToString());
                }
                if (rootElementsLook.LeftImageHeight.Value != 0)
                {
                    outputImage.Style.Add("height", rootElementsLook.LeftImageHeight.Value.ToString());
                }
                outputImage.Attributes.Add("src", rootElementsLook.LeftImageUrl);
                outputTDImage.Controls.Add(outputImage);
            }

            return outputTDImage;
        }
        /// <summary>
        /// used to render string as top to bottom for vertical tab presentation.
        /// each character is followed by an html line break, so it appears on its own line.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private string SplitCharacters(string str)
        {
            string retStr = string.Empty;
            // Example: "Tab" becomes "T<br>a<br>b<br>", with a break after the last character too.
            for (int i = 0; i < str.Length; i++)
            {
                retStr += str[i] + "<br>";
            }
            return retStr;
        }

        /// <summary>
        /// Empty: items are built in Render and its helpers instead.
        /// </summary>
        protected override void BuildSingleRootPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
        {

        }

        protected override void BuildSingleSubPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
        {
        }

        /// <summary>
        /// Returns null, so no panel item structure is provided.
        /// </summary>
        protected override IPanelItemStructure InitPanelItemStructure(HtmlControl hcPanellItem)
        {
            return null;
        }
    }
}
