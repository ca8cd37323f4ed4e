using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
    //-------------------------------------------------------------------------------
    /// <summary>
    /// Defines an object used to determine IDs of containers and images 
    /// in the <see cref="Menu"/> render time.
    /// </summary>
    internal class ClientIDManagerBase
    {
        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine initializes a newly created ClientIDManager instance.
        /// </summary>
        public ClientIDManagerBase(string sMenuID, string sMenuClientID, string sMenuUniqueClientID)
        {            
            // For example, menu ID "M1" gives root ID "M1Root". Every server-side ID below starts
            // with this value.
            m_sRootID = sMenuID + c_sRootPanelIdSuffix;
            // The client-side root uses the same suffix, so server and client IDs differ only in
            // their prefix.
            m_sRootClientID = sMenuClientID + c_sRootPanelIdSuffix;                         
            // Stored without any suffix, unlike the two root IDs.
            m_sControlUniqueClientID = sMenuUniqueClientID;
        }
        
        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a <see cref="ItemContainerElements"/>
        /// object to store ROOT MENU.
        /// </summary>
        /// <param name="bClient">Flats indicating whether the ROOT MENU should be client or server</param>
        /// <returns>The HTML element ID of a <see cref="ItemContainerElements"/></returns>
        public string GetRootElementID(bool bClient)
        {
            string sID = GetRootID(bClient);                        
            return sID;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets menu Control Unique ClientID
        /// </summary>
        /// <returns>ClientID</returns>
        public string GetMenuControlUniqueClientID()
        {
            return m_sControlUniqueClientID;
        }
    
        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a <see cref="ItemContainerElements"/>
        /// object created to store floating panels.
        /// </summary>
        /// <param name="bClient">Flats indicating whether the ROOT MENU should be client or server</param>
        /// <returns>The HTML element ID of a <see cref="ItemContainerElements"/></returns>
        public string GetFloatingPanelsContainerID(bool bClient)
        {
            string sID = GetRootID(bClient) + c_sFloatingPanelsContainerIDSuffix;                        
            return sID;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a terminator object
        /// that is concluding HTML menu controls definition.
        /// </summary>
        /// <param name="bClient">Flats indicating whether the menu should be client or server</param>
        /// <returns>The HTML element ID of a terminator object.</returns>
        public string GetTerminatorID(bool bClient)
        {
            string sID = GetRootID(bClient) + c_sMenuElementTerminatorSuffix;                        
            return sID;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a <see cref="Panel"/> object
        /// </summary>
        /// <param name="nPanelIdx">0-based index of the <see cref="Panel"/>.</param>
        /// <param name="bClient">Flats indicating whether the panel should be client or server</param>
        /// <returns>The HTML element ID of the <see cref="Panel"/></returns>
        public string GetPanelID(int nPanelIdx, bool bClient)
        {
            // For example, root "M1Root" with panel index 2 gives "M1Root_P2".
            string sIndexSuffix = String.Format(c_sPanelIDSuffixTemplate, nPanelIdx);
            string sID = GetRootID(bClient) + sIndexSuffix;
            return sID;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a scroll - up or down 
        /// <see cref="ItemContainerElements"/> object for a particular panel.
        /// </summary>
        /// <param name="nPanelIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the panel should be client or server</param>
        /// <param name="bScrollUpEl">Flats indicating whether the scroll element is 'Up' or 'Down.</param>
        /// <returns>The HTML element ID of a scroll - up or down <see cref="ItemContainerElements"/></returns>
        public string GetPanelScrollElID(int nPanelIdx, bool bClient, bool bScrollUpEl)
        {
            // The same panel index gives two different elements, for example "M1Root_P2_Up" and
            // "M1Root_P2_Down".
            string sOSuffix = bScrollUpEl ? c_sPanelScrollUpIDSuffixTemplate : 
                                            c_sPanelScrollDownIDSuffixTemplate;
            string sID = GetPanelID(nPanelIdx, bClient) + sOSuffix;            
            return sID;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets HTML element ID of the scroll-up or down image container of
        /// the <see cref="Panel"/> container <see cref="HtmlControl"/>.
        /// </summary>
        /// <param name="nPanelIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <param name="bScrollUpEl">Flats indicating whether the scroll element is 'Up' or 'Down.</param>
        /// <returns>The HTML element ID of a scroll-up or down item image container</returns>
        public string GetPanelScrollElPartID_ImageContainer(int nPanelIdx, bool bClient, bool bScrollUpEl)
        {
            // For example, "M1Root_P2_Up_CI".
            string sImageSuffix = GetPanelScrollElID(nPanelIdx, bClient, bScrollUpEl) + 
                                  c_sPanelItemImageContainerIDSuffixTemplate;            
            return sImageSuffix;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets HTML element ID of the scroll - up or down image of the
        /// <see cref="Panel"/> image container <see cref="HtmlControl"/>.
        /// </summary>
        /// <param name="nPanelIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <param name="bScrollUpEl">Flats indicating whether the scroll element is 'Up' or 'Down.</param>
        /// <returns>The HTML element ID of a scroll-up or down item image</returns>
        public string GetPanelScrollElPartID_Image(int nPanelIdx, bool bClient, bool bScrollUpEl)
        {
            // For example, "M1Root_P2_Up_I". This "_I" comes after a direction suffix, so it does
            // not collide with the item IDs "M1Root_I{n}".
            string sImageSuffix = GetPanelScrollElID(nPanelIdx, bClient, bScrollUpEl) + 
                                  c_sPanelItemImageIDSuffixTemplate;            
            return sImageSuffix;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a <see cref="HtmlControl"/> object
        /// responsible for the whole job of graphical presentation of a <see cref="MenuItem"/>.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of a <see cref="HtmlControl"/></returns>
        public string GetPanelItemID(int nItemIdx, bool bClient)
        {
            // Item indices are numbered separately from panel indices. Item 3 gives "M1Root_I3".
            string sIndexSuffix = String.Format(c_sPanelItemIDSuffixTemplate, nItemIdx);
            string sID = GetRootID(bClient) + sIndexSuffix;
            return sID;
        }

        //-------------------------------------------------------------------------------
        private string GetRootID(bool bClient)
        {
            // False selects the server-side root and true selects the client-side root.
            if (!bClient) return m_sRootID;
            else return m_sRootClientID;            
        }
        
        //-------------------------------------------------------------------------------
        #region Private members       
        
        private const string c_sFloatingPanelsContainerIDSuffix = "_FloatPanelsContainer";
        /// <summary>
        /// This suffix is appended without a separator, so it joins the menu ID directly.
        /// </summary>
        private const string c_sRootPanelIdSuffix = "Root";
        private const string c_sMenuElementTerminatorSuffix = "_Terminator";
        /// <summary>
        /// {0} is filled with the panel index by String.Format.
        /// </summary>
        private const string c_sPanelIDSuffixTemplate = "_P{0}";
        /// <summary>
        /// {0} is filled with the item index. Part suffixes are appended after this value.
        /// </summary>
        private const string c_sPanelItemIDSuffixTemplate = "_I{0}";
        private const string c_sPanelScrollUpIDSuffixTemplate = "_Up";
        private const string c_sPanelScrollDownIDSuffixTemplate = "_Down";
        private const string c_sPanelItemImageContainerIDSuffixTemplate = "_CI";
        private const string c_sPanelItemImageIDSuffixTemplate = "_I";
        //-------------------------------------------------------------------------------
        string m_sRootID;        
        string m_sRootClientID;        
        string m_sControlUniqueClientID;
        #endregion
    }


    //-------------------------------------------------------------------------------
    /// <summary>
    /// Defines an object used to determine IDs of containers and images 
    /// in the <see cref="Menu"/> render time.
    /// </summary>
    internal class ClientIDManager : ClientIDManagerBase
    {
        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine initializes a newly created ClientIDManager instance.
        /// </summary>
        public ClientIDManager(string sRootID, string sRootClientID, string sRootUniqueClientID) : 
                        base(sRootID, sRootClientID, sRootUniqueClientID) {}

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a item image table cell.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of the a item image table cell.</returns>
        public string GetPanelItemPartID_ImageCell(int nItemIdx, bool bClient)
        {
            // For example, item 3 gives "M1Root_I3_TI".
            string sTCSuffix = GetPanelItemID(nItemIdx, bClient) + 
                               c_sPanelItemImageCellIDSuffixTemplate;
            return sTCSuffix;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a item text (string label) table cell.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of item text table cell</returns>
        public string GetPanelItemPartID_TextCell(int nItemIdx, bool bClient)
        {
            // For example, item 3 gives "M1Root_I3_TT".
            string sTCSuffix = GetPanelItemID(nItemIdx, bClient) + 
                               c_sPanelItemTextCellIDSuffixTemplate;
            return sTCSuffix;
        }        

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine returns the HTML element ID of a  item arrow table cell.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of the item arrow <see cref="ItemContainerElements"/></returns>
        public string GetPanelItemPartID_ArrowCell(int nItemIdx, bool bClient)
        {
            // For example, item 3 gives "M1Root_I3_TA".
            string sTCSuffix = GetPanelItemID(nItemIdx, bClient) + 
                               c_sPanelItemArrowCellIDSuffixTemplate;
            return sTCSuffix;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets HTML element ID of the item image container of
        /// the <see cref="Panel"/> object.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of a item image <see cref="Panel"/></returns>
        public string GetPanelItemPartID_ImageContainer(int nItemIdx, bool bClient)
        {
            // For example, item 3 gives "M1Root_I3_CI". This is the same suffix the base class
            // uses for scroll image containers.
            string sImageSuffix = GetPanelItemID(nItemIdx, bClient) + 
                                  c_sPanelItemImageContainerIDSuffixTemplate;            
            return sImageSuffix;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets HTML element ID of the text (string label) container of
        /// the <see cref="Panel"/> object.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of a text (string label) container</returns>
        public string GetPanelItemPartID_TextContainer(int nItemIdx, bool bClient)
        {
            // For example, item 3 gives "M1Root_I3_CT".
            string sTextSuffix = GetPanelItemID(nItemIdx, bClient) + 
                                 c_sPanelItemTextContainerIDSuffixTemplate;            
            return sTextSuffix;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets HTML element ID of the arrow container of
        /// the <see cref="Panel"/> object.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of a arrow container</returns>
        public string GetPanelItemPartID_ArrowContainer(int nItemIdx, bool bClient)
        {
            // For example, item 3 gives "M1Root_I3_CA".
            string sTextSuffix = GetPanelItemID(nItemIdx, bClient) + 
                                 c_sPanelItemArrowContainerIDSuffixTemplate;            
            return sTextSuffix;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets HTML element ID of the item image of a container <see cref="HtmlControl"/>.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of a item image.</returns>
        public string GetPanelItemPartID_Image(int nItemIdx, bool bClient)
        {
            // For example, item 3 gives "M1Root_I3_I".
            string sImageSuffix = GetPanelItemID(nItemIdx, bClient) + 
                                  c_sPanelItemImageIDSuffixTemplate;            
            return sImageSuffix;
        }

        //-------------------------------------------------------------------------------
        /// <summary>
        /// This routine gets HTML element ID of the arrow of a container <see cref="HtmlControl"/>.
        /// </summary>
        /// <param name="nItemIdx">0-based index of the <see cref="MenuItem"/>.</param>
        /// <param name="bClient">Flats indicating whether the ID should be client or server</param>
        /// <returns>The HTML element ID of a arrow image.</returns>
        public string GetPanelItemPartID_Arrow(int nItemIdx, bool bClient)
        {
            // For example, item 3 gives "M1Root_I3_A".
            string sImageSuffix = GetPanelItemID(nItemIdx, bClient) + 
                                  c_sPanelItemArrowIDSuffixTemplate;            
            return sImageSuffix;
        }

        //-------------------------------------------------------------------------------
        #region Private members   
        private const string c_sPanelItemImageCellIDSuffixTemplate = "_TI";
        private const string c_sPanelItemTextCellIDSuffixTemplate = "_TT";
        private const string c_sPanelItemArrowCellIDSuffixTemplate = "_TA";
        /// <summary>
        /// This redeclares the base class's private constant with the same value. Each class reads
        /// only its own copy, so changing one does not change the other.
        /// </summary>
        private const string c_sPanelItemImageContainerIDSuffixTemplate = "_CI";
        private const string c_sPanelItemTextContainerIDSuffixTemplate = "_CT";
        private const string c_sPanelItemArrowContainerIDSuffixTemplate = "_CA";
        /// <summary>
        /// This has the same value as the base class's image suffix. A scroll image and an item
        /// image differ only in what comes before it.
        /// </summary>
        private const string c_sPanelItemImageIDSuffixTemplate = "_I";
        private const string c_sPanelItemArrowIDSuffixTemplate = "_A";
        #endregion
    }
}
