/*
 * Supplies the colors that a ComboBoxAdvRenderer paints with by reading them, at the moment of
 * each request, from the ThemeStyle of the control passed to the constructor. Each overridden
 * property checks the stored control's runtime type and returns one color from that control's
 * EditorStyle, DropDownButtonStyle, DropDownStyle or ScrollBarStyle. Editor and drop-down button
 * colors are served for MultiColumnComboBox, FontComboBox and ComboBoxAdv. List colors are served
 * only for ComboBoxAdv and FontComboBox, and scrollbar colors only for FontComboBox; other
 * controls get the base renderer's values. Nothing is cached, and the typed fields are overwritten
 * on every read, so they only ever hold the latest cast.
 */
using Syncfusion.Drawing;
using System.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Overrides only property getters of ComboBoxAdvRenderer and keeps no colors of its own, so
    /// every answer follows whatever the owning control's theme style holds at the moment the
    /// property is read.
    /// </summary>
    internal class MultiColumnComboBoxThemeRenderer : ComboBoxAdvRenderer
    {
        #region Fields

        /// <summary>
        /// Define the private field property
        /// </summary>
        private Control comboBox;

        /// <summary>
        /// Define the type of multicolumn combo box variable
        /// </summary>
        private MultiColumnComboBox m_comboBox;

        /// <summary>
        /// Define the type of combo box adv variable
        /// </summary>
        private ComboBoxAdv comboBoxAdv;

        /// <summary>
        /// Define the type of font combo box variable
        /// </summary>
        private FontComboBox fontComboBox;

        #endregion

        /// <summary>
        /// Represent the multicolumn combo box theme renderer class method 
        /// </summary>
        /// <param name="comboBox">The control whose theme style supplies the colors.</param>
        public MultiColumnComboBoxThemeRenderer(Control comboBox)
        {
            // The control is stored as given, with no null or type check. Every getter later
            // dispatches on its runtime type, so the editor and button colors resolve only when
            // the argument is a MultiColumnComboBox, a FontComboBox or a ComboBoxAdv.
            this.comboBox = comboBox;
        }

        #region Override_properties

        /// <summary>
        /// Gets the combo box enable text color.
        /// </summary>
        public override Color ComboBoxEnableTextColor
        {
            // Each call re-runs the type tests and reads the theme again. A change made to the
            // control's EditorStyle after this renderer was built is therefore returned on the
            // next read, with no refresh step needed.
            get
            {
                // The MultiColumnComboBox test comes first. A control that passed more than one of
                // these type tests would be served by this branch. Every editor and drop-down
                // button getter below uses the same order.
                if (comboBox is MultiColumnComboBox)
                {
                    // The as-cast cannot give null here because the is-test just succeeded.
                    // Storing the result in m_comboBox only remembers the most recent cast;
                    // nothing in this class reads that field except on the very next statement.
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // The text color comes from the theme's EditorStyle, the same style group that
                    // supplies the editor border and fill colors further down, so all enabled
                    // editor colors share one source per control.
                    return m_comboBox.ThemeStyle.EditorStyle.TextColor;
                }
                else if (comboBox is FontComboBox)
                {
                    // Reached only when the control is not a MultiColumnComboBox. For a
                    // FontComboBox, the first test fails, this one succeeds, and the
                    // FontComboBox's own theme style answers.
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.EditorStyle.TextColor;
                }
                else
                {
                    // The final branch takes any control that is neither a MultiColumnComboBox nor
                    // a FontComboBox. For a control that is not a ComboBoxAdv either, as gives
                    // null, so the next line depends on the constructor argument being a
                    // ComboBoxAdv in that case.
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.TextColor;
                }
            }
        }

        /// <summary>
        /// Gets the combo box selected text color.
        /// </summary>
        public override Color ComboBoxSelectedTextColor
        {
            get
            {
                // The same three-way dispatch as the enabled text color, in the same order. Only
                // the style member read differs between these editor getters.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // The renderer's selected text state is answered with the theme's focused text
                    // color. EditorStyle has no separate selected entry read here, so setting
                    // FocusedTextColor is what changes this value.
                    return m_comboBox.ThemeStyle.EditorStyle.FocusedTextColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // For a FontComboBox the focused text color is read from the FontComboBox's
                    // own theme style, independent of any other combo box sharing the form.
                    return fontComboBox.ThemeStyle.EditorStyle.FocusedTextColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.FocusedTextColor;
                }
            }
        }

        /// <summary>
        /// Gets the combo box disable text color.
        /// </summary>
        public override Color ComboBoxDisableTextColor
        {
            get
            {
                // Disabled text uses the same type order. For a FontComboBox the first test fails,
                // the second passes, and EditorStyle.DisabledTextColor is returned without the
                // ComboBoxAdv branch ever running.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Returns the theme's disabled text color. This getter does not check whether
                    // the control is actually disabled; choosing between enabled and disabled
                    // colors is left to the caller of these properties.
                    return m_comboBox.ThemeStyle.EditorStyle.DisabledTextColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.EditorStyle.DisabledTextColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.DisabledTextColor;
                }
            }
        }

        /// <summary>
        /// Gets the combox box enable border color.
        /// </summary>
        public override Color ComboBoxEnableBorderColor
        {
            get
            {
                // Border colors follow the same dispatch. Enabled, focused, disabled and hover
                // borders all come from EditorStyle, matching the text colors above.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // The enabled border is the theme's plain BorderColor. The focused, disabled
                    // and hover variants are read by the next three getters from sibling members
                    // of the same style.
                    return m_comboBox.ThemeStyle.EditorStyle.BorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.EditorStyle.BorderColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.BorderColor;
                }
            }
        }

        /// <summary>
        /// Gets the combo box selected border color.
        /// </summary>
        public override Color ComboBoxSelectedBorderColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // The renderer's selected border is answered with the theme's focused border
                    // color, paired with the focused text color returned by
                    // ComboBoxSelectedTextColor.
                    return m_comboBox.ThemeStyle.EditorStyle.FocusedBorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.EditorStyle.FocusedBorderColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.FocusedBorderColor;
                }
            }
        }

        /// <summary>
        /// Gets the combo box disable border color.
        /// </summary>
        public override Color ComboBoxDisableBorderColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Disabled border for a MultiColumnComboBox. It is read from EditorStyle, not
                    // from DropDownButtonStyle, which has its own disabled border handled by
                    // DropDownButtonDisabledBorderColor.
                    return m_comboBox.ThemeStyle.EditorStyle.DisabledBorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.EditorStyle.DisabledBorderColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.DisabledBorderColor;
                }
            }
        }

        /// <summary>
        /// Gets the combo box hover border color.
        /// </summary>
        public override Color ComboBoxHoverBorderColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Hover border color of the editor area. The drop-down button's hover border
                    // is a separate value, read by DropDownButtonHoverBorderColor.
                    return m_comboBox.ThemeStyle.EditorStyle.HoverBorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.EditorStyle.HoverBorderColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.HoverBorderColor;
                }
            }
        }

        /// <summary>
        /// Gets the combo box fill color.
        /// </summary>
        public override Color ComboBoxFillColor
        {
            get
            {
                // Fill colors use the same type order. A control that is none of the three types
                // goes to the ComboBoxAdv branch, like every editor getter.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // The enabled fill is EditorStyle.BackColor. The drop-down button's background
                    // is not taken from here; it comes from DropDownButtonStyle.BackColor in
                    // DropDownButtonEnableColor.
                    return m_comboBox.ThemeStyle.EditorStyle.BackColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.EditorStyle.BackColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.BackColor;
                }
            }
        }

        /// <summary>
        /// Gets the combo box disable fill color.
        /// </summary>
        public override Color ComboBoxDisableFillColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Disabled fill is a separate theme member. A theme that leaves
                    // DisabledBackColor unchanged keeps whatever value that member holds, because
                    // no fallback to BackColor is applied here.
                    return m_comboBox.ThemeStyle.EditorStyle.DisabledBackColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.EditorStyle.DisabledBackColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.EditorStyle.DisabledBackColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down button enable color.
        /// </summary>
        public override Color DropDownButtonEnableColor
        {
            get
            {
                // From here on, the button and arrow getters switch from EditorStyle to
                // DropDownButtonStyle, still dispatching on MultiColumnComboBox, then
                // FontComboBox, then ComboBoxAdv.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // The button's enabled color is its background. The arrow drawn on it gets a
                    // separate color from DropDownArrowEnableColor.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.BackColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.BackColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.BackColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down button hover color.
        /// </summary>
        public override Color DropDownButtonHoverColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Hover background of the drop-down button, read on each call. Changing
                    // HoverBackColor on the theme takes effect on the next read.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.HoverBackColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.HoverBackColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.HoverBackColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down button selected color.
        /// </summary>
        public override Color DropDownButtonSelectedColor
        {
            get
            {
                // The renderer's selected button state maps to the theme's pressed state. There is
                // no selected member on DropDownButtonStyle read here.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Returns PressedBackColor. The matching pressed border comes from
                    // DropDownButtonPressedBorderColor, and the pressed arrow color from
                    // DropDownArrowSelectedColor.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.PressedBackColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.PressedBackColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.PressedBackColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down button disable color.
        /// </summary>
        public override Color DropDownButtonDisableColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Disabled button background for a MultiColumnComboBox. It is independent of
                    // EditorStyle.DisabledBackColor, so the button and the editor can show
                    // different disabled fills.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.DisabledBackColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.DisabledBackColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.DisabledBackColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down arrow enable color.
        /// </summary>
        public override Color DropDownArrowEnableColor
        {
            get
            {
                // Arrow colors use the same dispatch and come from DropDownButtonStyle, not from a
                // separate arrow style object.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Enabled arrow color. A theme that sets ArrowColor equal to BackColor on this
                    // style would draw an arrow that cannot be seen against the button, since no
                    // contrast adjustment is made here.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.ArrowColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.ArrowColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.ArrowColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down arrow hover color.
        /// </summary>
        public override Color DropDownArrowHoverColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Hover arrow color is read independently of the hover background returned by
                    // DropDownButtonHoverColor, so the two can be themed separately.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.ArrowHoverColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.ArrowHoverColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.ArrowHoverColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down arrow selected color.
        /// </summary>
        public override Color DropDownArrowSelectedColor
        {
            get
            {
                // Selected arrow state, resolved with the same type order as the other arrow
                // getters.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Like the button background, the selected arrow state is answered with the
                    // theme's pressed arrow color.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.ArrowPressedColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.ArrowPressedColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.ArrowPressedColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down arrow disable color.
        /// </summary>
        public override Color DropDownArrowDisableColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Disabled arrow color. It is paired with DropDownButtonDisableColor for the
                    // button background behind it.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.ArrowDisabledColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.ArrowDisabledColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.ArrowDisabledColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down button border color.
        /// </summary>
        public override Color DropDownButtonBorderColor
        {
            get
            {
                // Border colors of the drop-down button follow, one getter per state, all read
                // from DropDownButtonStyle.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Plain button border. The editor's own border comes from
                    // EditorStyle.BorderColor in ComboBoxEnableBorderColor.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.BorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.BorderColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.BorderColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down button hover border color.
        /// </summary>
        public override Color DropDownButtonHoverBorderColor
        {
            get
            {

                // Same dispatch order as every button getter. Only the member read,
                // HoverBorderColor, differs.
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.HoverBorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.HoverBorderColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.HoverBorderColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down button presssed border color.
        /// </summary>
        public override Color DropDownButtonPressedBorderColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // The pressed border is exposed under its own name here, while the pressed
                    // background and arrow are exposed as selected colors above.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.PressedBorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.PressedBorderColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.PressedBorderColor;
                }
            }
        }

        /// <summary>
        /// Gets the drop down button disabled border color.
        /// </summary>
        public override Color DropDownButtonDisabledBorderColor
        {
            get
            {
                if (comboBox is MultiColumnComboBox)
                {
                    m_comboBox = comboBox as MultiColumnComboBox;
                    // Disabled border of the button. The type test order is unchanged, so a
                    // FontComboBox is served from its own theme style.
                    return m_comboBox.ThemeStyle.DropDownButtonStyle.DisabledBorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownButtonStyle.DisabledBorderColor;
                }
                else
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    return comboBoxAdv.ThemeStyle.DropDownButtonStyle.DisabledBorderColor;
                }
            }
        }

        /// <summary>
        /// Gets the list box item normal text color.
        /// </summary>
        public override Color ListBoxItemNormalTextColor
        {
            get
            {
                // Unlike the editor getters, ComboBoxAdv is tested first and there is no
                // MultiColumnComboBox branch. A control that passes neither test gets the base
                // renderer's color, so no cast in these list getters can give null.
                if (comboBox is ComboBoxAdv)
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    // Normal item text in the drop-down list comes from DropDownStyle, a separate
                    // group from EditorStyle, so list items and the editor text can be themed
                    // differently.
                    return comboBoxAdv.ThemeStyle.DropDownStyle.ItemForeColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownStyle.ItemForeColor;
                }
                else
                    return base.ListBoxItemNormalTextColor;
            }
        }

        /// <summary>
        /// Gets the list box item selected text color.
        /// </summary>
        public override Color ListBoxItemSelectedTextColor
        {
            get
            {
                // Same two-type dispatch. For a control that is neither ComboBoxAdv nor
                // FontComboBox, base.ListBoxItemSelectedTextColor is returned unchanged.
                if (comboBox is ComboBoxAdv)
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    // Text color of the selected list item, paired with the SelectedItemBackColor
                    // returned as the hover background below.
                    return comboBoxAdv.ThemeStyle.DropDownStyle.SelectedItemForeColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownStyle.SelectedItemForeColor;
                }
                else
                    return base.ListBoxItemSelectedTextColor;
            }
        }

        /// <summary>
        /// Gets the list box item hover background color.
        /// </summary>
        public override Color ListBoxItemHoverBackgroundColor
        {
            get
            {
                // For a ComboBoxAdv, the hover background is served from the list's selected-item
                // back color.
                if (comboBox is ComboBoxAdv)
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    // The value is SelectedItemBackColor, so a hovered item and a selected item
                    // get the same background from this renderer.
                    return comboBoxAdv.ThemeStyle.DropDownStyle.SelectedItemBackColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownStyle.SelectedItemBackColor;
                }
                else
                    return base.ListBoxItemHoverBackgroundColor;
            }
        }

        /// <summary>
        /// Gets the list box back color.
        /// </summary>
        public override Color ListBoxBackColor
        {
            get
            {
                // List back color dispatch. Controls other than ComboBoxAdv and FontComboBox keep
                // the base renderer's list background.
                if (comboBox is ComboBoxAdv)
                {
                   comboBoxAdv = comboBox as ComboBoxAdv;
                    // The list background is the theme's ItemBackColor, the color behind
                    // unselected items, not a separate panel color.
                    return comboBoxAdv.ThemeStyle.DropDownStyle.ItemBackColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownStyle.ItemBackColor;
                }
                else
                    return base.ListBoxBackColor;
            }
        }

        /// <summary>
        /// Gets the list box border color.
        /// </summary>
        public override Color ListBoxBorderColor
        {
            get
            {
                // List border uses the same two-type dispatch, with the base renderer as fallback.
                if (comboBox is ComboBoxAdv)
                {
                    comboBoxAdv = comboBox as ComboBoxAdv;
                    // DropDownStyle.BorderColor frames the drop-down list. It is separate from the
                    // editor and button borders read above.
                    return comboBoxAdv.ThemeStyle.DropDownStyle.BorderColor;
                }
                else if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    return fontComboBox.ThemeStyle.DropDownStyle.BorderColor;
                }
                else
                    return base.ListBoxBorderColor;
            }
        }

        /// <summary>
        /// Gets the scrollbar background color.
        /// </summary>
        public override Color ScrollbarBackgroundColor
        {
            get
            {
                // Scrollbar getters only recognize FontComboBox. A ComboBoxAdv or
                // MultiColumnComboBox gets the base renderer's scrollbar colors even though it has
                // a theme style.
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Track background of the scrollbar in the FontComboBox drop-down, read from
                    // that control's ScrollBarStyle.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ScrollBarBackColor;
                }
                else
                    return base.ScrollbarBackgroundColor;
            }
        }

        /// <summary>
        /// Gets the thumb color.
        /// </summary>
        public override Color ThumbColor
        {
            get
            {
                // Thumb colors follow, one getter per state: normal, hover and pressed, then the
                // matching borders. All of them use the FontComboBox-only test.
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Normal thumb fill. Hover and pressed fills come from the two getters that
                    // follow.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ThumbColor;
                }
                else
                    return base.ThumbColor;
            }
        }

        /// <summary>
        /// Gets the thumb hover color.
        /// </summary>
        public override Color ThumbHoverColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Hover thumb fill, read on each call like every other color in this class.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ThumbHoverColor;
                }
                else
                    return base.ThumbHoverColor;
            }
        }

        /// <summary>
        /// Gets the thumb pressed color.
        /// </summary>
        public override Color ThumbPressedColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Pressed thumb fill, paired with ThumbPressedBorderColor below.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ThumbPressedColor;
                }
                else
                    return base.ThumbPressedColor;
            }
        }

        /// <summary>
        /// Gets the thumb border color.
        /// </summary>
        public override Color ThumbBorderColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Thumb border in the normal state, kept apart from the fill so themes can
                    // outline the thumb.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ThumbBorderColor;
                }
                else
                    return base.ThumbBorderColor;
            }
        }

        /// <summary>
        /// Gets the thumb hover border color.
        /// </summary>
        public override Color ThumbHoverBorderColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Thumb border while hovered.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ThumbHoverBorderColor;
                }
                else
                    return base.ThumbHoverBorderColor;
            }
        }

        /// <summary>
        /// Gets the thumb pressed border color.
        /// </summary>
        public override Color ThumbPressedBorderColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Thumb border while pressed. Any control other than a FontComboBox gets
                    // base.ThumbPressedBorderColor.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ThumbPressedBorderColor;
                }
                else
                    return base.ThumbPressedBorderColor;
            }
        }

        /// <summary>
        /// Gets the scrollbar arrow background color.
        /// </summary>
        public override Color ScrollbarArrowBackgroundColor
        {
            get
            {
                // Arrow button colors of the scrollbar follow, again only for a FontComboBox.
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // The value returned as the scrollbar arrow background is
                    // ArrowButtonForeColor. ArrowButtonBackColor is returned separately by
                    // ScrollbarButtonBackgroundColor further down.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ArrowButtonForeColor;
                }
                else
                    return base.ScrollbarArrowBackgroundColor;
            }
        }

        /// <summary>
        /// Gets the scrollbar button border color.
        /// </summary>
        public override Color ScrollbarButtonBorderColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Border of the scrollbar arrow buttons in the normal state.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ArrowButtonBorderColor;
                }
                else
                    return base.ScrollbarButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the scrollbar pressed button background color.
        /// </summary>
        public override Color ScrollbarPressedButtonBackgroundColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Pressed background of the arrow buttons. It is paired with
                    // ScrollbarPressedButtonBorderColor at the end of the class.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ArrowButtonPressedBackColor;
                }
                else
                    return base.ScrollbarPressedButtonBackgroundColor;
            }
        }

        /// <summary>
        /// Gets the scrollbar hover button border color.
        /// </summary>
        public override Color ScrollbarHoverButtonBorderColor
        {
            // Same FontComboBox-only test as the other scrollbar getters; only the brace layout
            // differs.
            get {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Hover border of the arrow buttons, read from
                    // ScrollBarStyle.ArrowButtonHoverBorderColor.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ArrowButtonHoverBorderColor;
                }
                else
                    return base.ScrollbarHoverButtonBorderColor;
            }
        }

        /// <summary>
        /// Gets the scrollbar button background color.
        /// </summary>
        public override Color ScrollbarButtonBackgroundColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Normal background of the arrow buttons. This is ArrowButtonBackColor, as
                    // opposed to the ArrowButtonForeColor returned by
                    // ScrollbarArrowBackgroundColor.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ArrowButtonBackColor;
                }
                else
                    return base.ScrollbarButtonBackgroundColor;
            }
        }

        /// <summary>
        /// Gets the scrollbar hover button background color.
        /// </summary>
        public override Color ScrollbarHoverButtonBackgroundColor
        {
            get {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Hover background of the arrow buttons. Other controls get
                    // base.ScrollbarHoverButtonBackgroundColor.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ArrowButtonHoverBackColor;
                }
                else
                    return base.ScrollbarHoverButtonBackgroundColor;
            }
        }

        /// <summary>
        /// Gets the scrollbar pressed button border color.
        /// </summary>
        public override Color ScrollbarPressedButtonBorderColor
        {
            get
            {
                if (comboBox is FontComboBox)
                {
                    fontComboBox = comboBox as FontComboBox;
                    // Pressed border of the arrow buttons, which completes the normal, hover and
                    // pressed sets for both the border and the background.
                    return fontComboBox.ThemeStyle.ScrollBarStyle.ArrowButtonPressedBorderColor;
                }
                else
                    return base.ScrollbarPressedButtonBorderColor;
            }
        }
        #endregion 
    }
}
