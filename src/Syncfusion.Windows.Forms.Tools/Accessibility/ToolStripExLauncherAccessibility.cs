using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for the launcher of <see cref="ToolStripEx"/>.
    /// </summary>
    public class ToolStripExLauncherAccessibility : AccessibleObject
    {
        /// <summary>
        /// Tool strip that owns the launcher; bounds, visibility and the click action are all taken
        /// from it.
        /// </summary>
        private ToolStripEx m_toolStrip = null;

        /// <summary>
        /// Accessible Object for <see cref="ToolStripEx"/>.
        /// </summary>
        public ToolStripExLauncherAccessibility(ToolStripEx toolStrip)
            : base()
        {
            this.m_toolStrip = toolStrip;
        }

        /// <summary>
        /// Gets the name of the launcher
        /// </summary>
        public override string Name
        {
            get
            {
                return "Launcher";
            }
        }

        /// <summary>
        /// Gets the bounds of the launcher
        /// </summary>
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                // The launcher position depends on the render type, so an Office12 renderer
                // supplies its own type and any other renderer falls back to Normal.
                Office12ToolStripRenderer renderer = this.m_toolStrip.Renderer as Office12ToolStripRenderer;
                Rectangle bounds = Rectangle.Empty;

                if (renderer != null)
                {
                    bounds = ToolStripRendererUtils.GetLauncherBounds(this.m_toolStrip, renderer.RenderType);
                }
                else
                {
                    bounds = ToolStripRendererUtils.GetLauncherBounds(this.m_toolStrip, Office12ToolStripRenderer.ERENDERTYPE.Normal);
                }
                return bounds;
            }
        }

        /// <summary>
        /// Launcher accessibility state
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // When ShowLauncher is off, the launcher is still listed as a child of the tool
                // strip, but it is marked Invisible.
                if (!this.m_toolStrip.ShowLauncher)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }

        /// <summary>
        /// Launcher accessibility DefaultAction
        /// </summary>
        public override string DefaultAction
        {
            get
            {
                return "Performs click";
            }
        }

        /// <summary>
        /// Launcher accessibility Description
        /// </summary>
        public override string Description
        {
            get
            {
                return "Performs click action when clicked on it";
            }
        }

        /// <summary>
        /// Perform launcher click
        /// </summary>
        public override void DoDefaultAction()
        {
            // Raises the same launcher click as a mouse click would, so the handlers attached to
            // the tool strip run.
            this.m_toolStrip.PerformLauncherClick();
        }

        /// <summary>
        /// Gets Launcher button role
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PushButton;
            }
        }
    }
}
