using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// This class handles all client side id related tasks.
	/// </summary>
    internal class ClientIDManager : Tools.Common.CommonClientIDManager
	{
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="sRootID">The root id</param>
        /// <param name="sRootClientID">The root client id</param>
        /// <param name="sRootUniqueClientID">The root unique client id</param>
        public ClientIDManager(string sRootID, string sRootClientID, string sRootUniqueClientID)
            : base(sRootID, sRootClientID, sRootUniqueClientID)
        {
        }


		#region Public Methods

		/// <summary>
		/// Gets the child element id
		/// </summary>
		/// <param name="tiItem">The tab item</param>
		/// <param name="eElement">The child element type</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The child element id</returns>
		public string GetItemElementID(TabStripItem tiItem, EHtmlChildElements eElement, bool bClient)
		{
			// The suffix for the element type is appended directly to the item's client ID, with
			// no separator, and the result is then joined to the control ID.
			string sElementPart = tiItem.ClientID + TabConstants.GetPartOfClientID(eElement);
			// bClient selects which form of the control ID is used as the prefix, so IDs built
			// with different bClient values do not match each other.
			string sID = CoreUtilities.CombineIDParts(GetControlID(bClient), sElementPart);

			return sID;
		}

		/// <summary>
		/// Gets the child element id for scrolling panel
		/// </summary>
		/// <param name="tpPanel">The tab panel</param>
		/// <param name="eElement">The child element type</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The child element id for scrolling panel</returns>
		public string GetScrollItemElementID(TabPanel tpPanel, EHtmlChildElements eElement, bool bClient)
		{
			// Same composition as GetItemElementID, but keyed on the panel's client ID instead of
			// an item's.
			string sElementPart = tpPanel.ClientID + TabConstants.GetPartOfClientID(eElement);
			string sID = CoreUtilities.CombineIDParts(GetControlID(bClient), sElementPart);

			return sID;
		}

		/// <summary>
		/// Gets the element id for scrolling panel
		/// </summary>
		/// <param name="tbPanel">The tab panel</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The element id</returns>
        public string GetPanelID(TabPanel tbPanel, bool bClient)
		{
			// Every scroll-related ID below is built on this panel ID, so changing it changes all
			// of them together.
			string sID = CoreUtilities.CombineIDParts(GetControlID(bClient), tbPanel.ClientID);

			return sID;
		}

		/// <summary>
		/// Gets the image position left for scrolling panel
		/// </summary>
		/// <param name="tbPanel">The tab panel</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The image position</returns>
        public string GetScrollLeftImageID(TabPanel tbPanel, bool bClient)
		{
            // The suffixes for the images, the panel and its two sides are all distinct, which
            // keeps the five IDs per panel apart.
            string sID = CoreUtilities.CombineIDParts(GetPanelID(tbPanel, bClient), @"_ImgUp");

			return sID;
		}

		/// <summary>
		/// Gets the image position right for scrolling panel
		/// </summary>
		/// <param name="tbPanel">The tab panel</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The image position</returns>
        public string GetScrollRightImageID(TabPanel tbPanel, bool bClient)
		{
            string sID = CoreUtilities.CombineIDParts(GetPanelID(tbPanel, bClient), @"_ImgDown");

			return sID;
		}
		
		/// <summary>
		/// Gets the scrolling panel id
		/// </summary>
		/// <param name="tbPanel">The tab panel</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The scrolling panel id</returns>
        public string GetScrollPanelID(TabPanel tbPanel, bool bClient)
        {
            string sID = CoreUtilities.CombineIDParts(GetPanelID(tbPanel, bClient), @"_Pan");

            return sID;
        }

		/// <summary>
		/// Gets the scrolling panel id (Left)
		/// </summary>
		/// <param name="tbPanel">The tab panel</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The scrolling panel id (Left)</returns>
        public string GetScrollPanelLeftID(TabPanel tbPanel, bool bClient)
        {
            string sID = CoreUtilities.CombineIDParts(GetPanelID(tbPanel, bClient), @"_Up");

            return sID;
        }

		/// <summary>
		/// Gets the scrolling panel id (Right)
		/// </summary>
		/// <param name="tbPanel">The tab panel</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The scrolling panel id (Right)</returns>
        public string GetScrollPanelRightID(TabPanel tbPanel, bool bClient)
        {
            string sID = CoreUtilities.CombineIDParts(GetPanelID(tbPanel, bClient), @"_Down");

            return sID;
        }

		/// <summary>
		/// Gets the tab item id
		/// </summary>
		/// <param name="tiItem">The tab item</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The tab item id</returns>
		public string GetItemID(TabStripItem tiItem, bool bClient)
		{
			string sID = CoreUtilities.CombineIDParts(GetControlID(bClient), tiItem.ClientID);

			return sID;
		}

		/// <summary>
		/// Gets the tab item separator id
		/// </summary>
		/// <param name="tiItem">The tab item</param>
		/// <param name="separator">The tab separator</param>
		/// <param name="bClient">The client mode</param>
		/// <returns>The tab separator id</returns>
		public string GetItemSeparatorID(TabStripItem tiItem, TabSeparators separator, bool bClient)
		{
			// The separator enum's name becomes the last part of the ID, so renaming an enum
			// member changes the rendered ID.
			string sID = CoreUtilities.CombineIDParts(GetItemID(tiItem, bClient), separator.ToString());

			return sID;
		}
		#endregion
	}
}
