using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The pages of the controls that check their licence: each control is refused where it would
	/// stand, and the page still answers and posts back.
	/// </summary>
	[Collection( "Site" )]
	public class LicensedPagesTests
	{
		private readonly Site m_site;

		public LicensedPagesTests( Site site )
		{
			m_site = site;
		}

		[Theory]
		[InlineData( "EditBoxes.aspx", 6 )]
		[InlineData( "Scheduler.aspx", 2 )]
		[InlineData( "Menu.aspx", 1 )]
		[InlineData( "Groupbar.aspx", 1 )]
		public void EachLicensedControlAnswersItsRefusal( string pageName, int controls )
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( pageName );
			Assert.Equal( 200, page.Status );
			Assert.Equal( controls, Regex.Matches( page.Text, "class=\"licence-refused\">[^<]*no licence was found" ).Count );

			Response back = browser.PostBack( pageName, page.Text, new Dictionary<string, string> { { "Send", "Post back" } } );
			Assert.Equal( 200, back.Status );
		}
	}
}
