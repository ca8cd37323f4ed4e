/*
 * Supplies a brown-accented palette for the Metro-styled controls by subclassing MetroColors and
 * overriding its InitializeColors hook. The override lets the base class assign its values first,
 * then overwrites protected fields for buttons, ComboBoxAdv, the m_*Metro border and line colors,
 * CheckBoxAdv and RadioButtonAdv. Color.Brown goes to the button default state, the pushed
 * ComboBoxAdv button, every m_*Metro field and the normal and indeterminate check and radio parts.
 * The remaining values are greys, white and black, the same as in the lime and purple palettes.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	public class MetroBrownColors : MetroColors
	{
		protected override void InitializeColors()
		{
			// This call runs first so that any field the base assigns and this override does not
			// keep its base value, while the assignments below win; moving it to the end would let
			// any base assignment to the same fields override them.
			base.InitializeColors();
			// Pressed, selected and disabled each use one value for top, bottom and border.
			// FromArgb with three arguments sets alpha to 255, so every one of these colors is
			// fully opaque.
			this.m_ButtonPressedTopColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonPressedBottomColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonPressedBorderColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonSelectedTopColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonSelectedBottomColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonSelectedBorderColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonDisabledTopColor = Color.FromArgb(245, 245, 245);
			this.m_ButtonDisabledBottomColor = Color.FromArgb(245, 245, 245);
			this.m_ButtonDisabledBorderColor = Color.FromArgb(245, 245, 245);
			// Color.Brown is a named known color, so == treats it as different from a FromArgb
			// color with the same channels; code comparing these fields should compare ToArgb()
			// values.
			this.m_ButtonDefaultTopColor = Color.Brown;
			this.m_ButtonDefaultBottomColor = Color.Brown;
			this.m_ButtonDefaultBorderColor = Color.Brown;
			this.m_ButtonDefaultInternalBorderColor = Color.Brown;
			this.m_ButtonPressedInternalBorderColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonSelectedInternalBorderColor = Color.FromArgb(216, 216, 217);

			// The ComboBoxAdv normal and hot states stay white and grey; only the four pushed
			// background button colors take the accent, and the pushed border stays grey.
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
			this.m_ComboBoxAdvPushedBackgroundButtonColor1 = Color.Brown;
			this.m_ComboBoxAdvPushedBackgroundButtonColor2 = Color.Brown;
			this.m_ComboBoxAdvPushedBackgroundButtonColor3 = Color.Brown;
			this.m_ComboBoxAdvPushedBackgroundButtonColor4 = Color.Brown;
			this.m_ComboBoxAdvPushedBorderColor = Color.FromArgb(204, 204, 204);

			// Every m_*Metro border and fore line field gets the accent: top and bottom, first,
			// last and line alike.
			this.m_borderColorMetro = Color.Brown;
			this.m_foreColorTopLineMetro = Color.Brown;
			this.m_foreColorTopFirstMetro = Color.Brown;
			this.m_foreColorTopLastMetro = Color.Brown;
			this.m_foreColorBottomFirstMetro = Color.Brown;
			this.m_foreColorBottomLastMetro = Color.Brown;
			this.m_foreColorBottomLineMetro = Color.Brown;

			// Selected and pushed share one light grey for their back and inner parts, and the
			// tick is the same dark grey in every state, disabled included.
			this.m_CheckBoxAdvNormalBackColor = Color.Brown;
			this.m_CheckBoxAdvSelectedBackColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedBackColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalBorderColor = Color.Brown;
			this.m_CheckBoxAdvSelectedBorderColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvPushedBorderColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvNormalInternalBorderColor = Color.FromArgb(253, 253, 253);
			this.m_CheckBoxAdvSelectedInternalBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalInternalRectangleBorderColor = Color.Brown;
			this.m_CheckBoxAdvSelectedInternalRectangleBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalRectangleBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalInternalRectangleColor = Color.Brown;
			this.m_CheckBoxAdvSelectedInternalRectangleColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalRectangleColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvSelectedTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvPushedTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvDisabledTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvIndeterminateRectangleColor = Color.Brown;
			this.m_CheckBoxAdvDisabledBackColor = Color.FromArgb(238, 238, 238);
			this.m_CheckBoxAdvDisabledBorderColor = Color.FromArgb(238, 238, 238);
			this.m_CheckBoxAdvDisabledInternalBorderColor = Color.FromArgb(238, 238, 238);

			// Only the normal parts take the accent; the selected and pushed states and all check
			// mark colors are light grey or black (0, 0, 0).
			this.m_RadioButtonAdvNormalBackColor = Color.Brown;
			this.m_RadioButtonAdvNormalBorderColor = Color.Brown;
			this.m_RadioButtonAdvNormalInternalBorderColor = Color.Brown;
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
