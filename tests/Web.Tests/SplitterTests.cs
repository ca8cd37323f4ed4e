/*
 * Tests the Splitter control: the markup Splitter.aspx renders in its Office2007Blue auto format,
 * and the pane sizes posted back through each splitter's field. A reflection test on a new
 * Splitter checks the resize-bar class its auto format gives sliding zones. PaneCell pulls the
 * style of the table cell wrapping a pane's div, so size assertions compare whole style strings.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.RegularExpressions;
using Syncfusion.Web.UI.WebControls.Tools;
using Syncfusion.Web.UI.WebControls.Tools.SplitterControl;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The splitter: its panes and bars in the look of its auto format, and the panes' sizes kept
	/// over post backs.
	/// </summary>
	[Collection( "Site" )]
	public class SplitterTests
	{
		private readonly Site m_site;

		public SplitterTests( Site site )
		{
			m_site = site;
		}

		private static string PaneCell( string html, string id )
		{
			// With no match the result is an empty string, so a missing pane fails the comparison
			// instead of throwing.
			return Regex.Match( html, "<td style=\"([^\"]*)\"><div class=\"[^\"]*\" id=\"" + id + "\"" ).Groups[1].Value;
		}

		[Fact]
		public void RendersPanesBarsAndSlidingZone()
		{
			Response page = m_site.Browser().Get( "Splitter.aspx" );
			Assert.Contains( "<div class=\"SplitterRoot_Office2007Blue\" id=\"Splitter1\"", page.Text );
			Assert.Equal( "width:200px;vertical-align:top;", PaneCell( page.Text, "Splitter1_Left" ) );
			// The bar as thick as the auto format says, with the images of its collapse mode.
			Assert.Matches( "<td style=\"width:6px;vertical-align:top;\"><div class=\"SplitBar_Office2007Blue\" id=\"Splitter1_Bar\" style=\"width:6px;height:100%;cursor:col-resize;\">", page.Text );
			Assert.Matches( "data-collapse=\"backward\" />\\s*<img class=\"SplitBarExpCollImg\"[^>]*data-collapse=\"forward\"", page.Text );
			// The hidden field carries each pane's size, joined by |, under the splitter's own
			// name.
			Assert.Contains( "name=\"Splitter1\" id=\"Splitter1_Sizes\" value=\"200px|394px\"", page.Text );
			// The stacked splitter's panes take their heights; the sliding pane waits behind its tab.
			Assert.Equal( "height:100px;vertical-align:top;", PaneCell( page.Text, "Stacked_Top" ) );
			Assert.Contains( "<span class=\"SlidingPaneCollHeader\" id=\"Splitter1_Tools_Tab\" data-pane=\"Splitter1_Tools\">Tools</span>", page.Text );
			Assert.Contains( "$create(Syncfusion.Web.UI.SplitPane, {\"minWidth\":100,\"name\":\"Splitter1$Left\",\"parentSplitControlID\":\"Splitter1\"", page.Text );
			Assert.Contains( "window._sfSplitter1 = new SF_Splitter(\"Splitter1\", \"Splitter1_Sizes\", \"Horizontal\"", page.Text );
		}

		[Fact]
		public void KeepsThePaneSizesOverPostBacks()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Splitter.aspx" );
			// Stacked gets an empty second size, and only its top pane's height is checked.
			Response back = browser.PostBack( "Splitter.aspx", page.Text,
				new Dictionary<string, string> { { "Splitter1", "260px|334px" }, { "Stacked", "120px|" } } );
			Assert.Equal( "width:260px;vertical-align:top;", PaneCell( back.Text, "Splitter1_Left" ) );
			Assert.Equal( "width:334px;vertical-align:top;", PaneCell( back.Text, "Splitter1_Right" ) );
			Assert.Equal( "height:120px;vertical-align:top;", PaneCell( back.Text, "Stacked_Top" ) );
			Assert.Contains( "Pane widths: 260px and 334px", back.Text );

			// A size that is no size leaves the pane as it was.
			Response again = browser.PostBack( "Splitter.aspx", back.Text, new Dictionary<string, string> { { "Splitter1", "wide|300px" } } );
			// wide is no size, so the left pane keeps 260px from the previous post back while the
			// right takes the valid 300px, and the field renders both again.
			Assert.Equal( "width:260px;vertical-align:top;", PaneCell( again.Text, "Splitter1_Left" ) );
			Assert.Equal( "width:300px;vertical-align:top;", PaneCell( again.Text, "Splitter1_Right" ) );
			Assert.Contains( "value=\"260px|300px\"", again.Text );
		}

		[Fact]
		public void SlidingZonesOnOneAxisShareTheirResizeBarClass()
		{
			// CurrentAutoFormat is non-public, so it is read by reflection from a fresh Splitter.
			object setting = typeof( Splitter ).GetProperty( "CurrentAutoFormat", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( new Splitter(), null );
			MethodInfo barClass = setting.GetType().GetMethod( "GetSlidingPaneResizeBarCssClass" );
			// Invokes the method with a sliding zone of the given direction and false as its
			// second argument.
			Func<SplitterSlideDirection, object> classOf = direction => barClass.Invoke( setting, new object[] { new SlidingZone { SlideDirection = direction }, false } );
			// Top and Bottom share the vertical class; Left and Right share the plain one.
			Assert.Equal( "SlidingPaneResizeBar_Vertical", classOf( SplitterSlideDirection.Top ) );
			Assert.Equal( "SlidingPaneResizeBar_Vertical", classOf( SplitterSlideDirection.Bottom ) );
			Assert.Equal( "SlidingPaneResizeBar", classOf( SplitterSlideDirection.Left ) );
			Assert.Equal( "SlidingPaneResizeBar", classOf( SplitterSlideDirection.Right ) );
		}
	}
}
