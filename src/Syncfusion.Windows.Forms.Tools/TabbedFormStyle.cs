/*
 * Builds a default look for tabbed forms on first request. It fills a FormVisualStyle subclass
 * with colors, border pens and shadow values, and plugs in the shared title bar and MDI child
 * defaults.
 */
using Syncfusion.WinForms.Controls.Styles;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    class TabbedFormStyle : FormVisualStyle
    {
        /// <summary>
        /// Backing cache for DefaultStyle. It is an instance field, so each TabbedFormStyle builds
        /// and keeps its own default object.
        /// </summary>
        private TabbedFormStyle defaultStyle;
        /// <summary>
        /// Style class.
        /// </summary>
        internal TabbedFormStyle()
            : base()
        {
        }
        /// <summary>
        /// Style class with the given identity.
        /// </summary>
        /// <param name="identity"></param>
        internal TabbedFormStyle(FormStyleInfoIdentity identity)
            : base(identity)
        {
        }
        /// <summary>
        /// Get the Default style.
        /// </summary>
        internal TabbedFormStyle DefaultStyle
        {
            get
            {
                // The default is built only on the first read. Later reads return the same object,
                // so edits made to it stay visible to later callers.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabbedFormStyle();
                    defaultStyle.BackColor = Color.White;
                    defaultStyle.ForeColor = Color.Black;
                    defaultStyle.Border = new Pen(ColorTranslator.FromHtml("#CCCCCC"), 1.0f);
                    defaultStyle.InactiveBorder = new Pen(ColorTranslator.FromHtml("#E6E6E6"), 1.0f);
                    defaultStyle.ShadowOpacity = 255;
                    defaultStyle.InactiveShadowOpacity = 120;
                    defaultStyle.TitleBar = new TabbedFormTitleBarStyleInfo();
                    // The title bar and MDI child entries reference the static shared defaults, so
                    // every default style shares those two objects.
                    defaultStyle.TitleBar = TabbedFormTitleBarStyleInfo.DefaultStyle;
                    defaultStyle.MdiChild = MdiChildStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }
    }
}
