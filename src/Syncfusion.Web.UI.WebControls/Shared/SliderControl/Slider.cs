/*
 * Renders the slider as a div holding a track element, an optional handle placed by percentage,
 * and a hidden input whose posted text feeds the server value. Every setting lives in view state
 * through GetViewState, which falls back to a SliderDefaults constant. OnPreRender registers the
 * control for post-back data, links the script and style sheet, and emits a startup script that
 * builds the client object from the range, interval, orientation and an optional post-back
 * callback. On post back, LoadPostData parses the field and, when the value changed, the page
 * calls RaisePostDataChangedEvent, which raises ValueChanged through the Events list.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.SliderControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
	/// <summary>
	/// A track with a handle that picks a whole value between MinValue and MaxValue. The value
	/// travels in a hidden field named after the control, so it posts back with the form; the
	/// client script moves the handle and writes the field.
	/// </summary>
	[ToolboxData( "<{0}:Slider runat=\"server\"></{0}:Slider>" )]
	[System.ComponentModel.Designer( typeof( SliderDesigner ) )]
	[DefaultEvent( "ValueChanged" )]
	[DefaultProperty( "Value" )]
	public class Slider : WebControl, IPostBackDataHandler, IAutoFormat, INamingContainer
	{
		public enum SliderLayout
		{
			Horizontal,
			Vertical
		}

		public delegate void SliderValueChangedEventHandler( object sender, SliderValueChangedEventArgs e );

		/// <summary>
		/// One shared key object, so the add and remove accessors and OnValueChanged all reach the
		/// same delegate in the Events list.
		/// </summary>
		private static readonly object s_evValueChanged = new object();

		/// <summary>
		/// Created on first use by OwnAutoFormatImpl and kept for the rest of the control's life.
		/// </summary>
		private SliderAutoFormatImpl m_mafAutoFormatImpl = null;
		/// <summary>
		/// Created on first use by WebResourceManager.
		/// </summary>
		private SliderWebResourceManager m_resourceManager = null;

		public Slider()
		{
			Width = SliderDefaults.Width;
			Height = SliderDefaults.Height;
		}

		#region Properties

		[CategoryEx( CategoryExAttribute.ECategory.Behavior ), DefaultValue( SliderDefaults.MinValue )]
		public short MinValue
		{
			// The unboxing cast needs a boxed short; every setter here stores a short, so values
			// set through the property always cast back.
			get { return (short)GetViewState( "MinValue", SliderDefaults.MinValue ); }
			set { ViewState["MinValue"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.Behavior ), DefaultValue( SliderDefaults.MaxValue )]
		public short MaxValue
		{
			get { return (short)GetViewState( "MaxValue", SliderDefaults.MaxValue ); }
			set { ViewState["MaxValue"] = value; }
		}

		/// <summary>
		/// The step the handle moves by; 0 lets it take every value.
		/// </summary>
		[CategoryEx( CategoryExAttribute.ECategory.Behavior ), DefaultValue( SliderDefaults.Interval )]
		public short Interval
		{
			get { return (short)GetViewState( "Interval", SliderDefaults.Interval ); }
			set { ViewState["Interval"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.Behavior ), DefaultValue( SliderDefaults.Difference )]
		public short Difference
		{
			get { return (short)GetViewState( "Difference", SliderDefaults.Difference ); }
			set { ViewState["Difference"] = value; }
		}

		/// <summary>
		/// The value, kept between MinValue and MaxValue.
		/// </summary>
		[CategoryEx( CategoryExAttribute.ECategory.Data ), DefaultValue( SliderDefaults.SliderValue ), Bindable( true )]
		public short Value
		{
			get { return (short)GetViewState( "Value", SliderDefaults.SliderValue ); }
			// Clamps against the current range, so set MinValue and MaxValue before Value; a later
			// range change does not re-clamp. With 0..100, 150 gives 100 and -5 gives 0. If
			// MinValue exceeds MaxValue, MinValue wins: Min 10, Max 5, value 7 gives Math.Min 5,
			// then Math.Max 10.
			set { ViewState["Value"] = Math.Max( MinValue, Math.Min( MaxValue, value ) ); }
		}

		[CategoryEx( CategoryExAttribute.ECategory.Behavior ), DefaultValue( SliderDefaults.Disabled )]
		public bool Disabled
		{
			get { return (bool)GetViewState( "Disabled", SliderDefaults.Disabled ); }
			set { ViewState["Disabled"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.Appearance ), DefaultValue( SliderDefaults.ShowHandle )]
		public bool ShowHandle
		{
			get { return (bool)GetViewState( "ShowHandle", SliderDefaults.ShowHandle ); }
			set { ViewState["ShowHandle"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.Behavior ), DefaultValue( SliderDefaults.Autopostback )]
		public bool Autopostback
		{
			get { return (bool)GetViewState( "Autopostback", SliderDefaults.Autopostback ); }
			set { ViewState["Autopostback"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.Layout ), DefaultValue( SliderDefaults.Orientation )]
		public SliderLayout Orientation
		{
			get { return (SliderLayout)GetViewState( "Orientation", SliderDefaults.Orientation ); }
			set { ViewState["Orientation"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.ClientEvents ), DefaultValue( SliderDefaults.ClientSideOnValueChange )]
		public string ClientSideOnValueChange
		{
			get { return (string)GetViewState( "ClientSideOnValueChange", SliderDefaults.ClientSideOnValueChange ); }
			set { ViewState["ClientSideOnValueChange"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.ClientEvents ), DefaultValue( SliderDefaults.ClientSideOnSliderClick )]
		public string ClientSideOnSliderClick
		{
			get { return (string)GetViewState( "ClientSideOnSliderClick", SliderDefaults.ClientSideOnSliderClick ); }
			set { ViewState["ClientSideOnSliderClick"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.ClientEvents ), DefaultValue( SliderDefaults.ClientSideOnSliderMouseWheel )]
		public string ClientSideOnSliderMouseWheel
		{
			get { return (string)GetViewState( "ClientSideOnSliderMouseWheel", SliderDefaults.ClientSideOnSliderMouseWheel ); }
			set { ViewState["ClientSideOnSliderMouseWheel"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.Behavior ), DefaultValue( SliderDefaults.ClientObjectId )]
		public string ClientObjectId
		{
			get { return (string)GetViewState( "ClientObjectId", SliderDefaults.ClientObjectId ); }
			set { ViewState["ClientObjectId"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.CSSSettings ), DefaultValue( SliderDefaults.ControlRootCSSClass )]
		public string ControlRootCSSClass
		{
			get { return (string)GetViewState( "ControlRootCSSClass", SliderDefaults.ControlRootCSSClass ); }
			set { ViewState["ControlRootCSSClass"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.CSSSettings ), DefaultValue( SliderDefaults.CustomCSS )]
		public string CustomCSS
		{
			get { return (string)GetViewState( "CustomCSS", SliderDefaults.CustomCSS ); }
			set { ViewState["CustomCSS"] = value; }
		}

		[CategoryEx( CategoryExAttribute.ECategory.Appearance ), DefaultValue( SliderDefaults.AutoFormat )]
		[TypeConverter( typeof( Syncfusion.Web.UI.WebControls.Shared.Common.Designers.AutoFormatAsStringConverter ) )]
		public string AutoFormat
		{
			get { return (string)GetViewState( "AutoFormat", SliderDefaults.AutoFormat ); }
			set
			{
				// "None" and the names the auto-format helper lists are kept; any other name is
				// dropped without an error, and the old value stays.
				if( value == "None" || -1 != Array.IndexOf( OwnAutoFormatImpl.AutoFormats, value ) )
					ViewState["AutoFormat"] = value;
			}
		}

		/// <summary>
		/// Handlers live in the control's Events list under s_evValueChanged rather than in a
		/// field.
		/// </summary>
		public event SliderValueChangedEventHandler ValueChanged
		{
			add { Events.AddHandler( s_evValueChanged, value ); }
			remove { Events.RemoveHandler( s_evValueChanged, value ); }
		}

		internal SliderAutoFormatImpl OwnAutoFormatImpl
		{
			get
			{
				if( m_mafAutoFormatImpl == null )
					m_mafAutoFormatImpl = new SliderAutoFormatImpl( this );
				return m_mafAutoFormatImpl;
			}
		}

		protected SliderWebResourceManager WebResourceManager
		{
			get
			{
				if( m_resourceManager == null )
					m_resourceManager = new SliderWebResourceManager( this );
				return m_resourceManager;
			}
		}

		protected override HtmlTextWriterTag TagKey
		{
			get { return HtmlTextWriterTag.Div; }
		}

		#endregion

		#region IAutoFormat

		string[] IAutoFormat.AutoFormats
		{
			get { return OwnAutoFormatImpl.AutoFormats; }
		}

		public string GetAutoFormatCSSLink( string sAutoFormat )
		{
			return OwnAutoFormatImpl.GetAutoFormatCSSLink( sAutoFormat );
		}

		bool IAutoFormat.HasItems
		{
			get { return false; }
		}

		CommonAutoFormatBase IAutoFormat.GetCurrentAutoFormat()
		{
			return OwnAutoFormatImpl.GetCurrentAutoFormat();
		}

		#endregion

		#region Post back

		/// <summary>
		/// Returns true only when the field exists, parses as a short in the invariant culture, and
		/// differs from Value. Text like "40000" fails TryParse and is ignored. A short outside
		/// MinValue..MaxValue is clamped by the Value setter. A disabled input is not submitted by
		/// the browser, so the lookup gives null.
		/// </summary>
		public virtual bool LoadPostData( string postDataKey, NameValueCollection postCollection )
		{
			short nValue;
			string sPosted = postCollection[postDataKey];
			if( sPosted != null && short.TryParse( sPosted, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue ) && nValue != Value )
			{
				Value = nValue;
				return true;
			}
			return false;
		}

		public virtual void RaisePostDataChangedEvent()
		{
			// Runs only after LoadPostData returned true, and passes the already clamped Value.
			OnValueChanged( new SliderValueChangedEventArgs( Value ) );
		}

		protected virtual void OnValueChanged( SliderValueChangedEventArgs e )
		{
			SliderValueChangedEventHandler handler = (SliderValueChangedEventHandler)Events[s_evValueChanged];
			// The lookup gives null when no handler was added, so the null check is what makes
			// raising the event optional.
			if( handler != null ) handler( this, e );
		}

		#endregion

		#region Rendering

		protected override void OnPreRender( EventArgs e )
		{
			base.OnPreRender( e );
			// Without a page, nothing can be registered, so only the base pre-render work is done.
			if( Page == null ) return;
			// Makes the page call LoadPostData on every post back, even one where the field is
			// missing from the posted form.
			Page.RegisterRequiresPostBack( this );
			Page.ClientScript.RegisterClientScriptResource( typeof( Slider ), SliderDefaults.ScriptFilesPath + "." + SliderDefaults.ScriptSliderControlLink );
			// An auto-format supplies its own style sheet; otherwise the default sheet is linked.
			string sCss = ( AutoFormat != "None" ) ? GetAutoFormatCSSLink( AutoFormat ) : SliderDefaults.DefaultCSSLink;
			CommonRendererBase.RenderStyleLinkElement( this, WebResourceManager.GetWebResourceUrl( EResourceFileType.Min, EResourceScope.Min, sCss ) );
			// An empty ClientObjectId gives a name built from the ClientID, so ClientID "Slider1"
			// becomes window._sfSlider1.
			string sScriptObject = Utilities.IsStringEmpty( ClientObjectId ) ? "_sf" + ClientID : ClientObjectId;
			// Keyed by ClientID, so each slider registers one script. For range 0..100, interval
			// 5, horizontal and no auto post back this writes window._sfSlider1 = new
			// SF_Slider("Slider1", 0, 100, 5, false, null);. The invariant culture keeps the
			// numbers as plain digits, and the final true wraps the code in script tags.
			Page.ClientScript.RegisterStartupScript( typeof( Slider ), ClientID,
				string.Format( CultureInfo.InvariantCulture, "window.{0} = new SF_Slider(\"{1}\", {2}, {3}, {4}, {5}, {6});\n",
					sScriptObject, ClientID, MinValue, MaxValue, Interval,
					Orientation == SliderLayout.Vertical ? "true" : "false",
					Autopostback ? "function(){" + Page.ClientScript.GetPostBackEventReference( this, "" ) + ";}" : "null" ), true );
		}

		protected override void AddAttributesToRender( HtmlTextWriter writer )
		{
			// Set before the base call so the base writes it as the class attribute. This
			// overwrites any CssClass given to the control on every render.
			CssClass = ( AutoFormat != "None" ) ? OwnAutoFormatImpl.GetCurrentAutoFormat().ControlRootCssClass : ControlRootCSSClass;
			base.AddAttributesToRender( writer );
			// Each client handler attribute is written only when its text is nonempty.
			if( !Utilities.IsStringEmpty( ClientSideOnValueChange ) )
				writer.AddAttribute( "onvaluechange", ClientSideOnValueChange );
			if( !Utilities.IsStringEmpty( ClientSideOnSliderClick ) )
				writer.AddAttribute( "onsliderclick", ClientSideOnSliderClick );
			if( !Utilities.IsStringEmpty( ClientSideOnSliderMouseWheel ) )
				writer.AddAttribute( "onslidermousewheel", ClientSideOnSliderMouseWheel );
		}

		protected override void RenderContents( HtmlTextWriter writer )
		{
			base.RenderContents( writer );

			HtmlBlockElement track = new HtmlBlockElement();
			HtmlGenericControlEx.SetClassName( track, SliderDefaults.CssBase + " " + SliderDefaults.CssHorizontalTrack );
			track.ID = ClientID + "_track";
			if( ShowHandle )
			{
				HtmlBlockElement handle = new HtmlBlockElement();
				HtmlGenericControlEx.SetClassName( handle, SliderDefaults.CssHandle );
				// The subtraction is done in int, so the full short range (-32768..32767) gives
				// 65535 without overflow. Math.Max keeps the divisor at least 1 when MinValue
				// equals MaxValue.
				int nRange = Math.Max( 1, MaxValue - MinValue );
				// Integer percentage that truncates. Range 0..200 with Value 50 gives 50*100/200 =
				// "25%"; Value 1 over a range of 3 gives "33%".
				string sOffset = ( ( Value - MinValue ) * 100 / nRange ).ToString( CultureInfo.InvariantCulture ) + "%";
				// A vertical slider offsets the handle from the top, a horizontal one from the
				// left.
				HtmlGenericControlEx.SetStyle( handle, Orientation == SliderLayout.Vertical ? CSSManager.CSSStyle.Top : CSSManager.CSSStyle.Left, sOffset );
				track.Controls.Add( handle );
			}
			track.RenderControl( writer );

			// Attributes are queued on the writer and attach to the next RenderBeginTag, so they
			// must come before it.
			writer.AddAttribute( HtmlTextWriterAttribute.Type, "hidden" );
			writer.AddAttribute( HtmlTextWriterAttribute.Id, ClientID + "_value" );
			// The name is UniqueID, which is the postDataKey that LoadPostData later reads from
			// the posted form.
			writer.AddAttribute( HtmlTextWriterAttribute.Name, UniqueID );
			writer.AddAttribute( HtmlTextWriterAttribute.Value, Value.ToString( CultureInfo.InvariantCulture ) );
			// A disabled input is left out of the form post, so a disabled slider keeps its
			// view-state value.
			if( Disabled ) writer.AddAttribute( HtmlTextWriterAttribute.Disabled, "disabled" );
			writer.RenderBeginTag( HtmlTextWriterTag.Input );
			writer.RenderEndTag();
		}

		#endregion

		/// <summary>
		/// Returns the default when the key is absent or was set to null, so a string property
		/// assigned null reads back as its SliderDefaults value.
		/// </summary>
		private object GetViewState( string sKey, object oDefault )
		{
			object oValue = ViewState[sKey];
			return oValue ?? oDefault;
		}
	}
}
