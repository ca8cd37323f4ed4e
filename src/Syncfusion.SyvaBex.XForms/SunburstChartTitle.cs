using Syncfusion.XForms.Themes;
using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// The title of the sunburst chart.
    /// </summary>
    public class SunburstChartTitle : Element
    {
        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(SunburstChartTitle), Color.Default);

        /// <summary>
        /// Initializes a new instance of the <see cref="SunburstChartTitle"/> class, with the theme's colors.
        /// </summary>
        public SunburstChartTitle()
        {
            ThemeElement.InitializeThemeResources(this, "SyvaBexTheme");
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
    }
}
