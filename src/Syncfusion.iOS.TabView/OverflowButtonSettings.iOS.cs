/*
 * Holds the look of the tab view's overflow button as native UIKit values and mirrors a
 * Xamarin.Forms settings object into them. Each property setter stores its value and raises
 * PropertyChanged with the property's name, even when the value has not changed.
 * UpdateFormsSettings subscribes to the Forms object and copies every value at once. After that,
 * any change on the Forms side copies the full set again, whichever property it names, so one
 * Forms change raises up to nine native notifications.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Syncfusion.XForms.iOS.TabView;
using UIKit;

namespace Syncfusion.iOS.TabView
{
    public class OverflowButtonSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Empty because every default comes from the field initializers.
        /// </summary>
        public OverflowButtonSettings()
        {

        }

        #region Fields

        /// <summary>
        /// Left null, unlike the title, so IconFont reads null until it is set or copied from
        /// Forms.
        /// </summary>
        string fontIconText;
        /// <summary>
        /// Unassigned, so it starts at the enum's first member, Text.
        /// </summary>
        OverflowButtonDisplayMode tabHeaderType;
        /// <summary>
        /// Defaults are a width of 80, the title "More", black title and icon text in a 14-point
        /// system font, and a clear background.
        /// </summary>
        double width = 80;
        string text = "More";
        UIFont fontIconStyle = UIFont.SystemFontOfSize(14);
        UIFont textStyle = UIFont.SystemFontOfSize(14);
        UIColor textColor = UIColor.Black;
        UIColor fontIconColor = UIColor.Black;
        UIColor backgroundColor = UIColor.Clear;

        #endregion

        #region Interface Implementation

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Like every setter here, Width has no range check; zero or negative values are passed on
        /// as they are.
        /// </summary>
        public double Width
        {
            get
            {
                return this.width;
            }

            set
            {
                this.width = value;
                this.RaiseOnPropertyChanged("Width");
            }
        }
        public string Title
        {
            get { return this.text; }
            set
            {
                this.text = value;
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

        public OverflowButtonDisplayMode DisplayMode
        {
            get { return this.tabHeaderType; }
            set
            {
                this.tabHeaderType = value;
                this.RaiseOnPropertyChanged("DisplayMode");
            }
        }

        /// <summary>
        /// Gets or sets the font of the icon text.
        /// </summary>
        public UIFont FontIconFont
        {
            get { return this.fontIconStyle; }
            set
            {
                this.fontIconStyle = value;
                this.RaiseOnPropertyChanged("FontIconFont");
            }
        }

        /// <summary>
        /// Gets or sets the font of the title.
        /// </summary>
        public UIFont TitleFont
        {
            get { return this.textStyle; }
            set
            {
                this.textStyle = value;

                this.RaiseOnPropertyChanged("TitleFont");
            }
        }

        /// <summary>
        /// Gets or sets the font color of the title.
        /// </summary>
        public UIColor TitleFontColor
        {
            get { return this.textColor; }
            set
            {
                this.textColor = value;
                this.RaiseOnPropertyChanged("TitleFontColor");
            }
        }

        /// <summary>
        /// Gets or sets the font color of the icon text.
        /// </summary>
        public UIColor FontIconFontColor
        {
            get { return this.fontIconColor; }
            set
            {
                this.fontIconColor = value;
                this.RaiseOnPropertyChanged("FontIconFontColor");
            }
        }

        /// <summary>
        /// Gets or sets the background color of the overflow button.
        /// </summary>
        public UIColor BackgroundColor
        {
            get { return this.backgroundColor; }
            set
            {
                this.backgroundColor = value;
                this.RaiseOnPropertyChanged("BackgroundColor");
            }
        }

        /// <summary>
        /// Callers pass the name explicitly, so the CallerMemberName default is not used. With no
        /// subscribers the null-conditional call does nothing.
        /// </summary>
        protected virtual void RaiseOnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Methods

        /// <summary>
        /// The handler is removed before it is added, so repeated calls with the same Forms object
        /// leave one subscription, not one per call. A null argument does nothing and keeps the
        /// current values.
        /// </summary>
        internal void UpdateFormsSettings(Syncfusion.XForms.TabView.OverflowButtonSettings formsSettings)
        {
            if (formsSettings != null)
            {
                formsSettings.PropertyChanged -= this.FormsSettingsOnPropertyChanged;
                formsSettings.PropertyChanged += this.FormsSettingsOnPropertyChanged;
                this.SetEquivalentProperties(formsSettings);
            }
        }

        /// <summary>
        /// The event's property name is ignored, so any Forms change triggers a full copy. Senders
        /// of any other type are ignored.
        /// </summary>
        private void FormsSettingsOnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            var settings = sender as Syncfusion.XForms.TabView.OverflowButtonSettings;
            if (settings != null)
            {
                this.SetEquivalentProperties(settings);
            }
        }

        /// <summary>
        /// The Forms enum is mapped value by value; a value outside the three cases leaves
        /// DisplayMode as it was. Fonts are built by FormsHelper from family, attributes and size,
        /// and colours are converted to UIColor.
        /// </summary>
        private void SetEquivalentProperties(Syncfusion.XForms.TabView.OverflowButtonSettings formsSettings)
        {
            this.Width = formsSettings.Width;
            switch (formsSettings.DisplayMode)
            {
                case Syncfusion.XForms.TabView.OverflowButtonDisplayMode.Text:
                    this.DisplayMode = OverflowButtonDisplayMode.Text;
                    break;
                case Syncfusion.XForms.TabView.OverflowButtonDisplayMode.Image:
                    this.DisplayMode = OverflowButtonDisplayMode.Image;
                    break;
                case Syncfusion.XForms.TabView.OverflowButtonDisplayMode.ImageWithText:
                    this.DisplayMode = OverflowButtonDisplayMode.ImageWithText;
                    break;
            }
            // Each assignment raises its notification at once, so a listener reacting to
            // TitleFontColor still sees the old Title and icon values.
            this.TitleFontColor = FormsHelper.ConvertToNativeColor(formsSettings.TitleFontColor);
            this.TitleFont = FormsHelper.ConvertToNativeFont(formsSettings.TitleFontFamily, formsSettings.TitleFontAttributes, formsSettings.TitleFontSize); ;
            this.IconFont = formsSettings.IconFont;
            this.FontIconFontColor = FormsHelper.ConvertToNativeColor(formsSettings.FontIconFontColor);
            this.Title = formsSettings.Title;
            this.FontIconFont = FormsHelper.ConvertToNativeFont(formsSettings.FontIconFontFamily, formsSettings.FontIconFontAttributes, formsSettings.FontIconFontSize);
            this.BackgroundColor = FormsHelper.ConvertToNativeColor(formsSettings.BackgroundColor);
        }

        #endregion
    }
}
