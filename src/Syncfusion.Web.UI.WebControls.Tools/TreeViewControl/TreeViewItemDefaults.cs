/*
 * Default values for a single tree node, built on the common item defaults, with the plain node
 * flags first and the server-side settings after them. The postback and edit switches default to
 * InheritableBool.Inherit, while the tree-level defaults are plain booleans.
 */
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	internal class TreeViewItemDefaults : CommonItemDefaults
	{
		public const bool Checked									= false;
		public const bool Expanded									= false;
		public const bool Selectable								= true;
		public const string Value									= "";
		public const string LeftImagePath							= "";
		public const string LeftImageHoverPath						= "";
		public const string RightImagePath							= "";
		public const string RightImageHoverPath						= "";

		//These are defaults for server side
		public const bool ShowCheckBox								= false;
		/// <summary>
		/// Unchecked matches Checked being false above, so change both together.
		/// </summary>
		public const CheckState CheckState							= CheckState.Unchecked;
		public const InheritableBool AutoPostBackOnCheckChanged		= InheritableBool.Inherit;
		public const InheritableBool AutoPostBackOnNodeSelect		= InheritableBool.Inherit;
		public const InheritableBool AutoPostBackOnNodeDrop			= InheritableBool.Inherit;
		public const InheritableBool EditNode						= InheritableBool.Inherit;
		public const TreeViewNodeExpandMode ExpandMode				= TreeViewNodeExpandMode.ClientSide;
		public const bool DraggingEnabled							= true;
		public const bool DroppingEnabled							= true;
		public const bool IsTextHtml								= false;
		/// <summary>
		/// Selectable is true and Selected is false, so a fresh node can be selected but is not
		/// selected.
		/// </summary>
		public const bool Selected									= false;
	}
}
