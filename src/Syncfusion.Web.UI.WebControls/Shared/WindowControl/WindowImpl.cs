/*
 * Supplies the window's auto formats and builds its rendered parts. WindowAutoFormatImpl maps the
 * host's AutoFormat name to a setting object, cached until the name changes, and to a style sheet
 * name. WindowRenderer asks that setting which header parts and bars to show and how much narrower
 * than the window each part must be. It then rebuilds the window's Controls as header, content,
 * status bar and a hidden state field, which the window reads back on post back.
 */
using System;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Shared.WindowControl
{
	/// <summary>
	/// The window's auto formats: their names, style sheets and settings.
	/// </summary>
	internal class WindowAutoFormatImpl : AutoFormatImpl
	{
		/// <summary>
		/// Each name needs a matching case in CreateSetting, or it renders with the base setting;
		/// GetAutoFormatCSSLink builds a sheet name only for names in this list.
		/// </summary>
		internal static readonly string[] AutoFormatNames = new string[] {
			"BlueXP", "OliveXP", "SilverXP", "LunaBlueXP", "Black", "Mac", "OfficeBlue", "Blue", "GlassyOrange",
			"Vista", "Office2007Blue", "Office2007Black", "Office2007Silver" };

		/// <summary>
		/// The setting last built; it is replaced when its Name no longer matches the host's
		/// AutoFormat.
		/// </summary>
		private WindowAutoFormatSettingBase m_afsCurrent;

		public WindowAutoFormatImpl( IAutoFormat iHost ) : base( iHost )
		{
		}

		/// <summary>
		/// Unknown names, null included, give the default link, and the short circuit keeps
		/// ToLowerInvariant from running on them. A known name gives "wnd_" plus its lower-case
		/// form, so "BlueXP" gives "wnd_bluexp.css".
		/// </summary>
		public static string GetAutoFormatCSSLink( string sAutoFormat )
		{
			return Array.IndexOf( AutoFormatNames, sAutoFormat ) < 0 ? WindowDefaults.CSSWindowDefaultLink :
				"wnd_" + sAutoFormat.ToLowerInvariant() + ".css";
		}

		/// <summary>
		/// The setting of the host's auto format, made again when the format changes.
		/// </summary>
		internal WindowAutoFormatSettingBase GetCurrentAutoFormat()
		{
			// Name is compared with the host's current AutoFormat on every call, so a format
			// changed after the first call is picked up.
			if( m_afsCurrent == null || m_afsCurrent.Name != AutoFormatControl.AutoFormat )
				m_afsCurrent = CreateSetting( AutoFormatControl );
			return m_afsCurrent;
		}

		/// <summary>
		/// The auto formats the designer offers, each with its style sheet.
		/// </summary>
		public DesignerAutoFormatCollection GetDesignerAutoFormats()
		{
			DesignerAutoFormatCollection dafcFormats = new DesignerAutoFormatCollection();
			// Each name is paired with the style sheet the host reports for it.
			foreach( string sName in GetAutoFormats( AutoFormatControl ) )
				dafcFormats.Add( new CommonDesignerAutoFormat( sName, AutoFormatControl.GetAutoFormatCSSLink( sName ) ) );
			return dafcFormats;
		}

		private static WindowAutoFormatSettingBase CreateSetting( IAutoFormat iHost )
		{
			switch( iHost.AutoFormat )
			{
				case "BlueXP": return new WindowAutoFormatSetting_BlueXP( iHost );
				case "OliveXP": return new WindowAutoFormatSetting_OliveXP( iHost );
				case "SilverXP": return new WindowAutoFormatSetting_SilverXP( iHost );
				case "LunaBlueXP": return new WindowAutoFormatSetting_LunaBlueXP( iHost );
				case "Black": return new WindowAutoFormatSetting_Black( iHost );
				case "Mac": return new WindowAutoFormatSetting_Mac( iHost );
				case "OfficeBlue": return new WindowAutoFormatSetting_OfficeBlue( iHost );
				case "Blue": return new WindowAutoFormatSetting_Blue( iHost );
				case "GlassyOrange": return new WindowAutoFormatSetting_GlassyOrange( iHost );
				case "Vista": return new WindowAutoFormatSetting_Vista( iHost );
				case "Office2007Blue": return new WindowAutoFormatSetting_Office2007Blue( iHost );
				case "Office2007Black": return new WindowAutoFormatSetting_Office2007Black( iHost );
				case "Office2007Silver": return new WindowAutoFormatSetting_Office2007Silver( iHost );
				// Any name not listed, the empty one included, gets the base setting.
				default: return new WindowAutoFormatSettingBase( iHost );
			}
		}
	}

	/// <summary>
	/// Builds the window's parts: its header (icon, title and buttons), its content (the
	/// window's children, or a frame showing its source), its status bar and the field keeping
	/// whether it is shown.
	/// </summary>
	internal class WindowRenderer : CommonRendererBase
	{
		/// <summary>
		/// The parts whose widths the auto formats correct.
		/// </summary>
		public enum EWindowElement
		{
			TitleTextContainer,
			ContentContainer,
			StatusTextContainer
		}

		public WindowRenderer( Window wndHost ) : base( wndHost )
		{
		}

		public new Window HostControl
		{
			get { return (Window)base.HostControl; }
		}

		/// <summary>
		/// The parts go first among the window's controls; its own children end in the content.
		/// </summary>
		public override void Render( RenderingContext rcContext )
		{
			Window wnd = HostControl;
			// Read once, so every part is built from the same setting.
			WindowAutoFormatSettingBase setting = wnd.CurrentAutoFormat;

			HtmlBlockElement hbeContent = new HtmlBlockElement();
			hbeContent.ID = "content";
			HtmlGenericControlEx.SetClassName( hbeContent, "WndContent" );
			SetWidth( hbeContent, wnd, setting, EWindowElement.ContentContainer );
			// Any scroll mode other than None gives the content overflow auto.
			if( wnd.ScrollMode != WindowScrollingMode.None )
				hbeContent.Style["overflow"] = "auto";
			// Adding a control to another collection takes it out of the window's, so the count
			// drops on each pass and index 0 is always the next child. This moves all of the
			// window's children, in order, into the content before the parts are added.
			while( wnd.Controls.Count > 0 )
				hbeContent.Controls.Add( wnd.Controls[0] );
			// The frame comes after the children, and only when a source is set and UseFrame is
			// on. The source is resolved against the window, so "~/" paths become client URLs.
			if( !Utilities.IsStringEmpty( wnd.Source ) && wnd.UseFrame )
			{
				HtmlIFrameElement frame = new HtmlIFrameElement();
				frame.ID = "frame";
				frame.Src = wnd.ResolveClientUrl( wnd.Source );
				HtmlGenericControlEx.SetClassName( frame, "WndFrame" );
				hbeContent.Controls.Add( frame );
			}

			// The order of adding is the order of output: header, content, status bar, then the
			// hidden field.
			if( setting.ShowHeader )
				wnd.Controls.Add( BuildHeader( wnd, setting ) );
			wnd.Controls.Add( hbeContent );
			if( setting.ShowStatusBar )
			{
				HtmlBlockElement hbeStatus = new HtmlBlockElement();
				hbeStatus.ID = "status";
				HtmlGenericControlEx.SetClassName( hbeStatus, "WndStatus" );
				SetWidth( hbeStatus, wnd, setting, EWindowElement.StatusTextContainer );
				hbeStatus.InnerText = wnd.Status;
				wnd.Controls.Add( hbeStatus );
			}
			HtmlInputHidden state = new HtmlInputHidden();
			state.ID = "state";
			// LoadPostData treats only "1" as shown.
			state.Value = wnd.InitiallyShown ? "1" : "0";
			wnd.Controls.Add( state );
			RenderStylesIntoControl( rcContext, wnd.CustomCSS, WindowDefaults.CSSWindowDefaultLink, null );
		}

		private HtmlBlockElement BuildHeader( Window wnd, WindowAutoFormatSettingBase setting )
		{
			HtmlBlockElement hbeHeader = new HtmlBlockElement();
			hbeHeader.ID = "header";
			HtmlGenericControlEx.SetClassName( hbeHeader, "WndHeader" );
			// The icon appears only when the setting allows it and a URL is set.
			if( setting.ShowIcon && !Utilities.IsStringEmpty( wnd.IconImageUrl ) )
			{
				HtmlImage icon = new HtmlImage();
				icon.Src = wnd.ResolveClientUrl( wnd.IconImageUrl );
				icon.Alt = "";
				HtmlGenericControlEx.SetClassName( icon, "WndIcon" );
				hbeHeader.Controls.Add( icon );
			}
			HtmlInlineElement title = new HtmlInlineElement();
			title.ID = "title";
			HtmlGenericControlEx.SetClassName( title, "WndTitle" );
			SetWidth( title, wnd, setting, EWindowElement.TitleTextContainer );
			title.InnerText = wnd.Title;
			hbeHeader.Controls.Add( title );

			HtmlInlineElement buttons = new HtmlInlineElement();
			HtmlGenericControlEx.SetClassName( buttons, "WndButtons" );
			if( setting.ShowPinButton ) buttons.Controls.Add( BuildButton( "pin", "Pin" ) );
			if( setting.ShowRefreshButton ) buttons.Controls.Add( BuildButton( "refresh", "Refresh" ) );
			if( setting.ShowMinMaxButtons )
			{
				buttons.Controls.Add( BuildButton( "min", "Minimize" ) );
				buttons.Controls.Add( BuildButton( "max", "Maximize" ) );
			}
			// The close button is always added, whatever the setting.
			buttons.Controls.Add( BuildButton( "close", "Close" ) );
			hbeHeader.Controls.Add( buttons );
			return hbeHeader;
		}

		/// <summary>
		/// The name goes into the data-button attribute and into a "Wnd_&lt;name&gt;" class, so
		/// "close" gives the class "WndButton Wnd_close". Any name other than close, min, max or
		/// pin shows "r".
		/// </summary>
		private static HtmlAnchor BuildButton( string sName, string sTitle )
		{
			HtmlAnchor button = new HtmlAnchor();
			button.HRef = "#";
			button.Title = sTitle;
			button.Attributes["data-button"] = sName;
			HtmlGenericControlEx.SetClassName( button, "WndButton Wnd_" + sName );
			button.InnerText = sName == "close" ? "x" : sName == "min" ? "_" : sName == "max" ? "[]" : sName == "pin" ? "o" : "r";
			return button;
		}

		/// <summary>
		/// A part is as wide as the window less the part's width difference in the auto format.
		/// </summary>
		private static void SetWidth( HtmlControl ctrl, Window wnd, WindowAutoFormatSettingBase setting, EWindowElement eElement )
		{
			// Nothing is set for an empty width, a non-pixel width such as a percentage, or a
			// setting that does not use its auto format.
			if( wnd.Width.IsEmpty || wnd.Width.Type != UnitType.Pixel || !setting.UseAutoFormat )
				return;
			// The cast drops any fraction of the width. A 300px window with a difference of 12
			// gives a 288px part; a result of zero or less sets no width.
			int nWidth = (int)wnd.Width.Value - setting.GetWindowExtWidthDifference( eElement );
			if( nWidth > 0 )
				ctrl.Style["width"] = nWidth + "px";
		}
	}
}
