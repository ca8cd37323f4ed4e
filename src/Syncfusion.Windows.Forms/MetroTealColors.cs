/*
 * Defines a color scheme that derives from MetroColors and gives it a teal accent. The constructor
 * adds nothing to the base constructor; InitializeColors calls the base setup and then replaces
 * inherited protected color fields for buttons, ComboBoxAdv, CheckBoxAdv, RadioButtonAdv and the
 * metro border and fore-color lines. Teal goes to the default and normal states and the pushed
 * combo button. The selected, pressed, hot and disabled states take fixed RGB values.
 */
namespace Syncfusion.Windows.Forms
{
    #region MetroTealColors
    /// <summary>
    /// Holds no state of its own: every color it sets is an inherited protected field.
    /// </summary>
    public class MetroTealColors : MetroColors
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MetroTealColors"/> class.
        /// </summary>
        public MetroTealColors()
            : base()
        {
        }

        #endregion

        #region Overrided Methods

        /// <summary>
        /// Only assigns fields, so a repeated call returns each listed field to these values and
        /// overwrites any change made to it in between.
        /// </summary>
        protected override void InitializeColors()
        {
            // The base call comes first so the assignments below win for every field they name.
            // Any field left out keeps the base value, and moving this call after them could
            // overwrite the teal scheme with base values.
            base.InitializeColors();

            // The three-argument FromArgb overload yields an opaque color (alpha 255). Pressed
            // top, bottom and border are equal, as are those of the selected and disabled sets.
            m_ButtonPressedTopColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonPressedBottomColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonPressedBorderColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonSelectedTopColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ButtonSelectedBottomColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ButtonSelectedBorderColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ButtonDisabledTopColor = System.Drawing.Color.FromArgb(245, 245, 245);
            m_ButtonDisabledBottomColor = System.Drawing.Color.FromArgb(245, 245, 245);
            m_ButtonDisabledBorderColor = System.Drawing.Color.FromArgb(245, 245, 245);
            // Color.Teal is a predefined System.Drawing color; the default button uses it for its
            // face, its outer border and its internal border.
            m_ButtonDefaultTopColor = System.Drawing.Color.Teal;
            m_ButtonDefaultBottomColor = System.Drawing.Color.Teal;
            m_ButtonDefaultBorderColor = System.Drawing.Color.Teal;
            m_ButtonDefaultInternalBorderColor = System.Drawing.Color.Teal;
            // The pressed and selected internal borders repeat their own face values, so the inner
            // edge of each state matches its fill.
            m_ButtonPressedInternalBorderColor = System.Drawing.Color.FromArgb(17, 158, 218);
            m_ButtonSelectedInternalBorderColor = System.Drawing.Color.FromArgb(216, 216, 217);
            m_ComboBoxAdvNormalBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            // The four normal button colors are 204 and the four hot ones below are white, so
            // hovering lightens the button. The background is white in both states.
            m_ComboBoxAdvNormalBackgroundButtonColor1 = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvNormalBackgroundButtonColor2 = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvNormalBackgroundButtonColor3 = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvNormalBackgroundButtonColor4 = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvNormalBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The hot border equals the normal 204, so hovering leaves the outline unchanged.
            m_ComboBoxAdvHotBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            m_ComboBoxAdvHotBackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor1 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor2 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor3 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvHotBackgroundButtonColor4 = System.Drawing.Color.FromArgb(255, 255, 255);
            m_ComboBoxAdvButtonUpperLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // At (51, 51, 51), the arrow is darker than every other combo color.
            m_ComboBoxAdvArrowColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_ComboBoxAdvLowerArrowLineColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The pushed button fill is the combo's one accent color; its border keeps 204.
            m_ComboBoxAdvPushedBackgroundButtonColor1 = System.Drawing.Color.Teal;
            m_ComboBoxAdvPushedBackgroundButtonColor2 = System.Drawing.Color.Teal;
            m_ComboBoxAdvPushedBackgroundButtonColor3 = System.Drawing.Color.Teal;
            m_ComboBoxAdvPushedBackgroundButtonColor4 = System.Drawing.Color.Teal;
            m_ComboBoxAdvPushedBorderColor = System.Drawing.Color.FromArgb(204, 204, 204);
            // The metro border and the six top and bottom fore-color line fields take the accent.
            m_borderColorMetro = System.Drawing.Color.Teal;
            m_foreColorTopLineMetro = System.Drawing.Color.Teal;
            m_foreColorTopFirstMetro = System.Drawing.Color.Teal;
            m_foreColorTopLastMetro = System.Drawing.Color.Teal;
            m_foreColorBottomFirstMetro = System.Drawing.Color.Teal;
            m_foreColorBottomLastMetro = System.Drawing.Color.Teal;
            m_foreColorBottomLineMetro = System.Drawing.Color.Teal;
            // For CheckBoxAdv the normal back, border, internal rectangle and rectangle border
            // take teal. The selected and pushed values are identical field by field, so the two
            // states share one look.
            m_CheckBoxAdvNormalBackColor = System.Drawing.Color.Teal;
            m_CheckBoxAdvSelectedBackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedBackColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalBorderColor = System.Drawing.Color.Teal;
            m_CheckBoxAdvSelectedBorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvPushedBorderColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // The normal internal border, (253, 253, 253), is the only normal-state check box
            // color that is not teal.
            m_CheckBoxAdvNormalInternalBorderColor = System.Drawing.Color.FromArgb(253, 253, 253);
            m_CheckBoxAdvSelectedInternalBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalInternalRectangleBorderColor = System.Drawing.Color.Teal;
            m_CheckBoxAdvSelectedInternalRectangleBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalRectangleBorderColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvNormalInternalRectangleColor = System.Drawing.Color.Teal;
            m_CheckBoxAdvSelectedInternalRectangleColor = System.Drawing.Color.FromArgb(236, 236, 236);
            m_CheckBoxAdvPushedInternalRectangleColor = System.Drawing.Color.FromArgb(236, 236, 236);
            // Every tick color, disabled included, is (51, 51, 51), so the tick keeps one color in
            // all states.
            m_CheckBoxAdvNormalTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvSelectedTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvPushedTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            m_CheckBoxAdvDisabledTickColor = System.Drawing.Color.FromArgb(51, 51, 51);
            // The indeterminate mark takes the accent, like the normal fill.
            m_CheckBoxAdvIndeterminateRectangleColor = System.Drawing.Color.Teal;
            // The disabled back, border and internal border share (238, 238, 238).
            m_CheckBoxAdvDisabledBackColor = System.Drawing.Color.FromArgb(238, 238, 238);
            m_CheckBoxAdvDisabledBorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            m_CheckBoxAdvDisabledInternalBorderColor = System.Drawing.Color.FromArgb(238, 238, 238);
            // The normal radio state uses teal for its back, its border and its internal border.
            m_RadioButtonAdvNormalBackColor = System.Drawing.Color.Teal;
            m_RadioButtonAdvNormalBorderColor = System.Drawing.Color.Teal;
            m_RadioButtonAdvNormalInternalBorderColor = System.Drawing.Color.Teal;
            // The selected radio uses 243 for its back and internal border and black for its outer
            // border.
            m_RadioButtonAdvSelectedBackColor = System.Drawing.Color.FromArgb(243, 243, 243);
            m_RadioButtonAdvSelectedBorderColor = System.Drawing.Color.FromArgb(0, 0, 0);
            m_RadioButtonAdvSelectedInternalBorderColor = System.Drawing.Color.FromArgb(243, 243, 243);
            // The pushed back repeats the selected 243, while the pushed border and internal
            // border are black.
            m_RadioButtonAdvPushedBackColor = System.Drawing.Color.FromArgb(243, 243, 243);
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
