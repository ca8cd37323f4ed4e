using System;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The launcher's hover state, the group's theme style and the launcher's accessible object.
    /// </summary>
    public partial class ToolStripEx : IToolStripExSupport2
    {
        private bool launcherSelected;
        private ToolStripExStyleInfo themeStyle;
        private ToolStripExLauncherAccessibility launcherAccessibility;

        /// <summary>
        /// Gets whether the mouse is over the launcher button.
        /// </summary>
        [Browsable(false)]
        public bool LauncherSelected
        {
            get { return launcherSelected; }
        }

        /// <summary>
        /// Gets the theme style of the group (its launcher, gallery, drop-down and item colours);
        /// values not set fall back to <see cref="ToolStripExStyleInfo.DefaultStyle"/>.
        /// </summary>
        [Browsable(false)]
        public ToolStripExStyleInfo ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new ToolStripExStyleInfo(new ToolStripExStyleInfoIdentity());
                }
                return themeStyle;
            }
        }

        internal ToolStripExLauncherAccessibility ToolStripExLauncherAccessibility
        {
            get { return launcherAccessibility ?? (launcherAccessibility = new ToolStripExLauncherAccessibility(this)); }
        }

        /// <summary>
        /// Raises <see cref="LauncherClick"/>, as a click on the launcher does.
        /// </summary>
        public void PerformLauncherClick()
        {
            if (LauncherClick != null)
            {
                LauncherClick(this, EventArgs.Empty);
            }
        }

        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);
            SetLauncherSelected(showLauncher && showCaption && LauncherBounds.Contains(mea.Location));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetLauncherSelected(false);
        }

        private void SetLauncherSelected(bool value)
        {
            if (launcherSelected != value)
            {
                launcherSelected = value;
                Invalidate(LauncherBounds);
            }
        }
    }
}
