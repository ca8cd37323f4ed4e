using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;
using System.Drawing;
using Syncfusion.Web.UI.WebControls.Shared;
using System.Web.UI.HtmlControls;

namespace Syncfusion.Web.UI
{
	/// <summary>
	/// CSSManager manages different CSS property. For instance, you can say 
	/// sControlID.Style["top"]="10px", but it is string set. You can't follow where there
	/// problem if not. OTOH, CSSManager.SetStyle(sControlID, CSSStyle.Top, "10px") also
	/// set the string but you can easily manage your code,
	/// divide it by logical unit and find problem.
	/// Another reason using CSSManager is rendering CSS. Colllect to User control Style,
	/// where should be same as CSS file.
	/// There is some static methods dedicated to IE Script Filter feature.
	/// </summary>
	public class CSSManager
	{
        #region Private constants
        /// <summary>
        /// This value using for separate class names
        /// </summary>
        private const string c_sCombinedClassSeparator = " ";

        private const string c_sStyleVal_Visibility_Visible     = "visible";
        private const string c_sStyleVal_Visibility_Hidden      = "hidden";

        private const string c_sStyleVal_Filter_None = "none";
        private const string c_sStyleVal_Filter_Base = "progid:DXImageTransform.Microsoft.";
        private const string c_sTransitionFilterFade = "Fade()";
        private const string c_sTransitionFilterDissolve = "RandomDissolve()";
        private const string c_sTransitionFilterPixelate = "Pixelate()";
        private const string c_sTransitionFilterWipeDown = "GradientWipe(motion='forward', WipeStyle=1)";
        private const string c_sTransitionFilterWipeLeft = "GradientWipe(motion='forward', WipeStyle=0)";
        private const string c_sTransitionFilterWipeRight = "GradientWipe(motion='reverse', WipeStyle=0)";
        private const string c_sTransitionFilterWipeUp = "GradientWipe(motion='reverse', WipeStyle=1)";
        private const string c_sStaticFilterShadow = "Shadow(color='{0}', Direction={1}, Strength={2})";

        /// <summary>
        /// Braces are doubled so string.Format emits literal braces. Header "#a .b" and body
        /// "\tcolor: red;\n" give "#a .b\n{ \n\tcolor: red;\n}\n".
        /// </summary>
        private const string c_sCssStyleTemplate =
                "{0}\n" +
                "{{ \n" +
                "{1}" +
                "}}\n";

        /// <summary>
        /// One CSS declaration per line. Key "color" and value "red" give "\tcolor: red;\n".
        /// </summary>
        private const string c_sOneStyleFieldTemplate = "\t{0}: {1};\n";

        /// <summary>
        /// Indexed by the CSSStyle enum value, so the order here must match the enum numbers
        /// exactly. Adding a style means adding an enum member and a string at the same position.
        /// </summary>
        private static readonly string[] c_asStyles =  new string[]{
                                                                               "top",
                                                                               "left",
                                                                               "height",
                                                                               "width",
                                                                               "margin",
                                                                               "margin-left",
                                                                               "margin-right",
                                                                               "margin-top",
                                                                               "margin-bottom",
                                                                               "padding",
                                                                               "padding-left",
                                                                               "padding-right",
                                                                               "padding-top",
                                                                               "padding-bottom",
                                                                               "visibility",
                                                                               "display",
                                                                               "position",
                                                                               "z-index",
                                                                               "filter",
                                                                               "background-color",
                                                                               "color",
                                                                               "background-image",
                                                                               "vertical-align",
                                                                               "text-align",
                                                                               "text-overflow",
                                                                               "overflow",
                                                                               "overflow-x",
                                                                               "overflow-y",
                                                                               "border",
                                                                               "border-left",
                                                                               "border-right",
                                                                               "border-top",
                                                                               "border-bottom",
                                                                               "border-width",
                                                                               "border-color",
                                                                               "border-style",
                                                                               "border-left-width",
                                                                               "border-right-width",
                                                                               "border-top-width",
                                                                               "border-bottom-width",
                                                                               "border-collapse",
                                                                               "font-family",
                                                                               "font-size",
                                                                               "font-weight",
                                                                               "font-style",
                                                                               "text-decoration",
                                                                               "writing-mode",
                                                                               "cursor",
                                                                               "table-layout",
                                                                               "white-space",
                                                                               "float"

                                                                           };
        /// <summary>
        /// Indexed by the TransitionFilter value in GetTransitionFilterStyle, so the order must
        /// follow that enum.
        /// </summary>
        private static readonly string[] c_asTransitionFilterParts = new string[] {
                                                                                      c_sTransitionFilterFade,
                                                                                        c_sTransitionFilterDissolve,
			                                                                            c_sTransitionFilterPixelate,
                                                                                        c_sTransitionFilterWipeDown,
			                                                                            c_sTransitionFilterWipeLeft,
			                                                                            c_sTransitionFilterWipeRight,
			                                                                            c_sTransitionFilterWipeUp
                                                                                  };
        /// <summary>
        /// Indexed by the StaticFilter value in GetStaticFilterStyle; only one entry exists, so any
        /// enum value above zero other than None falls outside this array.
        /// </summary>
        private static readonly string[] c_asStaticFilterParts = new string[] {
                                                                                      c_sStaticFilterShadow
                                                                                  };

        #endregion // Private constants

        #region Styles

        #region Set/Get


        /// <summary>
        /// Get/set Style value.
        /// </summary>
        /// <param name="control">Web Control.</param>
        /// <param name="ecsStyle">style constant.</param>
        /// <param name="sVal">Value of style.</param>
        public static void SetStyle(Control control, CSSStyle ecsStyle, string sVal)
        {
            SetStyle(control, ecsStyle, sVal, false);
        }


        /// <summary>
        /// Get/set Style value.
        /// </summary>
        /// <param name="control">Web Control.</param>
        /// <param name="ecsStyle">style constant.</param>
        /// <param name="sVal">Value of style.</param>
        /// <param name="bLowerCase">If true, sVal convert to lowercase.</param>
        public static void SetStyle(Control control, CSSStyle ecsStyle, string sVal, bool bLowerCase)
        {
            // Lowering a null sVal throws here, before the null check in the three-argument
            // overload can remove the style.
            if (bLowerCase)
            {
                sVal = sVal.ToLower();
            }

            string sKey = EncodeStyle(ecsStyle);
            SetStyle(control, sKey, sVal);
        }

        /// <summary>
        /// Get/set Style value.
        /// </summary>
        /// <param name="control">Web Control.</param>
        /// <param name="ecsStyle">style constant.</param>
        /// <returns>Value of style.</returns>
        public static string GetStyle(Control control, CSSStyle ecsStyle)
        {
            string sKey = EncodeStyle(ecsStyle);
            return GetStyle(control, sKey);
        }


        /// <summary>
        /// Get/set cssStyle's Visibility value.
        /// </summary>
        /// <param name="control">Web Control.</param>
        /// <param name="bVal">Value of visibility.</param>
        public static void SetStyleVisibilityOn(Control control, bool bVal)
        {
            SetStyle(
                      control,
                      CSSStyle.Visibility,
                      (bVal ? c_sStyleVal_Visibility_Visible : c_sStyleVal_Visibility_Hidden)
                    );
        }


        #endregion //Set/Get

        #region Filters
        /// <summary>
        /// Set Transition Filter to Control CSS style.
        /// </summary>
        /// <param name="control">Web Control.</param>
        /// <param name="etfFilter">Transition Filter</param>
        public static void SetStyleTransitionFilter(Control control, TransitionFilter etfFilter)
        {
            string sVal = GetTransitionFilterStyle(etfFilter);
            SetStyle(control, CSSStyle.Filter, sVal);
        }

        /// <summary>
        /// Get Transtion Filter as CSS style.
        /// </summary>
        /// <param name="etfFilter">Transition Filter</param>
        /// <returns>Filter as CSS style</returns>
        public static string GetStyleTransitionFilter(TransitionFilter etfFilter)
        {
            string sVal = GetTransitionFilterStyle(etfFilter);
            return sVal;
        }

        /// <summary>
        /// Set Static Filter to Control CSS style.
        /// </summary>
        /// <param name="control">Web Control.</param>
        /// <param name="esfFilter">Static Filter</param>
        /// <param name="color">color</param>
        /// <param name="nDirection">Direction</param>
        /// <param name="nStrength">Strength</param>
        public static void SetStyleStaticFilter(Control control, StaticFilter esfFilter, Color color, int nDirection, int nStrength)
        {
            string sVal = GetStaticFilterStyle(esfFilter, color, nDirection, nStrength);
            SetStyle(control, CSSStyle.Filter, sVal);
        }

        /// <summary>
        /// Get Static Filter as CSS style.
        /// </summary>
        /// <param name="esfFilter">Static Filter</param>
        /// <param name="color">color</param>
        /// <param name="nDirection">Direction</param>
        /// <param name="nStrength">Strength</param>
        /// <returns>Filter as CSS style</returns>
        public static string GetStyleStaticFilter(StaticFilter esfFilter, Color color, int nDirection, int nStrength)
        {
            string sVal = GetStaticFilterStyle(esfFilter, color, nDirection, nStrength);
            return sVal;
        }
        #endregion // Filters

        #endregion // Styles

        /// <summary>
        /// Set Style Text Align with name convert.
        /// </summary>
        /// <param name="control">Web Control.</param>
        /// <param name="align">Text align value.</param>
        public static void SetStyleTextAlignment(Control control, TextAlign align)
        {
            // Enum names such as "Center" become "center", the form CSS expects.
            SetStyle(control, CSSStyle.HorizontalAlign, align.ToString(), true);
        }


        /// <summary>
        /// Copy 'position' from cssSource to cssTarget.
        /// </summary>
        /// <param name="cssSource">Source CssStyleCollection.</param>
        /// <param name="cssTarget">Target CssStyleCollection.</param>
        public static void CopyStylePosition(
                                                    CssStyleCollection cssSource,
                                                    CssStyleCollection cssTarget
                                            )
        {
            CopyStyle(cssSource, cssTarget, CSSStyle.Position);
        }

        /// <summary>
        /// Copy 'top' from cssSource to cssTarget.
        /// </summary>
        /// <param name="cssSource">Source CssStyleCollection.</param>
        /// <param name="cssTarget">Target CssStyleCollection.</param>
        public static void CopyStyleTop(
                                                    CssStyleCollection cssSource,
                                                    CssStyleCollection cssTarget
                                            )
        {
            // Min has the same value as Top, so this copies "top".
            CopyStyle(cssSource, cssTarget, CSSStyle.Min);
        }

        /// <summary>
        /// Copy 'left' from cssSource to cssTarget.
        /// </summary>
        /// <param name="cssSource">Source CssStyleCollection.</param>
        /// <param name="cssTarget">Target CssStyleCollection.</param>
        public static void CopyStyleLeft(
                                                    CssStyleCollection cssSource,
                                                    CssStyleCollection cssTarget
                                            )
        {
            CopyStyle(cssSource, cssTarget, CSSStyle.Left);
        }

        /// <summary>
        /// Copy 'visibility' from cssSource to cssTarget.
        /// </summary>
        /// <param name="cssSource">Source CssStyleCollection.</param>
        /// <param name="cssTarget">Target CssStyleCollection.</param>
        public static void CopyStyleVisibility(
                                                    CssStyleCollection cssSource,
                                                    CssStyleCollection cssTarget
                                            )
        {
            CopyStyle(cssSource, cssTarget, CSSStyle.Visibility);
        }

        /// <summary>
        /// Copy 'z-index' from cssSource to cssTarget.
        /// </summary>
        /// <param name="cssSource">Source CssStyleCollection.</param>
        /// <param name="cssTarget">Target CssStyleCollection.</param>
        public static void CopyStyleZIndex(
                                                    CssStyleCollection cssSource,
                                                    CssStyleCollection cssTarget
                                            )
        {
            CopyStyle(cssSource, cssTarget, CSSStyle.ZIndex);
        }

        /// <summary>
        /// Copy style from cssSource to cssTarget.
        /// </summary>
        /// <param name="cssSource">Source CssStyleCollection.</param>
        /// <param name="cssTarget">Target CssStyleCollection.</param>
        /// <param name="ecsStyle">Style constant.</param>
        public static void CopyStyle(
                                                CssStyleCollection cssSource,
                                                CssStyleCollection cssTarget,
                                                CSSStyle ecsStyle
                                            )
        {
            CopyStyle(
                        cssSource,
                        cssTarget,
                        EncodeStyle(ecsStyle)
                    );
        }


        /// <summary>
        /// Copy style from cssSource to cssTarget.
        /// </summary>
        /// <param name="cssSource">Source CssStyleCollection.</param>
        /// <param name="cssTarget">Target CssStyleCollection.</param>
        /// <param name="sStyleName">Style</param>
        public static void CopyStyle(
                                                CssStyleCollection cssSource,
                                                CssStyleCollection cssTarget,
                                                string sStyleName
                                            )
        {
            // The lookup falls back to the upper-cased name when the exact name is absent.
            string sVal = cssSource[sStyleName];
            if (sVal == null)
            {
                sVal = cssSource[sStyleName.ToUpper()];
            }

            // An empty or missing source value removes the style from the target, so the target
            // never keeps a stale value.
            if (Utilities.IsStringEmpty(sVal))
            {
                cssTarget.Remove(sStyleName);
            }
            else
            {
                cssTarget[sStyleName] = sVal;
            }
        }

        /// <summary>
        /// Clear all styles for Control. Work with htmlOrWebControl.
        /// Can be used to remote all styles for root element of user control.
        /// </summary>
        /// <param name="cCtrl">Control</param>
        public static void ClearStyles(Control cCtrl)
        {
            CssStyleCollection styleCollection = GetStyleCollection(cCtrl);
            styleCollection.Clear();
        }


        #region Colection of styles as string CSS representetive

        /// <summary> 
        /// Transforms   Style to CSS string representetive 
        /// </summary>
        /// <param name="stStyle">Style.</param>
        /// <param name="sClassName">class name.</param>
        /// <param name="sUniqueID">Unique ID.</param>
        /// <returns>CSS string representetive</returns>
        public static string GetStyleCssRepresetative(Style stStyle, string sClassName, string sUniqueID)
        {
            // Scopes the rule to elements of the class inside the element with this ID. For ID
            // "ctl1" and class "btn" the selector is "#ctl1 .btn".
            string result = GetStyleCssRepresetative(stStyle,
                                                    string.Format("#{0} .{1}", sUniqueID, sClassName));
            return result;
        }

        /// <summary>
        /// Transforms   Style to CSS string representetive 
        /// </summary>
        /// <param name="stStyle">Style.</param>
        /// <param name="sCssHeaderTemplate">An nonempty header template.</param>
        /// <returns>CSS string representetive</returns>
        public static string GetStyleCssRepresetative(Style stStyle, string sCssHeaderTemplate)
        {
            string result = "";
            // Returns an empty string when the style is null, the header is empty, or no
            // declarations result; nothing is written for an empty rule.
            if (
                    (stStyle != null) &&
                    (!Utilities.IsStringEmpty(sCssHeaderTemplate))
                )
            {
                string sStyleVauesRepresent = GetStyleCssValuesRepresetative(stStyle);

                if (!Utilities.IsStringEmpty(sStyleVauesRepresent))
                {
                    result = string.Format(
                                            c_sCssStyleTemplate,
                                            sCssHeaderTemplate,
                                            sStyleVauesRepresent
                                          );
                }
            }

            return result;
        }


        /// <summary>
        /// Transforms collection of css to CSS string representetive
        /// </summary>
        /// <param name="cssStyle">Collection of css.</param>
        /// <param name="sCssHeaderTemplate">An nonempty header template.</param>
        /// <returns>CSS string representetive</returns>
        public static string GetStyleCssRepresetative(CssStyleCollection cssStyle, string sCssHeaderTemplate)
        {
            string result = "";
            if (
                    (cssStyle != null) &&
                    (!Utilities.IsStringEmpty(sCssHeaderTemplate))
                )
            {
                string sStyleVauesRepresent = GetStyleCssValuesRepresetative(cssStyle);

                if (!Utilities.IsStringEmpty(sStyleVauesRepresent))
                {
                    result = string.Format(
                                            c_sCssStyleTemplate,
                                            sCssHeaderTemplate,
                                            sStyleVauesRepresent
                                          );
                }
            }

            return result;
        }

        /// <summary>
        /// Gets CSS style descriptor.
        /// </summary>
        /// <param name="style">Style.</param>
        /// <returns>CSS style descriptor.</returns>
        protected static string GetStyleCssValuesRepresetative(Style style)
        {
            string result = "";

            // GetStyleAttributes is given no URL resolver.
            CssStyleCollection styleAttributes =
                            style.GetStyleAttributes(null);
            result += GetStyleCssValuesRepresetative(styleAttributes);

            // TableItemStyle and TableStyle alignment and wrap values are added here by hand,
            // after the other attributes.
            TableItemStyle tableItemStyle = style as TableItemStyle;
            if (tableItemStyle != null)
            {
                if (tableItemStyle.VerticalAlign != VerticalAlign.NotSet)
                {
                    string sKey = EncodeStyle(CSSStyle.VerticalAlign);
                    string sVal = 
                            tableItemStyle.VerticalAlign.ToString().ToLower();
                    result += string.Format(c_sOneStyleFieldTemplate, sKey, sVal);
                }
                if (tableItemStyle.HorizontalAlign != HorizontalAlign.NotSet)
                {
                    string sKey = EncodeStyle(CSSStyle.HorizontalAlign);
                    string sVal =
                            tableItemStyle.HorizontalAlign.ToString().ToLower();
                    result += string.Format(c_sOneStyleFieldTemplate, sKey, sVal);
                }
                // Only an explicit false for Wrap adds "white-space: nowrap"; true adds nothing.
                if (tableItemStyle.Wrap == false)
                {
                    string sKey = EncodeStyle(CSSStyle.WhiteSpace);
                    string sVal = "nowrap";
                    result += string.Format(c_sOneStyleFieldTemplate, sKey, sVal);
                }
            }

            TableStyle tableStyle = style as TableStyle;
            if ((tableStyle != null) && (tableStyle.HorizontalAlign != HorizontalAlign.NotSet))
            {
                string sKey = EncodeStyle(CSSStyle.HorizontalAlign);
                string sVal = tableStyle.HorizontalAlign.ToString().ToLower();
                result += string.Format(c_sOneStyleFieldTemplate, sKey, sVal);
            }

            return result;
        }

        /// <summary>
        /// Gets CSS style descriptor.
        /// </summary>
        /// <param name="cssStyle">Style.</param>
        /// <returns>CSS style descriptor.</returns>
        protected static string GetStyleCssValuesRepresetative(CssStyleCollection cssStyle)
        {
            string result = "";

            foreach(object var in cssStyle.Keys)
            {
                string sVar = var as string;

                // Keys that are not strings or are empty are skipped, and so are empty values.
                if (!Utilities.IsStringEmpty(sVar))
                {
                    string sVal = cssStyle[sVar];
                    if (!Utilities.IsStringEmpty(sVal))
                    {
                        result += string.Format(c_sOneStyleFieldTemplate, sVar, sVal);
                    }
                }
            }
            return result;
        }
        #endregion 


        /// <summary>
        /// Get StyleCollection, choosing Control object type. Throw exemption, if
        /// control isn't inheritable from right class
        /// </summary>
        /// <param name="control">Control</param>
        /// <returns>CssStyleCollection</returns>
        protected static CssStyleCollection GetStyleCollection(Control control)
        {
            // Only WebControl and HtmlControl expose a Style collection; any other control throws.
            CssStyleCollection result = null;

            if (control is WebControl )
            {
                result = (control as WebControl).Style;
            }
            else if (control is HtmlControl)
            {
                result = (control as HtmlControl).Style;
            }
            else
            {
                throw (new Exception("Control must be inheritable from WebControl or HtmlControl"));
            }

            return result;
        }

        /// <summary>
        /// Gets class name separator in the styles collection.
        /// </summary>
        /// <returns>class name separator in the styles collection.</returns>
        protected static string GetCombinedClassSeparator()
        {
            return c_sCombinedClassSeparator;
        }



        #region Filters

        /// <summary>
        /// Convert Transition Filter enumeration to CSS style format
        /// </summary>
        /// <param name="etfFilter">Transition Filter</param>
        /// <returns>Filter as CSS style</returns>
        protected static string GetTransitionFilterStyle(TransitionFilter etfFilter)
        {
            // The array is indexed directly by the enum value, so it assumes None is never used as
            // an index and that every other value lies within the seven parts.
            string sResult = (TransitionFilter.None != etfFilter) ? 
                                c_sStyleVal_Filter_Base + c_asTransitionFilterParts[(int)etfFilter]
                                : c_sStyleVal_Filter_None;
            return sResult;
        }

        /// <summary>
        /// Convert Static Filter enumeration to CSS style format
        /// </summary>
        /// <param name="esfFilter">Static Filter</param>
        /// <param name="color">color</param>
        /// <param name="nDirection">Direction</param>
        /// <param name="nStrength">Strength</param>
        /// <returns>Filter as CSS style</returns>
        protected static string GetStaticFilterStyle(StaticFilter esfFilter, Color color, int nDirection, int nStrength)
        {
            // Gives an HTML colour name or #RRGGBB for the shadow colour.
            string sColor = System.Drawing.ColorTranslator.ToHtml(color);
            string sResult = (StaticFilter.None != esfFilter) ? 
                                c_sStyleVal_Filter_Base + 
                                    string.Format(
                                            c_asStaticFilterParts[(int)esfFilter],
                                            sColor,
                                            nDirection,
                                            nStrength)
                                : c_sStyleVal_Filter_None;
            return sResult;
        }

        #endregion // Filters

        /// <summary>
        /// Set specified style for control. Style name lookuped with EncodeStyle() convertor.
        /// If sValue == null, this style will be removed.
        /// </summary>
        /// <param name="control">Control</param>
        /// <param name="sKey">CSS style name to set.</param>
        /// <param name="sVal">Value of style to set.</param>
        protected static void SetStyle(Control control, string sKey, string sVal)
        {
            CssStyleCollection styleCollection = GetStyleCollection(control);
            // A null or empty value removes the key, so setting "" clears a style rather than
            // writing an empty declaration.
            if ((sVal != null) && (string.Empty != sVal))
            {
                styleCollection[sKey] = sVal;
            }
            else
            {
                styleCollection.Remove(sKey);
            }
        }

        /// <summary>
        /// Get specified style for control. Style name lookuped with EncodeStyle() convertor.
        /// </summary>
        /// <param name="control">Control</param>
        /// <param name="sKey">CSS style name to set.</param>
        protected static string GetStyle(Control control, string sKey)
        {
            string sResult = "";
            CssStyleCollection styleCollection = GetStyleCollection(control);
            // An empty key returns "" without a lookup; a missing key gives the collection's own
            // result.
            if (!Utilities.IsStringEmpty(sKey))
            {
                sResult = styleCollection[sKey];
            }
            return sResult;
        }

        /// <summary>
        /// Converts style constant to CSS style name.
        /// </summary>
        /// <param name="ecsStyle">Style constant.</param>
        /// <returns>CSS style name.</returns>
        protected static string EncodeStyle(CSSStyle ecsStyle)
        {
            // Relies on the enum value being a valid index into c_asStyles; Max has no entry.
            return c_asStyles[(int)ecsStyle];
        }

        /// <summary>
        /// This public enumeration. United some constant CSS style with short constant word.
        /// It's more safe doing this, and reduce problem because typing errors.
        /// Ex: 
        ///     SetStyle(this.Handle, "left", "100px"); - OK for compiler and interperater
        ///     SetStyle(this.Handle, "lleft", "100px"); - OK for compiler, fail for interperater
        ///     but if you use Enumeration, compiler control this situation !!!
        /// You can use string, but if you need reflections aboute this constants - Use!
        /// </summary>
        public enum CSSStyle
        {
            /// <summary>
            /// Top shares value 0 with Min, so both map to "top".
            /// </summary>
            Min = 0,
            Top							= CSSStyle.Min,
            Left						= 1,
            Height						= 2,
            Width						= 3,
            Margin						= 4,
            MarginLeft					= 5,
            MarginRight					= 6,
            MarginTop					= 7,
            MarginBottom				= 8,
            Padding						= 9,
            PaddingLeft					= 10,
            PaddingRight				= 11,
            PaddingTop					= 12,
            PaddingBottom				= 13,
            Visibility					= 14,
            Display						= 15,
            Position					= 16,
            ZIndex						= 17,
            Filter						= 18,
            BackgroundColor				= 19,
            ForegroundColor				= 20,
            BackgroundImage				= 21,
            VerticalAlign				= 22,
            HorizontalAlign				= 23,
            TextOverflow				= 24,
            Overflow					= 25,
            OverflowX					= 26,
            OverflowY					= 27,
            Border						= 28,
            BorderLeft					= 29,
            BorderRight					= 30,
            BorderTop					= 31,
            BorderBottom				= 32,
            BorderWidth					= 33,
            BorderColor					= 34,
            BorderStyle					= 35,
            BorderLeftWidth 			= 36,
            BorderRightWidth			= 37,
            BorderTopWidth				= 38,
            BorderBottomWidth			= 39,
            BorderCollapse				= 40,
            FontFamily					= 41,
            FontSize					= 42,
            FontWeight					= 43,
            FontStyle					= 44,
            TextDecoration				= 45,
	        WritingMode					= 46,
            Cursor						= 47,
            TableLayout					= 48,
            WhiteSpace					= 49,
            Float						= 50,
            // The names the later controls give some of the same styles.
            Eff_DISPLAY					= Display,
            TextAlign					= HorizontalAlign,
            HEIGHT						= Height,
            WIDTH						= Width,

            /// <summary>
            /// Upper bound only; it has no entry in c_asStyles.
            /// </summary>
            Max							= 51
        }

		
    }
}
