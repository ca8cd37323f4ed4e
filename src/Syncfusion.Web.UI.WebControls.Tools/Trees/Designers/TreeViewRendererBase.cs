using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using Syncfusion.Web.UI.WebControls.Tools.Trees;
using Syncfusion.Web.UI.WebControls.Tools.Trees.Utils;

namespace Syncfusion.Web.UI.WebControls.Tools.Trees.Designers
{
	/// <summary>
	/// Home of the code-generation and writing functions that actually write out a
	/// particular tree style.  All predefined renderers extend this class
	/// </summary>
	internal class TreeViewRendererBase : HTMLRendererBase
	{
		private TreeView tview;
		private int treeNodesCount;

		#region dev support

		public int TreeNodesCount
		{
			get
			{
				return treeNodesCount;
			}
		}

		#endregion


		#region Initializer methods

		public TreeViewRendererBase(TreeView tv)
			:base(tv)
		{
			tview = tv;
		}

		#endregion


		#region Helper Funcions
	
		public string TVClientScriptId
		{
			get
			{
				return "_sf" + tview.ClientID;
			}
		}
		#endregion Helper Funcions


		#region Render function overrides

		/// <summary>
		/// Intentionally empty. All markup is produced in Render.
		/// </summary>
		public override void PreRender(PreRenderingContext prcContext)
		{


		}

		//gets the tree ready to go by sending it to buildElements function
		public override void Render(RenderingContext rcContext)
		{
			TreeViewItemsTree itTree = (TreeViewItemsTree)ItemHost.ItemTree;
			PanelBase pbRootPanel = (PanelBase)itTree.RootNode;		
			HtmlBlockElement hblRootMenuElement = new HtmlBlockElement();

			// Width and height come from the control's Unit values. With overflow:auto, a tree
			// larger than the box scrolls inside it instead of stretching the page.
			hblRootMenuElement.Style.Add("width",tview.Width.ToString());
			hblRootMenuElement.Style.Add("height",tview.Height.ToString());
			hblRootMenuElement.Style.Add("overflow","auto");

			hblRootMenuElement.ID = tview.ClientID;
			hblRootMenuElement.ClassName = tview.CssClass;
		

			HtmlGenericControlEx.SetCustomAttribute(hblRootMenuElement, "Expanded","true"); 

			// Client handlers are reached through the script object named by TVClientScriptId. For
			// a control with ClientID "tv1", that name is "_sftv1".
			string onKeyUpMethod = TVClientScriptId + ".OnKeyUp(event, this)";
			hblRootMenuElement.Attributes.Add("onkeyup",onKeyUpMethod);

			// The level is reset to zero and the outer div is pushed before any rows are built, so
			// that nested rows are pushed beneath it.
			rcContext.CurrentStaticLevel = 0;
			rcContext.PushCurrentControl(hblRootMenuElement);
			//Render the root level in TreeView
			HtmlBlockElement hblRootItemContainer = null;					
			hblRootItemContainer = BuildRootItemContainer(rcContext, pbRootPanel);	
	
			hblRootMenuElement.Controls.Add(hblRootItemContainer);

			hblRootMenuElement.RenderControl(rcContext.Output);
		}

		/// <summary>
		/// Writes one panel as a container div whose id is ClientID + "_P" + panel index, then one
		/// row per node. It recurses into each child panel that is already present, so the whole
		/// loaded subtree is emitted in a single pass.
		/// </summary>
		private HtmlBlockElement BuildRootItemContainer(RenderingContext rcContext, PanelBase pb)
		{
			HtmlBlockElement rootItemContainer = new HtmlBlockElement();
			HtmlBlockElement rootItemElement = null;
			HtmlBlockElement subPanelContainerElement = null;

			//assign id to root item container
			string rootItemContainerID = tview.ClientID + "_P" + pb.Index;
			// Counts panel containers together with node cells (see AddRow), so TreeNodesCount is
			// more than the number of nodes alone.
			treeNodesCount++;

			HtmlGenericControlEx.SetCustomAttribute(rootItemContainer, "id",rootItemContainerID);
			MenuNode mnParentNode = pb.ParentNode;
		
			//set custom attribute for the parent item
			if(mnParentNode != null)
			{
				string strParentID;
				strParentID = tview.ClientID + "_I" + mnParentNode.Index;
			    HtmlGenericControlEx.SetCustomAttribute(rootItemContainer, "ParentItem", strParentID);
				
				}
			
			//Loop through the nodes collection and get each node.
			foreach(MenuNode mn in pb.Nodes)
			{
				IPanelItemGenericData rootItemData = mn as IPanelItemGenericData;
				
				//Add a row for each rootItem.
				rootItemElement = BuildRootElements(rcContext, rootItemData, pb.Level);
				rootItemContainer.Controls.Add(rootItemElement);				
				
				// A node loaded through server callback gets an empty hidden placeholder div
				// instead of its children. Its SubMenu attribute points at this placeholder, so
				// the client has a target to fill once the node is opened.
				if(((TreeViewNode)mn).ExpandMode == ExpandMode.ServerSideCallback)
				{
					// Add dummy Div container when node service side
					subPanelContainerElement = new HtmlBlockElement();
					subPanelContainerElement.ID = "Dummy" + tview.ClientID + "_" + mn.Index;
					subPanelContainerElement.Style.Add("display","none");
					HtmlGenericControlEx.SetCustomAttribute(rootItemElement, "SubMenu",subPanelContainerElement.ID);
					((ControlCollection)rootItemContainer.Controls).Add(subPanelContainerElement);
				}
				//check if there is anything at the next level down
				//if there is then recursively call this function to continue the process
				//if not then simply return.
				else if(mn.HasSubmenu == true)
				{
										
					PanelBase hostPanel = (PanelBase)mn.SubMenu;
					// The child panel is built before the display style is set. A collapsed branch
					// is still fully written out and only hidden with display:none.
					subPanelContainerElement = BuildRootItemContainer(rcContext, hostPanel);
					HtmlGenericControlEx.SetCustomAttribute(subPanelContainerElement, "Index",mn.Index);
					((ControlCollection)rootItemContainer.Controls).Add(subPanelContainerElement);
					
					//check if the item is expanded or not
					if (((TreeViewNode)mn).Expanded==false)
						subPanelContainerElement.Style.Add("display","none");
					else
						HtmlGenericControlEx.SetCustomAttribute(subPanelContainerElement, "Expanded","true");

				}
			}

			return rootItemContainer;
		}

		private HtmlBlockElement BuildRootElements(RenderingContext rcContext, IPanelItemGenericData pl, int level)
		{
			HtmlBlockElement hblRootItemContainer = new HtmlBlockElement();
			HtmlTable hbRootTable = new HtmlTable();
			hbRootTable.Attributes.Add("border","0");
			hbRootTable.Attributes.Add("cellpadding", "0");
			hbRootTable.Attributes.Add("cellspacing", "0");
			//Set the current control to the hblElement created above.
			rcContext.PushCurrentControl(hblRootItemContainer);
			
			// The default row class is set first. It is then replaced by the node's own class when
			// that is non-empty. The nodeRowCss attribute is only written when one of the two
			// classes is non-empty.
			hblRootItemContainer.Attributes.Add("class",tview.DefaultNodeRowCss);
			TreeViewNode tvNode = pl as TreeViewNode;
			//check which CSSclass to assign NodeStyleCss or TreeViewstyleCss.
			if (tvNode.NodeRowCss != string.Empty)
			{
				hblRootItemContainer.Attributes.Add("class",tvNode.NodeRowCss);
				HtmlGenericControlEx.SetCustomAttribute(hblRootItemContainer, "nodeRowCss",tvNode.NodeRowCss);
			}
			else if (tview.DefaultNodeRowCss != string.Empty)
			{
				hblRootItemContainer.Attributes.Add("class",tview.DefaultNodeRowCss);
				HtmlGenericControlEx.SetCustomAttribute(hblRootItemContainer, "nodeRowCss",tview.DefaultNodeRowCss);
			}
			// When a hover row class exists, the mouse handlers go on the whole row. Otherwise
			// AddRow puts them on the text cell only.
			if (tview.HoverNodeRowCss != "")
			{
				AddEventHandlers(hblRootItemContainer);
			}
			HtmlGenericControlEx.SetCustomAttribute(hblRootItemContainer,"ExpandMode",tvNode.ExpandMode.ToString());
		
			// The row div is the current control at this point, so the row receives id ClientID +
			// "_I" + index and its HostPanel and SubMenu links.
			SetupSingleTreeViewNode(rcContext,(MenuNode)pl);
			//As we have a table structure for tree element
			//create a table element and give it border of 0
			
			hbRootTable.Rows.Add(AddRow(pl, level));
			hblRootItemContainer.Controls.Add(hbRootTable);
			
			return hblRootItemContainer;
		}

		// AddRow  Function. Takes indent into accout
		private HtmlTableRow AddRow(IPanelItemGenericData pl, int level)
		{	
			int arrayIndex =0;
			string imgName=string.Empty;
			HtmlTableRow rootItemTableRow = new HtmlTableRow();	//creating row
			HtmlTableCell tdItem = new HtmlTableCell();			//creating cell
			
			// get the node index and path from the parent node.
			PanelBase pbParent = pl.ParentNode as PanelBase;
			MenuNode node = pl as MenuNode;
	
			//construct a string for the node ID
			string nodeId = tview.ClientID + "_I" + node.Index;
			
			//aquire the node index for that node within its parent panel
			if(pbParent.Nodes != null)
			{
				arrayIndex = pbParent.Nodes.IndexOf(node);
			}

			// The && binds tighter than ||. Lines alone are enough for the expander image. Without
			// lines, both the expand and the collapse URL must be set.
			if(tview.ShowLines || tview.ExpandImageUrl != string.Empty && tview.CollapseImageUrl != string.Empty)
			{
				imgName = GetImageName(arrayIndex, level, pl);

				if(imgName != string.Empty)
				{
					//if there is an expand image or lines to be created
					//add an image to tree view otherwise do not add an image
					rootItemTableRow.Cells.Add(AddImage(imgName, node));
				}

			}

			// Ancestor indent cells are inserted at position 0, so they land to the left of the
			// expander image added just above.
			AddShowLines(rootItemTableRow,pl);
				
			TreeViewNode tvNode = pl as TreeViewNode;
			//Getting Host TreeView from the node and Assiging to tree
			TreeView tree = (tvNode.Host.GetService(typeof(WebControl))) as TreeView;
			
			// Getting UniqueID of the Node
			string uniqueid = tvNode.UniqueID + "_" + tvNode.TemplateID;
			// Finding the node template Container of Uniqueid
			TVNodeTemplateContainer tvContainer = tree.FindNodeTemplateContainer(uniqueid);
			// checking whether Template Container is not null
			if(tvContainer != null)
			{
				// building the element
				tdItem = BuildTemplatedChildElements(tvContainer);
			}
			else
			{
			//Add Image if specified	
			IStandardPanelItemRenderingData itmChildPanelItemData = pl as IStandardPanelItemRenderingData;
			// The node image is shown when the node has its own image, or when it is a leaf and a
			// leaf image URL is set. For an expanded node, the expanded-parent image takes
			// precedence over both.
			if(itmChildPanelItemData.HasImage == true || ((tview.LeafNodeImageUrl != "") && (pl.HasSubmenu == false)))
			{
				HtmlImage imgElement = new HtmlImage();
				if (tvNode.Expanded && tview.ExpandedParentNodeImageUrl!= string.Empty)
					imgElement.Attributes.Add("src",tview.ExpandedParentNodeImageUrl);
				else
					if(itmChildPanelItemData.HasImage == true)
						imgElement.Attributes.Add("src",itmChildPanelItemData.ImageFullPath);
					else
						imgElement.Attributes.Add("src",tview.LeafNodeImageUrl);
				HtmlTableCell htcImageCell = new HtmlTableCell();
				imgElement.Attributes.Add("id","lImg_" + nodeId);
				HtmlGenericControlEx.SetCustomAttribute(imgElement, "ImgName", itmChildPanelItemData.ImageFullPath);
				htcImageCell.Controls.Add(imgElement);
				rootItemTableRow.Cells.Add(htcImageCell);
			}

			if (tview.HoverNodeRowCss == "")
				{
					AddEventHandlers(tdItem);
				}

				if (tvNode.Selectable == false)
				{
					HtmlGenericControlEx.SetCustomAttribute(tdItem, "Selectable", "false");
				}
				//Add OnClick
				HtmlGenericControlEx.SetCustomAttribute(tdItem, "onclick", TVClientScriptId + ".TdOnClick(event,this)");
			
				// Double-click editing is only hooked up for selectable nodes, and only when
				// editing is turned on for the tree.
				if (tview.EditNode == true  && tvNode.Selectable == true)
				{
					HtmlGenericControlEx.SetCustomAttribute(tdItem, "ondblclick", TVClientScriptId + ".AllowEditing(event,this)");
				}

				//Write the text inside cell.
				tdItem.InnerHtml=pl.GetText();
			}
			
			// The check box cell comes after the image cells and before the text cell, which is
			// added further below.
			if (tvNode.ShowCheckBox == true)
			{
				rootItemTableRow.Cells.Add(AddCheckBox(pl, node.Index));
			}
			

			// These styles are applied regardless of whether lines are shown, or whether there is an expander image.
			if (tvNode.NodeCssClass != string.Empty)
			{
				tdItem.Attributes.Add("class",tvNode.NodeCssClass);
				HtmlGenericControlEx.SetCustomAttribute(tdItem, "nodeCss",tvNode.NodeCssClass);
			}
			else if (tview.DefaultNodeCss != string.Empty)
			{
				tdItem.Attributes.Add("class",tview.DefaultNodeCss);
				HtmlGenericControlEx.SetCustomAttribute(tdItem, "nodeCss",tview.DefaultNodeCss);
			}

			// The id "td_" + node id lets client scripts find the text cell. For ClientID "tv1"
			// and index 5, the id is "td_tv1_I5".
			tdItem.Attributes.Add("id","td_" + nodeId);
			treeNodesCount ++;

			HtmlGenericControlEx.SetCustomAttribute(tdItem, "nIndex",node.Index);
			tdItem.Attributes.Add("valign","middle");
			tdItem.Attributes.Add("nowrap","true");

			rootItemTableRow.Cells.Add(tdItem);
			TreeViewNode tempNode = (TreeViewNode)pl;
			if(tempNode.RightImageUrl != string.Empty)
			{
				HtmlImage imgElement = new HtmlImage();
				imgElement.Attributes.Add("src",tempNode.RightImageUrl);
				HtmlTableCell htcImageCell = new HtmlTableCell();
				htcImageCell.Controls.Add(imgElement);
				rootItemTableRow.Cells.Add(htcImageCell);
			}

			return rootItemTableRow;
		}

		private HtmlTableCell BuildTemplatedChildElements(TVNodeTemplateContainer tvContainer)
		{
			HtmlTableCell tdItem = new HtmlTableCell();
			
			tdItem.Controls.Add(tvContainer);
			if (tview.HoverNodeRowCss == "")
				{
					AddEventHandlers(tdItem);
				}


				//Add OnClick
HtmlGenericControlEx.SetCustomAttribute(tdItem, "onclick", TVClientScriptId + ".TdOnClick(event,this)");
				HtmlGenericControlEx.SetCustomAttribute(tdItem, "Template","true");
			return tdItem;
		}
		/// <summary>
		/// Stamps the current control with the node's ids. The parent panel's id is always read
		/// here, so mnNode.ParentNode must not be null.
		/// </summary>
		private void SetupSingleTreeViewNode(RenderingContext rcContext, MenuNode mnNode)
		{
			HtmlControl hcHtml = rcContext.CurrentControl;
		
			//Sets the current control ID, and check some attributes
			MenuNode mnParent = mnNode.ParentNode;

			//set element ID
			string strCurrentControlID = tview.ClientID + "_I" + mnNode.Index;
			hcHtml.ID = strCurrentControlID;

			//Set Custom Attribute ID
			HtmlGenericControlEx.SetCustomAttribute(hcHtml,"ItemIdx",mnNode.Index);

			//Set Parent ID
			string strParentControlID = tview.ClientID + "_P" + mnParent.Index;
			HtmlGenericControlEx.SetCustomAttribute(hcHtml,"HostPanel",strParentControlID);

			// Set Sub Control Id
			if (mnNode.HasSubmenu)
			{
				string subMenuControlID = tview.ClientID + "_P" + mnNode.SubMenu.Index;
				HtmlGenericControlEx.SetCustomAttribute(hcHtml,"SubMenu",subMenuControlID);
			}
		
		}
	
		//Function to add the indent images of the ancestor levels to the row
		private void AddShowLines(HtmlTableRow rootItemTableRow, IPanelItemGenericData pl)
		{
			//get the parent panel and its parent if needed
			PanelBase pbParentNode = pl.ParentNode as PanelBase;

			MenuNode mnNode = pl as MenuNode;
			//get the node owning the parent panel
			MenuNode mnPreviousNode = pbParentNode.ParentNode;

			//check if there is a previous node or not
			if(mnPreviousNode != null)
			{
				//Cast the parent of the previous node to the Panel base
				PanelBase pbPreviousPanel = mnPreviousNode.ParentNode as PanelBase;
				//Check if its the last child ie, if its index is equal to the total nodes in that panel
				if (pbPreviousPanel != null && pbPreviousPanel.Nodes != null)
				{
					if(tview.ShowLines == true)
					{
						if(pbPreviousPanel.Nodes.IndexOf(mnPreviousNode) == pbPreviousPanel.Nodes.Count - 1)
						{
							rootItemTableRow.Cells.Insert(0,AddImage("empty",mnNode));
						}
						else
						{
							rootItemTableRow.Cells.Insert(0,AddImage("i",mnNode));
						}
					}
					else
					{
						rootItemTableRow.Cells.Insert(0,AddImage("empty",mnNode));
					}
						
					//writing the recursive call to give a visual effect
					AddShowLines(rootItemTableRow,mnPreviousNode as IPanelItemGenericData);
				
				}
			}
		}

		/// <summary>
		/// Only expander images get an id of the form "img" + node id + "|" + name, and only they
		/// get a click handler. Indent and connector images (empty, i, l, t, r) stay inert.
		/// </summary>
		private HtmlTableCell AddImage(string imgName, MenuNode mn)
		{
			HtmlTableCell tdRootItemTableCell = new HtmlTableCell();	//creating cell
			HtmlImage imgTreeImage = new HtmlImage();					//creating image
			
			if(imgName != "i" && imgName != "empty")
			{
				string nodeId =  tview.ClientID + "_I" + mn.Index;
				string imageId = "img" + nodeId + "|" + imgName;
				imgTreeImage.Attributes.Add("id", imageId);
			}

			if(imgName != "empty" && imgName != "i" && imgName != "l" && imgName != "t" && imgName != "r")
				//the img name is not (empty or i or l or t or r)
			{
				imgTreeImage.Attributes.Add("onclick", TVClientScriptId + ".ImgOnClick(event,this)");
			}
			


			// With lines on, the name is a .gif file in LineImagesFolder, e.g. "tplus" becomes
			// folder/tplus.gif. "empty" always takes that path. Otherwise the name is already a
			// full expand or collapse URL.
			if(tview.ShowLines == true || imgName == "empty" )
			{
				//if there is an image to be displayed
				imgTreeImage.Src = tview.LineImagesFolder + "/" + imgName + ".gif";
			}
			else
			{
				//the image name is already the full expand or collapse image url.
				imgTreeImage.Src = imgName;
			}

			//Add image element to the cell
			tdRootItemTableCell.Controls.Add(imgTreeImage);
			//set cell valign to middle
			tdRootItemTableCell.Attributes.Add("valign","middle");

			return tdRootItemTableCell;
			
		}

		//function to add mouse events on a tree
		protected void AddEventHandlers(HtmlControl hcControl)
		{

			//Add mouse out event
			string onMouseOut;
			onMouseOut = TVClientScriptId + ".OnMouseOut(event, this)";
			
			HtmlGenericControlEx.SetOnMouseOut(hcControl, onMouseOut);

			//Add mouse over event handler
			string onMouseOver;
			onMouseOver = TVClientScriptId + ".OnMouseOver(event, this)";

			HtmlGenericControlEx.SetOnMouseMove(hcControl, onMouseOver);
		}

		//Function to Add the CheckBox
		private HtmlTableCell  AddCheckBox(IPanelItemGenericData pl , int index)
		{
			HtmlTableCell tdCheckBox = new HtmlTableCell();	
			HtmlInputCheckBox chkBox = new HtmlInputCheckBox();

			string nodeId = tview.ClientID + "_I" + index;
			chkBox.Attributes.Add("id",  "chk_" + nodeId);
			
			//Handler for the checkBox
			chkBox.Attributes.Add("onclick", TVClientScriptId + ".SaveCheckBoxStatus(event,this)");
			HtmlGenericControlEx.SetCustomAttribute(chkBox, "chkIndex", index);
			// The node's auto-postback flag travels as "True"/"False" text, so the client decides
			// whether a check change posts back.
			HtmlGenericControlEx.SetCustomAttribute(chkBox, "APBCheckChanged",((TreeViewNode)pl).AutoPostBackOnCheckChanged.ToString());
			if (((PanelItemBase)pl).Checked ==true)
			{
				chkBox.Checked = true;
			}
			
			tdCheckBox.Controls.Add(chkBox);  

			return tdCheckBox;
		}

		//GetImageName:This is the main function to decide which image to give out.
		private string GetImageName(int nodeIndex, int level, IPanelItemGenericData pl)
		{
			string imgName = string.Empty;
			
			TreeViewNode node =(TreeViewNode) pl;
						
			//if call when ShowLInes = true;
			if(tview.ShowLines == true)
			{
				// if the index is 0 and level is also 0 ie. first Item in the root elemet;
				if(nodeIndex==0 && level==0) 
				{
					MenuNodeContainerBase mcb = pl.ParentNode as MenuNodeContainerBase;
					//if node has submenu and not expanded nd we have more than one item at root level
					if(pl.HasSubmenu == true && node.Expanded == false && mcb.Count != 1)
					{
						imgName = "rplus";
					}
					//if node has submenu and is expanded and we have more than one item at root level
					else if( pl.HasSubmenu==true && node.Expanded == true && mcb.Count != 1) 
					{
						imgName = "rminus";
						
					}
					else if(node.ExpandMode == ExpandMode.ServerSideCallback && mcb.Count != 1)
					{
						imgName = "rplus";
					}
					else if(node.ExpandMode == ExpandMode.ServerSideCallback && mcb.Count == 1)
					{
						imgName = "dashplus";
					}
					//only a single rootItem and not expanded and also has submenu
					else if(mcb.Count == 1 && node.Expanded == false && pl.HasSubmenu == true)
					{
						imgName = "dashplus";
					}
					//a single root item , expanded and hase some child items;
					else if(mcb.Count == 1 && node.Expanded == true && pl.HasSubmenu == true)
					{
						imgName = "dashminus";
					}
					//only single item at the root level but it has no submenu
					else if(mcb.Count == 1 && pl.HasSubmenu == false)
					{
						imgName = "dash";
					}
					else
					{
						imgName = "r";
					}
				}
				//the last item at its level
				else if (nodeIndex == ((PanelBase)pl.ParentNode).Nodes.Count -1)
				{
					if(node.ExpandMode == ExpandMode.ServerSideCallback||(pl.HasSubmenu == true && node.Expanded == false))
					{
						imgName = "lplus";
					}
					else if(pl.HasSubmenu == true && node.Expanded == true)
					{
						imgName = "lminus";
					}
						else
					{
						imgName = "l";
					}
					
				}
				//no conditions has manage to proove till now then it may be an item at the middle
				else if(nodeIndex >= 0)
				{
					if(node.ExpandMode == ExpandMode.ServerSideCallback|| (pl.HasSubmenu == true && node.Expanded == false))
					{
						imgName = "tplus";
					}
					else if(pl.HasSubmenu == true && node.Expanded == true)
					{
						imgName = "tminus";
					}
					else
					{
						imgName = "t";
					}
				}
			}
			//else part of the outside if statement ie, if show lines = true
			else if(pl.HasSubmenu == true)
				// if not showlines and has a submenu
			{
				if(node.Expanded ==true) //expanded node/ node has a child
				{
					imgName = tview.ExpandImageUrl;
				}
				else//not expanded node
				{
					imgName = tview.CollapseImageUrl;
				}
			}
			return imgName;
		}
		#endregion
        /// <summary>
        /// The following overrides are deliberately empty. This renderer builds its markup only in
        /// Render.
        /// </summary>
        protected override void BuildCSSLinkElements(PreRenderingContext prcContext)
        {

        }

        protected override void BuildSingleRootPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
        {
           
        }

        protected override void BuildSingleSubPanelItem(RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
        {
           
        }

        protected override Syncfusion.Web.UI.WebControls.Tools.Menus.IPanelItemStructure InitPanelItemStructure(HtmlControl hcPanellItem)
        {
            return null;
        }
	}
}
