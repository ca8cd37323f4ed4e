namespace Syncfusion.Web.UI
{
	/// <summary>
	/// Represents a clip mode.
	/// </summary>
	public enum ClipModes
	{
		/// <summary>
		/// Clip window excluding literals.
		/// </summary>
		ExcludeLiterals = 0x01,
		/// <summary>
		/// Clip window including literals.
		/// </summary>
		IncludeLiterals = 0x00
	}
}
