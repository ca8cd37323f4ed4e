/*
 * Supplies one color palette per visual style for drawing a combo box and its parts: text,
 * borders, fill, drop-down list, drop-down button and arrow, close button, size grip, header,
 * scrollbar and thumb. The base class keeps its palette in private fields parsed from hex strings
 * and exposes each color through a read-only virtual property. The two subclasses here declare
 * their own private fields and override only the properties whose colors differ, so any property a
 * subclass leaves alone still returns the base value. The GetColorTable overloads take a style as
 * an enum or a name and return a new renderer for it, or null for a style they do not list.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    ///  Represents the PopupBox renderer.
    /// </summary>
    public class ComboBoxAdvRenderer
    {
        #region Fields
        /// <summary>
        /// Base palette. ColorTranslator.FromHtml turns each #rrggbb string into an opaque Color
        /// once per instance, when the field initializers run. Nothing in this class assigns these
        /// fields again, so an instance's colors stay fixed for its life. Subclasses cannot reach
        /// these private fields and change a color only by overriding the matching property.
        /// </summary>
        private Color comboBoxEnableTextColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Same value as comboBoxEnableTextColor in this palette, so enabled and selected text look
        /// alike. The Black renderer overrides both properties, with #dadada and #ffffff.
        /// </summary>
        private Color comboBoxSelectedTextColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Returned by ComboBoxDisableTextColor. The White renderer does not override that
        /// property, so it shares this value.
        /// </summary>
        private Color comboBoxDisableTextColor = ColorTranslator.FromHtml("#989898");

        /// <summary>
        /// Returned by the ComboBoxSelectionTextBackColor property even though the field name says
        /// TextColor. Search for both names when tracing where this color is used.
        /// </summary>
        private Color comboBoxSelectionTextColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Enabled and disabled borders share #c5c5c5 here. The White and Black renderers override
        /// both ComboBoxEnableBorderColor and ComboBoxDisableBorderColor with different values.
        /// </summary>
        private Color comboBoxEnableBorderColor = ColorTranslator.FromHtml("#c5c5c5");

        private Color comboBoxDisableBorderColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Read by ComboBoxHoverBorderColor and also, directly, by DropDownButtonHoverBorderColor.
        /// Overriding only the first in a subclass therefore leaves the drop-down button's hover
        /// border at this base value.
        /// </summary>
        private Color comboBoxHoverBorderColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// Read by ComboBoxSelectedBorderColor and directly by DropDownButtonPressedBorderColor,
        /// under the same rule as the hover border above.
        /// </summary>
        private Color comboBoxSelectedBorderColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// Read by ComboBoxFillColor and directly by DropDownButtonBorderColor. The drop-down
        /// button border stays #ffffff in every subclass that does not override
        /// DropDownButtonBorderColor itself.
        /// </summary>
        private Color comboBoxFillColor = ColorTranslator.FromHtml("#ffffff");

        private Color comboBoxDisableFillColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Drop-down list colors, for the border, the background, and item text and background per
        /// state (normal, hover, selected).
        /// </summary>
        private Color listBoxBorderColor = ColorTranslator.FromHtml("#c5c5c5");

        private Color listBoxBackColor = ColorTranslator.FromHtml("#ffffff");

        private Color listBoxItemSelectedTextColor = ColorTranslator.FromHtml("#2b2b2b");

        private Color listBoxItemNormalTextColor = ColorTranslator.FromHtml("#5e5e5e");

        private Color listBoxItemHoverBackgroundColor = ColorTranslator.FromHtml("#e1e1e1");

        private Color listBoxItemSelectedBackgroundColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Drop-down button background per state. Enabled and disabled are the same here and differ
        /// only in themes that override the two properties.
        /// </summary>
        private Color dropDownButtonEnableColor = ColorTranslator.FromHtml("#ffffff");

        private Color dropDownButtonDisableColor = ColorTranslator.FromHtml("#ffffff");

        private Color dropDownButtonHoverColor = ColorTranslator.FromHtml("#c5c5c5");

        private Color dropDownButtonSelectedColor = ColorTranslator.FromHtml("#969696");

        /// <summary>
        /// Arrow glyph color per button state. In this palette hover and selected share one value,
        /// so pressing the button does not change the arrow color.
        /// </summary>
        private Color dropDownArrowEnableColor = ColorTranslator.FromHtml("#6d6d6d");

        private Color dropDownArrowDisableColor = ColorTranslator.FromHtml("#c5c5c5");

        private Color dropDownArrowHoverColor = ColorTranslator.FromHtml("#505050");

        private Color dropDownArrowSelectedColor = ColorTranslator.FromHtml("#505050");

        /// <summary>
        /// Scrollbar colors for the track, the arrow glyph, and the arrow buttons' background and
        /// border in normal, hover and pressed states.
        /// </summary>
        private Color scrollbarBackgroundColor = ColorTranslator.FromHtml("#e1e1e1");

        private Color scrollbarArrowBackgroundColor = ColorTranslator.FromHtml("#6d6d6d");

        private Color scrollbarHoverButtonBackgroundColor = ColorTranslator.FromHtml("#c5c5c5");

        private Color scrollbarPressedButtonBackgroundColor = ColorTranslator.FromHtml("#969696");

        private Color scrollbarButtonBackgroundColor = ColorTranslator.FromHtml("#ffffff");

        private Color scrollbarHoverButtonBorderColor = ColorTranslator.FromHtml("#969696");

        private Color scrollbarPressedButtonBorderColor = ColorTranslator.FromHtml("#969696");

        private Color scrollbarButtonBorderColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Scrollbar thumb fill and border in hover, pressed and normal states.
        /// </summary>
        private Color thumbHoverColor = ColorTranslator.FromHtml("#e1e1e1");

        private Color thumbPressedColor = ColorTranslator.FromHtml("#c5c5c5");

        private Color thumbColor = ColorTranslator.FromHtml("#ffffff");

        private Color thumbHoverBorderColor = ColorTranslator.FromHtml("#969696");

        private Color thumbPressedBorderColor = ColorTranslator.FromHtml("#969696");

        private Color thumbBorderColor = ColorTranslator.FromHtml("#c5c5c5");
        #endregion

        #region Public Properties

        /// <summary>
        /// Resturns CloseButtonHoverBackColor color"/>
        /// </summary>       
        public virtual Color CloseButtonHoverBackColor
        {
            // Unlike the field-backed properties further down, this getter parses its literal on
            // every read, so each call builds the Color anew. A subclass changes it only by
            // overriding the property.
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }

        /// <summary>
        /// Resturns CloseButtonBackColor color"/>
        /// </summary>        
        public virtual Color CloseButtonBackColor
        {
            // Parsed from a literal on each read. The Black renderer overrides it with #444444,
            // and the White renderer inherits this value.
            get { return ColorTranslator.FromHtml("#ffffff"); }
        }

        /// <summary>
        /// Resturns SizeGripForeColor color"/>
        /// </summary>        
        public virtual Color SizeGripForeColor
        {
            // The White and Black renderers both override this size-grip color.
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }

        /// <summary>
        /// Resturns HeaderForeColor color"/>
        /// </summary>        
        public virtual Color HeaderForeColor
        {
            // Header text in its normal state. HeaderSelectedForeColor and HeaderSelectedColor
            // below give the selected header's text and background.
            get { return ColorTranslator.FromHtml("#262626"); }
        }

        /// <summary>
        /// Resturns HeaderSelectedForeColor color"/>
        /// </summary>        
        public virtual Color HeaderSelectedForeColor
        {
            get { return ColorTranslator.FromHtml("#FFFFFF"); }
        }

        /// <summary>
        /// Resturns HeaderColor color"/>
        /// </summary>        
        public virtual Color HeaderColor
        {
            // Header background when not selected. The White renderer inherits all four header
            // properties unchanged.
            get { return ColorTranslator.FromHtml("#e1e1e1"); }
        }

        /// <summary>
        /// Resturns HeaderSelectedColor color"/>
        /// </summary>        
        public virtual Color HeaderSelectedColor
        {
            get { return ColorTranslator.FromHtml("#0173c7"); }
        }

        /// <summary>
        /// Resturns CloseButtonNormalForeColor color"/>
        /// </summary>        
        public virtual Color CloseButtonNormalForeColor
        {
            // Close button glyph color in its normal state. The hover and selected variants below
            // share one value, so this palette shows no difference between hover and press.
            get { return ColorTranslator.FromHtml("#c5c5c5"); }
        }

        /// <summary>
        /// Resturns CloseButtonHoverForeColor color"/>
        /// </summary>        
        public virtual Color CloseButtonHoverForeColor
        {
            get { return ColorTranslator.FromHtml("#505050"); }
        }

        /// <summary>
        /// Resturns CloseButtonSelectedForeColor color"/>
        /// </summary>        
        public virtual Color CloseButtonSelectedForeColor
        {
            get { return ColorTranslator.FromHtml("#505050"); }
        }

        /// <summary>
        /// Resturns ScrollbarBackgroundColor color"/>
        /// </summary>        
        public virtual Color ScrollbarBackgroundColor
        {
            // From here to the end of the class, each property returns a private field. A value
            // therefore differs per theme only where a subclass overrides the property. The Black
            // renderer overrides all fourteen scrollbar and thumb properties, and the White
            // renderer only the hover and pressed button backgrounds.
            get { return scrollbarBackgroundColor; }
        }

        /// <summary>
        /// Resturns ScrollbarArrowBackgroundColor color"/>
        /// </summary>        
        public virtual Color ScrollbarArrowBackgroundColor
        {
            get { return scrollbarArrowBackgroundColor; }
        }

        /// <summary>
        /// Resturns ScrollbarHoverButtonBackgroundColor color"/>
        /// </summary>        
        public virtual Color ScrollbarHoverButtonBackgroundColor
        {
            // The White renderer returns #b1d6f0 here and the Black renderer #b2b2b2, each parsed
            // from a literal in the override.
            get { return scrollbarHoverButtonBackgroundColor; }
        }

        /// <summary>
        /// Resturns ScrollbarPressedButtonBackgroundColor color"/>
        /// </summary>        
        public virtual Color ScrollbarPressedButtonBackgroundColor
        {
            get { return scrollbarPressedButtonBackgroundColor; }
        }

        /// <summary>
        /// Resturns ScrollbarButtonBackgroundColor color"/>
        /// </summary>        
        public virtual Color ScrollbarButtonBackgroundColor
        {
            get { return scrollbarButtonBackgroundColor; }
        }

        /// <summary>
        /// Resturns ScrollbarHoverButtonBorderColor color"/>
        /// </summary>        
        public virtual Color ScrollbarHoverButtonBorderColor
        {
            get { return scrollbarHoverButtonBorderColor; }
        }

        /// <summary>
        /// Resturns ScrollbarPressedButtonBorderColor color"/>
        /// </summary>       
        public virtual Color ScrollbarPressedButtonBorderColor
        {
            get { return scrollbarPressedButtonBorderColor; }
        }

        /// <summary>
        /// Resturns ScrollbarButtonBorderColor color"/>
        /// </summary>        
        public virtual Color ScrollbarButtonBorderColor
        {
            get { return scrollbarButtonBorderColor; }
        }

        /// <summary>
        /// Resturns ThumbHoverColor color"/>
        /// </summary>        
        public virtual Color ThumbHoverColor
        {
            // Thumb colors follow the same hover, pressed and normal split as the scrollbar
            // buttons, each with a matching border property further down.
            get { return thumbHoverColor; }
        }

        /// <summary>
        /// Resturns ThumbPressedColor color"/>
        /// </summary>        
        public virtual Color ThumbPressedColor
        {
            get { return thumbPressedColor; }
        }

        /// <summary>
        /// Resturns ThumbColor color"/>
        /// </summary>       
        public virtual Color ThumbColor
        {
            get { return thumbColor; }
        }

        /// <summary>
        /// Resturns ThumbHoverBorderColor color"/>
        /// </summary>       
        public virtual Color ThumbHoverBorderColor
        {
            get { return thumbHoverBorderColor; }
        }

        /// <summary>
        /// Resturns ThumbPressedBorderColor color"/>
        /// </summary>       
        public virtual Color ThumbPressedBorderColor
        {
            get { return thumbPressedBorderColor; }
        }

        /// <summary>
        /// Resturns ThumbBorderColor color"/>
        /// </summary>        
        public virtual Color ThumbBorderColor
        {
            get { return thumbBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxEnableTextColor color"/>
        /// </summary>        
        public virtual Color ComboBoxEnableTextColor
        {
            // Combo box text, border and fill colors follow. The disabled and hover variants sit
            // further down in the same region.
            get { return comboBoxEnableTextColor; }
        }

        /// <summary>
        /// Resturns ComboBoxSelectedTextColor color"/>
        /// </summary>       
        public virtual Color ComboBoxSelectedTextColor
        {
            get { return comboBoxSelectedTextColor; }
        }

        /// <summary>
        /// Resturns ComboBoxSelectionTextBackColor color"/>
        /// </summary>        
        public virtual Color ComboBoxSelectionTextBackColor
        {
            // The property name says TextBackColor but it returns comboBoxSelectionTextColor,
            // #ffffff in this palette and #0173c7 in the Black one.
            get { return comboBoxSelectionTextColor; }
        }

        /// <summary>
        /// Resturns ComboBoxEnableBorderColor color"/>
        /// </summary>        
        public virtual Color ComboBoxEnableBorderColor
        {
            get { return comboBoxEnableBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxDisableBorderColor color"/>
        /// </summary>        
        public virtual Color ComboBoxDisableBorderColor
        {
            get { return comboBoxDisableBorderColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemHoverBackgroundColor color"/>
        /// </summary>       
        public virtual Color ListBoxItemHoverBackgroundColor
        {
            // Belongs to the list group but is declared among the combo box properties. Both
            // subclasses override it.
            get { return listBoxItemHoverBackgroundColor; }
        }

        /// <summary>
        /// Resturns ComboBoxDisableTextColor color"/>
        /// </summary>        
        public virtual Color ComboBoxDisableTextColor
        {
            get { return comboBoxDisableTextColor; }
        }

        /// <summary>
        /// Resturns ComboBoxHoverBorderColor color"/>
        /// </summary>        
        public virtual Color ComboBoxHoverBorderColor
        {
            get { return comboBoxHoverBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxSelectedBorderColor color"/>
        /// </summary>        
        public virtual Color ComboBoxSelectedBorderColor
        {
            get { return comboBoxSelectedBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxFillColor color"/>
        /// </summary>        
        public virtual Color ComboBoxFillColor
        {
            // Fill for the enabled combo box body. The Black renderer adds a separate non-virtual
            // hover fill that this base class lacks.
            get { return comboBoxFillColor; }
        }

        /// <summary>
        /// Resturns ComboBoxDisableFillColor color"/>
        /// </summary>       
        public virtual Color ComboBoxDisableFillColor
        {
            // Disabled fill equals the enabled fill here, so only text, border and arrow colors
            // show the disabled state in this palette.
            get { return comboBoxDisableFillColor; }
        }

        /// <summary>
        /// Resturns ListBoxBorderColor color"/>
        /// </summary>        
        public virtual Color ListBoxBorderColor
        {
            get { return listBoxBorderColor; }
        }

        /// <summary>
        /// Resturns ListBoxBackColor color"/>
        /// </summary>        
        public virtual Color ListBoxBackColor
        {
            get { return listBoxBackColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemSelectedTextColor color"/>
        /// </summary>        
        public virtual Color ListBoxItemSelectedTextColor
        {
            get { return listBoxItemSelectedTextColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemNormalTextColor color"/>
        /// </summary>       
        public virtual Color ListBoxItemNormalTextColor
        {
            // Item text when neither hovered nor selected. The White renderer does not override
            // this, and its selected item text #5e5e5e matches it.
            get { return listBoxItemNormalTextColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemSelectedBackgroundColor color"/>
        /// </summary>      
        public virtual Color ListBoxItemSelectedBackgroundColor
        {
            get { return listBoxItemSelectedBackgroundColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonEnableColor color"/>
        /// </summary>       
        public virtual Color DropDownButtonEnableColor
        {
            // Drop-down button fills follow, one per state. Each returns its field, so a subclass
            // must override every state it wants changed.
            get { return dropDownButtonEnableColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonDisableColor color"/>
        /// </summary>       
        public virtual Color DropDownButtonDisableColor
        {
            get { return dropDownButtonDisableColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonHoverColor color"/>
        /// </summary>        
        public virtual Color DropDownButtonHoverColor
        {
            get { return dropDownButtonHoverColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonSelectedColor color"/>
        /// </summary>        
        public virtual Color DropDownButtonSelectedColor
        {
            get { return dropDownButtonSelectedColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowEnableColor color"/>
        /// </summary>       
        public virtual Color DropDownArrowEnableColor
        {
            // Arrow colors follow. Each of the four states is a separate virtual property.
            get { return dropDownArrowEnableColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowDisableColor color"/>
        /// </summary>        
        public virtual Color DropDownArrowDisableColor
        {
            get { return dropDownArrowDisableColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowHoverColor color"/>
        /// </summary>        
        public virtual Color DropDownArrowHoverColor
        {
            get { return dropDownArrowHoverColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowSelectedColor color"/>
        /// </summary>        
        public virtual Color DropDownArrowSelectedColor
        {
            get { return dropDownArrowSelectedColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonBorderColor color"/>
        /// </summary>        
        public virtual Color DropDownButtonBorderColor
        {
            // Reads the field comboBoxFillColor directly rather than the virtual
            // ComboBoxFillColor, so subclass overrides of the fill do not reach it. With the Black
            // renderer, ComboBoxFillColor gives #444444 while this still gives #ffffff, because
            // that class does not override this property.
            get { return comboBoxFillColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonHoverBorderColor color"/>
        /// </summary>        
        public virtual Color DropDownButtonHoverBorderColor
        {
            // Also reads a base field directly. The White renderer's ComboBoxHoverBorderColor is
            // #92c0e0, but this property still returns the base #969696, since neither subclass
            // shown overrides it.
            get { return comboBoxHoverBorderColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonPressedBorderColor color"/>
        /// </summary>       
        public virtual Color DropDownButtonPressedBorderColor
        {
            // Returns the base comboBoxSelectedBorderColor, #969696, for every renderer shown. The
            // Black renderer's ComboBoxSelectedBorderColor of #444444 does not affect it.
            get { return comboBoxSelectedBorderColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonDisabledBorderColor color"/>
        /// </summary>       
        public virtual Color DropDownButtonDisabledBorderColor
        {
            // Returns the base comboBoxDisableBorderColor, #c5c5c5. The White and Black disabled
            // borders (#e1e1e1 and #444444) reach ComboBoxDisableBorderColor only, not this
            // property.
            get { return comboBoxDisableBorderColor; }
        }
        #endregion

        /// <summary>
        /// Sets the PopupBox Theme based on the given visual style.
        /// </summary>
        /// <param name="theme">VisualStyle value.</param>
        /// <returns cref="ComboBoxAdvRenderer">ComboBoxAdvRenderer</returns>
        public static ComboBoxAdvRenderer GetColorTable(VisualStyle theme)
        {
            // Starts as null, and only a matching case below replaces it.
            ComboBoxAdvRenderer colortable = null;
            // Maps each of the four Office2016 styles to a renderer. Every other VisualStyle value
            // falls through to the default branch.
            switch (theme)
            {
                case VisualStyle.Office2016Colorful:
                    // Colorful has no subclass: the base palette is its palette.
                    colortable = new ComboBoxAdvRenderer();
                    break;
                case VisualStyle.Office2016White:
                    // Each call constructs a fresh instance, so the result is never shared between
                    // callers and all field initializers, base and derived, run again.
                    colortable = new Office2016WhiteComboBoxRenderer();
                    break;
                case VisualStyle.Office2016DarkGray:
                    // This class is declared elsewhere and is used here only through the
                    // ComboBoxAdvRenderer type.
                    colortable = new Office2016DarkGrayComboBoxRenderer();
                    break;
                case VisualStyle.Office2016Black:
                    // The Black renderer overrides every base color property except the four
                    // DropDownButton*BorderColor ones.
                    colortable = new Office2016BlackComboBoxRenderer();
                    break;
                default:
                    // Any style not listed yields null. Callers must test the result before
                    // reading a property, or a NullReferenceException follows.
                    colortable = null;
                    break;
            }

            // Returns the renderer typed as the base class. Subclass-only members such as
            // ComboBoxHoverFillColor need a cast.
            return colortable;
        }
        /// <summary>
        /// Sets the PopupBox Theme based on the given visual style string.
        /// </summary>
        /// <param name="theme">VisualStyle name.</param>
        /// <returns cref="ComboBoxAdvRenderer">ComboBoxAdvRenderer</returns>
        public static ComboBoxAdvRenderer GetColorTable(string theme)
        {
            // Same mapping as the enum overload, keyed by the style's name.
            ComboBoxAdvRenderer colortable = null;
            // A C# switch on a string compares ordinally and case-sensitively. "office2016white"
            // or "Office2016White " therefore matches no case and returns null. A null string also
            // matches no case and reaches default.
            switch (theme)
            {
                case "Office2016Colorful":
                    // The strings match the VisualStyle member names above. A style name produced
                    // by the enum's ToString for these four members takes the same branch as the
                    // enum overload.
                    colortable = new ComboBoxAdvRenderer();
                    break;
                case "Office2016White":
                    colortable = new Office2016WhiteComboBoxRenderer();
                    break;
                case "Office2016DarkGray":
                    colortable = new Office2016DarkGrayComboBoxRenderer();
                    break;
                case "Office2016Black":
                    colortable = new Office2016BlackComboBoxRenderer();
                    break;
                default:
                    // Unlisted or misspelled names give null, as in the enum overload.
                    colortable = null;
                    break;
            }

            // As in the enum overload, each successful call returns a new instance.
            return colortable;

        }
    }
    #region ItemComboBox Renderer
    /// <summary>
    /// Represents the ComboBox style renderer.
    /// </summary>
    public class Office2016WhiteComboBoxRenderer : ComboBoxAdvRenderer
    {
        #region Fields
        /// <summary>
        /// White palette. These private fields are separate from the base fields with the same
        /// names. Each one takes effect only through the override below that returns it, and every
        /// base property not overridden here keeps its base value. Constructing this class runs
        /// both sets of initializers.
        /// </summary>
        private Color comboBoxEnableBorderColor = ColorTranslator.FromHtml("#ababab");

        /// <summary>
        /// Returned by ComboBoxDisableBorderColor only. DropDownButtonDisabledBorderColor still
        /// gives the base #c5c5c5.
        /// </summary>
        private Color comboBoxDisableBorderColor = ColorTranslator.FromHtml("#e1e1e1");

        /// <summary>
        /// Returned by ComboBoxHoverBorderColor only. DropDownButtonHoverBorderColor is not
        /// overridden here and still reads the base field, #969696.
        /// </summary>
        private Color comboBoxHoverBorderColor = ColorTranslator.FromHtml("#92c0e0");

        private Color listBoxBorderColor = ColorTranslator.FromHtml("#ababab");

        /// <summary>
        /// Same value as the base listBoxItemNormalTextColor, which this class does not override.
        /// Selected and normal item text therefore share #5e5e5e here, and selection shows through
        /// the background color alone.
        /// </summary>
        private Color listBoxItemSelectedTextColor = ColorTranslator.FromHtml("#5e5e5e");

        /// <summary>
        /// Hover and selected item backgrounds differ here (#e6f2fa and #cde6f7), unlike the text
        /// colors above.
        /// </summary>
        private Color listBoxItemHoverBackgroundColor = ColorTranslator.FromHtml("#e6f2fa");

        private Color listBoxItemSelectedBackgroundColor = ColorTranslator.FromHtml("#cde6f7");

        /// <summary>
        /// The same hex string appears as a literal in the CloseButtonHoverBackColor and
        /// ScrollbarHoverButtonBackgroundColor overrides. Changing the hover shade means editing
        /// all three.
        /// </summary>
        private Color dropDownButtonHoverColor = ColorTranslator.FromHtml("#b1d6f0");

        /// <summary>
        /// Pressed drop-down button fill. The arrow's selected color is not overridden, so it stays
        /// the base #505050.
        /// </summary>
        private Color dropDownButtonSelectedColor = ColorTranslator.FromHtml("#ababab");

        /// <summary>
        /// Arrow colors for the enabled, disabled and hover states. The selected state comes from
        /// the base class.
        /// </summary>
        private Color dropDownArrowEnableColor = ColorTranslator.FromHtml("#767676");

        private Color dropDownArrowDisableColor = ColorTranslator.FromHtml("#c6c6c6");

        private Color dropDownArrowHoverColor = ColorTranslator.FromHtml("#444444");
        #endregion

        #region Public Properties

        /// <summary>
        /// Resturns CloseButtonHoverBackColor color"/>
        /// </summary> 
        public override Color CloseButtonHoverBackColor
        {
            // Parsed from a literal on each read, and equal to dropDownButtonHoverColor.
            // CloseButtonBackColor is not overridden, so the normal close-button background stays
            // the base #ffffff.
            get { return ColorTranslator.FromHtml("#b1d6f0"); }
        }
        /// <summary>
        /// Resturns SizeGripForeColor color"/>
        /// </summary> 
        public override Color SizeGripForeColor
        {
            // Shares its value with CloseButtonNormalForeColor below.
            get { return ColorTranslator.FromHtml("#727272"); }
        }

        /// <summary>
        /// Resturns ScrollbarHoverButtonBackgroundColor color"/>
        /// </summary> 
        public override Color ScrollbarHoverButtonBackgroundColor
        {
            // The scrollbar's other colors, including the thumb and all borders, come unchanged
            // from the base palette.
            get { return ColorTranslator.FromHtml("#b1d6f0"); }
        }

        /// <summary>
        /// Resturns ScrollbarPressedButtonBackgroundColor color"/>
        /// </summary> 
        public override Color ScrollbarPressedButtonBackgroundColor
        {
            // Pressed scrollbar button background. The pressed border is not overridden and stays
            // the base #969696.
            get { return ColorTranslator.FromHtml("#2a8dd4"); }
        }

        /// <summary>
        /// Resturns CloseButtonNormalForeColor color"/>
        /// </summary> 
        public override Color CloseButtonNormalForeColor
        {
            // Normal close-button glyph color. The hover and selected overrides below share one
            // darker value.
            get { return ColorTranslator.FromHtml("#727272"); }
        }

        /// <summary>
        /// Resturns CloseButtonHoverForeColor color"/>
        /// </summary> 
        public override Color CloseButtonHoverForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        /// <summary>
        /// Resturns CloseButtonSelectedForeColor color"/>
        /// </summary> 
        public override Color CloseButtonSelectedForeColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        /// <summary>
        /// Resturns ComboBoxEnableBorderColor color"/>
        /// </summary> 
        public override Color ComboBoxEnableBorderColor
        {
            // From here on, each override returns one of this class's fields declared above.
            get { return comboBoxEnableBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxDisableBorderColor color"/>
        /// </summary> 
        public override Color ComboBoxDisableBorderColor
        {
            get { return comboBoxDisableBorderColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemHoverBackgroundColor color"/>
        /// </summary> 
        public override Color ListBoxItemHoverBackgroundColor
        {
            // Returns this class's #e6f2fa, replacing the base #e1e1e1.
            get { return listBoxItemHoverBackgroundColor; }
        }
        /// <summary>
        /// Resturns ComboBoxHoverBorderColor color"/>
        /// </summary> 
        public override Color ComboBoxHoverBorderColor
        {
            get { return comboBoxHoverBorderColor; }
        }

        /// <summary>
        /// Resturns ListBoxBorderColor color"/>
        /// </summary> 
        public override Color ListBoxBorderColor
        {
            get { return listBoxBorderColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemSelectedTextColor color"/>
        /// </summary> 
        public override Color ListBoxItemSelectedTextColor
        {
            // Returns #5e5e5e, the same as the inherited ListBoxItemNormalTextColor.
            get { return listBoxItemSelectedTextColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemSelectedBackgroundColor color"/>
        /// </summary> 
        public override Color ListBoxItemSelectedBackgroundColor
        {
            get { return listBoxItemSelectedBackgroundColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonHoverColor color"/>
        /// </summary> 
        public override Color DropDownButtonHoverColor
        {
            // Returns #b1d6f0. DropDownButtonEnableColor and DropDownButtonDisableColor are not
            // overridden and stay #ffffff.
            get { return dropDownButtonHoverColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonSelectedColor color"/>
        /// </summary> 
        public override Color DropDownButtonSelectedColor
        {
            get { return dropDownButtonSelectedColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowEnableColor color"/>
        /// </summary> 
        public override Color DropDownArrowEnableColor
        {
            get { return dropDownArrowEnableColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowDisableColor color"/>
        /// </summary> 
        public override Color DropDownArrowDisableColor
        {
            get { return dropDownArrowDisableColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowHoverColor color"/>
        /// </summary> 
        public override Color DropDownArrowHoverColor
        {
            // Last override in this class. DropDownArrowSelectedColor and the base-field-backed
            // DropDownButton*BorderColor properties keep their base values for this palette.
            get { return dropDownArrowHoverColor; }
        }
        #endregion
    }

    /// <summary>
    /// Represents the ComboBox style renderer.
    /// </summary>
    public class Office2016BlackComboBoxRenderer : ComboBoxAdvRenderer
    {
        #region Fields

        /// <summary>
        /// Black palette. As in the White renderer, these private fields have no tie to the base
        /// fields of the same names. Each reaches callers only through the override that returns
        /// it.
        /// </summary>
        private Color comboBoxEnableTextColor = ColorTranslator.FromHtml("#dadada");

        private Color comboBoxDisableTextColor = ColorTranslator.FromHtml("#6a6a6a");

        /// <summary>
        /// Selected text is brighter than enabled text (#ffffff against #dadada), so the two states
        /// differ in this palette.
        /// </summary>
        private Color comboBoxSelectedTextColor = ColorTranslator.FromHtml("#ffffff");

        /// <summary>
        /// Returned by ComboBoxSelectionTextBackColor, and different from the base #ffffff.
        /// </summary>
        private Color comboBoxSelectionTextColor = ColorTranslator.FromHtml("#0173c7");

        private Color comboBoxEnableBorderColor = ColorTranslator.FromHtml("#686868");

        private Color comboBoxDisableBorderColor = ColorTranslator.FromHtml("#444444");

        private Color comboBoxHoverBorderColor = ColorTranslator.FromHtml("#b5b5b5");

        /// <summary>
        /// Selected border equals the disabled border (#444444) and the fill, so a selected combo
        /// box shows no border contrast against its own fill.
        /// </summary>
        private Color comboBoxSelectedBorderColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Returned by ComboBoxFillColor. DropDownButtonBorderColor is not overridden here and
        /// still returns the base #ffffff.
        /// </summary>
        private Color comboBoxFillColor = ColorTranslator.FromHtml("#444444");

        private Color comboBoxDisableFillColor = ColorTranslator.FromHtml("#383838");

        /// <summary>
        /// Has no base counterpart. Exposed only through the non-virtual ComboBoxHoverFillColor.
        /// </summary>
        private Color comboBoxHoverFillColor = ColorTranslator.FromHtml("#363636");

        private Color listBoxBorderColor = ColorTranslator.FromHtml("#686868");

        /// <summary>
        /// List background. The same value serves as the scrollbar track color and the thumb's
        /// normal fill below.
        /// </summary>
        private Color listBoxBackColor = ColorTranslator.FromHtml("#363636");

        private Color listBoxItemSelectedTextColor = ColorTranslator.FromHtml("#ffffff");

        private Color listBoxItemNormalTextColor = ColorTranslator.FromHtml("#f0f0f0");

        /// <summary>
        /// Hover item background, the same as thumbHoverColor. The selected item background is a
        /// darker #505050.
        /// </summary>
        private Color listBoxItemHoverBackgroundColor = ColorTranslator.FromHtml("#666666");

        private Color listBoxItemSelectedBackgroundColor = ColorTranslator.FromHtml("#505050");

        private Color dropDownButtonEnableColor = ColorTranslator.FromHtml("#444444");

        private Color dropDownButtonDisableColor = ColorTranslator.FromHtml("#383838");

        private Color dropDownButtonHoverColor = ColorTranslator.FromHtml("#686868");

        private Color dropDownButtonSelectedColor = ColorTranslator.FromHtml("#828282");

        /// <summary>
        /// Arrow color stays #d2d2d2 for enabled, hover and selected. Only the disabled arrow
        /// differs.
        /// </summary>
        private Color dropDownArrowEnableColor = ColorTranslator.FromHtml("#d2d2d2");

        private Color dropDownArrowDisableColor = ColorTranslator.FromHtml("#444444");

        private Color dropDownArrowHoverColor = ColorTranslator.FromHtml("#d2d2d2");

        private Color dropDownArrowSelectedColor = ColorTranslator.FromHtml("#d2d2d2");

        /// <summary>
        /// Returned by the ScrollbarBackgroundColor override.
        /// </summary>
        private Color scrollbarBackgroundColor = ColorTranslator.FromHtml("#363636");

        private Color scrollbarArrowBackgroundColor = ColorTranslator.FromHtml("#d2d2d2");

        private Color scrollbarHoverButtonBackgroundColor = ColorTranslator.FromHtml("#686868");

        private Color scrollbarPressedButtonBackgroundColor = ColorTranslator.FromHtml("#828282");

        private Color scrollbarButtonBackgroundColor = ColorTranslator.FromHtml("#444444");

        /// <summary>
        /// Button border colors. Hover uses the same #b5b5b5 as the combo box hover border.
        /// </summary>
        private Color scrollbarHoverButtonBorderColor = ColorTranslator.FromHtml("#b5b5b5");

        private Color scrollbarPressedButtonBorderColor = ColorTranslator.FromHtml("#444444");

        private Color scrollbarButtonBorderColor = ColorTranslator.FromHtml("#686868");

        /// <summary>
        /// Thumb fills, matching the list item hover, list item selected and list background
        /// shades.
        /// </summary>
        private Color thumbHoverColor = ColorTranslator.FromHtml("#666666");

        private Color thumbPressedColor = ColorTranslator.FromHtml("#505050");

        private Color thumbColor = ColorTranslator.FromHtml("#363636");

        /// <summary>
        /// Thumb borders. Hover and pressed match the scrollbar button borders, and normal is
        /// #5e5e5e.
        /// </summary>
        private Color thumbHoverBorderColor = ColorTranslator.FromHtml("#b5b5b5");

        private Color thumbPressedBorderColor = ColorTranslator.FromHtml("#444444");

        private Color thumbBorderColor = ColorTranslator.FromHtml("#5e5e5e");        
        #endregion

        #region Public Properties
        /// <summary>
        /// Resturns CloseButtonHoverBackColor color"/>
        /// </summary> 
        public override Color CloseButtonHoverBackColor
        {
            // Parsed from a literal on each read. The same value is returned by
            // ScrollbarHoverButtonBackgroundColor in this class.
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }

        /// <summary>
        /// Resturns CloseButtonBackColor color"/>
        /// </summary> 
        public override Color CloseButtonBackColor
        {
            // Close-button background, equal to the combo box fill #444444.
            get { return ColorTranslator.FromHtml("#444444"); }
        }
        /// <summary>
        /// Resturns SizeGripForeColor color"/>
        /// </summary> 
        public override Color SizeGripForeColor
        {
            // Size grip and all three close-button glyph colors return #d3d3d3, so the glyph does
            // not change between states here.
            get { return ColorTranslator.FromHtml("#d3d3d3"); }
        }

        /// <summary>
        /// Resturns HeaderForeColor color"/>
        /// </summary> 
        public override Color HeaderForeColor
        {
            // Returns the same value as the base getter.
            get { return ColorTranslator.FromHtml("#262626"); }
        }

        /// <summary>
        /// Resturns HeaderSelectedForeColor color"/>
        /// </summary> 
        public override Color HeaderSelectedForeColor
        {
            // Selected header text, shown on the #444444 selected header background below.
            get { return ColorTranslator.FromHtml("#f0f0f0"); }
        }

        /// <summary>
        /// Resturns HeaderColor color"/>
        /// </summary> 
        public override Color HeaderColor
        {
            // Normal header background. It pairs with HeaderForeColor #262626 above.
            get { return ColorTranslator.FromHtml("#5e5e5e"); }
        }

        /// <summary>
        /// Resturns HeaderSelectedColor color"/>
        /// </summary> 
        public override Color HeaderSelectedColor
        {
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        /// <summary>
        /// Resturns CloseButtonNormalForeColor color"/>
        /// </summary> 
        public override Color CloseButtonNormalForeColor
        {
            get { return ColorTranslator.FromHtml("#d3d3d3"); }
        }

        /// <summary>
        /// Resturns CloseButtonHoverForeColor color"/>
        /// </summary> 
        public override Color CloseButtonHoverForeColor
        {
            get { return ColorTranslator.FromHtml("#d3d3d3"); }
        }

        /// <summary>
        /// Resturns CloseButtonSelectedForeColor color"/>
        /// </summary> 
        public override Color CloseButtonSelectedForeColor
        {
            get { return ColorTranslator.FromHtml("#d3d3d3"); }
        }

        /// <summary>
        /// Resturns ScrollbarBackgroundColor color"/>
        /// </summary> 
        public override Color ScrollbarBackgroundColor
        {
            // Scrollbar track, #363636, the same as the list background.
            get { return scrollbarBackgroundColor; }
        }

        /// <summary>
        /// Resturns ScrollbarArrowBackgroundColor color"/>
        /// </summary> 
        public override Color ScrollbarArrowBackgroundColor
        {
            get { return scrollbarArrowBackgroundColor; }
        }

        /// <summary>
        /// Resturns ScrollbarHoverButtonBackgroundColor color"/>
        /// </summary> 
        public override Color ScrollbarHoverButtonBackgroundColor
        {
            // Parses its literal on every read, and the value matches CloseButtonHoverBackColor in
            // this class.
            get { return ColorTranslator.FromHtml("#b2b2b2"); }
        }

        /// <summary>
        /// Resturns ScrollbarPressedButtonBackgroundColor color"/>
        /// </summary> 
        public override Color ScrollbarPressedButtonBackgroundColor
        {
            // #505050, the same shade as thumbPressedColor and listBoxItemSelectedBackgroundColor.
            get { return ColorTranslator.FromHtml("#505050"); }
        }

        /// <summary>
        /// Resturns ScrollbarButtonBackgroundColor color"/>
        /// </summary> 
        public override Color ScrollbarButtonBackgroundColor
        {
            // #444444, matching dropDownButtonEnableColor and comboBoxFillColor.
            get { return ColorTranslator.FromHtml("#444444"); }
        }

        /// <summary>
        /// Resturns ScrollbarHoverButtonBorderColor color"/>
        /// </summary> 
        public override Color ScrollbarHoverButtonBorderColor
        {
            // Field-backed again from here. The border and thumb overrides each return the field
            // with the matching name.
            get { return scrollbarHoverButtonBorderColor; }
        }

        /// <summary>
        /// Resturns ScrollbarPressedButtonBorderColor color"/>
        /// </summary> 
        public override Color ScrollbarPressedButtonBorderColor
        {
            get { return scrollbarPressedButtonBorderColor; }
        }

        /// <summary>
        /// Resturns ScrollbarButtonBorderColor color"/>
        /// </summary> 
        public override Color ScrollbarButtonBorderColor
        {
            get { return scrollbarButtonBorderColor; }
        }

        /// <summary>
        /// Resturns ThumbHoverColor color"/>
        /// </summary> 
        public override Color ThumbHoverColor
        {
            get { return thumbHoverColor; }
        }

        /// <summary>
        /// Resturns ThumbPressedColor color"/>
        /// </summary> 
        public override Color ThumbPressedColor
        {
            get { return thumbPressedColor; }
        }

        /// <summary>
        /// Resturns ThumbColor color"/>
        /// </summary> 
        public override Color ThumbColor
        {
            // Normal thumb fill, the same as the list background, so the thumb is set off only by
            // its #5e5e5e border.
            get { return thumbColor; }
        }

        /// <summary>
        /// Resturns ThumbHoverBorderColor color"/>
        /// </summary> 
        public override Color ThumbHoverBorderColor
        {
            get { return thumbHoverBorderColor; }
        }

        /// <summary>
        /// Resturns ThumbPressedBorderColor color"/>
        /// </summary> 
        public override Color ThumbPressedBorderColor
        {
            get { return thumbPressedBorderColor; }
        }

        /// <summary>
        /// Resturns ThumbBorderColor color"/>
        /// </summary> 
        public override Color ThumbBorderColor
        {
            get { return thumbBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxEnableTextColor color"/>
        /// </summary> 
        public override Color ComboBoxEnableTextColor
        {
            get { return comboBoxEnableTextColor; }
        }

        /// <summary>
        /// Resturns ComboBoxSelectedTextColor color"/>
        /// </summary> 
        public override Color ComboBoxSelectedTextColor
        {
            get { return comboBoxSelectedTextColor; }
        }

        /// <summary>
        /// Resturns ComboBoxSelectionTextBackColor color"/>
        /// </summary> 
        public override Color ComboBoxSelectionTextBackColor
        {
            // Returns comboBoxSelectionTextColor, #0173c7, though the property name says
            // TextBackColor.
            get { return comboBoxSelectionTextColor; }
        }

        /// <summary>
        /// Resturns ComboBoxHoverFillColor color"/>
        /// </summary> 
        
        public Color ComboBoxHoverFillColor
        {
            // Non-virtual and new to this class. Code holding only a ComboBoxAdvRenderer, such as
            // a GetColorTable result, must cast to Office2016BlackComboBoxRenderer to read it. The
            // base class has no hover fill at all.
            get { return comboBoxHoverFillColor; }
        }

        /// <summary>
        /// Resturns ComboBoxEnableBorderColor color"/>
        /// </summary> 
        public override Color ComboBoxEnableBorderColor
        {
            get { return comboBoxEnableBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxDisableBorderColor color"/>
        /// </summary> 
        public override Color ComboBoxDisableBorderColor
        {
            get { return comboBoxDisableBorderColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemHoverBackgroundColor color"/>
        /// </summary> 
        public override Color ListBoxItemHoverBackgroundColor
        {
            // Item hover background #666666, lighter than the #505050 used for a selected item.
            get { return listBoxItemHoverBackgroundColor; }
        }

        /// <summary>
        /// Resturns ComboBoxDisableTextColor color"/>
        /// </summary> 
        public override Color ComboBoxDisableTextColor
        {
            get { return comboBoxDisableTextColor; }
        }

        /// <summary>
        /// Resturns ComboBoxHoverBorderColor color"/>
        /// </summary> 
        public override Color ComboBoxHoverBorderColor
        {
            get { return comboBoxHoverBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxSelectedBorderColor color"/>
        /// </summary> 
        public override Color ComboBoxSelectedBorderColor
        {
            // Returns #444444. DropDownButtonPressedBorderColor still gives the base #969696.
            get { return comboBoxSelectedBorderColor; }
        }

        /// <summary>
        /// Resturns ComboBoxFillColor color"/>
        /// </summary> 
        public override Color ComboBoxFillColor
        {
            // Returns #444444. The drop-down button's enabled fill returns the same value, so the
            // button blends with the body.
            get { return comboBoxFillColor; }
        }

        /// <summary>
        /// Resturns ComboBoxDisableFillColor color"/>
        /// </summary> 
        public override Color ComboBoxDisableFillColor
        {
            // Disabled fill #383838, the same as the disabled drop-down button fill.
            get { return comboBoxDisableFillColor; }
        }

        /// <summary>
        /// Resturns ListBoxBorderColor color"/>
        /// </summary> 
        public override Color ListBoxBorderColor
        {
            get { return listBoxBorderColor; }
        }

        /// <summary>
        /// Resturns ListBoxBackColor color"/>
        /// </summary> 
        public override Color ListBoxBackColor
        {
            // List background #363636, darker than the combo box fill.
            get { return listBoxBackColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemSelectedTextColor color"/>
        /// </summary> 
        public override Color ListBoxItemSelectedTextColor
        {
            get { return listBoxItemSelectedTextColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemNormalTextColor color"/>
        /// </summary> 
        public override Color ListBoxItemNormalTextColor
        {
            // Normal item text #f0f0f0. Selected item text is #ffffff.
            get { return listBoxItemNormalTextColor; }
        }

        /// <summary>
        /// Resturns ListBoxItemSelectedBackgroundColor color"/>
        /// </summary> 
        public override Color ListBoxItemSelectedBackgroundColor
        {
            get { return listBoxItemSelectedBackgroundColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonEnableColor color"/>
        /// </summary> 
        public override Color DropDownButtonEnableColor
        {
            // Drop-down button fills follow the combo box fills: #444444 enabled and #383838
            // disabled.
            get { return dropDownButtonEnableColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonDisableColor color"/>
        /// </summary> 
        public override Color DropDownButtonDisableColor
        {
            get { return dropDownButtonDisableColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonHoverColor color"/>
        /// </summary> 
        public override Color DropDownButtonHoverColor
        {
            // Hover #686868 and pressed #828282, each lighter than the enabled fill.
            get { return dropDownButtonHoverColor; }
        }

        /// <summary>
        /// Resturns DropDownButtonSelectedColor color"/>
        /// </summary> 
        public override Color DropDownButtonSelectedColor
        {
            get { return dropDownButtonSelectedColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowEnableColor color"/>
        /// </summary> 
        public override Color DropDownArrowEnableColor
        {
            get { return dropDownArrowEnableColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowDisableColor color"/>
        /// </summary> 
        public override Color DropDownArrowDisableColor
        {
            // Disabled arrow #444444, the same as the enabled button fill behind it.
            get { return dropDownArrowDisableColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowHoverColor color"/>
        /// </summary> 
        public override Color DropDownArrowHoverColor
        {
            get { return dropDownArrowHoverColor; }
        }

        /// <summary>
        /// Resturns DropDownArrowSelectedColor color"/>
        /// </summary> 
        public override Color DropDownArrowSelectedColor
        {
            // Last override here. The four DropDownButton*BorderColor properties, which read base
            // fields directly, are the only color properties left at base values for this palette.
            get { return dropDownArrowSelectedColor; }
        }
        #endregion
    }
    #endregion
}
