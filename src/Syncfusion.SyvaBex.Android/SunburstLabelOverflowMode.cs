using System;

namespace Syncfusion.SyvaBex.Android {
	/// <summary>
	/// Enum SunburstLabelOverflowMode is used to define sunburst label overflow mode.
	/// </summary>
	public enum SunburstLabelOverflowMode
	{
		/// <summary>
		/// Trim and Hide are the two handling modes for labels that do not fit.
		/// </summary>
		Trim,
		Hide
	}
	
}
