/*
 * Defines a color scheme that derives from MetroColors and gives it a magenta accent. The
 * constructor only chains to the base constructor; the work is in the InitializeColors override,
 * which first runs the base setup and then overwrites a fixed set of inherited protected color
 * fields for buttons, ComboBoxAdv, CheckBoxAdv, RadioButtonAdv and the metro border and fore-color
 * lines. Magenta marks the default and normal states and the pushed combo button, while the
 * selected, pressed and disabled states get fixed RGB values.
 */
namespace Syncfusion.Windows.Forms
{
    #region MetroMagentaColors
    /// <summary>
    /// Adds no fields of its own; every color it changes is an inherited protected field, so the
    /// scheme exists only after InitializeColors has run.
    /// </summary>
    public class MetroMagentaColors : MetroColors
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MetroMagentaColors"/> class.
        /// </summary>
        public MetroMagentaColors()
            : base()
        {
        }

        #endregion

        #region Overrided Methods

        /// <summary>
        /// Only assigns fields and returns nothing, so calling it again resets each listed field to
        /// these same values and discards any change made to them in between.
        /// </summary>
        protected override void InitializeColors()
        {
            // Must stay first: every assignment below overwrites what the base set for that field,
            // and fields not named here keep the base value. Moved to the end, the base values
            // could replace the magenta ones.
            base.InitializeColors();

            // Three-argument FromArgb yields a fully opaque color (alpha 255). Top, bottom and
            // border share one value here, as they do in each button state below.
            m_ButtonPressedTopColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonPressedBottomColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonPressedBorderColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonSelectedTopColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ButtonSelectedBottomColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ButtonSelectedBorderColor = System.Drawing.Color.FromArgb(216, 216, 217);
            // Disabled buttons use (245, 245, 245) for all three parts, with no accent.
            m_ButtonDisabledTopColor = System.Drawing.Color.FromArgb(245, 245, 245);
            m_ButtonDisabledBottomColor = System.Drawing.Color.FromArgb(245, 245, 245);
            m_ButtonDisabledBorderColor = System.Drawing.Color.FromArgb(245, 245, 245);
            // Color.Magenta is a predefined System.Drawing color; the default state uses it for
            // its top, bottom and outer border, and the next line uses it for the internal border.
            m_ButtonDefaultTopColor = System.Drawing.Color.Magenta;
            m_ButtonDefaultBottomColor = System.Drawing.Color.Magenta;
            m_ButtonDefaultBorderColor = System.Drawing.Color.Magenta;
            m_ButtonDefaultInternalBorderColor = System.Drawing.Color.Magenta;
            // The pressed and selected internal borders repeat their own face values, so each
            // state's inner edge matches its fill.
            m_ButtonPressedInternalBorderColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonSelectedInternalBorderColor = System.Drawing.Color.FromArgb(216, 216, 217);
            // The normal background and all four normal button colors are white (255, 255, 255),
            // the same as the hot ones below, and the normal and hot borders are both 204.
            // Hovering therefore changes none of these fills; only the pushed set differs.
            m_ComboBoxAdvNormalBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvNormalBackgroundButtonColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvNormalBackgroundButtonColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvNormalBackgroundButtonColor3 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvNormalBackgroundButtonColor4 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvNormalBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvHotBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvHotBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor3 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor4 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvButtonUpperLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The arrow, at (51, 51, 51), is the darkest value in the combo set.
            m_ComboBoxAdvArrowColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_ComboBoxAdvLowerArrowLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The pushed button fill is the only combo color that takes the accent; its border
            // stays at the 204 used for the normal and hot borders.
            m_ComboBoxAdvPushedBackgroundButtonColor1 = System.Drawing.Color.Magenta;
            m_ComboBoxAdvPushedBackgroundButtonColor2 = System.Drawing.Color.Magenta;
            m_ComboBoxAdvPushedBackgroundButtonColor3 = System.Drawing.Color.Magenta;
            m_ComboBoxAdvPushedBackgroundButtonColor4 = System.Drawing.Color.Magenta;
            m_ComboBoxAdvPushedBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The metro border and all six top and bottom fore-color line fields take the accent.
            m_borderColorMetro = System.Drawing.Color.Magenta;
            m_foreColorTopLineMetro = System.Drawing.Color.Magenta;
            m_foreColorTopFirstMetro = System.Drawing.Color.Magenta;
            m_foreColorTopLastMetro = System.Drawing.Color.Magenta;
            m_foreColorBottomFirstMetro = System.Drawing.Color.Magenta;
            m_foreColorBottomLastMetro = System.Drawing.Color.Magenta;
            m_foreColorBottomLineMetro = System.Drawing.Color.Magenta;
            // In the CheckBoxAdv normal state the back, the border, the internal rectangle and
            // that rectangle's border use the accent. Selected and pushed have identical values
            // throughout, so those two states cannot be told apart by color.
            m_CheckBoxAdvNormalBackColor = System.Drawing.Color.Magenta;
            m_CheckBoxAdvSelectedBackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedBackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalBorderColor = System.Drawing.Color.Magenta;
            m_CheckBoxAdvSelectedBorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvPushedBorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // The normal internal border, (253, 253, 253), is the only normal-state check box
            // color that is not the accent.
            m_CheckBoxAdvNormalInternalBorderColor = System.Drawing.Color.FromArgb(253, 253, 253);
            m_CheckBoxAdvSelectedInternalBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalInternalRectangleBorderColor = System.Drawing.Color.Magenta;
            m_CheckBoxAdvSelectedInternalRectangleBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalRectangleBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalInternalRectangleColor = System.Drawing.Color.Magenta;
            m_CheckBoxAdvSelectedInternalRectangleColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalRectangleColor = System.Drawing.Color.FromArgb(236, 236, 236);
            // Every tick color, disabled included, is (51, 51, 51), so the check mark keeps one
            // color in all states.
            m_CheckBoxAdvNormalTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvSelectedTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvPushedTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvDisabledTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // The indeterminate mark takes the accent, like the normal fill.
            m_CheckBoxAdvIndeterminateRectangleColor = System.Drawing.Color.Magenta;
            // The disabled back, border and internal border share (238, 238, 238).
            m_CheckBoxAdvDisabledBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            m_CheckBoxAdvDisabledBorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            m_CheckBoxAdvDisabledInternalBorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            // In the normal radio state the back, the border and the internal border all take the
            // accent.
            m_RadioButtonAdvNormalBackColor = System.Drawing.Color.Magenta;
            m_RadioButtonAdvNormalBorderColor = System.Drawing.Color.Magenta;
            m_RadioButtonAdvNormalInternalBorderColor = System.Drawing.Color.Magenta;
            // The selected radio uses 243 for its back and internal border and black for its outer
            // border.
            m_RadioButtonAdvSelectedBackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            m_RadioButtonAdvSelectedBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvSelectedInternalBorderColor = System.Drawing.Color.FromArgb(243, 243, 243);
            // Pushed back, border and internal border are all (0, 0, 0), so the pushed fill is
            // black, unlike the 243 fill of the selected state.
            m_RadioButtonAdvPushedBackColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvPushedBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvPushedInternalBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            // All four check-mark colors are black in every state.
            m_RadioButtonAdvCheckMarkBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvCheckMarkNormalBottomColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvCheckMarkSelectedBottomColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvCheckMarkPushedBottomColor = System.Drawing.Color.FromArgb(0, 0, 0);
        }


        #endregion
    }

    #endregion
}
