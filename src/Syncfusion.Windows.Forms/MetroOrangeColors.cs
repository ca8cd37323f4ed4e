/*
 * Defines a color scheme that derives from MetroColors and gives it an orange accent. The
 * constructor only chains to the base constructor; InitializeColors runs the base setup first and
 * then overwrites inherited protected color fields for buttons, ComboBoxAdv, CheckBoxAdv,
 * RadioButtonAdv and the metro border and fore-color lines. Orange marks the default and normal
 * states, the pressed button's inner edge and the pushed combo button. The other states use fixed
 * RGB values.
 */
namespace Syncfusion.Windows.Forms
{
    #region MetroOrangeColors
    /// <summary>
    /// Declares no fields; it works only by reassigning colors that MetroColors holds as protected
    /// fields.
    /// </summary>
    public class MetroOrangeColors : MetroColors
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MetroOrangeColors"/> class.
        /// </summary>
        public MetroOrangeColors()
            : base()
        {
        }

        #endregion

        #region Overrided Methods

        /// <summary>
        /// Only assigns fields, so calling it a second time restores each listed field to these
        /// values and drops any change made to it since.
        /// </summary>
        protected override void InitializeColors()
        {
            // Has to come first, because each line below overwrites what the base set for that
            // field. Fields not named here keep their base value, and placing this call last could
            // bring base values back over the orange ones.
            base.InitializeColors();

            // Three-argument FromArgb gives an opaque color (alpha 255). The pressed top, bottom
            // and border share one value, as the selected and disabled sets below do.
            m_ButtonPressedTopColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonPressedBottomColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonPressedBorderColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonSelectedTopColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ButtonSelectedBottomColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ButtonSelectedBorderColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ButtonDisabledTopColor = System.Drawing.Color.FromArgb(245, 245, 245);
            m_ButtonDisabledBottomColor = System.Drawing.Color.FromArgb(245, 245, 245);
            m_ButtonDisabledBorderColor = System.Drawing.Color.FromArgb(245, 245, 245);
            // Color.Orange is a predefined System.Drawing color; the default button uses it for
            // its top, its bottom and its border.
            m_ButtonDefaultTopColor = System.Drawing.Color.Orange;
            m_ButtonDefaultBottomColor = System.Drawing.Color.Orange;
            m_ButtonDefaultBorderColor = System.Drawing.Color.Orange;
            // The default internal border uses the orange accent.
            m_ButtonDefaultInternalBorderColor = System.Drawing.Color.Orange;
            // The pressed internal border takes the accent, while the pressed face and outer
            // border use (17, 158, 218), so a pressed button's inner edge differs from its fill.
            m_ButtonPressedInternalBorderColor = System.Drawing.Color.Orange;
            // The selected internal border repeats the selected face value, (216, 216, 217).
            m_ButtonSelectedInternalBorderColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ComboBoxAdvNormalBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // The four normal button colors are 204, while the four hot ones below are white, so
            // hovering lightens the drop-down button. The background stays white in both states.
            m_ComboBoxAdvNormalBackgroundButtonColor1 = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvNormalBackgroundButtonColor2 = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvNormalBackgroundButtonColor3 = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvNormalBackgroundButtonColor4 = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvNormalBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The hot border keeps the normal 204, so hovering does not change the outline.
            m_ComboBoxAdvHotBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvHotBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor3 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor4 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvButtonUpperLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The arrow, at (51, 51, 51), is the darkest color in the combo set.
            m_ComboBoxAdvArrowColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_ComboBoxAdvLowerArrowLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // Only the pushed button fill uses the accent; the pushed border keeps the same 204 as
            // the other combo borders.
            m_ComboBoxAdvPushedBackgroundButtonColor1 = System.Drawing.Color.Orange;
            m_ComboBoxAdvPushedBackgroundButtonColor2 = System.Drawing.Color.Orange;
            m_ComboBoxAdvPushedBackgroundButtonColor3 = System.Drawing.Color.Orange;
            m_ComboBoxAdvPushedBackgroundButtonColor4 = System.Drawing.Color.Orange;
            m_ComboBoxAdvPushedBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The metro border and the six top and bottom fore-color line fields all take the
            // accent.
            m_borderColorMetro = System.Drawing.Color.Orange;
            m_foreColorTopLineMetro = System.Drawing.Color.Orange;
            m_foreColorTopFirstMetro = System.Drawing.Color.Orange;
            m_foreColorTopLastMetro = System.Drawing.Color.Orange;
            m_foreColorBottomFirstMetro = System.Drawing.Color.Orange;
            m_foreColorBottomLastMetro = System.Drawing.Color.Orange;
            m_foreColorBottomLineMetro = System.Drawing.Color.Orange;
            // For CheckBoxAdv the normal back, border, internal rectangle and rectangle border are
            // orange. The selected and pushed values match one for one, so the two states look the
            // same.
            m_CheckBoxAdvNormalBackColor = System.Drawing.Color.Orange;
            m_CheckBoxAdvSelectedBackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedBackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalBorderColor = System.Drawing.Color.Orange;
            m_CheckBoxAdvSelectedBorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvPushedBorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // The normal internal border, (253, 253, 253), is the only normal-state check box
            // color that is not the accent.
            m_CheckBoxAdvNormalInternalBorderColor = System.Drawing.Color.FromArgb(253, 253, 253);
            m_CheckBoxAdvSelectedInternalBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalInternalRectangleBorderColor = System.Drawing.Color.Orange;
            m_CheckBoxAdvSelectedInternalRectangleBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalRectangleBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalInternalRectangleColor = System.Drawing.Color.Orange;
            m_CheckBoxAdvSelectedInternalRectangleColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalRectangleColor = System.Drawing.Color.FromArgb(236, 236, 236);
            // Every tick color, disabled included, is (51, 51, 51), so the tick keeps one color in
            // all states.
            m_CheckBoxAdvNormalTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvSelectedTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvPushedTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvDisabledTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // The indeterminate mark uses the accent, as the normal fill does.
            m_CheckBoxAdvIndeterminateRectangleColor = System.Drawing.Color.Orange;
            // The disabled back, border and internal border share (238, 238, 238).
            m_CheckBoxAdvDisabledBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            m_CheckBoxAdvDisabledBorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            m_CheckBoxAdvDisabledInternalBorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            // The normal radio state uses orange for its back, its border and its internal border.
            m_RadioButtonAdvNormalBackColor = System.Drawing.Color.Orange;
            m_RadioButtonAdvNormalBorderColor = System.Drawing.Color.Orange;
            m_RadioButtonAdvNormalInternalBorderColor = System.Drawing.Color.Orange;
            // The selected radio has a 243 back and internal border and a black outer border.
            m_RadioButtonAdvSelectedBackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            m_RadioButtonAdvSelectedBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvSelectedInternalBorderColor = System.Drawing.Color.FromArgb(243, 243, 243);
            // The pushed back repeats the selected 243, while the pushed border and internal
            // border are black.
            m_RadioButtonAdvPushedBackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            m_RadioButtonAdvPushedBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvPushedInternalBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            // All four check-mark colors are black whatever the state.
            m_RadioButtonAdvCheckMarkBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvCheckMarkNormalBottomColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvCheckMarkSelectedBottomColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvCheckMarkPushedBottomColor = System.Drawing.Color.FromArgb(0, 0, 0);
        }


        #endregion
    }

    #endregion
}
