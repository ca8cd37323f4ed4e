using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Mvc.Shared;


namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Class for ribbon buttons
    /// </summary>
    public class RibbonButton: ButtonModel
    {

        #region Properties
        /// <summary>
        /// Starts null, so Items is null until a list is assigned. Nothing in this class creates
        /// one.
        /// </summary>
        private List<MenuItem> menuItems = null;

        /// <summary>
        /// Button id
        /// </summary>
        private string id;

        /// <summary>
        /// Style for Ribbon Buttons
        /// </summary>
        private ButtonStyles buttonStyle;

        /// <summary>
        /// Arrow Position 
        /// </summary>
        private ArrowPositions arrowPosition;

        private List<BaseItem> itemsCollection;
        #endregion
        /// <summary>
        /// Default Constructor
        /// </summary>
        public RibbonButton()
        {
            // Default layout is the image above the text with the Normal style. The builder's
            // ImagePosition and ButtonStyle override both.
            base.ImagePosition = ImagePositions.Top;
            ButtonStyle = ButtonStyles.Normal;
        }

        #region Public Members

        /// <summary>
        /// Button Id
        /// </summary>
        public string Id { get => id; set => id = value; }

        /// <summary>
        /// Gets or sets the Style for Ribbon Buttons
        /// </summary>
        public ButtonStyles ButtonStyle { get => buttonStyle; set => buttonStyle = value; }

        /// <summary>
        /// Get or sets the Arrow Position 
        /// </summary>
        public ArrowPositions ArrowPosition { get => arrowPosition; set => arrowPosition = value; }

        /// <summary>
        /// Filled by RibbonButtonBuilder.Items, which starts a new list on each call. The Items
        /// menu list is not touched by that call.
        /// </summary>
        internal List<BaseItem> ItemsCollection { get => itemsCollection; set => itemsCollection = value; }

        /// <summary>
        /// Gets or sets the Dropdown Menu items of RibbonButton
        /// </summary>
        public List<MenuItem> Items
        {
            get
            {
                return menuItems;
            }
            set
            {
                // Assigns only when the reference differs; passing the same list again changes
                // nothing.
                if (menuItems != value)
                {
                    menuItems = value;
                }
            }
        }
        #endregion
    }

}
