/*
 * Builds HTML element IDs for a tree view and its nodes by appending fixed suffixes to an ID
 * obtained from the base class's GetControlID. Per-node IDs start from GetItemID, which adds _I
 * and the node index. Each part method appends its own suffix to that, so all parts of one node
 * share the node's prefix, while GetItemRowID uses _R instead. Hidden-field and focused-element
 * IDs start from GetControlID(ElementID) and add one suffix each. This class declares no fields,
 * so its methods can be called in any order.
 */
using System;
using System.Web;


namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class TreeViewClientIDManager : Syncfusion.Web.UI.WebControls.Tools.Common.CommonClientIDManager
    {
        #region Constants

        /// <summary>
        /// These part suffixes follow the item ID. They must stay distinct from one another, or two
        /// parts of the same node would get identical IDs.
        /// </summary>
        private const string c_sPanelItemCheckBoxIDSuffixTemplate         = "_B";
        private const string c_sPanelItemImageIDSuffixTemplate            = "_I";
        private const string c_sPanelItemRightImageIDSuffixTemplate       = "_A";
        private const string c_sPanelItemCheckBoxCellIDSuffixTemplate     = "_TB";
        private const string c_sPanelItemImageCellIDSuffixTemplate        = "_TI";
        private const string c_sPanelItemTextCellIDSuffixTemplate         = "_TT";
        private const string c_sPanelItemRightImageCellIDSuffixTemplate   = "_TA";
        private const string c_sPanelItemImageContainerIDSuffixTemplate   = "_CI";
        private const string c_sPanelItemTextContainerIDSuffixTemplate    = "_CT";
        private const string c_sPanelItemRightImageContainerIDSuffixTemplate  = "_CA";

        /// <summary>
        /// Appended to the control ID rather than to an item ID, so a tree view has one
        /// focused-element ID, not one per node.
        /// </summary>
        private const string c_sTreeViewFocusedElIDSuffixTemplate         = "_Focused";

        /// <summary>
        /// String.Format puts the node index into {0}. Items and rows use different letters, so
        /// item 4 (_I4) and row 4 (_R4) get different IDs.
        /// </summary>
        private const string c_sItemIDSuffixTemplate                      = "_I{0}";
        private const string c_sItemRowIDSuffixTemplate                   = "_R{0}";

        /// <summary>
        /// Unlike the part suffixes above, these are public, so code outside this class can build
        /// the same hidden-field names. Each is appended once to the ID that GetControlID returns
        /// for an ElementID.
        /// </summary>
        public const string c_sHiddenSelectedNodeIDSuffix              = "_SelectedNode";
        public const string c_sHiddenScrollDataIDSuffix                = "_ScrollData";
        public const string c_sHiddenCheckedNodesIDSuffix              = "_CheckedNodes";
        public const string c_sHiddenExpandedNodesIDSuffix             = "_ExpandedNodes";
        public const string c_sHiddenMultipleSelectedNodesIDSuffix     = "_MultipleSelectedNodes";
        public const string c_sHiddenEditTextIDSuffix                  = "_EditText";
        public const string c_sHiddenNodesValueIDSuffix                = "_Values";
        public const string c_sHiddenDragAndDropIDSuffix               = "_DragAndDrop";
        public const string c_sHiddenDisabledNodesIDSuffix             = "_DisabledNodes";
        #endregion

        #region Construction

        /// <summary>
        /// Hands the server ID, client ID and unique client ID to the base class unchanged; this
        /// class keeps no copy of them.
        /// </summary>
        public TreeViewClientIDManager(string  sTreeViewID, 
                                       string  sTreeViewClientID,
                                       string  sTreeViewUniqueClientID
                                      ) : 
                                              base (sTreeViewID,
                                                    sTreeViewClientID, 
                                                    sTreeViewUniqueClientID
                                                   )
        {
        }

        #endregion

        #region Specific Parts & elements ID's Get-ers

        /// <summary>
        /// If GetControlID(bClient) returns TV1, node 3 becomes TV1_I3 in GetItemID and TV1_I3_TI
        /// here. bClient is only passed through to choose which base ID is used.
        /// </summary>
        public string GetItemPartID_ImageCell(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemImageCellIDSuffixTemplate;
            return(sItemID);
        }

        /// <summary>
        /// Yields TV1_I3_TA for node 3 in the TV1 example.
        /// </summary>
        public string GetItemPartID_RightImageCell(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemRightImageCellIDSuffixTemplate;
            return(sItemID);
        }

        /// <summary>
        /// Yields TV1_I3_TT for node 3 in the TV1 example; the T prefix marks the cell suffixes.
        /// </summary>
        public string GetItemPartID_TextCell(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemTextCellIDSuffixTemplate;
            return(sItemID);
        }

        /// <summary>
        /// Yields TV1_I3_CT for node 3 in the TV1 example.
        /// </summary>
        public string GetItemPartID_TextContainer(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemTextContainerIDSuffixTemplate;
            return(sItemID);
        }

        /// <summary>
        /// Appends _I after the item ID's own _I prefix, so node 3's image is TV1_I3_I. The
        /// trailing part keeps it distinct from the item ID TV1_I3.
        /// </summary>
        public string GetItemPartID_Image(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemImageIDSuffixTemplate;
            return(sItemID);
        }

        /// <summary>
        /// Yields TV1_I3_A for node 3 in the TV1 example.
        /// </summary>
        public string GetItemPartID_RightImage(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemRightImageIDSuffixTemplate;
            return(sItemID);
        }
        
        /// <summary>
        /// Named with Panel, like the suffix constants, but built the same way as the other item
        /// parts, for example TV1_I3_CI.
        /// </summary>
        public string GetPanelItemPartID_ImageContainer(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemImageContainerIDSuffixTemplate;
            return(sItemID);
        }

        /// <summary>
        /// Yields TV1_I3_CA for node 3 in the TV1 example.
        /// </summary>
        public string GetPanelItemPartID_RightImageContainer(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemRightImageContainerIDSuffixTemplate;
            return(sItemID);
        }

        /// <summary>
        /// Yields TV1_I3_TB, a separate ID from the checkbox itself, which gets TV1_I3_B from the
        /// next method.
        /// </summary>
        public string GetItemPartID_CheckBoxCell(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemCheckBoxCellIDSuffixTemplate;
            return(sItemID);
        }

        public string GetItemPartID_CheckBox(int nItemIdx, bool bClient)
        {
            string sItemID   = GetItemID(nItemIdx, bClient) +
                               c_sPanelItemCheckBoxIDSuffixTemplate;
            return(sItemID);
        }

        /// <summary>
        /// Every per-node part method calls this, so changing the template or this concatenation
        /// changes all node part IDs at once. No range check is made on nItemIdx, so a negative
        /// index is formatted with its sign.
        /// </summary>
        public string GetItemID(int nItemIdx, bool bClient)
        {
            string sItemIDSuffix = String.Format(c_sItemIDSuffixTemplate, nItemIdx);
            string sItemID       = GetControlID(bClient) + sItemIDSuffix; 
            return(sItemID);
        }

        /// <summary>
        /// Follows GetItemID's pattern with _R, giving TV1_R3 for node 3. No part method builds on
        /// this row ID.
        /// </summary>
        public string GetItemRowID(int nItemIdx, bool bClient)
        {
            string sItemIDSuffix  = String.Format(c_sItemRowIDSuffixTemplate, nItemIdx);
            string sItemRowID     = GetControlID(bClient) + sItemIDSuffix;
            return(sItemRowID);
        }

        
        /// <summary>
        /// The hidden-field getters take an ElementID rather than a bool, so the caller's ElementID
        /// decides which base ID form GetControlID returns.
        /// </summary>
        public string GetScrollDataHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) + c_sHiddenScrollDataIDSuffix;
            return(sID);
        }

        public string GetCheckedNodesHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) + c_sHiddenCheckedNodesIDSuffix;
            return(sID);
        }

        /// <summary>
        /// If GetControlID(eID) returns TV1, this yields TV1_ExpandedNodes.
        /// </summary>
        public string GetExpandedNodesHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) +c_sHiddenExpandedNodesIDSuffix;
            return(sID);
        }

        public string GetMultipleSelectedNodesHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) + c_sHiddenMultipleSelectedNodesIDSuffix;
            return(sID);
        }

        /// <summary>
        /// The suffix is the public constant c_sHiddenSelectedNodeIDSuffix, so outside code using
        /// that constant produces the same name for a given base ID.
        /// </summary>
        public string GetSelectedNodeHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) + c_sHiddenSelectedNodeIDSuffix;
            return(sID);
        }

        public string GetEditTextHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) + c_sHiddenEditTextIDSuffix;
            return(sID);
        }

        public string GetNodesValueHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) + c_sHiddenNodesValueIDSuffix;
            return(sID);
        }

        public string GetDragAndDropHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) + c_sHiddenDragAndDropIDSuffix;
            return(sID);
        }

        /// <summary>
        /// Like the other hidden-field getters, this appends one suffix, here giving
        /// TV1_DisabledNodes for a base ID of TV1.
        /// </summary>
        public string GetDisabledNodesHiddenID(ElementID eID)
        {
            string     sID    = GetControlID(eID) + c_sHiddenDisabledNodesIDSuffix;
            return(sID);
        }

        #endregion

        /// <summary>
        /// Built like the hidden-field IDs but with the private _Focused suffix, giving TV1_Focused
        /// for a base ID of TV1.
        /// </summary>
        public string GetFocusedElementID(ElementID eID)
        {
            string     sID = GetControlID(eID) + c_sTreeViewFocusedElIDSuffixTemplate;
            return(sID);
        }
    }
}
