/*
 * Holds the look of the overflow button as bindable values: a title, an icon font string, a
 * display mode, separate font settings for the title and the icon, a width and a background
 * colour. Each public property is a thin wrapper that reads and writes its BindableProperty
 * through GetValue and SetValue, so data bindings, styles and direct assignment all share one
 * value store and raise the usual property-changed notifications. SfTabView creates one instance
 * in its constructor and exposes it through its OverflowButtonSettings property. No validation
 * callback is registered here, so any value of the declared type is stored as given.
 */
using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    /// <summary>
    /// How the overflow button of a <see cref="SfTabView"/> in drop-down mode looks.
    /// </summary>
    public class OverflowButtonSettings : BindableObject
    {
        #region Bindable properties

        /// <summary>
        /// With no validation or coercion, a zero or negative width is kept as set. The default of
        /// 80 equals the default TabWidth of SfTabView, and the d suffix keeps the default a double
        /// to match the declared type.
        /// </summary>
        public static readonly BindableProperty WidthProperty =
            BindableProperty.Create(nameof(Width), typeof(double), typeof(OverflowButtonSettings), 80d);

        /// <summary>
        /// Null and empty strings are accepted as well as the default text.
        /// </summary>
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(OverflowButtonSettings), "More");

        /// <summary>
        /// This defaults to null, whereas IconFont on SfTabItem defaults to an empty string, so a
        /// test for a missing icon that covers both types must treat null and empty alike.
        /// </summary>
        public static readonly BindableProperty IconFontProperty =
            BindableProperty.Create(nameof(IconFont), typeof(string), typeof(OverflowButtonSettings), null);

        /// <summary>
        /// Text is the first member of OverflowButtonDisplayMode and has the value 0, so the
        /// default equals default(OverflowButtonDisplayMode).
        /// </summary>
        public static readonly BindableProperty DisplayModeProperty =
            BindableProperty.Create(nameof(DisplayMode), typeof(OverflowButtonDisplayMode), typeof(OverflowButtonSettings), OverflowButtonDisplayMode.Text);

        /// <summary>
        /// The four title font properties and the four icon font properties below share the same
        /// defaults: a null family, no attributes, size 14 and black. SfTabItem uses the same
        /// defaults for its matching properties, so an untouched overflow button and an untouched
        /// tab header start from the same font settings.
        /// </summary>
        public static readonly BindableProperty TitleFontFamilyProperty =
            BindableProperty.Create(nameof(TitleFontFamily), typeof(string), typeof(OverflowButtonSettings), null);

        public static readonly BindableProperty TitleFontAttributesProperty =
            BindableProperty.Create(nameof(TitleFontAttributes), typeof(FontAttributes), typeof(OverflowButtonSettings), FontAttributes.None);

        public static readonly BindableProperty TitleFontSizeProperty =
            BindableProperty.Create(nameof(TitleFontSize), typeof(double), typeof(OverflowButtonSettings), 14d);

        public static readonly BindableProperty TitleFontColorProperty =
            BindableProperty.Create(nameof(TitleFontColor), typeof(Color), typeof(OverflowButtonSettings), Color.Black);

        public static readonly BindableProperty FontIconFontFamilyProperty =
            BindableProperty.Create(nameof(FontIconFontFamily), typeof(string), typeof(OverflowButtonSettings), null);

        public static readonly BindableProperty FontIconFontAttributesProperty =
            BindableProperty.Create(nameof(FontIconFontAttributes), typeof(FontAttributes), typeof(OverflowButtonSettings), FontAttributes.None);

        public static readonly BindableProperty FontIconFontSizeProperty =
            BindableProperty.Create(nameof(FontIconFontSize), typeof(double), typeof(OverflowButtonSettings), 14d);

        public static readonly BindableProperty FontIconFontColorProperty =
            BindableProperty.Create(nameof(FontIconFontColor), typeof(Color), typeof(OverflowButtonSettings), Color.Black);

        /// <summary>
        /// Transparent by default, which matches the default TabHeaderBackgroundColor of SfTabView.
        /// </summary>
        public static readonly BindableProperty BackgroundColorProperty =
            BindableProperty.Create(nameof(BackgroundColor), typeof(Color), typeof(OverflowButtonSettings), Color.Transparent);

        #endregion

        #region Properties

        /// <summary>
        /// Each getter unboxes what GetValue returns, and the cast holds because the stored value
        /// has the declared type. Each setter goes through SetValue, so bindings on the property
        /// see the change.
        /// </summary>
        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string IconFont
        {
            get { return (string)GetValue(IconFontProperty); }
            set { SetValue(IconFontProperty, value); }
        }

        public OverflowButtonDisplayMode DisplayMode
        {
            get { return (OverflowButtonDisplayMode)GetValue(DisplayModeProperty); }
            set { SetValue(DisplayModeProperty, value); }
        }

        public string TitleFontFamily
        {
            get { return (string)GetValue(TitleFontFamilyProperty); }
            set { SetValue(TitleFontFamilyProperty, value); }
        }

        public FontAttributes TitleFontAttributes
        {
            get { return (FontAttributes)GetValue(TitleFontAttributesProperty); }
            set { SetValue(TitleFontAttributesProperty, value); }
        }

        public double TitleFontSize
        {
            get { return (double)GetValue(TitleFontSizeProperty); }
            set { SetValue(TitleFontSizeProperty, value); }
        }

        public Color TitleFontColor
        {
            get { return (Color)GetValue(TitleFontColorProperty); }
            set { SetValue(TitleFontColorProperty, value); }
        }

        public string FontIconFontFamily
        {
            get { return (string)GetValue(FontIconFontFamilyProperty); }
            set { SetValue(FontIconFontFamilyProperty, value); }
        }

        public FontAttributes FontIconFontAttributes
        {
            get { return (FontAttributes)GetValue(FontIconFontAttributesProperty); }
            set { SetValue(FontIconFontAttributesProperty, value); }
        }

        public double FontIconFontSize
        {
            get { return (double)GetValue(FontIconFontSizeProperty); }
            set { SetValue(FontIconFontSizeProperty, value); }
        }

        public Color FontIconFontColor
        {
            get { return (Color)GetValue(FontIconFontColorProperty); }
            set { SetValue(FontIconFontColorProperty, value); }
        }

        public Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set { SetValue(BackgroundColorProperty, value); }
        }

        #endregion
    }
}
