using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI.HTML
{
	/// <summary>
	/// This is the enhanced version of the <see cref="System.Web.UI.HtmlControls.HtmlGenericControl"/> class.
	/// </summary>
	public class HtmlBlockElement : HtmlGenericControlEx
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlBlockElement() : base( GetHtmlTag(EHtmlElement.Div) ) { }
	};	//	eof	class HtmlBlockElement

	/// <summary>
	/// This is the enhanced version of the <see cref="System.Web.UI.HtmlControls.HtmlGenericControl"/> class.
	/// </summary>
	public class HtmlInlineElement : HtmlGenericControlEx
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlInlineElement() : base( GetHtmlTag(EHtmlElement.Span) ) { }
	};	//	eof	class HtmlInlineElement

	/// <summary>
	/// This class provides the way to build up a "nowrap" output.
	/// </summary>
	public class HtmlNoBreakElement : HtmlGenericControlEx
	{
#region Methods

		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlNoBreakElement() : base( GetHtmlTag(EHtmlElement.NoBr) ) { }

#endregion	//	eof	Methods
	};	//	eof	class HtmlNoBreakElement

	/// <summary>
	/// This class provides the way to build up an underline.
	/// </summary>
	public class HtmlUnderlineElement : HtmlGenericControlEx
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlUnderlineElement() : base( GetHtmlTag(EHtmlElement.U) ) { }
	};	//	eof	class HtmlUnderlineElement

	/// <summary>
	/// This is the enhanced version of the <see cref="System.Web.UI.HtmlControls.HtmlGenericControl"/> class.
	/// </summary>
	public class HtmlHorizontalLineElement : HtmlGenericControlEx
	{
#region Methods
		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlHorizontalLineElement() : base( GetHtmlTag(EHtmlElement.HR) )
		{
		}
		
#endregion	//	eof	Methods
	}	//	eof	class HtmlHorizontalLineElement

	/// <summary>
	/// This class provides the way to build up a table.
	/// </summary>
	public class HtmlTableEx : HtmlTable
	{
#region Methods
		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlTableEx()
		{
			// Both run at construction so a new table renders with zero spacing and padding unless
			// a caller sets them again afterwards.
			NullifyCellSpacing();
			NullifyCellPadding();
		}

		/// <summary>
		/// Sets CellSpacing to 0.
		/// </summary>
		public void NullifyCellSpacing()
		{
			CellSpacing = 0;
		}

		/// <summary>
		/// Sets CellPadding to 0.
		/// </summary>
		public void NullifyCellPadding()
		{
			CellPadding = 0;
		}
#endregion	//	eof	Methods
	}	//	eof	class HtmlTableEx

	/// <summary>
	/// This class represents the script (&lt;script&gt;) HTML element.
	/// </summary>
	public class HtmlScriptElement : HtmlGenericControlEx
	{
#region variables declaration
		// syntax for compatibility with older 'browsers' (most are not browsers but other kind of HTTP network clients)
		const string c_sCommentStart = "<!--\n";
		const string c_sCommentEnd = "-->\n";

		const string c_sAttr_Src = "src";
		const string c_sAttr_Language = "language";

		const string c_sLanguage_JavaScript = "JavaScript";
		const string c_sLanguage_Default = c_sLanguage_JavaScript;
		const bool c_bSetCompatibilityComments = true;
		bool m_bSetCompatibilityComments = c_bSetCompatibilityComments;
#endregion	//	eof	variables declaration

#region Properties
		/// <summary>
		/// Src attribute.
		/// </summary>
		public string Src { set
			{
				// A null or empty value removes the attribute instead of rendering an empty src.
				string sSrc = value;
				if (null != sSrc && 0 < sSrc.Length) { SetAttribute(c_sAttr_Src, sSrc); }
				else { SetAttribute(c_sAttr_Src, null); }
			}
		}

		/// <summary>
		/// Script source code.
		/// </summary>
		public string Code { set { SetCode(value); } }
#endregion	//	eof	Properties

#region Methods
		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlScriptElement(bool bSetCompatibilityComments)
            : base(GetHtmlTag(EHtmlElement.Min))
		{
			// Must be set before Code is assigned, since SetCode reads this flag when it wraps the
			// text.
			m_bSetCompatibilityComments = bSetCompatibilityComments;
			// The language attribute is always set here, so every script element renders with the
			// default language unless a caller replaces it.
			SetAttribute(c_sAttr_Language, c_sLanguage_Default);
		}	//	eof	public HtmlScriptElement( bool bSetCompatibilityComments )

		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlScriptElement() : this( c_bSetCompatibilityComments ) { }

		/// <summary>
		/// With comment wrapping on, "alert(1);" becomes "&lt;!--\nalert(1);--&gt;\n"; the code's
		/// own line break is not added, so code without a trailing newline ends on the same line as
		/// "--&gt;".
		/// </summary>
		void SetCode(string sCode)
		{
			string sCodeCompatible = String.Empty;
			if (m_bSetCompatibilityComments) sCodeCompatible += c_sCommentStart;
			sCodeCompatible += sCode;
			if (m_bSetCompatibilityComments) sCodeCompatible += c_sCommentEnd;
			// Each assignment replaces the whole body; calling Code twice keeps only the second
			// script.
			InnerHtml = sCodeCompatible;
		}	//	eof	SetCode
#endregion	//	eof	Methods
	}	//	eof	class HtmlScriptElement

	/// <summary>
	/// This class represents the link (&lt;link&gt;) HTML element.
	/// </summary>
	public class HtmlLinkElement : HtmlGenericControlEx
	{
#region variables declaration
		const string c_sAttr_HRef = "href";
		const string c_sAttr_Type = "type";
		const string c_sAttr_Rel = "rel";

		const string c_sType_TextCSS = "text/css";
		const string c_sRel_Stylesheet = "Stylesheet";

		const string c_sType_Default = c_sType_TextCSS;
		const string c_sRel_Default = c_sRel_Stylesheet;
#endregion	//	eof	variables declaration
		
#region Properties
		public string HRef { set
			{
				string sHRef = value;
				// As with the script Src, an empty or null href drops the attribute entirely.
				if (null != sHRef && 0 < sHRef.Length) { SetAttribute(c_sAttr_HRef, sHRef); }
				else { SetAttribute(c_sAttr_HRef, null); }
			}
		}
#endregion	//	eof	Properties

#region Methods

		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlLinkElement() : base( GetHtmlTag(EHtmlElement.Link) )
		{
			// Defaults make this a stylesheet link; callers only need to supply HRef.
			SetAttribute( c_sAttr_Type, c_sType_Default );
			SetAttribute( c_sAttr_Rel, c_sRel_Default );
		}	//	eof	HtmlLinkElement()

		/// <summary>
		/// This method overrides HtmlControl.Render method.
		/// </summary>
		/// <param name="writer"></param>
		protected override void Render(HtmlTextWriter writer)
		{
			// write _direct_ start tag w/o end; no "</link>" is rendered
			writer.WriteBeginTag( TagName );
			// The closing is written by hand so the element is self-closed and never gets a
			// separate end tag.
			RenderAttributes( writer );
			writer.Write( " />" );
		}	//	eof	Render
#endregion	//	eof	Methods
	}	//	eof	class HtmlLinkElement

	/// <summary>
	/// This class represents the style (&lt;style&gt;) HTML element.
	/// </summary>
	public class HtmlStyleElement : HtmlGenericControlEx
	{
#region Methods
		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlStyleElement() : base( GetHtmlTag(EHtmlElement.Style) )
		{
			Attributes["type"] = "text/css";
		}	//	eof	HtmlStyleElement()
#endregion	//	eof	Methods
	}	//	eof	class HtmlStyleElement

	/// <summary>
	/// This class represents the iframe (&lt;iframe&gt;) HTML element.
	/// </summary>
	public class HtmlIFrameElement : HtmlGenericControlEx
	{
#region Variables Declaration
		const string c_sAttr_FrameBorder = "frameborder";
		const string c_sAttr_HideFocus = "hidefocus";
		const string c_sAttr_MarginHeight = "marginheight";
		const string c_sAttr_MarginWidth = "marginwidth";
		const string c_sAttr_Src = "src";
#endregion	//	eof	Variables Declaration

#region Properties
		/// <summary>
		/// FrameBorder attribute, default is false.
		/// </summary>
		public bool FrameBorder
		{
			// Rendered as "1"/"0" rather than "True"/"False", unlike HideFocus below.
			set { SetAttribute(c_sAttr_FrameBorder, value ? "1" : "0"); }
		}

		/// <summary>
		/// HideFocus attribute
		/// </summary>
		public bool HideFocus
		{
			// bool.ToString gives "True" or "False", so this attribute renders in that form.
			set { SetAttribute(c_sAttr_HideFocus, value.ToString() ); }
		}

		/// <summary>
		/// Marginheight attribute
		/// </summary>
		public int MarginHeight
		{
			set { SetAttribute(c_sAttr_MarginHeight, value.ToString() ); }
		}
		
		/// <summary>
		/// MarginWidths attribute
		/// </summary>
		public int MarginWidths
		{
			set { SetAttribute(c_sAttr_MarginWidth, value.ToString()); }
		}

		/// <summary>
		/// Src attribute
		/// </summary>
		public string Src
		{
			// Unlike the script and link elements, an empty string is passed through here
			// unchanged.
			set { SetAttribute(c_sAttr_Src, value); }
		}
#endregion	//	eof	Properties

#region Methods

		/// <summary>
		/// Constructor.
		/// </summary>
		public HtmlIFrameElement() : base( GetHtmlTag(EHtmlElement.IFrame) ) { FrameBorder = false; }

#endregion	//	eof	Methods
	}	//	eof	class HtmlIFrameElement

	/// <summary>
	/// This is the enhanced version of the <see cref="System.Web.UI.HtmlControls.HtmlImage"/> class.
	/// </summary>
	public class HtmlImageEx : HtmlImage
	{
#region Variables

		string m_sTooltip = "";
#endregion	//	eof	Variables

#region Properties

		/// <summary>
		/// Returns/sets title for the current image.
		/// </summary>
		public string ToolTip
		{
			get { return m_sTooltip; }
			set { m_sTooltip = value; }
		}
#endregion	//	eof	Properties

#region Methods

		/// <summary>
		/// This method overrides HtmlImage.RenderAttributes method.
		/// </summary>
		/// <param name="writer"></param>
		protected override void RenderAttributes( HtmlTextWriter writer )
		{
			// An image must never render without a src, so an empty Src is replaced here before
			// the base renders attributes.
			if ( Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty ( Src ) )
			{
				// see also W3 standards: naturally creates browser warning;
				// handled on all major browser versions v5-7
				// http://www.w3.org/TR/2000/WD-DOM-Level-1-20000929/level-one-html.html#ID-17701901, 1.7.7 HTMLImageElement
				if ( Syncfusion.Web.UI.WebControls.Shared.Utilities.IsDesignTime() ) HtmlGenericControlEx.SetCustomAttribute(this, "src", "");
				else
				{
					// JavaScript is properly rendered with UpdatePanels filling empty src attribute w/ page's URL in all cases (no browser security message separately) - see fbs432948
					string sAddr = ( Page != null && Page.Request != null && Page.Request.IsSecureConnection == true ) ? "" : "//:0";
					// workaround for Chrome - see fbs498825
					string sUserAgent = ( Page != null && Page.Request != null ) ? Page.Request.UserAgent : null;
					// Any user agent containing "Chrome" or "Safari" always gets "//:0", even on a
					// secure connection.
					if (sUserAgent != null && (sUserAgent.IndexOf("Chrome") > -1 || sUserAgent.IndexOf("Safari") > -1))
						sAddr = "//:0";

					HtmlGenericControlEx.SetCustomAttribute(this, "src", sAddr );
				}
			}
			// An empty alt is still rendered so the attribute is present on every image.
			if ( Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty ( Alt ) ) { HtmlGenericControlEx.SetCustomAttribute(this, "alt", ""); }

			// fbs339117 - custom tooltip support (internal features only due to Alt name collision)
			if ( !Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty ( ToolTip ) ) { HtmlGenericControlEx.SetTitle(this, ToolTip); }

			// Must run last so the attributes set above are included in the output.
			base.RenderAttributes(writer);
		}
#endregion	//	eof	Methods
	}	//	eof	class HtmlImageEx
}	//	eof	namespace Syncfusion.Web.UI.HTML
