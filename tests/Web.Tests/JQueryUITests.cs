/*
 * Checks the jQuery UI sample page served by the shared Site fixture: the script links it emits,
 * the widget markup, and the startup calls with their options, which must render the same after a
 * post back. Each test takes a fresh Browser, so cookies and session never cross tests, and each
 * post back sends the form fields parsed from the page just fetched.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The jQuery UI controls: their markup, the widgets made on it once the page has loaded,
	/// and the site's jQuery and jQuery UI they link.
	/// </summary>
	[Collection( "Site" )]
	public class JQueryUITests
	{
		private readonly Site m_site;

		public JQueryUITests( Site site )
		{
			m_site = site;
		}

		[Fact]
		public void ControlsRenderTheirWidgetsAndPostBack()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "jQueryUI.aspx" );
			Assert.Contains( "<script type=\"text/javascript\" src=\"node_modules/jquery/dist/jquery.min.js\"></script>", page.Text );
			Assert.Contains( "<script type=\"text/javascript\" src=\"node_modules/jquery-ui/jquery-ui.browser.js\"></script>", page.Text );
			// Then the embedded script that has jQuery UI 1.10's tabs take the selected tab the control writes.
			string options = Regex.Match( page.Text, "jquery-ui.browser.js\"></script>\\s*<script type=\"text/javascript\" src=\"([^\"]+)\"" ).Groups[1].Value;
			// If the pattern misses, Groups[1].Value is empty and the Get asks for the site's base
			// URL, so the assertion fails instead of the regex.
			Assert.Contains( "this.options.active = this.options.selected", browser.Get( options ).Text );
			// The accordion's sections under their headers, the tabs' list of links to their panels.
			Assert.Contains( "<h3><a href=\"#\">First section</a></h3><div>", page.Text );
			Assert.Contains( "$('#Accordion').accordion({active:1,collapsible:true,header:\"h3\"});", page.Text );
			Assert.Contains( "<ul><li><a href=\"#Tabs_Item1\">First tab</a></li><li><a href=\"#Tabs_Item2\">Second tab</a></li></ul>", page.Text );
			Assert.Contains( "$('#Tabs').tabs({cache:false,selected:1});", page.Text );
			Assert.Contains( "$('#Picker').datepicker({dateFormat:\"yy-mm-dd\",", page.Text );
			// Checked on its own, so the assertion does not depend on where this option falls in
			// the datepicker's option list.
			Assert.Contains( "defaultDate:\"24-05-15\"", page.Text );
			Assert.Contains( "$('#Slider').slider({animate:false,max:50,value:20});", page.Text );
			Assert.Contains( "<div><p>The dialog's content.</p></div>", page.Text );
			Assert.Contains( "$('#Dialog').dialog({title:\"A dialog\"});", page.Text );

			// Only Send is added; Fields leaves submit buttons out, so naming it here is what
			// makes the page see that button pressed.
			Response back = browser.PostBack( "jQueryUI.aspx", page.Text, new Dictionary<string, string> { { "Send", "Post back" } } );
			Assert.Equal( 200, back.Status );
			Assert.Contains( "$('#Accordion').accordion({active:1,collapsible:true,header:\"h3\"});", back.Text );
			Assert.Contains( "$('#Tabs').tabs({cache:false,selected:1});", back.Text );
		}

		[Fact]
		public void SliderKeepsAStepSetFromCodeOverAPostBack()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "jQueryUI.aspx" );
			// [^}]* lets step:25 stand anywhere in the slider's option object, as long as no
			// closing brace comes before it.
			Assert.Matches( "\\$\\('#Stepped'\\)\\.slider\\(\\{[^}]*step:25", page.Text );

			Response back = browser.PostBack( "jQueryUI.aspx", page.Text, new Dictionary<string, string> { { "Send", "Post back" } } );
			Assert.Equal( 200, back.Status );
			Assert.Matches( "\\$\\('#Stepped'\\)\\.slider\\(\\{[^}]*step:25", back.Text );
		}

		[Fact]
		public void DatePickerKeepsAMinimumDateSetFromCodeOverAPostBack()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "jQueryUI.aspx" );
			Assert.Matches( "\\$\\('#Picker'\\)\\.datepicker\\(\\{[^}]*minDate:\"24-05-02\"", page.Text );

			Response back = browser.PostBack( "jQueryUI.aspx", page.Text, new Dictionary<string, string> { { "Send", "Post back" } } );
			Assert.Equal( 200, back.Status );
			Assert.Matches( "\\$\\('#Picker'\\)\\.datepicker\\(\\{[^}]*minDate:\"24-05-02\"", back.Text );
		}
	}
}
