/*
 * Holds public references to the HtmlControl and HtmlImage objects that make up one tree view
 * item, as a plain field bag with no logic of its own; whoever fills it sets the fields, and any
 * left unset stay null.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	#region TreeViewItemControlParts

	internal class TreeViewItemControlParts : IPanelItemStructure
	{
		public HtmlControl hcItemRow;
		public HtmlControl hcItem;
		/// <summary>
		/// The image fields are typed as HtmlImage rather than HtmlControl, so image properties can
		/// be set on them without a cast.
		/// </summary>
		public HtmlImage hcLeftImage;
		public HtmlControl hcLeftImageContainer;
		public HtmlControl hcLeftImageCell;
		public HtmlImage hcRightImage;
		public HtmlControl hcRightImageContainer;
		public HtmlControl hcRightImageCell;
		public HtmlControl hcCheckBox;
		public HtmlControl hcCheckBoxCell;
		public HtmlControl hcTextContainer;
		public HtmlControl hcTextCell;
	}
	#endregion
}
