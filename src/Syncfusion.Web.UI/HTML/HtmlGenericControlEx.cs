/*
 * Provides static helpers that set and read attributes, class names, event scripts and styles on
 * any web or HTML control, plus an enum of the tag names the controls use. Attribute writes go
 * through the control's IAttributeAccessor, so a control that offers none makes them throw. The
 * style helpers pass straight to CSSManager. HtmlControlExtensions exposes the same helpers as
 * extension methods, each forwarding to the static one.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.HTML
{
	/// <summary>
	/// The HTML elements the enhanced controls are built on; Min is the script element.
	/// </summary>
	public enum EHtmlElement
	{
		/// <summary>
		/// Each member's value indexes c_asTags, so the order here must match that array; Max is
		/// one past IFrame.
		/// </summary>
		Min = 0,
		Script = Min,
		Div,
		Span,
		NoBr,
		U,
		HR,
		Link,
		Style,
		IFrame,
		Max
	}

	/// <summary>
	/// The enhanced version of the <see cref="System.Web.UI.HtmlControls.HtmlGenericControl"/> class,
	/// with helpers that set attributes, events and styles on any web or HTML control.
	/// </summary>
	public class HtmlGenericControlEx : HtmlGenericControl
	{
		/// <summary>
		/// Indexed by EHtmlElement: Script (0) gives "script" and IFrame (8) gives "iframe".
		/// </summary>
		private static readonly string[] c_asTags = { "script", "div", "span", "nobr", "u", "hr", "link", "style", "iframe" };

		public HtmlGenericControlEx() : base() { }

		public HtmlGenericControlEx( string sTag ) : base( sTag ) { }

		/// <summary>
		/// Gets the tag name of an element.
		/// </summary>
		public static string GetHtmlTag( EHtmlElement eElement )
		{
			// There is no range check, so Max (9) or any value outside Min to IFrame throws
			// IndexOutOfRangeException.
			return c_asTags[(int)eElement];
		}

		/// <summary>
		/// The class of this element.
		/// </summary>
		public string ClassName
		{
			// Goes through the static helpers; because this is an HTML control rather than a web
			// control, that means the class attribute.
			get { return GetClassName( this ); }
			set { SetClassName( this, value ); }
		}

		#region Attributes

		/// <summary>
		/// A null value removes the attribute, and any other value, the empty string included, sets
		/// it.
		/// </summary>
		public static void SetCustomAttribute( Control ctrl, string sName, string sValue )
		{
			// Fetched first, so a control without attribute access throws ArgumentException even
			// when the call only removes an attribute.
			IAttributeAccessor accessor = GetAccessor( ctrl );
			if( sValue == null )
			{
				// Only web and HTML controls have a collection to remove from; for any other
				// accessor the removal is skipped.
				AttributeCollection attributes = GetAttributes( ctrl );
				if( attributes != null ) attributes.Remove( sName );
			}
			else
			{
				accessor.SetAttribute( sName, sValue );
			}
		}

		public static void SetCustomAttribute( Control ctrl, string sName, int nValue )
		{
			// The invariant culture writes the number in plain digits, for example -5 as "-5",
			// whatever the thread culture.
			SetCustomAttribute( ctrl, sName, nValue.ToString( System.Globalization.CultureInfo.InvariantCulture ) );
		}

		public static string GetCustomAttribute( Control ctrl, string sName )
		{
			return GetAccessor( ctrl ).GetAttribute( sName );
		}

		/// <summary>
		/// Sets the class of an element: the CssClass of a web control, the class attribute of others.
		/// </summary>
		public static void SetClassName( Control ctrl, string sClassName )
		{
			// A web control's class goes through CssClass, which the control renders itself; any
			// other control gets the attribute directly.
			WebControl wc = ctrl as WebControl;
			if( wc != null )
				wc.CssClass = sClassName;
			else
				SetCustomAttribute( ctrl, "class", sClassName );
		}

		public static string GetClassName( Control ctrl )
		{
			WebControl wc = ctrl as WebControl;
			// Mirrors SetClassName, so a class set by one is read back by the other.
			return wc != null ? wc.CssClass : GetCustomAttribute( ctrl, "class" );
		}

		public static void SetName( Control ctrl, string sName ) { SetCustomAttribute( ctrl, "name", sName ); }

		public static void SetTitle( Control ctrl, string sTitle ) { SetCustomAttribute( ctrl, "title", sTitle ); }

		public static void SetTabIndex( Control ctrl, int nIndex ) { SetCustomAttribute( ctrl, "tabindex", nIndex.ToString() ); }

		public static void SetDir( Control ctrl, ReadingOrder eOrder )
		{
			// Any order other than rtl writes "ltr".
			SetCustomAttribute( ctrl, "dir", eOrder == ReadingOrder.rtl ? "rtl" : "ltr" );
		}

		public static void SetOnClick( Control ctrl, string sScript ) { SetCustomAttribute( ctrl, "onclick", sScript ); }

		public static void SetOnMouseDown( Control ctrl, string sScript ) { SetCustomAttribute( ctrl, "onmousedown", sScript ); }

		public static void SetOnMouseMove( Control ctrl, string sScript ) { SetCustomAttribute( ctrl, "onmousemove", sScript ); }

		public static void SetOnMouseOver( Control ctrl, string sScript ) { SetCustomAttribute( ctrl, "onmouseover", sScript ); }

		public static void SetOnMouseOut( Control ctrl, string sScript ) { SetCustomAttribute( ctrl, "onmouseout", sScript ); }

		public static void SetOnMouseUp( Control ctrl, string sScript ) { SetCustomAttribute( ctrl, "onmouseup", sScript ); }

		#endregion

		#region Styles

		public static void SetStyle( Control ctrl, CSSManager.CSSStyle eStyle, string sValue )
		{
			CSSManager.SetStyle( ctrl, eStyle, sValue );
		}

		public static string GetStyle( Control ctrl, CSSManager.CSSStyle eStyle )
		{
			return CSSManager.GetStyle( ctrl, eStyle );
		}

		public static void ClearStyle( Control ctrl, CSSManager.CSSStyle eStyle )
		{
			// Clears by passing null to the same CSSManager call SetStyle uses.
			CSSManager.SetStyle( ctrl, eStyle, null );
		}

		public static void SetStyleVisibilityOn( Control ctrl, bool bVisible )
		{
			CSSManager.SetStyleVisibilityOn( ctrl, bVisible );
		}

		public static void SetStyleTextAlignment( Control ctrl, TextAlign align )
		{
			CSSManager.SetStyleTextAlignment( ctrl, align );
		}

		#endregion

		/// <summary>
		/// Every attribute helper passes through here, so this is where controls without attribute
		/// access are rejected.
		/// </summary>
		private static IAttributeAccessor GetAccessor( Control ctrl )
		{
			IAttributeAccessor accessor = ctrl as IAttributeAccessor;
			if( accessor == null )
				throw new ArgumentException( "Control must be inheritable from WebControl or HtmlControl" );
			return accessor;
		}

		/// <summary>
		/// Returns null for any control that is neither a web control nor an HTML control.
		/// </summary>
		private static AttributeCollection GetAttributes( Control ctrl )
		{
			if( ctrl is WebControl ) return ( (WebControl)ctrl ).Attributes;
			if( ctrl is HtmlControl ) return ( (HtmlControl)ctrl ).Attributes;
			return null;
		}
	}

	/// <summary>
	/// The helpers of <see cref="HtmlGenericControlEx"/> called on the element itself, as in
	/// div.SetClassName("tab").
	/// </summary>
	public static class HtmlControlExtensions
	{
		/// <summary>
		/// Each method forwards unchanged to its static helper, so the same rules on null values
		/// and unsupported controls apply.
		/// </summary>
		public static void SetClassName( this Control ctrl, string sClassName ) { HtmlGenericControlEx.SetClassName( ctrl, sClassName ); }

		public static void SetCustomAttribute( this Control ctrl, string sName, string sValue ) { HtmlGenericControlEx.SetCustomAttribute( ctrl, sName, sValue ); }

		public static void SetCustomAttribute( this Control ctrl, string sName, int nValue ) { HtmlGenericControlEx.SetCustomAttribute( ctrl, sName, nValue ); }

		public static string GetCustomAttribute( this Control ctrl, string sName ) { return HtmlGenericControlEx.GetCustomAttribute( ctrl, sName ); }

		public static void SetDir( this Control ctrl, ReadingOrder eOrder ) { HtmlGenericControlEx.SetDir( ctrl, eOrder ); }

		public static void SetStyle( this Control ctrl, CSSManager.CSSStyle eStyle, string sValue ) { HtmlGenericControlEx.SetStyle( ctrl, eStyle, sValue ); }

		public static string GetStyle( this Control ctrl, CSSManager.CSSStyle eStyle ) { return HtmlGenericControlEx.GetStyle( ctrl, eStyle ); }

		public static void ClearStyle( this Control ctrl, CSSManager.CSSStyle eStyle ) { HtmlGenericControlEx.ClearStyle( ctrl, eStyle ); }

		public static void SetStyleVisibilityOn( this Control ctrl, bool bVisible ) { HtmlGenericControlEx.SetStyleVisibilityOn( ctrl, bVisible ); }

		public static void SetStyleTextAlignment( this Control ctrl, TextAlign align ) { HtmlGenericControlEx.SetStyleTextAlignment( ctrl, align ); }

		/// <summary>
		/// Sets the element's align attribute, as in align="center".
		/// </summary>
		public static void SetAlign( this Control ctrl, TextAlign align ) { HtmlGenericControlEx.SetCustomAttribute( ctrl, "align", align.ToString().ToLowerInvariant() ); }

		public static void SetName( this Control ctrl, string sName ) { HtmlGenericControlEx.SetName( ctrl, sName ); }

		public static void SetTitle( this Control ctrl, string sTitle ) { HtmlGenericControlEx.SetTitle( ctrl, sTitle ); }

		public static void SetTabIndex( this Control ctrl, int nIndex ) { HtmlGenericControlEx.SetTabIndex( ctrl, nIndex ); }

		public static void SetOnClick( this Control ctrl, string sScript ) { HtmlGenericControlEx.SetOnClick( ctrl, sScript ); }

		public static void SetOnMouseDown( this Control ctrl, string sScript ) { HtmlGenericControlEx.SetOnMouseDown( ctrl, sScript ); }

		public static void SetOnMouseMove( this Control ctrl, string sScript ) { HtmlGenericControlEx.SetOnMouseMove( ctrl, sScript ); }

		public static void SetOnMouseOver( this Control ctrl, string sScript ) { HtmlGenericControlEx.SetOnMouseOver( ctrl, sScript ); }

		public static void SetOnMouseOut( this Control ctrl, string sScript ) { HtmlGenericControlEx.SetOnMouseOut( ctrl, sScript ); }

		public static void SetOnMouseUp( this Control ctrl, string sScript ) { HtmlGenericControlEx.SetOnMouseUp( ctrl, sScript ); }
	}
}
