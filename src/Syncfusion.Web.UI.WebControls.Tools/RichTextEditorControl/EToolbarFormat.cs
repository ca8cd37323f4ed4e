using System.Collections.Generic;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	/// <summary>
	/// determines which tool button to handle by the RichTextEditor.
	/// </summary>
	internal enum EToolbarFormat
	{
		#region Declaration
		/// <summary>
		/// The Format buttons follow the same range rule. Inserting in the middle shifts every
		/// later value.
		/// </summary>
		Min,				// start.
		Bold = Min,			// bold text.
		Italic,				// italic text.
		Underline,			// underline text.
		Strike,				// strikeout.
		LeftAligment,		// align text left.
		CenterAligment,		// align text center.
		RightAligment,		// align text right.
		JustifyAligment,	// left and right aligns text.
		OrderList,			// create order list.
		UnorderList,		// create unorder list.
		Indent,				// indent paragraph.
		Outdent,			// decrease indent paragrah.
		Superscript,		// superscript.
		Subscript,			// subscript.
		DirLeft,			// indicator mark for Left-to-Right text display.
		DirRight,			// indicator  mark for Right-to-Left text display.
		Upper,				// text in uppercase.
		Lower,				// text in lowercase.
		CleanHTML,			// cleans the html code.
		Remove,				// removes HTML tags.

		Max					// end.
		#endregion
	}
}
