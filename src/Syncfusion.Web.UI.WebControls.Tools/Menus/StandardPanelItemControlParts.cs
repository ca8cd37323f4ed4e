using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI;


namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Holds the control parts for the visual components of a menu item
    /// in the standard style.
	/// </summary>
    internal class StandardPanelItemControlParts : PanelItemControlParts
    {
        //
        // Additional controls that make up the image, text and arrow cells
        // of a menu item.
        //
        public HtmlControl hcImageCell;
        /// <summary>
        /// The image, text and arrow parts each come as a table cell and a container inside it,
        /// with the image and the arrow inside their containers.
        /// </summary>
        public HtmlControl hcTextCell;
        public HtmlControl hcArrowCell;
        public HtmlControl hcImageContainer;
        public HtmlControl hcTextContainer;
        public HtmlControl hcArrowContainer;
        public HtmlControl hcImage;
        public HtmlControl hcArrow;
    }
}
