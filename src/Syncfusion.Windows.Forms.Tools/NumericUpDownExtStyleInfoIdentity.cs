/*
 * Links a NumericUpDownExtVisualStyle to one NumericUpDownExt control so that a change to a style
 * property is pushed onto that control. OnStyleChanged first checks that the changed style is a
 * NumericUpDownExtVisualStyle, that the control exists and that the control uses a
 * visual-style-based theme. It then matches the property name and copies the value onto the
 * control. For up-down colors it instead re-renders through the control's m_renderer and
 * refreshes. State-specific colors are applied only when the control's Enabled state matches them,
 * so disabled colors do not overwrite an enabled control's look.
 */
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the Style info for NumericUpDownExt.
    /// </summary>
    public class NumericUpDownExtStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructor
        
        /// <summary>
        /// The control that style changes are applied to. The base identity is built with no owner
        /// or property, so this field is the only link to the control.
        /// </summary>
        private NumericUpDownExt numericUpDown;
        /// <summary>
        /// Constructor for the NumericUpDownExtStyleInfoIdentity
        /// </summary>
        /// <param name="numericUpDownExt">NumericUpDownExt</param>
        public NumericUpDownExtStyleInfoIdentity(NumericUpDownExt numericUpDownExt)
            : base(null, null)
        {
            this.numericUpDown = numericUpDownExt;
        }

        #endregion

        #region Override Methods

        /// <summary>
        /// Returns null, so this identity names no base styles for the style to fall back on.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo styleInfo)
        {
            return null;
        }

        public override void  OnStyleChanged(Styles.StyleInfoBase style, StyleInfoProperty sip)
		{
            // All four conditions must hold or the change is ignored. The theme check keeps style
            // values from overwriting a control whose look is not driven by a visual-style theme.
            if (style is NumericUpDownExtVisualStyle && sip != null && this.numericUpDown != null && ThemeHelper.IsVisualStyleBasedTheme(numericUpDown))
            {
                // Branches are tested in order, and only the first one whose name matches and
                // whose state check passes runs. The Font branch is skipped if the control
                // currently has no font.
                if (sip.PropertyName == "Font" && this.numericUpDown.Font != null)
                {
                    this.numericUpDown.Font = (style as NumericUpDownExtVisualStyle).Font;
                }
                else if (sip.PropertyName == "BackColor" && this.numericUpDown.Enabled == true)
                {
                    // Normal colors are copied only while the control is enabled. For example, a
                    // BackColor change on a disabled control leaves the control's back color as it
                    // is.
                    this.numericUpDown.BackColor = (style as NumericUpDownExtVisualStyle).BackColor;
                }
                else if (sip.PropertyName == "ForeColor" && this.numericUpDown.Enabled == true)
                {
                    this.numericUpDown.ForeColor = (style as NumericUpDownExtVisualStyle).ForeColor;
                }
                else if (sip.PropertyName == "BorderColor" && this.numericUpDown.Enabled == true)
                {
                    this.numericUpDown.BorderColor = (style as NumericUpDownExtVisualStyle).BorderColor;
                }
                else if (sip.PropertyName == "DisabledBackColor" && this.numericUpDown.Enabled == false)
                {
                    // This is the disabled counterpart: DisabledBackColor is copied into the
                    // control's ordinary BackColor, and only while the control is disabled.
                    this.numericUpDown.BackColor = (style as NumericUpDownExtVisualStyle).DisabledBackColor;
                }
                else if (sip.PropertyName == "DisabledForeColor" && this.numericUpDown.Enabled == false)
                {
                    this.numericUpDown.ForeColor = (style as NumericUpDownExtVisualStyle).DisabledForeColor;
                    // Unlike the other branches, this one also sets the color on the control's
                    // text member, so both show the disabled fore color.
                    this.numericUpDown.text.ForeColor = (style as NumericUpDownExtVisualStyle).DisabledForeColor;
                }
                else if (sip.PropertyName == "DisabledBorderColor" && this.numericUpDown.Enabled == false)
                {
                    this.numericUpDown.BorderColor = (style as NumericUpDownExtVisualStyle).DisabledBorderColor;
                }
                else if (sip.PropertyName == "UpDownBackColor" || sip.PropertyName == "UpDownBorderColor" || sip.PropertyName == "UpDownForeColor" || sip.PropertyName == "UpDownBorderColor")
                {
                    // These names are not copied to any control property. The change becomes
                    // visible only by re-rendering, and only while the control is enabled.
                    if (this.numericUpDown.Enabled == true)
                    {
                        // CreateGraphics returns a new Graphics that must be disposed, and the
                        // using block does that after the render call.
                        using (System.Drawing.Graphics g = numericUpDown.CreateGraphics())
                        {
                            // Renders with both states Flat. Refresh below then invalidates and
                            // repaints the whole control at once.
                            numericUpDown.m_renderer.Render(g, System.Windows.Forms.ButtonState.Flat, System.Windows.Forms.ButtonState.Flat);
                        }
                        this.numericUpDown.Refresh();
                    }
                }
                else if (sip.PropertyName == "UpDownDisabledBackColor" || sip.PropertyName == "UpDownDisabledForeColor" || sip.PropertyName == "UpDownDisabledBorderColor")
                {
                    // Mirrors the enabled case: disabled up-down colors are re-rendered only while
                    // the control is disabled.
                    if (this.numericUpDown.Enabled == false)
                    {
                        using (System.Drawing.Graphics g = numericUpDown.CreateGraphics())
                        {
                            numericUpDown.m_renderer.Render(g, System.Windows.Forms.ButtonState.Flat, System.Windows.Forms.ButtonState.Flat);
                        }
                        this.numericUpDown.Refresh();
                    }
                }
            }
		}

        #endregion
    }
}
