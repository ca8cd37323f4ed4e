/*
 * Loads the multi-selection drop-down page and checks that the pre-checked item and the items from
 * the data source render as check boxes, and that the client script gets the text box, separator
 * and list IDs. It then posts back a chosen set of boxes and checks the joined text of each
 * control and the page's own echo. One browser makes both requests, so the post back carries the
 * session cookie of the first.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The multi-selection drop-down: its check list in the popup, the text of the checked items,
	/// and the checked items posted back.
	/// </summary>
	[Collection( "Site" )]
	public class MultiSelectionDropDownTests
	{
		private readonly Site m_site;

		public MultiSelectionDropDownTests( Site site )
		{
			m_site = site;
		}

		/// <summary>
		/// Reads the value attribute of the control's text input, whose id is the control's id
		/// followed by "_text"; when no such input is found, the unmatched group gives an empty
		/// string.
		/// </summary>
		private static string TextOf( string html, string id )
		{
			return Regex.Match( html, "<input id=\"" + id + "_text\"[^>]* value=\"([^\"]*)\"" ).Groups[1].Value;
		}

		[Fact]
		public void ShowsTheCheckedItemsAndKeepsThePostedOnes()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "MultiSelectionDropDown.aspx" );
			Assert.Contains( "<input id=\"Fruits_Items_1\" type=\"checkbox\" name=\"Fruits_Items$1\" checked=\"checked\" value=\"b\" /><label for=\"Fruits_Items_1\">Banana</label>", page.Text );
			Assert.Equal( "Banana", TextOf( page.Text, "Fruits" ) );
			// The items of the data source.
			Assert.Contains( "<label for=\"Colours_Items_1\">Green</label>", page.Text );
			Assert.Contains( "_sfFruits_Items.LoadAttributes([{ID:\"Fruits\",Attributes:{textId:\"Fruits_text\",separator:\", \",listId:\"Fruits_Items\"", page.Text );

			// A browser posts the checked boxes only.
			Dictionary<string, string> fields = Browser.Fields( page.Text );
			// Every check box is dropped from the rendered fields first, because Fields returns a
			// box whether it is checked or not; only the boxes meant as checked are then added
			// back, each with its value attribute.
			Dictionary<string, string> posted = new Dictionary<string, string>();
			foreach( KeyValuePair<string, string> field in fields )
				if( !field.Key.Contains( "_Items$" ) ) posted[field.Key] = field.Value;
			posted["Fruits_Items$0"] = "a";
			posted["Fruits_Items$1"] = "b";
			posted["Colours_Items$1"] = "g";
			posted["Send"] = "Post back";
			Response back = browser.PostBack( "MultiSelectionDropDown.aspx", "", posted );
			// The checked items are joined in list order with the ", " separator the script was
			// given.
			Assert.Equal( "Apple, Banana", TextOf( back.Text, "Fruits" ) );
			Assert.Equal( "Green", TextOf( back.Text, "Colours" ) );
			Assert.Contains( "Checked: Apple, Banana", back.Text );
		}
	}
}
