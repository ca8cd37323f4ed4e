/*
 * Supplies a lime-accented palette for the Metro-styled controls through a MetroColors subclass
 * that overrides InitializeColors. The base method runs first, and this override then replaces a
 * fixed set of protected color fields for buttons, ComboBoxAdv, the m_*Metro lines, CheckBoxAdv
 * and RadioButtonAdv. Color.Lime fills the default button state, the pushed ComboBoxAdv button,
 * every m_*Metro field and the normal and indeterminate check and radio parts. All other values
 * match the brown and purple palettes, so only the accent distinguishes these classes.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	public class MetroLimeColors : MetroColors
	{
		protected override void InitializeColors()
		{
			// Calling the base first means fields left alone here keep the base's values and every
			// assignment below takes precedence; calling it last would let the base overwrite any
			// field it also sets.
			base.InitializeColors();
			// Each pressed, selected and disabled state repeats one RGB triple for top, bottom and
			// border. The three-argument FromArgb fixes alpha at 255, so each color is fully
			// opaque.
			this.m_ButtonPressedTopColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonPressedBottomColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonPressedBorderColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonSelectedTopColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonSelectedBottomColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonSelectedBorderColor = Color.FromArgb(216, 216, 217);
			this.m_ButtonDisabledTopColor = Color.FromArgb(245, 245, 245);
			this.m_ButtonDisabledBottomColor = Color.FromArgb(245, 245, 245);
			this.m_ButtonDisabledBorderColor = Color.FromArgb(245, 245, 245);
			// Color.Lime carries its known-color name, so == against Color.FromArgb with equal
			// channels is false; compare ToArgb() results when testing these fields.
			this.m_ButtonDefaultTopColor = Color.Lime;
			this.m_ButtonDefaultBottomColor = Color.Lime;
			this.m_ButtonDefaultBorderColor = Color.Lime;
			this.m_ButtonDefaultInternalBorderColor = Color.Lime;
			this.m_ButtonPressedInternalBorderColor = Color.FromArgb(17, 158, 218);
			this.m_ButtonSelectedInternalBorderColor = Color.FromArgb(216, 216, 217);

			// ComboBoxAdv keeps white backs and grey lines in the normal and hot states; the
			// accent appears only in the four pushed background button colors, while the pushed
			// border remains grey.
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
			this.m_ComboBoxAdvPushedBackgroundButtonColor1 = Color.Lime;
			this.m_ComboBoxAdvPushedBackgroundButtonColor2 = Color.Lime;
			this.m_ComboBoxAdvPushedBackgroundButtonColor3 = Color.Lime;
			this.m_ComboBoxAdvPushedBackgroundButtonColor4 = Color.Lime;
			this.m_ComboBoxAdvPushedBorderColor = Color.FromArgb(204, 204, 204);

			// The accent is applied to all seven m_*Metro border and fore line fields.
			this.m_borderColorMetro = Color.Lime;
			this.m_foreColorTopLineMetro = Color.Lime;
			this.m_foreColorTopFirstMetro = Color.Lime;
			this.m_foreColorTopLastMetro = Color.Lime;
			this.m_foreColorBottomFirstMetro = Color.Lime;
			this.m_foreColorBottomLastMetro = Color.Lime;
			this.m_foreColorBottomLineMetro = Color.Lime;

			// The selected and pushed states share one light grey for back and inner parts, and
			// the same dark grey tick is used in every state, disabled included.
			this.m_CheckBoxAdvNormalBackColor = Color.Lime;
			this.m_CheckBoxAdvSelectedBackColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedBackColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalBorderColor = Color.Lime;
			this.m_CheckBoxAdvSelectedBorderColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvPushedBorderColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvNormalInternalBorderColor = Color.FromArgb(253, 253, 253);
			this.m_CheckBoxAdvSelectedInternalBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalInternalRectangleBorderColor = Color.Lime;
			this.m_CheckBoxAdvSelectedInternalRectangleBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalRectangleBorderColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalInternalRectangleColor = Color.Lime;
			this.m_CheckBoxAdvSelectedInternalRectangleColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvPushedInternalRectangleColor = Color.FromArgb(236, 236, 236);
			this.m_CheckBoxAdvNormalTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvSelectedTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvPushedTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvDisabledTickColor = Color.FromArgb(51, 51, 51);
			this.m_CheckBoxAdvIndeterminateRectangleColor = Color.Lime;
			this.m_CheckBoxAdvDisabledBackColor = Color.FromArgb(238, 238, 238);
			this.m_CheckBoxAdvDisabledBorderColor = Color.FromArgb(238, 238, 238);
			this.m_CheckBoxAdvDisabledInternalBorderColor = Color.FromArgb(238, 238, 238);

			// The accent is limited to the normal back, border and internal border; selected,
			// pushed and check mark parts are light grey or black (0, 0, 0).
			this.m_RadioButtonAdvNormalBackColor = Color.Lime;
			this.m_RadioButtonAdvNormalBorderColor = Color.Lime;
			this.m_RadioButtonAdvNormalInternalBorderColor = Color.Lime;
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
