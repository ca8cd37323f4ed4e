using System.ComponentModel;
using UIKit;
using Syncfusion.XForms.iOS.TabView;
using Xamarin.Forms;
using System.Runtime.CompilerServices;

namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Native center button settings. Setters always raise PropertyChanged, even for an unchanged
    /// value, and UpdateFormsSettings keeps them in step with a forms settings object.
    /// </summary>
    public class CenterButtonSettings : INotifyPropertyChanged
    {
        #region Fields        

        private Syncfusion.XForms.TabView.CenterButtonSettings centerButtonSettings;
        /// <summary>
        /// Defaults are an empty title and icon, a 60 by 60 button with square corners, a 1-wide
        /// white border, a white background, black text and 14-point system fonts.
        /// </summary>
        private string headerText = string.Empty;
        private double width = 60;
        private double height = 60;
        private double cornerRadius = 0;
        private double borderThickness = 1;
        private string fontIconText = string.Empty;
        private UIFont textStyle = UIFont.SystemFontOfSize(14);
        private UIColor textColor = UIColor.Black;
        private UIColor fontIconColor = UIColor.Black;
        private UIColor backgroundColor = UIColor.White;
        private UIColor borderColor = UIColor.White;
        private UIFont fontIconStyle = UIFont.SystemFontOfSize(14);
        private UIColor selectionColor = UIColor.Blue;
        /// <summary>
        /// Has no initializer, so DisplayMode starts at Text, the first member of
        /// CenterButtonDisplayMode.
        /// </summary>
        private CenterButtonDisplayMode centerButtonType;
        #endregion

        #region Property Changed
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only stores the reference. Unlike UpdateFormsSettings, it neither subscribes to changes
        /// nor copies values.
        /// </summary>
        public Syncfusion.XForms.TabView.CenterButtonSettings FormsCenterButtonSettings
        {
            get
            {
                return this.centerButtonSettings;
            }

            set
            {
                this.centerButtonSettings = value;
            }
        }

        /// <summary>
        /// Gets or sets the text for the header text.
        /// </summary>
        public string Title
        {
            get { return this.headerText; }
            set
            {
                this.headerText = value;
                RaiseOnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Gets or sets the value that indicates the font icon value.
        /// </summary>       
        public string IconFont
        {
            get { return this.fontIconText; }
            set
            {
                this.fontIconText = value;
                RaiseOnPropertyChanged("IconFont");
            }
        }

        /// <summary>
        /// Gets or sets the value that indicates the height of the center button.
        /// </summary>
        public double Height
        {
            get { return height; }
            set
            {
                height = value;
                RaiseOnPropertyChanged("Height");
            }
        }

        public double Width
        {
            get { return width; }
            set
            {
                width = value;
                RaiseOnPropertyChanged("Width");
            }
        }

        /// <summary>
        /// Gets or sets the value that indicates the display mode for the center button.
        /// </summary>        
        public CenterButtonDisplayMode DisplayMode
        {
            get { return centerButtonType; }
            set
            {
                centerButtonType = value;
                RaiseOnPropertyChanged("DisplayMode");
            }
        }

        /// <summary>
        /// Gets or sets the corner radius of the center button.
        /// </summary>
        public double CornerRadius
        {
            get { return cornerRadius; }
            set
            {
                cornerRadius = value;
                RaiseOnPropertyChanged("CornerRadius");
            }
        }

        public double BorderThickness
        {
            get { return borderThickness; }
            set
            {
                borderThickness = value;
                RaiseOnPropertyChanged("BorderThickness");
            }
        }

        /// <summary>
        /// Gets or sets the font of the button's header text.
        /// </summary>
        public UIFont TitleFont
        {
            get { return textStyle; }
            set
            {
                textStyle = value;
                RaiseOnPropertyChanged("TitleFont");
            }
        }

        /// <summary>
        /// Gets or sets the font color of the button's header text.
        /// </summary>
        public UIColor TitleFontColor
        {
            get { return textColor; }
            set
            {
                textColor = value;
                RaiseOnPropertyChanged("TitleFontColor");
            }
        }

        /// <summary>
        /// Gets or sets the font color of the center button icon text.
        /// </summary>
        public UIColor FontIconFontColor
        {
            get { return fontIconColor; }
            set
            {
                fontIconColor = value;
                RaiseOnPropertyChanged("FontIconFontColor");
            }
        }

        /// <summary>
        /// Gets or sets the background color of the center button.
        /// </summary>
        public UIColor BackgroundColor
        {
            get { return backgroundColor; }
            set
            {
                backgroundColor = value;
                RaiseOnPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// Gets or sets the border color of the center button.
        /// </summary>
        public UIColor BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                RaiseOnPropertyChanged("BorderColor");
            }
        }

        /// <summary>
        /// Gets or sets the font of the center button icon text.
        /// </summary>
        public UIFont FontIconFont
        {
            get { return fontIconStyle; }
            set
            {
                fontIconStyle = value;
                RaiseOnPropertyChanged("FontIconFont");
            }
        }

        /// <summary>
        /// Gets or sets the pressed color of the center button.
        /// </summary>
        /// <value>This property takes <see cref="UIColor"/> value.</value>
        /// <c>UIColor.Blue</c> is the default value of this property.
        private UIColor PressedColor
        {
            get
            {
                return selectionColor;
            }

            set
            {
                selectionColor = value;
                RaiseOnPropertyChanged("PressedColor");
            }
        }

        /// <summary>
        /// Null is ignored. Removing the handler before adding it means repeated calls with the
        /// same forms object leave a single subscription. Values are copied at once, so the native
        /// settings match before any later change.
        /// </summary>
        internal void UpdateFormsSettings(Syncfusion.XForms.TabView.CenterButtonSettings formsSettings)
        {
            if (formsSettings != null)
            {
                formsSettings.PropertyChanged -= this.FormsSettingsOnPropertyChanged;
                formsSettings.PropertyChanged += this.FormsSettingsOnPropertyChanged;
                this.SetEquivalentProperties(formsSettings);
            }
        }

        /// <summary>
        /// Any forms property change recopies every property, and the name of the changed property
        /// is not used. Senders of any other type are ignored.
        /// </summary>
        private void FormsSettingsOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var customView = sender as Syncfusion.XForms.TabView.CenterButtonSettings;
            if (customView != null)
            {
                this.SetEquivalentProperties(customView);
            }
        }

        /// <summary>
        /// Each assignment raises its own PropertyChanged, so one copy produces twelve
        /// notifications when DisplayMode matches a case below and eleven otherwise. Listeners run
        /// between assignments and can see a mix of old and new values.
        /// </summary>
        private void SetEquivalentProperties(Syncfusion.XForms.TabView.CenterButtonSettings formsSettings)
        {
            this.Title = formsSettings.Title;
            this.IconFont = formsSettings.IconFont;
            this.FontIconFont = FormsHelper.ConvertToNativeFont(formsSettings.FontIconFontFamily, formsSettings.FontIconFontAttributes, formsSettings.FontIconFontSize);
            this.TitleFont = FormsHelper.ConvertToNativeFont(formsSettings.TitleFontFamily, formsSettings.TitleFontAttributes, formsSettings.TitleFontSize);
            this.TitleFontColor = FormsHelper.ConvertToNativeColor(formsSettings.TitleFontColor);
            this.BorderColor = FormsHelper.ConvertToNativeColor(formsSettings.BorderColor);
            this.BackgroundColor = FormsHelper.ConvertToNativeColor(formsSettings.BackgroundColor);
            this.Width = formsSettings.Width;
            this.Height = formsSettings.Height;
            this.CornerRadius = formsSettings.CornerRadius;
            this.BorderThickness = formsSettings.BorderThickness;
            // A forms mode without a matching case leaves DisplayMode unchanged and raises no
            // notification for it.
            switch (formsSettings.DisplayMode)
            {
                case Syncfusion.XForms.TabView.CenterButtonDisplayMode.Text:
                    this.DisplayMode = CenterButtonDisplayMode.Text;
                    break;
                case Syncfusion.XForms.TabView.CenterButtonDisplayMode.Image:
                    this.DisplayMode = CenterButtonDisplayMode.Image;
                    break;
                case Syncfusion.XForms.TabView.CenterButtonDisplayMode.ImageWithText:
                    this.DisplayMode = CenterButtonDisplayMode.ImageWithText;
                    break;
            }
        }

        /// <summary>
        /// Callers pass literal names equal to the property names. Renaming a property means
        /// updating its string, or listeners matching by name will miss the change.
        /// </summary>
        protected virtual void RaiseOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }

}
