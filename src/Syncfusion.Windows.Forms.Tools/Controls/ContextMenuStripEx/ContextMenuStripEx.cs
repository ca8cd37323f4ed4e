using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A context menu drawn in an Office 2016 look (<see cref="Style"/>, through
    /// Office2016Renderer) or, with a <see cref="ThemeName"/>, in the colours of its
    /// <see cref="ThemeStyle"/> (through ContextMenuStripExThemeRenderer).
    /// </summary>
    public class ContextMenuStripEx : ContextMenuStrip
    {
        /// <summary>
        /// The looks of the menu.
        /// </summary>
        public enum ContextMenuStyle
        {
            Default,
            Office2016Colorful,
            Office2016White,
            Office2016DarkGray,
            Office2016Black
        }

        private ContextMenuStyle style = ContextMenuStyle.Default;
        private string themeName = string.Empty;
        private ContextMenuStripExVisualStyle themeStyle;

        public ContextMenuStripEx()
        {
        }

        public ContextMenuStripEx(IContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// Gets or sets the look of the menu.
        /// </summary>
        [DefaultValue(ContextMenuStyle.Default)]
        public ContextMenuStyle Style
        {
            get { return style; }
            set
            {
                style = value;
                UpdateRenderer();
            }
        }

        /// <summary>
        /// Gets or sets the visual-style theme the menu takes its colours from (its
        /// <see cref="ThemeStyle"/>); empty leaves the look to <see cref="Style"/>.
        /// </summary>
        [DefaultValue("")]
        public string ThemeName
        {
            get { return themeName; }
            set
            {
                themeName = value ?? string.Empty;
                UpdateRenderer();
            }
        }

        /// <summary>
        /// Gets the style the menu is drawn with while a <see cref="ThemeName"/> is set.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ContextMenuStripExVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new ContextMenuStripExVisualStyle(new ContextMenuStripExStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        private void UpdateRenderer()
        {
            if (themeName.Length > 0)
            {
                Renderer = new ContextMenuStripExThemeRenderer(this);
            }
            else if (style != ContextMenuStyle.Default)
            {
                Renderer = new Office2016Renderer(style) { ContextMenuStripEx = this };
            }
            else
            {
                RenderMode = ToolStripRenderMode.ManagerRenderMode;
            }
            Invalidate();
        }
    }
}
