using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Web.Tests
{
	/// <summary>
	/// The callback controls: the multiplexer's client object and waiting popup, and a callback
	/// reaching the page's handler and answering.
	/// </summary>
	[Collection( "Site" )]
	public class CallbackTests
	{
		private readonly Site m_site;

		public CallbackTests( Site site )
		{
			m_site = site;
		}

		[Fact]
		public void MultiplexerWritesItsClientObjectAndWaitingPopup()
		{
			Response page = m_site.Browser().Get( "Callback.aspx" );
			Assert.Contains( "window.__sfccMux = new CMObject(\"Mux\", \"Mux\", \"__sfccMux\");", page.Text );
			Assert.Matches( "__sfccMux.DoCallback = function\\(arg, context\\) \\{ [^}]*WebForm_DoCallback\\('Mux',arg,SFCallBackControl_OnCallback,context,SFCallBackControl_OnError,true\\)", page.Text );
			Assert.Contains( "__sfccMux.WaitingPopupObject = \"_sfMux_WaitingPopup\";", page.Text );
			Assert.Contains( "__SFControlCollection[\"__sfccMux\"] = __sfccMux;", page.Text );
			// The waiting popup greys out the element named, in the colour of the Clock format.
			Assert.Matches( "<div id=\"Mux_WaitingPopup\"[^>]*style=\"visibility:hidden;position:absolute;z-index:999;\">\\s*<img src=\"[^\"]+\" />Working...", page.Text );
			Assert.Contains( "DisableOnShowElID:\"Work\"", page.Text );
			Assert.Contains( "background-color:Silver;opacity:0.7;", page.Text );
		}

		[Fact]
		public void CallbackRaisesTheEventAndAnswers()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "Callback.aspx" );
			Assert.Contains( "Last callback: none", page.Text );

			Dictionary<string, string> fields = Browser.Fields( page.Text );
			fields["__CALLBACKID"] = "Mux";
			fields["__CALLBACKPARAM"] = "Nothing|hello";
			StringBuilder body = new StringBuilder();
			foreach( KeyValuePair<string, string> field in fields )
				body.Append( body.Length > 0 ? "&" : "" ).Append( System.Web.HttpUtility.UrlEncode( field.Key ) ).Append( '=' ).Append( System.Web.HttpUtility.UrlEncode( field.Value ) );
			Response answer = browser.Send( "POST", "Callback.aspx", Encoding.ASCII.GetBytes( body.ToString() ), "application/x-www-form-urlencoded" );
			Assert.Equal( 200, answer.Status );
			// The page's answer ends with the multiplexer's: no control of that name, so no text
			// ("0|") and no script.
			Assert.EndsWith( "0|", answer.Text );
			Assert.DoesNotContain( "<html", answer.Text );

			Response again = browser.Get( "Callback.aspx" );
			Assert.Contains( "Last callback: Nothing|hello", again.Text );
		}

		[Fact]
		public void SharedPopupsRenderTheirAutoFormatsAndClientObjects()
		{
			Response page = m_site.Browser().Get( "SharedPopups.aspx" );
			// The Vista format of the container, and its position next to its parent.
			Assert.Matches( "<div id=\"Popup1\"[^>]*style=\"background-color:#F9FCFC;border-color:#909395;border-width:1px;border-style:solid;[^\"]*visibility:hidden;position:absolute;\"", page.Text );
			Assert.Contains( "window._sfPopup1 = new SF_PopupCont(\"Popup1\",\"Opener\")", page.Text );
			Assert.Contains( "window._sfPopupManager.LoadAttributes( \"Popup1\", [{ID:\"Popup1\",Attributes:{PositionHorizontal:\"Far\"}}] );_sfPopup1.Create();", page.Text );
			// The waiting image of the Clock format, the cancel button of its time span.
			Assert.Matches( "<div id=\"Wait1\"[^>]*background-image:url\\(/WebResource.axd[^)]+\\);background-position:center;", page.Text );
			Assert.Contains( "<input name=\"Wait1_Cancel\" id=\"Wait1_Cancel\" type=\"button\" value=\"Cancel\" style=\"display:none;\" />", page.Text );
			Assert.Matches( "_sfWait1.LoadAttributes\\(\\[\\{ID:\"Wait1\",Attributes:\\{[^}]*TimeSpan:\"2000\"", page.Text );
		}

		[Fact]
		public void AjaxWaitingPopupRendersHiddenAndSurvivesAPostBack()
		{
			Browser browser = m_site.Browser();
			Response page = browser.Get( "SharedPopups.aspx" );
			Assert.Matches( "<div id=\"AjaxWait\" style=\"display:none;\">\\s*<img src=\"\" /><span>Updating...</span>", page.Text );
			Assert.Contains( "$create(Syncfusion.Library.Common.AjaxWaitingPopup, {\"popupId\":null,\"popupString\":\"Updating...\"}", page.Text );

			// Its data goes through the view state, serialized and compressed, and back.
			Response back = browser.PostBack( "SharedPopups.aspx", page.Text, new Dictionary<string, string> { { "Send", "Post back" } } );
			Assert.Equal( 200, back.Status );
			Assert.Contains( "popupString\":\"Updating...\"", back.Text );
		}
	}
}
