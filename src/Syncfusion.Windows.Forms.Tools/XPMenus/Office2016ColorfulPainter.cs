/*
 * Maps an Office 2016 style name to a set of menu, drop-down and combo box colors, and draws
 * themed menu parts with GDI+ using those colors. Each color property compares the stored style
 * with four fixed names and parses a hex string for the one that matches; any other style returns
 * an instance field. Most entry Draw methods first check their Graphics and rectangle, then read
 * the colors they need and fill or outline an adjusted copy of the rectangle. DrawComboButton
 * picks a background helper by button state and finishes with DrawComboButtonArrow. The menu arrow
 * methods share GetArrowRect and GetArrowPolygon, which scale sizes by the current DPI, and the
 * arrow size is the only static state.
 */
using System;
using System.Drawing;
using Syncfusion.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// Themed colors and drawing helpers for Office 2016 menus and toolbars. Every static Draw
    /// method builds a throwaway painter from its style string and reads the colors through it, so
    /// the painter keeps no drawing state between calls.
    /// </summary>
    internal class Office2016ColorfulPainter 
    {
        /// <summary>
        /// The constructor always overwrites this, so this initial value is never read through
        /// Office2016Style.
        /// </summary>
        string m_Office2016Style = "Office2016Colorful";
        /// <summary>
        /// These fields are returned only when the style matches none of the four known names, so
        /// an unknown style gets the same color for every role.
        /// </summary>
        Color m_ForeColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_HoverForeColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_SelectedForeColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_HoverBackColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_PressedBackColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_MenuBackgroundColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ComboBoxBackgroundColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_TextBoxForeColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_MenuDropDownHoverColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_MenuDropDownSelectionColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_MenuDropDownBackColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_MenuDropDownDForeTextColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_MenuDropDownBorderColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_MenuDropDownDisabledTextColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_CommandDockBackgroundGColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ComboBoxSelectionColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ComboBoxHoverColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ComboBoxArrowColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ComboBoxArrowHoverColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ComboBoxArrowSelectionColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ComboBoxBorderNormalColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ComboBoxBorderHoverColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_PressedArrowColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_ArrowColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_SeparatorLine = ColorTranslator.FromHtml("#f0f0f0");
        Color m_CheckMarkIconColor = ColorTranslator.FromHtml("#f0f0f0");
        Color m_CheckMarkBorderColorr = ColorTranslator.FromHtml("#f0f0f0");
        /// <summary>
        /// Computed once when the type is first initialized; later changes to what DpiAware reports
        /// do not resize the arrow.
        /// </summary>
        static readonly int s_arrowWidth = (int)DpiAware.LogicalToDeviceUnits(4);
        /// <summary>
        /// GetArrowRect adds one scaled unit to this height before the polygon is built, so the
        /// triangle's base is one unit longer than this value.
        /// </summary>
        static readonly int s_arrowHeight = (int)DpiAware.LogicalToDeviceUnits(7);

        /// <summary>
        /// The style string is stored as given. Each property compares it with string ==, which is
        /// ordinal and case-sensitive, so "office2016white" or a null style gets the fallback
        /// fields.
        /// </summary>
        internal Office2016ColorfulPainter(string style)
        {
            // No other member writes this field, so a painter's colors stay fixed for its
            // lifetime, and a new painter is needed to change style.
            m_Office2016Style = style;
        }
        internal string Office2016Style
        {
            get
            {
                // Every color getter reads the style through this property rather than the field,
                // so all of them see the same value.
                return m_Office2016Style;
            }
        }

        /// <summary>
        /// Each color property follows the same pattern: one fixed color for each of the four style
        /// names, otherwise the matching m_ field.
        /// </summary>
        internal Color ForeColor
        {
            get
            {
                // The names are tested in order on every read. A match parses its hex string again
                // each time and returns a fresh Color value, so repeated reads do not share a
                // cached result.
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#f0f0f0");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#b4b4b4");
                }
                else
                {
                    return m_ForeColor;
                }
            }
        }
        /// <summary>
        /// For Office2016Colorful this returns the same value as ForeColor. Office2016DarkGray,
        /// Office2016White and Office2016Black each give hover a value that differs from their
        /// ForeColor.
        /// </summary>
        internal Color HoverForeColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else
                {
                    return m_HoverForeColor;
                }
            }
        }
        /// <summary>
        /// For Office2016White and Office2016Black this equals HoverForeColor. Office2016Colorful
        /// and Office2016DarkGray give selection a value of its own.
        /// </summary>
        internal Color SelectedForeColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#262626");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else
                {
                    return m_SelectedForeColor;
                }
            }
        }
        /// <summary>
        /// For Office2016White this equals MenuBackgroundColor, so in that style the two roles
        /// return one value.
        /// </summary>
        internal Color HoverBackColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#2a8ad4");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else
                {
                    return m_HoverBackColor;
                }
            }
        }
        /// <summary>
        /// For every known style except Office2016DarkGray this returns the same value as
        /// ComboBoxBackgroundColor.
        /// </summary>
        internal Color PressedBackColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#f0f0f0");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#363636");
                }
                else
                {
                    return m_PressedBackColor;
                }
            }
        }
        /// <summary>
        /// For Office2016Colorful this is the same value that SelectedForeColor returns for that
        /// style.
        /// </summary>
        internal Color MenuBackgroundColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#0173c7");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#0a0a0a");
                }
                else
                {
                    return m_MenuBackgroundColor;
                }
            }
        }
        /// <summary>
        /// DrawMenuTextBoxItem fills its inset rectangle with this color whether or not the item is
        /// selected.
        /// </summary>
        internal Color ComboBoxBackgroundColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#d4d4d4");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#363636");
                }
                else
                {
                    return m_ComboBoxBackgroundColor;
                }
            }
        }

        /// <summary>
        /// For every known style except Office2016DarkGray this equals ComboBoxArrowColor, so text
        /// and combo arrows share one value there.
        /// </summary>
        internal Color TextBoxForeColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#2e2e2e");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else
                {
                    return m_TextBoxForeColor;
                }
            }
        }

        /// <summary>
        /// DrawMenuItemHighlightBackground fills the whole item with this color, and
        /// DrawMenuChecked fills the box behind the check mark with it, so a checked item and a
        /// hovered item share one background.
        /// </summary>
        internal Color MenuDropDownHoverColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #e1e1e1");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#adadad");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#e6f2fa");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#666666");
                }
                else
                {
                    return m_MenuDropDownHoverColor;
                }
            }
        }
        /// <summary>
        /// For Office2016DarkGray and Office2016Black this equals ComboBoxHoverColor.
        /// </summary>
        internal Color MenuDropDownSelectionColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #c5c5c5");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#cde6f7");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#505050");
                }
                else
                {
                    return m_MenuDropDownSelectionColor;
                }
            }
        }

        /// <summary>
        /// Three draw methods read this value: DrawMetroMenuColumn fills with it, DrawMenuBorder
        /// outlines with it, and DrawMenuDropDownBarItem draws its separator line with it.
        /// </summary>
        internal Color MenuDropDownBackColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #ffffff");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#f0f0f0");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#363636");
                }
                else
                {
                    return m_MenuDropDownBackColor;
                }
            }
        }

        /// <summary>
        /// Office2016DarkGray and Office2016White return the same value here, and it matches their
        /// ComboBoxArrowColor.
        /// </summary>
        internal Color MenuDropDownDForeTextColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #444444");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#f0f0f0");
                }
                else
                {
                    return m_MenuDropDownDForeTextColor;
                }
            }
        }

        internal Color MenuDropDownBorderColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #c5c5c5");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#acacac");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#c7c7c7");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#5e5e5e");
                }
                else
                {
                    return m_MenuDropDownBorderColor;
                }
            }
        }
        /// <summary>
        /// For Office2016DarkGray, Office2016White and Office2016Black this differs from
        /// MenuDropDownDForeTextColor, so disabled text gets a value apart from the normal
        /// drop-down text.
        /// </summary>
        internal Color MenuDropDownDisabledTextColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #b1b1b1");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#888888");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#b1b1b1");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#888888");
                }
                else
                {
                    return m_MenuDropDownDisabledTextColor;
                }
            }
        }

        /// <summary>
        /// For Office2016White and Office2016Black this equals MenuDropDownBackColor.
        /// </summary>
        internal Color CommandDockBackgroundGColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #f1f1f1");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#b2b2b2");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#363636");
                }
                else
                {
                    return m_CommandDockBackgroundGColor;
                }
            }
        }

        /// <summary>
        /// Three combo button helpers fill with this color: DrawComboButtonPopup for both halves,
        /// DrawComboButtonSelected for its second fill, and DrawComboButtonHighlight for its only
        /// fill. For Office2016White it equals CheckMarkBorderColor.
        /// </summary>
        internal Color ComboBoxSelectionColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#aeaeae");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#808080");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#92c0e0");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#6a6a6a");
                }
                else
                {
                    return m_ComboBoxSelectionColor;
                }
            }
        }
        /// <summary>
        /// DrawComboButtonSelected fills with this color first, then fills the same rectangle with
        /// ComboBoxSelectionColor.
        /// </summary>
        internal Color ComboBoxHoverColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#c5c5c5 ");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#cde6f7 ");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#505050");
                }
                else
                {
                    return m_ComboBoxHoverColor;
                }
            }
        }
        /// <summary>
        /// DrawComboButton uses this for the arrow in the Flat state, and DrawMenuDropDownBarItem
        /// uses it for its theme arrow when no custom color is given.
        /// </summary>
        internal Color ComboBoxArrowColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else
                {
                    return m_ComboBoxArrowColor;
                }
            }
        }
        /// <summary>
        /// Each of the four known styles returns the same value here as ComboBoxArrowColor, and
        /// both fallback fields start with the same value. DrawComboButton uses this only in the
        /// selected branch.
        /// </summary>
        internal Color ComboBoxArrowHoverColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#ffffff");
                }
                else
                {
                    return m_ComboBoxArrowHoverColor;
                }
            }
        }
        /// <summary>
        /// DrawComboButton uses this arrow color for the dropped-down, Inactive and Normal
        /// branches. For Office2016Colorful, Office2016DarkGray and Office2016White it equals
        /// ComboBoxArrowColor.
        /// </summary>
        internal Color ComboBoxArrowSelectionColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#444444");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml(" #ffffff");
                }
                else
                {
                    return m_ComboBoxArrowSelectionColor;
                }
            }
        }
        /// <summary>
        /// DrawComboButtonSelected and DrawMenuTextBoxItem both outline with this color, after
        /// their fills.
        /// </summary>
        internal Color ComboBoxBorderNormalColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#c5c5c5");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#808080");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#ababab");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#686868");
                }
                else
                {
                    return m_ComboBoxBorderNormalColor;
                }
            }
        }
        internal Color ComboBoxBorderHoverColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #969696");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#505050");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml(" #92c0e0");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#b5b5b5");
                }
                else
                {
                    return m_ComboBoxBorderHoverColor;
                }

            }
        }
        /// <summary>
        /// Every known style returns the same named color, so the style changes this value only
        /// when it matches none of the four names and the fallback field is returned.
        /// </summary>
        internal Color PressedArrowColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return Color.Black;
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return Color.Black;
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return Color.Black;
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return Color.Black;
                }

                else
                {
                    return m_PressedArrowColor;
                }
            }
        }
        /// <summary>
        /// Office2016White is the only known style that returns a different value from the other
        /// three. DrawMenuParentBarItem fills its theme arrow with this color.
        /// </summary>
        internal Color ArrowColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return Color.White;
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return Color.White;
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return Color.Black;
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return Color.White;
                }
                else
                {
                    return m_ArrowColor;
                }
            }
        }

        /// <summary>
        /// For Office2016DarkGray this is the same value as its MenuDropDownSelectionColor.
        /// </summary>
        internal Color SeparatorLine
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml(" #d2d2d2");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#e1e1e1");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#686868");
                }
                else
                {
                    return m_SeparatorLine;
                }
            }
        }
        /// <summary>
        /// DrawMenuChecked draws the check polyline with this color. Office2016Colorful and
        /// Office2016DarkGray share one value.
        /// </summary>
        internal Color CheckMarkIconColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#515151");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#515151");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#7d7d7d");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#d2d2d2");
                }
                else
                {
                    return m_CheckMarkIconColor;
                }
            }
        }

        /// <summary>
        /// DrawMenuChecked outlines the highlight box with this color before any check mark is
        /// drawn, so the check lies on top of the border.
        /// </summary>
        internal Color CheckMarkBorderColor
        {
            get
            {
                if (this.Office2016Style == "Office2016Colorful")
                {
                    return ColorTranslator.FromHtml("#969696");
                }
                else if (this.Office2016Style == "Office2016DarkGray")
                {
                    return ColorTranslator.FromHtml("#6a6a6a");
                }
                else if (this.Office2016Style == "Office2016White")
                {
                    return ColorTranslator.FromHtml("#92c0e0");
                }
                else if (this.Office2016Style == "Office2016Black")
                {
                    return ColorTranslator.FromHtml("#808080");
                }
                else
                {
                    return m_CheckMarkBorderColorr;
                }
            }
        }
        #region public Methods
        /// <summary>
        /// The guard fires for a null Graphics or a rectangle equal to Rectangle.Empty, meaning all
        /// four values are zero. A zero-size rectangle at a nonzero position, such as (5, 5, 0, 0),
        /// passes the guard and simply draws nothing.
        /// </summary>
        internal static void DrawMenuItemHighlightBackground(Graphics g, Rectangle rect, string style)
        {
            // A null style is accepted here; it does not trip the guard below and only makes every
            // getter return its fallback field.
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            if (g == null || rect == Rectangle.Empty)
            {
                // The exception is thrown before any brush is created, so this path leaves nothing
                // to dispose.
                throw new NullReferenceException();
            }
            // The fill covers the whole rect with no inset, unlike the border and check helpers,
            // which shrink their rectangles first.
            SolidBrush brush = new SolidBrush(t.MenuDropDownHoverColor);
            g.FillRectangle(brush, rect);
            brush.Dispose();
        }

        internal static void DrawMetroMenuColumn(Graphics g, Rectangle rect, bool bRTL,string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            if (g == null || rect == Rectangle.Empty)
            {
                throw new NullReferenceException();
            }
            // The column is filled over the full rect, so it matches the drop-down body color that
            // DrawMenuBorder also uses.
            using (Brush br = new SolidBrush(t.MenuDropDownBackColor))
            {
                g.FillRectangle(br, rect);
            }
        }

        internal static void DrawMenuBorder(Graphics g, Rectangle rect, bool bParent, bool bRTL, string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            if (g == null || rect == Rectangle.Empty)
            {
                throw new NullReferenceException();
            }
            // Shrinks the rectangle so the 1-pixel outline sits one pixel inside every edge.
            // DrawRectangle covers Width + 1 columns, so (0, 0, 100, 20) becomes (1, 1, 97, 17),
            // and the outline spans x 1..98 and y 1..18.
            Pen p = new Pen(t.MenuDropDownBackColor);
            rect.Inflate(-1, -1);
            rect.Width -= 1;
            rect.Height -= 1; 
            g.DrawRectangle(p, rect);
            p.Dispose();
        }

        internal static void DrawMenuChecked(Graphics g, Rectangle rect, bool bDrawCheckmark, string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            if (g == null || rect == Rectangle.Empty)
            {
                throw new NullReferenceException();
            }
            // For rect (0, 0, 20, 20) this gives (1, 1, 16, 17). The fill covers x 1..16, and the
            // outline then reaches x 17 and y 18.
            Rectangle highlightRect = rect;
            highlightRect.Inflate(-1, -1);
            highlightRect.Width -= 2;
            highlightRect.Height -= 1;
            using (Brush br = new SolidBrush(t.MenuDropDownHoverColor))
            {
                g.FillRectangle(br, highlightRect);
            }
            // The Graphics belongs to the caller, so its smoothing mode is saved here and restored
            // after both the border and the check mark are drawn with antialiasing.
            System.Drawing.Drawing2D.SmoothingMode saveSmMode;
            saveSmMode = g.SmoothingMode;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; 
            using (Pen p = new Pen(t.CheckMarkBorderColor))
            {
                g.DrawRectangle(p, highlightRect);
            }
            // When bDrawCheckmark is false only the filled, outlined box is drawn.
            if (bDrawCheckmark)
            {
                using (Pen p = new Pen(t.CheckMarkIconColor))
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; 
                    // The check is a two-segment polyline. For rect (0, 0, 20, 20) the points are
                    // (5, 10), (9, 14) and (14, 5). Height / 2 uses integer division.
                    Point[] pts = new Point[] { new Point(rect.X + 5, rect.Y + rect.Height / 2),
                                            new Point(rect.X + 9, rect.Bottom-6),
                                            new Point(rect.Right - 6, rect.Y + 5)};
                    // DrawLines draws open segments, so the last point is not joined back to the
                    // first and the mark keeps its two-stroke shape.
                    g.DrawLines(p, pts);
                }
            }
            // This runs whether or not the check was drawn, because the mode was changed before
            // the border.
            g.SmoothingMode = saveSmMode; 
        }

        internal static void DrawComboButton(Graphics g, Rectangle rect, System.Windows.Forms.ButtonState buttonState, bool bDroppedDown, bool bSelected, bool bRTL, string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            if (g == null || rect == Rectangle.Empty)
            {
                throw new NullReferenceException();
            }
            // The background rectangle grows one pixel left and up, while its right and bottom
            // edges stay put. For (100, 0, 17, 21) this gives (99, -1, 18, 22). The arrow is still
            // centred on the original rect.
            Rectangle newRect = rect;
            newRect.Inflate(1, 1);
            newRect.Width -= 1;
            newRect.Height -= 1;
            bool bDrawBorder = false;

            // The first matching branch wins. Dropped-down beats selection, and selection only
            // counts when the state is not Normal. A state that is not Inactive, Flat or Normal,
            // with the button neither dropped down nor selected, draws nothing. In each branch the
            // background is drawn before the arrow so the arrow stays on top.
            if (bDroppedDown)
            {
                // The popup helper moves its fill two more pixels right, so for newRect (99, -1,
                // 18, 22) it fills (101, -1, 18, 23), covering x 101..118 while rect spans x
                // 100..116.
                DrawComboButtonPopup(g, newRect, bRTL,style);
                // The arrow is placed from the unadjusted rect, so its position does not depend on
                // which background branch ran.
                DrawComboButtonArrow(g, rect,t.ComboBoxArrowSelectionColor);
            }
            else if (bSelected && buttonState != System.Windows.Forms.ButtonState.Normal)
            {
                // Selection with any state other than Normal, including Flat, reaches this branch,
                // so a selected flat button gets the full selected background.
                DrawComboButtonSelected(g, newRect, bRTL, style);
                bDrawBorder = false;
                DrawComboButtonArrow(g, rect, t.ComboBoxArrowHoverColor);
            }
            else if (buttonState == System.Windows.Forms.ButtonState.Inactive)
            {
                // Inactive draws the same background as the selected branch but uses the selection
                // arrow color instead of the hover arrow color.
                DrawComboButtonSelected(g, newRect, bRTL, style);
                bDrawBorder = false;
                DrawComboButtonArrow(g, rect, t.ComboBoxArrowSelectionColor);
            }
            else if (buttonState == System.Windows.Forms.ButtonState.Flat)
            {
                // Flat draws no background at all, only the arrow over whatever is already there.
                DrawComboButtonArrow(g, rect, t.ComboBoxArrowColor);
                bDrawBorder = false;
            }
            else if (buttonState == System.Windows.Forms.ButtonState.Normal)
            {
                // Normal fills with ComboBoxSelectionColor over newRect and adds no outline,
                // unlike the selected and Inactive branches.
                DrawComboButtonHighlight(g, newRect, bRTL, style);
                DrawComboButtonArrow(g, rect, t.ComboBoxArrowSelectionColor);
                bDrawBorder = false;
            }
            if (bDrawBorder)
            {
                Pen p = new Pen(t.ComboBoxBackgroundColor);
                newRect.X += 1;
                newRect.Width -= 1;
                g.DrawRectangle(p, newRect);
                p.Dispose();
            }
        }

        /// <summary>
        /// Shifts the fill two pixels right without changing its width, and makes it one row
        /// taller.
        /// </summary>
        static void DrawComboButtonPopup(Graphics g, Rectangle rect, bool bRTL, string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            rect.X += 2;
            rect.Height += 1;
            // Both halves use Height / 2. For Height 23 the halves start at Y and Y + 11, and each
            // is 11 rows tall.
            Rectangle topRect = new Rectangle(rect.X, rect.Y, rect.Width, rect.Height / 2);
            SolidBrush br = new SolidBrush(t.ComboBoxSelectionColor);
            g.FillRectangle(br, topRect);
            Rectangle bottomRect = new Rectangle(rect.X, rect.Y + rect.Height / 2, rect.Width, rect.Height / 2);
            SolidBrush s = new SolidBrush(t.ComboBoxSelectionColor);
            g.FillRectangle(s, bottomRect);
            br.Dispose();
            s.Dispose();
        }

        static void DrawComboButtonSelected(Graphics g, Rectangle rect, bool bRTL, string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            SolidBrush border = new SolidBrush(t.ComboBoxHoverColor);
            g.FillRectangle(border, rect); 
            border.Dispose();
            using (Brush br = new SolidBrush(t.ComboBoxSelectionColor))
            {
                g.FillRectangle(br, rect);
            }
            // The outline is drawn after the fills so it sits on top of them. DrawRectangle
            // reaches one pixel past the filled area on the right and bottom.
            using (Pen p = new Pen(t.ComboBoxBorderNormalColor))
            { 
                g.DrawRectangle(p, rect);
                p.Dispose();
            } 
        }

        static void DrawComboButtonHighlight(Graphics g, Rectangle rect, bool bRTL,string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            // The same color as the popup fill, but over the unshifted rectangle and as a single
            // fill rather than two halves.
            SolidBrush br = new SolidBrush(t.ComboBoxSelectionColor);
            g.FillRectangle(br, rect);
            br.Dispose();
        }

        /// <summary>
        /// Fills the shape described by the points from
        /// ComboBoxItemRenderer.GetDropDownBorderBounds for this rect. The path and the region are
        /// disposed inside the using block, after the fill.
        /// </summary>
        static void DrawComboButtonArrow(Graphics g, Rectangle rect, Color color)
        {
            // The arrow's shape depends only on rect, while the caller supplies the color, so each
            // DrawComboButton branch changes only the color.
            Point[] arrowBorderPts = ComboBoxItemRenderer.GetDropDownBorderBounds(rect);
            System.Drawing.Drawing2D.GraphicsPath arrowBorderGP = new System.Drawing.Drawing2D.GraphicsPath();
            // When the region is filled, the line path is treated as closed, so the last point
            // joins back to the first.
            arrowBorderGP.AddLines(arrowBorderPts);
            Region arrowBorderReg = new Region(arrowBorderGP);
            bool enabled = true;
            Color arrowColor = color;
            using (Brush b = new SolidBrush(enabled ? arrowColor : Color.FromArgb(125, arrowColor)))
            {
                g.FillRegion(b, arrowBorderReg);
                // Both objects are released once FillRegion has returned, before the brush itself
                // is disposed at the end of the block.
                arrowBorderReg.Dispose();
                arrowBorderGP.Dispose();
            }
        }

        internal static void DrawMenuTextBoxItem(Graphics g, Rectangle rect, bool selected, string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            // The guard runs before the inset, so a rect that becomes empty only after shrinking
            // still passes and is filled and outlined at its reduced size.
            if (g == null || rect == Rectangle.Empty)
            {
                throw new NullReferenceException();
            }
            // Same one-pixel inset as DrawMenuBorder: the outline spans from Left + 1 to Right -
            // 2.
            rect.Inflate(-1, -1);
            rect.Width -= 1;
            rect.Height -= 1; 
            using (Brush b = new SolidBrush(selected ? t.ComboBoxBackgroundColor : t.ComboBoxBackgroundColor))
            {
                g.FillRectangle(b, rect);
            }
            // The outline is drawn after the fill so the fill cannot cover its top and left edges.
            using (Pen p = new Pen(t.ComboBoxBorderNormalColor))
            {
                g.DrawRectangle(p, rect);
            }
        }

        internal static void DrawMenuParentBarItem(Graphics g, Rectangle rect, bool bRTL, string style, Color customColor)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            if (g == null || rect == Rectangle.Empty)
            {
                throw new NullReferenceException();
            }
            // Color.Empty selects the theme arrow. Color equality also compares whether a color is
            // named or empty, so Color.FromArgb(0, 0, 0, 0) is not Empty and is drawn as a
            // transparent custom arrow.
            if (customColor != Color.Empty)
            {
                DrawMenuCustomColorArrow(g, rect, customColor, bRTL);
            }
            else
            {
                // The theme path uses ArrowColor, while DrawMenuDropDownBarItem uses
                // ComboBoxArrowColor, so for Office2016Colorful the two arrows take different
                // values.
                DrawMenuArrow(g, rect, t.ArrowColor, bRTL, style);
            }
        }
        /// <summary>
        /// Passes Color.Empty, so the arrow always takes the theme color for the style.
        /// </summary>
        public static void DrawMenuParentBarItem(Graphics g, Rectangle rect, bool bRTL, string style)
        {
            // This overload has no guard of its own; the null and empty check happens in the
            // overload it calls.
            DrawMenuParentBarItem(g, rect, bRTL, style, Color.Empty); 
        }
        internal static void DrawMenuDropDownBarItem(Graphics g, Rectangle rect, bool selected, bool bRTL, string style, Color customColor)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            if (g == null || rect == Rectangle.Empty)
            {
                throw new NullReferenceException();
            }
            // An unselected item gets a separator shortened by 4 pixels at each end; a selected
            // item gets a full-height one. For rect (0, 0, 12, 22) unselected, the line runs from
            // (0, 4) to (0, 18).
            int offset = selected ? 0 : 4;
            // The separator uses the drop-down body color, the same value DrawMetroMenuColumn
            // fills with.
            using (Pen br = new Pen(t.MenuDropDownBackColor))
            {
                // The separator is drawn only in left-to-right layout, on the left edge.
                if (!bRTL) g.DrawLine(br, rect.Left, rect.Top + offset, rect.Left, rect.Bottom - offset);
            }
            // The same rule as in DrawMenuParentBarItem: only Color.Empty selects the theme arrow,
            // and any other value, even a fully transparent one, is drawn as given.
            if (customColor != Color.Empty)
            {
                DrawMenuCustomColorArrow(g, rect, customColor, bRTL);
            }
            else
            {
                DrawMenuArrow(g, rect, t.ComboBoxArrowColor, bRTL, style);
            }
        }
        /// <summary>
        /// Passes Color.Empty, so the theme arrow color is used.
        /// </summary>
        public static void DrawMenuDropDownBarItem(Graphics g, Rectangle rect, bool selected, bool bRTL, string style)
        {
           DrawMenuDropDownBarItem(g, rect, selected, bRTL, style, Color.Empty); 
        }

        internal static void DrawMenuCustomColorArrow(Graphics g, Rectangle rect, Color customColor, bool bRTL)
        {
            // Unlike the other entry helpers there is no null or empty check here; a null Graphics
            // fails when FillPolygon is called on it. No style is read, so the color comes only
            // from the caller.
            Rectangle arrowRect = GetArrowRect(rect);
            using (SolidBrush b = new SolidBrush(customColor))
            {
                g.FillPolygon(b, GetArrowPolygon(arrowRect, bRTL));
            }
        }

        static void DrawMenuArrow(Graphics g, Rectangle rect, Color metroColor, bool bRTL, string style)
        {
            Office2016ColorfulPainter t = new Office2016ColorfulPainter(style);
            // The geometry is the same as in DrawMenuCustomColorArrow; only the source of the
            // brush color differs.
            Rectangle arrowRect = GetArrowRect(rect);
            using (SolidBrush b = new SolidBrush(metroColor))
            {
                g.FillPolygon(b, GetArrowPolygon(arrowRect, bRTL));
            }
        }

        /// <summary>
        /// Centres a box of s_arrowWidth by s_arrowHeight inside bounds. The first offset moves the
        /// box up and the second adds to its height. If the scaled values are 4, 7 and 1, bounds
        /// (0, 0, 16, 22) give (6, 6, 4, 8), from X = (16 - 4) / 2 and Y = (22 - 7) / 2 - 1.
        /// </summary>
        static Rectangle GetArrowRect(Rectangle bounds)
        {
            int leftOffset = (int)DpiAware.LogicalToDeviceUnits(1);
            int topOffset = (int)DpiAware.LogicalToDeviceUnits(1);
            // Integer division drops any half pixel, so when Height - s_arrowHeight is odd the box
            // sits nearer the top. For height 22 and arrow height 7 the leftover 15 gives 7 rows
            // above and 8 below, before the upward offset.
            return new Rectangle((bounds.Left + ((bounds.Width - s_arrowWidth) / 2)), (bounds.Top + ((bounds.Height - s_arrowHeight) / 2) - leftOffset),
                s_arrowWidth, s_arrowHeight + topOffset);
        }

        /// <summary>
        /// Builds a triangle with its base on one vertical edge and its tip at mid-height on the
        /// other edge. The tip points right in left-to-right layout and left in right-to-left
        /// layout. Above 96 DPI the base moves one scaled unit inward; above 168 DPI the tip moves
        /// one scaled unit outward.
        /// </summary>
        static Point[] GetArrowPolygon(Rectangle rect, bool bRTL)
        {
            // For rect (6, 6, 4, 8) at 96 DPI, midY is 10, and the left-to-right points are (6,
            // 6), (6, 14) and (10, 10). The tip lies on rect.Right, one column past the box.
            int midY = rect.Top + ((rect.Bottom - rect.Top) / 2);
            Point[] polyPoints = new Point[3];
            // For rect (6, 6, 4, 8) at 96 DPI the right-to-left points are (10, 6), (10, 14) and
            // (6, 10), the mirror of the left-to-right triangle.
            if (bRTL)
            {
                // The DPI is read separately for each point, and the base points use the 96
                // threshold while the tip uses 168.
                polyPoints[0] = new Point(DpiAware.GetCurrentDpi() > 96 ? rect.Right - (int)DpiAware.LogicalToDeviceUnits(1) : rect.Right, rect.Top);
                polyPoints[1] = new Point(DpiAware.GetCurrentDpi() > 96 ? rect.Right - (int)DpiAware.LogicalToDeviceUnits(1) : rect.Right, rect.Bottom);
                // Between 97 and 168 DPI only the base moves inward, so the triangle is one scaled
                // unit narrower than rect; above 168 DPI the tip also moves out by one unit,
                // bringing the width back to rect.Width.
                polyPoints[2] = new Point(DpiAware.GetCurrentDpi() > 168 ? rect.Left - (int)DpiAware.LogicalToDeviceUnits(1) : rect.Left, midY);
            }
            else
            {
                polyPoints[0] = new Point(DpiAware.GetCurrentDpi() > 96 ? rect.Left + (int)DpiAware.LogicalToDeviceUnits(1) : rect.Left, rect.Top);
                polyPoints[1] = new Point(DpiAware.GetCurrentDpi() > 96 ? rect.Left + (int)DpiAware.LogicalToDeviceUnits(1) : rect.Left, rect.Bottom);
                polyPoints[2] = new Point(DpiAware.GetCurrentDpi() > 168 ? rect.Right + (int)DpiAware.LogicalToDeviceUnits(1) : rect.Right, midY);
            }
            // A new array is built on every call, and FillPolygon closes the shape from the tip
            // back to the first base point.
            return polyPoints;
        }
        #endregion
    }
}
