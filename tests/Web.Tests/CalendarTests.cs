using System.Collections.Generic;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The calendar page: the months render from the first day of the week set, with the day
	/// picked marked; a post back with a day or a month in the calendar's fields picks it or
	/// shows it, and raises the events.
	/// </summary>
	[Collection( "Site" )]
	public class CalendarTests
	{
		private readonly Site m_site;

		public CalendarTests( Site site )
		{
			m_site = site;
		}

		private static string Titles( string html )
		{
			List<string> titles = new List<string>();
			foreach( Match m in Regex.Matches( html, "class=\"calendar_Title\"[^>]*>([^<]*)<" ) ) titles.Add( m.Groups[1].Value );
			return string.Join( ",", titles );
		}

		[Fact]
		public void TheCalendarRendersItsMonthsFromTheFirstDayOfTheWeek()
		{
			Response page = m_site.Browser().Get( "Calendar.aspx" );
			Assert.Equal( "May 2024,,January 2025", Titles( page.Text ) );
			// The weeks start on Monday: May 2024 opens with the last two days of April.
			Assert.Matches( "<th class=\"calendar_HeaderWeekDay\">M</th>", page.Text );
			Assert.Contains( "<td class=\"calendar_previousMonthDay\" align=\"center\"><a class=\"DayText calendar_perviousMonthDay\" data-date=\"2024-04-29\"", page.Text );
			Assert.Contains( "<td class=\"calendar_Holiday\" align=\"center\"><a class=\"DayText calendar_currentMonthDay\" data-date=\"2024-05-04\"", page.Text );
			// The themed calendar: two months, the day picked marked, its look's root class.
			Assert.Contains( "<div class=\"calendarRoot_Vista\" id=\"Themed\">", page.Text );
			Assert.Contains( "<td class=\"calendar_Day calendar_Day_Selected\" align=\"center\"><a class=\"DayText calendar_currentMonthDay\" data-date=\"2025-01-15\"", page.Text );
			Assert.Contains( "<option selected=\"selected\" value=\"12\">December</option>", page.Text );
			Assert.Contains( "window._sfCal = new SF_Calendar()", page.Text );
		}

		[Fact]
		public void APostBackPicksTheDayAndShowsTheMonthOfTheCalendarsFields()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Calendar.aspx" );
			Response picked = browser.PostBack( "Calendar.aspx", page.Text,
				new Dictionary<string, string> { { "Cal_HiddenEl", "2024-05-08" }, { "Cal_HiddenDataEl", "2024-06" } } );
			Assert.Contains( "Picked: 2024-05-08</span>", picked.Text );
			Assert.Contains( "Showing: 2024-06</span>", picked.Text );
			Assert.StartsWith( "June 2024,", Titles( picked.Text ) );

			// Nothing changed: no event, the day and month kept.
			Response kept = browser.PostBack( "Calendar.aspx", picked.Text, new Dictionary<string, string>() );
			Assert.DoesNotContain( "Picked:", kept.Text );
			Assert.Contains( "id=\"Cal_HiddenEl\" name=\"Cal_HiddenEl\" value=\"2024-05-08\"", kept.Text );
			Assert.StartsWith( "June 2024,", Titles( kept.Text ) );

			Response again = browser.PostBack( "Calendar.aspx", kept.Text, new Dictionary<string, string> { { "Cal_HiddenEl", "2024-06-10" } } );
			Assert.Contains( "Picked: 2024-06-10 (was 2024-05-08)", again.Text );
			Assert.Contains( "<td class=\"calendar_Day calendar_Day_Selected\" align=\"center\"><a class=\"DayText calendar_currentMonthDay\" data-date=\"2024-06-10\"", again.Text );
		}
	}
}
