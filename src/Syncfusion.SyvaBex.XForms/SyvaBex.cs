using Xamarin.Forms;

namespace Syncfusion.SyvaBex.XForms
{
    /// <summary>
    /// The sunburst chart view; its slices are drawn by the platform renderer.
    /// </summary>
    public class SyvaBex : View
    {
        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SyvaBex), Color.Default);

        /// <summary>
        /// Gets or sets the color of the slices' borders.
        /// </summary>
        public Color StrokeColor
        {
            get { return (Color)GetValue(StrokeColorProperty); }
            set { SetValue(StrokeColorProperty, value); }
        }
    }
}
