/*
 * Holds the border, background and text colours of the sunburst tooltip as bindable properties, so
 * they can be bound or styled in Xamarin.Forms. Each colour starts as Color.Default. The
 * constructor then joins the instance to the SyvaBexTheme resources.
 */
using Syncfusion.XForms.Themes;
using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// The colors of the tooltip shown over a sunburst slice.
    /// </summary>
    public class SunburstTooltipSettings : Element
    {
        /// <summary>
        /// Each colour is stored in a BindableProperty, and the CLR property only reads and writes
        /// it through GetValue and SetValue. Because of that, bindings, styles and code all act on
        /// the same value and see every change.
        /// </summary>
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(SunburstTooltipSettings), Color.Default);

        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(SunburstTooltipSettings), Color.Default);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SunburstTooltipSettings), Color.Default);

        /// <summary>
        /// Initializes a new instance of the <see cref="SunburstTooltipSettings"/> class, with the theme's colors.
        /// </summary>
        public SunburstTooltipSettings()
        {
            ThemeElement.InitializeThemeResources(this, "SyvaBexTheme");
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
    }
}
