using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// Items made from a data source (DataBinding.aspx: Sections.xml through an XmlDataSource):
	/// the bindings of each element name give the items their settings, the items are made again
	/// on each request, and a node whose sub nodes the server gives posts its expand back.
	/// </summary>
	[Collection( "Site" )]
	public class DataBindingTests
	{
		private readonly Site m_site;

		public DataBindingTests( Site site )
		{
			m_site = site;
		}

		// The class of the tab whose text is text: the last tab element before the text.
		private static string Tab( string html, string text )
		{
			int at = html.IndexOf( ">" + text + "</div>" );
			string cls = "";
			foreach( Match m in Regex.Matches( html.Substring( 0, at < 0 ? 0 : at ), "<div id=\"Tabs_Item[0-9]+\" class=\"([^\"]*)\"" ) )
				cls = m.Groups[1].Value;
			return cls;
		}

		[Fact]
		public void TabStripAndTreeViewMakeTheirItemsFromTheirBindings()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "DataBinding.aspx" );
			// Text, tool tip and selection come from the attributes the binding names.
			Assert.Contains( "title=\"What we make\"", page.Text );
			Assert.Equal( "tabItemPushed", Tab( page.Text, "Home" ) );
			Assert.Equal( "tabItemDef", Tab( page.Text, "Products" ) );
			Assert.Contains( "Selected: Home", page.Text );
			// The tree's bindings go by element name: sections expanded, pages checked from data
			// and not selectable; Downloads takes its nodes from the server.
			Assert.Contains( "class=\"tvTextCont\">Downloads</div>", page.Text );
			Assert.Contains( "<div id=\"Tree_R1_C\">", page.Text );
			Assert.Matches( "<input name=\"Tree_I2_B\"[^>]*checked=\"checked\"", page.Text );
			Assert.Contains( "{ID:\"Tree_I3\",Attributes:{ClassExpanded:\"tvItemExpanded\",Selectable:\"False\"", page.Text );
			Assert.Contains( "{ID:\"Tree_I4\",Attributes:{ServerExpand:\"True\"", page.Text );
			Assert.Contains( "onclick=\"_sfTree.Toggle(this, event)\"", Regex.Match( page.Text, "<img[^>]*id=\"Tree_R4_E\"[^>]*>" ).Value );

			// The items are made again on the post back; the click selects the bound tab and the
			// expand of Downloads gives it the server's nodes.
			Response clicked = browser.PostBack( "DataBinding.aspx", page.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Tabs" }, { "__EVENTARGUMENT", "Item2" } } );
			Assert.Contains( "Selected: Products", clicked.Text );
			Assert.Equal( "tabItemPushed", Tab( clicked.Text, "Products" ) );
			Assert.Contains( ">Tools</div>", clicked.Text );
			Response expanded = browser.PostBack( "DataBinding.aspx", clicked.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Tree" }, { "__EVENTARGUMENT", "E:4" } } );
			Assert.Contains( "Expanded: Downloads", expanded.Text );
			Assert.Contains( "class=\"tvTextCont\">Setup</div>", expanded.Text );
			Assert.Contains( "<div id=\"Tree_R4_C\">", expanded.Text );
			Assert.Contains( "Selected: Products", expanded.Text );
			// The server's nodes stay in the tree's state, and Downloads stays expanded.
			Response again = browser.PostBack( "DataBinding.aspx", expanded.Text, new Dictionary<string, string>() );
			Assert.Contains( "class=\"tvTextCont\">Samples</div>", again.Text );
			Assert.Contains( "<div id=\"Tree_R4_C\">", again.Text );
		}
	}
}
