namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// Mask to specify hide HtmlControl properties.
	/// </summary>
	internal enum ETemplate 
	{
		/// <summary>
		/// None is -1, so it falls outside the Min to Max range and is skipped by any loop that
		/// starts at Min.
		/// </summary>
		None = -1,
		Min,
		FontFamily=Min,	// Go to "Font" group to hide "FontFamily" drop down.
		FontSize,		// Go to "Font" group to hide "FontSize" drop down.
		Style,			// Go to "Font" group to hide "Style" drop down.

		Max				// end.	
	}
}
