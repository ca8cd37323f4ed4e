/*
 * Supplies a purple-accented palette for the Metro-styled controls by deriving from MetroColors
 * and overriding InitializeColors. Base initialization runs first; the override then assigns
 * protected fields for buttons, ComboBoxAdv, the m_*Metro border and line colors, CheckBoxAdv and
 * RadioButtonAdv. Color.Purple is used for the default button state, the pushed ComboBoxAdv
 * button, every m_*Metro field and the normal and indeterminate check and radio parts. Every other
 * value is identical to the brown and lime palettes, which differ from this one only in the
 * accent.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	public class MetroPurpleColors : MetroColors
	{
		protected override void InitializeColors()
		{
			// Running the base first means any field this override skips keeps its base value, and
			// the assignments below win; with the call moved last, any base assignment to the same
			// fields would replace them.
			base.InitializeColors();
			// Pressed, selected and disabled each repeat one triple across top, bottom and border.
			// Three-argument FromArgb sets alpha to 255, so every one of these is fully opaque.
			this.m_ButtonPressedTopColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonPressedBottomColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonPressedBorderColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonSelectedTopColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonSelectedBottomColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonSelectedBorderColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonDisabledTopColor = Color.FromArgb(245, 245, 245);
			this.m_ButtonDisabledBottomColor = Color.FromArgb(245, 245, 245);
			this.m_ButtonDisabledBorderColor = Color.FromArgb(245, 245, 245);
			// Color.Purple is a named known color, so == against a FromArgb color with the same
			// channels is false; compare ToArgb() when checking these fields.
			this.m_ButtonDefaultTopColor = Color.Purple;
			this.m_ButtonDefaultBottomColor = Color.Purple;
			this.m_ButtonDefaultBorderColor = Color.Purple;
			this.m_ButtonDefaultInternalBorderColor = Color.Purple;
			this.m_ButtonPressedInternalBorderColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonSelectedInternalBorderColor = Color.FromArgb(216, 216, 217);

			// The ComboBoxAdv normal and hot states are white and grey; the accent goes only to
			// the four pushed background button colors, and the pushed border stays grey.
			this.m_ComboBoxAdvNormalBackColor = Color.FromArgb(255, 255, 255);
			this.m_ComboBoxAdvNormalBackgroundButtonColor1 = Color.FromArgb(204, 204, 204);
			this.m_ComboBoxAdvNormalBackgroundButtonColor2 = Color.FromArgb(204, 204, 204);
			this.m_ComboBoxAdvNormalBackgroundButtonColor3 = Color.FromArgb(204, 204, 204);
			this.m_ComboBoxAdvNormalBackgroundButtonColor4 = Color.FromArgb(204, 204, 204);
			this.m_ComboBoxAdvNormalBorderColor = Color.FromArgb(204, 204, 204);
			this.m_ComboBoxAdvHotBorderColor = Color.FromArgb(204, 204, 204);
			this.m_ComboBoxAdvHotBackColor = Color.FromArgb(255, 255, 255);
			this.m_ComboBoxAdvHotBackgroundButtonColor1 = Color.FromArgb(255, 255, 255);
			this.m_ComboBoxAdvHotBackgroundButtonColor2 = Color.FromArgb(255, 255, 255);
			this.m_ComboBoxAdvHotBackgroundButtonColor3 = Color.FromArgb(255, 255, 255);
			this.m_ComboBoxAdvHotBackgroundButtonColor4 = Color.FromArgb(255, 255, 255);
			this.m_ComboBoxAdvButtonUpperLineColor = Color.FromArgb(204, 204, 204);
			this.m_ComboBoxAdvArrowColor = Color.FromArgb(51, 51, 51);
			this.m_ComboBoxAdvLowerArrowLineColor = Color.FromArgb(204, 204, 204);
			this.m_ComboBoxAdvPushedBackgroundButtonColor1 = Color.Purple;
			this.m_ComboBoxAdvPushedBackgroundButtonColor2 = Color.Purple;
			this.m_ComboBoxAdvPushedBackgroundButtonColor3 = Color.Purple;
			this.m_ComboBoxAdvPushedBackgroundButtonColor4 = Color.Purple;
			this.m_ComboBoxAdvPushedBorderColor = Color.FromArgb(204, 204, 204);

			// All seven m_*Metro border and fore line fields receive the accent.
			this.m_borderColorMetro = Color.Purple;
			this.m_foreColorTopLineMetro = Color.Purple;
			this.m_foreColorTopFirstMetro = Color.Purple;
			this.m_foreColorTopLastMetro = Color.Purple;
			this.m_foreColorBottomFirstMetro = Color.Purple;
			this.m_foreColorBottomLastMetro = Color.Purple;
			this.m_foreColorBottomLineMetro = Color.Purple;

			// The selected and pushed states share one light grey for back and inner parts, and
			// the tick keeps one dark grey in every state, disabled included.
			this.m_CheckBoxAdvNormalBackColor = Color.Purple;
			this.m_CheckBoxAdvSelectedBackColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedBackColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalBorderColor = Color.Purple;
			this.m_CheckBoxAdvSelectedBorderColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvPushedBorderColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvNormalInternalBorderColor = Color.FromArgb(253, 253, 253);
			this.m_CheckBoxAdvSelectedInternalBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalInternalRectangleBorderColor = Color.Purple;
			this.m_CheckBoxAdvSelectedInternalRectangleBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalRectangleBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalInternalRectangleColor = Color.Purple;
			this.m_CheckBoxAdvSelectedInternalRectangleColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalRectangleColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvSelectedTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvPushedTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvDisabledTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvIndeterminateRectangleColor = Color.Purple;
			this.m_CheckBoxAdvDisabledBackColor = Color.FromArgb(238, 238, 238);
			this.m_CheckBoxAdvDisabledBorderColor = Color.FromArgb(238, 238, 238);
			this.m_CheckBoxAdvDisabledInternalBorderColor = Color.FromArgb(238, 238, 238);

			// The normal back, border and internal border take the accent; selected, pushed and
			// check mark colors are light grey or black (0, 0, 0).
			this.m_RadioButtonAdvNormalBackColor = Color.Purple;
			this.m_RadioButtonAdvNormalBorderColor = Color.Purple;
			this.m_RadioButtonAdvNormalInternalBorderColor = Color.Purple;
			this.m_RadioButtonAdvSelectedBackColor = Color.FromArgb(243, 243, 243);
			this.m_RadioButtonAdvSelectedBorderColor = Color.FromArgb(0, 0, 0);
			this.m_RadioButtonAdvSelectedInternalBorderColor = Color.FromArgb(243, 243, 243);
			this.m_RadioButtonAdvPushedBackColor = Color.FromArgb(243, 243, 243);
			this.m_RadioButtonAdvPushedBorderColor = Color.FromArgb(0, 0, 0);
			this.m_RadioButtonAdvPushedInternalBorderColor = Color.FromArgb(0, 0, 0);
			this.m_RadioButtonAdvCheckMarkBorderColor = Color.FromArgb(0, 0, 0);
			this.m_RadioButtonAdvCheckMarkNormalBottomColor = Color.FromArgb(0, 0, 0);
			this.m_RadioButtonAdvCheckMarkSelectedBottomColor = Color.FromArgb(0, 0, 0);
			this.m_RadioButtonAdvCheckMarkPushedBottomColor = Color.FromArgb(0, 0, 0);
		}
	}
}
