using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region TreeViewItem
    /// <summary>
    /// Defines how the sub nodes of a node are obtained.
    /// </summary>
    public enum TreeViewNodeExpandMode : int
    {
        /// <summary>
        /// The sub nodes are expanded on the client side.
        /// </summary>
        ClientSide = 0,
        /// <summary>
        /// The sub nodes are obtained through a postback.
        /// </summary>
        ServerSide = 1,
        /// <summary>
        /// The sub nodes are obtained through a server callback.
        /// </summary>
        ServerSideCallback = 2
    }

    /// <summary>
    /// Provides data binding of commonitem fields
    /// </summary>
	internal static class TreeViewItemBindingDefaults
	{
		

		#region Defaults: Temporary State
		
		/// <summary>
		/// Nodes start collapsed, unchecked, without a check box and selectable.
		/// </summary>
		public const bool Expanded = false;

		public const string Value= "";

		public const bool Checked = false;

		/// <summary>
		/// Represents the node action to obtain subnodes
		/// </summary>
		public const TreeViewNodeExpandMode ExpandMode= TreeViewNodeExpandMode.ClientSide;
		/// <summary>
		/// A check box is shown only when a node turns this on.
		/// </summary>
		public const bool ShowCheckBox = false;
		public const bool Selectable = true;

		#endregion

		#region Defaults: Field Binding

		/// <summary>
		/// Empty field names mean the property is not bound to a data field.
		/// </summary>
		public const string ExpandedField = "";

		public const string  ValueField= "";


		public const string CheckedField= "";
		#endregion
	}
	#endregion TreeViewItem
}
