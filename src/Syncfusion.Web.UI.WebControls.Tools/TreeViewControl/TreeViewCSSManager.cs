/*
 * Holds in one place the CSS class names for the tree's item row and for its image, check box,
 * text and right-image parts. Most parts have a cell, a container and an element class. Every
 * getter is static and returns a fixed string, so callers and the style sheet agree on the names.
 * Only the item class varies, and it is picked from the node's state.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	internal class TreeViewCSSManager : Syncfusion.Web.UI.CSSManager
	{

		/// <summary>
		/// The row class is the same whatever the node's state.
		/// </summary>
		private const string c_sItemRowCSSClass = "tvItemRow";
		private const string c_sItemCSSClassBase = "tvItem";

		private const string c_sImageCellCSSClass = "tvImgCell";
		private const string c_sImageContainerCSSClass = "tvImgCont";
		private const string c_sImageCSSClass = "tvImg";

		private const string c_sCheckBoxCellCSSClass = "tvCheckCell";
		private const string c_sCheckBoxContainerCSSClass = "tvCheckCont";
		private const string c_sCheckBoxCSSClass = "tvCheck";

		private const string c_sTextCellCSSClass = "tvTextCell";
		private const string c_sTextContainerCSSClass = "tvTextCont";

		private const string c_sRightImageCellCSSClass = "tvArrCell";
		private const string c_sRightImageContainerCSSClass = "tvArrCont";
		private const string c_sRightImageImageCSSClass = "tvArrImg";

		private const string c_sTreeViewItemStatePart_Hover = "Hover";
		private const string c_sTreeViewItemStatePart_Expanded = "Expanded";
		private const string c_sTreeViewItemStatePart_Active = "Active";
		private const string c_sTreeViewItemStatePart_Disabled = "Disabled";
		private const string c_sTreeViewItemStatePart_Checked = "Checked";

		public static string GetItemRowCSSClass()
		{
			return c_sItemRowCSSClass;
		}

		/// <summary>
		/// Maps a node state to an item class. Default gives the base class, and each single state
		/// named in a case gets its own literal; for example, Hover gives "tvItemHover" and
		/// Disabled gives "tvItemDisabled".
		/// </summary>
		public static string GetItemCSSClass(TreeViewItemState tvisState)
		{
			// Because the result starts as the base class, a state value that reaches no assigning
			// case still returns "tvItem" and never null.
			string sCSSClass = c_sItemCSSClassBase;

			switch (tvisState)
			{
				case TreeViewItemState.Default:
					sCSSClass = c_sItemCSSClassBase;
					break;

				case TreeViewItemState.Hover:
					sCSSClass = "tvItemHover";
					break;

				case TreeViewItemState.Expanded:
					sCSSClass = "tvItemExpanded";
					break;

				case TreeViewItemState.Active:
					sCSSClass = "tvItemActive";
					break;

				case TreeViewItemState.Checked:
					sCSSClass = "tvItemChecked";
					break;

				case TreeViewItemState.Disabled:
					sCSSClass = "tvItemDisabled";
					break;

				//Combinations
				case TreeViewItemState.Active | TreeViewItemState.Hover:
					break;
				case TreeViewItemState.Active | TreeViewItemState.Expanded:
					break;
				case TreeViewItemState.Hover | TreeViewItemState.Expanded:
					break;
				case TreeViewItemState.Active | TreeViewItemState.Hover | TreeViewItemState.Expanded:
					break;
			}

			return sCSSClass;
		}

		/// <summary>
		/// Same as passing TreeViewItemState.Default, so it returns "tvItem".
		/// </summary>
		public static string GetItemCSSClass()
		{
			return GetItemCSSClass(TreeViewItemState.Default);
		}



		public static string GetImageCellCSSClass()
		{
			return c_sImageCellCSSClass;
		}

		public static string GetImageContainerCSSClass()
		{
			return c_sImageContainerCSSClass;
		}

		public static string GetImageCSSClass()
		{
			return c_sImageCSSClass;
		}



		public static string GetCheckBoxCellCSSClass()
		{
			return c_sCheckBoxCellCSSClass;
		}

		public static string GetCheckBoxContainerCSSClass()
		{
			return c_sCheckBoxContainerCSSClass;
		}

		public static string GetCheckBoxCSSClass()
		{
			return c_sCheckBoxCSSClass;
		}



		public static string GetTextCellCSSClass()
		{
			return c_sTextCellCSSClass;
		}

		public static string GetTextContainerCSSClass()
		{
			return c_sTextContainerCSSClass;
		}



		public static string GetRightImageCellCSSClass()
		{
			return c_sRightImageCellCSSClass;
		}

		public static string GetRightImageContainerCSSClass()
		{
			return c_sRightImageContainerCSSClass;
		}

		public static string GetRightImageCSSClass()
		{
			return c_sRightImageImageCSSClass;
		}
	}
}
