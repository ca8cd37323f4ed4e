namespace Syncfusion.SyvaBex.XForms {
	/// <summary>
	/// Enum SunburstColorPalette is used to define sunburst color pallete.
	/// </summary>
	public enum SunburstColorPalette
	{
		/// <summary>
		/// The Custom member sits among the named palettes in this list.
		/// </summary>
		Metro,
		TomatoSpectrum,
		Pineapple,
		Custom,
		Natural
	}
	
}
