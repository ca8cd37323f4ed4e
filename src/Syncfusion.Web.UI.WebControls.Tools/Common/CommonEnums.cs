using System;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Defines the state of a default item look.
	/// </summary>
	public enum DefaultLookItemState : int
	{
		/// <summary>
		/// The first state.
		/// </summary>
		Min = 0,
		/// <summary>
		/// The default look.
		/// </summary>
		Default = 0,
		/// <summary>
		/// The disabled look.
		/// </summary>
		Disabled = 1,
		/// <summary>
		/// Delimiter for the states.
		/// </summary>
		Max = 2
	}

	/// <summary>
	/// Defines the state an item is currently in.
	/// </summary>
	[Flags]
	public enum ItemState : int
	{
		/// <summary>
		/// The default state.
		/// </summary>
		Default = 0x00000000,
		/// <summary>
		/// The item is being activated.
		/// </summary>
		Active = 0x00000001,
		/// <summary>
		/// The mouse is over the item.
		/// </summary>
		Hover = 0x00000002,
		/// <summary>
		/// The sub items of the item are visible.
		/// </summary>
		Expanded = 0x00000004,
		/// <summary>
		/// The item is disabled.
		/// </summary>
		Disabled = 0x00000008,
		/// <summary>
		/// The item is checked.
		/// </summary>
		Checked = 0x00000010
	}

	/// <summary>
	/// Defines whether the right to left layout is used.
	/// </summary>
	public enum RightToLeft : int
	{
		/// <summary>
		/// Left to right layout.
		/// </summary>
		No = 0,
		/// <summary>
		/// Right to left layout.
		/// </summary>
		Yes = 1
	}
}
