namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.WinForms.Theme;
    using Syncfusion.Styles;

    /// <summary>
    /// GradientPanelExtStyleInfoIdentity declared
    /// </summary>
    public class GradientPanelExtStyleInfoIdentity : GradientPanelStyleInfoIdentity
    {
        private GradientPanelExt gradientPanelExt;

        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelExtStyleInfoIdentity"></see> class.
        /// </summary>
        /// <param name="GradientPanelExt"> GradientPanelExt declared</param>
        public GradientPanelExtStyleInfoIdentity(GradientPanelExt GradientPanelExt)
            : base(GradientPanelExt)
        {
            this.gradientPanelExt = GradientPanelExt;
        }

        /// <inheritdoc/>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Null means no base styles are offered for any style that uses this identity.
            return null;
        }

        /// <inheritdoc/>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Path work runs only when a control is attached, a visual-style based theme is
            // applied, and the change is on a GradientPanelExtVisualStyle. Names are compared
            // exactly, so renaming the properties silently stops the rebuild.
            if (gradientPanelExt != null && ThemeHelper.IsVisualStyleBasedTheme(gradientPanelExt) && style is GradientPanelExtVisualStyle && sip != null)
            {
                if (sip.PropertyName == "BorderThickness")
                {
                    gradientPanelExt.RefreshPath();
                }
                else if (sip.PropertyName == "CornerRadius")
                {
                    gradientPanelExt.OnCornerRadiusChangedExt();
                    gradientPanelExt.RefreshPath();
                }
            }

            // The redraw happens for every change while a control is attached, whether or not a
            // visual-style theme is applied.
            if (gradientPanelExt != null)
            {
                gradientPanelExt.Refresh();
            }

            // Base handling runs after the redraw.
            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// GradientPanelExtInfoSubObjectIdentity class inherited from CachedStyleInfoSubObjectIdentity
    /// </summary>
    public class GradientPanelExtInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GradientPanelExtInfoSubObjectIdentity"></see> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The sip.</param>
        public GradientPanelExtInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }
    }
}
