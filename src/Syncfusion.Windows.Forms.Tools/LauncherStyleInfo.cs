/*
 * LauncherStyleInfo is a theme sub-object holding the fore, hover fore and hover back colors of
 * the ToolStripEx launcher button. Each property reads and writes its value in a
 * LauncherStyleInfoStore, keyed by that store's static StyleInfoProperty fields. GetDefaultStyle
 * hands the base class a single lazily built default instance. GetLauncherForeColor picks the
 * normal or hover fore color from a toolstrip's theme, and the ShouldSerialize methods restrict
 * designer output to values actually set in the store.
 */
using System.ComponentModel;
using Syncfusion.Styles;
using System.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand this object to edit its individual
    /// colors.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LauncherStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LauncherStyleInfo"/> class.
        /// </summary>
        public LauncherStyleInfo()
            : base(new LauncherStyleInfoStore())
        {

        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LauncherStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public LauncherStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new LauncherStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LauncherStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public LauncherStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {

        }

        /// <summary>
        /// Shared by every instance; it stays null until DefaultStyle is first read.
        /// </summary>
        private static LauncherStyleInfo defaultStyle;

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <value>The default style.</value>
        public static LauncherStyleInfo DefaultStyle
        {
            get
            {
                // Built once on first access; later reads return the same object, so changes made
                // to it affect every consumer of the default.
                if (defaultStyle == null)
                {
                    defaultStyle = new LauncherStyleInfo();
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    // ForeColor and HoverForeColor receive the same value, so hovering changes
                    // only the background by default.
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#DADADA");
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#6D6D6D");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the color of launcher button in the ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the color of launcher button in the ToolStripEx.")]
        public Color ForeColor
        {
            get
            {
                // The stored object is unboxed to Color; the property was registered with type
                // Color in LauncherStyleInfoStore.
                return (Color)GetValue(LauncherStyleInfoStore.ForeColorProperty);
            }
            set
            {
                SetValue(LauncherStyleInfoStore.ForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the color of launcher button in the ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the color of launcher button in the ToolStripEx.")]
        public Color HoverForeColor
        {
            get
            {
                return (Color)GetValue(LauncherStyleInfoStore.HoverForeColorProperty);
            }
            set
            {
                SetValue(LauncherStyleInfoStore.HoverForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the hover background color of Launcher in ToolStripEx.
        /// </summary>
        [ThemeStudioAttribute]
        [Description("Specifies the hover background color of Launcher in ToolStripEx.")]
        public Color HoverBackColor
        {
            get
            {
                return (Color)GetValue(LauncherStyleInfoStore.HoverBackColorProperty);
            }
            set
            {
                SetValue(LauncherStyleInfoStore.HoverBackColorProperty, value);
            }
        }
        /// <summary>
        /// Returns HoverForeColor from the toolstrip's theme launcher style when the launcher is
        /// selected, otherwise ForeColor. It returns Color.Empty when the argument is null or not a
        /// ToolStripEx, or when ThemeStyle or its LauncherStyle is null.
        /// </summary>
        internal static Color GetLauncherForeColor(IToolStripExSupport2 toolStripEx)
        {
            Color color = Color.Empty;
            var toolStripEx1 = toolStripEx as ToolStripEx;
            // The cast result is checked before LauncherSelected is read, so a null argument falls
            // through to the final return instead of throwing.
            if (toolStripEx1 != null && toolStripEx.LauncherSelected)
            {
                if (toolStripEx1.ThemeStyle != null && toolStripEx1.ThemeStyle.LauncherStyle != null)
                {
                    color = toolStripEx1.ThemeStyle.LauncherStyle.HoverForeColor;
                }
            }
            else if (toolStripEx1 != null && toolStripEx1.ThemeStyle != null && toolStripEx1.ThemeStyle.LauncherStyle != null)
            {
                color = toolStripEx1.ThemeStyle.LauncherStyle.ForeColor;
            }
            return color;
        }
        /// <summary>
        /// Returns the shared DefaultStyle instance rather than a new one.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Found by the designer through the ShouldSerialize naming convention, which is why it can
        /// stay private; a color is written only when the store holds an explicit value, not one
        /// from the default.
        /// </summary>
        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(LauncherStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeHoverForeColor()
        {
            return Store.HasValue(LauncherStyleInfoStore.HoverForeColorProperty);
        }

        private bool ShouldSerializeHoverBackColor()
        {
            return Store.HasValue(LauncherStyleInfoStore.HoverBackColorProperty);
        }

    }
}
