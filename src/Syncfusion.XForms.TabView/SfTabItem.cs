using Xamarin.Forms;

namespace Syncfusion.XForms.TabView
{
    /// <summary>
    /// One tab of a <see cref="SfTabView"/>: its header (title, icon font, image or custom view) and its content.
    /// The platform renderer turns each into a native tab item.
    /// </summary>
    public class SfTabItem : Element
    {
        #region Bindable properties

        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(SfTabItem), string.Empty);

        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(SfTabItem), null);

        public static readonly BindableProperty HeaderContentProperty =
            BindableProperty.Create(nameof(HeaderContent), typeof(View), typeof(SfTabItem), null);

        public static readonly BindableProperty ContentProperty =
            BindableProperty.Create(nameof(Content), typeof(View), typeof(SfTabItem), null);

        public static readonly BindableProperty IconFontProperty =
            BindableProperty.Create(nameof(IconFont), typeof(string), typeof(SfTabItem), string.Empty);

        public static readonly BindableProperty FontIconFontFamilyProperty =
            BindableProperty.Create(nameof(FontIconFontFamily), typeof(string), typeof(SfTabItem), null);

        public static readonly BindableProperty FontIconFontAttributesProperty =
            BindableProperty.Create(nameof(FontIconFontAttributes), typeof(FontAttributes), typeof(SfTabItem), FontAttributes.None);

        public static readonly BindableProperty FontIconFontSizeProperty =
            BindableProperty.Create(nameof(FontIconFontSize), typeof(double), typeof(SfTabItem), 14d);

        public static readonly BindableProperty FontIconFontColorProperty =
            BindableProperty.Create(nameof(FontIconFontColor), typeof(Color), typeof(SfTabItem), Color.Black);

        public static readonly BindableProperty TitleFontFamilyProperty =
            BindableProperty.Create(nameof(TitleFontFamily), typeof(string), typeof(SfTabItem), null);

        public static readonly BindableProperty TitleFontAttributesProperty =
            BindableProperty.Create(nameof(TitleFontAttributes), typeof(FontAttributes), typeof(SfTabItem), FontAttributes.None);

        public static readonly BindableProperty TitleFontSizeProperty =
            BindableProperty.Create(nameof(TitleFontSize), typeof(double), typeof(SfTabItem), 14d);

        public static readonly BindableProperty TitleFontColorProperty =
            BindableProperty.Create(nameof(TitleFontColor), typeof(Color), typeof(SfTabItem), Color.Black);

        public static readonly BindableProperty SelectionColorProperty =
            BindableProperty.Create(nameof(SelectionColor), typeof(Color), typeof(SfTabItem), Color.Blue);

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the header text.
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the header image; a file image gives the native item its image name.
        /// </summary>
        public ImageSource ImageSource
        {
            get { return (ImageSource)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Gets or sets a view shown as the header instead of the title and icon.
        /// </summary>
        public View HeaderContent
        {
            get { return (View)GetValue(HeaderContentProperty); }
            set { SetValue(HeaderContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the view shown while the tab is selected.
        /// </summary>
        public View Content
        {
            get { return (View)GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets the icon text drawn in the icon font.
        /// </summary>
        public string IconFont
        {
            get { return (string)GetValue(IconFontProperty); }
            set { SetValue(IconFontProperty, value); }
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

        /// <summary>
        /// Gets or sets the colour of the header text while the tab is selected.
        /// </summary>
        public Color SelectionColor
        {
            get { return (Color)GetValue(SelectionColorProperty); }
            set { SetValue(SelectionColorProperty, value); }
        }

        #endregion
    }
}
