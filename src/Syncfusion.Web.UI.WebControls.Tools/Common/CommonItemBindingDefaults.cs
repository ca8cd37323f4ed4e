/*
 * Holds default values for an item's bindings. The first group matches the members of
 * ICommonItemDefaultBinding and the second matches ICommonItemDataBinding, with EmptyDataMember
 * added. Because these are const, each value is compiled into every caller, so changing one means
 * rebuilding every assembly that reads it.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Provides the default values of the common item bindings.
	/// </summary>
	public static class CommonItemBindingDefaults
	{
		#region Defaults: Common-Default Binding

		public const string Text = "";
		public const string ToolTip = "";
		public const string NavigateUrl = "";
		public const string ImagePath = "";
		public const string ImageHoverPath = "";
		public const string TemplateID = "";
		/// <summary>
		/// This is the only bool among these defaults; every other constant in this class is a
		/// string.
		/// </summary>
		public const bool Disabled = false;
		public const string Look = "";
		public const string LookDisabled = "";

		#endregion

		#region Defaults: Field Binding

		public const string TextField = "";
		public const string ToolTipField = "";
		public const string NavigateUrlField = "";
		public const string ImagePathField = "";
		public const string ImageHoverPathField = "";
		public const string TemplateIDField = "";
		public const string DisabledField = "";
		public const string LookField = "";
		public const string LookDisabledField = "";
		public const string DataMember = "";

		/// <summary>
		/// The text used for an empty data member.
		/// </summary>
		public const string EmptyDataMember = "(empty)";
		/// <summary>
		/// IDField and ParentIDField come after EmptyDataMember but belong to the field-binding
		/// group, matching ICommonItemDataBinding.
		/// </summary>
		public const string IDField = "";
		public const string ParentIDField = "";

		#endregion
	}
}
