/*
 * Holds const defaults for a group bar item. The first group matches IGroupBarItemDefaultBinding
 * and the second matches the extra field names of IGroupBarItemDataBinding.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A defaults class generator for group bar items.
	/// </summary>
	public static class GroupBarItemBindingDefaults
	{
		#region Defaults: GroupBarItem-Default Binding

		/// <summary>
		/// The default text position is the Inherit member, not a fixed layout.
		/// </summary>
		public const
		GroupBarTextPosition TextPosition = GroupBarTextPosition.Inherit;

		public const
		bool Expanded = false;

		public const
		string ExpandImageUrl = "";

		public const
		string CollapseImageUrl = "";

		#endregion


		#region Defaults: Field Binding

		public const
		string KeyboardShortcutField = "";

		public const
		string ExpandedField = "";

		public const
		string ExpandImageUrlField = "";

		public const
		string CollapseImageUrlField = "";

		#endregion
	}
}
