/*
 * Keeps the position, colour and stroke thickness of the selection indicator as bindable values,
 * each wrapped by a property that goes through GetValue and SetValue. SfTabView makes one instance
 * in its constructor.
 */
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    /// <summary>
    /// How the selection indicator of a <see cref="SfTabView"/> looks: where it sits on the selected header, its
    /// colour and its thickness.
    /// </summary>
    public class SelectionIndicatorSettings : BindableObject
    {
        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(SelectionIndicatorPosition), typeof(SelectionIndicatorSettings), SelectionIndicatorPosition.Bottom);

        /// <summary>
        /// The default is built once from a hex string by Color.FromHex when the static fields are
        /// initialized, and every instance reads that value until its own is set.
        /// </summary>
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(SelectionIndicatorSettings), Color.FromHex("#007CEE"));

        /// <summary>
        /// The thickness defaults to 2, and zero or negative values are stored as given because no
        /// validation is registered.
        /// </summary>
        public static readonly BindableProperty StrokeThicknessProperty =
            BindableProperty.Create(nameof(StrokeThickness), typeof(double), typeof(SelectionIndicatorSettings), 2d);

        public SelectionIndicatorPosition Position
        {
            get { return (SelectionIndicatorPosition)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public Color Color
        {
            get { return (Color)GetValue(ColorProperty); }
            set { SetValue(ColorProperty, value); }
        }

        public double StrokeThickness
        {
            get { return (double)GetValue(StrokeThicknessProperty); }
            set { SetValue(StrokeThicknessProperty, value); }
        }
    }
}
