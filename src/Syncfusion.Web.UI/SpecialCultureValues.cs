/*
 * Declares culture sources beyond None (0): current, UI or installed culture.
 */
using System;

namespace Syncfusion.Web.UI
{
	#region Enum

	public enum SpecialCultureValues
	{
		None = 0,
		CurrentCulture = 1,
		UICulture = 2,
		InstalledCulture = 3,
	}

	#endregion
}
