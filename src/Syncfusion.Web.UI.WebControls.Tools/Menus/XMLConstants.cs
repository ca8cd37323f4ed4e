/*
 * Maps between the enum identifiers used by the menu code and the element names, attribute names
 * and fixed attribute values of the menu XML configuration, and offers small helpers to read and
 * write attributes on XmlElement nodes. Each nested private class keeps string arrays in the same
 * order as an enum, so encoding indexes an array with the enum's integer value and decoding finds
 * the string's position and casts it back. A string that is not found becomes index -1, which each
 * enum declared here names Unknown. The public static members of XMLConstants forward to those
 * nested classes, so callers never touch the arrays. Adding a name means inserting it at the same
 * position in both the array and the enum.
 */
using System;
using System.Xml;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Holds no state of its own; every method and property is static and forwards either to one of
	/// the nested lookup classes below or to the XML and parsing APIs of the framework.
	/// </summary>
	internal class XMLConstants
	{
		# region operations with tags and attributes

		# region query an operations with full XML tag path.
		/// <summary>
		/// The XPath properties return only the bare element name, for example ItemsXPath gives
		/// "Item"; as an XPath expression that selects matching children of the context node, not a
		/// path from the document root.
		/// </summary>
		public static string ItemsXPath
		{
			get{ return Elements.Encode( EElement.Item );}
		}

		public static string ItemLooksXPath
		{
			get{ return Elements.Encode( EElement.ItemLooks );}
		}

		public static string ItemLookXPath
		{
			get{ return Elements.Encode( EElement.ItemLook );}
		}

		public static string DefaultItemLookXPath
		{
			get{ return Elements.Encode( EElement.DefaultItemLook );}
		}

		public static string DefaultItemLookDisabledXPath
		{
			get{ return Elements.Encode( EElement.DefaultItemLookDisabled );}
		}

		/// <summary>
		/// The three StateData properties give "StateDataDefault", "StateDataHover" and
		/// "StateDataExpanded", the names at indexes 7 to 9 of the element table.
		/// </summary>
		public static string StateDataDefaultXPath
		{
			get{ return Elements.Encode( EElement.StateDataDefault );}
		}

		public static string StateDataHoverXPath
		{
			get{ return Elements.Encode( EElement.StateDataHover );}
		}

		public static string StateDataExpandedXPath
		{
			get{ return Elements.Encode( EElement.StateDataExpanded );}
		}

		# endregion

		# region operations with tags and attributes: Encode/Decode

		/// <summary>
		/// Decoding is an exact, case-sensitive match against the element-name table: "Item" gives
		/// EElement.Item, while "item", an empty string or null gives EElement.Unknown instead of
		/// throwing.
		/// </summary>
		public static EElement DecodeElement( string sTag )
		{
			return Elements.Decode( sTag );
		}

		/// <summary>
		/// Encoding indexes the table directly, so only the values from Menu through
		/// StateDataExpanded are accepted; Unknown or MAX throws IndexOutOfRangeException.
		/// </summary>
		public static string EncodeElement( EElement eElement )
		{
			return Elements.Encode( eElement );
		}

		/// <summary>
		/// Same lookup as DecodeElement over the attribute-name table: "Layout" gives
		/// EAttribute.Layout, and any unlisted or differently cased name gives EAttribute.Unknown.
		/// </summary>
		public static EAttribute DecodeAttribute( string sAttr )
		{
			return Attributes.Decode( sAttr );
		}

		/// <summary>
		/// Throws IndexOutOfRangeException for EAttribute.Unknown or EAttribute.MAX, since the
		/// value is used as an array index.
		/// </summary>
		public static string EncodeAttribute( EAttribute eaAttr )
		{
			return Attributes.Encode( eaAttr );
		}

		/// <summary>
		/// "Common" decodes to ClassCommon and "Separator" to ClassSeparator; anything else,
		/// including other casing, decodes to EAttrValueClass.Unknown.
		/// </summary>
		public static EAttrValueClass DecodePredefinedClassValue( string sVal )
		{
			return PredefinedAttributeVals.DecodeClass( sVal );
		}

		public static string EncodePredefinedClassValue( EAttrValueClass eAttr )
		{
			return PredefinedAttributeVals.EncodeClass( eAttr );
		}

		public static EAttrValueLayout DecodePredefinedLayoutValue( string sVal )
		{
			return PredefinedAttributeVals.DecodeLayout( sVal );
		}

		public static string EncodePredefinedLayoutValue( EAttrValueLayout eAttr )
		{
			return PredefinedAttributeVals.EncodeLayout( eAttr );
		}

		/// <summary>
		/// The right-to-left table stores "No" before "Yes", so "No" decodes to the enum value 0
		/// and "Yes" to 1; any other text, such as "True" or "yes", decodes to -1.
		/// </summary>
		public static ERightToLeft DecodePredefinedRightToLeftValue( string sVal )
		{
			return PredefinedAttributeVals.DecodeRightToLeft( sVal );
		}

		public static string EncodePredefinedRightToLeftValue( ERightToLeft eAttr )
		{
			return PredefinedAttributeVals.EncodeRightToLeft( eAttr );
		}

		/// <summary>
		/// Recognises "None", "Simple", "ControlSpecific" and "Custom" as the values 0 to 3 of
		/// EContextMenuType, and yields -1 for anything else.
		/// </summary>
		public static EContextMenuType DecodePredefinedContextMenuTypeValue( string sVal )
		{
			return PredefinedAttributeVals.DecodeContextMenuType( sVal );
		}

		public static string EncodePredefinedContextMenuTypeValue( EContextMenuType eAttr )
		{
			return PredefinedAttributeVals.EncodeContextMenuType( eAttr );
		}

		/// <summary>
		/// "Accelerate" sits at index 2 of the slide table and so decodes to SlideTypeAccelerate;
		/// unlisted text decodes to EAttrValueSlide.Unknown.
		/// </summary>
		public static EAttrValueSlide DecodePredefinedSlideValue( string sVal )
		{
			return PredefinedAttributeVals.DecodeSlide( sVal );
		}

		public static string EncodePredefinedSlideValue( EAttrValueSlide eAttr )
		{
			return PredefinedAttributeVals.EncodeSlide( eAttr );
		}

		/// <summary>
		/// "WipeLeft" sits at index 5 and decodes to TransitionWipeLeft; the names are matched
		/// exactly, so "wipeleft" gives Unknown.
		/// </summary>
		public static EAttrValueTransition DecodePredefinedTransitionValue( string sVal )
		{
			return PredefinedAttributeVals.DecodeTransition( sVal );
		}

		public static string EncodePredefinedTransitionValue( EAttrValueTransition eAttr )
		{
			return PredefinedAttributeVals.EncodeTransition( eAttr );
		}


		/// <summary>
		/// Unlike the table decoders this one has no sentinel result: int.Parse throws
		/// FormatException for text such as "12px", OverflowException beyond the Int32 range and
		/// ArgumentNullException for null, and reads digits using the current culture's number
		/// format.
		/// </summary>
		public static int DecodeIntegerAttributeValue( string sVal )
		{
			int nRes = int.Parse( sVal );

			return nRes;
		}

		/// <summary>
		/// What counts as true is decided by Utilities.IsBooleanValueTrue, not by any table in this
		/// class.
		/// </summary>
		public static bool DecodeBooleanAttributeValue( string sVal )
		{
			return Utilities.IsBooleanValueTrue(sVal);
		}

		/// <summary>
		/// Parses a name into any enum type ignoring case, so "horizontal" parses for an enum with
		/// a Horizontal member; returns true and sets oValue on success, and returns false with
		/// oValue unchanged when the text is empty, null or names no member.
		/// </summary>
		public static bool DecodeEnumValue( string sValue, Type typeEnum, ref object oValue )
		{
			bool bRes = false;
			try
			{
				// Enum.Parse also accepts a numeric string such as "3" or a comma-separated list
				// of names, returning that value even when no member is defined for it, so success
				// does not prove the result is a named member.
				oValue = Enum.Parse( typeEnum, sValue, true );
				// bRes only becomes true after Parse returns, so a caught exception leaves the
				// false default in place.
				bRes = true;
			}
			catch ( ArgumentException ) {}

			return bRes;
		}

		/// <summary>
		/// Produces the member name through ToString, such as "Vertical"; a value with no named
		/// member comes back as its number, and a null oValue throws NullReferenceException.
		/// </summary>
		public static string EncodeEnumValue( object oValue, Type typeEnum )
		{
			string sRes = null;
			sRes = oValue.ToString();

			return sRes;
		}

		# endregion

		# endregion

		#region Helper - (Get/Set)Attribute

		/// <summary>
		/// Returns null when the attribute is absent, which lets callers tell a missing attribute
		/// apart from one that is present with an empty value; XmlElement.GetAttribute would return
		/// an empty string in both cases.
		/// </summary>
		public static string GetAttribute( XmlElement xeEl, EAttribute eaAttr )
		{
			string sRes = null;

			// The attribute name is encoded first, so EAttribute.Unknown throws
			// IndexOutOfRangeException before the element is read.
			XmlAttribute xaAttr = xeEl.GetAttributeNode( Attributes.Encode( eaAttr ) );
			if ( xaAttr != null )
				sRes = xaAttr.Value;

			return sRes;
		}

		/// <summary>
		/// Creates the attribute when it is missing and overwrites its value otherwise, under the
		/// name encoded from eaAttr.
		/// </summary>
		public static void SetAttribute( XmlElement xeEl, EAttribute eaAttr, string sAttrValue )
		{
			xeEl.SetAttribute( Attributes.Encode( eaAttr ), sAttrValue );
		}

		/// <summary>
		/// Writes the number through Convert.ToString, so 250 is stored as "250" and -5 as "-5",
		/// which DecodeIntegerAttributeValue reads back.
		/// </summary>
		public static void SetAttribute( XmlElement xeEl, EAttribute eaAttr, int nAttrValue )
		{
			SetAttribute( xeEl, eaAttr, Convert.ToString(nAttrValue) );
		}

		/// <summary>
		/// Convert.ToString stores a bool as "True" or "False"; reading it back goes through
		/// DecodeBooleanAttributeValue.
		/// </summary>
		public static void SetAttribute( XmlElement xeEl, EAttribute eaAttr, bool bAttrValue )
		{
			SetAttribute( xeEl, eaAttr, Convert.ToString(bAttrValue) );
		}


		#endregion

		#region element name definitions and related routines

		/// <summary>
		/// The 'elements' of the menu XML configuration file. 
		/// The values that go inside the angle brackets
		/// </summary>
		private class Elements
		{
			/// <summary>
			/// The position of each name must equal the integer value of the matching EElement
			/// member, because Encode indexes by that value and Decode casts the found index back;
			/// the ten names here match EElement.MAX of 10.
			/// </summary>
			private static readonly string[] c_asElNames = {
									"Menu",
									"Content",
									"Item",
									"DefaultItemLook",
									"DefaultItemLookDisabled",
									"ItemLooks",
									"ItemLook",
									"StateDataDefault",
									"StateDataHover",
									"StateDataExpanded",
			};

			private const string c_sEl_Menu					= "Menu";
			private const string c_sEl_Content				= "Content";
			private const string c_sEl_Item					= "Item";
			private const string c_sEl_DefaultItemLook		= "DefaultItemLook";
			private const string c_sEl_DefaultItemLookDisabled	= "DefaultItemLookDisabled";
			private const string c_sEl_ItemLooks				= "ItemLooks";
			private const string c_sEl_ItemLook					= "ItemLook";
			private const string c_sEl_StateDataDefault			= "StateDataDefault";
			private const string c_sEl_StateDataHover			= "StateDataHover";
			private const string c_sEl_StateDataExpanded		= "StateDataExpanded";

			public static EElement Decode( string sTag )
			{
				// Array.IndexOf compares with string equality, which is ordinal and
				// case-sensitive, and returns -1 when nothing matches; -1 is exactly
				// EElement.Unknown, so the cast needs no range check.
				int nRes = Array.IndexOf( c_asElNames, sTag );

				EElement eRes = (EElement)nRes;

				return eRes;
			}

			public static string Encode( EElement eeEl )
			{
				return c_asElNames[(int)eeEl];
			}

		} // class Elements
		# endregion

		#region attribute name definitions and related routines

		/// <summary>
		/// The 'attributes' of the menu XML configuration file.
		/// The values that go inside the angle brackets and to the left of the equal sign
		/// </summary>
		private class Attributes
		{
			/// <summary>
			/// Same ordering rule as the element table: the 75 names line up one to one with
			/// EAttribute, from Checked at 0 to ShortcutIndent at 74, and EAttribute.MAX is 75.
			/// Inserting a name here without the same change to the enum shifts every later
			/// mapping.
			/// </summary>
			private static readonly string[] c_asAttrNames = {
									   "Checked",
									   "Class",
									   "ClientOnItemSelect",
									   "RightToLeft",
									   "CollapseCascaded",
									   "CollapseDelay",
									   "CollapseDuration",
									   "CollapseTransition",
									   "CollapseType",
									   "CustomCSS",
									   "Disabled",
									   "ExpandDelay",
									   "ExpandDuration",
									   "ExpandOnClick",
									   "ExpandTransition",
									   "ExpandType",
									   "ShadowColor",
									   "ShadowDirection",
									   "ShadowStrength",
									   "Image",
									   "ImageHover",
									   "ImageArrow",
									   "ImageCheck",
									   "ImageRoot",
									   "Layout",
									   "NavigateUrl",
									   "Text",
									   "KeyboardShortcut",
									   "ToolTip",
									   "TemplateID",
									   "TemplateAreaFill",
									   "ID",
									   "SubPanelOffsetX",
									   "SubPanelOffsetY",
									   "Enabled",
									   "LeftImageHeight",
									   "LeftImageWidth",
									   "RightImageHeight",
									   "RightImageWidth",
									   "TextPaddingLeft",
									   "TextPaddingRight",
									   "TextPaddingBottom",
									   "TextPaddingTop",
									   "ItemCSSClass",
									   "LeftImageCellCSSClass",
									   "TextCellCSSClass",
									   "RightImageCellCSSClass",
									   "TextContainerCSSClass",
									   "LeftImageCSSClass",
									   "RightImageCSSClass",
									   "LeftImageContainerCSSClass",
									   "RightImageContainerCSSClass",
									   "LeftImageURL",
									   "RightImageURL",
									   "ContextMenu",
									   "ContextControlID",
									   "ScrollingEnabled",
									   "PopupHeight",
									   "DefaultPopupHeight",
									   "ScrollUpLook",
									   "ScrollDownLook",
									   "Look",
									   "LookDisabled",
									   "ControlRootCSSClass",
									   "StaticPanelCSSClass",
									   "DynamicPanelCSSClass",
									   "StaticDisplayLevels",
									   "StaticSubMenuIndent",
									   "ScriptFilesPath",
									   "ImageFilesPath",
									   "PopupsScrollUpImage",
									   "PopupsScrollUpImageHover",
									   "PopupsScrollDownImage",
									   "PopupsScrollDownImageHover",
									   "ShortcutIndent",
			};

			private const string c_sAttr_Checked				= "Checked";
			private const string c_sAttr_Class					= "Class";
			private const string c_sAttr_ClientOnItemSelect		= "ClientOnItemSelect";
			private const string c_sAttr_RightToLeft			= "RightToLeft";
			private const string c_sAttr_CollapseCascaded		= "CollapseCascaded";
			private const string c_sAttr_CollapseDelay			= "CollapseDelay";
			private const string c_sAttr_CollapseDuration		= "CollapseDuration";
			private const string c_sAttr_CollapseTransition		= "CollapseTransition";
			private const string c_sAttr_CollapseType			= "CollapseType";
			private const string c_sAttr_CustomCSS				= "CustomCSS";
			private const string c_sAttr_Disabled				= "Disabled";
			private const string c_sAttr_ExpandDelay			= "ExpandDelay";
			private const string c_sAttr_ExpandDuration			= "ExpandDuration";
			private const string c_sAttr_ExpandOnClick			= "ExpandOnClick";
			private const string c_sAttr_ExpandTransition		= "ExpandTransition";
			private const string c_sAttr_ExpandType				= "ExpandType";
			private const string c_sAttr_ShadowColor			= "ShadowColor";
			private const string c_sAttr_ShadowDirection		= "ShadowDirection";
			private const string c_sAttr_ShadowStrength			= "ShadowStrength";
			private const string c_sAttr_Image					= "Image";
			private const string c_sAttr_ImageHover				= "ImageHover";
			private const string c_sAttr_ImageArrow				= "ImageArrow";
			private const string c_sAttr_ImageCheck				= "ImageCheck";
			private const string c_sAttr_ImageRoot				= "ImageRoot";
			private const string c_sAttr_Layout					= "Layout";
			private const string c_sAttr_NavigateUrl			= "NavigateUrl";
			private const string c_sAttr_Text					= "Text";
			private const string c_sAttr_KeyboardShortcut		= "KeyboardShortcut";
			private const string c_sAttr_ToolTip				= "ToolTip";
			private const string c_sAttr_TemplateID				= "TemplateID";
			private const string c_sAttr_TemplateAreaFill		= "TemplateAreaFill";
			private const string c_sAttr_ID						= "ID";
			private const string c_sAttr_SubPanelOffsetX		= "SubPanelOffsetX";
			private const string c_sAttr_SubPanelOffsetY		= "SubPanelOffsetY";
			private const string c_sAttr_Enabled				= "Enabled";
			private const string c_sAttr_LeftImageHeight		= "LeftImageHeight";
			private const string c_sAttr_LeftImageWidth			= "LeftImageWidth";
			private const string c_sAttr_RightImageHeight		= "RightImageHeight";
			private const string c_sAttr_RightImageWidth		= "RightImageWidth";
			private const string c_sAttr_TextPaddingLeft		= "TextPaddingLeft";
			private const string c_sAttr_TextPaddingRight		= "TextPaddingRight";
			private const string c_sAttr_TextPaddingBottom		= "TextPaddingBottom";
			private const string c_sAttr_TextPaddingTop			= "TextPaddingTop";
			private const string c_sAttr_ItemCSSClass			= "ItemCSSClass";
			private const string c_sAttr_LeftImageCellCSSClass	= "LeftImageCellCSSClass";
			private const string c_sAttr_TextCellCSSClass		= "TextCellCSSClass";
			private const string c_sAttr_RightImageCellCSSClass	= "RightImageCellCSSClass";
			private const string c_sAttr_TextContainerCSSClass	= "TextContainerCSSClass";
			private const string c_sAttr_LeftImageCSSClass		= "LeftImageCSSClass";
			private const string c_sAttr_RightImageCSSClass		= "RightImageCSSClass";
			private const string c_sAttr_LeftImageContainerCSSClass	= "LeftImageContainerCSSClass";
			private const string c_sAttr_RightImageContainerCSSClass = "RightImageContainerCSSClass";
			private const string c_sAttr_LeftImageURL			= "LeftImageURL";
			private const string c_sAttr_RightImageURL			= "RightImageURL";

			private const string c_sAttr_ContextMenu				= "ContextMenu";
			private const string c_sAttr_ContextControlID			= "ContextControlID";

			private const string c_sAttr_ScrollingEnabled		= "ScrollingEnabled";
			private const string c_sAttr_PopupHeight				= "PopupHeight";
			private const string c_sAttr_DefaultPopupHeight		= "DefaultPopupHeight";
			private const string c_sAttr_ScrollUpLook				= "ScrollUpLook";
			private const string c_sAttr_ScrollDownLook			= "ScrollDownLook";
			private const string c_sAttr_Look					= "Look";
			private const string c_sAttr_LookDisabled			= "LookDisabled";
			private const string c_sAttr_ControlRootCSSClass		= "ControlRootCSSClass";
			private const string c_sAttr_StaticPanelCSSClass		= "StaticPanelCSSClass";
			private const string c_sAttr_DynamicPanelCSSClass		= "DynamicPanelCSSClass";
			private const string c_sAttr_StaticDisplayLevels		= "StaticDisplayLevels";
			private const string c_sAttr_StaticSubMenuIndent		= "StaticSubMenuIndent";
			private const string c_sAttr_ScriptFilesPath			= "ScriptFilesPath";
			private const string c_sAttr_ImageFilesPath			= "ImageFilesPath";
			private const string c_sAttr_PopupsScrollUpImage		= "PopupsScrollUpImage";
			private const string c_sAttr_PopupsScrollUpImageHover	= "PopupsScrollUpImageHover";
			private const string c_sAttr_PopupsScrollDownImage	= "PopupsScrollDownImage";
			private const string c_sAttr_PopupsScrollDownImageHover = "PopupsScrollDownImageHover";
			private const string c_sAttr_ShortcutIndent			= "ShortcutIndent";

			public static EAttribute Decode( string sAttr )
			{
				// A miss returns -1, which casts to EAttribute.Unknown; "Text" for example is
				// found at index 26 and gives EAttribute.Text.
				int nRes = Array.IndexOf( c_asAttrNames, sAttr );

				EAttribute eRes = (EAttribute)nRes;

				return eRes;
			}

			public static string Encode( EAttribute eaAttr )
			{
				return c_asAttrNames[(int)eaAttr];
			}

		} // class Attributes

		# endregion


		# region known predefined string-values-based attribute values and related routines

		# region the routines

		/// <summary>
		/// Keeps one small table per attribute whose values come from a fixed set, each in the
		/// order of its enum, with a Decode and Encode pair per table that work like the element
		/// and attribute lookups.
		/// </summary>
		private class PredefinedAttributeVals
		{
			private const string c_sAttrVal_ClassCommon			= "Common";
			private const string c_sAttrVal_ClassSeparator		= "Separator";

			/// <summary>
			/// "Common" is index 0 and "Separator" index 1, matching ClassCommon and
			/// ClassSeparator.
			/// </summary>
			private static readonly string[] c_asAttrClassVals = { c_sAttrVal_ClassCommon, 
										  c_sAttrVal_ClassSeparator };

			private const string c_sAttrVal_LayoutHorizontal		= "Horizontal";
			private const string c_sAttrVal_LayoutVertical		= "Vertical";

			private static readonly string[] c_asAttrLayoutVals = {	c_sAttrVal_LayoutHorizontal, 
										   c_sAttrVal_LayoutVertical };

			private const string c_sAttrVal_RightToLeft			= "Yes";
			private const string c_sAttrVal_LeftToRight			= "No";

			/// <summary>
			/// The context-menu, slide and transition tables each put "None" at index 0, so that
			/// text decodes to the first member of whichever enum is asked for.
			/// </summary>
			private const string c_sAttrVal_ContextMenuNone		= "None";
			private const string c_sAttrVal_ContextMenuSimple		= "Simple";
			private const string c_sAttrVal_ContextMenuControl	= "ControlSpecific";
			private const string c_sAttrVal_ContextMenuCustom		= "Custom";

			private static readonly string[] c_asAttrContextMenuVals = {	c_sAttrVal_ContextMenuNone, 
										    c_sAttrVal_ContextMenuSimple,
										    c_sAttrVal_ContextMenuControl,
										    c_sAttrVal_ContextMenuCustom };

			/// <summary>
			/// "No" is listed first, so left-to-right is value 0 and right-to-left is value 1 when
			/// cast to ERightToLeft.
			/// </summary>
			private static readonly string[] c_asAttrRightToLeftVals = {	c_sAttrVal_LeftToRight,
										    c_sAttrVal_RightToLeft };

			private const string c_sAttrVal_SlideNone				= "None";
			private const string c_sAttrVal_SlideConstant			= "Constant";
			private const string c_sAttrVal_SlideAccelerate		= "Accelerate";
			private const string c_sAttrVal_SlideDecelerate		= "Decelerate";

			/// <summary>
			/// Four entries, matching EAttrValueSlide from SlideTypeNone at 0 to
			/// SlideTypeDecelerate at 3, with Max at 4.
			/// </summary>
			private static readonly string[] c_asAttrSlideVals = { 	c_sAttrVal_SlideNone,
									       c_sAttrVal_SlideConstant,
									       c_sAttrVal_SlideAccelerate,
									       c_sAttrVal_SlideDecelerate };

			private const string c_sAttrVal_TransitionNone		= "None";
			private const string c_sAttrVal_TransitionFade		= "Fade";
			private const string c_sAttrVal_TransitionDissolve	= "Dissolve";
			private const string c_sAttrVal_TransitionPixelate	= "Pixelate";
			private const string c_sAttrVal_TransitionWipeDown	= "WipeDown";
			private const string c_sAttrVal_TransitionWipeLeft	= "WipeLeft";
			private const string c_sAttrVal_TransitionWipeRight	= "WipeRight";
			private const string c_sAttrVal_TransitionWipeUp		= "WipeUp";

			/// <summary>
			/// Eight entries in the same order as EAttrValueTransition, so TransitionWipeUp is 7
			/// and Max is 8.
			/// </summary>
			private static readonly string[] c_asAttrTransitionVals = {	c_sAttrVal_TransitionNone,
										  c_sAttrVal_TransitionFade,
										  c_sAttrVal_TransitionDissolve,
										  c_sAttrVal_TransitionPixelate,
										  c_sAttrVal_TransitionWipeDown,
										  c_sAttrVal_TransitionWipeLeft,
										  c_sAttrVal_TransitionWipeRight,
										  c_sAttrVal_TransitionWipeUp };


			public static EAttrValueClass DecodeClass( string sVal )
			{
				// Exact ordinal match; "separator" or null returns -1, which is
				// EAttrValueClass.Unknown.
				int nRes = Array.IndexOf( c_asAttrClassVals, sVal );

				EAttrValueClass eRes = (EAttrValueClass)nRes;

				return eRes;
			}

			public static string EncodeClass( EAttrValueClass eAttr )
			{
				// Unknown (-1) or Max (2) is not a valid index and throws
				// IndexOutOfRangeException.
				string sRes = c_asAttrClassVals[(int)eAttr];

				return sRes;
			}

			public static EAttrValueLayout DecodeLayout( string sVal )
			{
				int nRes = Array.IndexOf( c_asAttrLayoutVals, sVal );

				EAttrValueLayout eRes = (EAttrValueLayout)nRes;

				return eRes;
			}

			public static string EncodeLayout( EAttrValueLayout eAttr )
			{
				string sRes = c_asAttrLayoutVals[(int)eAttr];

				return sRes;
			}

			public static ERightToLeft DecodeRightToLeft( string sVal )
			{
				// The found index is cast as it is, so a miss yields the ERightToLeft value -1.
				int nRes = Array.IndexOf( c_asAttrRightToLeftVals, sVal );

				ERightToLeft eRes = (ERightToLeft)nRes;

				return eRes;
			}

			public static string EncodeRightToLeft( ERightToLeft eAttr )
			{
				string sRes = c_asAttrRightToLeftVals[(int)eAttr];

				return sRes;
			}

			public static EContextMenuType DecodeContextMenuType( string sVal )
			{
				int nRes = Array.IndexOf( c_asAttrContextMenuVals, sVal );

				EContextMenuType eRes = (EContextMenuType)nRes;

				return eRes;
			}

			public static string EncodeContextMenuType( EContextMenuType eAttr )
			{
				// Any value outside 0 to 3 throws IndexOutOfRangeException, since the table has
				// four entries.
				string sRes = c_asAttrContextMenuVals[(int)eAttr];

				return sRes;
			}


			public static EAttrValueSlide DecodeSlide( string sVal )
			{
				int nRes = Array.IndexOf( c_asAttrSlideVals, sVal );

				EAttrValueSlide eRes = (EAttrValueSlide)nRes;

				return eRes;
			}

			public static string EncodeSlide( EAttrValueSlide eAttr )
			{
				string sRes = c_asAttrSlideVals[(int)eAttr];

				return sRes;
			}

			public static EAttrValueTransition DecodeTransition( string sVal )
			{
				int nRes = Array.IndexOf( c_asAttrTransitionVals, sVal );

				EAttrValueTransition eRes = (EAttrValueTransition)nRes;

				return eRes;
			}

			public static string EncodeTransition( EAttrValueTransition eAttr )
			{
				string sRes = c_asAttrTransitionVals[(int)eAttr];

				return sRes;
			}

		} // class PredefinedAttributeVals

		# endregion

		# region the enums

		/// <summary>
		/// Unknown is -1 so that a failed Array.IndexOf converts straight to it; Max equals the
		/// number of names in the value table and cannot itself be encoded.
		/// </summary>
		public enum EAttrValueClass
		{
			Unknown = -1,

			ClassCommon,
			ClassSeparator,

			Max
		};

		/// <summary>
		/// Layout values 0 and 1 map to "Horizontal" and "Vertical"; Max is 2.
		/// </summary>
		public enum EAttrValueLayout
		{
			Unknown = -1,

			LayoutHorizontal,
			LayoutVertical,

			Max
		};

		public enum EAttrValueSlide
		{
			Unknown = -1,

			SlideTypeNone,
			SlideTypeConstant,
			SlideTypeAccelerate,
			SlideTypeDecelerate,

			Max
		};

		public enum EAttrValueTransition
		{
			Unknown = -1,

			TransitionNone,
			TransitionFade,
			TransitionDissolve,
			TransitionPixelate,
			TransitionWipeDown,
			TransitionWipeLeft,
			TransitionWipeRight,
			TransitionWipeUp,

			Max
		};

		# endregion

		# endregion


		#region enums

		/// <summary>
		/// Members from Menu to StateDataExpanded take the values 0 to 9 and must stay in the order
		/// of the element-name table; Unknown is -1 for failed lookups.
		/// </summary>
		public enum EElement
		{
			Unknown = -1,

			Menu,
			Content,
			Item,
			DefaultItemLook,
			DefaultItemLookDisabled,
			ItemLooks,
			ItemLook,
			StateDataDefault,
			StateDataHover,
			StateDataExpanded,

			/// <summary>
			/// MAX is a count marker, equal to 10, and not an element name; encoding it throws.
			/// </summary>
			MAX

		}; // enum EElement

		/// <summary>
		/// Each member's value is its position in the attribute-name table, so the enum and the
		/// table have to be edited together.
		/// </summary>
		public enum EAttribute
		{
			Unknown = -1,

			Checked,
			Class,
			ClientOnItemSelect,
			RightToLeft,
			CollapseCascaded,
			CollapseDelay,
			CollapseDuration,
			CollapseTransition,
			CollapseType,
			CustomCSS,
			Disabled,
			ExpandDelay,
			ExpandDuration,
			ExpandOnClick,
			ExpandTransition,
			ExpandType,
			ShadowColor,
			ShadowDirection,
			ShadowStrength,
			Image,
			ImageHover,
			ImageArrow,
			ImageCheck,
			ImageRoot,
			Layout,
			NavigateUrl,
			Text,
			KeyboardShortcut,
			ToolTip,
			TemplateID,
			TemplateAreaFill,
			ID,
			SubPanelOffsetX,
			SubPanelOffsetY,
			Enabled,
			LeftImageHeight,
			LeftImageWidth,
			RightImageHeight,
			RightImageWidth,
			TextPaddingLeft,
			TextPaddingRight,
			TextPaddingBottom,
			TextPaddingTop,
			ItemCSSClass,
			LeftImageCellCSSClass,
			TextCellCSSClass,
			RightImageCellCSSClass,
			TextContainerCSSClass,
			LeftImageCSSClass,
			RightImageCSSClass,
			LeftImageContainerCSSClass,
			RightImageContainerCSSClass,
			LeftImageURL,
			RightImageURL,
			ContextMenu,
			ContextControlID,
			ScrollingEnabled,
			PopupHeight,
			DefaultPopupHeight,
			ScrollUpLook,
			ScrollDownLook,
			Look,
			LookDisabled,
			ControlRootCSSClass,
			StaticPanelCSSClass,
			DynamicPanelCSSClass,
			StaticDisplayLevels,
			StaticSubMenuIndent,
			ScriptFilesPath,
			ImageFilesPath,
			PopupsScrollUpImage,
			PopupsScrollUpImageHover,
			PopupsScrollDownImage,
			PopupsScrollDownImageHover,
			ShortcutIndent,

			/// <summary>
			/// MAX, at 75, marks the end of the list and has no name in the table.
			/// </summary>
			MAX

		}; // enum EAttribute

		#endregion

	} // class XMLConstants
} // namespace Syncfusion.Web.UI.WebControls.Tools.Menus
