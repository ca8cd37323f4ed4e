/*
 * Fills a table of protected Color fields that Metro-styled buttons, ComboBoxAdv, CheckBoxAdv,
 * RadioButtonAdv and the Metro border use. The constructor only calls the virtual
 * InitializeColors. An override therefore runs from the base constructor, after the derived
 * class's field initializers but before its constructor body, so it must not rely on anything that
 * body sets. The fields have no properties here, and derived classes assign them directly.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The colour table of the Metro look: the colours of buttons, combo boxes, check boxes, radio
	/// buttons and the Metro border, in one accent (the Metro blue here) and fixed neutrals. The
	/// tables of the other accents (MetroBrownColors, …) set their accent over these defaults.
	/// </summary>
	public class MetroColors
	{
		protected Color m_ButtonPressedTopColor;
		protected Color m_ButtonPressedBottomColor;
		protected Color m_ButtonPressedBorderColor;
		protected Color m_ButtonSelectedTopColor;
		protected Color m_ButtonSelectedBottomColor;
		protected Color m_ButtonSelectedBorderColor;
		protected Color m_ButtonDisabledTopColor;
		protected Color m_ButtonDisabledBottomColor;
		protected Color m_ButtonDisabledBorderColor;
		protected Color m_ButtonDefaultTopColor;
		protected Color m_ButtonDefaultBottomColor;
		protected Color m_ButtonDefaultBorderColor;
		protected Color m_ButtonDefaultInternalBorderColor;
		protected Color m_ButtonPressedInternalBorderColor;
		protected Color m_ButtonSelectedInternalBorderColor;
		protected Color m_ComboBoxAdvNormalBackColor;
		protected Color m_ComboBoxAdvNormalBackgroundButtonColor1;
		protected Color m_ComboBoxAdvNormalBackgroundButtonColor2;
		protected Color m_ComboBoxAdvNormalBackgroundButtonColor3;
		protected Color m_ComboBoxAdvNormalBackgroundButtonColor4;
		protected Color m_ComboBoxAdvNormalBorderColor;
		protected Color m_ComboBoxAdvHotBorderColor;
		protected Color m_ComboBoxAdvHotBackColor;
		protected Color m_ComboBoxAdvHotBackgroundButtonColor1;
		protected Color m_ComboBoxAdvHotBackgroundButtonColor2;
		protected Color m_ComboBoxAdvHotBackgroundButtonColor3;
		protected Color m_ComboBoxAdvHotBackgroundButtonColor4;
		protected Color m_ComboBoxAdvButtonUpperLineColor;
		protected Color m_ComboBoxAdvArrowColor;
		protected Color m_ComboBoxAdvLowerArrowLineColor;
		protected Color m_ComboBoxAdvPushedBackgroundButtonColor1;
		protected Color m_ComboBoxAdvPushedBackgroundButtonColor2;
		protected Color m_ComboBoxAdvPushedBackgroundButtonColor3;
		protected Color m_ComboBoxAdvPushedBackgroundButtonColor4;
		protected Color m_ComboBoxAdvPushedBorderColor;
		protected Color m_borderColorMetro;
		protected Color m_foreColorTopLineMetro;
		protected Color m_foreColorTopFirstMetro;
		protected Color m_foreColorTopLastMetro;
		protected Color m_foreColorBottomFirstMetro;
		protected Color m_foreColorBottomLastMetro;
		protected Color m_foreColorBottomLineMetro;
		protected Color m_CheckBoxAdvNormalBackColor;
		protected Color m_CheckBoxAdvSelectedBackColor;
		protected Color m_CheckBoxAdvPushedBackColor;
		protected Color m_CheckBoxAdvNormalBorderColor;
		protected Color m_CheckBoxAdvSelectedBorderColor;
		protected Color m_CheckBoxAdvPushedBorderColor;
		protected Color m_CheckBoxAdvNormalInternalBorderColor;
		protected Color m_CheckBoxAdvSelectedInternalBorderColor;
		protected Color m_CheckBoxAdvPushedInternalBorderColor;
		protected Color m_CheckBoxAdvNormalInternalRectangleBorderColor;
		protected Color m_CheckBoxAdvSelectedInternalRectangleBorderColor;
		protected Color m_CheckBoxAdvPushedInternalRectangleBorderColor;
		protected Color m_CheckBoxAdvNormalInternalRectangleColor;
		protected Color m_CheckBoxAdvSelectedInternalRectangleColor;
		protected Color m_CheckBoxAdvPushedInternalRectangleColor;
		protected Color m_CheckBoxAdvNormalTickColor;
		protected Color m_CheckBoxAdvSelectedTickColor;
		protected Color m_CheckBoxAdvPushedTickColor;
		protected Color m_CheckBoxAdvDisabledTickColor;
		protected Color m_CheckBoxAdvIndeterminateRectangleColor;
		protected Color m_CheckBoxAdvDisabledBackColor;
		protected Color m_CheckBoxAdvDisabledBorderColor;
		protected Color m_CheckBoxAdvDisabledInternalBorderColor;
		protected Color m_RadioButtonAdvNormalBackColor;
		protected Color m_RadioButtonAdvNormalBorderColor;
		protected Color m_RadioButtonAdvNormalInternalBorderColor;
		protected Color m_RadioButtonAdvSelectedBackColor;
		protected Color m_RadioButtonAdvSelectedBorderColor;
		protected Color m_RadioButtonAdvSelectedInternalBorderColor;
		protected Color m_RadioButtonAdvPushedBackColor;
		protected Color m_RadioButtonAdvPushedBorderColor;
		protected Color m_RadioButtonAdvPushedInternalBorderColor;
		protected Color m_RadioButtonAdvCheckMarkBorderColor;
		protected Color m_RadioButtonAdvCheckMarkNormalBottomColor;
		protected Color m_RadioButtonAdvCheckMarkSelectedBottomColor;
		protected Color m_RadioButtonAdvCheckMarkPushedBottomColor;

		public MetroColors()
		{
			InitializeColors();
		}

		/// <summary>
		/// Sets every colour of the table to its default.
		/// </summary>
		protected virtual void InitializeColors()
		{
			// Changing this local recolours every entry assigned from accent, but not the pressed
			// button colours, which repeat the same RGB as literals.
			Color accent = Color.FromArgb( 17, 158, 218 );
			// Pressed top, bottom and border share one value, so nothing drawn from them contrasts
			// with the others.
			m_ButtonPressedTopColor = Color.FromArgb(17, 158, 218);
			m_ButtonPressedBottomColor = Color.FromArgb(17, 158, 218);
			m_ButtonPressedBorderColor = Color.FromArgb(17, 158, 218);
			// The selected state uses one light grey, 216,216,217, for top, bottom and border.
			m_ButtonSelectedTopColor = Color.FromArgb(216, 216, 217);
			m_ButtonSelectedBottomColor = Color.FromArgb(216, 216, 217);
			m_ButtonSelectedBorderColor = Color.FromArgb(216, 216, 217);
			// The disabled state uses one near-white grey, 245, for all three parts.
			m_ButtonDisabledTopColor = Color.FromArgb(245, 245, 245);
			m_ButtonDisabledBottomColor = Color.FromArgb(245, 245, 245);
			m_ButtonDisabledBorderColor = Color.FromArgb(245, 245, 245);
			// The default button takes the accent for top, bottom, border and internal border
			// alike.
			m_ButtonDefaultTopColor = accent;
			m_ButtonDefaultBottomColor = accent;
			m_ButtonDefaultBorderColor = accent;
			m_ButtonDefaultInternalBorderColor = accent;
			// Each internal border matches the other colours of its state: the accent RGB when
			// pressed, the selected grey when selected.
			m_ButtonPressedInternalBorderColor = Color.FromArgb(17, 158, 218);
			m_ButtonSelectedInternalBorderColor = Color.FromArgb(216, 216, 217);
			// In the normal state the combo box has a white back, while its button fills and
			// border are all the 204 grey.
			m_ComboBoxAdvNormalBackColor = Color.FromArgb(255, 255, 255);
			m_ComboBoxAdvNormalBackgroundButtonColor1 = Color.FromArgb(204, 204, 204);
			m_ComboBoxAdvNormalBackgroundButtonColor2 = Color.FromArgb(204, 204, 204);
			m_ComboBoxAdvNormalBackgroundButtonColor3 = Color.FromArgb(204, 204, 204);
			m_ComboBoxAdvNormalBackgroundButtonColor4 = Color.FromArgb(204, 204, 204);
			m_ComboBoxAdvNormalBorderColor = Color.FromArgb(204, 204, 204);
			// The hot state keeps the normal 204 border but turns every button fill white. Moving
			// from normal to hot therefore changes the fill and leaves the border as it was.
			m_ComboBoxAdvHotBorderColor = Color.FromArgb(204, 204, 204);
			m_ComboBoxAdvHotBackColor = Color.FromArgb(255, 255, 255);
			m_ComboBoxAdvHotBackgroundButtonColor1 = Color.FromArgb(255, 255, 255);
			m_ComboBoxAdvHotBackgroundButtonColor2 = Color.FromArgb(255, 255, 255);
			m_ComboBoxAdvHotBackgroundButtonColor3 = Color.FromArgb(255, 255, 255);
			m_ComboBoxAdvHotBackgroundButtonColor4 = Color.FromArgb(255, 255, 255);
			m_ComboBoxAdvButtonUpperLineColor = Color.FromArgb(204, 204, 204);
			// The arrow is a dark grey (51,51,51), and the button's upper line and lower arrow
			// line use the 204 border grey.
			m_ComboBoxAdvArrowColor = Color.FromArgb(51, 51, 51);
			m_ComboBoxAdvLowerArrowLineColor = Color.FromArgb(204, 204, 204);
			// The pushed state fills all four button colours with the accent while its border
			// stays the 204 grey.
			m_ComboBoxAdvPushedBackgroundButtonColor1 = accent;
			m_ComboBoxAdvPushedBackgroundButtonColor2 = accent;
			m_ComboBoxAdvPushedBackgroundButtonColor3 = accent;
			m_ComboBoxAdvPushedBackgroundButtonColor4 = accent;
			m_ComboBoxAdvPushedBorderColor = Color.FromArgb(204, 204, 204);
			// The Metro border and all six fore colour lines take the accent, so one accent change
			// recolours the whole border.
			m_borderColorMetro = accent;
			m_foreColorTopLineMetro = accent;
			m_foreColorTopFirstMetro = accent;
			m_foreColorTopLastMetro = accent;
			m_foreColorBottomFirstMetro = accent;
			m_foreColorBottomLastMetro = accent;
			m_foreColorBottomLineMetro = accent;
			// A normal check box uses the accent for its back, border, inner rectangle border and
			// inner rectangle fill. Only its internal border differs, at a near-white 253.
			m_CheckBoxAdvNormalBackColor = accent;
			// Selected and pushed check boxes share the same values: a 236 grey for the back and
			// the internal parts, and a 51 grey border.
			m_CheckBoxAdvSelectedBackColor = Color.FromArgb(236, 236, 236);
			m_CheckBoxAdvPushedBackColor = Color.FromArgb(236, 236, 236);
			m_CheckBoxAdvNormalBorderColor = accent;
			m_CheckBoxAdvSelectedBorderColor = Color.FromArgb(51, 51, 51);
			m_CheckBoxAdvPushedBorderColor = Color.FromArgb(51, 51, 51);
			m_CheckBoxAdvNormalInternalBorderColor = Color.FromArgb(253, 253, 253);
			m_CheckBoxAdvSelectedInternalBorderColor = Color.FromArgb(236, 236, 236);
			m_CheckBoxAdvPushedInternalBorderColor = Color.FromArgb(236, 236, 236);
			m_CheckBoxAdvNormalInternalRectangleBorderColor = accent;
			m_CheckBoxAdvSelectedInternalRectangleBorderColor = Color.FromArgb(236, 236, 236);
			m_CheckBoxAdvPushedInternalRectangleBorderColor = Color.FromArgb(236, 236, 236);
			m_CheckBoxAdvNormalInternalRectangleColor = accent;
			m_CheckBoxAdvSelectedInternalRectangleColor = Color.FromArgb(236, 236, 236);
			m_CheckBoxAdvPushedInternalRectangleColor = Color.FromArgb(236, 236, 236);
			// The tick is 51,51,51 in all four states, including disabled.
			m_CheckBoxAdvNormalTickColor = Color.FromArgb(51, 51, 51);
			m_CheckBoxAdvSelectedTickColor = Color.FromArgb(51, 51, 51);
			m_CheckBoxAdvPushedTickColor = Color.FromArgb(51, 51, 51);
			m_CheckBoxAdvDisabledTickColor = Color.FromArgb(51, 51, 51);
			// The indeterminate rectangle uses the accent, like the normal state.
			m_CheckBoxAdvIndeterminateRectangleColor = accent;
			// The disabled back, border and internal border are all 238 grey.
			m_CheckBoxAdvDisabledBackColor = Color.FromArgb(238, 238, 238);
			m_CheckBoxAdvDisabledBorderColor = Color.FromArgb(238, 238, 238);
			m_CheckBoxAdvDisabledInternalBorderColor = Color.FromArgb(238, 238, 238);
			// A normal radio button uses the accent for its back, border and internal border.
			m_RadioButtonAdvNormalBackColor = accent;
			m_RadioButtonAdvNormalBorderColor = accent;
			m_RadioButtonAdvNormalInternalBorderColor = accent;
			// A selected radio button has a 243 back and internal border and a black border.
			m_RadioButtonAdvSelectedBackColor = Color.FromArgb(243, 243, 243);
			m_RadioButtonAdvSelectedBorderColor = Color.FromArgb(0, 0, 0);
			m_RadioButtonAdvSelectedInternalBorderColor = Color.FromArgb(243, 243, 243);
			// Pushed differs from selected only in its internal border, which is black rather than
			// 243.
			m_RadioButtonAdvPushedBackColor = Color.FromArgb(243, 243, 243);
			m_RadioButtonAdvPushedBorderColor = Color.FromArgb(0, 0, 0);
			m_RadioButtonAdvPushedInternalBorderColor = Color.FromArgb(0, 0, 0);
			// Every check mark colour is black, whatever the state.
			m_RadioButtonAdvCheckMarkBorderColor = Color.FromArgb(0, 0, 0);
			m_RadioButtonAdvCheckMarkNormalBottomColor = Color.FromArgb(0, 0, 0);
			m_RadioButtonAdvCheckMarkSelectedBottomColor = Color.FromArgb(0, 0, 0);
			m_RadioButtonAdvCheckMarkPushedBottomColor = Color.FromArgb(0, 0, 0);
		}
	}
}
