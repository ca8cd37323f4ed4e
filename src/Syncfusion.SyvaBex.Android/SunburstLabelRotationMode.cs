using System;

namespace Syncfusion.SyvaBex.Android {
	/// <summary>
	/// Enum SunburstLabelRotationMode is used to define sunburst label rotation mode.
	/// </summary>
	public enum SunburstLabelRotationMode
	{
		/// <summary>
		/// Angle and Normal are the two rotation choices for labels.
		/// </summary>
		Angle,
		Normal
	}
	
}
