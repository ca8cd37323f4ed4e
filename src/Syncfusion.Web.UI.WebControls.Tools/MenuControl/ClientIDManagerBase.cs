/*
 * Builds the HTML element IDs for a menu by appending fixed suffixes to the prefix that
 * GetControlID(bClient) returns. The bClient flag is passed through unchanged, so one manager can
 * produce either kind of ID for the same element. Panel IDs add "_P{n}". Scroll elements add a
 * direction suffix to the panel ID, and parts of a scroll element add "_CI" or "_I" after that.
 * With a prefix "M1", panel 2 and the direction whose integer value is 1,
 * GetPanelScrollElPartID_Image gives "M1_P2_Down_I". ClientIDManager adds the part IDs for panel
 * items, which hang off "_I{n}".
 */
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	internal class ClientIDManagerBase : CommonClientIDManager
	{
		internal const string HiddenField_StaticExpandedIDSuffix = "_StaticExpanded";
		internal const string HiddenField_SelectedExpandedIDSuffix = "_SelectedExpanded";
		internal const string HiddenField_DisabledItemsIDSuffix = "_DisabledItems";

		public ClientIDManagerBase(string sMenuID, string sMenuClientID, string sMenuUniqueClientID) : 
			base(sMenuID, sMenuClientID, sMenuUniqueClientID)
		{
		}

		// ------------------------------------------------------------------------
		// ------------------------------------------------------------------------

		private const string c_sFloatingPanelsContainerIDSuffix	= "_FloatPanelsContainer";

		public string GetFloatingPanelsContainerID(bool bClient)
		{
			string sID = GetControlID(bClient) + c_sFloatingPanelsContainerIDSuffix;
			return sID;
		}

		// ------------------------------------------------------------------------

		private const string c_sPanelIDSuffixTemplate = "_P{0}";

		/// <summary>
		/// For example, nPanelIdx 0 with prefix "M1" gives "M1_P0"; the index is formatted with the
		/// current culture's integer formatting.
		/// </summary>
		public string GetPanelID(int nPanelIdx, bool bClient)
		{
			string sPanelIDSuffix = string.Format(c_sPanelIDSuffixTemplate, nPanelIdx);
			string sPanelID = GetControlID(bClient) + sPanelIDSuffix;
			return sPanelID;
		}

		public string GetPanelScrollElID(int nPanelIdx, bool bClient, MenuHTMLRendererBase.EScrollerDirection eScrollDir)
		{
			// The enum is cast to an array index, so the integer values of EScrollerDirection must
			// match this array's order (Up, Down, Left, Right). A value outside 0 to 3 throws
			// IndexOutOfRangeException.
			string sIDSuffix = c_arrPanelScrollIDSuffixTemplate[(int)eScrollDir];
			string sItemID = GetPanelID(nPanelIdx, bClient) + sIDSuffix;
			return sItemID;
		}
		
		private const string c_sPanelItemImageContainerIDSuffixTemplate	= "_CI";
		
		public string GetPanelScrollElPartID_ImageContainer(int nPanelIdx, bool bClient, MenuHTMLRendererBase.EScrollerDirection eScrollDir)
		{
			string sItemID = GetPanelScrollElID(nPanelIdx, bClient, eScrollDir)
				+ c_sPanelItemImageContainerIDSuffixTemplate;
			return sItemID;
		}

		private const string c_sPanelItemImageIDSuffixTemplate	= "_I";

		public string GetPanelScrollElPartID_Image(int nPanelIdx, bool bClient, MenuHTMLRendererBase.EScrollerDirection eScrollDir)
		{
			string sItemID = GetPanelScrollElID(nPanelIdx, bClient, eScrollDir)
				+ c_sPanelItemImageIDSuffixTemplate;
			return sItemID;
		}

		private static readonly string[] c_arrPanelScrollIDSuffixTemplate = new string[]
		{
			"_Up",
			"_Down",
			"_Left",
			"_Right",
		};

		// ------------------------------------------------------------------------

		private const string c_sPanelItemIDSuffixTemplate = "_I{0}";

		/// <summary>
		/// The item ID contains no panel index, so item IDs stay distinct only if nItemIdx is
		/// unique across every panel of the control.
		/// </summary>
		public string GetPanelItemID(int nItemIdx, bool bClient)
		{
			string sItemIDSuffix = string.Format(c_sPanelItemIDSuffixTemplate, nItemIdx);
			string sItemID = GetControlID(bClient) + sItemIDSuffix;
			return sItemID;
		}
	}

	/// <summary>
	/// Adds IDs for the parts of a panel item. Each part method appends a two- or three-character
	/// suffix to GetPanelItemID: "_TI", "_TT" and "_TA" for the image, text and arrow cells, "_CI",
	/// "_CT" and "_CA" for their containers, and "_I" and "_A" for the image and arrow. Item 3
	/// under prefix "M1" has a text cell of "M1_I3_TT".
	/// </summary>
	internal class ClientIDManager : ClientIDManagerBase
	{
		public ClientIDManager(string sRootID, string sRootClientID, string sRootUniqueClientID) : 
			base(sRootID, sRootClientID, sRootUniqueClientID)
		{
		}

		// ------------------------------------------------------------------------
	
		private const string c_sPanelItemImageCellIDSuffixTemplate	= "_TI";

		public string GetPanelItemPartID_ImageCell(int nItemIdx, bool bClient)
		{
			string sIDSuffix = GetPanelItemID(nItemIdx, bClient) + c_sPanelItemImageCellIDSuffixTemplate;
			return sIDSuffix;
		}

		private const string c_sPanelItemTextCellIDSuffixTemplate	= "_TT";

		public string GetPanelItemPartID_TextCell(int nItemIdx, bool bClient)
		{
			string sIDSuffix = GetPanelItemID(nItemIdx, bClient) + c_sPanelItemTextCellIDSuffixTemplate;
			return sIDSuffix;
		}

		private const string c_sPanelItemArrowCellIDSuffixTemplate	= "_TA";

		public string GetPanelItemPartID_ArrowCell(int nItemIdx, bool bClient)
		{
			string sIDSuffix = GetPanelItemID(nItemIdx, bClient) + c_sPanelItemArrowCellIDSuffixTemplate;
			return sIDSuffix;
		}

		// ------------------------------------------------------------------------

		private const string c_sPanelItemImageContainerIDSuffixTemplate	= "_CI";

		public string GetPanelItemPartID_ImageContainer(int nItemIdx, bool bClient)
		{
			string sItemID = GetPanelItemID(nItemIdx, bClient) + c_sPanelItemImageContainerIDSuffixTemplate;
			return sItemID;
		}
		
		private const string c_sPanelItemTextContainerIDSuffixTemplate	= "_CT";
		
		public string GetPanelItemPartID_TextContainer(int nItemIdx, bool bClient)
		{
			string sItemID = GetPanelItemID(nItemIdx, bClient) + c_sPanelItemTextContainerIDSuffixTemplate;
			return sItemID;
		}
		
		private const string c_sPanelItemArrowContainerIDSuffixTemplate	= "_CA";
		
		public string GetPanelItemPartID_ArrowContainer(int nItemIdx, bool bClient)
		{
			string sItemID = GetPanelItemID(nItemIdx, bClient) + c_sPanelItemArrowContainerIDSuffixTemplate;
			return sItemID;
		}

		// ------------------------------------------------------------------------

		private const string c_sPanelItemImageIDSuffixTemplate	= "_I";

		public string GetPanelItemPartID_Image(int nItemIdx, bool bClient)
		{
			// The item's own ID already ends in "_I{n}", so item 5's image becomes "..._I5_I".
			string sItemID = GetPanelItemID(nItemIdx, bClient) + c_sPanelItemImageIDSuffixTemplate;
			return sItemID;
		}
				
		private const string c_sPanelItemArrowIDSuffixTemplate	= "_A";

		public string GetPanelItemPartID_Arrow(int nItemIdx, bool bClient)
		{
			string sItemID = GetPanelItemID(nItemIdx, bClient) + c_sPanelItemArrowIDSuffixTemplate;
			return sItemID;
		}
	}
}
