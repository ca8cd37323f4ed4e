/*
 * Turns a group bar's item tree into nested HTML block elements and writes them to the rendering
 * output. Render styles an outer div sized from the Groupbar, builds one container of root items
 * through BuildRootItemContainer, and renders it in a single call. Outside design time, each root
 * item that has a submenu also gets a hidden block of sub items, built from a template container
 * when one is found or from the default item markup otherwise. Element IDs come from GroupID plus
 * "_P" and a 1-based position, and the emitted client handler calls receive these IDs. Several
 * builders write CSS class names back onto the Groupbar, so items built later read values left by
 * earlier ones.
 */
using System;

using System.Xml.Serialization;
using System.Xml.Schema;

using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;



using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Menus;
using RenderingContext = Syncfusion.Web.UI.WebControls.Tools.Menus.RenderingContext;


using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Controls;
using Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Utils;

using Syncfusion.Web.UI.HTML;

namespace Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Designers
{
    /// <summary>
    /// This is an internal class and it is used to render the root panels and its sub panel items. <br/>
    /// This class is derived from HTMLRendererBase.
    /// </summary>
    internal class GroupBarRendererBase:HTMLRendererBase
    {

        /// <summary>
        /// The Groupbar being rendered. It supplies sizes, CSS class names, the client ID and
        /// postback state, and the builders also write class names back into it.
        /// </summary>
        private Groupbar		gbBar;

        /// <summary>
        /// Passes the control to the base renderer and keeps a typed reference for the builders.
        /// </summary>
        public GroupBarRendererBase(Groupbar gb):base(gb)
        {
            gbBar = gb;
        }

        /// <summary>
        /// When overridden in a derived class, carries the PreRender logic.
        /// </summary>
        /// <param name="prcContext">PreRendering context.</param>
        public override void PreRender(Syncfusion.Web.UI.WebControls.Tools.Common.PreRenderingContext prcContext)
        {
        }

        /// <summary>
        /// When overridden in a derived class, carries the Render logic.
        /// </summary>
        /// <param name="rcContext">Rendering context.</param>
        public override void Render(Syncfusion.Web.UI.WebControls.Tools.Menus.RenderingContext rcContext)
        {
            IMenuRenderingData rdData		= MenuRenderingData;
            // The item host's tree must be a GroupItemsTree; its root node is the panel whose
            // Nodes are the top-level items. Any other tree type makes the cast throw.
            GroupItemsTree		itTree		= (GroupItemsTree) ItemHost.ItemTree;
            PanelBase			pbMenu		= (PanelBase) itTree.RootNode;
            
            
            HtmlBlockElement rootTable;
            
            HtmlBlockElement hbe	= new HtmlBlockElement();
            
          
            

            // Only the numeric part of the Unit is used and "px" is always appended, so a Height
            // of 300 becomes "300px" whatever unit it was set in.
            hbe.Style.Add("height" , gbBar.Height.Value.ToString()+"px");
            hbe.Style.Add("width" , gbBar.Width.Value.ToString()+"px"); 

            // At design time the div gets fixed inline colours and borders; at run time it gets
            // only the GroupbarCSS class.
            if(Utilities.IsDesignTime())
            {
                hbe.Style.Add("background-color", "#e6e6e6");
                hbe.Style.Add("border-left","1px solid");
                hbe.Style.Add("border-top","1px solid");
                hbe.Style.Add("border-bottom","1px solid");
                hbe.Style.Add("border-right","1px solid");
            }
            else
            {
                hbe.Attributes.Add("class" , gbBar.GroupbarCSS);
            }
            
            // Level 0 and the outer div are made the context's current state before the root
            // container is built.
            rcContext.CurrentStaticLevel = 0;
            rcContext.PushCurrentControl(hbe);
            // The builder returns a div that holds every root header and child block.
            rootTable = BuildRootItemContainer(pbMenu, rcContext);
            // Replaces any ID with GroupID. Root headers share that prefix through GetParentID,
            // e.g. "GB1_P1", "GB1_P2".
            rootTable.ID = gbBar.GroupID;

            // Both branches write the flag through bool.ToString, so the attribute is "True" or
            // "False".
            if(gbBar.IsPostBackOccured)
                HtmlGenericControlEx.SetCustomAttribute(rootTable, "PostBackOccured", gbBar.IsPostBackOccured.ToString());
            else
                HtmlGenericControlEx.SetCustomAttribute(rootTable, "PostBackOccured", gbBar.IsPostBackOccured.ToString());
                
            // The tree must be complete before this call, because RenderControl writes it to the
            // output in one pass.
            hbe.Controls.Add(rootTable);
            hbe.RenderControl(rcContext.Output);
        }

        /// <summary>
        /// Builds the root container. With a splitter, every child block comes first, then one
        /// splitter block, then all root headers. Without one, each header is followed directly by
        /// its own child block. Example: three nodes with a splitter, where only the second has a
        /// submenu, give the order child(_P2), splitter, _P1, _P2, _P3.
        /// </summary>
        private HtmlBlockElement BuildRootItemContainer(PanelBase pb , RenderingContext rc)
        {
            // Each loop has its own counter, so the child block and the header of the nth node
            // both use the suffix "_Pn".
            int						iIndexNonSplitter	= 0;
            int						iIndexSplitter		= 0;
            string					IDNonSplitter		= null;
            string					IDSplitter			= null;
            
            HtmlBlockElement		divContainer		= new HtmlBlockElement();
            
            HtmlBlockElement		rootBlock			= null;
            HtmlBlockElement		blockChild			= null;
            HtmlBlockElement		blockSplit			= null;

            IPanelItemGenericData	ipNeed;
            string					Parent;
            PanelBase				pSubMenu;
            IPanelItemGenericData	ipNeed1;
            IPanelItemGenericData	ipNeed2;
            string					Parent1;
            PanelBase				pSubMenu1;

            if(gbBar.Splitter!=SplitterType.None)
            {

                // First pass, splitter layout: child blocks only.
                foreach(MenuNode mn in pb.Nodes)
                {
                    iIndexSplitter++;
                    IDSplitter			= "_P" + iIndexSplitter;
            
                    ipNeed				= (IPanelItemGenericData)mn;
            
                    // The attribute is overwritten on each pass, so it ends up holding the last
                    // node's Index. With no nodes it is never set.
                    HtmlGenericControlEx.SetCustomAttribute(divContainer, "Idx", mn.Index.ToString());

                    // if this is a root panel AND has a submenu, build it right away
                    if(!Utilities.IsDesignTime() && mn.HasSubmenu)
                    {
                        // Gives the same ID that BuildRootElements assigns to this node's header,
                        // which ties the header to its children.
                        Parent				= GetParentID(IDSplitter);
                        pSubMenu			= (PanelBase) mn.SubMenu;

                        // This call in the splitter pass is what adds the title table inside the
                        // child block.
                        blockChild			= BuildChildItemContainer(ipNeed , pSubMenu , Parent);
                        
                        // This adds "class" as an HTML class attribute.
                        blockChild.Attributes.Add("class", gbBar.Level2CSS);
                    
                        divContainer.Controls.Add(blockChild);
                    }
                }

                // A single splitter block sits between the child blocks and the headers, even when
                // there are no nodes.
                blockSplit	   = BuildSplitterBlock();	
                divContainer.Controls.Add(blockSplit);
                
                // Second pass: root headers in node order.
                foreach(MenuNode mn in pb.Nodes)
                {
                    iIndexNonSplitter++;
                    IDNonSplitter		= "_P" + iIndexNonSplitter;
            
                    ipNeed1				= (IPanelItemGenericData)mn;
            
                    rootBlock			= BuildRootElements(ipNeed1 , IDNonSplitter , mn);
                
                    divContainer.Controls.Add(rootBlock);
                    
                }
                return divContainer;
            }
            else
            {
                foreach(MenuNode mn in pb.Nodes)
                {
                    iIndexNonSplitter++;
                    IDNonSplitter		= "_P" + iIndexNonSplitter;
            
                    ipNeed2			= (IPanelItemGenericData)mn;
            
                    rootBlock			= BuildRootElements(ipNeed2 , IDNonSplitter , mn);
                
                    divContainer.Controls.Add(rootBlock);

                    // if this is a root panel AND has a submenu, build it right away
                    if(!Utilities.IsDesignTime() && mn.HasSubmenu)
                    {
                        // Same pairing of header ID and child block as in the splitter layout.
                        Parent1				= GetParentID(IDNonSplitter);
                        pSubMenu1			= (PanelBase) mn.SubMenu;

                        blockChild			= BuildChildItemContainer(ipNeed2 , pSubMenu1 , Parent1);
                        
                        blockChild.Attributes.Add("class", gbBar.Level2CSS);
                    
                        divContainer.Controls.Add(blockChild);
                    }
            
                }
                return divContainer;
            }
        }


        /// <summary>
        /// Builds a one-row, one-cell table that holds the splitter image. Clicking the row calls
        /// the control's client-side SplitterClickHandler. The table width is Width.Value with no
        /// unit suffix.
        /// </summary>
        private HtmlBlockElement BuildSplitterBlock()
        {
            HtmlBlockElement hbe		= new HtmlBlockElement();

            HtmlTable		hte			= new HtmlTable();
            HtmlTableRow	htr			= new HtmlTableRow();
            HtmlTableCell	htc			= new HtmlTableCell();
            HtmlImage		himg		= new HtmlImage();
            
            hte.BgColor					= "#4A7BCE";
            hte.Width					= gbBar.Width.Value.ToString();

            // The client object is addressed by the control's ClientID.
            htr.Attributes.Add("onclick", gbBar.ClientID + ".SplitterClickHandler()");

            htc.Align					= "center";

            himg.Src					= "/syncfusion/resources/toolsweb/images/splitimg.gif";
            himg.Style.Add("align" , "center");

            htc.Controls.Add(himg);

            htr.Cells.Add(htc);

            hte.Rows.Add(htr);

            hbe.Controls.Add(hte);
                          
            return hbe;
        }
        /// <summary>
        /// Builds the block for one submenu. Its ID is rID + "_C1", e.g. "GB1_P2_C1". With a
        /// splitter it first adds a title table that shows the parent's text with TopItemCSS. Each
        /// sub item is then added as template content or default markup.
        /// </summary>
        private HtmlBlockElement BuildChildItemContainer(IPanelItemGenericData Ip , PanelBase pl , string rID)
        {
            
            string								ID				= null;
            ID							= rID + "_C1";

             //Declarations.
            HtmlBlockElement					he				= new HtmlBlockElement();

            // The title row appears only in the splitter layout, because there the child blocks
            // are separated from their headers.
            if(gbBar.Splitter!=SplitterType.None)
            {
                HtmlTable						hte				= new HtmlTable();
                HtmlTableRow					htr				= new HtmlTableRow();
                HtmlTableCell					htd				= new HtmlTableCell();
            
                hte.Attributes.Add("class" , gbBar.TopItemCSS);
                htr.Attributes.Add("class" , gbBar.TopItemCSS);

            
                hte.Width					= gbBar.Width.Value.ToString();
                htd.InnerText				= Ip.GetText();
                    
                htr.Cells.Add(htd);
                hte.Rows.Add(htr);
                
                he.Controls.Add(hte);
            }

            // The ID, the hidden styles and CIndex are set inside the loop. With an empty submenu
            // the block keeps no ID and is not hidden. CIndex ends up holding the last sub item's
            // Index.
            foreach(Syncfusion.Web.UI.WebControls.Tools.Menus.MenuNode mn in pl.Nodes)
            {
                IPanelItemGenericData			pl1				= (IPanelItemGenericData)mn;
                
                he.ID						= ID;

                HtmlGenericControlEx.SetCustomAttribute(he, "CIndex", mn.Index.ToString());

                // Every sub item node must be a Tools.GroupBarItem, or the cast throws.
                Tools.GroupBarItem				gbItem			= (Tools.GroupBarItem) pl1;
                // The Groupbar is reached through the item host's service provider under the
                // WebControl type. The template lookup key is UniqueID + "_" + TemplateID.
                Groupbar					GBobj			= gbItem.Host.GetService(typeof(WebControl)) as Groupbar;
                string						TemplateBy		= gbItem.UniqueID + "_" + gbItem.TemplateID;
                Controls.GroupBarItemTemplateContainer	gbContainer	= GBobj.FindGroupItemTemplateContainer(TemplateBy);

                // A found template container replaces the default table markup for that item.
                if(gbContainer != null)
                    he.Controls.Add(BuildTemplatedChildElements(gbContainer));
                else
                    he.Controls.Add(BuildChildElements(pl1 ,rID ,  mn));

                 he.Style.Add("width" , "100%");
                // Make all sub items as invisible.
                 he.Style.Add("display",
                     "none");
                 he.Style.Add("visibility",
                    "hidden");
            }

            return he;
        }
        
        /// <summary>
        /// Places a template container in a one-cell table and returns a new block element.
        /// </summary>
        private HtmlBlockElement BuildTemplatedChildElements(
            Controls.GroupBarItemTemplateContainer	gbContainer)
        {
            

            HtmlBlockElement		hbeContainer			= new HtmlBlockElement();
            HtmlTable				ht						= new HtmlTable();
            HtmlTableRow			hr						= new HtmlTableRow();
            HtmlTableCell			htCell					= new HtmlTableCell();
            
            htCell.Controls.Add(gbContainer);
            htCell.Controls.Add(hbeContainer);

            hr.Cells.Add(htCell);

            ht.Rows.Add(hr);

            hbeContainer.Controls.Add(ht);

            return hbeContainer;
        }

        /// <summary>
        /// Builds one sub item as a block holding a one-row table: an optional image cell, then a
        /// text cell. The block ID is rootID + "_tbl" + Index and the text cell ID is rootID +
        /// "_CTD" + Index. With rootID "GB1_P2" and Index 0 these are "GB1_P2_tbl0" and
        /// "GB1_P2_CTD0".
        /// </summary>
        private HtmlBlockElement BuildChildElements(IPanelItemGenericData pl , string rootID , MenuNode mn)
        { 
            string					strClientOnItemSelect	= null;
        
            Styles.GroupBarItemLook		ilLook					= null;

            HtmlBlockElement		hbe						= new HtmlBlockElement();
            
            // Get the renering data for this item.
            IPanelItemGenericData	ipParent				= (IPanelItemGenericData) mn;
            // The node must also implement IGroupItemRenderingData, since its look comes from
            // there.
            Utils.IGroupItemRenderingData iSub					= (Utils.IGroupItemRenderingData)
                ipParent;
            
            if(iSub!=null)
            {
                // Disabled items take the disabled combined look.
                ilLook						= SetupLookAttributes(iSub,ipParent);
            }

            HtmlTable						hte						= new HtmlTable();
                
            HtmlGenericControlEx.SetCustomAttribute(hbe , "Index", mn.Index); 

            // Assign the style class name.
            // Apply the item look values to this item.
            if(ilLook.ItemCSS!= null && ilLook.ItemCSS != "TopItemClass")
            { 
                // The look's class is written onto the Groupbar unless it is the default
                // "TopItemClass". Otherwise SubItemCSS keeps whatever value an earlier item or the
                // control left there.
                gbBar.SubItemCSS    = ilLook.ItemCSS;
            }
            if(ilLook.ItemHoverCSS != null && ilLook.ItemHoverCSS != "TopItemHoverClass")
            {
                gbBar.SubItemHoverCSS			= ilLook.ItemHoverCSS;
            }

            Utils.IGroupItemRenderingData iData		= (Utils.IGroupItemRenderingData) pl;
            strClientOnItemSelect				= iData.GetClientSide();

            // Assign right events and attributes to this item,
            if(strClientOnItemSelect != "")
            {
                // The attribute is added only when the client-side string is not empty.
                HtmlGenericControlEx.SetCustomAttribute(hbe ,
                    "ClientOnItemSelect", strClientOnItemSelect);
            }

            // The block always gets the Groupbar's current SubItemCSS, which may have been set by
            // this item or an earlier one.
            hbe.Attributes.Add("class" , gbBar.SubItemCSS);

            HtmlTableRow					htr                 = new HtmlTableRow();
            // Save the ID of the item.
            hbe.ID						= rootID + "_tbl" + pl.Index;

            // Disabled items get no click or hover handlers. The hover class is passed to the
            // client as a quoted string literal.
            if(!pl.GetDisabled())
            {
                
                hbe.Attributes.Add("onclick", gbBar.ClientID + ".ProcessClickHandler(this,event)");
                hbe.Attributes.Add("onmouseover" , gbBar.ClientID + ".SubItemMouseOverHandler(this,'" + gbBar.SubItemHoverCSS + "')");

                hbe.Attributes.Add("onmouseout" , gbBar.ClientID + ".SubItemMouseOutHandler(this)");
                
            }

            Utils.IGroupItemRenderingData			iitData					= (Utils.IGroupItemRenderingData) pl;

            // An image cell is added if the item has an image or its look has a left image URL.
            // The item's own ImageFullPath takes priority over the look's URL.
            if (iitData.HasImage || ilLook.LeftImageUrl != null)
            {
                HtmlImage						hil                 = new HtmlImage();

                if (iitData.ImageFullPath != null)
                {
                    hil.Attributes.Add("src", iitData.ImageFullPath);
                }
                else if(ilLook.LeftImageUrl!=null)
                {
                    hil.Attributes.Add("src", ilLook.LeftImageUrl);
                }
  
                HtmlBlockElement				hielement			= new HtmlBlockElement();
                hielement.Controls.Add(hil);
                HtmlTableCell					htdImage			= new HtmlTableCell();
                htdImage.Controls.Add(hielement);
                htr.Cells.Add(htdImage);
            }

            // Create the HtmlTableCell
            HtmlTableCell						htd					= new HtmlTableCell();

            // A class is set only when the look's class is not "TextCell".
            if(ilLook.TextCellCSSClass != "TextCell")
                htd.Attributes.Add("class" , ilLook.TextCellCSSClass);

            // Let apply the padding around the element,
            ApplyPaddingStyles(ilLook, htd);

            htd.ID					= rootID + "_CTD" + pl.Index;

            // If this item is already der clicked then set the current color,
            if(gbBar.StoreItemIndex == pl.Index && !pl.GetDisabled())
            {
                // Marks the stored selection with a white background. The comparison uses only the
                // item's Index, so sub items at that position in any group match.
                hbe.Style.Add("background-color" , "white");
            }

            htd.InnerText				= pl.GetText();
            htr.Cells.Add(htd);
            hte.Rows.Add(htr);

            hbe.Controls.Add(hte);

            return hbe;
        }

        /// <summary>
        /// Writes the look's four text paddings as inline styles on the cell. Only Unit.Value is
        /// written, so a 4px padding becomes "4" with no unit.
        /// </summary>
        private void ApplyPaddingStyles(Styles.GroupBarItemLook ilook, HtmlTableCell tableCell)
        {
            if (ilook.TextPaddingTop.ToString() != null)
            {
                tableCell.Style.Add("padding-top" , ilook.TextPaddingTop.Value.ToString());
            }
            if (ilook.TextPaddingLeft.ToString() != null)
            {
                tableCell.Style.Add("padding-left" , ilook.TextPaddingLeft.Value.ToString());
            }
            if (ilook.TextPaddingBottom.ToString() != null)
            {
                tableCell.Style.Add("padding-bottom" , ilook.TextPaddingBottom.Value.ToString());
            }
            if (ilook.TextPaddingRight.ToString() != null)
            {
                tableCell.Style.Add("padding-right" , ilook.TextPaddingRight.Value.ToString());
            }
        }


        /// <summary>
        /// Prefixes a suffix with the Groupbar's GroupID, e.g. GroupID "GB1" and "_P2" give
        /// "GB1_P2".
        /// </summary>
        private string GetParentID(string pID)
        {
            string				sID			= gbBar.GroupID + pID;
            return sID;
        }


        /// <summary>
        /// Chooses CombinedLookDisabled for a disabled item and CombinedLook otherwise.
        /// </summary>
        private Styles.GroupBarItemLook SetupLookAttributes(Utils.IGroupItemRenderingData lookData , IPanelItemGenericData pl)
        {
            Styles.GroupBarItemLook	ilLook;
            if(pl.GetDisabled() == true)
                ilLook				= lookData.CombinedLookDisabled;
            else
            {
                ilLook				= lookData.CombinedLook;
            }
            return ilLook;
        }
        /// <summary>
        /// Builds one root header. An outer block holds an optional spacer and the header
        /// container, whose ID is GroupID + pID. The container holds a table row with an optional
        /// left image, the text cell, and an optional right image. At run time it also gets the
        /// expand/collapse and hover handlers.
        /// </summary>
        private HtmlBlockElement BuildRootElements(IPanelItemGenericData pl , string pID , MenuNode mn)
        {
            //Declarations.
            Styles.GroupBarItemLook		ilLook					= null;
            
            HtmlBlockElement		mbeMain					= new HtmlBlockElement();
            HtmlBlockElement		mbeContainer			= new HtmlBlockElement();

            // Save the Index of the item.
            HtmlGenericControlEx.SetCustomAttribute(mbeContainer, "MainIdx", mn.Index);
          
            mbeContainer.ID								= GetParentID(pID);
            if(!Utilities.IsDesignTime())
            {
                // A spacer is added only at run time and only when DefaultTopItemSpacing is
                // nonzero. Its height is the bare number as text.
                if(gbBar.DefaultTopItemSpacing!=0)
                {
                    HtmlBlockElement	mbeSpace			= new HtmlBlockElement();
                    mbeSpace.InnerHtml						= "&nbsp;";
            
                    mbeSpace.Style.Add("height" , 
                        gbBar.DefaultTopItemSpacing.ToString());
                    mbeMain.Controls.Add(mbeSpace);
                }
            }

            IPanelItemRenderingData		iNeed				    = (IPanelItemRenderingData) mn;
            IPanelItemGenericData		iParent					= (IPanelItemGenericData) mn;
            Utils.IGroupItemRenderingData		iSub					= (Utils.IGroupItemRenderingData) iNeed;
            
            if(iSub!=null)
            {
                ilLook					= SetupLookAttributes(iSub,iParent);
            }

            Utils.IGroupItemRenderingData		iGroup					= (Utils.IGroupItemRenderingData) pl;
            string[]					ExpandedParents			= null;
            char[]						tmpextchar;
            
            // StoreExpandedParentID holds header IDs separated by '|'. For "GB1_P1|GB1_P3", header
            // GB1_P1 gets PostBackExpanded="true". HasChild and Expanded are written in every
            // branch.
            if (gbBar.StoreExpandedParentID != null)
            {
                tmpextchar					= new char[1] { '|' };
                ExpandedParents				= gbBar.StoreExpandedParentID.Split(tmpextchar);
                HtmlGenericControlEx.SetCustomAttribute(mbeContainer,
                    "HasChild", mn.HasSubmenu.ToString());
                HtmlGenericControlEx.SetCustomAttribute(mbeContainer,
                    "Expanded" , iGroup.IsExpanded.ToString());
                for (int i=0; i<=ExpandedParents.Length-1; i++)
                { 
                    if(mbeContainer.ID == ExpandedParents[i])
                    {
                        HtmlGenericControlEx.SetCustomAttribute(mbeContainer,
                            "PostBackExpanded" , 
                            "true");
                    }
                    else
                    {
                        HtmlGenericControlEx.SetCustomAttribute(mbeContainer,
                            "HasChild", mn.HasSubmenu.ToString());
                        HtmlGenericControlEx.SetCustomAttribute(mbeContainer,
                            "Expanded" , iGroup.IsExpanded.ToString());
                    }

                }
            }
            else
            { 
                HtmlGenericControlEx.SetCustomAttribute(mbeContainer,
                    "HasChild", mn.HasSubmenu.ToString());
                HtmlGenericControlEx.SetCustomAttribute(mbeContainer , 
                    "Expanded" , iGroup.IsExpanded.ToString());
            }

        
            //Create the Html Table And Rows.
            HtmlTable		    hte					= new HtmlTable();

            mbeContainer.Style.Add("Width" , "100%");
            hte.CellSpacing							= 0;
            HtmlTableRow		htr					= new HtmlTableRow();
            
            // Assign the style classes.
            if(!Utilities.IsDesignTime())
            {
                // A non-empty look class is written onto the Groupbar's TopItemCSS. An empty one
                // leaves the value a previous header set.
                if(ilLook.ItemCSS != "")		
                {
                    gbBar.TopItemCSS				= ilLook.ItemCSS;
                }
                else if(ilLook.ItemCSS == "TopItemClass")
                {
                    gbBar.TopItemCSS				= "TopItemClass";
                }

                // Hover classes follow the same rule through TopItemHoverCSS.
                if(ilLook.ItemHoverCSS != "")
                {
                    gbBar.TopItemHoverCSS			= ilLook.ItemHoverCSS;
                }
                else if(ilLook.ItemHoverCSS == "TopItemHoverClass")
                {
                    gbBar.TopItemHoverCSS			= "TopItemHoverClass";
                }

                mbeContainer.Attributes.Add("class" , gbBar.TopItemCSS);
                mbeContainer.ID							= GetParentID(pID);
                // The click handler receives the header ID, the current top item class and the
                // look's expanded class as quoted string literals.
                mbeContainer.Attributes.Add("onclick" , gbBar.ClientID + ".ExpandCollapse('" +
                    GetParentID(pID) + "','"
                    + gbBar.TopItemCSS + "','" + 
                    ilLook.ItemExpandedCSS +
                    "')");
 
                // The hover handler receives the current TopItemHoverCSS value.
                mbeContainer.Attributes.Add("onmouseover", gbBar.ClientID + ".MouseOverHandler(this,'" +
              gbBar.TopItemHoverCSS +
              "')");
                mbeContainer.Attributes.Add("onmouseout", gbBar.ClientID + ".MouseOutHandler(this)");
            }

            Utils.IGroupItemRenderingData		iGroupItemRenderingData		= (Utils.IGroupItemRenderingData) pl;
            HtmlTableCell		htd0			= new HtmlTableCell();

            // At design time the text cell is shown black with white text and the table takes
            // Width.Value. At run time the cell takes the look's text class.
            if(Utilities.IsDesignTime())
            {
                htd0.BgColor					= "black";
                htd0.Style.Add("color" , "white");
                
                hte.Style.Add("width" , gbBar.Width.Value.ToString());
                
            }
            else
            {
                htd0.Attributes.Add("class" , ilLook.TextCellCSSClass);
            }
            // Let  apply the padding around the element.
            ApplyPaddingStyles(ilLook, htd0);
            // The cell holds the item's text as encoded inner text.
            htd0.InnerText						= pl.GetText();

            if(!Utilities.IsDesignTime())
            {
                // The left image is added only at run time. Here ImageFullPath is compared with
                // the empty string before falling back to the look's URL.
                if((iGroupItemRenderingData.HasImage) || ilLook.LeftImageUrl!=null)
                {
                    HtmlImage		himg			= new HtmlImage();

                    if(iGroupItemRenderingData.ImageFullPath != "")
                    {
                        himg.Attributes.Add("src" , iGroupItemRenderingData.ImageFullPath);
                    }
                    else if(ilLook.LeftImageUrl!="")
                    {
                        himg.Attributes.Add("src" , ilLook.LeftImageUrl);
                    }

                    // Assign the style classes.
                    if(ilLook.LeftImageCSS != "")
                        himg.Attributes.Add("class" , ilLook.LeftImageCSS);

                    // Height and width are set only when nonzero; Convert.ToInt32 rounds the
                    // double value.
                    if(ilLook.LeftImageHeight.Value != 0)
                    {
                        himg.Height			= Convert.ToInt32(ilLook.LeftImageHeight.Value);
                    }
                    if(ilLook.LeftImageWidth.Value != 0)
                    {
                        himg.Width			= Convert.ToInt32(ilLook.LeftImageWidth.Value);
                    }

                    HtmlTableCell		htr0	= new HtmlTableCell();

                    // The image cell's ID is the header ID plus "_img", e.g. "GB1_P2_img".
                    htr0.ID						= GetParentID(pID)+"_img";
                    HtmlBlockElement			hbeImgContainer = new HtmlBlockElement();
                    hbeImgContainer.Controls.Add(himg);
             
                    htr0.Controls.Add(hbeImgContainer);
                    htr.Cells.Add(htr0);
                }
            }
            // The text cell always follows the optional left image cell.
            htr.Cells.Add(htd0);

            // Display the Right Image.
            if(!Utilities.IsDesignTime() && ilLook.RightImageUrl!=null)
            {
                // The right image goes in its own cell after the text cell, only at run time and
                // only when the look has a right image URL.
                HtmlImage		rimg			= new HtmlImage();

                if(ilLook.RightImageHeight.Value != 0)
                {
                    rimg.Height					= Convert.ToInt32(ilLook.RightImageHeight.Value);
                }
                if(ilLook.RightImageWidth.Value != 0)
                {
                    rimg.Width					= Convert.ToInt32(ilLook.RightImageWidth.Value);
                }

                if(ilLook.RightImageCSS != "")
                    rimg.Attributes.Add("class" , ilLook.RightImageCSS);

                rimg.Attributes.Add("src" , ilLook.RightImageUrl);
                rimg.Attributes.Add("align" , 
                    "right");

                HtmlTableCell		rhbeImgContainer	= new HtmlTableCell();
                rhbeImgContainer.Controls.Add(rimg);

                htr.Cells.Add(rhbeImgContainer);
            }
            hte.Rows.Add(htr);
            

            mbeContainer.Controls.Add(hte);

            mbeMain.Controls.Add(mbeContainer);

            return mbeMain;
        }

        /// <summary>
        /// When overridden in a derived class, builds logic for the single
        /// root panel item.
        /// </summary>
        /// <param name="rcContext">Rendering context.</param>
        /// <param name="iPanelItemData">Generic render data.</param>
        /// <param name="iPanelItemRendering">Rendering data.</param>
        protected override void BuildSingleRootPanelItem (RenderingContext rcContext, IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
        {
        }

        /// <summary>
        /// When overridden in a derived class, builds logic for the single
        /// sub panel item.
        /// </summary>
        /// <param name="rcContext">Rendering context.</param>
        /// <param name="iPanelItemData">Generic render data.</param>
        /// <param name="iPanelItemRendering">Rendering data.</param>
        protected override void BuildSingleSubPanelItem(RenderingContext rcContext , IPanelItemGenericData iPanelItemData, IPanelItemRenderingData iPanelItemRendering)
        {
        }

        /// <summary>
        /// When overridden in a derived class, returns a new instance of object
        /// that implements IPanelItemStructure interface.
        /// </summary>
        /// <param name="hcPanellItem">Parent html control.</param>
        /// <returns>TPanelItemStructure-Implementing instance.</returns>
        protected override IPanelItemStructure InitPanelItemStructure(HtmlControl hcPanellItem)
        {
            // No panel item structure is created; callers get null.
            return null;
        }
    }
}
