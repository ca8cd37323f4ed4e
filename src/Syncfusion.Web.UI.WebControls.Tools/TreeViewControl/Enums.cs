/*
 * Enumerations for tree view items: check states, a three-way bool, combinable state flags and an
 * internal set of line image kinds.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
	public enum CheckState
	{
		Unchecked,
		Checked,
		Indeterminate,
	}

	public enum InheritableBool
	{
		True,
		False,
		Inherit,
	}

    /// <summary>
    /// The values are powers of two, so states combine; for example, Expanded | Checked = 0x0014.
    /// </summary>
    [Flags]
    public enum TreeViewItemState
    {
        Default =       0x0000,
        Active =        0x0001, 
        Hover =         0x0002, 
        Expanded =      0x0004, 
        Disabled =      0x0008,
        Checked =       0x0010,
    }

	internal enum TreeViewLineImage
	{
		LineImageDash,
		LineImageDashMinus,
		LineImageDashPlus,
		LineImageEmpty,
		LineImageI,
		LineImageL,
		LineImageLMinus,
		LineImageLPlus,
		LineImageR,
		LineImageRMinus,
		LineImageRPlus,
		LineImageT,
		LineImageTMinus,
		LineImageTPlus,

		/// <summary>
		/// MAX equals 14, the count of image kinds before it.
		/// </summary>
		MAX
	}
}
