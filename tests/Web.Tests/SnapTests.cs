/*
 * Checks the snap panel page's markup and startup script, then posts the collapse and expand
 * events its script sends and checks the page's messages and which header is hidden. The expand
 * starts from the text of the collapsed page, so the collapsed state reaches the server in that
 * page's fields.
 */
using System.Collections.Generic;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The snap panel: its client object with the settings of the page, and a collapse and expand
	/// posted back by its script.
	/// </summary>
	[Collection( "Site" )]
	public class SnapTests
	{
		private readonly Site m_site;

		public SnapTests( Site site )
		{
			m_site = site;
		}

		[Fact]
		public void RendersItsPartsAndClientObject()
		{
			Response page = m_site.Browser().Get( "Snap.aspx" );
			Assert.Contains( "<div id=\"PanelRoot\" name=\"Panel\" style=\"visibility:hidden;\">", page.Text );
			Assert.Contains( "var _sfPanel = new SF_Snap(\"PanelRoot\");", page.Text );
			Assert.Contains( "_sfPanel.RegisterDockingContainer(\"Dock1\");", page.Text );
			Assert.Contains( "_sfPanel.RegisterExpandCollapseEl(\"Toggle\");", page.Text );
			Assert.Contains( "_sfPanel.SetAutoPostBackOnCollapse(true);", page.Text );
			Assert.Contains( "<div id=\"Panel_Header\" IsDisabled=\"False\"><span id=\"Toggle\">The panel's header", page.Text );
			Assert.Contains( "<div id=\"Panel_CollapseHeader\" IsDisabled=\"False\" style=\"display:none;\">", page.Text );
		}

		[Fact]
		public void CollapseAndExpandPostBack()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Snap.aspx" );
			// The argument begins with the command word, followed by comma-separated values that
			// include the dock container Dock1; the expand below differs in its command word and
			// in a first value of 0 instead of 1.
			Response collapsed = browser.PostBack( "Snap.aspx", page.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Panel" }, { "__EVENTARGUMENT", "COLLAPSE 1,1,0,Dock1,0" } } );
			Assert.Contains( "The panel was collapsed.", collapsed.Text );
			Assert.Contains( "<div id=\"Panel_Header\" style=\"display:none;\" IsDisabled=\"False\">", collapsed.Text );
			Assert.Contains( "<div id=\"Panel_CollapseHeader\" IsDisabled=\"False\">", collapsed.Text );

			Response expanded = browser.PostBack( "Snap.aspx", collapsed.Text,
				new Dictionary<string, string> { { "__EVENTTARGET", "Panel" }, { "__EVENTARGUMENT", "EXPAND 0,1,0,Dock1,0" } } );
			Assert.Contains( "The panel was expanded.", expanded.Text );
			// After the expand, the collapse header is hidden again.
			Assert.Contains( "<div id=\"Panel_CollapseHeader\" IsDisabled=\"False\" style=\"display:none;\">", expanded.Text );
		}
	}
}
