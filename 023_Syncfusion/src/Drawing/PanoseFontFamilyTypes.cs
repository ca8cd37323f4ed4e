namespace Syncfusion.Drawing
{
	/// <summary>
	/// The family kind of a font in its PANOSE classification (the first PANOSE digit).
	/// </summary>
	public enum PanoseFontFamilyTypes
	{
		Any = 0,
		NoFit = 1,
		TextDisplay = 2,
		Script = 3,
		Decorative = 4,
		Pictorial = 5
	}
}
