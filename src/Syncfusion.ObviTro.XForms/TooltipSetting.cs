/*
 * Holds the three colors of a tree map tooltip as bindable properties, each defaulting to
 * Color.Default. The constructor registers the element with the theme resources named
 * "ObviTroTheme".
 */
using Syncfusion.XForms.Themes;
using Xamarin.Forms;

namespace Syncfusion.ObviTro.XForms
{
    /// <summary>
    /// The colors of the tooltip shown over a tree map item.
    /// </summary>
    public class TooltipSetting : Element
    {
        /// <summary>
        /// Color.Default stays in effect until a value is set directly, by a binding, or by a
        /// style.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(TooltipSetting), Color.Default);

        public static readonly BindableProperty StrokeColorProperty =
            BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(TooltipSetting), Color.Default);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(TooltipSetting), Color.Default);

        /// <summary>
        /// Initializes a new instance of the <see cref="TooltipSetting"/> class, with the theme's colors.
        /// </summary>
        public TooltipSetting()
        {
            // Registration happens before any value is assigned, so values set later by the caller
            // are applied after the theme is registered.
            ThemeElement.InitializeThemeResources(this, "ObviTroTheme");
        }

        public Color BackgroundColor
        {
            // The stored value is boxed, so it is cast back to Color on every read.
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        public Color StrokeColor
        {
            get { return (Color)GetValue(StrokeColorProperty); }
            set { SetValue(StrokeColorProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }
    }
}
